using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Eddie.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// The program's picture cache lies outside the server's data folder, so it outlives each
        /// TestServer and is shared by all tests.
        /// </summary>
        static readonly string Cache = Path.Combine(Directory.GetParent(Application.LocalUserAppDataPath).FullName, "verein", "pics");

        static void Click(HpEditForm form, string item)
        {
            Ui.Get<ToolStripItem>(form, item).PerformClick();
        }

        /// <summary>
        /// Ends the edit with a commit, saves the navigation and returns the title now held in the
        /// node's XML.
        /// </summary>
        static string Rename(HpEditForm form, TreeNode node, string text)
        {
            Ui.Select(node);
            node.BeginEdit();
            // During an edit the label box is the visible TextBox inside the tree.
            foreach (var box in node.TreeView.Controls.OfType<TextBox>().Where(b => b.Visible))
                box.Text = text;
            node.EndEdit(false);
            Click(form, "miSaveNavigation");
            return ((XmlElement)node.Tag)["link"].InnerText;
        }

        static string SavedTitle(TestServer server, string id)
        {
            var toc = new XmlDocument();
            toc.Load(server.Site("verein", "toc.xml"));
            return toc.SelectSingleNode("//tocp[@id='" + id + "']/link").InnerText;
        }

        [Fact]
        public void RenamedPageTitleIsSavedWithTheNavigation()
        {
            using (var server = new TestServer())
            using (var form = Ui.StartVerein())
            {
                var tv = Ui.Get<TreeView>(Ui.Get<TocCtrl>(form, "tocCtrl1"), "tvToc");
                // In the sample data, the first child of the first node is the page "termine".
                Assert.Equal("Neue Termine", Rename(form, tv.Nodes[0].Nodes[0], "Neue Termine"));
                Assert.Equal("Neue Termine", SavedTitle(server, "termine"));
            }
        }

        [Fact]
        public void FixedLevelCannotBeRenamed()
        {
            using (var server = new TestServer())
            using (var form = Ui.StartVerein())
            {
                var toc = Ui.Get<TocCtrl>(form, "tocCtrl1");
                // With one fixed level, the top node keeps its title both in the tree and in the
                // saved toc.xml.
                toc.FixedLevels = 1;
                Assert.Equal("Startseite", Rename(form, Ui.Get<TreeView>(toc, "tvToc").Nodes[0], "Neu"));
                Assert.Equal("Startseite", SavedTitle(server, "start"));
            }
        }

        [Fact]
        public void PublishCopiesPagesAndToc()
        {
            using (var server = new TestServer())
            using (var form = Ui.StartVerein())
            {
                Click(form, "miPublish");
                foreach (var f in new[] { "start.xml", "termine.xml", "kontakt.xml", "toc.xml" })
                    Assert.True(File.Exists(server.Site("verein", "published/" + f)), f);
            }
        }

        [Theory, InlineData(true), InlineData(false)]
        public void PicturesAreUploadedOnlyOnOk(bool ok)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // Unique names, so files left in the shared cache by earlier runs cannot make the
            // checks pass.
            var names = new[] { "a" + Guid.NewGuid().ToString("N") + ".png", "b" + Guid.NewGuid().ToString("N") + ".png" };
            foreach (var n in names)
                File.WriteAllBytes(Path.Combine(dir, n), new byte[] { 137, 80, 78, 71, 1, 2 });
            using (var server = new TestServer())
            using (var form = Ui.StartVerein())
            {
                PicUpload dlg = null;
                // Queued before the menu click, which opens the dialog modally. ChooseFiles is
                // queued before btn_add, so it answers the file dialog that button opens.
                Ui.Answer<PicUpload>(p =>
                {
                    dlg = p;
                    Ui.ChooseFiles(names.Select(n => Path.Combine(dir, n)).ToArray());
                    Ui.Get<Button>(p, "btn_add").PerformClick();
                    (ok ? p.AcceptButton : p.CancelButton).PerformClick();
                });
                Click(form, "miPicUp");
                // On cancel too, the list still holds both files; only the upload differs.
                using (dlg)
                    Assert.Equal(2, Ui.Get<ListBox>(dlg, "lbFiles").Items.Count);
                foreach (var size in new[] { "small", "large", "orig" })
                    foreach (var n in names)
                    {
                        Assert.Equal(ok, File.Exists(server.Site("verein", size + "/" + n)));
                        // The cache holds the sized folders only, never orig.
                        Assert.Equal(ok && size != "orig", File.Exists(Path.Combine(Cache, size, n)));
                    }
                // The form's image list learns of the new picture only when the upload took place.
                Assert.Equal(ok, Ui.Get<XmlElement>(form, "imgs").SelectSingleNode("image[@url='" + names[0] + "']") != null);
            }
        }

        [Fact]
        public void OnlyConfiguredFileTypesAreUploadedAndListed()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(dir, "neu.pdf"), "%PDF");
            File.WriteAllText(Path.Combine(dir, "boese.exe"), "MZ");
            using (var server = new TestServer())
            using (var form = Ui.StartVerein())
            {
                FileUpload dlg = null;
                Ui.Answer<FileUpload>(f =>
                {
                    dlg = f;
                    Ui.ChooseFiles(Path.Combine(dir, "neu.pdf"), Path.Combine(dir, "boese.exe"));
                    Ui.Get<Button>(f, "btn_add").PerformClick();
                    f.AcceptButton.PerformClick();
                });
                Click(form, "miFileUp");
                using (dlg)
                {
                    // The filter is built from the site's allowed types, pdf and txt.
                    Assert.Equal("Dateien|*.pdf;*.txt", Ui.Get<OpenFileDialog>(dlg, "openFileDialog1").Filter);
                    // The exe is dropped before upload, so only allowed files reach the list and
                    // the server.
                    Assert.Equal(new[] { "neu.pdf" }, Ui.Get<ListBox>(dlg, "lbFiles").Items.Cast<string>().Select(Path.GetFileName));
                }
                Assert.True(File.Exists(server.Site("verein", "Download/neu.pdf")));
                Assert.False(File.Exists(server.Site("verein", "Download/boese.exe")));
                // fileLists is keyed by extension without its dot.
                Assert.Contains("neu.pdf", (string[])Ui.Get<Hashtable>(form, "fileLists")["pdf"]);
            }
        }

        [Fact]
        public void PicRefreshRebuildsTheCache()
        {
            using (var server = new TestServer())
            using (var form = Ui.StartVerein())
            {
                // A file the server does not list; the refresh must remove it and fetch the
                // server's pictures again.
                string stray = Path.Combine(Cache, "small", "fremd.png");
                File.WriteAllText(stray, "x");
                Click(form, "miPicRefresh");
                Assert.False(File.Exists(stray));
                Assert.True(File.Exists(Path.Combine(Cache, "small", "haus.png")));
                Assert.True(File.Exists(Path.Combine(Cache, "large", "blume.png")));
            }
        }

        [Theory, InlineData(DialogResult.Yes), InlineData(DialogResult.No)]
        public void UnusedPicturesAreDeletedOnlyOnYes(DialogResult answer)
        {
            using (var server = new TestServer())
            using (var form = Ui.StartVerein())
            {
                // The button is found by its text, which equals the DialogResult name.
                Ui.Answer(f => f.Text == "Sind Sie sicher?", f => f.Controls.OfType<Button>().First(b => b.Text == answer.ToString()).PerformClick());
                Click(form, "miUnusedPics");
                foreach (var size in new[] { "small", "large", "orig" })
                {
                    // In the sample data, alt.png is used by no page, while haus.png and blume.png
                    // are, so these two stay either way.
                    Assert.Equal(answer == DialogResult.No, File.Exists(server.Site("verein", size + "/alt.png")));
                    Assert.True(File.Exists(server.Site("verein", size + "/haus.png")));
                    Assert.True(File.Exists(server.Site("verein", size + "/blume.png")));
                }
            }
        }

        [Fact]
        public void ReloadSchemaLoadsItAgain()
        {
            using (var server = new TestServer())
            using (var form = Ui.StartVerein())
            {
                var editor = Ui.Get<HtmlEditor>(form, "htmlEditor1");
                var before = Ui.Get<XmlElement>(editor, "schema");
                Click(form, "miReloadSchema");
                var after = Ui.Get<XmlElement>(editor, "schema");
                // A new object with the same content proves the schema was fetched again rather
                // than kept.
                Assert.NotSame(before, after);
                Assert.Equal(before.OuterXml, after.OuterXml);
            }
        }

        [Fact]
        public void AboutShowsProductAndVersion()
        {
            using (var server = new TestServer())
            using (var form = Ui.StartVerein())
            {
                AboutBox about = null;
                Ui.Answer<AboutBox>(a => { about = a; a.Close(); });
                Click(form, "miAbout");
                using (about)
                {
                    Assert.Equal("Eddie", Ui.Get<Label>(about, "lblProduct").Text);
                    Assert.Matches(@"^Version \d+\.\d+\.\d+\.\d+$", Ui.Get<Label>(about, "lblVersion").Text);
                }
            }
        }

        [Fact]
        public void PreviewTabShowsTheSelectedPage()
        {
            using (var server = new TestServer())
            using (var form = Ui.StartVerein())
            {
                var browser = Ui.Get<WebBrowser>(form, "webBrowserPreview");
                // The header buttons in order: [0] the editor, [1] the preview.
                var tabs = Ui.Get<MyTabCtrlHeader>(form, "myTabCtrlHeader1").Controls.OfType<Button>().ToArray();
                string page = "http://127.0.0.1:" + TestServer.Port + "/webs/verein/preview.aspx?name=";
                int loads = 0;
                // Counting DocumentCompleted gives each navigation its own point to wait for.
                browser.DocumentCompleted += delegate { loads++; };
                Ui.Select(Ui.Get<TreeView>(Ui.Get<TocCtrl>(form, "tocCtrl1"), "tvToc").Nodes[0].Nodes[0]);
                tabs[1].PerformClick();
                Ui.Pump(() => loads == 1);
                Assert.True(Ui.Get<Panel>(form, "pPreview").Visible && Ui.Get<ToolStrip>(form, "tsPreview").Visible);
                Assert.Equal(page + "termine", browser.Url.ToString());
                Click(form, "miPreviewRefresh");
                Ui.Pump(() => loads == 2);
                browser.Navigate(page + "kontakt");
                Ui.Pump(() => loads == 3);
                Click(form, "cmsPreviewBack");
                Ui.Pump(() => browser.Url.ToString() == page + "termine");
                tabs[0].PerformClick();
                // Leaving the preview blanks the browser and hides its toolbar.
                Ui.Pump(() => browser.Url.ToString() == "about:blank");
                Assert.False(Ui.Get<ToolStrip>(form, "tsPreview").Visible);
            }
        }

        [Fact]
        public void WindowBoundsAreSavedOnCloseAndComeBackUnchangedAfterLoad()
        {
            using (var server = new TestServer())
            {
                using (var form = Ui.StartVerein())
                {
                    form.Bounds = new Rectangle(30, 40, 700, 500);
                    form.Close();
                }
                // Closing saves size, position and state; the second start must restore them
                // unchanged.
                Assert.Equal(new Size(700, 500), Properties.Settings.Default.Size);
                Assert.Equal(new Point(30, 40), Properties.Settings.Default.Location);
                Assert.Equal(FormWindowState.Normal, Properties.Settings.Default.MainWindowState);
                using (var form = Ui.StartVerein())
                    Assert.Equal(new Rectangle(30, 40, 700, 500), form.Bounds);
            }
        }

        [Fact]
        public void ErrorOfTheSelectedPageIsShownAndTheProgramGoesOnToSaveRenamedTitles()
        {
            using (var server = new TestServer())
            {
                bool shown = false, running = false;
                Ui.SignIn("anna", "anna123");
                Ui.ChooseSite("verein");
                // RunMain blocks in the program's message loop, so the work happens in this
                // answer, once the main form has loaded.
                Ui.Answer(f => f is HpEditForm && f.Opacity == 1, f =>
                {
                    var form = (HpEditForm)f;
                    var tv = Ui.Get<TreeView>(Ui.Get<TocCtrl>(form, "tocCtrl1"), "tvToc");
                    // Queued before the click, because the error box opens inside the click's
                    // handling.
                    Ui.Answer(box => box.Text == "FEHLER", box => { shown = true; box.Close(); });
                    // Through the window procedure, so the handler's error reaches
                    // Application.ThreadException and its box, as for a user.
                    Ui.ClickWithMouse(tv.Nodes[0].Nodes[0]);
                    // The form must still be open with the node selected after the error;
                    // otherwise the renames are skipped and the assert fails.
                    running = form.Visible && tv.SelectedNode == tv.Nodes[0].Nodes[0];
                    if (!running)
                        return;
                    Rename(form, tv.Nodes[0].Nodes[0], "Neue Termine");
                    Rename(form, tv.Nodes[0].Nodes[1], "Neuer Kontakt");
                    // Closing the form ends Main, so RunMain returns.
                    form.Close();
                });
                Ui.RunMain();
                Assert.True(shown && running);
                Assert.Equal("Neue Termine", SavedTitle(server, "termine"));
                Assert.Equal("Neuer Kontakt", SavedTitle(server, "kontakt"));
            }
        }
    }
}
