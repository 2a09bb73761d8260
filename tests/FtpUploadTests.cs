using System.Windows.Forms;
using Xunit;

namespace Eddie.Tests
{
    public class FtpUploadTests
    {
        [Fact]
        public void OkStoresSettingsAndPasswordComesBackDecrypted()
        {
            using (var dlg = new FtpUpload())
            {
                dlg.Show();
                dlg.Controls["txtUser"].Text = "ftpnutzer";
                dlg.Controls["txtPassword"].Text = "geheim";
                dlg.Controls["txtServer"].Text = "ftp.example.org";
                ((Button)dlg.Controls["btn_ok"]).PerformClick();
            }
            Assert.Equal("ftpnutzer", Properties.Settings.Default.FtpUser);
            Assert.Equal("ftp.example.org", Properties.Settings.Default.FtpUrl);
            // Proves that the password is not saved as typed.
            Assert.NotEqual("geheim", Properties.Settings.Default.FtpPwd);
            using (var dlg = new FtpUpload())
            {
                dlg.Show();
                Assert.Equal("geheim", dlg.Controls["txtPassword"].Text);
                Assert.Equal("ftp://ftp.example.org", dlg.Server);
            }
        }
    }
}
