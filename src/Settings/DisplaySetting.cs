/*
 * Stores a bit mask of display items and numbered free-text strings for one combination of report
 * form, model type and sheet type. The three kinds are fixed at construction, and Clear sets the
 * mask to all items and empties the text. Save writes one element with the kinds, the mask in
 * decimal and one CustomText child per entry. Load_Ver1 reads back only the mask and the children.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using ReportTool.Enums;
using ReportTool.Utilities;

namespace ReportTool.Settings {
    /// <summary>
    /// 表示設定（機器データ帳票の表示項目と左上の任意文字列）
    /// </summary>
    public class DisplaySetting : ICloneable {
        /// <summary>
        /// 全表示項目（EquipDataItemEnum の13ビット）
        /// </summary>
        private const Int32 ALL_ITEMS = 0x1FFF;

        /// <summary>帳票種別</summary>
        public ReportFormEnum ReportForm { get; private set; }

        /// <summary>機種</summary>
        public ModelTypeEnum ModelType { get; private set; }

        /// <summary>シート種別</summary>
        public SheetTypeEnum SheetType { get; private set; }

        /// <summary>表示項目（EquipDataItemEnum のビットの組合せ）</summary>
        public Int32 DisplayItems { get; set; }

        /// <summary>任意文字列（番号→文字列。最大10件を帳票に出す）</summary>
        public Dictionary<Int32, String> CustomText { get; set; }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="reportForm">帳票種別</param>
        /// <param name="modelType">機種</param>
        /// <param name="sheetType">シート種別</param>
        public DisplaySetting(ReportFormEnum reportForm, ModelTypeEnum modelType, SheetTypeEnum sheetType) {
            this.ReportForm = reportForm;
            this.ModelType = modelType;
            this.SheetType = sheetType;
            // Every constructor path, including the copy constructor, goes through Clear. So the
            // mask starts at 0x1FFF (bits 0 to 12, which is 8191) and the dictionary starts empty,
            // before anything is copied.
            Clear();
        }
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="setting">コピー対象</param>
        protected DisplaySetting(DisplaySetting setting)
            : this(setting.ReportForm, setting.ModelType, setting.SheetType) {
            this.DisplayItems = setting.DisplayItems;
            // A new dictionary keeps entry changes on the copy from reaching the source. A null
            // source CustomText throws ArgumentNullException.
            this.CustomText = new Dictionary<Int32, String>(setting.CustomText);
        }
        /// <summary>
        /// コピー
        /// </summary>
        /// <returns>コピー</returns>
        public Object Clone() {
            return new DisplaySetting(this);
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns>文字列</returns>
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            // Here the mask is shown as four hex digits, 0x1FFF for the default, while Save writes
            // it in decimal as 8191.
            sb
                .AppendFormat("{0} : {1}", nameof(ReportForm), ReportForm).AppendLine()
                .AppendFormat("{0} : {1}", nameof(ModelType), ModelType).AppendLine()
                .AppendFormat("{0} : {1}", nameof(SheetType), SheetType).AppendLine()
                .AppendFormat("{0} : 0x{1:X4}", nameof(DisplayItems), DisplayItems).AppendLine()
                ;
            foreach (KeyValuePair<Int32, String> text in CustomText) {
                sb.AppendFormat("{0} : {1}", String.Format("{0}[{1}]", nameof(CustomText), text.Key), text.Value).AppendLine();
            }

            StringBuilder res = new StringBuilder();
            res.AppendLine(this.GetType().ToString());
            res.AppendLine(StringUtility.Indent(sb.ToString()));
            return res.ToString();
        }
        #endregion

        /// <summary>
        /// 初期値に戻す（全項目表示、任意文字列なし）
        /// </summary>
        public void Clear() {
            this.DisplayItems = ALL_ITEMS;
            this.CustomText = new Dictionary<Int32, String>();
        }

        /// <summary>
        /// 表示設定を読込む
        /// </summary>
        /// <remarks>
        /// <para>Ver.1（ModelType・SheetType は照合用で、ここでは読まない）</para>
        /// <![CDATA[
        /// <DisplaySetting ModelType="CU" SheetType="Data" DisplayItems="8191">
        ///   <CustomText No="0" Text="" />
        /// </DisplaySetting>
        /// ]]>
        /// </remarks>
        /// <param name="xRoot">表示設定のXmlNode</param>
        public void Load_Ver1(XmlNode xRoot) {
            // DisplayItems is the only attribute read, so any other attribute is ignored and a
            // missing DisplayItems keeps the current mask. Non-numeric text throws
            // SettingFileFormatExeption.
            foreach (XmlAttribute x in xRoot.Attributes) {
                switch (x.Name) {
                case nameof(DisplayItems):
                    if (!Int32.TryParse(x.Value, out Int32 items)) throw new SettingFileFormatExeption();
                    this.DisplayItems = items;
                    break;
                }
            }
            // The dictionary is emptied in place, so earlier entries never survive a load. If a
            // later child throws, the entries read before it stay.
            CustomText.Clear();
            foreach (XmlNode xItem in xRoot.ChildNodes) {
                // Whitespace and comment nodes, and elements not named CustomText, are skipped.
                if (xItem.NodeType != XmlNodeType.Element) { continue; }
                if (xItem.Name != nameof(CustomText)) { continue; }

                Int32? no = null;
                // A CustomText element without a Text attribute still yields an entry, holding the
                // empty string.
                String text = String.Empty;
                foreach (XmlAttribute x in xItem.Attributes) {
                    switch (x.Name) {
                    case "No":
                        // No="x" throws here, before the missing or duplicate check below is
                        // reached.
                        if (!Int32.TryParse(x.Value, out Int32 n)) throw new SettingFileFormatExeption();
                        no = n;
                        break;
                    case "Text":
                        text = x.Value;
                        break;
                    }
                }
                // 番号が無いか重複していれば形式エラー
                if (!no.HasValue || CustomText.ContainsKey(no.Value)) throw new SettingFileFormatExeption();
                CustomText.Add(no.Value, text);
            }
        }

        /// <summary>
        /// 表示設定を保存する
        /// </summary>
        /// <param name="xRoot">追加先の ReportSettings のXmlNode</param>
        public void Save(XmlNode xRoot) {
            // xRoot must be a node inside a document. For the XmlDocument itself OwnerDocument is
            // null, and the next lines would fail.
            XmlDocument xDoc = xRoot.OwnerDocument;
            XmlNode xSetting = xRoot.AppendChild(xDoc.CreateElement(nameof(DisplaySetting)));
            // ModelType and SheetType are written even though Load_Ver1 never reads them, so the
            // element records which combination it belongs to.
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(ModelType))).Value = ModelType.ToString();
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(SheetType))).Value = SheetType.ToString();
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(DisplayItems))).Value = DisplayItems.ToString();
            foreach (KeyValuePair<Int32, String> text in CustomText) {
                XmlNode xText = xSetting.AppendChild(xDoc.CreateElement(nameof(CustomText)));
                xText.Attributes.Append(xDoc.CreateAttribute("No")).Value = text.Key.ToString();
                // A null text is written as empty, so after reloading, that entry holds the empty
                // string rather than null.
                xText.Attributes.Append(xDoc.CreateAttribute("Text")).Value = text.Value ?? String.Empty;
            }
        }
    }
}
