namespace Eddie
{
	partial class HpEditForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HpEditForm));
			this.statusBarMain = new System.Windows.Forms.StatusBar();
			this.cmsPreview = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmsPreviewRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsPreviewBack = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMainMenu = new System.Windows.Forms.ToolStrip();
			this.miFile = new System.Windows.Forms.ToolStripDropDownButton();
			this.miPublish = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.miSavePage = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaveNavigation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.miBeenden = new System.Windows.Forms.ToolStripMenuItem();
			this.miExtras = new System.Windows.Forms.ToolStripDropDownButton();
			this.miPicUp = new System.Windows.Forms.ToolStripMenuItem();
			this.miFileUp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.miPicRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.miUnusedPics = new System.Windows.Forms.ToolStripMenuItem();
			this.miDebug = new System.Windows.Forms.ToolStripDropDownButton();
			this.miReloadSchema = new System.Windows.Forms.ToolStripMenuItem();
			this.miViewCode = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelp = new System.Windows.Forms.ToolStripDropDownButton();
			this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.tsPreview = new System.Windows.Forms.ToolStrip();
			this.miPreviewGoBack = new System.Windows.Forms.ToolStripButton();
			this.miPreviewRefresh = new System.Windows.Forms.ToolStripButton();
			this.splitContainerMain = new System.Windows.Forms.SplitContainer();
			this.tocCtrl1 = new Eddie.TocCtrl();
			this.pEdit = new System.Windows.Forms.Panel();
			this.formatPreview1 = new Eddie.FormatPreview();
			this.htmlEditor1 = new Eddie.HtmlEditor();
			this.myTabCtrlHeader1 = new Eddie.MyTabCtrlHeader();
			this.pPreview = new System.Windows.Forms.Panel();
			this.webBrowserPreview = new System.Windows.Forms.WebBrowser();
			this.cmsPreview.SuspendLayout();
			this.toolStripMainMenu.SuspendLayout();
			this.tsPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			this.pEdit.SuspendLayout();
			this.pPreview.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBarMain
			// 
			this.statusBarMain.Location = new System.Drawing.Point(0, 539);
			this.statusBarMain.Name = "statusBarMain";
			this.statusBarMain.Size = new System.Drawing.Size(784, 22);
			this.statusBarMain.TabIndex = 0;
			this.statusBarMain.Text = "statusBarMain";
			// 
			// cmsPreview
			// 
			this.cmsPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsPreviewRefresh,
            this.cmsPreviewBack});
			this.cmsPreview.Name = "contextMenuStrip1";
			this.cmsPreview.Size = new System.Drawing.Size(143, 48);
			// 
			// cmsPreviewRefresh
			// 
			this.cmsPreviewRefresh.Image = global::Eddie.Properties.Resources.RepeatHS;
			this.cmsPreviewRefresh.Name = "cmsPreviewRefresh";
			this.cmsPreviewRefresh.Size = new System.Drawing.Size(142, 22);
			this.cmsPreviewRefresh.Text = "Aktualisieren";
			this.cmsPreviewRefresh.Click += new System.EventHandler(this.toolStripPreviewRefresh_Click);
			// 
			// cmsPreviewBack
			// 
			this.cmsPreviewBack.Image = global::Eddie.Properties.Resources.NavBack;
			this.cmsPreviewBack.Name = "cmsPreviewBack";
			this.cmsPreviewBack.Size = new System.Drawing.Size(142, 22);
			this.cmsPreviewBack.Text = "Zurück";
			this.cmsPreviewBack.Click += new System.EventHandler(this.toolStripPreviewGoBack_Click);
			// 
			// toolStripMainMenu
			// 
			this.toolStripMainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.toolStripMainMenu.AutoSize = false;
			this.toolStripMainMenu.BackColor = System.Drawing.Color.White;
			this.toolStripMainMenu.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripMainMenu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripMainMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miExtras,
            this.miDebug,
            this.miHelp});
			this.toolStripMainMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStripMainMenu.Location = new System.Drawing.Point(0, 0);
			this.toolStripMainMenu.Name = "toolStripMainMenu";
			this.toolStripMainMenu.Padding = new System.Windows.Forms.Padding(0);
			this.toolStripMainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStripMainMenu.Size = new System.Drawing.Size(785, 22);
			this.toolStripMainMenu.TabIndex = 17;
			// 
			// miFile
			// 
			this.miFile.AutoToolTip = false;
			this.miFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPublish,
            this.toolStripMenuItem1,
            this.miSavePage,
            this.miSaveNavigation,
            this.toolStripMenuItem2,
            this.miBeenden});
			this.miFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miFile.Name = "miFile";
			this.miFile.ShowDropDownArrow = false;
			this.miFile.Size = new System.Drawing.Size(40, 19);
			this.miFile.Text = "Datei";
			// 
			// miPublish
			// 
			this.miPublish.Image = global::Eddie.Properties.Resources.PublishToWebHS;
			this.miPublish.Name = "miPublish";
			this.miPublish.Size = new System.Drawing.Size(262, 22);
			this.miPublish.Text = "Web veröffentlichen";
			this.miPublish.Click += new System.EventHandler(this.miPublish_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(259, 6);
			// 
			// miSavePage
			// 
			this.miSavePage.Image = global::Eddie.Properties.Resources.saveHS;
			this.miSavePage.Name = "miSavePage";
			this.miSavePage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.miSavePage.Size = new System.Drawing.Size(262, 22);
			this.miSavePage.Text = "Seite speichern";
			this.miSavePage.Click += new System.EventHandler(this.miSavePage_Click);
			// 
			// miSaveNavigation
			// 
			this.miSaveNavigation.Image = global::Eddie.Properties.Resources.saveHS;
			this.miSaveNavigation.Name = "miSaveNavigation";
			this.miSaveNavigation.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
			this.miSaveNavigation.Size = new System.Drawing.Size(262, 22);
			this.miSaveNavigation.Text = "Navigation speichern";
			this.miSaveNavigation.Click += new System.EventHandler(this.miSaveNavigation_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(259, 6);
			// 
			// miBeenden
			// 
			this.miBeenden.BackColor = System.Drawing.Color.White;
			this.miBeenden.Name = "miBeenden";
			this.miBeenden.Size = new System.Drawing.Size(262, 22);
			this.miBeenden.Text = "Beenden";
			this.miBeenden.Click += new System.EventHandler(this.miBeenden_Click);
			// 
			// miExtras
			// 
			this.miExtras.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.miExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPicUp,
            this.miFileUp,
            this.toolStripSeparator1,
            this.miPicRefresh,
            this.miUnusedPics});
			this.miExtras.Image = ((System.Drawing.Image)(resources.GetObject("miExtras.Image")));
			this.miExtras.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miExtras.Name = "miExtras";
			this.miExtras.ShowDropDownArrow = false;
			this.miExtras.Size = new System.Drawing.Size(45, 19);
			this.miExtras.Text = "Extras";
			// 
			// miPicUp
			// 
			this.miPicUp.Image = global::Eddie.Properties.Resources.InsertPictureHS;
			this.miPicUp.Name = "miPicUp";
			this.miPicUp.Size = new System.Drawing.Size(250, 22);
			this.miPicUp.Text = "Bild(er) hochladen...";
			this.miPicUp.Click += new System.EventHandler(this.miPicUp_Click);
			// 
			// miFileUp
			// 
			this.miFileUp.Image = global::Eddie.Properties.Resources.PublishPlanHS;
			this.miFileUp.Name = "miFileUp";
			this.miFileUp.Size = new System.Drawing.Size(250, 22);
			this.miFileUp.Text = "Datei(en) hochladen...";
			this.miFileUp.Click += new System.EventHandler(this.miFileUp_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(247, 6);
			// 
			// miPicRefresh
			// 
			this.miPicRefresh.Image = global::Eddie.Properties.Resources.InsertPictureHS;
			this.miPicRefresh.Name = "miPicRefresh";
			this.miPicRefresh.Size = new System.Drawing.Size(250, 22);
			this.miPicRefresh.Text = "Bilder überprüfen";
			this.miPicRefresh.Click += new System.EventHandler(this.miPicRefresh_Click);
			// 
			// miUnusedPics
			// 
			this.miUnusedPics.Image = global::Eddie.Properties.Resources.deletepicture;
			this.miUnusedPics.Name = "miUnusedPics";
			this.miUnusedPics.Size = new System.Drawing.Size(250, 22);
			this.miUnusedPics.Text = "Nicht verwendete Bilder löschen";
			this.miUnusedPics.Click += new System.EventHandler(this.miUnusedPics_Click);
			// 
			// miDebug
			// 
			this.miDebug.AutoToolTip = false;
			this.miDebug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.miDebug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miReloadSchema,
            this.miViewCode});
			this.miDebug.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miDebug.Name = "miDebug";
			this.miDebug.ShowDropDownArrow = false;
			this.miDebug.Size = new System.Drawing.Size(48, 19);
			this.miDebug.Text = "Debug";
			this.miDebug.Visible = false;
			// 
			// miReloadSchema
			// 
			this.miReloadSchema.Name = "miReloadSchema";
			this.miReloadSchema.Size = new System.Drawing.Size(157, 22);
			this.miReloadSchema.Text = "reload schema";
			this.miReloadSchema.Click += new System.EventHandler(this.miReloadSchema_Click);
			// 
			// miViewCode
			// 
			this.miViewCode.Name = "miViewCode";
			this.miViewCode.Size = new System.Drawing.Size(157, 22);
			this.miViewCode.Text = "show Source";
			this.miViewCode.Click += new System.EventHandler(this.miViewCode_Click);
			// 
			// miHelp
			// 
			this.miHelp.AutoToolTip = false;
			this.miHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAbout});
			this.miHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miHelp.Name = "miHelp";
			this.miHelp.ShowDropDownArrow = false;
			this.miHelp.Size = new System.Drawing.Size(18, 19);
			this.miHelp.Text = "?";
			// 
			// miAbout
			// 
			this.miAbout.Name = "miAbout";
			this.miAbout.Size = new System.Drawing.Size(164, 22);
			this.miAbout.Text = "Info zum Eddie...";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// tsPreview
			// 
			this.tsPreview.BackColor = System.Drawing.Color.Transparent;
			this.tsPreview.Dock = System.Windows.Forms.DockStyle.None;
			this.tsPreview.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPreviewGoBack,
            this.miPreviewRefresh});
			this.tsPreview.Location = new System.Drawing.Point(242, 0);
			this.tsPreview.Name = "tsPreview";
			this.tsPreview.Padding = new System.Windows.Forms.Padding(0);
			this.tsPreview.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.tsPreview.Size = new System.Drawing.Size(48, 25);
			this.tsPreview.TabIndex = 20;
			this.tsPreview.Text = "toolStrip2";
			this.tsPreview.Visible = false;
			// 
			// miPreviewGoBack
			// 
			this.miPreviewGoBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.miPreviewGoBack.Image = global::Eddie.Properties.Resources.NavBack;
			this.miPreviewGoBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miPreviewGoBack.Name = "miPreviewGoBack";
			this.miPreviewGoBack.Size = new System.Drawing.Size(23, 22);
			this.miPreviewGoBack.Text = "Zurück";
			this.miPreviewGoBack.Click += new System.EventHandler(this.toolStripPreviewGoBack_Click);
			// 
			// miPreviewRefresh
			// 
			this.miPreviewRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.miPreviewRefresh.Image = global::Eddie.Properties.Resources.RepeatHS;
			this.miPreviewRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miPreviewRefresh.Name = "miPreviewRefresh";
			this.miPreviewRefresh.Size = new System.Drawing.Size(23, 22);
			this.miPreviewRefresh.Text = "Seite aktualisieren";
			this.miPreviewRefresh.Click += new System.EventHandler(this.toolStripPreviewRefresh_Click);
			// 
			// splitContainerMain
			// 
			this.splitContainerMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainerMain.Location = new System.Drawing.Point(0, 25);
			this.splitContainerMain.Name = "splitContainerMain";
			// 
			// splitContainerMain.Panel1
			// 
			this.splitContainerMain.Panel1.BackColor = System.Drawing.Color.Black;
			this.splitContainerMain.Panel1.Controls.Add(this.tocCtrl1);
			this.splitContainerMain.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.splitContainerMain.Panel1MinSize = 160;
			// 
			// splitContainerMain.Panel2
			// 
			this.splitContainerMain.Panel2.BackColor = System.Drawing.Color.White;
			this.splitContainerMain.Panel2.Controls.Add(this.pEdit);
			this.splitContainerMain.Panel2.Controls.Add(this.myTabCtrlHeader1);
			this.splitContainerMain.Panel2.Controls.Add(this.pPreview);
			this.splitContainerMain.Panel2.Controls.Add(this.tsPreview);
			this.splitContainerMain.Panel2MinSize = 430;
			this.splitContainerMain.Size = new System.Drawing.Size(784, 516);
			this.splitContainerMain.SplitterDistance = 160;
			this.splitContainerMain.TabIndex = 21;
			this.splitContainerMain.TabStop = false;
			// 
			// tocCtrl1
			// 
			this.tocCtrl1.BackColor = System.Drawing.Color.White;
			this.tocCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tocCtrl1.FixedLevels = 0;
			this.tocCtrl1.Location = new System.Drawing.Point(0, 0);
			this.tocCtrl1.Name = "tocCtrl1";
			this.tocCtrl1.Size = new System.Drawing.Size(159, 516);
			this.tocCtrl1.TabIndex = 10;
			this.tocCtrl1.Toc = null;
			this.tocCtrl1.TocLang = false;
			this.tocCtrl1.TocLevels = 2;
			// 
			// pEdit
			// 
			this.pEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pEdit.BackColor = System.Drawing.Color.Transparent;
			this.pEdit.Controls.Add(this.formatPreview1);
			this.pEdit.Controls.Add(this.htmlEditor1);
			this.pEdit.Location = new System.Drawing.Point(0, 24);
			this.pEdit.Name = "pEdit";
			this.pEdit.Size = new System.Drawing.Size(621, 492);
			this.pEdit.TabIndex = 19;
			this.pEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
			this.pEdit.Resize += new System.EventHandler(this.panel_Resize);
			// 
			// formatPreview1
			// 
			this.formatPreview1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.formatPreview1.BackColor = System.Drawing.Color.Transparent;
			this.formatPreview1.Infosrc = null;
			this.formatPreview1.Location = new System.Drawing.Point(438, 1);
			this.formatPreview1.Name = "formatPreview1";
			this.formatPreview1.Size = new System.Drawing.Size(182, 490);
			this.formatPreview1.TabIndex = 16;
			this.formatPreview1.Visible = false;
			// 
			// htmlEditor1
			// 
			this.htmlEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.htmlEditor1.CssStylesheet = null;
			this.htmlEditor1.FormatPreview = this.formatPreview1;
			this.htmlEditor1.InfoSource = null;
			this.htmlEditor1.Location = new System.Drawing.Point(1, 1);
			this.htmlEditor1.Name = "htmlEditor1";
			this.htmlEditor1.Size = new System.Drawing.Size(431, 490);
			this.htmlEditor1.TabIndex = 15;
			this.htmlEditor1.Xml = null;
			this.htmlEditor1.Ready += new System.EventHandler(this.htmlEditor1_Ready);
			// 
			// myTabCtrlHeader1
			// 
			this.myTabCtrlHeader1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.myTabCtrlHeader1.BackColor = System.Drawing.Color.Transparent;
			this.myTabCtrlHeader1.ButtonBackgroundImage = null;
			this.myTabCtrlHeader1.ButtonWidth = 120;
			this.myTabCtrlHeader1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.myTabCtrlHeader1.Location = new System.Drawing.Point(0, -1);
			this.myTabCtrlHeader1.Name = "myTabCtrlHeader1";
			this.myTabCtrlHeader1.Pages = new string[] {
        "Seite bearbeiten",
        "Vorschau"};
			this.myTabCtrlHeader1.Panels = null;
			this.myTabCtrlHeader1.SelectedButtonBackgroundImage = null;
			this.myTabCtrlHeader1.SelectedIndex = 0;
			this.myTabCtrlHeader1.Size = new System.Drawing.Size(239, 26);
			this.myTabCtrlHeader1.TabIndex = 13;
			this.myTabCtrlHeader1.Visible = false;
			this.myTabCtrlHeader1.TabChanged += new System.EventHandler(this.myTabCtrlHeader1_TabChanged);
			// 
			// pPreview
			// 
			this.pPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pPreview.Controls.Add(this.webBrowserPreview);
			this.pPreview.Location = new System.Drawing.Point(0, 24);
			this.pPreview.Name = "pPreview";
			this.pPreview.Size = new System.Drawing.Size(621, 492);
			this.pPreview.TabIndex = 17;
			// 
			// webBrowserPreview
			// 
			this.webBrowserPreview.AllowWebBrowserDrop = false;
			this.webBrowserPreview.ContextMenuStrip = this.cmsPreview;
			this.webBrowserPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowserPreview.IsWebBrowserContextMenuEnabled = false;
			this.webBrowserPreview.Location = new System.Drawing.Point(0, 0);
			this.webBrowserPreview.Margin = new System.Windows.Forms.Padding(0);
			this.webBrowserPreview.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowserPreview.Name = "webBrowserPreview";
			this.webBrowserPreview.Size = new System.Drawing.Size(619, 490);
			this.webBrowserPreview.TabIndex = 1;
			this.webBrowserPreview.TabStop = false;
			this.webBrowserPreview.WebBrowserShortcutsEnabled = false;
			// 
			// HpEditForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(784, 561);
			this.Controls.Add(this.splitContainerMain);
			this.Controls.Add(this.toolStripMainMenu);
			this.Controls.Add(this.statusBarMain);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(633, 340);
			this.Name = "HpEditForm";
			this.Opacity = 0;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "HPEditForm1";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HpEditForm_FormClosing);
			this.Load += new System.EventHandler(this.HpEditForm_Load);
			this.cmsPreview.ResumeLayout(false);
			this.toolStripMainMenu.ResumeLayout(false);
			this.toolStripMainMenu.PerformLayout();
			this.tsPreview.ResumeLayout(false);
			this.tsPreview.PerformLayout();
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel2.ResumeLayout(false);
			this.splitContainerMain.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
			this.splitContainerMain.ResumeLayout(false);
			this.pEdit.ResumeLayout(false);
			this.pPreview.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.StatusBar statusBarMain;
		private Eddie.TocCtrl tocCtrl1;
		private HtmlEditor htmlEditor1;
		private FormatPreview formatPreview1;
		private MyTabCtrlHeader myTabCtrlHeader1;
		private System.Windows.Forms.Panel pPreview;
		private System.Windows.Forms.Panel pEdit;
		private System.Windows.Forms.ToolStrip toolStripMainMenu;
		private System.Windows.Forms.ToolStripDropDownButton miFile;
		private System.Windows.Forms.ToolStripMenuItem miPublish;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem miSavePage;
		private System.Windows.Forms.ToolStripDropDownButton miHelp;
		private System.Windows.Forms.ToolStripMenuItem miAbout;
		private System.Windows.Forms.WebBrowser webBrowserPreview;
		private System.Windows.Forms.ToolStripMenuItem miSaveNavigation;
		private System.Windows.Forms.ToolStripDropDownButton miExtras;
		private System.Windows.Forms.ToolStripMenuItem miFileUp;
		private System.Windows.Forms.ToolStripMenuItem miPicUp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem miPicRefresh;
		private System.Windows.Forms.ToolStripDropDownButton miDebug;
		private System.Windows.Forms.ToolStripMenuItem miReloadSchema;
		private System.Windows.Forms.ToolStripMenuItem miViewCode;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem miBeenden;
		private System.Windows.Forms.ContextMenuStrip cmsPreview;
		private System.Windows.Forms.ToolStripMenuItem cmsPreviewRefresh;
		private System.Windows.Forms.ToolStrip tsPreview;
		private System.Windows.Forms.ToolStripButton miPreviewRefresh;
		private System.Windows.Forms.ToolStripButton miPreviewGoBack;
		private System.Windows.Forms.ToolStripMenuItem cmsPreviewBack;
		private System.Windows.Forms.ToolStripMenuItem miUnusedPics;
		private System.Windows.Forms.SplitContainer splitContainerMain;
	}
}
