// Stand-in for the Eddie web service (Service.asmx) and the web site behind it: a SOAP 1.1
// document/literal endpoint (SoapCore, XmlSerializer) plus static files, working on the files of
// a data folder. Start: dotnet run --project stubs/server -- --urls http://127.0.0.1:5080 [--data DIR]
// DIR (or env EDDIE_DATA) is filled with a copy of sample/ when it has no sites.xml yet.
using System.ServiceModel;
using System.Xml;
using Microsoft.Extensions.FileProviders;
using SoapCore;
using EddieServer;

var builder = WebApplication.CreateBuilder(args);
string data = Path.GetFullPath(builder.Configuration["data"] ?? Environment.GetEnvironmentVariable("EDDIE_DATA")
	?? Path.Combine(Path.GetTempPath(), "eddie-server-data"));
if (!File.Exists(Path.Combine(data, "sites.xml")))
	Store.CopyDir(Path.Combine(AppContext.BaseDirectory, "sample"), data);
Console.WriteLine("Daten: " + data);

builder.Services.AddSoapCore();
builder.Services.AddHttpContextAccessor();
builder.Services.AddSingleton(new Store(data));
builder.Services.AddScoped<Service>();
var app = builder.Build();

// SoapCore does not hand the SOAP header to the service, and its reader drops whitespace-only text
// in XmlElement parameters: keep the request envelope as sent for the service (Service.Envelope).
app.Use(async (ctx, next) =>
{
	if (HttpMethods.IsPost(ctx.Request.Method) && ctx.Request.Path.Equals("/Service.asmx", StringComparison.OrdinalIgnoreCase))
	{
		ctx.Request.EnableBuffering();
		try
		{
			var doc = new XmlDocument { PreserveWhitespace = true };
			doc.LoadXml(await new StreamReader(ctx.Request.Body, leaveOpen: true).ReadToEndAsync());
			ctx.Items["soap"] = doc;
		}
		catch (XmlException) { }
		ctx.Request.Body.Position = 0;
	}
	await next();
});

((IApplicationBuilder)app).UseSoapEndpoint<Service>(o =>
{
	o.Path = "/Service.asmx";
	o.EncoderOptions = new[] { new SoapEncoderOptions() };
	o.SoapSerializer = SoapSerializer.XmlSerializer;
	o.IndentXml = false; // indenting would add whitespace to the pages' mixed content
});

var types = new Microsoft.AspNetCore.StaticFiles.FileExtensionContentTypeProvider();
app.UseStaticFiles(new StaticFileOptions { RequestPath = "/icons", FileProvider = new PhysicalFileProvider(Path.Combine(data, "icons")), ContentTypeProvider = types });
app.UseStaticFiles(new StaticFileOptions { RequestPath = "/webs", FileProvider = new PhysicalFileProvider(Path.Combine(data, "webs")), ContentTypeProvider = types });
app.MapGet("/webs/{web}/preview.aspx", (string web, string name, Store store) =>
	store.Preview(web, name) is string html ? Results.Content(html, "text/html; charset=utf-8") : Results.NotFound());
app.Run();
