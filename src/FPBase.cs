/*
 * Builds a block's property panel in a browser document, together with the clickable icon lines it
 * holds. Show stores the cache line, info source and document, then appends a DIV to the body.
 * Into that DIV go the subclass's own lines first, then one insert button for each allowed child
 * element. Each line appends a P with an icon and a label, and it registers itself as that P's
 * click handler. mshtml calls the line's DispId 0 method, which passes clicks on to the delegate
 * given at construction. Insert creates the child XML, converts it and asks the editor to refresh.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using mshtml;

namespace Eddie
{
    /// <summary>
    /// Property panel of a block. The schema's "fname" names the subclass. The panel's own lines
    /// come first (OnBeforeInsertBlock), then one insert button for each child element the schema
    /// allows.
    /// </summary>
    public class FPBase
    {
        public CacheLine cl;
        public CacheLine Cl { get { return cl; } set { cl = value; } }
        public IHtmlEditorInfoSource Info;
        public IHTMLDocument2 Doc;
        public IHTMLElement block;

        public static FPBase Create(XmlElement schema)
        {
            string fname = schema.GetAttribute("fname");
            if (fname == "")
                return null;
            // The name is looked up in the Eddie namespace, so fname "FP_Image" gives
            // Eddie.FP_Image. That class needs a public parameterless constructor.
            return (FPBase)Type.GetType("Eddie." + fname).GetConstructor(new Type[0]).Invoke(null);
        }

        public void Show(CacheLine cl, IHtmlEditorInfoSource info, IHTMLDocument2 doc)
        {
            this.cl = cl;
            Info = info;
            Doc = doc;
            // block must exist before any line is built, because every line constructor appends
            // its element to block.
            block = doc.createElement("DIV");
            ((IHTMLElement2)doc.body).insertAdjacentElement("beforeEnd", block);
            // The subclass's lines come before the insert buttons because both append to the end
            // of block.
            OnBeforeInsertBlock();
            foreach (XmlElement s in cl.schema.SelectNodes("element"))
            {
                // The button's label is the element name followed by "einfügen", and its icon is
                // the schema's icon attribute; the click passes the button itself to Insert.
                new FPBtnLine(this, s.GetAttribute("name") + " einfügen", s.GetAttribute("icon"), (sender, e) => Insert((FPBtnLine)sender, s));
            }
        }

        /// <summary>
        /// The new element's panel class may fill in or refuse the new XML; it is then drawn at the
        /// end of this block and the editor reads the document again.
        /// </summary>
        private void Insert(FPBtnLine line, XmlElement s)
        {
            // The new element belongs to the same XmlDocument but is attached only after the panel
            // class accepts it.
            XmlElement xml = cl.xml.OwnerDocument.CreateElement(s.GetAttribute("name"));
            FPBase created = Create(s);
            // With no fname there is no panel class, and the element is inserted as it is. A false
            // from AfterObjectCreated returns before the XML tree changes.
            if (created != null && !created.AfterObjectCreated(xml, s, Info))
                return;
            cl.xml.AppendChild(xml);
            cl.cache.Editor.Convert(xml, cl.html, cl.schema);
            AfterInsert(line, s);
            // The refresh comes last, after the XML has been appended and converted.
            cl.cache.OnRefresh();
        }

        protected virtual void OnBeforeInsertBlock() { }
        protected virtual bool AfterInsert(FPBtnLine line, XmlElement s) { return true; }
        public virtual bool AfterObjectCreated(XmlElement xml, XmlElement s, IHtmlEditorInfoSource info) { return true; }
    }

    /// <summary>
    /// One line of a panel. The line is the event sink of its element: mshtml calls DispId 0.
    /// </summary>
    [ComVisible(true)]
    public class FPBLineBase
    {
        protected FPBase blockBase;
        protected string text;
        protected string icon;
        protected IHTMLElement element;
        protected IHTMLImgElement img;
        protected IHTMLElement label;
        EventHandler click;

        public FPBLineBase(FPBase blockBase, string text, string icon) : this(blockBase, text, icon, null) { }
        public FPBLineBase(FPBase blockBase, string text, string icon, EventHandler ev)
        {
            this.blockBase = blockBase;
            this.text = text;
            this.icon = icon;
            click = ev;
            // attachEvents and assignCursor are virtual calls made from this base constructor, so
            // any override runs before the subclass's constructor body.
            element = createElement(blockBase.Doc);
            ((IHTMLElement2)blockBase.block).insertAdjacentElement("beforeEnd", element);
            attachEvents();
            assignCursor();
        }

        protected string iconSrc(string icon)
        {
            // No separator is added, so the base path must end with one: "icons/" and "add" give
            // "icons/add.png".
            return blockBase.Info.GetHtmlEditorInfoSource("IconBasePath", null) + icon + ".png";
        }

        protected virtual IHTMLElement createElement(IHTMLDocument2 doc)
        {
            IHTMLElement o = doc.createElement("P");
            // insertAdjacentElement returns the inserted element, which is kept as img so that
            // Icon can change its src later.
            img = (IHTMLImgElement)((IHTMLElement2)o).insertAdjacentElement("beforeEnd", doc.createElement("IMG"));
            img.src = iconSrc(icon);
            img.width = 16; img.height = 16;
            img.align = "center";
            ((IHTMLElement)img).style.marginRight = "3px";
            label = ((IHTMLElement2)o).insertAdjacentElement("beforeEnd", doc.createElement("SPAN"));
            // text keeps the raw value while getText can change what is shown.
            label.innerText = getText(text);
            return o;
        }
        protected virtual string getText(string text) { return text; }
        protected virtual void attachEvents()
        {
            // Assigning this object to onclick makes mshtml call its default dispatch member,
            // HandleEvent, on each click.
            element.onclick = this;
        }
        protected virtual void OnEvent(IHTMLEventObj ev)
        {
            if (ev.type == "click")
                OnClick(new EventArgs());
        }
        protected virtual void assignCursor()
        {
            element.style.cursor = "hand";
        }
        protected void OnClick(EventArgs e)
        {
            if (click != null)
                click(this, e);
        }

        [DispId(0)]
        public void HandleEvent()
        {
            // The event's details are read from the window's current event object, since
            // HandleEvent receives no arguments.
            OnEvent(blockBase.Doc.parentWindow.@event);
        }
    }

    [ComVisible(true)]
    public class FPBtnLine : FPBLineBase
    {
        bool disabled;
        public FPBtnLine(FPBase blockBase, string text, string icon, EventHandler ev) : base(blockBase, text, icon, ev) { }
        public FPBtnLine(FPBase blockBase, string text, string title, string icon, EventHandler ev) : base(blockBase, text, icon, ev)
        {
            // This runs after the base constructor, so the element already exists when its title
            // is set.
            Title = title;
        }

        public string Text
        {
            get { return text; }
            set { text = value; label.innerText = getText(value); }
        }
        public string Icon
        {
            get { return icon; }
            set { icon = value; img.src = iconSrc(value); }
        }
        public string Title
        {
            get { return element.title; }
            set { element.title = value; }
        }
        /// <summary>
        /// A disabled button is shown greyed and ignores clicks.
        /// </summary>
        public bool Disabled
        {
            get { return disabled; }
            // The HTML attribute only greys the button; the disabled field is what blocks clicks
            // in OnEvent.
            set { disabled = value; element.setAttribute("disabled", value, 0); }
        }

        protected override void OnEvent(IHTMLEventObj ev)
        {
            if (!disabled)
                base.OnEvent(ev);
        }
    }
}
