/*
 * Base for one-shot HTTP calls whose outcome is read back from properties rather than returned.
 * SendRequest builds the request through the subclass's CreateRequest on the calling thread, then
 * completes it asynchronously. The callback hands a 200 response body to HoldResponse, records the
 * status or the failure, and logs a summary that includes ToString. Subclasses fill Parameters for
 * that summary and keep their parsed results in their own properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace ReportTool.Utilities.Http
{
  public abstract class AbstractHttp
  {
    /// <summary>
    /// Stays 0 until a response or a protocol error arrives, so 0 means the call is pending or
    /// failed without a status.
    /// </summary>
    public int StatusCode { get; protected set; }
    public Exception Exception { get; private set; }
    protected Dictionary<string, string> Parameters { get; private set; }
    private HttpWebRequest Request;

    protected AbstractHttp()
    {
      StatusCode = 0;
      Parameters = new Dictionary<string, string>();
    }

    protected abstract HttpWebRequest CreateRequest(IPAddress ipAddress);
    protected abstract void HoldResponse(Stream response, string charSet);

    public void SendRequest(IPAddress ipAddress)
    {
      Request = CreateRequest(ipAddress);
      // Runs on a thread-pool thread, so StatusCode, Exception and subclass results are written
      // there, not on the caller's thread.
      Request.BeginGetResponse((asyncResult) =>
      {
        try
        {
          var req = (HttpWebRequest)asyncResult.AsyncState;
          using (var res = (HttpWebResponse)req.EndGetResponse(asyncResult))
          {
            if (res.StatusCode == HttpStatusCode.OK)
            {
              var charSet = res.CharacterSet;
              if (string.IsNullOrEmpty(charSet))
              {
                charSet = "UTF-8";
              }
              HoldResponse(res.GetResponseStream(), charSet);
            }
            // Set after HoldResponse, so an exception while parsing the body leaves it at 0.
            StatusCode = (int)res.StatusCode;
          }
        }
        catch (WebException webex)
        {
          // HTTP error statuses are kept as StatusCode, not as Exception.
          if (webex.Status == WebExceptionStatus.ProtocolError)
          {
            StatusCode = (int)((HttpWebResponse)webex.Response).StatusCode;
            webex.Response.Close();
          }
          else
          {
            Exception = webex;
          }
        }
        catch (Exception ex)
        {
          Exception = ex;
        }
        finally
        {
          LogUtility.GetInstance().Write(LogUtility.LogTypeEnum.Debug,
            $"{Request.RequestUri.OriginalString}, {GetType().Name}, {Request.Method}, {StatusCode}, {ToString()}");
        }
      }, Request);
    }

    /// <summary>
    /// Aborting makes the pending callback see a WebException that is not a protocol error, so it
    /// is stored in Exception.
    /// </summary>
    public virtual void Cancel()
    {
      if (Request != null)
      {
        Request.Abort();
      }
    }

    public override string ToString()
    {
      var parameters = new List<string>();
      foreach (var param in Parameters)
      {
        parameters.Add($"{param.Key}={param.Value}");
      }
      return string.Join(", ", parameters.ToArray());
    }
  }
}
