// Stand-in for the update web service that WebUpdateClient.exe calls through ws_update.Update: a SOAP 1.1
// service on HttpListener, at http://127.0.0.1:<port>/, serving the files of one folder as the program's
// files. GetAllUpdateInfosCompressed lists them (path below the folder with a leading '\', last write
// time in UTC); GetFileCompressed returns one with its bytes GZip-compressed. The folder holds the one
// version served: the version the client names is not looked at.
// usage: UpdateServer.exe <port> <folder>
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Xml;

namespace UpdateServer
{
    static class Program
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Service = "http://tempuri.org/";
        static string folder;

        static void Main(string[] args)
        {
            folder = Path.GetFullPath(args[1]).TrimEnd('/', '\\');
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
        }

        // Reads the call from the request's SOAP body and writes the answer, or a SOAP fault with status 500.
        static void Answer(HttpListenerContext context)
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("soap", Soap);
            XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);

            MemoryStream body = new MemoryStream();
            XmlWriter w = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
            w.WriteStartElement("soap", "Envelope", Soap);
            w.WriteStartElement("soap", "Body", Soap);
            try
            {
                if (call.LocalName == "GetAllUpdateInfosCompressed")
                {
                    w.WriteStartElement("GetAllUpdateInfosCompressedResponse", Service);
                    w.WriteStartElement("GetAllUpdateInfosCompressedResult", Service);
                    foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                        WriteUpdateInfos(w, "UpdateInfos", file, false);
                }
                else if (call.LocalName == "GetFileCompressed")
                {
                    string file = Path.GetFullPath(folder + "/" + call["filepath", Service].InnerText);
                    if (!file.StartsWith(folder + "/") || !File.Exists(file))
                        throw new FileNotFoundException("no such file in the update folder", call["filepath", Service].InnerText);
                    w.WriteStartElement("GetFileCompressedResponse", Service);
                    WriteUpdateInfos(w, "GetFileCompressedResult", file, true);
                }
                else
                    throw new NotSupportedException(call.LocalName);
                context.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                w.WriteStartElement("soap", "Fault", Soap);
                w.WriteElementString("faultcode", "soap:Server");
                w.WriteElementString("faultstring", ex.Message);
                context.Response.StatusCode = 500;
            }
            w.WriteEndDocument();
            w.Flush();

            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            body.WriteTo(context.Response.OutputStream);
            context.Response.Close();
        }

        static void WriteUpdateInfos(XmlWriter w, string element, string file, bool withBytes)
        {
            w.WriteStartElement(element, Service);
            w.WriteElementString("filepath", Service, file.Substring(folder.Length).Replace('/', '\\'));
            w.WriteElementString("time", Service, XmlConvert.ToString(File.GetLastWriteTimeUtc(file), XmlDateTimeSerializationMode.Unspecified));
            if (withBytes)
            {
                MemoryStream packed = new MemoryStream();
                using (GZipStream zip = new GZipStream(packed, CompressionMode.Compress))
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    zip.Write(bytes, 0, bytes.Length);
                }
                w.WriteElementString("bin", Service, Convert.ToBase64String(packed.ToArray()));
            }
            w.WriteEndElement();
        }
    }
}
