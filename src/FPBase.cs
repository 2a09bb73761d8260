using System;
using System.Xml;
using mshtml;

namespace Eddie
{
    public class FPBase
    {
        public CacheLine cl;
        public CacheLine Cl { get { return cl; } set { cl = value; } }
        public IHtmlEditorInfoSource Info;
        public IHTMLDocument2 Doc;
        protected virtual void OnBeforeInsertBlock() { }
        protected virtual bool AfterInsert(FPBtnLine line, XmlElement s) { return true; }
        public virtual bool AfterObjectCreated(XmlElement xml, XmlElement s, IHtmlEditorInfoSource info) { return true; }
    }

    public class FPBLineBase
    {
        protected FPBase blockBase;
        protected string text;
        protected string icon;
        public FPBLineBase(FPBase blockBase, string text, string icon) { throw new NotImplementedException(); }
        public FPBLineBase(FPBase blockBase, string text, string icon, EventHandler ev) { throw new NotImplementedException(); }
        protected virtual IHTMLElement createElement(IHTMLDocument2 doc) { throw new NotImplementedException(); }
        protected virtual string getText(string text) { return text; }
        protected virtual void attachEvents() { }
        protected virtual void OnEvent(IHTMLEventObj ev) { }
        protected virtual void assignCursor() { }
        protected void OnClick(EventArgs e) { throw new NotImplementedException(); }
    }

    public class FPBtnLine : FPBLineBase
    {
        public FPBtnLine(FPBase blockBase, string text, string icon, EventHandler ev) : base(blockBase, text, icon, ev) { }
        public FPBtnLine(FPBase blockBase, string text, string title, string icon, EventHandler ev) : base(blockBase, text, icon, ev) { }
        public string Text { get; set; }
        public string Icon { get; set; }
        public string Title { get; set; }
        public bool Disabled { get; set; }
    }
}
