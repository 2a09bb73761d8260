/*
 * Lets the user pick one name from FileLists, which maps extension keys to string arrays of names.
 * Load lists the keys and selects the extension of SelectedFile, which fills the file list through
 * cbExt_SelectedIndexChanged before the name itself is selected. FileLists must be set before Load
 * runs. OK copies the chosen name back, and a double-click runs the OK handler.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Eddie
{
	/// <summary>
	/// The lists hold names inside the site folder "Download"; SelectedFile is such a name, e.g.
	/// "info.pdf", as the pages store it.
	/// </summary>
	public partial class SelectFile : Form
	{
		public Hashtable FileLists;
		public string SelectedFile;

		public SelectFile()
		{
			InitializeComponent();
		}

		private void SelectFile_Load(object sender, EventArgs e)
		{
			foreach(string ext in FileLists.Keys)
				cbExt.Items.Add(ext);
			if(cbExt.Items.Count == 0)
				return;
			string name = SelectedFile ?? "";
			// FindStringExact gives -1 when no key matches, so Math.Max falls back to the first
			// extension; e.g. "info.pdf" looks up "pdf". The index always moves away from -1 here,
			// so the list is filled before the next line searches it.
			cbExt.SelectedIndex = Math.Max(0, cbExt.FindStringExact(Path.GetExtension(name).TrimStart('.')));
			lbFiles.SelectedIndex = lbFiles.FindStringExact(name);
		}

		private void cbExt_SelectedIndexChanged(object sender, EventArgs e)
		{
			lbFiles.Items.Clear();
			string[] files = (string[])FileLists[cbExt.SelectedItem];
			if(files != null)
				lbFiles.Items.AddRange(files);
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			if(lbFiles.SelectedItem != null)
				SelectedFile = (string)lbFiles.SelectedItem;
		}

		private void lbFiles_DoubleClick(object sender, EventArgs e)
		{
			btn_ok.PerformClick();
		}
	}
}
