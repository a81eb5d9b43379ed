using System;

namespace ReportTool.Enums
{
    /// <summary>
    /// 列挙値の拡張メソッド
    /// </summary>
    public static class EnumExt
    {
        /// <summary>
        /// 列挙値の表示文字列を取得する
        /// </summary>
        /// <param name="value">列挙値</param>
        /// <returns>表示文字列</returns>
        public static string GetString(this Enum value)
        {
            return EnumStringAttribute.GetString(value);
        }
    }
}
