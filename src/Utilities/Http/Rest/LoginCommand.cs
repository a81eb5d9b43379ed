/*
 * Logs in by GET with HTTP Basic credentials and keeps the whole response body as Token.
 * Parameters stays empty, so the base class's debug log line carries no user name or password.
 */
using ReportTool.Enums;
using System;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Text;

namespace ReportTool.Utilities.Http.Rest
{
  public class LoginCommand : AbstractHttp
  {
    protected enum ServletEnum
    {
      [EnumString("/servlet/Login")]
      Login,
    }

    protected ServletEnum Servlet { get; set; }
    protected string User { get; set; }
    protected string Password { get; set; }
    public string Token { get; private set; }

    protected LoginCommand()
    {
    }

    public LoginCommand(string user, string password)
      : this()
    {
      Servlet = ServletEnum.Login;
      User = user;
      Password = password;
    }

    protected override HttpWebRequest CreateRequest(IPAddress ipAddress)
    {
      var req = (HttpWebRequest)WebRequest.Create(GetUrl(ipAddress));
      req.Method = "GET";
      req.ContentType = "plain/text";
      req.ProtocolVersion = HttpVersion.Version11;
      req.KeepAlive = false;
      req.Timeout = 30000;
      req.Proxy = null;
      // The cache is bypassed so each call reaches the server.
      req.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
      // The credentials are "user:password", encoded in ISO-8859-1 and then as Base64.
      req.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(User + ":" + Password));
      return req;
    }

    protected override void HoldResponse(Stream response, string charSet)
    {
      using (var reader = new StreamReader(response, Encoding.GetEncoding(charSet)))
      {
        // Token is the raw body text, with no trimming of whitespace or line ends.
        Token = reader.ReadToEnd();
      }
    }

    private string GetUrl(IPAddress ipAddress)
    {
      string protocol = Constants.IsHttp ? "http" : "https";
      return $"{protocol}://{ipAddress}{Servlet.GetString()}";
    }
  }
}
