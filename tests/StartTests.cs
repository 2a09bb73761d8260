/*
 * End-to-end start tests run the program against a local test server. Each test queues its answers
 * to the login and site dialogs with Ui before opening the main window, because those answers fire
 * from a timer while the modal dialogs run. The tests cover cancelling at login, a refused
 * password, a remembered sign-in, site choice, rights reflected in menus, and the picture cache
 * that loading fills. That cache is checked against the server's files by length, date and bytes.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Eddie.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The local picture cache of the site "verein", kept under the parent of the user's app
        /// data folder.
        /// </summary>
        static readonly string Pics = Path.Combine(Directory.GetParent(Application.LocalUserAppDataPath).FullName, "verein", "pics");

        [Fact]
        public void CancelAtLoginEndsTheProgram()
        {
            // Runs the test assembly's own Main in a separate mono process, so its exit code can
            // be read. That Main cancels the login dialog, and the program is expected to end with
            // exit code 255.
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Ui).Assembly.Location + "\"") { UseShellExecute = false });
            Assert.True(p.WaitForExit(60000));
            Assert.Equal(255, p.ExitCode);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndLoginComesBack()
        {
            using (new TestServer())
            {
                Ui.SignIn("bernd", "falsch");
                // The refusal box is closed and a correct sign-in is queued, so the login dialog
                // must appear a second time.
                Ui.Answer(f => f.Text == "Keine Berechtigung!", box => { box.Close(); Ui.SignIn("bernd", "bernd123"); });
                using (var form = Ui.Start())
                    Assert.Equal("Nutzer: bernd", Ui.Get<StatusBar>(form, "statusBarMain").Text);
            }
        }

        [Fact]
        public void RememberedSignInIsOfferedAgainWithThePasswordStoredEncrypted()
        {
            using (new TestServer())
            {
                // Clearing the stored password first means the later check proves this sign-in
                // wrote it.
                Properties.Settings.Default.LastPwd = "";
                Ui.SignIn("bernd", "bernd123", true);
                using (var form = Ui.Start())
                    form.Close();
                Assert.NotEqual("", Properties.Settings.Default.LastPwd);
                Assert.DoesNotContain("bernd123", Properties.Settings.Default.LastPwd);
                string shown = null;
                // The captured values show how the second start pre-fills the dialog, before it is
                // accepted.
                Ui.Answer<Login>(l => { shown = l.UserName + "/" + l.Password + "/" + l.Remenber; l.AcceptButton.PerformClick(); });
                using (var form = Ui.Start())
                    Assert.Equal("bernd/bernd123/True", shown);
                // Signing in with remember off must clear the stored password again.
                Ui.SignIn("bernd", "bernd123", false);
                using (var form = Ui.Start())
                    Assert.Equal("", Properties.Settings.Default.LastPwd);
            }
        }

        [Fact]
        public void TwoSitesAreOfferedAndTheChosenOneIsLoadedWithAllRights()
        {
            using (new TestServer())
            {
                string[] offered = null;
                Ui.SignIn("anna", "anna123");
                Ui.Answer<WebSelect>(w =>
                {
                    offered = Ui.Get<ListBox>(w, "lbWebs").Items.Cast<string>().ToArray();
                    Ui.Get<ListBox>(w, "lbWebs").SelectedItem = "garten";
                    w.AcceptButton.PerformClick();
                });
                using (var form = Ui.Start())
                {
                    // anna is offered both sites in this order. The title then shows the chosen
                    // site's url on the test server, and the debug marker and all four rights
                    // menus are active.
                    Assert.Equal(new[] { "verein", "garten" }, offered);
                    Assert.Equal("Eddie - garten ( http://127.0.0.1:" + TestServer.Port + "/webs/garten/ )", form.Text);
                    Assert.Equal("Nutzer: anna [Debug]", Ui.Get<StatusBar>(form, "statusBarMain").Text);
                    Assert.True(Ui.Get<ToolStripItem>(form, "miDebug").Available);
                    foreach (string item in new[] { "miPublish", "miPicUp", "miUnusedPics", "miFileUp" })
                        Assert.True(Ui.Get<ToolStripItem>(form, item).Enabled, item);
                }
            }
        }

        [Fact]
        public void OneSiteGoesStraightOnAndMissingRightsDisableTheirMenus()
        {
            using (new TestServer())
            {
                bool asked = false;
                Ui.SignIn("bernd", "bernd123");
                // bernd has one site, so this queued answer must never fire and asked stays false.
                Ui.Answer<WebSelect>(w => asked = true);
                using (var form = Ui.Start())
                {
                    Assert.False(asked);
                    Assert.StartsWith("Eddie - garten", form.Text);
                    Assert.False(Ui.Get<ToolStripItem>(form, "miDebug").Available);
                    foreach (string item in new[] { "miPublish", "miPicUp", "miUnusedPics", "miFileUp" })
                        Assert.False(Ui.Get<ToolStripItem>(form, item).Enabled, item);
                }
            }
        }

        [Fact]
        public void StartShowsSplashThenLoginAndEditorLoadFillsPictureCacheFileListsSchemaAndToc()
        {
            using (var server = new TestServer())
            {
                // Removing the cache makes this start download every picture.
                if (Directory.Exists(Pics))
                    Directory.Delete(Pics, true);
                bool splashAtLogin = false;
                // The splash screen must still be open when the login appears. The sign-in queued
                // here answers the same login dialog on a later timer tick.
                Ui.Answer<Login>(l => { splashAtLogin = Application.OpenForms.OfType<SplashScreen>().Any(); Ui.SignIn("anna", "anna123"); });
                Ui.ChooseSite("verein");
                using (var form = Ui.Start())
                {
                    Assert.True(splashAtLogin);
                    foreach (string size in new[] { "small", "large" })
                        foreach (string pic in new[] { "haus.png", "blume.png", "alt.png" })
                        {
                            var cached = new FileInfo(Path.Combine(Pics, size, pic));
                            var served = new FileInfo(server.Site("verein", size + "/" + pic));
                            Assert.Equal(served.Length, cached.Length);
                            // The cached date equals the server's date truncated to whole seconds.
                            // For example, 12:00:05.7 becomes 12:00:05.
                            Assert.Equal(served.LastWriteTime.AddTicks(-(served.LastWriteTime.Ticks % TimeSpan.TicksPerSecond)), cached.LastWriteTime);
                        }
                    // Only the small and large folders are fetched, never "orig".
                    Assert.False(Directory.Exists(Path.Combine(Pics, "orig")));
                    // fileLists maps an extension to the file names for that extension.
                    var files = Ui.Get<Hashtable>(form, "fileLists");
                    Assert.Equal(new[] { "satzung.pdf" }, (string[])files["pdf"]);
                    Assert.Equal(new[] { "anfahrt.txt" }, (string[])files["txt"]);
                    Assert.Equal("schema", Ui.Get<XmlElement>(Ui.Get<HtmlEditor>(form, "htmlEditor1"), "schema").Name);
                    var tree = Ui.Get<TreeView>(Ui.Get<TocCtrl>(form, "tocCtrl1"), "tvToc");
                    Assert.Equal("Startseite", tree.Nodes[0].Text);
                    // Waits for the splash screen to close before the form is disposed.
                    Ui.Pump(() => !Application.OpenForms.OfType<SplashScreen>().Any());
                }
            }
        }

        /// <summary>
        /// A second start fetches only what is missing, differs in length or date, or was changed
        /// on the server; an unchanged picture is not downloaded again.
        /// </summary>
        [Fact]
        public void SecondStartFetchesOnlyMissingChangedOrRedatedPictures()
        {
            using (var server = new TestServer())
            {
                if (Directory.Exists(Pics))
                    Directory.Delete(Pics, true);
                using (var form = Ui.StartVerein())
                {
                    // The server copy of large/haus.png grows, and UpdatePics runs again while the
                    // first editor is still open. The second start must still match the server's
                    // bytes for it.
                    File.AppendAllText(server.Site("verein", "large/haus.png"), "neu");
                    Ui.Get<WebService.Service>(form, "hped").UpdatePics();
                }
                string blume = Path.Combine(Pics, "small", "blume.png"), haus = Path.Combine(Pics, "small", "haus.png");
                string alt = Path.Combine(Pics, "small", "alt.png"), altLarge = Path.Combine(Pics, "large", "alt.png");
                DateTime date = File.GetLastWriteTime(blume);
                // Overwriting with zeros keeps the length, and restoring the date makes the file
                // look unchanged. The zeros surviving the second start prove it was not downloaded
                // again.
                File.WriteAllBytes(blume, new byte[new FileInfo(blume).Length]);
                File.SetLastWriteTime(blume, date);
                // The small haus.png goes missing, the small alt.png differs in length, and the
                // large alt.png differs in date. All three must be fetched again.
                File.Delete(haus);
                File.AppendAllText(alt, "x");
                File.SetLastWriteTime(altLarge, new DateTime(2000, 1, 1));

                using (var form = Ui.StartVerein())
                {
                    Assert.All(File.ReadAllBytes(blume), b => Assert.Equal(0, b));
                    foreach (string size in new[] { "small", "large" })
                        foreach (string pic in new[] { "haus.png", "alt.png" })
                            Assert.Equal(File.ReadAllBytes(server.Site("verein", size + "/" + pic)), File.ReadAllBytes(Path.Combine(Pics, size, pic)));
                    Assert.NotEqual(new DateTime(2000, 1, 1), File.GetLastWriteTime(altLarge));
                }
            }
        }
    }
}
