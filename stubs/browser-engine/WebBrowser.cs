// Stands in for a browser engine for Mono's WebBrowser (renders nothing). Debian's Mono has none, so
// Navigate did nothing; Mono.WebBrowser.Manager loads this assembly when MONO_BROWSER_ENGINE=webkit.
// It fetches http/file URLs (about:blank is empty), keeps the text as a minimal document and raises
// LoadStarted/LoadCommited/LoadFinished on the UI thread. Members nobody calls throw.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;
using NSE = System.NotSupportedException;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        SynchronizationContext ui;
        Doc doc = new Doc("about:blank", "");
        readonly List<string> history = new List<string>();

        /// <summary>
        /// Load ignores the handle and size and keeps only the calling thread's
        /// SynchronizationContext, whereas a real engine creates its view inside that handle.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height) { ui = SynchronizationContext.Current; return true; }
        public IDocument Document => doc;
        public INavigation Navigation => this;
        public bool Initialized => true;
        public bool Offline { get => false; set { } }
        public void Activate() { }
        public void Deactivate() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Resize(int width, int height) { }
        public void Shutdown() { }
        public void Render(byte[] data) => Render(Encoding.UTF8.GetString(data));
        public void Render(string html) => doc.Parse(html);
        public void Render(string html, string uri, string contentType) => throw new NSE();
        public void ExecuteScript(string script) => throw new NSE();
        public IWindow Window => throw new NSE();

        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;

        // INavigation
        public void Go(string url) => Open(url, true);
        public void Go(string url, LoadFlags flags) => Open(url, (flags & LoadFlags.BypassHistory) == 0);
        public void Reload() => Open(doc.Url, false);
        public void Reload(ReloadOption option) => Open(doc.Url, false);
        /// <summary>
        /// Back removes the current entry, so Forward has nothing to reach, unlike a real engine,
        /// which keeps that entry. E.g. [a, b, c] becomes [a, b], and b is reopened without being
        /// added again.
        /// </summary>
        public bool Back()
        {
            if (history.Count < 2) return false;
            history.RemoveAt(history.Count - 1);
            Open(history[history.Count - 1], false);
            return true;
        }
        public bool Forward() => false;
        public bool CanGoBack => history.Count > 1;
        public bool CanGoForward => false;
        public int HistoryCount => history.Count;
        public void Go(int index) => throw new NSE();
        public void Go(int index, bool relative) => throw new NSE();
        public void Home() => throw new NSE();
        public void Stop() { }

        // Fetches synchronously, then raises the load events through the UI thread's queue, in order.
        void Open(string url, bool addToHistory)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri)) uri = new Uri(Path.GetFullPath(url));
            string abs = uri.AbsoluteUri, text = "";
            if (addToHistory) history.Add(abs);
            if (uri.Scheme != "about")
                try { using (var wc = new WebClient { Encoding = Encoding.UTF8 }) text = wc.DownloadString(uri); }
                catch (System.Exception e) { Console.Error.WriteLine("mono-webkit: " + abs + ": " + e.Message); }
            var d = new Doc(abs, text);
            SendOrPostCallback raise = _ =>
            {
                try
                {
                    doc = d;
                    LoadStarted?.Invoke(this, new LoadStartedEventArgs(abs, ""));
                    LoadCommited?.Invoke(this, new LoadCommitedEventArgs(abs));
                    LoadFinished?.Invoke(this, new LoadFinishedEventArgs(abs));
                }
                catch (System.Exception e) { Console.Error.WriteLine("mono-webkit: exception in a load event handler: " + e); }
            };
            if (ui != null) ui.Post(raise, null); else raise(null);
        }
    }

    abstract class Node : INode
    {
        internal Doc doc;
        public IDocument Owner => doc;
        public NodeType Type => this is Doc ? NodeType.Document : NodeType.Element;
        public void AttachEventHandler(string eventName, Delegate handler) { }
        public void AttachEventHandler(string eventName, EventHandler handler) { }
        public void DetachEventHandler(string eventName, Delegate handler) { }
        public void DetachEventHandler(string eventName, EventHandler handler) { }
        public INode AppendChild(INode child) => throw new NSE();
        public void FireEvent(string eventName) => throw new NSE();
        public INode InsertBefore(INode newChild, INode refChild) => throw new NSE();
        public INode RemoveChild(INode child) => throw new NSE();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw new NSE();
        public IntPtr AccessibleObject => throw new NSE();
        public IAttributeCollection Attributes => throw new NSE();
        public INodeList ChildNodes => throw new NSE();
        public INode FirstChild => throw new NSE();
        public INode LastChild => throw new NSE();
        public string LocalName => throw new NSE();
        public INode Next => throw new NSE();
        public INode Parent => throw new NSE();
        public INode Previous => throw new NSE();
        public string Value { get => throw new NSE(); set => throw new NSE(); }
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnBlur, OnFocus;
    }

    class Doc : Node, IDocument
    {
        const RegexOptions IS = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        string head, tail;
        readonly Elem root, body;
        public Doc(string url, string text) { Url = url; root = new Elem(this, "HTML"); body = new Elem(this, "BODY"); Parse(text); }

        // Splits the text around the body's content; text without a body tag is all body.
        internal void Parse(string text)
        {
            if (string.IsNullOrEmpty(text)) text = "<html><head></head><body></body></html>";
            // Only the text up to the first closing body tag counts as body, with head and tail
            // kept as raw strings, whereas a real engine builds a full element tree. E.g.
            // "<p>x</p>" has no body tag, so it is all body, with an empty head and tail.
            var b = Regex.Match(text, @"<body\b[^>]*>(.*?)</body\s*>", IS).Groups[1];
            head = b.Success ? text.Substring(0, b.Index) : "";
            body.html = b.Success ? b.Value : text;
            tail = b.Success ? text.Substring(b.Index + b.Length) : "";
        }
        internal string Text => head + body.html + tail;

        public string Url { get; }
        public string Title { get; set; }
        public IElement Body => body;
        public IElement DocumentElement => root;
        public event EventHandler LoadStopped;
        public IAttribute CreateAttribute(string name) => throw new NSE();
        public IElement CreateElement(string tagName) => throw new NSE();
        public IElement GetElement(int x, int y) => throw new NSE();
        public IElement GetElementById(string id) => throw new NSE();
        public IElementCollection GetElementsByTagName(string id) => throw new NSE();
        public string InvokeScript(string script) => throw new NSE();
        public void Write(string text) => throw new NSE();
        public IElement Active => throw new NSE();
        public string ActiveLinkColor { get => throw new NSE(); set => throw new NSE(); }
        public IElementCollection Anchors => throw new NSE();
        public IElementCollection Applets => throw new NSE();
        public string BackColor { get => throw new NSE(); set => throw new NSE(); }
        public string Background { get => throw new NSE(); set => throw new NSE(); }
        public string Charset { get => throw new NSE(); set => throw new NSE(); }
        public string Cookie { get => throw new NSE(); set => throw new NSE(); }
        public IDocumentType DocType => throw new NSE();
        public string Domain => throw new NSE();
        public string ForeColor { get => throw new NSE(); set => throw new NSE(); }
        public IElementCollection Forms => throw new NSE();
        public IElementCollection Images => throw new NSE();
        public IDOMImplementation Implementation => throw new NSE();
        public string LinkColor { get => throw new NSE(); set => throw new NSE(); }
        public IElementCollection Links => throw new NSE();
        public IStylesheetList Stylesheets => throw new NSE();
        public string VisitedLinkColor { get => throw new NSE(); set => throw new NSE(); }
        public IWindow Window => throw new NSE();
    }

    // The document element (OuterHTML = the whole text) or the body (InnerHTML, InnerText set).
    class Elem : Node, IElement
    {
        internal string html = "";
        readonly string tag;
        public Elem(Doc d, string tag) { doc = d; this.tag = tag; }
        bool IsRoot => tag == "HTML";
        public string TagName => tag;
        public string OuterHTML { get => IsRoot ? doc.Text : throw new NSE(); set { if (IsRoot) doc.Parse(value); else throw new NSE(); } }
        public string InnerHTML { get => IsRoot ? throw new NSE() : html; set => html = IsRoot ? throw new NSE() : value ?? ""; }
        /// <summary>
        /// Setting InnerText stores the text HTML-encoded as the body's markup, but reading it
        /// throws, whereas a real DOM returns the text.
        /// </summary>
        public string InnerText { get => throw new NSE(); set => html = IsRoot ? throw new NSE() : WebUtility.HtmlEncode(value ?? ""); }

        public IElement AppendChild(IElement child) => throw new NSE();
        public void Blur() => throw new NSE();
        public void Focus() => throw new NSE();
        public string GetAttribute(string name) => throw new NSE();
        public IElementCollection GetElementsByTagName(string id) => throw new NSE();
        public bool HasAttribute(string name) => throw new NSE();
        public void ScrollIntoView(bool alignWithTop) => throw new NSE();
        public void SetAttribute(string name, string value) => throw new NSE();
        public IElementCollection All => throw new NSE();
        public IElementCollection Children => throw new NSE();
        public int ClientHeight => throw new NSE();
        public int ClientWidth => throw new NSE();
        public Stream ContentStream => throw new NSE();
        public bool Disabled { get => throw new NSE(); set => throw new NSE(); }
        public int OffsetHeight => throw new NSE();
        public int OffsetLeft => throw new NSE();
        public IElement OffsetParent => throw new NSE();
        public int OffsetTop => throw new NSE();
        public int OffsetWidth => throw new NSE();
        public string OuterText { get => throw new NSE(); set => throw new NSE(); }
        public int ScrollHeight => throw new NSE();
        public int ScrollLeft { get => throw new NSE(); set => throw new NSE(); }
        public int ScrollTop { get => throw new NSE(); set => throw new NSE(); }
        public int ScrollWidth => throw new NSE();
        public string Style { get => throw new NSE(); set => throw new NSE(); }
        public int TabIndex { get => throw new NSE(); set => throw new NSE(); }
    }
}
