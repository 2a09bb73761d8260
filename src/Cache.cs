using System;
using System.Xml;
using mshtml;

namespace Eddie
{
    public class Cache
    {
        public delegate void XmlChangedEventHandler(Object sender, XmlChangedEventArgs e);
        public class XmlChangedEventArgs : EventArgs
        {
            public CacheLine cl;
        }
        public event XmlChangedEventHandler XmlChanged;
        public event EventHandler Refresh;
        public HtmlEditor Editor;
        public IHtmlEditorInfoSource InfoSrc;
        public CacheLine this[string id] { get { throw new NotImplementedException(); } }
        public void Add(CacheLine cl) { throw new NotImplementedException(); }
        public void FindDeleted() { throw new NotImplementedException(); }
        public string getNewId(string prefix) { throw new NotImplementedException(); }
        public static int ParseId(string id) { throw new NotImplementedException(); }
    }

    public class CacheLine
    {
        public XmlElement xml;
        public XmlElement schema;
        public IHTMLElement html;
        public string htmltext;
        public XmlNodeHandlerBase Handler;
        public CacheLine(XmlElement xml, XmlElement schema, IHTMLElement html) { throw new NotImplementedException(); }
        public void XmlChanged() { throw new NotImplementedException(); }
    }

    public class XmlNodeHandlerBase
    {
        public IHtmlEditorInfoSource Info;
        public CacheLine CacheLine;
        public virtual void Create(XmlElement xml, IHTMLElement html, XmlElement schema) { throw new NotImplementedException(); }
        public virtual IHTMLElement Extern(XmlElement xml, IHTMLElement html, XmlElement schema) { throw new NotImplementedException(); }
    }
}
