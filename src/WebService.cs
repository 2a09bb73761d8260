//------------------------------------------------------------------------------
// Proxy of the Eddie web service (Service.asmx), in the form wsdl.exe writes, with the members
// the program calls.
//------------------------------------------------------------------------------
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Eddie.WebService
{
    [WebServiceBinding(Name = "ServiceSoap", Namespace = Service.NS)]
    public partial class Service : SoapHttpClientProtocol
    {
        /// <summary>
        /// NS is the namespace of every request, response and data type, and each SOAPAction is NS
        /// followed by the method name, e.g. NS plus "GetToc".
        /// </summary>
        public const string NS = "http://tempuri.org/";

        /// <summary>
        /// Methods marked with [SoapHeader("SiteHeaderValue")] send this field as a SOAP header;
        /// GetAllowedWebs and GetSiteHeader carry no header and take the credentials as arguments.
        /// </summary>
        public SiteHeader SiteHeaderValue;

        [SoapDocumentMethod(NS + "GetAllowedWebs", RequestNamespace = NS, ResponseNamespace = NS)]
        public ConfigurationWeb[] GetAllowedWebs(string user, string pwd)
        {
            // Invoke looks up the method's serialization data by the name given, so the string
            // must match the C# method name. The arguments go in parameter order, and element 0 of
            // the result array is the return value.
            return (ConfigurationWeb[])this.Invoke("GetAllowedWebs", new object[] { user, pwd })[0];
        }

        [SoapDocumentMethod(NS + "GetSiteHeader", RequestNamespace = NS, ResponseNamespace = NS)]
        public SiteHeader GetSiteHeader(string web, string user, string pwd)
        {
            // The result has the type of SiteHeaderValue, so it can be stored there for the calls
            // that carry the header.
            return (SiteHeader)this.Invoke("GetSiteHeader", new object[] { web, user, pwd })[0];
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "GetSchema", RequestNamespace = NS, ResponseNamespace = NS)]
        public XmlElement GetSchema()
        {
            // Methods without parameters pass an empty array; the array length must match the
            // parameter count.
            return (XmlElement)this.Invoke("GetSchema", new object[0])[0];
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "GetToc", RequestNamespace = NS, ResponseNamespace = NS)]
        public XmlElement GetToc()
        {
            return (XmlElement)this.Invoke("GetToc", new object[0])[0];
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "GetPage", RequestNamespace = NS, ResponseNamespace = NS)]
        public XmlElement GetPage(string id)
        {
            return (XmlElement)this.Invoke("GetPage", new object[] { id })[0];
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "SavePage", RequestNamespace = NS, ResponseNamespace = NS)]
        public void SavePage(XmlElement page)
        {
            // For void methods the result of Invoke is not read; a SOAP fault still arrives as an
            // exception thrown by Invoke.
            this.Invoke("SavePage", new object[] { page });
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "SaveToc", RequestNamespace = NS, ResponseNamespace = NS)]
        public void SaveToc(XmlElement toc)
        {
            this.Invoke("SaveToc", new object[] { toc });
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "GetImages", RequestNamespace = NS, ResponseNamespace = NS)]
        public string[] GetImages(string dir, string pattern)
        {
            return (string[])this.Invoke("GetImages", new object[] { dir, pattern })[0];
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "GetAllImages", RequestNamespace = NS, ResponseNamespace = NS)]
        public XmlElement GetAllImages()
        {
            return (XmlElement)this.Invoke("GetAllImages", new object[0])[0];
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "UpdatePics", RequestNamespace = NS, ResponseNamespace = NS)]
        public void UpdatePics()
        {
            this.Invoke("UpdatePics", new object[0]);
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "Publish", RequestNamespace = NS, ResponseNamespace = NS)]
        public void Publish()
        {
            this.Invoke("Publish", new object[0]);
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "DeleteAllUnusedImages", RequestNamespace = NS, ResponseNamespace = NS)]
        public void DeleteAllUnusedImages()
        {
            this.Invoke("DeleteAllUnusedImages", new object[0]);
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "UploadPic", RequestNamespace = NS, ResponseNamespace = NS)]
        public void UploadPic(string name, byte[] data)
        {
            // The byte array travels Base64-encoded inside the SOAP body, so the whole file is
            // sent in one request.
            this.Invoke("UploadPic", new object[] { name, data });
        }

        [SoapHeader("SiteHeaderValue")]
        [SoapDocumentMethod(NS + "UploadFile", RequestNamespace = NS, ResponseNamespace = NS)]
        public void UploadFile(string name, byte[] data)
        {
            this.Invoke("UploadFile", new object[] { name, data });
        }
    }

    [XmlType(Namespace = Service.NS)]
    [XmlRoot(Namespace = Service.NS, IsNullable = false)]
    public partial class SiteHeader : SoapHeader
    {
        /// <summary>
        /// The whole ConfigurationWeb, with its users, files and picture folders, is serialized
        /// into the header of each call that carries it.
        /// </summary>
        public ConfigurationWeb Web;
    }

    [XmlType(Namespace = Service.NS)]
    public partial class ConfigurationWeb
    {
        public string Name;
        public string WebBase;
        public string CssFile;
        /// <summary>
        /// Each user is written as a User element inside a Users element; null entries are left out
        /// rather than written with a nil marker.
        /// </summary>
        [XmlArrayItem("User", IsNullable = false)]
        public ConfigurationWebUser[] Users;
        [XmlArrayItem("File", IsNullable = false)]
        public ArrayOfConfigurationWebFileFile[] Files;
        [XmlArrayItem("PicDir", IsNullable = false)]
        public ConfigurationWebPicDir[] PicDirs;
    }

    [XmlType(AnonymousType = true, Namespace = Service.NS)]
    public partial class ConfigurationWebUser
    {
        /// <summary>
        /// These fields are attributes of the User element, and the bools are written as "true" or
        /// "false".
        /// </summary>
        [XmlAttribute]
        public string name;
        [XmlAttribute]
        public bool debug;
        [XmlAttribute]
        public bool publish;
        [XmlAttribute]
        public bool uppics;
        [XmlAttribute]
        public bool deletepics;
        [XmlAttribute]
        public bool upfile;
    }

    [XmlType(AnonymousType = true, Namespace = Service.NS)]
    public partial class ArrayOfConfigurationWebFileFile
    {
        /// <summary>
        /// AnonymousType gives the class no named schema type, so its name never appears in the
        /// XML; the element name comes from the XmlArrayItem on Files.
        /// </summary>
        [XmlAttribute]
        public string ext;
    }

    [XmlType(AnonymousType = true, Namespace = Service.NS)]
    public partial class ConfigurationWebPicDir
    {
        /// <summary>
        /// dir is read from the dir attribute of each PicDir element.
        /// </summary>
        [XmlAttribute]
        public string dir;
    }
}
