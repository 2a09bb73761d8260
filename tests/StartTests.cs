using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Eddie.Tests
{
    public class StartTests
    {
        [Fact]
        public void TwoSitesAreOfferedAndTheChosenOneIsLoaded()
        {
            using (var server = new TestServer())
            {
                string[] offered = null;
                Ui.SignIn("anna", "anna123");
                Ui.Answer<WebSelect>(w =>
                {
                    var list = Ui.Get<ListBox>(w, "lbWebs");
                    offered = list.Items.Cast<string>().ToArray();
                    list.SelectedItem = "garten";
                    w.AcceptButton.PerformClick();
                });
                using (var form = Ui.Start())
                {
                    Assert.Equal(new[] { "verein", "garten" }, offered);
                    Assert.Equal("Eddie - garten ( http://127.0.0.1:" + TestServer.Port + "/webs/garten/ )", form.Text);
                    Assert.Equal("Nutzer: anna [Debug]", Ui.Get<StatusBar>(form, "statusBarMain").Text);
                }
            }
        }
    }
}
