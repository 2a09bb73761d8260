/*
 * Fills the about dialog's title, product label and version line from the running application's
 * name and the executing assembly's version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Eddie
{
	public partial class AboutBox : Form
	{
		public AboutBox()
		{
			InitializeComponent();
			Text = "Über " + Application.ProductName;
			lblProduct.Text = Application.ProductName;
			lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
		}
	}
}
