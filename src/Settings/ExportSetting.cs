/*
 * Holds the target date and time for exporting one report, keyed by report form, model type, sheet
 * type and report type, all fixed at construction. The shorter constructor sets model and sheet
 * type to None. Clear sets the date to today at midnight. Load_Ver1 and Save round-trip the date
 * through one fixed, invariant-culture text format, while the kind values are written but not read
 * back.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;

using ReportTool.Enums;
using ReportTool.Utilities;

namespace ReportTool.Settings {
    /// <summary>
    /// 帳票出力設定
    /// </summary>
    public class ExportSetting : ICloneable {
        /// <summary>
        /// 出力日時の保存書式
        /// </summary>
        private const String DATE_TIME_FORMAT = "yyyy/MM/dd HH:mm:ss";

        /// <summary>帳票種別</summary>
        public ReportFormEnum ReportForm { get; private set; }

        /// <summary>機種</summary>
        public ModelTypeEnum ModelType { get; private set; }

        /// <summary>シート種別</summary>
        public SheetTypeEnum SheetType { get; private set; }

        /// <summary>出力単位（時間別・日別など）</summary>
        public ReportTypeEnum ReportType { get; private set; }

        /// <summary>出力対象日時</summary>
        public DateTime ExportDateTime { get; set; }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ（庫内温度帳票用）
        /// </summary>
        /// <param name="reportForm">帳票種別</param>
        /// <param name="reportType">出力単位</param>
        public ExportSetting(ReportFormEnum reportForm, ReportTypeEnum reportType)
            : this(reportForm, ModelTypeEnum.None, SheetTypeEnum.None, reportType) {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="reportForm">帳票種別</param>
        /// <param name="modelType">機種</param>
        /// <param name="sheetType">シート種別</param>
        /// <param name="reportType">出力単位</param>
        public ExportSetting(ReportFormEnum reportForm, ModelTypeEnum modelType, SheetTypeEnum sheetType, ReportTypeEnum reportType) {
            this.ReportForm = reportForm;
            this.ModelType = modelType;
            this.SheetType = sheetType;
            this.ReportType = reportType;
            Clear();
        }
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="setting">コピー対象</param>
        protected ExportSetting(ExportSetting setting)
            : this(setting.ReportForm, setting.ModelType, setting.SheetType, setting.ReportType) {
            // The chained constructor has already copied every other property, so only the date is
            // left. All members are value types, so the copy shares nothing with the source.
            this.ExportDateTime = setting.ExportDateTime;
        }
        /// <summary>
        /// コピー
        /// </summary>
        /// <returns>コピー</returns>
        public Object Clone() {
            return new ExportSetting(this);
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns>文字列</returns>
        public override String ToString() {
            // ExportDateTime uses the same invariant format as Save, so logged text matches the
            // file.
            StringBuilder sb = new StringBuilder();
            sb
                .AppendFormat("{0} : {1}", nameof(ReportForm), ReportForm).AppendLine()
                .AppendFormat("{0} : {1}", nameof(ModelType), ModelType).AppendLine()
                .AppendFormat("{0} : {1}", nameof(SheetType), SheetType).AppendLine()
                .AppendFormat("{0} : {1}", nameof(ReportType), ReportType).AppendLine()
                .AppendFormat("{0} : {1}", nameof(ExportDateTime), ExportDateTime.ToString(DATE_TIME_FORMAT, CultureInfo.InvariantCulture)).AppendLine()
                ;

            StringBuilder res = new StringBuilder();
            res.AppendLine(this.GetType().ToString());
            res.AppendLine(StringUtility.Indent(sb.ToString()));
            return res.ToString();
        }
        #endregion

        /// <summary>
        /// 初期値に戻す（出力対象日時は今日）
        /// </summary>
        public void Clear() {
            // DateTime.Today gives the local date with the time at 00:00:00, so the default export
            // time is midnight.
            this.ExportDateTime = DateTime.Today;
        }

        /// <summary>
        /// 帳票出力設定を読込む
        /// </summary>
        /// <remarks>
        /// <para>Ver.1（ReportForm 以外の種別は照合用で、ここでは読まない）</para>
        /// <![CDATA[
        /// <ExportSetting ModelType="CU" SheetType="Data" ReportType="Daily" ExportDateTime="2021/04/01 00:00:00" />
        /// ]]>
        /// </remarks>
        /// <param name="xRoot">帳票出力設定のXmlNode</param>
        public void Load_Ver1(XmlNode xRoot) {
            // ExportDateTime is the only attribute read, so the other attributes shown in the
            // remarks are ignored, and without ExportDateTime the current value stays. Parsing
            // goes through DateTimeUtility.TryParseExtra with DATE_TIME_FORMAT, and any failure
            // throws SettingFileFormatExeption.
            foreach (XmlAttribute x in xRoot.Attributes) {
                switch (x.Name) {
                case nameof(ExportDateTime):
                    if (!DateTimeUtility.TryParseExtra(x.Value, DATE_TIME_FORMAT, out DateTime value)) throw new SettingFileFormatExeption();
                    this.ExportDateTime = value;
                    break;
                }
            }
        }

        /// <summary>
        /// 帳票出力設定を保存する
        /// </summary>
        /// <param name="xRoot">追加先の ExportSettings のXmlNode</param>
        public void Save(XmlNode xRoot) {
            // OwnerDocument is null when xRoot is itself the XmlDocument, so xRoot must be a node
            // within one.
            XmlDocument xDoc = xRoot.OwnerDocument;
            XmlNode xSetting = xRoot.AppendChild(xDoc.CreateElement(nameof(ExportSetting)));
            // ReportForm is not among the attributes, so only the model, sheet and report types
            // identify the element.
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(ModelType))).Value = ModelType.ToString();
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(SheetType))).Value = SheetType.ToString();
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(ReportType))).Value = ReportType.ToString();
            // With InvariantCulture the / and : in the format stay literal, whereas the current
            // culture could substitute its own date or time separators. A time of 14:05 is written
            // as 14:05:00, with seconds always present.
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(ExportDateTime))).Value = ExportDateTime.ToString(DATE_TIME_FORMAT, CultureInfo.InvariantCulture);
        }
    }
}
