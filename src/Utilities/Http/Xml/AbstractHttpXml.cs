/*
 * Base for requests that POST an XML document with a bearer token and read an XML reply. Subclass
 * constructors build XmlDocument, and CreateRequest writes it into the request stream. The reply
 * is decoded with the response charset, defaulting to UTF-8, and is passed as one string to the
 * abstract HoldResponse(string).
 */
using ReportTool.Enums;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace ReportTool.Utilities.Http.Xml
{
  public abstract class AbstractHttpXml : AbstractHttp
  {
    protected enum ServletEnum
    {
      [EnumString("/servlet/MIMEReceiveServlet")]
      OpenDuet,

      [EnumString("/servlet/ApportionServlet")]
      Apportion,

      [EnumString("/servlet/AdvancedWebServlet")]
      WebUserAuth,
    }

    protected ServletEnum Servlet { get; set; }
    protected string Token { get; set; }
    protected XmlDocument XmlDocument { get; private set; }

    protected AbstractHttpXml(string token)
    {
      Token = token;
      XmlDocument = new XmlDocument();
    }

    protected override HttpWebRequest CreateRequest(IPAddress ipAddress)
    {
      var req = (HttpWebRequest)WebRequest.Create(GetUrl(ipAddress));
      req.Method = "POST";
      req.ContentType = "text/xml";
      req.ProtocolVersion = HttpVersion.Version11;
      req.KeepAlive = false;
      req.Timeout = 30000;
      req.Proxy = null;
      req.Headers["Authorization"] = "Bearer " + Token;
      // Writing the body here opens the request stream on the caller's thread, so connection
      // failures surface from SendRequest rather than in Exception.
      using (var writer = new StreamWriter(req.GetRequestStream(), new UTF8Encoding(false)))
      {
        XmlDocument.Save(writer);
      }
      return req;
    }

    protected override void HoldResponse(Stream response, string charSet)
    {
      // An unknown charset name makes GetEncoding throw, and the base callback records that in
      // Exception.
      using (var reader = new StreamReader(response, Encoding.GetEncoding(charSet)))
      {
        HoldResponse(reader.ReadToEnd());
      }
    }

    protected abstract void HoldResponse(string responseText);

    private string GetUrl(IPAddress ipAddress)
    {
      string protocol = Constants.IsHttp ? "http" : "https";
      return $"{protocol}://{ipAddress}{Servlet.GetString()}";
    }
  }
}
