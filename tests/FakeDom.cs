/*
 * Lets tests run editor code against an in-memory element tree instead of a live MSHTML document.
 * FakeDoc acts as document, window and current event at once, so a handler that reads
 * parentWindow.event.type sees what Fire last set. FakeEl implements the element, style, image and
 * form-control interfaces by itself, so a cast of one element to any of them succeeds. FakeInfo
 * answers info requests from its Answers dictionary and logs each name asked for. Elements join
 * the tree through insertAdjacentElement or add, and the lookup helpers walk it from Body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using mshtml;

namespace Eddie.Tests
{
    /// <summary>
    /// Test double of the mshtml document: a tree of elements, attributes and one current event.
    /// </summary>
    class FakeDoc : IHTMLDocument2, IHTMLWindow2, IHTMLEventObj
    {
        public FakeEl Body;
        public string type { get; set; }
        public FakeDoc() { Body = new FakeEl(this, "BODY"); }

        /// <summary>
        /// Uppercases the tag as the DOM reports tagName, so createElement("span") gives "SPAN",
        /// the form Find and Line compare against; the new element has no parent until it is
        /// inserted.
        /// </summary>
        public IHTMLElement createElement(string eTag) => new FakeEl(this, eTag.ToUpper());
        public IHTMLElement body => Body;
        public IHTMLWindow2 parentWindow => this;
        public IHTMLEventObj @event => this;
        public IHTMLSelectionObject selection => throw new NotImplementedException();
        public IHTMLStyleSheetsCollection styleSheets => throw new NotImplementedException();
        public IHTMLStyleSheet createStyleSheet(string bstrHref, int lIndex) => throw new NotImplementedException();

        /// <summary>
        /// Raises an event on a sink the way mshtml does: sets window.event, calls DispId 0.
        /// </summary>
        public void Fire(object sink, string eventType)
        {
            type = eventType;
            // Picks the first public method carrying DispId 0 on the sink's runtime type, the
            // default member called for a handler object; First throws InvalidOperationException
            // when no method has it.
            sink.GetType().GetMethods().First(m => m.GetCustomAttribute<DispIdAttribute>()?.Value == 0).Invoke(sink, null);
        }

        public IEnumerable<FakeEl> All(FakeEl from = null) =>
            (from ?? Body).Children.SelectMany(c => new[] { c }.Concat(All(c)));
        /// <summary>
        /// Matches the exact uppercase tag and throws when no element has it.
        /// </summary>
        public FakeEl Find(string tag) => All().First(e => e.tagName == tag);
        /// <summary>
        /// Returns the parent of the first SPAN whose innerText equals text, that is the element
        /// holding the span; throws when none matches.
        /// </summary>
        public FakeEl Line(string text) => All().First(e => e.tagName == "SPAN" && e.innerText == text).Parent;
    }

    class FakeEl : IHTMLElement, IHTMLElement2, IHTMLElement4, IHTMLStyle, IHTMLImgElement,
        IHTMLSelectElement, IHTMLOptionElement, IHTMLTextAreaElement
    {
        public FakeDoc Doc;
        public FakeEl Parent;
        public List<FakeEl> Children = new List<FakeEl>();
        public Dictionary<string, object> Attributes = new Dictionary<string, object>();
        string inner;

        public FakeEl(FakeDoc doc, string tag) { Doc = doc; tagName = tag; }

        public string id { get; set; }
        public string className { get; set; }
        public string tagName { get; }
        public string title { get; set; }
        /// <summary>
        /// innerText and innerHTML share one string with no markup parsing, and setting either
        /// empties Children.
        /// </summary>
        public string innerText { get => inner; set { inner = value; Children.Clear(); } }
        public string innerHTML { get => inner; set { inner = value; Children.Clear(); } }
        public string outerHTML { get; set; }
        /// <summary>
        /// The element is its own style object, so style settings land on the properties of this
        /// same instance.
        /// </summary>
        public IHTMLStyle style => this;
        public object document => Doc;
        public IHTMLElement parentElement => Parent;
        public object all => throw new NotImplementedException();
        public object onclick { get; set; }
        public object onchange { get; set; }
        public object onfocusout { get; set; }
        /// <summary>
        /// lFlags is ignored; names are case-sensitive dictionary keys, a missing name reads as
        /// null and removeAttribute reports whether a name was there.
        /// </summary>
        public void setAttribute(string name, object value, int lFlags) { Attributes[name] = value; }
        public object getAttribute(string name, int lFlags) => Attributes.TryGetValue(name, out object v) ? v : null;
        public bool removeAttribute(string name, int lFlags) => Attributes.Remove(name);
        /// <summary>
        /// Appends to the shared inner text whatever where says, and adds no child.
        /// </summary>
        public void insertAdjacentText(string where, string text) { inner += text; }

        public IHTMLElement insertAdjacentElement(string where, IHTMLElement insertedElement)
        {
            FakeEl e = (FakeEl)insertedElement;
            e.Parent = this;
            // Only "afterBegin" puts the element first; any other position, such as "beforeEnd",
            // appends it after the existing children.
            Children.Insert(where == "afterBegin" ? 0 : Children.Count, e);
            return e;
        }

        public string cssText { get; set; }
        public object paddingLeft { get; set; }
        public object marginRight { get; set; }
        public object marginLeft { get; set; }
        /// <summary>
        /// Explicit implementation keeps the style's object width apart from the image's int width
        /// below, so the two never share a value.
        /// </summary>
        object IHTMLStyle.width { get; set; }
        public string overflow { get; set; }
        public object backgroundColor { get; set; }
        public string cursor { get; set; }

        public string src { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public string align { get; set; }

        public int size { get; set; }
        /// <summary>
        /// One value property serves select, option and text area alike.
        /// </summary>
        public string value { get; set; }
        public string text { get; set; }
        /// <summary>
        /// Ignores before and appends the option as the last child.
        /// </summary>
        public void add(IHTMLElement element, object before) { insertAdjacentElement("beforeEnd", element); }
    }

    /// <summary>
    /// Info source that answers from fixed data and records every request.
    /// </summary>
    class FakeInfo : IHtmlEditorInfoSource
    {
        /// <summary>
        /// Names in call order, duplicates kept, so tests can check which info the code asked for
        /// and how often.
        /// </summary>
        public List<string> Requests = new List<string>();
        public Dictionary<string, object> Answers = new Dictionary<string, object> { { "IconBasePath", "icons/" } };

        public object GetHtmlEditorInfoSource(string name, object param)
        {
            Requests.Add(name);
            // A name without an entry answers null; param is ignored.
            return Answers.TryGetValue(name, out object v) ? v : null;
        }

        public static XmlElement Xml(string text)
        {
            XmlDocument d = new XmlDocument();
            // Whitespace is not preserved, and invalid text throws XmlException.
            d.LoadXml(text);
            return d.DocumentElement;
        }
    }
}
