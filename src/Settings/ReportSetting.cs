/*
 * Holds the aggregation options and graph axis ranges for one report form and model type. These
 * are a base time of day, the aggregation method, whether stopped and defrost data are included,
 * and lower and upper bounds for temperature and humidity. The form and model are fixed at
 * construction, and Clear sets every other value. Save writes each value in an invariant,
 * round-trippable text form, and Load_Ver1 parses the same forms back, ignoring ModelType and any
 * unknown attribute. Clone copies every value into a new instance.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;

using ReportTool.Enums;
using ReportTool.Utilities;

namespace ReportTool.Settings {
    /// <summary>
    /// 帳票設定
    /// </summary>
    public class ReportSetting : ICloneable {
        /// <summary>帳票種別</summary>
        public ReportFormEnum ReportForm { get; private set; }

        /// <summary>機種</summary>
        public ModelTypeEnum ModelType { get; private set; }

        /// <summary>基準時刻</summary>
        public TimeSpan BaseTime { get; set; }

        /// <summary>集計方法</summary>
        public AlgorithmEnum Algorithm { get; set; }

        /// <summary>停止中のデータを使う</summary>
        public EnabledEnum StoppedData { get; set; }

        /// <summary>デフロスト中のデータを使う</summary>
        public EnabledEnum DfData { get; set; }

        /// <summary>グラフ温度下限(℃)</summary>
        public Double LowerTemp { get; set; }

        /// <summary>グラフ温度上限(℃)</summary>
        public Double UpperTemp { get; set; }

        /// <summary>グラフ湿度下限(%)</summary>
        public Double LowerHumidity { get; set; }

        /// <summary>グラフ湿度上限(%)</summary>
        public Double UpperHumidity { get; set; }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="reportForm">帳票種別</param>
        /// <param name="modelType">機種</param>
        public ReportSetting(ReportFormEnum reportForm, ModelTypeEnum modelType) {
            this.ReportForm = reportForm;
            this.ModelType = modelType;
            // Clear runs last, so a new instance always starts from the defaults listed in its
            // summary.
            Clear();
        }
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="setting">コピー対象</param>
        protected ReportSetting(ReportSetting setting)
            : this(setting.ReportForm, setting.ModelType) {
            // The chained constructor has already applied Clear, and these assignments replace
            // every default. All values are value types, so the copy shares no state.
            this.BaseTime = setting.BaseTime;
            this.Algorithm = setting.Algorithm;
            this.StoppedData = setting.StoppedData;
            this.DfData = setting.DfData;
            this.LowerTemp = setting.LowerTemp;
            this.UpperTemp = setting.UpperTemp;
            this.LowerHumidity = setting.LowerHumidity;
            this.UpperHumidity = setting.UpperHumidity;
        }
        /// <summary>
        /// コピー
        /// </summary>
        /// <returns>コピー</returns>
        public Object Clone() {
            return new ReportSetting(this);
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns>文字列</returns>
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            // Doubles and TimeSpan are formatted with the current culture here, so a decimal comma
            // may appear, unlike the invariant text that Save writes.
            sb
                .AppendFormat("{0} : {1}", nameof(ReportForm), ReportForm).AppendLine()
                .AppendFormat("{0} : {1}", nameof(ModelType), ModelType).AppendLine()
                .AppendFormat("{0} : {1}", nameof(BaseTime), BaseTime).AppendLine()
                .AppendFormat("{0} : {1}", nameof(Algorithm), Algorithm).AppendLine()
                .AppendFormat("{0} : {1}", nameof(StoppedData), StoppedData).AppendLine()
                .AppendFormat("{0} : {1}", nameof(DfData), DfData).AppendLine()
                .AppendFormat("{0} : {1}", nameof(LowerTemp), LowerTemp).AppendLine()
                .AppendFormat("{0} : {1}", nameof(UpperTemp), UpperTemp).AppendLine()
                .AppendFormat("{0} : {1}", nameof(LowerHumidity), LowerHumidity).AppendLine()
                .AppendFormat("{0} : {1}", nameof(UpperHumidity), UpperHumidity).AppendLine()
                ;

            StringBuilder res = new StringBuilder();
            res.AppendLine(this.GetType().ToString());
            res.AppendLine(StringUtility.Indent(sb.ToString()));
            return res.ToString();
        }
        #endregion

        /// <summary>
        /// 初期値に戻す（平均値、停止中・デフロスト中は除外、基準時刻 0:00、-30～30℃、0～100%）
        /// </summary>
        public void Clear() {
            // A TimeSpan.Zero base time means midnight, written as 00:00:00.
            this.BaseTime = TimeSpan.Zero;
            this.Algorithm = AlgorithmEnum.AVE;
            this.StoppedData = EnabledEnum.Disabled;
            this.DfData = EnabledEnum.Disabled;
            this.LowerTemp = -30;
            this.UpperTemp = 30;
            this.LowerHumidity = 0;
            this.UpperHumidity = 100;
        }

        /// <summary>
        /// 帳票設定を読込む
        /// </summary>
        /// <remarks>
        /// <para>Ver.1（ModelType は照合用で、ここでは読まない）</para>
        /// <![CDATA[
        /// <ReportSetting ModelType="None" BaseTime="00:00:00" Algorithm="AVE" StoppedData="Disabled" DfData="Disabled"
        ///   LowerTemp="-30" UpperTemp="30" LowerHumidity="0" UpperHumidity="100" />
        /// ]]>
        /// </remarks>
        /// <param name="xRoot">帳票設定のXmlNode</param>
        public void Load_Ver1(XmlNode xRoot) {
            // Attributes are handled in document order, and each one present replaces its
            // property, while a missing one keeps the current value. A parse failure throws
            // SettingFileFormatExeption after earlier attributes have already been applied.
            foreach (XmlAttribute x in xRoot.Attributes) {
                switch (x.Name) {
                case nameof(BaseTime):
                    // Invariant TimeSpan parsing reads what Save writes with the c format. For
                    // example, 06:30:00 gives six and a half hours, and a day part such as
                    // 1.02:00:00 is accepted too.
                    if (!TimeSpan.TryParse(x.Value, CultureInfo.InvariantCulture, out TimeSpan baseTime)) throw new SettingFileFormatExeption();
                    this.BaseTime = baseTime;
                    break;
                case nameof(Algorithm):
                    // Enum.TryParse is case-sensitive and also accepts numeric text, so AVE
                    // parses, ave throws, and a number parses even when no member has that value.
                    if (!Enum.TryParse<AlgorithmEnum>(x.Value, out AlgorithmEnum algorithm)) throw new SettingFileFormatExeption();
                    this.Algorithm = algorithm;
                    break;
                case nameof(StoppedData):
                    // StoppedData and DfData share EnabledEnum, so the same text rules apply to
                    // both.
                    if (!Enum.TryParse<EnabledEnum>(x.Value, out EnabledEnum stoppedData)) throw new SettingFileFormatExeption();
                    this.StoppedData = stoppedData;
                    break;
                case nameof(DfData):
                    if (!Enum.TryParse<EnabledEnum>(x.Value, out EnabledEnum dfData)) throw new SettingFileFormatExeption();
                    this.DfData = dfData;
                    break;
                case nameof(LowerTemp):
                    // Each of the four bounds goes through ParseDouble on its own.
                    this.LowerTemp = ParseDouble(x.Value);
                    break;
                case nameof(UpperTemp):
                    this.UpperTemp = ParseDouble(x.Value);
                    break;
                case nameof(LowerHumidity):
                    this.LowerHumidity = ParseDouble(x.Value);
                    break;
                case nameof(UpperHumidity):
                    this.UpperHumidity = ParseDouble(x.Value);
                    break;
                }
            }
        }

        /// <summary>
        /// 帳票設定を保存する
        /// </summary>
        /// <param name="xRoot">追加先の ReportSettings のXmlNode</param>
        public void Save(XmlNode xRoot) {
            // xRoot must be a node within a document, because for the XmlDocument itself
            // OwnerDocument is null.
            XmlDocument xDoc = xRoot.OwnerDocument;
            XmlNode xSetting = xRoot.AppendChild(xDoc.CreateElement(nameof(ReportSetting)));
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(ModelType))).Value = ModelType.ToString();
            // The c format is culture-invariant, [-][d.]hh:mm:ss[.fffffff], so 1.5 days becomes
            // 1.12:00:00.
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(BaseTime))).Value = BaseTime.ToString("c", CultureInfo.InvariantCulture);
            // Enums are written by member name, matching what Enum.TryParse expects on load. A
            // value with no named member is written as its number.
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(Algorithm))).Value = Algorithm.ToString();
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(StoppedData))).Value = StoppedData.ToString();
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(DfData))).Value = DfData.ToString();
            // The R round-trip format keeps enough digits for the same Double to parse back, and
            // InvariantCulture fixes the decimal point, so 25.5 is written as 25.5, never 25,5.
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(LowerTemp))).Value = LowerTemp.ToString("R", CultureInfo.InvariantCulture);
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(UpperTemp))).Value = UpperTemp.ToString("R", CultureInfo.InvariantCulture);
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(LowerHumidity))).Value = LowerHumidity.ToString("R", CultureInfo.InvariantCulture);
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(UpperHumidity))).Value = UpperHumidity.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 数値属性を変換する（不正なら形式エラー）
        /// </summary>
        private static Double ParseDouble(String text) {
            // NumberStyles.Float allows surrounding white space, a leading sign, a decimal point
            // and an exponent, but not thousands separators. So -30, 2.5 and 1e2 parse, while
            // 1,000 throws SettingFileFormatExeption.
            if (!Double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out Double value)) throw new SettingFileFormatExeption();
            return value;
        }
    }
}
