/*
 * Dialog that collects an FTP user, password and server address. The user and server boxes are
 * bound to saved settings. On load, the stored password is turned back into text through
 * Helper.StringTools. Pressing OK saves all three values, passing the password through
 * ToSecureString and EncryptString before storing it.
 */
using System;
using System.Windows.Forms;
using Helper;
namespace Eddie
{
    public partial class FtpUpload : Form
    {
        public FtpUpload()
        {
            InitializeComponent();
        }

        public string UserName { get { return this.txtUser.Text; } }
        public string Password { get { return this.txtPassword.Text; } }
        public string Server { get { return "ftp://" + this.txtServer.Text; } }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Eddie.Properties.Settings.Default.FtpUser = txtUser.Text;
            // The password is converted and encrypted before it reaches the settings, and
            // FtpUpload_Load reverses these steps.
            Eddie.Properties.Settings.Default.FtpPwd = Helper.StringTools.EncryptString(Helper.StringTools.ToSecureString(txtPassword.Text));
            Eddie.Properties.Settings.Default.FtpUrl = txtServer.Text;
            Eddie.Properties.Settings.Default.Save();
        }

        private void FtpUpload_Load(object sender, EventArgs e)
        {
            // Reverses the OK handler's conversion, DecryptString and then ToInsecureString, so
            // the box shows the plain saved password.
            this.txtPassword.Text = Helper.StringTools.ToInsecureString(Helper.StringTools.DecryptString(Eddie.Properties.Settings.Default.FtpPwd));

        }

    }
}
