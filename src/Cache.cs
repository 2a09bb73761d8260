using System;
using System.Collections.Generic;
using System.Xml;
using mshtml;

namespace Eddie
{
    /// <summary>
    /// Assigns the PED ids of the editor's HTML elements and maps them to their cache lines.
    /// </summary>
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

        Dictionary<string, CacheLine> lines = new Dictionary<string, CacheLine>();
        // Counted for the whole run, so a block pasted from an earlier page names no line of this one.
        static int lastId;

        public CacheLine this[string id]
        {
            get
            {
                CacheLine cl = null;
                // mshtml hands an empty id over as null.
                if (id != null)
                    lines.TryGetValue(id, out cl);
                return cl;
            }
        }

        public void Add(CacheLine cl)
        {
            cl.cache = this;
            lines[cl.html.id] = cl;
        }

        /// <summary>
        /// Keeps the lines of elements that left the document: a moved, pasted or re-inserted
        /// (undo) element finds its XML again by its PED id.
        /// </summary>
        public void FindDeleted()
        {
        }

        public string getNewId(string prefix)
        {
            return prefix + "_" + (++lastId);
        }

        public static int ParseId(string id)
        {
            int n;
            if (id != null && id.StartsWith("PED_") && int.TryParse(id.Substring(4), out n))
                return n;
            return 0;
        }

        public void OnXmlChanged(CacheLine cl)
        {
            if (XmlChanged != null)
                XmlChanged(this, new XmlChangedEventArgs { cl = cl });
        }

        /// <summary>
        /// Lets the editor read the document again after a panel has changed it.
        /// </summary>
        public void OnRefresh()
        {
            if (Refresh != null)
                Refresh(this, EventArgs.Empty);
        }
    }

    public class CacheLine
    {
        public XmlElement xml;
        public XmlElement schema;
        public IHTMLElement html;
        public string htmltext;
        public XmlNodeHandlerBase Handler;
        public Cache cache;

        public CacheLine(XmlElement xml, XmlElement schema, IHTMLElement html)
        {
            this.xml = xml;
            this.schema = schema;
            this.html = html;
        }

        public void XmlChanged()
        {
            cache.OnXmlChanged(this);
        }
    }

    /// <summary>
    /// Handler named by a schema element's "handler" attribute.
    /// </summary>
    public class XmlNodeHandlerBase
    {
        public IHtmlEditorInfoSource Info;
        public CacheLine CacheLine;

        public virtual void Create(XmlElement xml, IHTMLElement html, XmlElement schema) { }

        /// <summary>
        /// The HTML for the schema's extern entry inside the element; null adds nothing.
        /// </summary>
        public virtual IHTMLElement Extern(XmlElement xml, IHTMLElement html, XmlElement schema) { return null; }
    }
}
