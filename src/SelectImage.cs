/*
 * Shows the images named by the url attributes of the "ImageList" XML from InfoSource as
 * thumbnails and returns the chosen url. Each url is appended to "SmallImageBasePath" to find the
 * file, and an existing file becomes a 96x96 copy stored under the url, which is also the item's
 * image key. SelectedImage is preselected on load and replaced by OK only when an item is
 * selected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Eddie
{
	public partial class SelectImage : Form
	{
		public IHtmlEditorInfoSource InfoSource;
		public string SelectedImage;

		public SelectImage()
		{
			InitializeComponent();
		}

		private void SelectImage_Load(object sender, EventArgs e)
		{
			XmlElement imgs = (XmlElement)InfoSource.GetHtmlEditorInfoSource("ImageList", null);
			// Image.FromFile does not follow MONO_IOMAP, so the separators are converted here.
			string basePath = ((string)InfoSource.GetHtmlEditorInfoSource("SmallImageBasePath", null)).Replace('\\', Path.DirectorySeparatorChar);
			if(imgs == null)
				return;
			// The leading // searches the whole owning document, not only the descendants of imgs.
			foreach(XmlElement im in imgs.SelectNodes("//image"))
			{
				string url = im.GetAttribute("url");
				string file = basePath + url.Replace('\\', Path.DirectorySeparatorChar);
				if(File.Exists(file))
					using(Image img = Image.FromFile(file))
						imageList1.Images.Add(url, new Bitmap(img, imageList1.ImageSize));
				ListViewItem item = lvImages.Items.Add(url, url, url);
				if(url == SelectedImage)
				{
					item.Selected = true;
					item.EnsureVisible();
				}
			}
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			if(lvImages.SelectedItems.Count > 0)
				SelectedImage = lvImages.SelectedItems[0].Text;
		}

		private void lvImages_ItemActivate(object sender, EventArgs e)
		{
			btn_ok.PerformClick();
		}
	}
}
