/*
 * Renders a panel line as a bare DIV whose HTML is the caption prefixed with "(X) ", with no icon
 * image or input control.
 */
using mshtml;
using System;

namespace Eddie
{
    public class FPRadioLine : FPBLineBase
    {
        public FPRadioLine(FPBase blockBase, string text, string icon) : base(blockBase, text, icon) { }
        public FPRadioLine(FPBase blockBase, string text, string icon, EventHandler ev) : base(blockBase, text, icon,ev) { }

        protected override IHTMLElement createElement(IHTMLDocument2 doc)
        {

            IHTMLElement o;
            o = doc.createElement("DIV");
            // The caption is assigned as innerHTML, so any markup in the text is parsed rather
            // than shown literally.
            o.innerHTML = getText(text);
            return o;

        }
        protected override string getText(string text)
        {
            return "(X) " + text;
        }
    }
}
