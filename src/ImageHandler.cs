using System.Xml;
using mshtml;

namespace Eddie
{
    /// <summary>
    /// Draws the picture of an image block (the schema's extern entry) from the local picture
    /// cache, in the size folder that the block's hoptions name for its size.
    /// </summary>
    public class ImageHandler : XmlNodeHandlerBase
    {
        public override IHTMLElement Extern(XmlElement xml, IHTMLElement html, XmlElement schema)
        {
            // Any size other than "small" counts as large, as in FP_Image.
            XmlElement hoptions = (XmlElement)schema.SelectSingleNode("../hoptions");
            string dir = hoptions.GetAttribute(xml.GetAttribute("size") == "small" ? "small" : "large");
            IHTMLElement img = ((IHTMLDocument2)html.document).createElement("IMG");
            img.setAttribute("src", Info.GetHtmlEditorInfoSource("ImageBasePath", null) + "\\" + dir + "\\" + xml.GetAttribute("url"), 0);
            return img;
        }
    }
}
