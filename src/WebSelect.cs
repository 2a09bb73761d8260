using System;
using System.Windows.Forms;

namespace Eddie
{
	public partial class WebSelect : Form
	{
		public WebSelect()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The dialog has no cancel: the caller needs a site, so the selection (first by default)
		/// is always returned.
		/// </summary>
		public static string SelectWeb(string[] webs, IWin32Window owner)
		{
			using(WebSelect dlg = new WebSelect())
			{
				dlg.lbWebs.Items.AddRange(webs);
				dlg.lbWebs.SelectedIndex = 0;
				dlg.ShowDialog(owner);
				return (string)dlg.lbWebs.SelectedItem ?? webs[0];
			}
		}

		private void lbWebs_DoubleClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
	}
}
