using System;
using System.Globalization;

namespace ReportTool.Utilities
{
    /// <summary>
    /// 日時ユーティリティ
    /// </summary>
    public static class DateTimeUtility
    {
        /// <summary>
        /// 日付書式（yyyy/MM/dd、yyyy/M/d）
        /// </summary>
        private static readonly string[] DateFormats = { "yyyy/MM/dd", "yyyy/M/d" };

        /// <summary>
        /// 日付文字列を変換する
        /// </summary>
        /// <param name="s">日付文字列</param>
        /// <param name="value">変換結果</param>
        /// <returns>変換できたら true</returns>
        public static bool TryParse(string s, out DateTime value)
        {
            return DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
        }

        /// <summary>
        /// 書式を指定して日時文字列を変換する
        /// </summary>
        /// <param name="s">日時文字列</param>
        /// <param name="format">書式</param>
        /// <param name="value">変換結果</param>
        /// <returns>変換できたら true</returns>
        public static bool TryParseExtra(string s, string format, out DateTime value)
        {
            return DateTime.TryParseExact(s, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
        }

        /// <summary>
        /// 範囲内（両端を含む）か判定する
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>範囲内なら true</returns>
        public static bool CheckRange(DateTime value, DateTime min, DateTime max)
        {
            return min <= value && value <= max;
        }
    }
}
