/*
 * Asks the server to cancel generation of one file, whose id is sent as the file_id form field.
 * The response body is ignored, so success shows only through StatusCode, and ToString reports the
 * file id only for a 200.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace ReportTool.Utilities.Http.Rest
{
  public class CancelFileGeneration : AbstractHttpServlet
  {
    private string File_Id { get; set; }

    private CancelFileGeneration(string token)
      : base(token)
    {
      Servlet = ServletEnum.CancelFile;
    }

    public CancelFileGeneration(string token, string fileId)
      : this(token)
    {
      File_Id = fileId;
      Parameters.Add("file_id", fileId);
    }
    
    protected override void HoldResponse(Stream response, string charSet)
    {
    }

    public override string ToString()
    {
      var response = new List<string>();
      if (StatusCode == (int)HttpStatusCode.OK)
      {
        response.Add($"{nameof(File_Id)}={File_Id}");
      }
      return $"( {base.ToString()} ) -> ( {string.Join(", ", response.ToArray())} )";
    }
  }
}
