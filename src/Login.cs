/*
 * Login dialog whose properties read and write the user, password and remember fields directly, so
 * callers fill them before ShowDialog and read them after it.
 */
using System.Windows.Forms;

namespace Eddie
{
	public partial class Login : Form
	{
		public Login()
		{
			InitializeComponent();
		}

		public string UserName { get { return txtUser.Text; } set { txtUser.Text = value; } }
		public string Password { get { return txtPassword.Text; } set { txtPassword.Text = value; } }
		public bool Remenber { get { return chkRemember.Checked; } set { chkRemember.Checked = value; } }
	}
}
