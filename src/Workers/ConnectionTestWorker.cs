/*
 * Tests one controller by running the request helpers in order: host lookup, login, user
 * authentication, system data with serial number and M-NET checks, then IS tool information. It
 * stops at the first failure, whose message stays in ErrorMessage. The session id from login is
 * passed to every later request.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Threading;
using ReportTool.Enums;
using ReportTool.Settings;

namespace ReportTool.Workers
{
    /// <summary>
    /// コントローラ1台への接続テスト
    /// </summary>
    public class ConnectionTestWorker : AbstractHttpWorker
    {
        #region フィールド
        /// <summary>
        /// テストするコントローラ設定
        /// </summary>
        private readonly ControllerSetting _Controller;
        /// <summary>
        /// コントローラの系統
        /// </summary>
        private readonly AeEnum _Ae;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 接続テストを作成する
        /// </summary>
        /// <param name="controller">コントローラ設定</param>
        /// <param name="ae">系統</param>
        public ConnectionTestWorker(ControllerSetting controller, AeEnum ae)
        {
            _Controller = controller;
            _Ae = ae;
        }
        #endregion

        /// <summary>
        /// ホスト解決、ログイン、ユーザ認証、システムデータ、IS ツールの順に確かめる
        /// （CSV取込の接続テストと同じく要求の間を1秒あける）
        /// </summary>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            base.OnDoWork(e);
            try
            {
                Value = 0;
                // Five steps with one PerformProgress each, so progress rises by 20 percent and
                // reaches 100 only when every check passes.
                Maximum = 5;
                IPAddress ipAddress;
                string sessionId;
                if (!GetHostToIPAdress(_Controller.HostIpAddress, out ipAddress)) return;
                PerformProgress();
                if (!SendLoginCommand(e, ipAddress, _Controller, out sessionId)) return;
                PerformProgress();
                // These pauses ignore CancellationPending, so a cancel is only noticed while a
                // later request waits for its answer.
                Thread.Sleep(1000);
                if (!SendUserAuthXml(e, ipAddress, _Controller, sessionId)) return;
                PerformProgress();
                Thread.Sleep(1000);
                if (!SendSystemDataXml(e, ipAddress, _Controller, _Ae, sessionId)) return;
                PerformProgress();
                Thread.Sleep(1000);
                if (!SendISToolXml(e, ipAddress, sessionId)) return;
                PerformProgress();
            }
            catch (Exception ex)
            {
                // The exception is stored, not rethrown, so RunWorkerCompleted sees no Error and
                // callers must read Exception.
                Exception = ex;
            }
        }
    }
}
