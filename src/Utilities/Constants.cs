using System;
using System.IO;

namespace ReportTool.Utilities
{
    /// <summary>
    /// 定数
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// コントローラとの通信に http を使う（false なら https）
        /// </summary>
        public static bool IsHttp
        {
            get { return true; }
        }

        /// <summary>
        /// 設定ファイルのパス
        /// </summary>
        public static string SettingFilePath
        {
            get { return Path.Combine(AppDataFolderPath, "ReportToolSetting.xml"); }
        }

        /// <summary>
        /// ログフォルダのパス
        /// </summary>
        public static string LogFolderPath
        {
            get { return Path.Combine(AppDataFolderPath, "Log"); }
        }

        /// <summary>
        /// アプリケーションデータフォルダ
        /// </summary>
        private static string AppDataFolderPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ReportTool"); }
        }
    }
}
