namespace Eddie
{
	partial class Wait
	{
		private void InitializeComponent()
		{
			this.lblText = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.AutoEllipsis = true;
			this.lblText.Location = new System.Drawing.Point(12, 9);
			this.lblText.Size = new System.Drawing.Size(276, 20);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 32);
			this.progressBar1.Size = new System.Drawing.Size(276, 16);
			// 
			// Wait
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.ClientSize = new System.Drawing.Size(300, 58);
			this.ControlBox = false;
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.progressBar1);
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.ProgressBar progressBar1;
	}
}
