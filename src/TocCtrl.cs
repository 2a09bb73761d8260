/*
 * Mirrors the nested tocp elements of Toc in a tree. Setting Toc rebuilds every node, taking each
 * node's text from the link child and keeping the tocp element in Tag. Selecting a node hands that
 * element to cBase, whose NodeHasChanged event informs listeners. Label edits are refused on the
 * top FixedLevels levels.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Eddie
{
	/// <summary>
	/// Shows the tocp tree of Toc. Renaming a node writes its link text into Toc itself, so saving
	/// Toc saves the new titles.
	/// </summary>
	public partial class TocCtrl : UserControl
	{
		public class TocBase
		{
			public XmlElement BaseNode;
			public event EventHandler NodeHasChanged;

			internal void Select(XmlElement node)
			{
				BaseNode = node;
				if(NodeHasChanged != null)
					NodeHasChanged(this, EventArgs.Empty);
			}
		}

		public TocBase cBase = new TocBase();
		private XmlElement toc;

		public TocCtrl()
		{
			InitializeComponent();
		}

		public int FixedLevels { get; set; }
		public bool TocLang { get; set; }
		// 0 shows all levels.
		public int TocLevels { get; set; }

		public XmlElement Toc
		{
			get { return toc; }
			set
			{
				toc = value;
				tvToc.Nodes.Clear();
				if(toc != null)
					fill(tvToc.Nodes, toc, 0);
				tvToc.ExpandAll();
			}
		}

		private void fill(TreeNodeCollection nodes, XmlElement parent, int level)
		{
			// Top-level tocp elements are level 0, so TocLevels 2 shows levels 0 and 1 only.
			if(TocLevels > 0 && level >= TocLevels)
				return;
			foreach(XmlElement p in parent.SelectNodes("tocp"))
			{
				TreeNode node = nodes.Add(p["link"].InnerText);
				node.Tag = p;
				fill(node.Nodes, p, level + 1);
			}
		}

		private void tvToc_AfterSelect(object sender, TreeViewEventArgs e)
		{
			cBase.Select((XmlElement)e.Node.Tag);
		}

		private void tvToc_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			e.CancelEdit = e.Node.Level < FixedLevels;
		}

		private void tvToc_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// A blank label cancels the edit, so the node keeps its old text and the XML is left
			// unchanged; e.Label is null when the user cancels the edit.
			if(string.IsNullOrWhiteSpace(e.Label))
				e.CancelEdit = true;
			else
				((XmlElement)e.Node.Tag)["link"].InnerText = e.Label;
		}
	}
}
