/*
 * Base type for one parsed CSV row. Every value getter returns null, and the stopped and defrost
 * checks return false, so a subclass overrides only the getters its file format carries and
 * callers can still ask any record for any item. TimeStamp is set by the subclass. The static
 * helpers turn a run of consecutive fields into a nullable array. A blank field becomes null, and
 * the helper reports failure as soon as a field does not parse or fails the range or allowed-value
 * test.
 */
using ReportTool.Enums;
using System;
using System.Globalization;

namespace ReportTool.Utilities.Csv
{
    /// <summary>
    /// CSVレコード基底クラス（値を持たない項目の取得はnull／falseを返す）
    /// </summary>
    public abstract class AbstractCsvRecord
    {
        /// <summary>
        /// 日時
        /// </summary>
        public DateTime TimeStamp { get; protected set; }

        #region 値取得
        /// <summary>温度（庫内温度帳票）</summary>
        public virtual float? GetTemp(int address, RefTempItemEnum item) { return null; }

        /// <summary>湿度</summary>
        public virtual int? GetHumidity(int address, RefTempItemEnum item) { return null; }

        /// <summary>冷房設定温度</summary>
        public virtual float? GetCoolSetTemp(int address) { return null; }

        /// <summary>暖房設定温度</summary>
        public virtual float? GetHeatSetTemp(int address) { return null; }

        /// <summary>設定湿度</summary>
        public virtual int? GetSetHumidity(int address) { return null; }

        /// <summary>停止中か</summary>
        public virtual bool IsStopped(int address) { return false; }

        /// <summary>デフロスト中か</summary>
        public virtual bool IsDf(int address) { return false; }

        /// <summary>圧力（機器データ帳票）</summary>
        public virtual float? GetPressure(int address, EquipDataItemEnum item) { return null; }

        /// <summary>温度（機器データ帳票）</summary>
        public virtual float? GetTemp(int address, EquipDataItemEnum item) { return null; }

        /// <summary>周波数</summary>
        public virtual int? GetFrequency(int address, EquipDataItemEnum item) { return null; }

        /// <summary>レベル</summary>
        public virtual int? GetLevel(int address, EquipDataItemEnum item) { return null; }

        /// <summary>事前警告</summary>
        public virtual bool? GetPreAlarm(int address, EquipDataItemEnum item) { return null; }
        #endregion

        #region 変換
        /// <summary>
        /// values[start]から dest.Length 個を実数に変換する（空欄はnull）
        /// </summary>
        /// <returns>変換できない値、範囲外の値があれば false</returns>
        protected static bool CastToFloatArray(string[] values, int start, float min, float max, float?[] dest)
        {
            // Reads values[start] through values[start + dest.Length - 1], so the caller must size
            // dest to stay inside values or indexing throws. A zero-length dest returns true at
            // once. Example: values {"", "3.5", "x"} with start 0, a dest of length 3 and 3.5
            // inside min..max gives dest[0] = null and dest[1] = 3.5, then returns false at "x".
            for (int i = 0; i < dest.Length; i++)
            {
                string value = values[start + i];
                // Parsing uses the invariant culture, so the decimal point is always '.' whatever
                // the machine's locale. NumberStyles.Float also accepts a sign, surrounding spaces
                // and an exponent such as "1e2".
                float v;
                if (string.IsNullOrEmpty(value))
                {
                    dest[i] = null;
                }
                else if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) && NumericUtility.CheckRange(v, min, max))
                {
                    dest[i] = v;
                }
                else
                {
                    // Stops at the first bad field. Entries before it are already written and
                    // entries after it keep their previous contents, so dest is only meaningful
                    // when true is returned.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// values[start]から dest.Length 個を整数に変換する（空欄はnull）
        /// </summary>
        /// <returns>変換できない値、範囲外の値があれば false</returns>
        protected static bool CastToIntArray(string[] values, int start, int min, int max, int?[] dest)
        {
            return CastToIntArray(values, start, v => NumericUtility.CheckRange(v, min, max), dest);
        }

        /// <summary>
        /// values[start]から dest.Length 個を整数に変換する（空欄はnull）
        /// </summary>
        /// <returns>変換できない値、許可値以外の値があれば false</returns>
        protected static bool CastToIntArray(string[] values, int start, int[] allowed, int?[] dest)
        {
            // A value passes only if it equals an element of allowed: allowed {0, 1} accepts "1"
            // but rejects "2". An empty allowed array rejects every non-blank field.
            return CastToIntArray(values, start, v => Array.IndexOf(allowed, v) >= 0, dest);
        }

        /// <summary>
        /// Shared loop for both overloads. Blank fields become null without calling check.
        /// NumberStyles.Integer rejects fractional text such as "1.0", which returns false rather
        /// than being truncated.
        /// </summary>
        private static bool CastToIntArray(string[] values, int start, Func<int, bool> check, int?[] dest)
        {
            for (int i = 0; i < dest.Length; i++)
            {
                string value = values[start + i];
                int v;
                if (string.IsNullOrEmpty(value))
                {
                    dest[i] = null;
                }
                else if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) && check(v))
                {
                    dest[i] = v;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
