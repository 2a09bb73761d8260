/*
 * Builds a panel line with an icon, a caption and a text area, which may be bound to one attribute
 * of the block's XML. The five-argument constructor colors the text area, fills it from that
 * attribute and remembers the attribute name. After that, every change or focus-out event writes
 * the text back before raising OnClick. With the other constructors attrib stays null, so events
 * only raise OnClick.
 */
using mshtml;
using System;

namespace Eddie
{
    public class FPTextLine : FPBLineBase
    {
        /// <summary>
        /// Name of the XML attribute this line edits; null unless the five-argument constructor was
        /// used.
        /// </summary>
        string attrib;
        IHTMLTextAreaElement sel;
        string color = "#EEEEEE";
        public FPTextLine(FPBase blockBase, string text, string icon) : base(blockBase, text, icon) { }
        /// <summary>
        /// Reads sel right after the base constructor, so it relies on sel already having been set
        /// by createElement when base returns.
        /// </summary>
        public FPTextLine(FPBase blockBase, string text, string icon, string color,string attrib) : base(blockBase, text, icon)
        {
            this.color = color;
            ((IHTMLElement)sel).style.backgroundColor = color;
            this.attrib = attrib;
            // The text area starts out holding the attribute's current value from the block's XML.
            sel.value = blockBase.Cl.xml.GetAttribute(attrib);
        }


        public FPTextLine(FPBase blockBase, string text, string icon, EventHandler ev) : base(blockBase, text, icon,ev) { }

        protected override IHTMLElement createElement(IHTMLDocument2 doc)
        {
            IHTMLElement o;
            o = doc.createElement("P");
            o.innerText = getText(text);
            IHTMLImgElement img = (IHTMLImgElement)((IHTMLElement2)o).insertAdjacentElement("afterBegin", blockBase.Doc.createElement("IMG"));
            img.src = blockBase.Info.GetHtmlEditorInfoSource("IconBasePath", null) + icon + ".png";
            img.width = 16; img.height = 16;
            img.align = "center";
            ((IHTMLElement)img).style.marginRight = "3px";

            // The text area is placed after the caption, and its 19px left margin indents it under
            // the caption.
            sel = (IHTMLTextAreaElement)((IHTMLElement2)o).insertAdjacentElement("beforeEnd", blockBase.Doc.createElement("TEXTAREA"));
            ((IHTMLElement)sel).style.cssText = " font-family: Arial; font-size: 11px; color: windowtext;border-color: #888888; border-style: solid; border-width: 1;";
            ((IHTMLElement)sel).style.width = 129;
            ((IHTMLElement)sel).style.marginLeft = 19;
            ((IHTMLElement)sel).style.overflow = "hidden";
            return o;
        }
        protected override void attachEvents()
        {
            // Registering both change and focus-out means edits are also stored when the box just
            // loses focus.
            sel.onchange = this;
            ((IHTMLElement4)sel).onfocusout = this;
        }

        /// <summary>
        /// Every event type is handled here; when attrib is set, the current text is copied into
        /// that attribute before OnClick runs.
        /// </summary>
        protected override void OnEvent(IHTMLEventObj ev)
        {
            if (null != attrib)
            {
                blockBase.Cl.xml.SetAttribute(attrib, sel.value);
            }
            OnClick(new EventArgs());
        }

        protected override void assignCursor()
        {
        }
    }
}
