/*
 * Builds the panel for a tip block that can hold a picture in its pic attribute and a page link in
 * its ilink attribute. With a picture, the panel offers change, resize (unless fixedsize is set),
 * delete and tooltip lines; without one, it offers only an insert button. A drop-down of
 * table-of-contents pages follows in both cases, led by a "_none_" entry that removes ilink when
 * chosen. Handlers that change pic or size call cl.XmlChanged, while link changes only set or
 * remove the attribute.
 */
using mshtml;
using System;
using System.Xml;

namespace Eddie
{
    public class FP_Tip : FPBase
    {
        FPSelectLine pagechooser;
        XmlElement imgs;
        public FP_Tip()
        {
        }

        protected override void OnBeforeInsertBlock()
        {
            // An empty or missing pic selects the short branch with just the insert button.
            if (cl.xml.GetAttribute("pic") != "")
            {
                imgs = (XmlElement)Info.GetHtmlEditorInfoSource("ImageList", null);
                new FPBtnLine(this, "Bild Ändern", "insertpicture", ChoosePic_Clicked);
                // ".//" searches the schema's descendants at any depth, not only a direct hoptions
                // child.
                XmlAttribute fixedsize = (XmlAttribute)cl.schema.SelectSingleNode(".//hoptions/@fixedsize");
                FPBtnLine resizeL;
                XmlAttribute small = (XmlAttribute)cl.schema.SelectSingleNode(".//hoptions/@small");
                XmlAttribute large = (XmlAttribute)cl.schema.SelectSingleNode(".//hoptions/@large");
                string size = cl.xml.GetAttribute("size");
                if (null == fixedsize)
                {
                    if (size == "small")
                    {
                        size = small.Value;
                    }
                    else
                    {
                        size = large.Value;
                    }

                    if (cl.xml.GetAttribute("size") == "small")
                    {
                        resizeL = new FPBtnLine(this, "Großes Bild", "resizeup", SizeChange_Clicked);
                        // Same large-size check as for plain images, but keyed on pic; no matching
                        // image entry disables enlarging.
                        if (imgs.SelectSingleNode("//image[@url=\"" + cl.xml.GetAttribute("pic") + "\"]/size[@id='" + large.Value + "']") == null)
                        {
                            resizeL.Disabled = true;
                        }
                    }
                    else
                    {
                        resizeL = new FPBtnLine(this, "Kleines Bild", "resizedown", SizeChange_Clicked);
                    }
                }

                // Deleting a picture also drops its tooltip.
                new FPBtnLine(this, "Bild Löschen", "deletepicture", DelPic_Clicked);
                new FPTextLine(this, "BildInfo (ToolTip)", "note", "InfoBackground", "alt");
            }
            else
            {
                // Shares ChoosePic_Clicked with the change button, so inserting and changing store
                // pic the same way.
                new FPBtnLine(this, "Bild Einfügen", "insertpicture", ChoosePic_Clicked);
            }
            pagechooser = new FPSelectLine(this, "", "insertlink", LinkChanged);
            XmlElement toc = (XmlElement)Info.GetHtmlEditorInfoSource("TOC", null);
            // Added first so that this no-link entry is the list's first option and stands for the
            // absence of ilink.
            pagechooser.Add("[ kein Link ]", "_none_");
            foreach (XmlElement p in toc.SelectNodes("//tocp"))
            {
                pagechooser.Add(p["link"].InnerText, p.GetAttribute("id"));
            }
            // Without a stored ilink the list stays on its first option, the no-link entry.
            if (cl.xml.GetAttribute("ilink") != "")
            {
                pagechooser.SelectedValue = cl.xml.GetAttribute("ilink");
            }

        }
        private void ChoosePic_Clicked(Object sender, EventArgs e)
        {
            // The current pic is passed to the host as the starting choice; a null answer changes
            // nothing.
            string url = (string)Info.GetHtmlEditorInfoSource("AskForPic", cl.xml.GetAttribute("pic"));
            if (null != url)
            {
                cl.xml.SetAttribute("pic", url);
                cl.XmlChanged();
            }
        }
        private void DelPic_Clicked(Object sender, EventArgs e)
        {
            // Removing both attributes and then calling XmlChanged leaves the block in the
            // no-picture state.
            cl.xml.RemoveAttribute("pic");
            cl.xml.RemoveAttribute("alt");
            cl.XmlChanged();

        }
        private void LinkChanged(Object sender, EventArgs e)
        {
            // The "_none_" sentinel is never stored; choosing it removes ilink instead.
            if (pagechooser.SelectedValue != "_none_")
            {
                cl.xml.SetAttribute("ilink", pagechooser.SelectedValue);
            }
            else
            {
                cl.xml.RemoveAttribute("ilink");
            }
        }
        private void SizeChange_Clicked(Object sender, EventArgs e)
        {
            // Any size other than "small", including none, toggles to small.
            if (cl.xml.GetAttribute("size") == "small")
            {
                cl.xml.SetAttribute("size", "large");
            }
            else
            {
                cl.xml.SetAttribute("size", "small");
            }
            cl.XmlChanged();
        }
    }
}
