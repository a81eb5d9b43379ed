/*
 * Sends form-encoded POST requests with a bearer token to the path attached to the Servlet value.
 * CreateRequest writes Parameters into the body as key=value pairs before the response is awaited.
 */
using ReportTool.Enums;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace ReportTool.Utilities.Http.Rest
{
  public abstract class AbstractHttpServlet : AbstractHttp
  {
    protected enum ServletEnum
    {
      [EnumString("/servlet/OperatingDataCsvGenerationRequestServlet")]
      CsvGeneration,

      [EnumString("/servlet/GeneratedFileDownloadServlet")]
      FileDownload,

      [EnumString("/servlet/CancelFileGeneration")]
      CancelFile,
    }

    protected ServletEnum Servlet { get; set; }
    protected string Token { get; set; }

    protected AbstractHttpServlet(string token)
    {
      Token = token;
    }

    protected override HttpWebRequest CreateRequest(IPAddress ipAddress)
    {
      var req = (HttpWebRequest)WebRequest.Create(GetUrl(ipAddress));
      req.Method = "POST";
      req.ContentType = "application/x-www-form-urlencoded";
      req.ProtocolVersion = HttpVersion.Version11;
      req.Timeout = 30000;
      req.Proxy = null;
      req.Headers["Authorization"] = "Bearer " + Token;
      // The body is built in memory first so ContentLength is known before the request stream
      // opens. UTF8Encoding(false) writes no byte-order mark.
      using (var mem = new MemoryStream())
      using (var writer = new StreamWriter(mem, new UTF8Encoding(false)))
      {
        int count = 0;
        foreach (var key in Parameters.Keys)
        {
          count++;
          // Only values are URL-encoded, e.g. file_id "a b" becomes file_id=a+b. The & goes
          // between pairs, never after the last one.
          writer.Write($"{key}={HttpUtility.UrlEncode(Parameters[key])}");
          if (Parameters.Count > count)
          {
            writer.Write("&");
          }
        }
        writer.Flush();
        req.ContentLength = mem.Length;

        // Opening this stream can throw on the thread that called SendRequest, outside the
        // callback's catch blocks.
        var reqStream = req.GetRequestStream();
        reqStream.Write(mem.ToArray(), 0, (int)mem.Length);
        reqStream.Close();
      }

      return req;
    }

    private string GetUrl(IPAddress ipAddress)
    {
      string protocol = Constants.IsHttp ? "http" : "https";
      return $"{protocol}://{ipAddress}{Servlet.GetString()}";
    }
  }
}
