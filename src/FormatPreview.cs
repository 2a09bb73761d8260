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
        /// Replaces the panel in doc with the one that the schema of cl, or of the nearest
        /// enclosing element with an "fname", names; none if there is no such element.
        /// </summary>
        public FPBase ShowPanel(CacheLine cl, IHTMLDocument2 doc)
        {
            doc.body.innerHTML = "";
            Cache cache = cl.cache;
            IHTMLElement e = cl.html;
            while (cl == null || cl.schema.GetAttribute("fname") == "")
            {
                e = e.parentElement;
                if (e == null)
                    return null;
                cl = cache[e.id];
            }
            FPBase panel = FPBase.Create(cl.schema);
            panel.Show(cl, Infosrc, doc);
            return panel;
        }
    }
}
