using System;
using System.Windows.Forms;

namespace Eddie
{
    public class FormatPreview : UserControl
    {
        public IHtmlEditorInfoSource Infosrc { get; set; }
    }
}
