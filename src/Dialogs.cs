using System;
using System.Collections;
using System.Windows.Forms;

namespace Eddie
{
    public class SplashScreen : Form
    {
        public static void ShowSplash(Form owner) { }
        public static void UpdateProgress(string text) { }
        public static void CloseSplash() { }
    }
    public class Login : Form
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool Remenber { get; set; }
    }
    public class WebSelect : Form
    {
        public static string SelectWeb(string[] webs, IWin32Window owner) { throw new NotImplementedException(); }
    }
    public class Wait : IDisposable
    {
        public Wait(IWin32Window owner) { }
        public Wait(string text, IWin32Window owner) { }
        public Wait(string text, int steps, IWin32Window owner) { }
        public void Step(string text) { }
        public void Dispose() { }
    }
    public class TextMessageBox : Form
    {
        public static void Show(string text) { }
    }
    public class AboutBox : Form { }
    public class SelectImage : Form
    {
        public IHtmlEditorInfoSource InfoSource;
        public string SelectedImage;
    }
    public class SelectFile : Form
    {
        public Hashtable FileLists;
        public string SelectedFile;
    }
    public class PicUpload : Form
    {
        public Eddie.WebService.ConfigurationWeb conf;
        public Eddie.WebService.Service hped;
    }
    public class FileUpload : Form
    {
        public Eddie.WebService.ConfigurationWeb conf;
        public Eddie.WebService.Service hped;
    }
}
