namespace Eddie
{
	partial class WebSelect
	{
		private void InitializeComponent()
		{
			this.lbWebs = new System.Windows.Forms.ListBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbWebs
			// 
			this.lbWebs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbWebs.Location = new System.Drawing.Point(12, 12);
			this.lbWebs.Size = new System.Drawing.Size(240, 134);
			this.lbWebs.DoubleClick += new System.EventHandler(this.lbWebs_DoubleClick);
			// 
			// btn_ok
			// 
			this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ok.Location = new System.Drawing.Point(180, 154);
			this.btn_ok.Size = new System.Drawing.Size(72, 23);
			this.btn_ok.Text = "Öffnen";
			// 
			// WebSelect
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.ClientSize = new System.Drawing.Size(264, 186);
			this.ControlBox = false;
			this.Controls.Add(this.lbWebs);
			this.Controls.Add(this.btn_ok);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Website auswählen";
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.ListBox lbWebs;
		private System.Windows.Forms.Button btn_ok;
	}
}
