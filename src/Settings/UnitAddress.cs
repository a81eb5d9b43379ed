using System;

using ReportTool.Enums;

namespace ReportTool.Settings {
    /// <summary>
    /// ユニットの接続先（AE とアドレス）
    /// </summary>
    public class UnitAddress {
        /// <summary>接続先 AE</summary>
        public AeEnum Ae { get; private set; }

        /// <summary>アドレス</summary>
        public Int32 Address { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ae">接続先 AE</param>
        /// <param name="address">アドレス</param>
        public UnitAddress(AeEnum ae, Int32 address) {
            this.Ae = ae;
            this.Address = address;
        }

        /// <summary>
        /// アドレス文字列（整数）から接続先を作る。範囲の確認は呼出し元で行う。
        /// </summary>
        /// <param name="ae">接続先 AE</param>
        /// <param name="addressText">アドレス文字列</param>
        /// <param name="result">接続先（変換できなければ null）</param>
        /// <returns>変換できたら true</returns>
        public static Boolean TryParse(AeEnum ae, String addressText, out UnitAddress result) {
            result = null;
            if (!Int32.TryParse(addressText, out Int32 address)) { return false; }
            result = new UnitAddress(ae, address);
            return true;
        }

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns>文字列（例: EXP1-151）</returns>
        public override String ToString() {
            return String.Format("{0}-{1:000}", Ae, Address);
        }
    }
}
