using System;
using ReportTool.Enums;

namespace ReportTool.Utilities
{
    /// <summary>
    /// 設定ファイルの形式不正
    /// </summary>
    public class SettingFileFormatExeption : Exception
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingFileFormatExeption()
            : base(MessageEnum.E_SettingFileFormatWrong.GetMessage())
        {
        }
    }
}
