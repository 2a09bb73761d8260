/*
 * Shows a text read-only in a modal box and disposes the box once it closes.
 */
using System.Windows.Forms;

namespace Eddie
{
	public partial class TextMessageBox : Form
	{
		public TextMessageBox()
		{
			InitializeComponent();
		}

		public static void Show(string text)
		{
			using(TextMessageBox dlg = new TextMessageBox())
			{
				dlg.txtText.Text = text;
				dlg.ShowDialog();
			}
		}
	}
}
