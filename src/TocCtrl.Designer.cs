namespace Eddie
{
	partial class TocCtrl
	{
		private void InitializeComponent()
		{
			this.tvToc = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// tvToc
			// 
			this.tvToc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tvToc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvToc.HideSelection = false;
			this.tvToc.LabelEdit = true;
			this.tvToc.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvToc_AfterSelect);
			this.tvToc.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvToc_BeforeLabelEdit);
			this.tvToc.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvToc_AfterLabelEdit);
			// 
			// TocCtrl
			// 
			this.Controls.Add(this.tvToc);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.TreeView tvToc;
	}
}
