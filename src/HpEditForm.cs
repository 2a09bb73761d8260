/*
 * Runs a WinForms editor for a web site that is served through a web service proxy (hped). The
 * constructor blocks while it checks for and applies updates, then repeats a login dialog until
 * the service returns at least one web, picks the web, and enables menus from the user's rights.
 * Start-up finishes in htmlEditor1_Ready, which fills the local image cache, the per-extension
 * file lists, the schema and the table of contents. Picking a TOC node loads that page into the
 * editor and snapshots its XML, and the editor queries this form back through
 * GetHtmlEditorInfoSource. Menu handlers save, publish, upload and refresh, all through the shared
 * hped, conf, imgs and page fields.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Threading.Tasks;
using System.Linq;
using Squirrel;

namespace Eddie
{
    public partial class HpEditForm : Form, IHtmlEditorInfoSource
	{

        /// <summary>
        /// Maps a file extension to the array of server file names with that extension; filled in
        /// htmlEditor1_Ready, rebuilt after a file upload, and handed to the SelectFile dialog.
        /// </summary>
        private Hashtable fileLists = new Hashtable();
        private Eddie.WebService.ConfigurationWeb conf;
		private Eddie.WebService.Service hped;

		private string appPath;
		/// <summary>
		/// Service base address; both the Service.asmx endpoint and the "icons/" path are appended
		/// to it, so it needs a trailing separator.
		/// </summary>
		private string serviceRoot;

		/// <summary>
		/// Server image list; ScanImgCache adds a temporary copy="true" attribute to images that
		/// need downloading and removes it afterwards.
		/// </summary>
		private XmlElement imgs;

	    string curPageID;
	    /// <summary>
	    /// OuterXml of the page as last loaded or saved; the "PageChanged" query compares the
	    /// editor's current XML against it.
	    /// </summary>
	    string curPageXmlText;

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// An error in an event handler is shown as a message and the program goes on.
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { MessageBox.Show(e.Exception.Message, "FEHLER"); };
			Application.Run(new HpEditForm());
		}

        public HpEditForm()
        {
            InitializeComponent();

            // Accepts a server certificate only when the platform reports no policy errors; this
            // callback is process-wide for ServicePointManager connections.
            ServicePointManager.ServerCertificateValidationCallback = delegate (Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            };

            SplashScreen.ShowSplash(this);


            // Wait() blocks the constructor, so login starts only after the update check ends; a
            // failed check shows its message and ends the process with -1.
            Task.Run(async delegate
            {
                bool mustRestart = false;
                using (var updateManager = new UpdateManager("https://updates.example/Deployment/"))
                {
                    SplashScreen.UpdateProgress("Suche nach Aktualisierungen...");
                    try
                    {
                        var updateInfo = await updateManager.CheckForUpdate();

                        // The null-conditional with == true treats a null updateInfo the same as
                        // an empty release list, so no restart follows.
                        if (updateInfo?.ReleasesToApply.Any() == true)
                        {
                            mustRestart = true;

                            SplashScreen.UpdateProgress(updateInfo.ReleasesToApply.Count + " Aktualisierungen werden geladen...");
                            await updateManager.DownloadReleases(updateInfo.ReleasesToApply);
                            SplashScreen.UpdateProgress(updateInfo.ReleasesToApply.Count + " Aktualisierungen werden installiert...");
                            await updateManager.ApplyReleases(updateInfo);
                        }
                        else
                        {
                            SplashScreen.UpdateProgress("");
                            // kein Update vorhanden
                        }
                    }
                    catch (Exception updateException)
                    {
                        MessageBox.Show(updateException.Message);
                        Environment.Exit(-1);
                    }
                }

                if(mustRestart)
                {
                    UpdateManager.RestartApp();
                }

            }).Wait();



            // LocalUserAppDataPath ends in a product-version folder; taking its parent keeps the
            // picture cache at one path across updates.
            appPath = System.IO.Directory.GetParent(Application.LocalUserAppDataPath).FullName;

			serviceRoot = Properties.Settings.Default.Eddie_WebService_Service;
            hped = new Eddie.WebService.Service();
			hped.Url = serviceRoot + "Service.asmx";

		    Login login = new Login();
		    login.UserName = Properties.Settings.Default.LastUser;
            login.Password = Helper.StringTools.ToInsecureString(Helper.StringTools.DecryptString(Properties.Settings.Default.LastPwd));
            // The checkbox starts ticked only when a stored password exists.
            login.Remenber = !string.IsNullOrEmpty(Properties.Settings.Default.LastPwd); 
            Eddie.WebService.ConfigurationWeb[] webs;
			// Loops until the service returns a non-empty web list; cancelling the dialog exits
			// the process, so after the loop webs has at least one entry.
			while (true)
			{
				if (login.ShowDialog(this) == DialogResult.OK)
				{
                    // Credentials are saved only when the box is ticked, else the stored password is
                    // cleared. They are written to disk in HpEditForm_FormClosing via Settings.Save.
                    if(login.Remenber)
                    {
                        Properties.Settings.Default.LastUser = login.UserName;
                        Properties.Settings.Default.LastPwd = Helper.StringTools.EncryptString(Helper.StringTools.ToSecureString(login.Password));
                    }
                    else
                        Properties.Settings.Default.LastPwd = "";

                    webs = hped.GetAllowedWebs(login.UserName, login.Password);
                    if (webs == null || webs.Length == 0)
                        MessageBox.Show(this, "Benutzername oder Passwort falsch. \n\noder\n\nDieser Benutzer hat keine Webseiten welche bearbeitet werden können.", "Keine Berechtigung!");
                    else
						break; // Anmeldung war erfolgreich
                }
				else
					Environment.Exit(-1);
			}

			string curWebName = "";

			if(webs.Length > 1)
				curWebName = WebSelect.SelectWeb(
				    webs.Select(
				        w => w.Name
				    ).ToArray(), 
					this);
			else
				curWebName = webs[0].Name;

			// Later calls on hped in this file pass no user name or password; they go through this
			// proxy after the site header is set here.
			hped.SiteHeaderValue = hped.GetSiteHeader(curWebName, login.UserName, login.Password);
			conf = hped.SiteHeaderValue.Web;

		    // Matches the user case-insensitively via ToLower; First throws if the web's
		    // configuration holds no such user.
		    var user = conf.Users.First(u => u.name.ToLower() == login.UserName.ToLower());

            Text = string.Format("{0} - {1} ( {2} )", Application.ProductName, curWebName, conf.WebBase);
			statusBarMain.Text = "Nutzer: " + user.name;

			// Debug?
			if (user.debug)
			{
				miDebug.Visible = true;
				statusBarMain.Text += " [Debug]";
			}
			if (!user.publish)
				miPublish.Enabled = false;
			if (!user.uppics)
				miPicUp.Enabled = false;
			if (!user.deletepics)
				miUnusedPics.Enabled = false;
			if (!user.upfile)
				miFileUp.Enabled = false;

			// Order matches the header's Pages: index 0 is the editor panel, index 1 the preview
			// panel.
			myTabCtrlHeader1.Panels = new Panel[2]{ pEdit, pPreview };

			htmlEditor1.InfoSource = this;
			formatPreview1.Infosrc = this;
			
			htmlEditor1.CssStylesheet = conf.WebBase + conf.CssFile;

			tocCtrl1.cBase.NodeHasChanged += new EventHandler(this.PageChanged);
			// The rest of start-up continues in htmlEditor1_Ready, which the designer wires to the
			// editor's Ready event.
			htmlEditor1.Start();
		}

		/// <summary>
		/// The Wait box gets one step per configured file extension plus two (schema and TOC); with
		/// three extensions that is five steps. Any exception is shown, then the form is still
		/// revealed.
		/// </summary>
		private void htmlEditor1_Ready(object sender, System.EventArgs e)
		{
			// Bildercache prüfen und ggf. aktualisieren
			try
			{
				ScanImgCache();
				// Lade Daten...
				using (Wait wait = new Wait("Lade Daten...", 2+(conf.Files==null?0:conf.Files.Length), this))
				{
                    if(conf.Files != null)
                        foreach (Eddie.WebService.ArrayOfConfigurationWebFileFile file in conf.Files)
					    {
						    wait.Step("Dateien *."+file.ext);
						    string[] files = hped.GetImages("Download", "*."+file.ext);
						    // Hashtable.Add throws on a repeated extension, which skips the schema
						    // and TOC loading and lands in the catch below.
						    fileLists.Add(file.ext, files);
					    }

					wait.Step("Schema");
					htmlEditor1.LoadSchema(hped.GetSchema());
					wait.Step("Inhaltsverzeichnis");
					tocCtrl1.Toc = hped.GetToc();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "FEHLER");
			}
            SplashScreen.CloseSplash();
            formatPreview1.Visible = true;
			myTabCtrlHeader1.Visible = true;
		    // The designer sets Opacity to 0, so the window stays invisible until loading ends
		    // here.
		    this.Opacity = 1;
		}

       

		/// <summary>
		/// Works in two passes. The first marks each image whose cached copy of any non-"orig" size
		/// is absent, differs in length from exfilesize, or has a last-write time other than
		/// filedate. The second downloads every size of each marked image and stamps both file
		/// times with filedate so the next scan sees a match. Example: url "a.jpg" with size id
		/// "small" is cached at picsDir\small\a.jpg and fetched from WebBase + "small/a.jpg".
		/// </summary>
		private void ScanImgCache()
		{
			try
			{
				int copyCount = 0; // Text für Progressebar
				string picsDir = appPath + "\\" + conf.Name + "\\pics";
				using (Wait wait = new Wait("Überprüfe Bildercache", this))
				{
					imgs = hped.GetAllImages();

					if(!System.IO.Directory.Exists(picsDir))
						System.IO.Directory.CreateDirectory(picsDir);

					foreach(XmlElement im in imgs.SelectNodes("//image"))
					{
						bool missing = false;
						foreach(XmlElement si in im.SelectNodes("size[@id != 'orig']"))
						{
							string sizeDir = picsDir + "\\" + si.GetAttribute("id");
							string cacheFile = sizeDir + "\\" + im.GetAttribute("url");
							// Skips sizes whose id or url resolves outside picsDir; for example a
							// url of "..\..\x.jpg" under id "small" resolves above picsDir.
							if(!IsInsideFolder(picsDir, sizeDir) || !IsInsideFolder(picsDir, cacheFile))
								continue;
							if(!System.IO.Directory.Exists(sizeDir))
								System.IO.Directory.CreateDirectory(sizeDir);
							
							System.IO.FileInfo fi = new System.IO.FileInfo(cacheFile);
 
							// missing accumulates over all sizes of one image; once true, the
							// length and date checks are skipped.
							missing |= !fi.Exists;
							if(!missing)
							{
								// A malformed exfilesize or filedate throws out of both loops into
								// the outer catch, ending the whole scan.
								missing |= fi.Length != Int64.Parse(si.GetAttribute("exfilesize"));
								missing |= fi.LastWriteTime != DateTime.Parse(si.GetAttribute("filedate"));
							}
						}

						if(missing)
						{
							copyCount++;
							im.SetAttribute("copy", "true");
						}
					}
				}

				// copyCount only sizes the progress box; the download loop selects images by the
				// copy attribute.
				if(copyCount > 0)
					using (Wait wait = new Wait("Übertrage Bilder", copyCount, this))
					{
						using (WebClient wc = new WebClient())
						{
							foreach(XmlElement im in imgs.SelectNodes("//image[@copy='true']"))
							{
								wait.Step(im.GetAttribute("url"));
								foreach(XmlElement si in im.SelectNodes("size[@id!='orig']"))
								{
									string targetFile = picsDir + "\\" + si.GetAttribute("id") + "\\" + im.GetAttribute("url");
									if(!IsInsideFolder(picsDir, targetFile))
										continue;
									Uri uri = new Uri(conf.WebBase + si.GetAttribute("id") + "/" + im.GetAttribute("url"));
									try
									{
										wc.DownloadFile(uri, targetFile);
									}
									catch(Exception exc)
									{
										MessageBox.Show(string.Format("Fehler beim Laden des Bildes aufgetreten:\n{0} \n\n{1}", uri, exc.Message));
										// A failed size is reported and its timestamps are not
										// set; the other sizes of the image are still tried.
										continue;
									}
									System.IO.File.SetCreationTime(targetFile, DateTime.Parse(si.GetAttribute("filedate")));
									System.IO.File.SetLastWriteTime(targetFile, DateTime.Parse(si.GetAttribute("filedate")));
								}
								// The mark is removed even if a size failed to download.
								im.RemoveAttribute("copy");
							}
						}
					}
			}
			catch(Exception ex)
			{
				MessageBox.Show(string.Format("Beim Kopieren der Bilder sind Fehler aufgetreten! \n {0}\n", ex.Message));
				// Ignoriere Fehlermeldung!
			}
		}

		private static bool IsInsideFolder(string baseDir, string path)
		{
			// Appending one separator to the normalized base keeps a sibling such as
			// C:\x\pics2\a.jpg from matching the root C:\x\pics\.
			string root = System.IO.Path.GetFullPath(baseDir).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
			string full = System.IO.Path.GetFullPath(path);
			// Compared without case, as Windows paths are.
			return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}



		/// <summary>
		/// Runs when the TOC's current node changes: loads the page by its id attribute, stores its
		/// XML as the unchanged baseline, and reloads the preview only when the preview panel is
		/// showing.
		/// </summary>
		private void PageChanged(object sender, EventArgs e)
		{
			using (Wait wait = new Wait("Lade Seite: " + tocCtrl1.cBase.BaseNode["link"].InnerText,this))
			{
				curPageID = tocCtrl1.cBase.BaseNode.Attributes["id"].Value;
				htmlEditor1.Xml = hped.GetPage(curPageID);
				curPageXmlText = htmlEditor1.Xml.OuterXml;
				if(pPreview.Visible)
					loadPreview();
			}
		}



		/// <summary>
		/// Dispatches editor queries by name; unknown names and "SavePage" return null.
		/// </summary>
		public object GetHtmlEditorInfoSource(string name, object param)
		{
			switch(name)
			{
				case "ImageList":
					return imgs;
				case "AskForFiles":
					return AskFile((string)param);
				case "AskForPic":
					return AskPic((string)param);
				case "ImageBasePath":
					// No trailing separator here, while the small-image path below ends with one
					// and uses the first configured picture directory.
					return appPath + string.Format("\\{0}\\pics", conf.Name);
				case "SmallImageBasePath":
					return appPath + string.Format(@"\{0}\pics\{1}\", conf.Name, conf.PicDirs[0].dir);
				case "IconBasePath":
					return serviceRoot + "icons/";
				case "TOC":
					return tocCtrl1.Toc;
				case "PageChanged":
					// True when the editor's serialized XML differs from the snapshot taken at
					// load or save.
					return curPageXmlText != htmlEditor1.Xml.OuterXml;
				case "SavePage":
					SavePage();
					break;
			}

			return null;
		}

		/// <summary>
		/// Resets the change baseline after the service call returns, then also saves the TOC, so
		/// every page save writes the navigation as well.
		/// </summary>
		private void SavePage()
		{
			using(Wait wait = new Wait("Seite wird gespeichert", this))
			{
				hped.SavePage(htmlEditor1.Xml);
				curPageXmlText = htmlEditor1.Xml.OuterXml;
			}
			SaveToc();
		}

		private void SaveToc()
		{
			using(Wait wait = new Wait("Navigation wird gespeichert", this))
			{
				hped.SaveToc(tocCtrl1.Toc);
			}
		}

		/// <summary>
		/// Returns null when the dialog is cancelled; AskFile instead returns the old file on
		/// cancel and null only on an exception.
		/// </summary>
		private string AskPic(string oldpic)
		{
			SelectImage selectDlg = new SelectImage();
			selectDlg.InfoSource = this;
			selectDlg.SelectedImage = oldpic;
			if(selectDlg.ShowDialog() == DialogResult.OK)
				return selectDlg.SelectedImage;
			else return null;
		}

		private string AskFile(string oldfile)
		{
			try
			{
				SelectFile selectDlg = new SelectFile();
				selectDlg.FileLists = fileLists;
				selectDlg.SelectedFile = oldfile;
				if(selectDlg.ShowDialog(this) == DialogResult.OK)
					return selectDlg.SelectedFile;
				else return oldfile;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
				return null;
			}
		}

		private void miPublish_Click(object sender, System.EventArgs e)
		{
			using(new Wait(this))
			{
				hped.Publish();
			}
		}

		private void miSavePage_Click(object sender, System.EventArgs e)
		{
			SavePage();
		}

		private void miSaveNavigation_Click(object sender, System.EventArgs e)
		{
			SaveToc();
		}

		private void miBeenden_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void miPicUp_Click(object sender, System.EventArgs e)
		{
			PicUpload picFrm = new PicUpload();
			picFrm.conf = conf;
			picFrm.hped = hped;
			if(picFrm.ShowDialog(this) == DialogResult.OK)
			{
				using(new Wait("Bilderliste wird aktualisiert", this))
				{
					hped.UpdatePics();
				}
				ScanImgCache();
			}
		}

		private void miFileUp_Click(object sender, System.EventArgs e)
		{
			FileUpload fileFrm = new FileUpload();
			fileFrm.conf = conf;
			fileFrm.hped = hped;
			// After a successful upload, the per-extension lists are cleared and fetched again so
			// the file dialog sees new files.
			if(fileFrm.ShowDialog(this) != DialogResult.OK) return;

			// Files aktualisieren	
			using (Wait wait = new Wait("Aktualisiere Dateien", conf.Files.Length, this))
			{
				fileLists.Clear();
				foreach (Eddie.WebService.ArrayOfConfigurationWebFileFile file in conf.Files)
				{
					wait.Step("Dateien *." + file.ext);
					string[] files = hped.GetImages("Download", "*." + file.ext);
					fileLists.Add(file.ext, files);
				}
			}
		}

		/// <summary>
		/// Deletes the whole local picture cache recursively, asks the server to rebuild its
		/// picture list, then rescans, which downloads every image again.
		/// </summary>
		private void miPicRefresh_Click(object sender, System.EventArgs e)
		{
			System.IO.Directory.Delete(appPath + "\\" + conf.Name + "\\pics", true);
			using(new Wait("Bilderliste wird aktualisiert", this))
			{
				hped.UpdatePics();
			}
			ScanImgCache();
		}

        /// <summary>
        /// Deletes on the server and refreshes the server list; the local cache and imgs are not
        /// rescanned here.
        /// </summary>
        private void miUnusedPics_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show(this, "Sollen alle derzeit nicht verwendeten Bilder vom Server gelöscht werden?", "Sind Sie sicher?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                using(new Wait("Bilder werden gelöscht", this))
                {
                    hped.DeleteAllUnusedImages();
                }
                using(new Wait("Bilderliste wird aktualisiert", this))
                {
                    hped.UpdatePics();
                }
            }
        }

		private void miReloadSchema_Click(object sender, System.EventArgs e)
		{
			htmlEditor1.LoadSchema(hped.GetSchema());
		}

		private void miViewCode_Click(object sender, System.EventArgs e)
		{
			TextMessageBox.Show(htmlEditor1.HtmlCode); 
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			AboutBox a = new AboutBox();
			a.ShowDialog(this);
		}

		private void toolStripPreviewRefresh_Click(object sender, EventArgs e)
		{
			webBrowserPreview.Refresh(WebBrowserRefreshOption.Completely);
		}

		private void toolStripPreviewGoBack_Click(object sender, EventArgs e)
		{
			webBrowserPreview.GoBack();	
		}

		/// <summary>
		/// The page id goes into the query string; for id "p12" the address is WebBase +
		/// "preview.aspx?name=p12".
		/// </summary>
		private void loadPreview()
		{
			webBrowserPreview.Navigate(conf.WebBase + "preview.aspx?name=" + curPageID);

		}

		/// <summary>
		/// The tab header shows one panel of the pair set in the constructor; leaving the preview
		/// navigates to about:blank and hides its toolbar.
		/// </summary>
		private void myTabCtrlHeader1_TabChanged(object sender, EventArgs e)
		{
			if(pPreview.Visible)
			{
				tsPreview.Visible = true;
				loadPreview();
			}
			else
			{
				tsPreview.Visible = false;
				webBrowserPreview.Navigate("about:blank");
			}
		}

		/// <summary>
		/// When maximized or minimized, RestoreBounds keeps the normal size and position, so the
		/// next Load gets a usable window. Save also writes the login values set in the
		/// constructor.
		/// </summary>
		private void HpEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (WindowState == FormWindowState.Normal)
			{
				Properties.Settings.Default.Size = this.Size;
				Properties.Settings.Default.Location = this.Location;
			}
			else
			{
				Properties.Settings.Default.Size = this.RestoreBounds.Size;
				Properties.Settings.Default.Location = this.RestoreBounds.Location;
			}
			Properties.Settings.Default.MainWindowState = WindowState;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Draws a one-pixel black frame around the panel's client area.
		/// </summary>
		private void panel_Paint(object sender, PaintEventArgs e)
		{
			ControlPaint.DrawBorder(e.Graphics, ((Panel)sender).ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
		}
		/// <summary>
		/// Invalidating on resize repaints the frame at the new edges instead of leaving old lines.
		/// </summary>
		private void panel_Resize(object sender, EventArgs e)
		{
			((Panel)sender).Invalidate();
		}

		private void HpEditForm_Load(object sender, EventArgs e)
		{
            // Restores the saved bounds and state; the designer sets StartPosition to Manual so
            // the saved Location is kept.
            this.Size = Properties.Settings.Default.Size;
            this.WindowState = Properties.Settings.Default.MainWindowState;
            this.Location = Properties.Settings.Default.Location;
		}


	}



}
