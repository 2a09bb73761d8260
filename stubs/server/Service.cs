// Stand-in for the Eddie web service (Service.asmx): the SOAP operations and types that the
// program's proxy (src/WebService.cs) calls, on the wire as an ASMX service writes them.
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;

namespace EddieServer
{
	[ServiceContract(Namespace = NS)]
	public class Service
	{
		public const string NS = "http://tempuri.org/";
		readonly Store store;
		readonly HttpContext ctx;

		public Service(Store store, IHttpContextAccessor acc) { this.store = store; ctx = acc.HttpContext; }

		XmlNode Envelope(string path) => (ctx.Items["soap"] as XmlDocument)?.SelectSingleNode("/*/*[local-name()='" + path);

		// The site named by the SiteHeader of the current request.
		Site Web => store.Site(Envelope("Header']/*[local-name()='SiteHeader']/*[local-name()='Web']/*[local-name()='Name']")?.InnerText)
			?? throw new Exception("SiteHeader fehlt oder Web unbekannt");

		// An XmlElement parameter as sent, whitespace included.
		XmlElement Raw(string param, XmlElement parsed) => Envelope("Body']/*/*[local-name()='" + param + "']/*") as XmlElement ?? parsed;

		[OperationContract(Action = NS + "GetAllowedWebs")]
		public ConfigurationWeb[] GetAllowedWebs(string user, string pwd) =>
			store.Sites().Where(s => s.Check(user, pwd)).Select(s => s.Conf(ctx)).ToArray();

		[OperationContract(Action = NS + "GetSiteHeader")]
		public SiteHeader GetSiteHeader(string web, string user, string pwd)
		{
			var s = store.Site(web);
			if (s == null || !s.Check(user, pwd)) throw new Exception("Keine Berechtigung");
			return new SiteHeader { Web = s.Conf(ctx) };
		}

		[OperationContract(Action = NS + "GetSchema")]
		public XmlElement GetSchema() => Web.Schema();

		[OperationContract(Action = NS + "GetToc")]
		public XmlElement GetToc() => Store.Load(Web.F("toc.xml"));

		[OperationContract(Action = NS + "GetPage")]
		public XmlElement GetPage(string id) => Web.Page(id);

		[OperationContract(Action = NS + "SavePage")]
		public void SavePage(XmlElement page) => Web.SavePage(Raw("page", page));

		[OperationContract(Action = NS + "SaveToc")]
		public void SaveToc(XmlElement toc) => Store.Save(Raw("toc", toc), Web.F("toc.xml"));

		[OperationContract(Action = NS + "GetImages")]
		public string[] GetImages(string dir, string pattern) => Web.Files(dir, pattern);

		[OperationContract(Action = NS + "GetAllImages")]
		public XmlElement GetAllImages() => Web.AllImages();

		[OperationContract(Action = NS + "UpdatePics")]
		public void UpdatePics() => Web.UpdatePics();

		[OperationContract(Action = NS + "Publish")]
		public void Publish() => Web.Publish();

		[OperationContract(Action = NS + "DeleteAllUnusedImages")]
		public void DeleteAllUnusedImages() => Web.DeleteUnused();

		[OperationContract(Action = NS + "UploadPic")]
		public void UploadPic(string name, byte[] data) => Web.UploadPic(name, data);

		[OperationContract(Action = NS + "UploadFile")]
		public void UploadFile(string name, byte[] data) => Web.UploadFile(name, data);
	}

	[XmlType(Namespace = Service.NS)]
	[XmlRoot(Namespace = Service.NS, IsNullable = false)]
	public class SiteHeader
	{
		public ConfigurationWeb Web;
	}

	[XmlType(Namespace = Service.NS)]
	public class ConfigurationWeb
	{
		public string Name;
		public string WebBase;
		public string CssFile;
		[XmlArrayItem("User", IsNullable = false)]
		public ConfigurationWebUser[] Users;
		[XmlArrayItem("File", IsNullable = false)]
		public ArrayOfConfigurationWebFileFile[] Files;
		[XmlArrayItem("PicDir", IsNullable = false)]
		public ConfigurationWebPicDir[] PicDirs;
	}

	[XmlType(AnonymousType = true, Namespace = Service.NS)]
	public class ConfigurationWebUser
	{
		[XmlAttribute] public string name;
		[XmlAttribute] public bool debug;
		[XmlAttribute] public bool publish;
		[XmlAttribute] public bool uppics;
		[XmlAttribute] public bool deletepics;
		[XmlAttribute] public bool upfile;
	}

	[XmlType(AnonymousType = true, Namespace = Service.NS)]
	public class ArrayOfConfigurationWebFileFile
	{
		[XmlAttribute] public string ext;
	}

	[XmlType(AnonymousType = true, Namespace = Service.NS)]
	public class ConfigurationWebPicDir
	{
		[XmlAttribute] public string dir;
	}
}
