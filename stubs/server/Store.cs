// Stand-in for the Eddie web service and web site: the files behind them. Layout of the data
// folder: sites.xml (sites, users, passwords, rights), schema.xml, icons/, webs/<site>/ (served as
// the site's WebBase: CssFile, one folder per picture size plus orig, Download/, and toc.xml,
// pages/<id>.xml, images.xml, published/).
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;

namespace EddieServer
{
	public class Store
	{
		readonly string root;
		public Store(string root) { this.root = root; }

		public IEnumerable<Site> Sites() =>
			Load(Path.Combine(root, "sites.xml")).SelectNodes("site").Cast<XmlElement>().Select(e => new Site(this, e));

		public Site Site(string name) => Sites().FirstOrDefault(s => s.Name == name);

		public XmlElement Schema() => Load(Path.Combine(root, "schema.xml"));

		// null for an unknown site or page.
		public string Preview(string web, string id) => Site(web)?.Preview(id);

		public string WebsDir => Path.Combine(root, "webs");

		// Pages keep their whitespace: it is part of their mixed content.
		public static XmlElement Load(string file, bool keepSpace = false)
		{
			var d = new XmlDocument { PreserveWhitespace = keepSpace };
			d.Load(file);
			return d.DocumentElement;
		}

		public static void Save(XmlElement e, string file)
		{
			var d = new XmlDocument();
			d.AppendChild(d.ImportNode(e, true));
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			using var w = XmlWriter.Create(file, new XmlWriterSettings { Indent = false });
			d.Save(w);
		}

		public static void CopyDir(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
			foreach (var d in Directory.GetDirectories(from)) CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
		}

		// A plain file name: no folder part, no "..", no hidden file.
		public static string Safe(string name)
		{
			if (string.IsNullOrEmpty(name) || name != Path.GetFileName(name) || name.Contains('\\') || name.StartsWith('.'))
				throw new Exception("Ungültiger Name: " + name);
			return name;
		}
	}

	public class Site
	{
		readonly Store store;
		readonly XmlElement x;
		public readonly string Name, Dir;

		public Site(Store store, XmlElement x)
		{
			this.store = store; this.x = x;
			Name = x.GetAttribute("name");
			Dir = Path.Combine(store.WebsDir, Store.Safe(Name));
		}

		public string F(string name) => Path.Combine(Dir, name);
		string[] List(string attr) => x.GetAttribute(attr).Split(' ', StringSplitOptions.RemoveEmptyEntries);
		IEnumerable<XmlElement> Users => x.SelectNodes("user").Cast<XmlElement>();
		// Picture folders: one per size, plus the originals.
		IEnumerable<string> PicDirs => List("picdirs").Append("orig");

		public bool Check(string user, string pwd) => Users.Any(u =>
			string.Equals(u.GetAttribute("name"), user, StringComparison.OrdinalIgnoreCase) && u.GetAttribute("pwd") == pwd);

		public ConfigurationWeb Conf(HttpContext ctx) => new ConfigurationWeb
		{
			Name = Name,
			WebBase = $"{ctx.Request.Scheme}://{ctx.Request.Host}/webs/{Uri.EscapeDataString(Name)}/",
			CssFile = x.GetAttribute("css"),
			Users = Users.Select(u => new ConfigurationWebUser
			{
				name = u.GetAttribute("name"),
				debug = u.GetAttribute("debug") == "true",
				publish = u.GetAttribute("publish") == "true",
				uppics = u.GetAttribute("uppics") == "true",
				deletepics = u.GetAttribute("deletepics") == "true",
				upfile = u.GetAttribute("upfile") == "true",
			}).ToArray(),
			Files = List("files").Select(e => new ArrayOfConfigurationWebFileFile { ext = e }).ToArray(),
			PicDirs = List("picdirs").Select(d => new ConfigurationWebPicDir { dir = d }).ToArray(),
		};

		public XmlElement Schema() => store.Schema();

		// A page not saved yet comes back empty.
		public XmlElement Page(string id)
		{
			string f = F("pages/" + Store.Safe(id) + ".xml");
			if (File.Exists(f)) return Store.Load(f, true);
			var e = new XmlDocument().CreateElement("page");
			e.SetAttribute("id", id);
			return e;
		}

		public void SavePage(XmlElement page) => Store.Save(page, F("pages/" + Store.Safe(page.GetAttribute("id")) + ".xml"));

		public string[] Files(string dir, string pattern)
		{
			string d = F(Store.Safe(dir));
			if (pattern.Contains('/') || pattern.Contains('\\') || pattern.Contains("..")) throw new Exception("Ungültiges Muster");
			if (!Directory.Exists(d)) return new string[0];
			return Directory.GetFiles(d, pattern, new EnumerationOptions { MatchCasing = MatchCasing.CaseInsensitive })
				.Select(Path.GetFileName).Order(StringComparer.Ordinal).ToArray();
		}

		public XmlElement AllImages() => File.Exists(F("images.xml")) ? Store.Load(F("images.xml")) : UpdatePics();

		// <images><image url=".."><size id=".." exfilesize=".." filedate=".."/>..</image>..</images>;
		// filedate is the local write time without fractions or zone, as DateTime.Parse reads it.
		public XmlElement UpdatePics()
		{
			var d = new XmlDocument();
			var images = d.CreateElement("images");
			foreach (var pic in PicDirs.SelectMany(p => Files(p, "*")).Distinct().Order(StringComparer.Ordinal))
			{
				var im = (XmlElement)images.AppendChild(d.CreateElement("image"));
				im.SetAttribute("url", pic);
				foreach (var p in PicDirs)
				{
					var fi = new FileInfo(F(p + "/" + pic));
					if (!fi.Exists) continue;
					var s = (XmlElement)im.AppendChild(d.CreateElement("size"));
					s.SetAttribute("id", p);
					s.SetAttribute("exfilesize", fi.Length.ToString(CultureInfo.InvariantCulture));
					s.SetAttribute("filedate", fi.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
				}
			}
			Store.Save(images, F("images.xml"));
			return images;
		}

		public void Publish()
		{
			foreach (var f in Files("pages", "*.xml"))
				Store.Save(Store.Load(F("pages/" + f), true), F("published/" + f));
			Store.Save(Store.Load(F("toc.xml")), F("published/toc.xml"));
		}

		// A picture counts as used when any page file mentions its name (url/pic attributes included).
		public void DeleteUnused()
		{
			string text = string.Concat(Files("pages", "*.xml").Select(f => File.ReadAllText(F("pages/" + f))));
			foreach (var p in PicDirs)
				foreach (var pic in Files(p, "*"))
					if (!text.Contains(pic)) File.Delete(F(p + "/" + pic));
		}

		// Stored unchanged in every size folder (a real server would scale it).
		public void UploadPic(string name, byte[] data)
		{
			Store.Safe(name);
			foreach (var p in PicDirs)
			{
				Directory.CreateDirectory(F(p));
				File.WriteAllBytes(F(p + "/" + name), data);
			}
		}

		public void UploadFile(string name, byte[] data)
		{
			Store.Safe(name);
			if (!List("files").Contains(Path.GetExtension(name).TrimStart('.').ToLowerInvariant()))
				throw new Exception("Dateityp nicht erlaubt: " + name);
			Directory.CreateDirectory(F("Download"));
			File.WriteAllBytes(F("Download/" + name), data);
		}

		// The saved page as plain HTML: tag and class from the schema, pictures, links, downloads.
		public string Preview(string id)
		{
			if (string.IsNullOrEmpty(id) || id != Path.GetFileName(id) || !File.Exists(F("pages/" + id + ".xml"))) return null;
			var sb = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(id) + "</title>");
			sb.Append("<link rel=\"stylesheet\" href=\"" + WebUtility.HtmlEncode(x.GetAttribute("css")) + "\"></head>\n<body>");
			Html(Page(id), Schema(), sb);
			return sb.Append("</body></html>\n").ToString();
		}

		static void Html(XmlNode n, XmlElement schema, StringBuilder sb)
		{
			if (n is XmlCharacterData && n is not XmlComment) { sb.Append(WebUtility.HtmlEncode(n.Value)); return; }
			if (n is not XmlElement e) return;
			var s = schema.SelectSingleNode(".//element[@name='" + e.LocalName + "']") as XmlElement;
			string tag = s?.GetAttribute("tag") is { Length: > 0 } t ? t.ToLowerInvariant() : "div", cls = s?.GetAttribute("class");
			sb.Append('<').Append(tag);
			if (!string.IsNullOrEmpty(cls) && cls != "none") sb.Append(" class=\"").Append(WebUtility.HtmlEncode(cls)).Append('"');
			sb.Append('>');
			var hopt = s?.SelectSingleNode(".//hoptions") as XmlElement;
			string href = e.GetAttribute("href"), page = e.GetAttribute("link") + e.GetAttribute("ilink"), url = e.GetAttribute("url");
			if (hopt != null && url + e.GetAttribute("pic") is { Length: > 0 } pic)
			{
				string dir = hopt.GetAttribute(e.GetAttribute("size") == "small" ? "small" : "large");
				sb.Append($"<img src=\"{WebUtility.HtmlEncode(dir + "/" + pic)}\" alt=\"{WebUtility.HtmlEncode(e.GetAttribute("alt"))}\">");
			}
			else if (url != "") href = "Download/" + url;
			if (page != "") href = "preview.aspx?name=" + Uri.EscapeDataString(page);
			if (href != "") sb.Append("<a href=\"").Append(WebUtility.HtmlEncode(href)).Append("\">");
			foreach (XmlNode c in e.ChildNodes) Html(c, schema, sb);
			if (href != "") sb.Append("</a>");
			sb.Append("</").Append(tag).Append('>');
		}
	}
}
