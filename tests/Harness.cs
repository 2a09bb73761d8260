using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Eddie.Tests
{
    /// <summary>
    /// The stand-in server on 127.0.0.1 (port 5080 unless EDDIE_TEST_PORT says otherwise), where
    /// the program's setting is pointed, with a fresh copy of its sample data.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("EDDIE_TEST_PORT") ?? "5080";
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        public readonly string Data = Path.Combine(Path.GetTempPath(), "eddie-test-" + Guid.NewGuid().ToString("N"));
        readonly Process process;

        public TestServer()
        {
            Properties.Settings.Default["Eddie_WebService_Service"] = "http://127.0.0.1:" + Port + "/";
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + Root + "/stubs/server/bin/Debug/net10.0/server.dll\" --urls http://127.0.0.1:" + Port + " --data " + Data) { UseShellExecute = false, RedirectStandardOutput = true });
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", int.Parse(Port))) return; }
                catch (SocketException) { if (i > 150) throw; Thread.Sleep(200); }
            }
        }

        public string Site(string web, string path)
        {
            return Path.Combine(Data, "webs", web, path);
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Drives the program's windows the way a user does: answers dialogs from a timer of the
    /// test's thread while their modal loops run.
    /// </summary>
    public static class Ui
    {
        public static void Answer(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Visible && match(f))
                    {
                        timer.Dispose();
                        act(f);
                        return;
                    }
            };
            timer.Start();
        }

        public static void Answer<T>(Action<T> act) where T : Form
        {
            Answer(f => f is T, f => act((T)f));
        }

        public static void SignIn(string user, string pwd, bool remember = false)
        {
            Answer<Login>(l => { l.UserName = user; l.Password = pwd; l.Remenber = remember; l.AcceptButton.PerformClick(); });
        }

        public static void Pump(Func<bool> done)
        {
            for (var sw = Stopwatch.StartNew(); !done(); Thread.Sleep(10))
            {
                if (sw.Elapsed.TotalSeconds > 60)
                    throw new TimeoutException();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Opens the main window as Main does, after the dialogs queued with Answer, and waits until
        /// the editor has loaded; created sees the form before it is shown.
        /// </summary>
        public static HpEditForm Start(Action<HpEditForm> created = null)
        {
            var form = new HpEditForm();
            created?.Invoke(form);
            form.Show();
            Pump(() => form.Opacity == 1);
            return form;
        }

        /// <summary>Signs anna in, picks "verein" and opens the main window.</summary>
        public static HpEditForm StartVerein(Action<HpEditForm> created = null)
        {
            SignIn("anna", "anna123");
            ChooseSite("verein");
            return Start(created);
        }

        public static void ChooseSite(string name)
        {
            Answer<WebSelect>(w => { Get<ListBox>(w, "lbWebs").SelectedItem = name; w.AcceptButton.PerformClick(); });
        }

        /// <summary>
        /// Selects a TOC node. Loading the page into the editor ends in Mono's NotSupportedException
        /// (no HtmlDocument.DomDocument) after the page id is taken.
        /// </summary>
        public static void Select(TreeNode node)
        {
            try { node.TreeView.SelectedNode = node; }
            catch (NotSupportedException) { }
        }

        /// <summary>Answers Mono's managed open-file dialog: types the paths and presses Open.</summary>
        public static void ChooseFiles(params string[] paths)
        {
            Answer(f => f.GetType().Name == "DialogForm" && f.Text == "Open", f =>
            {
                f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = string.Join(" ", paths.Select(p => "\"" + p + "\""));
                ((Button)f.AcceptButton).PerformClick();
            });
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Clicks a node with the mouse through the tree's window procedure, where an error in the
        /// selection's handlers reaches Application.ThreadException as it does for a user.
        /// </summary>
        public static void ClickWithMouse(TreeNode node)
        {
            var asm = typeof(Control).Assembly;
            var msg = asm.GetType("System.Windows.Forms.Msg");
            var send = asm.GetType("System.Windows.Forms.XplatUI").GetMethod("SendMessage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            var at = (IntPtr)(((node.Bounds.Y + 2) << 16) | (node.Bounds.X + 2));
            send.Invoke(null, new object[] { node.TreeView.Handle, Enum.ToObject(msg, 0x201), (IntPtr)1, at });
            send.Invoke(null, new object[] { node.TreeView.Handle, Enum.ToObject(msg, 0x202), IntPtr.Zero, at });
        }

        /// <summary>Runs the program's Main, after the dialogs queued with Answer.</summary>
        public static void RunMain()
        {
            typeof(HpEditForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>
        /// "mono Eddie.Tests.exe": runs the program's Main and cancels its login dialog.
        /// </summary>
        static void Main()
        {
            Answer<Login>(l => l.CancelButton.PerformClick());
            RunMain();
        }
    }
}
