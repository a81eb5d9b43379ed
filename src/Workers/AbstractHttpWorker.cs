/*
 * Gives background workers one helper per controller request. Each helper builds the request
 * object, sends it through the private Send, and turns the reply into a bool plus out values. Send
 * polls until the request records a status code or an exception, and it cancels when a cancel is
 * pending and the call allows it. A failing helper leaves its message in ErrorMessage, while a
 * cancel sets e.Cancel instead. The login's session id feeds every later call, and the CSV
 * generation's file id feeds the status, cancel and download calls.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities.Http;
using ReportTool.Utilities.Http.Rest;
using ReportTool.Utilities.Http.Xml;
using static ReportTool.Utilities.Http.Rest.OperatingDataCsvGeneration;

namespace ReportTool.Workers
{
    /// <summary>
    /// コントローラへ HTTP 要求を送るバックグラウンド処理の基底クラス
    /// </summary>
    public abstract class AbstractHttpWorker : AbstractWorker
    {
        #region 要求
        /// <summary>
        /// ホスト名/IPアドレスから IPv4 アドレスを得る
        /// </summary>
        /// <param name="host">ホスト名/IPアドレス</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <returns>true:成功/false:失敗</returns>
        protected bool GetHostToIPAdress(string host, out IPAddress ipAddress)
        {
            ipAddress = null;
            // A SocketException from a failed lookup is swallowed, so it ends in the same host
            // error as a missing IPv4 address. Other exceptions, such as the one for a null host,
            // reach the caller.
            try
            {
                // Only the first IPv4 address is kept. A host that resolves only to IPv6 gives
                // null here, while a literal IPv4 address resolves to itself.
                ipAddress = Dns.GetHostAddresses(host).FirstOrDefault(address => address.AddressFamily == AddressFamily.InterNetwork);
            }
            catch (SocketException)
            {
            }
            if (ipAddress == null)
            {
                ErrorMessage = MessageEnum.E_GetHostError.GetMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// ログインしてトークンを得る
        /// </summary>
        protected bool SendLoginCommand(DoWorkEventArgs e, IPAddress ipAddress, ControllerSetting controller, out string sessionId)
        {
            var request = new LoginCommand(controller.UserName, controller.Password);
            sessionId = null;
            // Send has already set the communication error, and a 401 replaces it with the login
            // failure message. After a cancel no message is set; only e.Cancel marks the outcome.
            if (!Send(e, ipAddress, request, true))
            {
                // 401 はアカウントの誤り
                if (request.StatusCode == (int)HttpStatusCode.Unauthorized)
                {
                    ErrorMessage = MessageEnum.E_ControllerLoginFailure.GetMessage();
                }
                return false;
            }
            sessionId = request.Token;
            // A 200 response without a token still fails, with the token error.
            if (string.IsNullOrEmpty(sessionId))
            {
                ErrorMessage = MessageEnum.E_TokenError.GetMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// ユーザ認証を行う
        /// </summary>
        protected bool SendUserAuthXml(DoWorkEventArgs e, IPAddress ipAddress, ControllerSetting controller, string sessionId)
        {
            var request = new UserAuthXml(controller.UserName, controller.Password, sessionId);
            if (!Send(e, ipAddress, request, true))
            {
                return false;
            }
            // ユーザ種別が返らなければ認証の失敗
            if (request.UserCategory == UserAuthXml.UserCategoryEnum.None)
            {
                // A successful reply whose user category is None means the account was rejected,
                // so it gets the same message as a 401 at login.
                ErrorMessage = MessageEnum.E_ControllerLoginFailure.GetMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// システムデータを取得し、製造番号と M-NET 使用を確かめる
        /// </summary>
        protected bool SendSystemDataXml(DoWorkEventArgs e, IPAddress ipAddress, ControllerSetting controller, string sessionId)
        {
            // Passes the system from controller.GetAeEnum(ConfigurationEnum.None), so the M-NET
            // check runs only when that value lies between EXP1 and EXP8.
            return SendSystemDataXml(e, ipAddress, controller, controller.GetAeEnum(ConfigurationEnum.None), sessionId);
        }

        /// <summary>
        /// システムデータを取得し、製造番号と（系統なら）M-NET 使用を確かめる
        /// </summary>
        protected bool SendSystemDataXml(DoWorkEventArgs e, IPAddress ipAddress, ControllerSetting controller, AeEnum ae, string sessionId)
        {
            var request = new SystemDataXml(sessionId);
            if (!Send(e, ipAddress, request, true))
            {
                return false;
            }
            // The reported number must equal SerialNoH, a hyphen and SerialNoL. For example, parts
            // 1234 and 5678 must match the text 1234-5678 exactly.
            if (request.Number != string.Format("{0}-{1}", controller.SerialNoH, controller.SerialNoL))
            {
                ErrorMessage = MessageEnum.E_ControllerSerialNoWrong.GetMessage();
                return false;
            }
            // This range test relies on the enum order, and any system outside EXP1 to EXP8 skips
            // the M-NET check.
            if (AeEnum.EXP1 <= ae && ae <= AeEnum.EXP8 && request.UseMnet == SystemDataXml.UseMnetEnum.NOT_USE)
            {
                ErrorMessage = MessageEnum.E_ControllerMNETDisabled.GetMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// IS ツール情報を取得する
        /// </summary>
        protected bool SendISToolXml(DoWorkEventArgs e, IPAddress ipAddress, string sessionId)
        {
            return Send(e, ipAddress, new ISToolXml(sessionId), true);
        }

        /// <summary>
        /// 運転データ CSV の生成を要求する
        /// </summary>
        protected bool SendOperatingDataCsvGenerationCommand(DoWorkEventArgs e, IPAddress ipAddress, string sessionId, DataTypeEnum[] dataTypeArray, DateTime startDate, DateTime endDate, out string fileGenerationNo)
        {
            var request = new OperatingDataCsvGeneration(sessionId, dataTypeArray, startDate, endDate);
            fileGenerationNo = null;
            if (!Send(e, ipAddress, request, true))
            {
                return false;
            }
            // A 200 reply counts as success only when the result is OK and a file id came back.
            if (request.Result != ResultEnum.OK || string.IsNullOrEmpty(request.FileId))
            {
                ErrorMessage = MessageEnum.E_CommunicationError.GetMessage();
                return false;
            }
            fileGenerationNo = request.FileId;
            return true;
        }

        /// <summary>
        /// ファイル生成の状態を取得する
        /// </summary>
        protected bool SendFileGenerationStatusXml(DoWorkEventArgs e, IPAddress ipAddress, string sessionId, string fileGenerationNo, out bool completed)
        {
            var request = new FileGenerationStatusXml(sessionId, fileGenerationNo);
            completed = false;
            if (!Send(e, ipAddress, request, true))
            {
                return false;
            }
            // Only an ERROR result fails. Otherwise the method returns true, and completed is true
            // only for DONE, so callers poll until completed or failure.
            if (request.Result == FileGenerationStatusXml.ResultEnum.ERROR)
            {
                ErrorMessage = MessageEnum.E_CommunicationError.GetMessage();
                return false;
            }
            completed = request.ProcessState == FileGenerationStatusXml.ProcessStateEnum.DONE;
            return true;
        }

        /// <summary>
        /// ファイル生成を取り消す（取消中でも送る）
        /// </summary>
        protected bool SendCancelFileGeneration(DoWorkEventArgs e, IPAddress ipAddress, string sessionId, string fileGenerationNo)
        {
            // Sent with cancelable false, so it goes out and waits for its answer even after the
            // worker was asked to cancel.
            return Send(e, ipAddress, new CancelFileGeneration(sessionId, fileGenerationNo), false);
        }

        /// <summary>
        /// 生成されたファイル（zip）をフォルダへ受け取る
        /// </summary>
        /// <param name="dirPath">受け取るフォルダ（区切り文字で終わる）</param>
        /// <param name="zipFileName">zip のファイル名</param>
        protected bool SendGeneratedFileDownload(DoWorkEventArgs e, IPAddress ipAddress, string sessionId, string fileGenerationNo, string dirPath, out string zipFileName)
        {
            var request = new GeneratedFileDownload(sessionId, fileGenerationNo, dirPath);
            zipFileName = null;
            if (!Send(e, ipAddress, request, true))
            {
                return false;
            }
            zipFileName = request.ZipFileName;
            return true;
        }
        #endregion

        #region 送信と応答待ち
        /// <summary>
        /// 要求を送り、応答か例外が来るまで待つ
        /// </summary>
        /// <param name="cancelable">取消の要求で送信を止めるか</param>
        /// <returns>true:200 の応答/false:それ以外（取消、通信エラー）</returns>
        private bool Send(DoWorkEventArgs e, IPAddress ipAddress, AbstractHttp request, bool cancelable)
        {
            Exception exception = null;
            try
            {
                // SendRequest returns before the answer arrives. The loop then waits for the
                // request object to record a status code or an exception.
                request.SendRequest(ipAddress);
                while (request.StatusCode == 0 && request.Exception == null)
                {
                    // Checked every 50 ms. A cancel stops the request, sets e.Cancel, and returns
                    // false without touching ErrorMessage.
                    if (cancelable && CancellationPending)
                    {
                        request.Cancel();
                        e.Cancel = true;
                        return false;
                    }
                    Thread.Sleep(50);
                }
                exception = request.Exception;
            }
            catch (WebException ex)
            {
                // 要求の送信（POST 本文）で接続できなかった
                exception = ex;
            }
            // Any status other than 200, such as 401 or 404, fails even without an exception.
            if (exception == null && request.StatusCode == (int)HttpStatusCode.OK)
            {
                return true;
            }
            var webException = exception as WebException;
            // A certificate trust failure gets the certificate validation message, and every other
            // failure gets the communication error.
            ErrorMessage = (webException != null && webException.Status == WebExceptionStatus.TrustFailure ?
                MessageEnum.E_CaValidationError : MessageEnum.E_CommunicationError).GetMessage();
            return false;
        }
        #endregion
    }
}
