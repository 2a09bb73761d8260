using System;
using System.Windows.Forms;
using System.Xml;

namespace Eddie
{
    public class TocCtrl : UserControl
    {
        public class TocBase
        {
            public XmlElement BaseNode;
            public event EventHandler NodeHasChanged;
        }
        public TocBase cBase = new TocBase();
        public XmlElement Toc { get; set; }
        public int FixedLevels { get; set; }
        public bool TocLang { get; set; }
        public int TocLevels { get; set; }
    }
}
