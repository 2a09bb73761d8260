namespace Eddie
{
	partial class MyTabCtrlHeader
	{
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MyTabCtrlHeader
			// 
			this.Size = new System.Drawing.Size(240, 26);
			this.ResumeLayout(false);

		}
	}
}
