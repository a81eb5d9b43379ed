/*
 * Runs a background worker while showing its progress, then closes itself with a DialogResult that
 * reports how the worker ended. The constructor only stores the worker. The Shown handler wires
 * the progress and completion handlers and then starts the worker, so nothing runs until the
 * dialog is displayed. The completion handler picks Abort, Cancel or OK and calls Close.
 * FormClosing refuses to close while the worker is busy, and the cancel button only requests
 * cancellation and always returns false, so the dialog stays open until the completion handler
 * closes it.
 */
using System;
using System.Windows.Forms;
using ReportTool.Workers;
using ReportTool.Utilities;
namespace ReportTool.Dialogs
{
    /// <summary>
    /// 進捗状況のプレゼンスダイアログ クラスです。
    /// </summary>
    public partial class ProgressDialog : AbstractDialog
    {
        #region フィールド
        /// <summary>
        /// バックグラウンド処理
        /// </summary>
        private Workers.AbstractWorker _Worker = null;
        #endregion

        #region プロパティ
        /// <summary>
        /// 警告メッセージの表示
        /// </summary>
        public bool WarningVisible
        {
            // The panel holds both the icon and the message label, so this shows or hides them
            // together.
            set { WarningFlowLayoutPanel.Visible = value; }
            get { return WarningFlowLayoutPanel.Visible; }
        }
        /// <summary>
        /// 警告メッセージ
        /// </summary>
        public string WarningMessage
        {
            set { WarningMessageLabel.Text = value; }
            get { return WarningMessageLabel.Text; }
        }
        /// <summary>
        /// エラーメッセージの表示
        /// </summary>
        public bool ShowAlert { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// プロセスダイアログを作成する
        /// </summary>
        ProgressDialog()
        {
            //Windowsフォーム デザイナがサポートするメソッドです。
            InitializeComponent();
        }
        /// <summary>
        /// プロセスダイアログを作成する
        /// </summary>
        /// <param name="worker">バックグラウンド処理</param>
        public ProgressDialog(Workers.AbstractWorker worker)
            :this()
        {
            // The worker may be null; in that case the Shown handler closes the dialog at once
            // with Abort.
            _Worker = worker;
            //警告メッセージはデフォルトは非表示
            WarningVisible = false;
            WarningMessage = null;
            //エラーメッセージデフォルトは表示
            ShowAlert = true;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// ProgressDialogが読み込まれるときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース
        /// <param name="e">イベント引数
        private void ProgressDialog_Load(object sender, System.EventArgs e)
        {
            //実行ボタンを非表示
            AcceptButtonVisible = false;
        }
        /// <summary>
        /// ProgressDialogが最初表示される直前に発生します。
        /// </summary>
        /// <param name="sender">イベントソース
        /// <param name="e">イベント引数
        private void ProgressDialog_Shown(object sender, System.EventArgs e)
        {
            //バックグラウンド処理が存在しない場合
            if (_Worker == null)
            {
                // The result is set before Close so the caller sees Abort, not a default result,
                // when no worker was supplied.
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }
            //キャンセルボタンの使用可否
            CancelButtonEnabled = _Worker.WorkerSupportsCancellation;
            //処理進捗イベント
            _Worker.ProgressChanged += (obj, args) =>
            {
                //進捗状況のアニメーション
                WorkerProgressBar.Maximum++;
                // Raising Maximum by one lets Value be pushed past the target and then stepped
                // back. A decrease is drawn at once while an increase is animated, so this shows
                // the new value without lag. Maximum is restored afterwards. For 40%: Maximum 100
                // becomes 101, Value goes to 101 and then to 40, and Maximum returns to 100.
                WorkerProgressBar.Value = WorkerProgressBar.Maximum;
                WorkerProgressBar.Value = args.ProgressPercentage;
                WorkerProgressBar.Maximum--;
                // The format prints the whole percentage with at least one digit, so 0 gives "0%"
                // and 7 gives "7%".
                WorkerProgressLabel.Text = string.Format("{0:#0}%", args.ProgressPercentage);
                Refresh();
            };
            //処理終了イベント
            _Worker.RunWorkerCompleted += (obj, args) =>
            {
                //エラーが発生している場合
                if (_Worker.HasError)
                {
                    //エラーメッセージ表示指定がした場合
                    if (ShowAlert) MessageUtility.ShowError(_Worker.ErrorMessage);
                    // HasError is checked before Exception and Cancelled, so a worker that reports
                    // an error gives Abort even if it was also cancelled.
                    DialogResult = DialogResult.Abort;
                }
                //例外が発生している場合
                else if (_Worker.Exception != null)
                {
                    //エラーメッセージ表示指定がした場合
                    if (ShowAlert) MessageUtility.ShowError(_Worker.Exception);
                    DialogResult = DialogResult.Abort;
                }
                //ユーザーが取り消した場合
                else if (args.Cancelled)
                {
                    // This is reached only when no error message and no exception were reported.
                    DialogResult = DialogResult.Cancel;
                }
                //正常に処理を実行できた場合
                else
                {
                    //進捗状況を最大に設定（人間が視覚的に最大が分かるように）
                    WorkerProgressBar.Value = WorkerProgressBar.Maximum;
                    WorkerProgressLabel.Text = string.Format("{0:#0}%", 100);
                    //視覚的に最大になるまで待機
                    Application.DoEvents();
                    // DoEvents lets the full bar paint, and the short sleep keeps it visible
                    // before the dialog closes.
                    System.Threading.Thread.Sleep(200);
                    DialogResult = DialogResult.OK;
                }
                // Close is reached in every branch; FormClosing lets it through only once the
                // worker no longer reports IsBusy.
                Close();
            };
            //バックグラウンド処理の実行
            _Worker.RunWorkerAsync();
        }
        /// <summary>
        /// ProgressDialogが閉じようとするときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース
        /// <param name="e">イベント引数
        private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            //バックグラウンド処理が忙しい場合は
            if (_Worker != null && _Worker.IsBusy)
            {
                //ダイアログを閉じない
                e.Cancel = true;
            }
        }
        #endregion

        #region トリガーイベント
        /// <summary>
        /// キャンセルボタンが押されたときのバリデーションチェック
        /// </summary>
        /// <returns>バリデーションチェックの結果true:正常/false:異常</returns>
        protected override bool CancelValidation()
        {
            //バックグラウンド処理が忙しい場合は
            if (_Worker.IsBusy)
            {
                //バックグラウンド処理の実行を非同期で中止する
                _Worker.CancelAsync();
                //キャンセルボタンを使用不可にする
                CancelButtonEnabled = false;
            }
            //ダイアログを閉じようとするときへ移行する
            return false;
        }
        #endregion
    }
}
