/*
 * Holds where CSV files are imported from (source kind and drive) and the date range to import.
 * The defaults are USB, an empty drive and today for both ends. Load_Ver1 reads each attribute
 * into its property and rejects unparsable values. Save writes the values back with dates as
 * yyyy/MM/dd, so any time of day is dropped. Clone copies all four values into a new instance.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;

using ReportTool.Enums;
using ReportTool.Utilities;

namespace ReportTool.Settings {
    /// <summary>
    /// CSVファイル取込設定
    /// </summary>
    public class ImportSetting : ICloneable {
        /// <summary>取込元</summary>
        public ImportSourceEnum ImportSource { get; set; }

        /// <summary>取込元ドライブ（USB取込）</summary>
        public String SourceDrive { get; set; }

        /// <summary>取込開始日</summary>
        public DateTime ImportFromDate { get; set; }

        /// <summary>取込終了日</summary>
        public DateTime ImportToDate { get; set; }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImportSetting() {
            Clear();
        }
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="setting">コピー対象</param>
        protected ImportSetting(ImportSetting setting)
            : this() {
            // The chained constructor first applies Clear, then every value is overwritten from
            // the source. Strings and DateTime need no deeper copy.
            this.ImportSource = setting.ImportSource;
            this.SourceDrive = setting.SourceDrive;
            this.ImportFromDate = setting.ImportFromDate;
            this.ImportToDate = setting.ImportToDate;
        }
        /// <summary>
        /// コピー
        /// </summary>
        /// <returns>コピー</returns>
        public Object Clone() {
            return new ImportSetting(this);
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns>文字列</returns>
        public override String ToString() {
            // AppendFormat uses the current culture here, so the / in the date pattern may show as
            // that culture's separator, unlike Save, which fixes it with InvariantCulture.
            StringBuilder sb = new StringBuilder();
            sb
                .AppendFormat("{0} : {1}", nameof(ImportSource), ImportSource).AppendLine()
                .AppendFormat("{0} : {1}", nameof(SourceDrive), SourceDrive).AppendLine()
                .AppendFormat("{0} : {1:yyyy/MM/dd}", nameof(ImportFromDate), ImportFromDate).AppendLine()
                .AppendFormat("{0} : {1:yyyy/MM/dd}", nameof(ImportToDate), ImportToDate).AppendLine()
                ;

            StringBuilder res = new StringBuilder();
            res.AppendLine(this.GetType().ToString());
            res.AppendLine(StringUtility.Indent(sb.ToString()));
            return res.ToString();
        }
        #endregion

        /// <summary>
        /// 初期値に戻す（USB取込、期間は今日）
        /// </summary>
        public void Clear() {
            this.ImportSource = ImportSourceEnum.USB;
            this.SourceDrive = String.Empty;
            this.ImportFromDate = DateTime.Today;
            this.ImportToDate = DateTime.Today;
        }

        /// <summary>
        /// 取込設定を読込む
        /// </summary>
        /// <remarks>
        /// <para>Ver.1</para>
        /// <![CDATA[
        /// <ImportSetting ImportSource="USB" SourceDrive="E:\" ImportFromDate="2021/04/01" ImportToDate="2021/04/01" />
        /// ]]>
        /// </remarks>
        /// <param name="xRoot">取込設定のXmlNode</param>
        public void Load_Ver1(XmlNode xRoot) {
            // Attributes are applied in document order, so if a later one fails, the earlier ones
            // have already changed this instance. A missing attribute leaves its current value.
            foreach (XmlAttribute x in xRoot.Attributes) {
                switch (x.Name) {
                case nameof(ImportSource):
                    // Enum.TryParse here is case-sensitive and also accepts numeric text. USB
                    // parses, usb throws, and a digit string succeeds even if it names no member.
                    if (!Enum.TryParse<ImportSourceEnum>(x.Value, out ImportSourceEnum source)) throw new SettingFileFormatExeption();
                    this.ImportSource = source;
                    break;
                case nameof(SourceDrive):
                    this.SourceDrive = x.Value;
                    break;
                case nameof(ImportFromDate):
                    // DateTimeUtility.TryParse decides which date forms are accepted, and a
                    // failure throws SettingFileFormatExeption.
                    if (!DateTimeUtility.TryParse(x.Value, out DateTime from)) throw new SettingFileFormatExeption();
                    this.ImportFromDate = from;
                    break;
                case nameof(ImportToDate):
                    if (!DateTimeUtility.TryParse(x.Value, out DateTime to)) throw new SettingFileFormatExeption();
                    this.ImportToDate = to;
                    break;
                }
            }
        }

        /// <summary>
        /// 取込設定を保存する
        /// </summary>
        /// <param name="xRoot">追加先の SeriesSetting のXmlNode</param>
        public void Save(XmlNode xRoot) {
            XmlDocument xDoc = xRoot.OwnerDocument;
            // A comment node goes in before the element, so each call adds two children to xRoot.
            xRoot.AppendChild(xDoc.CreateComment("CSVファイル取込設定"));
            XmlNode xSetting = xRoot.AppendChild(xDoc.CreateElement(nameof(ImportSetting)));
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(ImportSource))).Value = ImportSource.ToString();
            // The default empty drive is still written, as an empty attribute; only null omits it.
            // Loading a file without SourceDrive leaves the current value unchanged.
            if (SourceDrive != null) {
                xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(SourceDrive))).Value = SourceDrive;
            }
            // Only the date part is written, so a time of 18:30 on ImportToDate is not kept in the
            // file.
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(ImportFromDate))).Value = ImportFromDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(ImportToDate))).Value = ImportToDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }
    }
}
