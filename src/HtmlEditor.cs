/*
 * Shows an XML element as editable HTML inside a hosted WebBrowser and keeps the XML in step with
 * what the user types there. A schema XML, set with LoadSchema, gives for each XML element name an
 * HTML tag, a class, a content mode and attribute mappings. LoadXML builds the page top-down
 * through Convert and CopyHtml, and records each XML element, schema entry and HTML element in a
 * cache under a generated id. After an edit, a selection change or a cache refresh, DisplayChanged
 * walks the HTML back against the schema with CheckHtml, repairing invalid markup and creating,
 * moving or deleting XML nodes to match. Start must be called first, because LoadXML needs the
 * loaded document and DocumentCompleted installs the change monitoring and raises Ready.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;
using mshtml;
using System.Reflection;

namespace Eddie
{
	/// <summary>
	/// HTML-WYSIWYG-Editor
	/// </summary>
    public class HtmlEditor : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Owns the designer-created components such as the context menu; Dispose releases it only
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

// Windows Form Designer-generated code
		public HtmlEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The browser has navigation, drop, its own context menu and its own shortcuts switched
		/// off, so editing commands come only through cmsEdit and webBrowser1_PreviewKeyDown.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.cmsEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ausschneidenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einfügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.ContextMenuStrip = this.cmsEdit;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(480, 432);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowser1_PreviewKeyDown);
            // 
            // cmsEdit
            // 
            this.cmsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ausschneidenToolStripMenuItem,
            this.kopierenToolStripMenuItem,
            this.einfügenToolStripMenuItem});
            this.cmsEdit.Name = "cmsEdit";
            this.cmsEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmsEdit.Size = new System.Drawing.Size(149, 70);
            this.cmsEdit.Opening += new System.ComponentModel.CancelEventHandler(this.cmsEdit_Opening);
            // 
            // ausschneidenToolStripMenuItem
            // 
            this.ausschneidenToolStripMenuItem.Image = global::Eddie.Properties.Resources.CutHS;
            this.ausschneidenToolStripMenuItem.Name = "ausschneidenToolStripMenuItem";
            this.ausschneidenToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.ausschneidenToolStripMenuItem.Text = "Ausschneiden";
            this.ausschneidenToolStripMenuItem.Click += new System.EventHandler(this.ausschneidenToolStripMenuItem_Click);
            // 
            // kopierenToolStripMenuItem
            // 
            this.kopierenToolStripMenuItem.Image = global::Eddie.Properties.Resources.CopyHS;
            this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
            this.kopierenToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.kopierenToolStripMenuItem.Text = "Kopieren";
            this.kopierenToolStripMenuItem.Click += new System.EventHandler(this.kopierenToolStripMenuItem_Click);
            // 
            // einfügenToolStripMenuItem
            // 
            this.einfügenToolStripMenuItem.Image = global::Eddie.Properties.Resources.PasteHS;
            this.einfügenToolStripMenuItem.Name = "einfügenToolStripMenuItem";
            this.einfügenToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.einfügenToolStripMenuItem.Text = "Einfügen";
            this.einfügenToolStripMenuItem.Click += new System.EventHandler(this.einfügenToolStripMenuItem_Click);
            // 
            // HtmlEditor
            // 
            this.ContextMenuStrip = this.cmsEdit;
            this.Controls.Add(this.webBrowser1);
            this.Name = "HtmlEditor";
            this.Size = new System.Drawing.Size(480, 432);
            this.cmsEdit.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Editor hat vollständig geladen
		/// </summary>
		public event EventHandler Ready;

		/// <summary>
		/// er wirft das event
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnReady(EventArgs e)
		{
			// Raised only once, from the first DocumentCompleted, guarded by readyFired.
			if (Ready != null)
				Ready(this, e);
		}

		/// <summary>
		/// wird aufgerufen, wenn die Tabelle angelegt ist,
		/// und der editor bereit ist.
		/// so ist sichergestellt, dass man bei getXml kein
		/// incomplete erhält.
		/// </summary>
		[DispId(0)]
		public bool Callback()
		{
			// DispId(0) makes this the default dispatch member, so script in the page can call the
			// object directly to report a selection change.
			IHTMLDocument2 d = (IHTMLDocument2)webBrowser1.Document.DomDocument;

            string type = d.selection.type;
			IHTMLElement actElem = null; // forverfizieren
			// "Text" and "None" selections give a text range whose parent element is used;
			// "Control" gives the common parent of the selected controls; any other type leaves
			// actElem null, and then only SelectionChanged is raised.
			switch(type)
			{
				case "Text":
				case "None":
					IHTMLTxtRange tr = (IHTMLTxtRange)d.selection.createRange();
					actElem = tr.parentElement();
					break;
				case "Control":
					IHTMLControlRange cr = (IHTMLControlRange)d.selection.createRange();
					actElem = cr.commonParentElement();
					break;
			}
			// Only elements whose id starts with PED_ are looked up in the cache; Convert and
			// CheckHtml give ids from cache.getNewId with the prefix PED.
			if (actElem != null && actElem.id != null && actElem.id.StartsWith("PED_"))
			{
				CacheLine cl = this.cache[actElem.id];
				// The cursor events fire only when the cache line or its schema entry differs from
				// the previous one; CursorSchemaChanged is raised with null arguments.
				if (cl != this.cursorElement)
				{
					this.cursorElement = cl;
					this.OnCursorElementChanged(new EventArgs());
				}
				if (cl.schema != this.cursorSchema)
				{
					this.cursorSchema = cl.schema;
					this.OnCursorSchemaChanged(null);
				}
			}
			// SelectionChanged is raised on every call, and the method always returns true.
			OnSelectionChanged(new EventArgs());
			return true;
		}

		/// <summary>
		/// dient als CSS-StyleSheetm, wird beim laden gesetzt
		/// geht aber auch als property
		/// </summary>
		public string CssStylesheet
		{
			// The value is used only inside LoadXML, and only while the document has no style
			// sheet yet, so setting it after a load has no visible effect until the next load into
			// a document without style sheets.
			set {cssStylesheet = value;}
			get {return cssStylesheet;}
		}

		/// <summary>
		/// der erzeugte HTML-Kode
		/// </summary>
		public string HtmlCode
		{
			get
			{
				// The parent of body is the html element, so the result contains the head as well
				// as the body.
				IHTMLDocument2 document = (IHTMLDocument2)webBrowser1.Document.DomDocument;
				return document.body.parentElement.outerHTML;
			}
		}

		//Wird aufgerufen, wenn das Dokument einen Refresh bekommt, also neu geladen wird. 
		private void Refresh(Object sender, System.EventArgs e)
		{
			// Wired to cache.Refresh in LoadXML, so the cache can ask for a full HTML-to-XML pass.
			DisplayChanged();
		}

		public XmlElement Xml
		{
			get {return root;}
			// A null value is ignored. The getter returns the element given to the last load,
			// which CheckHtml changes in place as the user edits.
			set {if (value != null) LoadXML(value);}
		}

		/// <summary>
		/// hier wird das Xml-Dokument an den Editor weitergegeben
		/// </summary>
		/// <param name="xml"></param>
		public void LoadXML(XmlElement xml)
		{
			// sicherheit
			webBrowser1.Document.Body.InnerText = ""; // canges only innerhtml, not ctrl.body instanze

			// The sheet is created at index 0 only if the document has none, so repeated loads do
			// not stack copies of it.
			if (cssStylesheet != null)
				if (((IHTMLDocument2)webBrowser1.Document.DomDocument).styleSheets.length <=0)
					((IHTMLDocument2)webBrowser1.Document.DomDocument).createStyleSheet(cssStylesheet, 0);

			// The owner document is kept public so other code can create nodes that belong to the
			// edited XML.
			xmlDoc = xml.OwnerDocument; // for use in rte

			// die zuordnungstabelle
			cache = new Cache();
			// Each load replaces the cache, and with it all earlier id mappings. The new cache
			// reports XML changes to XmlCacheLineChanged and asks for a full resync through
			// Refresh.
			cache.XmlChanged += new Cache.XmlChangedEventHandler(this.XmlCacheLineChanged);
			cache.Refresh += new System.EventHandler(this.Refresh);
			cache.Editor = this;
			cache.InfoSrc = this.infoSource;

			root = xml;
			XmlElement currentschema = (XmlElement)schema.SelectSingleNode("/*"); // wurzel
			IHTMLElement html               = ((IHTMLDocument2)webBrowser1.Document.DomDocument).body;
			// The whole tree is appended as the last content of body, since the three-argument
			// overload passes "beforeEnd".
			Convert(root, html, currentschema);
		}

		/// <summary>
		/// Konvertiert den gegenwärtigen Xml-Knoten (xml) mit dem gegenwärtigen
		///  Html-Element (html) und dem gegenwärtigen Schema (currentschema).
		/// rekursiv, geht den Baum runter
		/// </summary>
		public void Convert(XmlElement xml, IHTMLElement html, XmlElement currentSchema)
		{
			// "beforeEnd" inserts the new element as the last child of html.
			Convert(xml, html, currentSchema, "beforeEnd");
		}

		public void Convert(XmlElement xml, IHTMLElement html, XmlElement currentSchema, string where)
		{
			string name = xml.LocalName;
			// The XPath union matches an element entry under the current schema entry or a global
			// one under /schema. For example, a <para> inside <section> is looked up as
			// section/element[@name='para'] or /schema/element[@name='para']. If neither exists,
			// the XML element and its whole subtree produce no HTML and no cache line.
			XmlElement elementSchema = (XmlElement)currentSchema.SelectSingleNode("./element[@name='"+name+"'] |  /schema/element[@name ='"+name+"']");
			XmlNodeHandlerBase handler = null;
			if (elementSchema != null)
			{
				string tag   = elementSchema.GetAttribute("tag");
				string cl    = elementSchema.GetAttribute("class");
				string mode = elementSchema.GetAttribute("mode");
				IHTMLElement newHtmlElement = ((IHTMLDocument2)webBrowser1.Document.DomDocument).createElement(tag);
				
				// Every converted element gets a fresh id, which is the key for the cache line
				// added at the end.
				newHtmlElement.id = this.cache.getNewId("PED");

                // A class of "none" leaves the element without a class. A missing class attribute
                // yields "" from GetAttribute, which is assigned as is.
                if (cl != "none")
                    newHtmlElement.className = cl;
				//hier attribute
				foreach (XmlElement attributSchema in elementSchema.SelectNodes("attrib"))
				{
					string attribname = attributSchema.GetAttribute("name");
					XmlAttribute attribValue = xml.Attributes[attribname];
					if (attribValue != null)
						newHtmlElement.setAttribute(attributSchema.GetAttribute("htmlattrib"), attribValue.Value,0);
				}

				//sonderbehandlung späterhinzugefügt.
				if (elementSchema.GetAttribute("editable") != "")
					((IHTMLElement3)newHtmlElement).contentEditable = elementSchema.GetAttribute("editable");
			
				// Copied as a plain attribute, so the browser keeps the element from becoming the
				// selection.
				if (elementSchema.GetAttribute("unselectable") != "")
					newHtmlElement.setAttribute("unselectable",elementSchema.GetAttribute("unselectable"),0);
			
				//an das Dokument hier attachen.
				((IHTMLElement2)html).insertAdjacentElement(where, newHtmlElement);

				// behandler anbringen
				if (elementSchema.GetAttribute("handler") != "")
				{
					// The handler class is resolved by reflection as "Eddie." plus the schema's
					// handler value and built with its parameterless constructor. Create runs
					// after the element is in the document and after Info is set, so the handler
					// can work on the attached element.
					handler = (XmlNodeHandlerBase)Type.GetType("Eddie."+elementSchema.GetAttribute("handler")).GetConstructor(new Type[0]).Invoke(null);
					handler.Info = this.infoSource;
					handler.Create(xml, newHtmlElement, elementSchema);
				}
				if (elementSchema.GetAttribute("fname") != "")
				{
					// fname becomes the title attribute, which the browser shows as a tooltip.
					newHtmlElement.title = elementSchema.GetAttribute("fname");
				}
			
				//Inhaltsverarbeitung des Knotens nach mode abarbeiten.
				switch (mode)
				{
					// Both modes recurse into child elements with this entry as the new schema
					// context and append text nodes as text. Other node types, including
					// whitespace nodes, are skipped.
					case "ElementsOnly":
					case "Mixed":
						// wenn gemischt, erstelle ein tag für den Text
			
						foreach (XmlNode child in xml.ChildNodes)
						{
							if (child.NodeType == XmlNodeType.Element)
							{
								// neuen knoten mit gegnwärtiger schemadefinition anlegen
								Convert((XmlElement)child, newHtmlElement, elementSchema);
							}
							if (child.NodeType == XmlNodeType.Text)
							{
								// füge text an
								newHtmlElement.insertAdjacentText("beforeEnd",child.Value);
							}
					
						}
						break;
					case "Sequence":
						// In Sequence mode the children of the schema entry describe a fixed
						// layout; CopyHtml builds it and places the XML children where the layout
						// names them.
						foreach (XmlElement seqitemSchema in elementSchema.SelectNodes("*"))
						{
							// um die definierte Sequenz durchzugehen
							CopyHtml(xml, newHtmlElement, seqitemSchema, handler);
						}
						break;
					case "String":
						// wenn zeichenketten einfach text, letzte ebene!
						newHtmlElement.innerText = xml.InnerText;
                        // If the XML text is empty and the entry has a defaulttext child, that
                        // text is shown instead.
                        if (String.IsNullOrEmpty(newHtmlElement.innerText) && elementSchema.SelectSingleNode("defaulttext") != null)
                        {
                            newHtmlElement.innerText = elementSchema.SelectSingleNode("defaulttext").InnerText;
                        }
                        break;
                    // Empty elements get no content beyond their tag and attributes.
                    case "Empty":
                        break;
				}
				
				// ins cachemanagement übernehmen.
				CacheLine cl2 = new CacheLine(xml, elementSchema, newHtmlElement);
				// The cache line is added after the recursion, so cache lines for children are
				// added before their parent's. The handler then gets a back reference to its line.
				cl2.Handler = handler;

				cache.Add(cl2);
				if (handler != null)
					handler.CacheLine = cl2;
			}
		}

		/// <summary>
		/// wird vom Xml-Teil aufgerufen, wenn etwas im xml geändert wurde.
		/// ändert nur den betroffenen teil.
		/// aktualisiert cachline
		/// </summary>
		/// <param name="cl"></param>
		private void UpdateHtml(CacheLine cl)
		{

			// Unlike Convert, this reuses the existing HTML element and id. It reapplies only
			// mapped attributes with a non-empty htmlattrib and the editable flag, then rebuilds
			// the content. Class, title, unselectable and the handler's Create are not applied
			// again, and String mode does not use defaulttext.
			XmlElement currentXml      = cl.xml;
			XmlElement currentSchema   = cl.schema;
			if (currentSchema != null)
			{
				string mode = currentSchema.GetAttribute("mode");
				IHTMLElement currentHtmlElement = cl.html;
			
				//hier attribute
				foreach (XmlElement attributSchema in currentSchema.SelectNodes("attrib"))
				{
					string attribname = attributSchema.GetAttribute("name");
					XmlAttribute attribValue = currentXml.Attributes[attribname];
					if (attribValue != null && attributSchema.GetAttribute("htmlattrib")!="")
						currentHtmlElement.setAttribute(attributSchema.GetAttribute("htmlattrib"), attribValue.Value,0);
				}

				//sonderbehandlung späterhinzugefügt.
				if (currentSchema.GetAttribute("editable") != "")
					((IHTMLElement3)currentHtmlElement).contentEditable = currentSchema.GetAttribute("editable");
			
				//Inhaltsverarbeitung des Knotens nach mode abarbeiten.
				switch (mode)
				{
					case "ElementsOnly":
					case "Mixed":
						// wenn gemischt, erstelle ein tag für den Text
						currentHtmlElement.innerHTML = "";
						foreach (XmlNode child in currentXml.ChildNodes)
						{
							if (child.NodeType == XmlNodeType.Element)
								// neuen knoten mit gegnwärtiger schemadefinition anlegen
								Convert((XmlElement)child, currentHtmlElement, currentSchema);
							if (child.NodeType == XmlNodeType.Text)
								// füge text an
								currentHtmlElement.insertAdjacentText("beforeEnd",child.Value);					
						}
						break;
					case "String":
						// wenn zeichenketten einfach text, letzte ebene!
						currentHtmlElement.innerText = currentXml.InnerText;
						break;
					case "Sequence":
						// The layout is drawn again, its extern entries by the element's handler.
						currentHtmlElement.innerHTML = "";
						foreach (XmlElement seqitemSchema in currentSchema.SelectNodes("*"))
							CopyHtml(currentXml, currentHtmlElement, seqitemSchema, cl.Handler);
						break;
                    case "Empty":
                        break;
				}

				// This stores innerHTML, while CheckHtml compares htmltext with outerHTML, so the
				// next CheckHtml pass does not skip this element.
				cl.htmltext = currentHtmlElement.innerHTML;
			}
		}

		
		/// <summary>
		/// Kopiert den HTML-Code aus dem Schema nach html,
		/// verarbeitet dabei dezent <el>-Elemente. hb=htmlbehandler
		/// </summary>
		private void CopyHtml(XmlElement xml, IHTMLElement html, 
			XmlElement xmlSchema, XmlNodeHandlerBase hb)
		{
			// Schema nodes named el or element place XML children; extern asks the handler for
			// content; any other name is copied as literal HTML.
			string name = xmlSchema.LocalName;
			switch (name)
			{
				case "el":
				case "element":
					// The name attribute is used as an XPath relative to the XML element, so every
					// matching child is converted, in document order, with the schema node's
					// parent as context.
					foreach (XmlElement child in xml.SelectNodes(xmlSchema.GetAttribute("name")))
						Convert(child, html,(XmlElement)xmlSchema.ParentNode);
					return;
				case "extern":
					// Needs a handler, that is, a handler attribute on the Sequence entry. When
					// Extern returns null, nothing is inserted.
					IHTMLElement el = hb.Extern(xml, html, xmlSchema);
					if (el != null)
						((IHTMLElement2)html).insertAdjacentElement("beforeEnd",el);
					return;
				default:
					// Literal layout nodes are made unselectable, take their class and other
					// attributes from the schema, and are filled recursively before being appended
					// as the last child of html.
					IHTMLElement newHtml = ((IHTMLDocument2)webBrowser1.Document.DomDocument).createElement(xmlSchema.LocalName);
					newHtml.setAttribute("unselectable", "on",0);
					foreach (XmlAttribute child in xmlSchema.Attributes)
					{
						if (child.LocalName == "class")
							newHtml.className  = child.Value;
						else
							newHtml.setAttribute(child.LocalName,child.Value,0);
					}
					foreach (XmlNode child in xmlSchema.ChildNodes)
					{
						if (child.NodeType == XmlNodeType.Element)
							// neuen knoten mit gegnwärtiger schemadefinition anlegen
							CopyHtml(xml, newHtml, (XmlElement)child, hb);
						if (child.NodeType == XmlNodeType.Text)
							// füge text an
							newHtml.insertAdjacentText("beforeEnd",child.Value);					
					}
					((IHTMLElement2)html).insertAdjacentElement("beforeEnd",newHtml);
					break;
			}
		}

		public void XmlCacheLineChanged(Object sender, Cache.XmlChangedEventArgs e)
		{
			try
			{
				// Clearing htmltext means the next CheckHtml pass cannot treat this element as
				// unchanged. Any exception is shown in a message box and not passed on.
				CacheLine cl = e.cl; // hier steht die neue arbeitskopie lokal
				cl.htmltext = "";
				UpdateHtml(cl);
				OnCursorElementChanged(new EventArgs());
			}
			catch (Exception ee)
			{
				MessageBox.Show("FEHLER: "+ee.Message);
			}
		}

		public event EventHandler HtmlChanged;
		protected virtual void OnHtmlChanged(EventArgs e)
		{
			if (HtmlChanged != null)
				HtmlChanged(this, e);
		}

		public IHTMLSelectionObject Selection
		{
			get { return ((IHTMLDocument2)this.webBrowser1.Document.DomDocument).selection;}
		}

		/// <summary>
		/// na einfach: blockt den Cursor im selectedElement.
		/// verdächtig...
		/// </summary>
		public IHTMLElement SelectedElement
		{
			set {
				// Moves the range onto the element's text, collapses it to its end (false) and
				// selects it, which puts the caret after the element's last character.
				IHTMLTxtRange selectedRange = (IHTMLTxtRange)((IHTMLDocument2)value.document).selection.createRange();
				selectedRange.moveToElementText(value);
				selectedRange.collapse(false);
				selectedRange.select();
            }
		}

		/// <summary>
		/// lädt das schema xml
		/// </summary>
		public void LoadSchema(XmlElement schema) {this.schema = schema;}

		public void Start()
		{
			// Plain concatenation, so the IconBasePath value must already end with a path
			// separator. Ready follows once the page has loaded.
			this.webBrowser1.Navigate((string)this.infoSource.GetHtmlEditorInfoSource("IconBasePath", null)+"Editor.htm");
		}


		#region properties
		/// <summary>
		/// Eigenschaftsfenster, das dem Cursorelement folgt
		/// </summary>
		public FormatPreview FormatPreview
		{
			get { return this.formatPreview; }
			set
			{
				this.formatPreview = value;
				// Each assignment subscribes the new preview; a preview set earlier stays
				// subscribed.
				this.CursorElementChanged += value.CursorElementChanged;
			}
		}
		FormatPreview formatPreview;

		/// <summary>
		/// HtmlInfoEditor erlaubt Zugriff auf den bzw Konfigurierung des
		/// Editors.
		/// </summary>
        public IHtmlEditorInfoSource InfoSource
		{
            get { return this.infoSource; }
            set { this.infoSource = value; }
		}

		#region changeevents

		/// <summary>
		/// cursorschemachanged event
		/// </summary>
		public event EventHandler CursorSchemaChanged;
		public void OnCursorSchemaChanged(EventArgs e)
		{
			if (CursorSchemaChanged != null)
				CursorSchemaChanged(this, e);
		}
		private XmlElement cursorSchema;

		/// <summary>
		/// gibt den aktuellen schemaknoten des cursors, der aus dem xdfschema gelesen wurde.
		/// </summary>
		public XmlElement CursorSchema
		{
			get {return this.cursorSchema;}
			set {this.cursorSchema = value;}
		}


		/// <summary>
		/// cursorelement, zugegrundeliegender xml-element
		/// passend zum aktuellen cursorelement
		/// </summary>
		public CacheLine CursorElement
		{
			get {return cursorElement;}
			set {cursorElement = value;}
		}

		/// <summary>
		/// item that lets you know if cursorelement has been chanced
		/// </summary>
		public event EventHandler CursorElementChanged;
		/// <summary>
		/// eventwerfer fürs Element
		/// </summary>
		public virtual void OnCursorElementChanged(EventArgs e)
		{
			if (CursorElementChanged != null)
				CursorElementChanged(this, e);
		}
		private CacheLine cursorElement; 


		/// <summary>
		/// event bei selectionchanged
		/// </summary>
		public event EventHandler SelectionChanged;
		protected virtual void OnSelectionChanged(EventArgs e)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, e);
		}
		#endregion
		#endregion

		private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// DocumentCompleted can fire more than once. Ready is raised only the first time, but
			// the change log and the selection handler are set up on every completion.
			if (!readyFired)
			{
				readyFired=true;
				this.OnReady(new EventArgs());
			}
			this.CreateChangeLog();
			this.webBrowser1.Document.AttachEventHandler("onselectionchange", new EventHandler(this.CursorPositionChanged));

		}

		private void DisplayChanged()
		{
			// The root's schema entry is looked up anywhere in the schema ("//element"), and the
			// matching HTML container is the first element under body with that tag and class.
			XmlElement currentSchema     = (XmlElement)schema.SelectSingleNode("//element[@name='"+root.LocalName+"']");
			IHTMLElement html            = GetElement(((IHTMLDocument2)webBrowser1.Document.DomDocument).body,
				currentSchema.GetAttribute("tag"), currentSchema.GetAttribute("class")); // body muss ja läuft ja schon seit dem laden

			// setze alle elemente der auf unangetastet im Cache.
			cache.FindDeleted();

			CheckHtml(root, html, currentSchema);
			Callback();
		}

		private IHTMLElement GetElement(IHTMLElement from, string tag, string c)
		{
			// Returns the first descendant with the tag whose className equals c exactly; if none
			// matches, it returns null, and CheckHtml then stops at once.
			foreach (IHTMLElement element in (IHTMLElementCollection)((IHTMLElementCollection)from.all).tags(tag))
			{
				if (element.className == c)
					return element;
			}
			return null;
		}

		/// <summary>
		/// wird mit htmlelement=body aufgerufen, wenn der cursor sich bewegt hat, oder sonst
		/// eine änderung bemerkt wurde.
		/// wird anch der änderung von außen nochmal durchgegangen.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="html"></param>
		/// <param name="currentSchema"></param>
		private void CheckHtml(XmlElement xml, IHTMLElement html, XmlElement currentSchema)
		{
			CacheLine cl       = null;
			int numId          = 0;

			if (html != null)
				numId = Cache.ParseId(html.id);
			else
				return;
			
			// es gibt das elemente im cache: dazu hole leidglich die CL.
			// nur wenn sich der html-text geändert hat, schreibe neue Referenz
			if (numId != 0)
			{
				// A parsed id other than zero means the element already has a cache line; if its
				// outerHTML equals the recorded text, the subtree is taken as unchanged and
				// skipped.
				cl = cache[html.id];
				if (cl.htmltext == html.outerHTML)
					return;
			}

			string mode = currentSchema.GetAttribute("mode");
			switch (mode)
			{
				case "String":
					// When the element holds markup, innerHTML differs from innerText; writing
					// innerText back strips all tags before the text is copied into the XML.
					if (html.innerHTML != html.innerText)
						html.innerText = html.innerText;
					xml.InnerText  = html.innerText;
					break;
				case "Sequence":
					// durchgehen des schemas
					XmlNodeList children = currentSchema.SelectNodes(".//element");
					foreach (XmlElement child in children)
					{
						// untere ebene will Sonderbehandlung für Loops in Loops etabilieren
						if (child.SelectSingleNode("ancestor::element[1]") == currentSchema)
						{
							CheckHtml(xml[child.GetAttribute("name")], this.GetElement(html, child.GetAttribute("tag"), child.GetAttribute("class")), child);
						}
					}
					break;
				case "Mixed":
				case "ElementsOnly":
				case "Empty":
					// behandle eintänge in Xml, die nicht im html auftauchen
					XmlNode currentXmlChild = xml.ChildNodes[0];
				
					IHTMLDOMChildrenCollection childrencollection = (IHTMLDOMChildrenCollection)((IHTMLDOMNode)html).childNodes;
					foreach (IHTMLDOMNode child in childrencollection)
					{
						// nodeType 3 is a text node. In Mixed mode the matching XML text is
						// updated, or a new text node is inserted before the current XML element,
						// or one is appended at the end.
						if (child.nodeType == 3)
						{
							// im leeren mode nicht verarbeiten
							if (mode == "Mixed")
							{
								if (currentXmlChild != null)
								{
									if (currentXmlChild.NodeType == XmlNodeType.Text)
									{
										if (currentXmlChild.InnerText != (string)child.nodeValue)
											currentXmlChild.InnerText = (string)child.nodeValue;
									}
									else
										currentXmlChild = currentXmlChild.ParentNode.InsertBefore(xml.OwnerDocument.CreateTextNode((string)child.nodeValue),currentXmlChild);
								}
								else
									currentXmlChild = xml.AppendChild(xml.OwnerDocument.CreateTextNode((string)child.nodeValue));
							}
							else
							{
								// ersetz text mit defaultelement der gerade möglichen auswahl
								XmlElement standardReturn = (XmlElement)currentSchema.SelectSingleNode("element[@default='true']");
								if (standardReturn == null)
									standardReturn = (XmlElement)currentSchema.SelectSingleNode("element");
								string str = (string)child.nodeValue;
								IHTMLElement standardNode = ((IHTMLDocument2)((IHTMLDOMNode2)child).ownerDocument).createElement(standardReturn.GetAttribute("tag"));
								standardNode.innerHTML = str;
								if (standardReturn.GetAttribute("class") != "none")
									standardNode.className = standardReturn.GetAttribute("class");
								else
									standardNode.removeAttribute("class", 0);
								child.replaceNode((IHTMLDOMNode)standardNode);
								CheckHtml(xml, html, currentSchema);
								IHTMLTxtRange selectedRange = (IHTMLTxtRange)((IHTMLDocument2)this.webBrowser1.Document.DomDocument).selection.createRange();
								selectedRange.moveToElementText(standardNode);
								selectedRange.collapse(false);
								selectedRange.select();
								return;
							}
						}
						if (child.nodeType == 1)
						{
							// nodeType 1 is an element. Only the first class token counts, so
							// class "note big" looks up "note", and an empty class looks up
							// "none".
							IHTMLElement currentHtmlElement = (IHTMLElement)child;

							string tag               = currentHtmlElement.tagName;
							string klasse            = currentHtmlElement.className;
							if (klasse == null || klasse == "")
								klasse = "none";
							else
								klasse                   = currentHtmlElement.className.Split(' ')[0].Trim();

							XmlElement currentSchemaChild = (XmlElement)currentSchema.SelectSingleNode
								(String.Format("element[@tag='{0}' and @class='{1}']",
								tag, klasse));
							if (currentSchemaChild == null)
							{
								currentSchemaChild = (XmlElement)currentSchema.SelectSingleNode
									(String.Format("element[@tag='{0}' and @class='none']",
									tag));
							}
							// If no direct tag and class match exists, an htmlalt entry can map a
							// different tag and class to an element entry. The HTML element is
							// then replaced by one with that entry's tag and the same inner HTML.
							if (currentSchemaChild == null)
							{
								currentSchemaChild = (XmlElement)currentSchema.SelectSingleNode
									(String.Format("element[htmlalt[@tag='{0}' and @class='{1}']]",
									tag, klasse));
								if (currentSchemaChild == null)
								{
									((IHTMLDOMNode)currentHtmlElement).removeNode(false);
									CheckHtml(xml, html, currentSchema);
									return;
								}
								else
								{
									IHTMLElement replElement = ((IHTMLDocument2)currentHtmlElement.document).createElement(currentSchemaChild.GetAttribute("tag"));
									replElement.innerHTML = currentHtmlElement.innerHTML;
									((IHTMLDOMNode)currentHtmlElement).replaceNode((IHTMLDOMNode)replElement);
									currentHtmlElement = replElement;
								}
							}

							//Behandlung des nicht validen Elements
							if (currentSchemaChild != null && currentSchema.SelectSingleNode(String.
								Format("element[@name='{0}']",currentSchemaChild.GetAttribute("name"))) == null)
							{
								if (mode == "Mixed")
									currentHtmlElement.outerHTML = (currentHtmlElement.innerHTML);
								else
								{
									// ersetz text mit defaultelement der gerade möglichen auswahl
									currentSchemaChild = (XmlElement)currentSchema.SelectSingleNode("element[@default='true']");
									if (currentSchemaChild == null)
										currentSchemaChild = (XmlElement)currentSchema.SelectSingleNode("element");
									string str = (string)child.nodeValue;
									IHTMLElement standardNode = ((IHTMLDocument2)((IHTMLDOMNode2)child).ownerDocument).createElement(currentSchemaChild.GetAttribute("tag"));
									standardNode.innerHTML = str;
									if (currentSchemaChild.GetAttribute("class") != "none")
										standardNode.className = currentSchemaChild.GetAttribute("class");
									child.replaceNode((IHTMLDOMNode)standardNode);
									currentHtmlElement = (IHTMLElement)child;
								}
							}
							// holen der cachezeile
							CacheLine ecl = this.cache[currentHtmlElement.id];
							if (ecl != null && currentXmlChild != null && ecl.xml == currentXmlChild && ecl.html == currentHtmlElement)
							{
								CheckHtml((XmlElement)currentXmlChild, currentHtmlElement, currentSchemaChild);
							}
							else
							{
								// ggf NEUEN Xml-Knoten anlegen hier

								XmlElement newXmlNode = null;
								// An element with a cache line that is out of step was moved or
								// copied. The same HTML element reuses its XML node, detached
								// first if it still has a parent. A different HTML element with
								// the same id and tag gets a deep clone of the XML. A different
								// tag gets a fresh element named by the schema entry. Without a
								// cache line, a fresh element is created.
								if (ecl != null)
								{
									//xml element is schon drin an anderer stelle, bitte extrahieren
									if (ecl.html == currentHtmlElement)
									{
										if (ecl.xml.ParentNode == null)
										{
                                            newXmlNode = ecl.xml;
										}
										else
											newXmlNode = (XmlElement)ecl.xml.ParentNode.RemoveChild(ecl.xml);
									}
									else
									{
										if (currentHtmlElement.tagName == ecl.html.tagName)
										{
											// verschoben/kopiert/kopiert
											newXmlNode = (XmlElement)ecl.xml.CloneNode(true);
										}
										else
										{
											// geänderter typ beim Element
											newXmlNode = xml.OwnerDocument.CreateElement(currentSchemaChild.GetAttribute("name"));
										}
									}
								}
								else
								{
									// ganz neues xml-element
									if (currentSchemaChild != null)
									{
										newXmlNode = xml.OwnerDocument.CreateElement(currentSchemaChild.GetAttribute("name"));
									}
								}

								// The new node goes at the current position, that is, before the
								// XML child that has not been matched yet, or at the end.
								if (currentXmlChild == null)
									newXmlNode = (XmlElement)xml.AppendChild(newXmlNode);
								else
									newXmlNode = (XmlElement)xml.InsertBefore(newXmlNode, currentXmlChild);

								// style im html löschen -> darf nicht aufgenommen werden.
								currentHtmlElement.removeAttribute("style",0);
								if (currentSchemaChild.GetAttribute("class") == "none")
									currentHtmlElement.className = "";
								// attribs kopieren
								foreach (XmlElement schemaAttrib in currentSchemaChild.SelectNodes("attrib"))
								{
									newXmlNode.SetAttribute(schemaAttrib.GetAttribute("name"),(string)currentHtmlElement.getAttribute(schemaAttrib.GetAttribute("htmlattrib"),0));
								}

								// als neu angelegte arbeiten:
								currentHtmlElement.id = this.cache.getNewId("PED");

								CacheLine scl = new CacheLine(newXmlNode, currentSchemaChild, currentHtmlElement);
								scl.htmltext = "_KEIN_TEXT_";
								cache.Add(scl);

								// inhalt weiter abarbeiten
								CheckHtml(newXmlNode, currentHtmlElement, currentSchemaChild);
								// Pointing at the new node makes the NextSibling step below move
								// past it to the next unmatched XML child.
								currentXmlChild = newXmlNode; // abarbeiten mit nächstem xm-elem
							}
						} // ende is html-element-contition
						// The XML pointer moves on once per HTML child node, both for text nodes
						// and for elements.
						if (currentXmlChild != null)
						{
							currentXmlChild = currentXmlChild.NextSibling;
						}
					}// endeschleife for each tree
					// übrige Xml-Knoten ohne Gegenstück im html entfernen
					while (currentXmlChild != null)
					{
						XmlNode obsoleteXmlChild = currentXmlChild;
						currentXmlChild = currentXmlChild.NextSibling;
						obsoleteXmlChild.ParentNode.RemoveChild(obsoleteXmlChild);
					}
					break;
			}// endeschalfter
			// The recorded outerHTML is refreshed only when the cache line belongs to this XML
			// element.
			if (cl != null && cl.xml == xml)
				cl.htmltext = html.outerHTML;
		}

		#region ihtmlchangelog
		// Bemerke Änderungen in einem HTML-Dokument

		// Die ganze Behandlung von Änderungen nach dieser Seite:
		// http://support.microsoft.com/kb/183116/de
		public class ChangeMonitor : IHTMLChangeSink
		{
			public bool Dirty;
			/// <summary>
			/// One-shot suppression: InvokeScript sets it to false, and the next ContentChanged
			/// skips the resync and sets it back to true.
			/// </summary>
			public bool traceContentChanged = true;

			/// <summary>
			/// Called by MSHTML through IHTMLChangeSink when the document changes; it marks Dirty
			/// and forwards the notice as ContentChanged.
			/// </summary>
			public void Notify()
			{
				this.Dirty = true;
				if (ContentChanged != null)
					ContentChanged(this, null);
			}

			public event EventHandler ContentChanged; // share this event with HtmlEditor class
		}

		public void ContentChanged(Object sender, EventArgs e)
		{
			if (this.myChangeMonitor.traceContentChanged)
				DisplayChanged();
			else
				this.myChangeMonitor.traceContentChanged = true; // neue adjustierung, die änderung ist absicht aber unwichtig
		}

		private IHTMLChangeLog myIHTMLChangeLog;
		private IMarkupContainer2 myIMarkupContainer2;
		private ChangeMonitor myChangeMonitor;

		/// <summary>
		/// Attached to onselectionchange, so every caret or selection move runs a full
		/// DisplayChanged pass.
		/// </summary>
		public void CursorPositionChanged(Object sender, EventArgs e)
		{
			DisplayChanged();
		}

		private void CreateChangeLog()
		{
			// Create a IHTMLChangeSink
			this.myIMarkupContainer2 = (IMarkupContainer2)webBrowser1.Document.DomDocument;
			this.myChangeMonitor = new ChangeMonitor();
			// A new change log and monitor are created on every DocumentCompleted, and their
			// notices go to ContentChanged.
			this.myIMarkupContainer2.CreateChangeLog(this.myChangeMonitor, out this.myIHTMLChangeLog, 1, 1);
			this.myChangeMonitor.ContentChanged += new EventHandler(this.ContentChanged);
		}
		#endregion

		private void cmsEdit_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Copy and Cut are shown only for a text selection. Paste is always shown but enabled
			// only when the clipboard holds text.
			if (((IHTMLDocument2)webBrowser1.Document.DomDocument).selection.type != "Text")
			{
				kopierenToolStripMenuItem.Visible      = false;
				ausschneidenToolStripMenuItem.Visible  = false;
			}
			else
			{
				kopierenToolStripMenuItem.Visible      = true;
				ausschneidenToolStripMenuItem.Visible  = true;
			}
			einfügenToolStripMenuItem.Visible  = true;
			einfügenToolStripMenuItem.Enabled  = Clipboard.ContainsText();
		}

		// Kontextmenübehandlung
		private void einfügenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.webBrowser1.Document.ExecCommand("Paste",false, Clipboard.GetDataObject());
		}

		private void kopierenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.webBrowser1.Document.ExecCommand("Copy",false,null);
		}

		private void ausschneidenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.webBrowser1.Document.ExecCommand("Cut",false, null);
		}

		private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Browser shortcuts stay enabled only while Delete is pressed, so the browser handles
			// Delete itself and Ctrl combinations are routed through the cases below. Ctrl+S asks
			// infoSource for "SavePage" and ignores the result.
			webBrowser1.WebBrowserShortcutsEnabled = e.KeyCode == Keys.Delete;
			if (e.Control)
			{
				switch (e.KeyCode)
				{
					case Keys.S:
                        this.infoSource.GetHtmlEditorInfoSource("SavePage", null);
						break;
					case Keys.C:
						kopierenToolStripMenuItem_Click(this, new EventArgs());
						break;
					case Keys.X:
						ausschneidenToolStripMenuItem_Click(this, new EventArgs());
						break;
					case Keys.V:
						einfügenToolStripMenuItem_Click(this, new EventArgs());
						break;
					case Keys.Z:
						webBrowser1.Document.ExecCommand("Undo", false, Clipboard.GetDataObject());
						break;
					case Keys.Y:
						webBrowser1.Document.ExecCommand("Redo", false, Clipboard.GetDataObject());
						break;
				}
			}
		}

        /// <summary>
        /// aufgeblasenes script hier starten um Anfälligkeit bei Windows aufgelegt zu sein, zumindest etwas besser abzufangen.
        /// </summary>
        /// <param name="scriptName"></param>
        /// <param name="args"></param>
        public void InvokeScript(string scriptName, object[] args)
        {
            // The script's DOM changes would trigger a change notification; this makes the next
            // one skip DisplayChanged.
            myChangeMonitor.traceContentChanged = false;
            bool scriptResult = (bool)this.webBrowser1.Document.InvokeScript(scriptName, args);
        }

		IHtmlEditorInfoSource infoSource;
		/// <summary>
		/// The schema must be set through LoadSchema before LoadXML or DisplayChanged, since both
		/// query it; root is changed in place by CheckHtml.
		/// </summary>
		XmlElement root, schema;
		public XmlDocument xmlDoc;
		/// <summary>
		/// Replaced on every LoadXML; maps PED ids to cache lines.
		/// </summary>
		Cache cache;
		string cssStylesheet;
		/// <summary>
		/// Keeps Ready to a single raise across repeated DocumentCompleted events.
		/// </summary>
		bool readyFired;
        // unten ist active X container
		private System.Windows.Forms.WebBrowser webBrowser1;
		public System.Windows.Forms.ContextMenuStrip cmsEdit;
        ToolStripMenuItem ausschneidenToolStripMenuItem;
        ToolStripMenuItem kopierenToolStripMenuItem;
        ToolStripMenuItem einfügenToolStripMenuItem;
    }
}
