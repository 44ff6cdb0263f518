using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace WebUpdateClient.ws_update
{
    /// <summary>
    /// Client of the update web service (SOAP 1.1): the list of the files of a version and each file,
    /// GZip-compressed. The caller sets Url.
    /// </summary>
    [WebServiceBinding(Name = "UpdateSoap", Namespace = "http://tempuri.org/")]
    public class Update : SoapHttpClientProtocol
    {
        /// <summary>The files of the version: each with its path below the program folder (leading '\') and its time (UTC); no bytes.</summary>
        [SoapDocumentMethod("http://tempuri.org/GetAllUpdateInfosCompressed", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public UpdateInfos[] GetAllUpdateInfosCompressed(string version)
        {
            return (UpdateInfos[])Invoke("GetAllUpdateInfosCompressed", new object[] { version })[0];
        }

        /// <summary>One file of the version (filepath with '/'), its bytes GZip-compressed in bin.</summary>
        [SoapDocumentMethod("http://tempuri.org/GetFileCompressed", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public UpdateInfos GetFileCompressed(string version, string filepath)
        {
            return (UpdateInfos)Invoke("GetFileCompressed", new object[] { version, filepath })[0];
        }
    }

    [XmlType(Namespace = "http://tempuri.org/")]
    public class UpdateInfos
    {
        public string filepath;
        public DateTime time;
        public byte[] bin;
    }
}
