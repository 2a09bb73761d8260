// Stand-in for Microsoft.mshtml.dll, the COM interop assembly of Internet Explorer's MSHTML.
// No registry serves it. Declarations only, with just the members Eddie calls: there is no DOM here.
using System.Collections;

namespace mshtml
{
    /// <summary>
    /// These are plain managed interfaces with no ComImport, Guid or InterfaceType attribute,
    /// unlike those of the MSHTML interop assembly, so here they describe only managed classes that
    /// implement them.
    /// </summary>
    public interface IHTMLDocument2
    {
        IHTMLElement createElement(string eTag);
        IHTMLElement body { get; }
        IHTMLSelectionObject selection { get; }
        IHTMLStyleSheetsCollection styleSheets { get; }
        IHTMLStyleSheet createStyleSheet(string bstrHref, int lIndex);
        IHTMLWindow2 parentWindow { get; }
    }

    public interface IHTMLWindow2
    {
        IHTMLEventObj @event { get; }
    }

    public interface IHTMLElement
    {
        string id { get; set; }
        string className { get; set; }
        string tagName { get; }
        string title { get; set; }
        string innerText { get; set; }
        string innerHTML { get; set; }
        string outerHTML { get; set; }
        IHTMLStyle style { get; }
        object document { get; }
        IHTMLElement parentElement { get; }
        object all { get; }
        object onclick { get; set; }
        void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
        object getAttribute(string strAttributeName, int lFlags);
        bool removeAttribute(string strAttributeName, int lFlags);
        void insertAdjacentText(string where, string text);
    }

    public interface IHTMLElement2
    {
        IHTMLElement insertAdjacentElement(string where, IHTMLElement insertedElement);
    }

    public interface IHTMLElement3
    {
        string contentEditable { get; set; }
    }

    public interface IHTMLElement4
    {
        object onfocusout { get; set; }
    }

    public interface IHTMLStyle
    {
        string cssText { get; set; }
        object paddingLeft { get; set; }
        object marginRight { get; set; }
        object marginLeft { get; set; }
        object width { get; set; }
        string overflow { get; set; }
        object backgroundColor { get; set; }
        string cursor { get; set; }
    }

    public interface IHTMLImgElement
    {
        string src { get; set; }
        int width { get; set; }
        int height { get; set; }
        string align { get; set; }
    }

    public interface IHTMLSelectElement
    {
        int size { get; set; }
        object onchange { get; set; }
        string value { get; set; }
        void add(IHTMLElement element, object before);
    }

    public interface IHTMLOptionElement
    {
        string text { get; set; }
        string value { get; set; }
    }

    public interface IHTMLTextAreaElement
    {
        string value { get; set; }
        object onchange { get; set; }
    }

    public interface IHTMLEventObj
    {
        string type { get; }
    }

    public interface IHTMLSelectionObject
    {
        string type { get; }
        object createRange();
    }

    public interface IHTMLTxtRange
    {
        IHTMLElement parentElement();
        void moveToElementText(IHTMLElement element);
        void collapse(bool Start);
        void select();
    }

    public interface IHTMLControlRange
    {
        IHTMLElement commonParentElement();
    }

    public interface IHTMLDOMNode
    {
        int nodeType { get; }
        object nodeValue { get; set; }
        object childNodes { get; }
        IHTMLDOMNode replaceNode(IHTMLDOMNode replacement);
        IHTMLDOMNode removeNode(bool fDeep);
    }

    public interface IHTMLDOMNode2
    {
        object ownerDocument { get; }
    }

    public interface IHTMLDOMChildrenCollection : IEnumerable
    {
        int length { get; }
    }

    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; }
        object tags(object tagName);
    }

    public interface IHTMLStyleSheetsCollection
    {
        int length { get; }
    }

    public interface IHTMLStyleSheet
    {
    }

    public interface IHTMLChangeSink
    {
        void Notify();
    }

    /// <summary>
    /// Empty in this stub, while the real IHTMLChangeLog declares GetNextChange for reading the
    /// recorded changes.
    /// </summary>
    public interface IHTMLChangeLog
    {
    }

    public interface IMarkupContainer2
    {
        void CreateChangeLog(IHTMLChangeSink pChangeSink, out IHTMLChangeLog ppChangeLog, int fForward, int fBackward);
    }
}
