namespace Eddie
{
	partial class FileUpload
	{
		private void InitializeComponent()
		{
			this.lbFiles = new System.Windows.Forms.ListBox();
			this.btn_add = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// lbFiles
			// 
			this.lbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbFiles.HorizontalScrollbar = true;
			this.lbFiles.Location = new System.Drawing.Point(12, 12);
			this.lbFiles.Size = new System.Drawing.Size(376, 212);
			// 
			// btn_add
			// 
			this.btn_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_add.Location = new System.Drawing.Point(12, 235);
			this.btn_add.Size = new System.Drawing.Size(120, 23);
			this.btn_add.Text = "Dateien hinzufügen...";
			this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
			// 
			// btn_ok
			// 
			this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ok.Location = new System.Drawing.Point(238, 235);
			this.btn_ok.Size = new System.Drawing.Size(72, 23);
			this.btn_ok.Text = "Hochladen";
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_cancel.Location = new System.Drawing.Point(316, 235);
			this.btn_cancel.Size = new System.Drawing.Size(72, 23);
			this.btn_cancel.Text = "Abbrechen";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Multiselect = true;
			// 
			// FileUpload
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(400, 270);
			this.Controls.Add(this.lbFiles);
			this.Controls.Add(this.btn_add);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dateien hochladen";
			this.Load += new System.EventHandler(this.FileUpload_Load);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.ListBox lbFiles;
		private System.Windows.Forms.Button btn_add;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
	}
}
