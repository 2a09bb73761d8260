/*
 * Draws a row of flat buttons, one per page title, and keeps only the panel at SelectedIndex
 * visible. Setting Pages or ButtonWidth rebuilds the buttons. Setting Panels or an image only
 * restyles them. A button click goes through SelectedIndex, which raises TabChanged only when the
 * index really changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eddie
{
	/// <summary>
	/// One button per page; the selected index decides which of Panels is visible. The panels are
	/// switched before TabChanged is raised, so handlers see the new state.
	/// </summary>
	public partial class MyTabCtrlHeader : UserControl
	{
		private string[] pages = new string[0];
		private Panel[] panels;
		private int buttonWidth = 100;
		private Image buttonBackgroundImage;
		private Image selectedButtonBackgroundImage;
		private int selectedIndex;

		public event EventHandler TabChanged;

		public MyTabCtrlHeader()
		{
			InitializeComponent();
		}

		public string[] Pages
		{
			get { return pages; }
			set { pages = value ?? new string[0]; build(); }
		}

		public Panel[] Panels
		{
			get { return panels; }
			set { panels = value; update(); }
		}

		public int ButtonWidth
		{
			get { return buttonWidth; }
			set { buttonWidth = value; build(); }
		}

		public Image ButtonBackgroundImage
		{
			get { return buttonBackgroundImage; }
			set { buttonBackgroundImage = value; update(); }
		}

		public Image SelectedButtonBackgroundImage
		{
			get { return selectedButtonBackgroundImage; }
			set { selectedButtonBackgroundImage = value; update(); }
		}

		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				bool changed = value != selectedIndex;
				selectedIndex = value;
				update();
				if(changed && TabChanged != null)
					TabChanged(this, EventArgs.Empty);
			}
		}

		private void build()
		{
			// Disposing a child removes it from Controls, so the loop ends once every old button
			// is gone. update() needs every child to be a Button whose Tag holds its index.
			while(Controls.Count > 0)
				Controls[0].Dispose();
			for(int i = 0; i < pages.Length; i++)
			{
				Button b = new Button();
				b.Text = pages[i];
				b.Tag = i;
				b.FlatStyle = FlatStyle.Flat;
				b.BackgroundImageLayout = ImageLayout.Stretch;
				// The buttons sit side by side, each as tall as the header: at width 100, page 2
				// starts at x 200.
				b.SetBounds(i * buttonWidth, 0, buttonWidth, Height);
				b.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				b.Click += delegate(object sender, EventArgs e) { SelectedIndex = (int)((Button)sender).Tag; };
				Controls.Add(b);
			}
			update();
		}

		private void update()
		{
			foreach(Button b in Controls)
			{
				bool sel = (int)b.Tag == selectedIndex;
				b.BackgroundImage = sel ? selectedButtonBackgroundImage : buttonBackgroundImage;
				b.BackColor = sel ? SystemColors.Window : SystemColors.Control;
			}
			if(panels != null)
				for(int i = 0; i < panels.Length; i++)
					panels[i].Visible = i == selectedIndex;
		}
	}
}
