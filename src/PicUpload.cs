using System;
using System.IO;
using System.Windows.Forms;

namespace Eddie
{
	public partial class PicUpload : Form
	{
		public Eddie.WebService.ConfigurationWeb conf;
		public Eddie.WebService.Service hped;

		public PicUpload()
		{
			InitializeComponent();
		}

		private void btn_add_Click(object sender, EventArgs e)
		{
			if(openFileDialog1.ShowDialog(this) == DialogResult.OK)
				lbFiles.Items.AddRange(openFileDialog1.FileNames);
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			try
			{
				using(Wait wait = new Wait("Übertrage Bilder", lbFiles.Items.Count, this))
					foreach(string f in lbFiles.Items)
					{
						wait.Step(Path.GetFileName(f));
						hped.UploadPic(Path.GetFileName(f), File.ReadAllBytes(f));
					}
			}
			catch(Exception ex)
			{
				// Pictures sent before the error stay on the server, so OK still lets the caller
				// refresh the list.
				MessageBox.Show(ex.Message, "FEHLER");
			}
		}
	}
}
