using System;
using System.Windows.Forms;

namespace Eddie
{
	/// <summary>
	/// Shown without owner and without taking the focus, so an invisible caller does not matter.
	/// The work runs on the UI thread, hence Refresh instead of waiting for paint messages.
	/// </summary>
	public partial class Wait : Form
	{
		public Wait(IWin32Window owner) : this("Bitte warten...", 0, owner)
		{
		}

		public Wait(string text, IWin32Window owner) : this(text, 0, owner)
		{
		}

		public Wait(string text, int steps, IWin32Window owner)
		{
			InitializeComponent();
			Text = text;
			lblText.Text = text;
			progressBar1.Maximum = steps;
			progressBar1.Visible = steps > 0;
			Cursor.Current = Cursors.WaitCursor;
			Disposed += delegate { Cursor.Current = Cursors.Default; };
			Show();
			Refresh();
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		public void Step(string text)
		{
			lblText.Text = text;
			if(progressBar1.Value < progressBar1.Maximum)
				progressBar1.Value++;
			Refresh();
		}
	}
}
