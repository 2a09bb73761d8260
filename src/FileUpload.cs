/*
 * Collects local files and uploads each one by its file name through the web service, stepping a
 * progress window per file. Both the open dialog's filter and allowed() come from conf.Files, so
 * conf must be set before the form loads. Picked files with other extensions are dropped without
 * notice. An upload error ends the loop with a message box.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Eddie
{
	public partial class FileUpload : Form
	{
		public Eddie.WebService.ConfigurationWeb conf;
		public Eddie.WebService.Service hped;

		public FileUpload()
		{
			InitializeComponent();
		}

		private void FileUpload_Load(object sender, EventArgs e)
		{
			// Extensions "pdf" and "doc" give the filter "Dateien|*.pdf;*.doc".
			openFileDialog1.Filter = "Dateien|" + string.Join(";", conf.Files.Select(f => "*." + f.ext));
		}

		// Only the extensions the site lists in conf.Files may be uploaded.
		private bool allowed(string file)
		{
			return conf.Files.Any(f => string.Equals("." + f.ext, Path.GetExtension(file), StringComparison.OrdinalIgnoreCase));
		}

		private void btn_add_Click(object sender, EventArgs e)
		{
			if(openFileDialog1.ShowDialog(this) == DialogResult.OK)
				lbFiles.Items.AddRange(openFileDialog1.FileNames.Where(allowed).ToArray());
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			try
			{
				using(Wait wait = new Wait("Übertrage Dateien", lbFiles.Items.Count, this))
					foreach(string f in lbFiles.Items)
					{
						wait.Step(Path.GetFileName(f));
						hped.UploadFile(Path.GetFileName(f), File.ReadAllBytes(f));
					}
			}
			catch(Exception ex)
			{
				// btn_ok's DialogResult is OK, so the dialog still closes with OK after an error.
				MessageBox.Show(ex.Message, "FEHLER");
			}
		}
	}
}
