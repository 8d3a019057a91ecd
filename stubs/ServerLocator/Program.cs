//Stand-in for the Brivodex Server Locator: answers the client's SOAP calls from the table in its arguments.
//Arguments: PORT LIBRARYPORT [VERSION=PORT ...]
using System;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;

const String ns = "http://tempuri.org/";
var servers = args.Skip(2).Select(a => a.Split('=')).ToDictionary(p => Version.Parse(p[0]), p => Int32.Parse(p[1]));
var listener = new HttpListener();
listener.Prefixes.Add($"http://localhost:{args[0]}/ServerLocator/IServerLocator/");
listener.Start();
Console.WriteLine($"Server Locator listening on port {args[0]}");
while (true)
{
    var context = listener.GetContext();
    var operation = context.Request.Headers["SOAPAction"].Trim('"').Split('/').Last();
    var name = XmlConvert.EncodeLocalName(operation);
    var productVersion = XDocument.Load(context.Request.InputStream).Descendants(XName.Get("productVersion", ns)).FirstOrDefault()?.Value;
    var (type, result) = operation switch
    {
        "GetServerPortNumber(System.String)" => (typeof(Nullable<Int32>), Version.TryParse(productVersion, out var v) && servers.TryGetValue(v, out var p) ? p : (Object)null),
        "GetLibraryServerPortNumber()" => (typeof(Nullable<Int32>), Int32.Parse(args[1])),
        _ => (typeof(Version[]), servers.Keys.ToArray())
    };
    context.Response.ContentType = "text/xml; charset=utf-8";
    using (var writer = XmlWriter.Create(context.Response.OutputStream))
    {
        writer.WriteStartElement("s", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
        writer.WriteStartElement("s", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
        writer.WriteStartElement(name + "Response", ns);
        new DataContractSerializer(type, name + "Result", ns).WriteObject(writer, result);
    }
    context.Response.Close();
}
