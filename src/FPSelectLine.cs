/*
 * Builds a panel line made of an icon, a caption and a single-row drop-down list, and reports list
 * changes through the base class OnClick. Add, SelectedValue and attachEvents all use the select
 * element that createElement stores in sel, so createElement must have run before any of them is
 * called. attachEvents sets this object as the list's change handler, and OnEvent turns a change
 * event into OnClick.
 */
using mshtml;
using System;

namespace Eddie
{
    public class FPSelectLine : FPBLineBase
    {
        /// <summary>
        /// The drop-down created in createElement; null until that method has run.
        /// </summary>
        IHTMLSelectElement sel;
        public FPSelectLine(FPBase blockBase, string text, string icon) : base(blockBase, text, icon) { }
        public FPSelectLine(FPBase blockBase, string text, string icon,EventHandler ev) : base(blockBase, text, icon,ev) { }

        protected override IHTMLElement createElement(IHTMLDocument2 doc)
        {
            IHTMLElement o;
            o = doc.createElement("P");
            o.innerText = getText(text);
            o.style.paddingLeft = "2px";
            // "afterBegin" inserts the 16x16 icon before the caption text inside the paragraph.
            IHTMLImgElement img = (IHTMLImgElement)((IHTMLElement2)o).insertAdjacentElement("afterBegin", blockBase.Doc.createElement("IMG"));
            // The image path is the host's IconBasePath followed by the icon name and ".png", so
            // icon "insertlink" gives IconBasePath + "insertlink.png".
            img.src = blockBase.Info.GetHtmlEditorInfoSource("IconBasePath", null) + icon + ".png";
            img.width = 16; img.height = 16;
            img.align = "center";
            ((IHTMLElement)img).style.marginRight = "3px";

            // "beforeEnd" puts the list after the caption, so the line reads icon, caption, list.
            sel = (IHTMLSelectElement)((IHTMLElement2)o).insertAdjacentElement("beforeEnd", blockBase.Doc.createElement("SELECT"));
            sel.size = 1;
            ((IHTMLElement)sel).style.cssText = " font-family: Arial, Sans-Serif; font-size: 11px; color: windowtext; border-style: solid; border-width: 1; background-color: #EEEEEE;";
            ((IHTMLElement)sel).style.width = 128;

            return o;
        }

        protected override void attachEvents()
        {
            sel.onchange = this;
        }

        /// <summary>
        /// Options are appended in call order; text is what the list shows, and val is what
        /// SelectedValue returns once that option is chosen.
        /// </summary>
        public void Add(string text, string val)
        {
            IHTMLOptionElement opt = (IHTMLOptionElement)blockBase.Doc.createElement("OPTION");
            opt.text = text;
            opt.value = val;
            sel.add((IHTMLElement)opt, null);
        }


        public string SelectedValue
        {
            get
            {
                return sel.value;
            }
            set
            {
                sel.value = value;
            }
        }

        /// <summary>
        /// Only "change" events reach OnClick; any other event type is ignored.
        /// </summary>
        protected override void OnEvent(IHTMLEventObj ev)
        {
            if (ev.type == "change")
            {
                OnClick(new EventArgs());
            }
        }
        /// <summary>
        /// Empty override, so this line gets no cursor of its own.
        /// </summary>
        protected override void assignCursor()
        {
        }
    }

}
