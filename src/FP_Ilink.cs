/*
 * Lets the user choose an internal link target from a drop-down filled from the editor host's
 * table of contents, and stores the chosen page id in the block's link attribute.
 */
using mshtml;
using System;
using System.Xml;

namespace Eddie
{
    public class FP_Ilink : FPBase
    {
        FPSelectLine pagechooser;

        public FP_Ilink()
        {
        }

        protected override void OnBeforeInsertBlock()
        {
            pagechooser = new FPSelectLine(this, "", "insertlink", LinkChanged);
            XmlElement toc = (XmlElement)Info.GetHtmlEditorInfoSource("TOC", null);
            // Each tocp element adds one option, labelled with the inner text of its link child
            // and valued with its id attribute.
            foreach (XmlElement p in toc.SelectNodes("//tocp"))
            {
             
                pagechooser.Add(p["link"].InnerText, p.GetAttribute("id"));
                
            }
            // A stored link is preselected; otherwise the list keeps its first option.
            if (cl.xml.GetAttribute("link") != "") {
                pagechooser.SelectedValue = cl.xml.GetAttribute("link");
            }
        }

        private void LinkChanged(Object sender, EventArgs e)
        {
            cl.xml.SetAttribute("link", pagechooser.SelectedValue);
        }
    }
}
