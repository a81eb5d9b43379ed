/*
 * Downloads a generated file by its id and saves the response body as a zip file named after that
 * id in a given directory. The constructor sends the id as the file_id parameter, and HoldResponse
 * replaces any earlier file of that name and streams the body into it. Cancel raises a flag before
 * passing on to the base cancel, so the file left by an interrupted copy can be removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace ReportTool.Utilities.Http.Rest
{
    public class GeneratedFileDownload : AbstractHttpServlet
    {
        private string DirPath { get; set; }
        private string FileId { get; set; }
        private bool Canceled { get; set; }
        public string ZipFileName { get; private set; }

        private GeneratedFileDownload(string token)
            : base(token)
        {
            Canceled = false;
            this.Servlet = ServletEnum.FileDownload;
        }

        public GeneratedFileDownload(string token, string fileId, string dirPath)
            : this(token)
        {
            DirPath = dirPath;
            FileId = fileId;
            this.Parameters.Add("file_id", fileId);
        }

        protected override void HoldResponse(Stream response, string charSet)
        {
            ZipFileName = FileId + ".zip";
            // DirPath is joined by plain concatenation, so it must end with a directory separator
            // for the file to land inside that directory.
            if (File.Exists(DirPath + ZipFileName))
            {
                File.Delete(DirPath + ZipFileName);
            }
            try
            {
                using (FileStream fileStream = File.Create(DirPath + ZipFileName))
                {
                    response.CopyTo(fileStream);
                    fileStream.Close();
                }
            }
            finally
            {
                // A cancel that arrives while the body is being copied makes the copy throw or
                // leaves a partial file, so it is removed here once the copy ends either way.
                if (Canceled && File.Exists(DirPath + ZipFileName))
                {
                    File.Delete(DirPath + ZipFileName);
                }
            }
        }

        public override string ToString()
        {
            List<String> stringList = new List<string>();
            // Path details are listed only once the request has succeeded.
            if (StatusCode == (int)HttpStatusCode.OK)
            {
                stringList.Add(string.Format("{0}={1}", "DirPath", DirPath));
                stringList.Add(string.Format("{0}={1}", "FileId", FileId));
            }
            return string.Format("( {0} ) -> ( {1} )", base.ToString(), string.Join(", ", stringList.ToArray()));
        }

        public override void Cancel()
        {
            // The flag is set before the base cancel so that HoldResponse already sees it when the
            // interrupted copy ends.
            Canceled = true;
            base.Cancel();
        }
    }
}
