using System;
using System.Threading;
using System.Windows.Forms;

namespace Eddie
{
	public partial class SplashScreen : Form
	{
		// Shown on its own thread, so the UI thread may block while it paints. The timer picks up
		// the text and the close request; no call ever waits on another thread.
		private static volatile string progress = "";
		private static volatile bool closing;

		public SplashScreen()
		{
			InitializeComponent();
			lblProduct.Text = Application.ProductName;
		}

		public static void ShowSplash(Form owner)
		{
			progress = "";
			closing = false;
			// Mono's X11 driver shares one caret between threads and crashed here (SIGSEGV in
			// ShowCaret) when the splash painted while the login dialog had a caret. There the
			// splash stays on the UI thread; its text then changes whenever that thread runs.
			if(Type.GetType("Mono.Runtime") != null)
			{
				SplashScreen s = new SplashScreen();
				s.Show();
				s.Refresh();
				return;
			}
			Thread t = new Thread(delegate() { Application.Run(new SplashScreen()); });
			t.IsBackground = true;
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
		}

		public static void UpdateProgress(string text)
		{
			progress = text;
		}

		public static void CloseSplash()
		{
			closing = true;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if(closing)
				Close();
			else if(lblProgress.Text != progress)
				lblProgress.Text = progress;
		}
	}
}
