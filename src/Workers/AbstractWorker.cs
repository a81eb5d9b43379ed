/*
 * Base for the tool's background jobs. Subclasses record failures in ErrorMessage or Exception and
 * advance Value against Maximum. PerformProgress turns that into a clamped percentage reported
 * through BackgroundWorker.
 */
using System;
using System.ComponentModel;
using ReportTool.Enums;

namespace ReportTool.Workers
{
    /// <summary>
    /// バックグラウンド処理の基底クラス
    /// </summary>
    public abstract class AbstractWorker : BackgroundWorker
    {
        #region プロパティ
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; protected set; }
        /// <summary>
        /// 発生した例外
        /// </summary>
        public Exception Exception { get; protected set; }
        /// <summary>
        /// エラーメッセージがあるか
        /// </summary>
        public bool HasError
        {
            // Only ErrorMessage counts here, so a job that stored an Exception but no message
            // reports no error.
            get { return !string.IsNullOrEmpty(ErrorMessage); }
        }
        /// <summary>
        /// 進捗値
        /// </summary>
        public int Value { get; protected set; }
        /// <summary>
        /// 進捗の最大値
        /// </summary>
        public int Maximum { get; protected set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// バックグラウンド処理を作成する
        /// </summary>
        protected AbstractWorker()
        {
            // ReportProgress and CancelAsync throw InvalidOperationException unless these are set,
            // so both are enabled for every worker.
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 進捗を1つ進める
        /// </summary>
        protected void PerformProgress()
        {
            PerformProgress(1);
        }
        /// <summary>
        /// 進捗を指定数進め、百分率で通知する
        /// </summary>
        /// <param name="step">進める数</param>
        protected void PerformProgress(int step)
        {
            Value += step;
            // Integer percentage of Maximum: for example, Value 2 of Maximum 5 gives 40. A Maximum
            // of 0 or less reports 0, and any result outside 0 to 100 is clamped.
            int percent = Maximum > 0 ? Value * 100 / Maximum : 0;
            ReportProgress(Math.Max(0, Math.Min(100, percent)));
        }
        #endregion

        /// <summary>
        /// テンプレートの書式誤り
        /// </summary>
        public class TemplateFormatException : Exception
        {
            /// <summary>
            /// 例外を作成する（null のときはテンプレート誤りのメッセージ）
            /// </summary>
            /// <param name="message">メッセージ</param>
            public TemplateFormatException(string message)
                : base(message ?? MessageEnum.E_TemplateHasWrong.GetMessage())
            {
            }
        }
    }
}
