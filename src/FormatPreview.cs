using System;
using System.Windows.Forms;
using mshtml;

namespace Eddie
{
    /// <summary>
    /// Shows the property panel of the element at the editor's cursor in its own browser.
    /// </summary>
    public partial class FormatPreview : UserControl
    {
        public IHtmlEditorInfoSource Infosrc { get; set; }

        public FormatPreview()
        {
            InitializeComponent();
            webBrowser1.Navigate("about:blank");
        }

        public void CursorElementChanged(object sender, EventArgs e)
        {
            ShowPanel(((HtmlEditor)sender).CursorElement, (IHTMLDocument2)webBrowser1.Document.DomDocument);
        }

        /// <summary>
        /// Replaces the panel in doc with the one the schema of cl names; none without "fname".
        /// </summary>
        public FPBase ShowPanel(CacheLine cl, IHTMLDocument2 doc)
        {
            doc.body.innerHTML = "";
            FPBase panel = FPBase.Create(cl.schema);
            if (panel != null)
                panel.Show(cl, Infosrc, doc);
            return panel;
        }
    }
}
