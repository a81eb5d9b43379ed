/*
 * Appends timestamped lines to one log file per day under Constants.LogFolderPath, using a single
 * instance that every caller shares. Both Write overloads end in the same guarded append. Any
 * failure while formatting or writing is swallowed, so logging never throws to the caller.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace ReportTool.Utilities
{
    /// <summary>
    /// ログ出力（シングルトン）
    /// </summary>
    public class LogUtility
    {
        /// <summary>
        /// ログ種別
        /// </summary>
        public enum LogTypeEnum
        {
            Error,

            Debug,

            Infomation,
        }

        private static readonly LogUtility _Instance = new LogUtility();

        private readonly object _Lock = new object();

        private LogUtility()
        {
        }

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        /// <returns>インスタンス</returns>
        public static LogUtility GetInstance()
        {
            return _Instance;
        }

        /// <summary>
        /// ログを1行書き込む（失敗しても例外は出さない）
        /// </summary>
        /// <param name="type">ログ種別</param>
        /// <param name="message">メッセージ</param>
        public void Write(LogTypeEnum type, string message)
        {
            try
            {
                DateTime now = DateTime.Now;
                // InvariantCulture keeps the slash and colon separators fixed. The type prints as
                // its enum name, so a line reads like yyyy/MM/dd HH:mm:ss.fff [Error] message and
                // ends with a newline.
                string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy/MM/dd HH:mm:ss.fff} [{1}] {2}{3}", now, type, message, Environment.NewLine);
                // The lock serializes folder creation and appends from threads sharing the
                // instance. The file name comes from the same timestamp as the line.
                lock (_Lock)
                {
                    string folder = Constants.LogFolderPath;
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, string.Format("ReportTool_{0:yyyyMMdd}.log", now)), line, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
                // ログ出力の失敗は無視する
            }
        }

        /// <summary>
        /// 例外をエラーとして書き込む
        /// </summary>
        /// <param name="ex">例外</param>
        public void Write(Exception ex)
        {
            // A null exception still writes an Error line, with an empty message.
            Write(LogTypeEnum.Error, ex == null ? string.Empty : ex.ToString());
        }
    }
}
