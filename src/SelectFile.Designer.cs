namespace Eddie
{
	partial class SelectFile
	{
		private void InitializeComponent()
		{
			this.cbExt = new System.Windows.Forms.ComboBox();
			this.lbFiles = new System.Windows.Forms.ListBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cbExt
			// 
			this.cbExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbExt.Location = new System.Drawing.Point(12, 12);
			this.cbExt.Size = new System.Drawing.Size(120, 21);
			this.cbExt.Sorted = true;
			this.cbExt.SelectedIndexChanged += new System.EventHandler(this.cbExt_SelectedIndexChanged);
			// 
			// lbFiles
			// 
			this.lbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbFiles.Location = new System.Drawing.Point(12, 39);
			this.lbFiles.Size = new System.Drawing.Size(276, 212);
			this.lbFiles.Sorted = true;
			this.lbFiles.DoubleClick += new System.EventHandler(this.lbFiles_DoubleClick);
			// 
			// btn_ok
			// 
			this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ok.Location = new System.Drawing.Point(138, 265);
			this.btn_ok.Size = new System.Drawing.Size(72, 23);
			this.btn_ok.Text = "Auswählen";
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_cancel.Location = new System.Drawing.Point(216, 265);
			this.btn_cancel.Size = new System.Drawing.Size(72, 23);
			this.btn_cancel.Text = "Abbrechen";
			// 
			// SelectFile
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.Controls.Add(this.cbExt);
			this.Controls.Add(this.lbFiles);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Datei auswählen";
			this.Load += new System.EventHandler(this.SelectFile_Load);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.ComboBox cbExt;
		private System.Windows.Forms.ListBox lbFiles;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
	}
}
