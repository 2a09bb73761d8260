/*
 * Builds the panel for an image block: a button to pick a picture, an optional button to switch
 * between small and large size, and a tooltip text line bound to alt. A picture is chosen through
 * the host's AskForPic request, written to url, and followed by cl.XmlChanged. The size button
 * toggles size the same way. It appears only when the schema has no hoptions/@fixedsize, and the
 * enlarge button is disabled when the image list has no entry for the current url at the large
 * size id.
 */
using mshtml;
using System;
using System.Xml;

namespace Eddie
{
    public class FP_Image : FPBase
    {
        /// <summary>
        /// Image list from the host, used only to check whether a large version of the current url
        /// exists.
        /// </summary>
        XmlElement imgs;
        public FP_Image()
        {
        }


        protected override void OnBeforeInsertBlock()
        {
            imgs = (XmlElement)Info.GetHtmlEditorInfoSource("ImageList", null);
            new FPBtnLine(this, "Bild Auswählen", "insertpicture", ChoosePic_Clicked);
            // Looks only at an hoptions element directly under the schema node.
            XmlAttribute fixedsize = (XmlAttribute)cl.schema.SelectSingleNode("hoptions/@fixedsize");
            FPBtnLine resizeL;
            XmlAttribute small = (XmlAttribute)cl.schema.SelectSingleNode("hoptions/@small");
            XmlAttribute large = (XmlAttribute)cl.schema.SelectSingleNode("hoptions/@large");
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

                // A size of "small" offers enlarging; any other value, including empty, offers
                // shrinking.
                if (cl.xml.GetAttribute("size") == "small")
                {
                    resizeL = new FPBtnLine(this, "Großes Bild", "resizeup", SizeChange_Clicked);
                    // With url "a.png" and large "640" the query is
                    // //image[@url="a.png"]/size[@id='640']; no match disables the button.
                    if (imgs.SelectSingleNode("//image[@url=\"" + cl.xml.GetAttribute("url") + "\"]/size[@id='" + large.Value + "']") == null)
                    {
                        resizeL.Disabled = true;
                    }
                }
                else
                {
                    resizeL = new FPBtnLine(this, "Kleines Bild", "resizedown", SizeChange_Clicked);
                }
            }

            // Binds the tooltip text to the alt attribute on the InfoBackground-colored line.
            new FPTextLine(this, "BildInfo (ToolTip)", "note", "InfoBackground", "alt");
        }
        /// <summary>
        /// When the host returns null, the attribute and the view are left unchanged.
        /// </summary>
        private void ChoosePic_Clicked(Object sender, EventArgs e)
        {
            string url = (string)Info.GetHtmlEditorInfoSource("AskForPic", cl.xml.GetAttribute("url"));
            if (null != url)
            {
                cl.xml.SetAttribute("url", url);
                cl.XmlChanged();
            }
        }
        /// <summary>
        /// Returns true only when the host supplied a url, after storing it and notifying the
        /// change.
        /// </summary>
        protected override bool AfterInsert(FPBtnLine line, XmlElement s)
        {
            string url = (string)Info.GetHtmlEditorInfoSource("AskForPic", cl.xml.GetAttribute("url"));
            if (null != url)
            {
                cl.xml.SetAttribute("url", url);
                cl.XmlChanged();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Asks for a picture as soon as the object is created and stores the answer as url, always
        /// returning true.
        /// </summary>
        public override bool AfterObjectCreated(XmlElement xml, XmlElement s, IHtmlEditorInfoSource info)
        {
            string url = (string)info.GetHtmlEditorInfoSource("AskForPic", "");
            xml.SetAttribute("url", url);
            return true;
        }
        /// <summary>
        /// Any size other than "small" counts as large, so the first click on a block with no size
        /// sets it to small.
        /// </summary>
        private void SizeChange_Clicked(Object sender, EventArgs e)
        {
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
