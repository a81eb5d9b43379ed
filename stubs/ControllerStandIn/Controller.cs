// コントローラ（装置）の代役です。本物の装置ではありません。
// 答えはすべて、起動時の引数、受け付けた要求、それまでの状態（トークン、生成したファイル）から作ります。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;

namespace ControllerStandIn
{
    /// <summary>
    /// 代役のコントローラ：アカウント、システムデータ、CSV データフォルダと、発行したトークン・生成したファイル
    /// </summary>
    internal class Controller
    {
        private const string PasswordChars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        private readonly string _User, _Password, _SerialNo, _Model, _Version, _UseMnet, _DataFolder;
        private readonly HashSet<string> _Tokens = new HashSet<string>();
        private readonly Dictionary<string, byte[]> _Files = new Dictionary<string, byte[]>();

        public Controller(string user, string password, string serialNo, string model, string version, string useMnet, string dataFolder)
        {
            _User = user;
            _Password = password;
            _SerialNo = serialNo;
            _Model = model;
            _Version = version;
            _UseMnet = useMnet;
            _DataFolder = dataFolder;
        }

        /// <summary>
        /// 要求に答える
        /// </summary>
        public void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            var body = new byte[0];
            try
            {
                var path = request.Url.AbsolutePath;
                if (path == "/servlet/Login")
                {
                    body = Login(request.Headers["Authorization"]) ?? body;
                    response.StatusCode = body.Length > 0 ? (int)HttpStatusCode.OK : (int)HttpStatusCode.Unauthorized;
                }
                else if (!_Tokens.Any(token => request.Headers["Authorization"] == "Bearer " + token))
                {
                    response.StatusCode = (int)HttpStatusCode.Unauthorized;
                }
                else
                {
                    var text = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                    switch (path)
                    {
                        case "/servlet/AdvancedWebServlet":
                        case "/servlet/MIMEReceiveServlet":
                            body = Encoding.UTF8.GetBytes(XmlAnswer(text));
                            response.ContentType = "text/xml; charset=UTF-8";
                            break;
                        case "/servlet/OperatingDataCsvGenerationRequestServlet":
                            body = Generate(HttpUtility.ParseQueryString(text));
                            response.ContentType = "application/json; charset=UTF-8";
                            break;
                        case "/servlet/GeneratedFileDownloadServlet":
                            body = _Files[HttpUtility.ParseQueryString(text)["file_id"]];
                            response.ContentType = "application/zip";
                            break;
                        case "/servlet/CancelFileGeneration":
                            _Files.Remove(HttpUtility.ParseQueryString(text)["file_id"]);
                            break;
                        default:
                            response.StatusCode = (int)HttpStatusCode.NotFound;
                            break;
                    }
                }
            }
            catch (Exception ex) when (ex is KeyNotFoundException || ex is ArgumentNullException || ex is FormatException || ex is XmlException)
            {
                response.StatusCode = (int)HttpStatusCode.BadRequest;
            }
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        /// <summary>
        /// Basic 認証のアカウントが合えば新しいトークンを返す（合わなければ null）
        /// </summary>
        private byte[] Login(string authorization)
        {
            var account = Encoding.GetEncoding("ISO-8859-1").GetBytes(_User + ":" + _Password);
            if (authorization != "Basic " + Convert.ToBase64String(account))
            {
                return null;
            }
            var token = Guid.NewGuid().ToString("N");
            _Tokens.Add(token);
            return Encoding.UTF8.GetBytes(token);
        }

        /// <summary>
        /// getRequest の DatabaseManager の各要素の "*" の属性を埋めて getResponse を返す
        /// </summary>
        private string XmlAnswer(string text)
        {
            var doc = new XmlDocument();
            doc.LoadXml(text);
            var command = doc.SelectSingleNode("/Packet/Command");
            if (command == null || command.InnerText != "getRequest")
            {
                throw new FormatException();
            }
            command.InnerText = "getResponse";
            foreach (XmlElement element in doc.SelectNodes("/Packet/DatabaseManager/*"))
            {
                foreach (XmlAttribute attribute in element.Attributes)
                {
                    if (attribute.Value == "*")
                    {
                        attribute.Value = GetValue(element, attribute.Name) ?? attribute.Value;
                    }
                }
            }
            return doc.OuterXml;
        }

        /// <summary>
        /// 要素と属性の名前から値を得る（知らないものは null）
        /// </summary>
        private string GetValue(XmlElement element, string name)
        {
            switch (element.Name + "." + name)
            {
                case "WebUserAuth.UserCategory":
                    var key = int.Parse(element.GetAttribute("PasswordKey"), CultureInfo.InvariantCulture);
                    var valid = element.GetAttribute("User") == _User && Decrypt(element.GetAttribute("Password"), key) == _Password;
                    return valid ? "Administrator" : "None";
                case "SystemData.Number":
                    return _SerialNo;
                case "SystemData.Version":
                case "ISTool.RToolVersion":
                    return _Version;
                case "SystemData.Model":
                    return _Model;
                case "SystemData.UseMnet":
                    return _UseMnet;
                case "FileGenerationStatus.ProcessState":
                    return "DONE";
                case "FileGenerationStatus.Result":
                    return _Files.ContainsKey(element.GetAttribute("FileID")) ? "SUCCESS" : "ERROR";
                default:
                    return null;
            }
        }

        /// <summary>
        /// ユーザ認証のパスワード（キーで文字をずらし、ダミー文字を挿入したもの）を元に戻す
        /// </summary>
        private static string Decrypt(string cipher, int key)
        {
            int pos = key % 10;
            int shift = Math.Abs(((key / 10000) % 10 + (key / 1000) % 10) % 10 - ((key / 100) % 10 + (key / 10) % 10) % 10);
            int length = cipher.Length - shift;
            if (length < 0)
            {
                return null;
            }
            cipher = length < pos ? cipher.Substring(0, length) : cipher.Remove(pos - 1, shift);
            var plain = new StringBuilder();
            int previous = 0;
            foreach (var c in cipher)
            {
                int value = PasswordChars.IndexOf(c) + 1;
                int index = ((value - shift - previous) % 62 + 62) % 62;
                plain.Append(PasswordChars[(index + 61) % 62]);
                previous = value;
            }
            return plain.ToString();
        }

        /// <summary>
        /// データフォルダの &lt;yyyy-MM-dd&gt;\*.csv のうち start_date～end_date の日のものを zip にして、その file_id を返す
        /// </summary>
        private byte[] Generate(System.Collections.Specialized.NameValueCollection form)
        {
            var start = DateTime.ParseExact(form["start_date"], "yyyy/MM/dd", CultureInfo.InvariantCulture);
            var end = DateTime.ParseExact(form["end_date"], "yyyy/MM/dd", CultureInfo.InvariantCulture);
            using (var memory = new MemoryStream())
            {
                using (var zip = new ZipArchive(memory, ZipArchiveMode.Create))
                {
                    foreach (var folder in Directory.GetDirectories(_DataFolder))
                    {
                        DateTime date;
                        var name = Path.GetFileName(folder);
                        if (!DateTime.TryParseExact(name, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) || date < start || end < date)
                        {
                            continue;
                        }
                        foreach (var file in Directory.GetFiles(folder, "*.csv"))
                        {
                            // EnergyManagement_5MIN_*（IC の5分値）は EnergyManagement2、それ以外は EnergyManagementRef
                            var fileName = Path.GetFileName(file);
                            var csvType = fileName.StartsWith("EnergyManagement_") ? "EnergyManagement2" : "EnergyManagementRef";
                            zip.CreateEntryFromFile(file, string.Format("{0}/{1}_0001/{2}/{3}", csvType, _SerialNo, name, fileName));
                        }
                    }
                }
                var fileId = Guid.NewGuid().ToString("N");
                _Files[fileId] = memory.ToArray();
                return Encoding.UTF8.GetBytes("{\"file_id\":\"" + fileId + "\"}");
            }
        }
    }
}
