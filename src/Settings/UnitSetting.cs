/*
 * Describes one unit: its address, the room, group or location it belongs to, equipment details,
 * and which series appear in the report and the graph. A new instance starts from Clear's
 * defaults; Load_Ver1 then overwrites only the attributes present in the element, and Save writes
 * the values as attributes of a new UnitSetting element under a given parent. ReportForm and
 * ModelType are never read or written here, so the caller must set them. Clone copies every
 * property through the protected copy constructor.
 */
using System;
using System.Text;
using System.Xml;

using ReportTool.Enums;
using ReportTool.Utilities;

namespace ReportTool.Settings {
    /// <summary>
    /// ユニット設定
    /// </summary>
    public class UnitSetting : ICloneable {
        /// <summary>帳票種別（保存先のグループから決まる）</summary>
        public ReportFormEnum ReportForm { get; set; }

        /// <summary>機種（保存先のグループから決まる）</summary>
        public ModelTypeEnum ModelType { get; set; }

        /// <summary>接続先（読み取り専用の値なのでコピーでも共有してよい）</summary>
        public UnitAddress UnitAddress { get; set; }

        /// <summary>部屋ID（庫内温度帳票）</summary>
        public Int32 RoomId { get; set; }

        /// <summary>グループID（庫内温度帳票）</summary>
        public Int32 GroupId { get; set; }

        /// <summary>室外機設置場所ID（機器データ帳票）</summary>
        public Int32 LocationId { get; set; }

        /// <summary>室外機設置場所名称</summary>
        public String LocationName { get; set; }

        /// <summary>機器メーカ</summary>
        public String EquipMaker { get; set; }

        /// <summary>機器名称</summary>
        public String EquipName { get; set; }

        /// <summary>定格出力</summary>
        public String DeclaredPower { get; set; }

        /// <summary>型式</summary>
        public String Model { get; set; }

        /// <summary>冷媒種類</summary>
        public String FreonType { get; set; }

        /// <summary>設置日</summary>
        public DateTime? InstallationDate { get; set; }

        /// <summary>帳票に出力する</summary>
        public Boolean IsExport { get; set; }

        /// <summary>帳票表示：庫内温度</summary>
        public Boolean ReportRefTempVisible { get; set; }

        /// <summary>帳票表示：外気温度</summary>
        public Boolean ReportOutsideTempVisible { get; set; }

        /// <summary>帳票表示：オプションセンサ</summary>
        public Boolean ReportOptionSensorVisible { get; set; }

        /// <summary>帳票表示：庫内湿度</summary>
        public Boolean ReportRefHumidityVisible { get; set; }

        /// <summary>グラフ表示：庫内温度</summary>
        public Boolean GraphRefTempVisible { get; set; }

        /// <summary>グラフ表示：外気温度</summary>
        public Boolean GraphOutsideTempVisible { get; set; }

        /// <summary>グラフ表示：オプションセンサ</summary>
        public Boolean GraphOptionSensorVisible { get; set; }

        /// <summary>グラフ表示：庫内湿度</summary>
        public Boolean GraphRefHumidityVisible { get; set; }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnitSetting() {
            // ReportForm and ModelType are not touched by Clear, so a new instance holds each
            // enum's zero value until the caller sets them.
            Clear();
        }
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="setting">コピー対象</param>
        protected UnitSetting(UnitSetting setting)
            : this() {
            // The chained constructor has already run Clear, and each property is then overwritten
            // with the source's value; a property added to the class must also be copied here, or
            // the copy keeps its default.
            this.ReportForm = setting.ReportForm;
            this.ModelType = setting.ModelType;
            // Copied by reference, so the copy and the source share one UnitAddress object; its
            // setters are private, so neither side can change it through that object.
            this.UnitAddress = setting.UnitAddress;
            this.RoomId = setting.RoomId;
            this.GroupId = setting.GroupId;
            this.LocationId = setting.LocationId;
            this.LocationName = setting.LocationName;
            this.EquipMaker = setting.EquipMaker;
            this.EquipName = setting.EquipName;
            this.DeclaredPower = setting.DeclaredPower;
            this.Model = setting.Model;
            this.FreonType = setting.FreonType;
            this.InstallationDate = setting.InstallationDate;
            this.IsExport = setting.IsExport;
            this.ReportRefTempVisible = setting.ReportRefTempVisible;
            this.ReportOutsideTempVisible = setting.ReportOutsideTempVisible;
            this.ReportOptionSensorVisible = setting.ReportOptionSensorVisible;
            this.ReportRefHumidityVisible = setting.ReportRefHumidityVisible;
            this.GraphRefTempVisible = setting.GraphRefTempVisible;
            this.GraphOutsideTempVisible = setting.GraphOutsideTempVisible;
            this.GraphOptionSensorVisible = setting.GraphOptionSensorVisible;
            this.GraphRefHumidityVisible = setting.GraphRefHumidityVisible;
        }
        /// <summary>
        /// コピー
        /// </summary>
        /// <returns>コピー</returns>
        public Object Clone() {
            // Returns Object as ICloneable requires, so callers cast the result to UnitSetting.
            return new UnitSetting(this);
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns>文字列</returns>
        public override String ToString() {
            // Writes each property as "Name : value" on its own line; a null UnitAddress, string
            // or InstallationDate prints as empty text. The "/" in the date format is the current
            // culture's date separator, unlike Save, which uses the invariant culture.
            StringBuilder sb = new StringBuilder();
            sb
                .AppendFormat("{0} : {1}", nameof(ReportForm), ReportForm).AppendLine()
                .AppendFormat("{0} : {1}", nameof(ModelType), ModelType).AppendLine()
                .AppendFormat("{0} : {1}", nameof(UnitAddress), UnitAddress).AppendLine()
                .AppendFormat("{0} : {1}", nameof(RoomId), RoomId).AppendLine()
                .AppendFormat("{0} : {1}", nameof(GroupId), GroupId).AppendLine()
                .AppendFormat("{0} : {1}", nameof(LocationId), LocationId).AppendLine()
                .AppendFormat("{0} : {1}", nameof(LocationName), LocationName).AppendLine()
                .AppendFormat("{0} : {1}", nameof(EquipMaker), EquipMaker).AppendLine()
                .AppendFormat("{0} : {1}", nameof(EquipName), EquipName).AppendLine()
                .AppendFormat("{0} : {1}", nameof(DeclaredPower), DeclaredPower).AppendLine()
                .AppendFormat("{0} : {1}", nameof(Model), Model).AppendLine()
                .AppendFormat("{0} : {1}", nameof(FreonType), FreonType).AppendLine()
                .AppendFormat("{0} : {1:yyyy/MM/dd}", nameof(InstallationDate), InstallationDate).AppendLine()
                .AppendFormat("{0} : {1}", nameof(IsExport), IsExport).AppendLine()
                .AppendFormat("{0} : {1}", nameof(ReportRefTempVisible), ReportRefTempVisible).AppendLine()
                .AppendFormat("{0} : {1}", nameof(ReportOutsideTempVisible), ReportOutsideTempVisible).AppendLine()
                .AppendFormat("{0} : {1}", nameof(ReportOptionSensorVisible), ReportOptionSensorVisible).AppendLine()
                .AppendFormat("{0} : {1}", nameof(ReportRefHumidityVisible), ReportRefHumidityVisible).AppendLine()
                .AppendFormat("{0} : {1}", nameof(GraphRefTempVisible), GraphRefTempVisible).AppendLine()
                .AppendFormat("{0} : {1}", nameof(GraphOutsideTempVisible), GraphOutsideTempVisible).AppendLine()
                .AppendFormat("{0} : {1}", nameof(GraphOptionSensorVisible), GraphOptionSensorVisible).AppendLine()
                .AppendFormat("{0} : {1}", nameof(GraphRefHumidityVisible), GraphRefHumidityVisible).AppendLine()
                ;

            // Uses the runtime type name, so a subclass shows its own name, followed by the
            // property lines passed through StringUtility.Indent.
            StringBuilder res = new StringBuilder();
            res.AppendLine(this.GetType().ToString());
            res.AppendLine(StringUtility.Indent(sb.ToString()));
            return res.ToString();
        }
        #endregion

        /// <summary>
        /// 初期値に戻す（帳票種別・機種はそのまま）
        /// </summary>
        public void Clear() {
            // Strings reset to empty rather than null, so Save writes each as an empty attribute;
            // UnitAddress and InstallationDate reset to null, so Save leaves those attributes out.
            this.UnitAddress = null;
            this.RoomId = 0;
            this.GroupId = 0;
            this.LocationId = 0;
            this.LocationName = String.Empty;
            this.EquipMaker = String.Empty;
            this.EquipName = String.Empty;
            this.DeclaredPower = String.Empty;
            this.Model = String.Empty;
            this.FreonType = String.Empty;
            this.InstallationDate = null;
            // A cleared unit is exported and shows only the inside temperature, in both the report
            // and the graph; every other series starts hidden.
            this.IsExport = true;
            this.ReportRefTempVisible = true;
            this.ReportOutsideTempVisible = false;
            this.ReportOptionSensorVisible = false;
            this.ReportRefHumidityVisible = false;
            this.GraphRefTempVisible = true;
            this.GraphOutsideTempVisible = false;
            this.GraphOptionSensorVisible = false;
            this.GraphRefHumidityVisible = false;
        }

        /// <summary>
        /// ユニット設定を読込む
        /// </summary>
        /// <remarks>
        /// <para>Ver.1（ReportForm・ModelType は親要素から決まる）</para>
        /// <![CDATA[
        /// <UnitSetting Ae="EXP1" Address="151" RoomId="0" GroupId="0" LocationId="1" LocationName="" EquipMaker="" EquipName=""
        ///   DeclaredPower="" Model="" FreonType="" InstallationDate="2021/04/01" IsExport="True" ReportRefTempVisible="True" ... />
        /// ]]>
        /// </remarks>
        /// <param name="xRoot">ユニット設定のXmlNode</param>
        public void Load_Ver1(XmlNode xRoot) {
            // Ae and Address are collected first because together they form one UnitAddress and
            // may appear in either order; null means the attribute was not seen.
            AeEnum? ae = null;
            Int32? address = null;
            // Unlisted attributes are ignored, and absent ones leave the current value, so reading
            // into a fresh instance keeps Clear's defaults for them; this method does not call
            // Clear itself.
            foreach (XmlAttribute x in xRoot.Attributes) {
                switch (x.Name) {
                case nameof(UnitAddress.Ae):
                    // Enum.TryParse accepts member names and also numeric text such as "3", even
                    // when no member has that value; anything else is a format error.
                    if (!Enum.TryParse<AeEnum>(x.Value, out AeEnum aeValue)) throw new SettingFileFormatExeption();
                    ae = aeValue;
                    break;
                case nameof(UnitAddress.Address):
                    // Only checked to be an integer; no range check happens here.
                    address = ParseInt32(x.Value);
                    break;
                case nameof(RoomId):
                    this.RoomId = ParseInt32(x.Value);
                    break;
                case nameof(GroupId):
                    this.GroupId = ParseInt32(x.Value);
                    break;
                case nameof(LocationId):
                    this.LocationId = ParseInt32(x.Value);
                    break;
                case nameof(LocationName):
                    this.LocationName = x.Value;
                    break;
                case nameof(EquipMaker):
                    this.EquipMaker = x.Value;
                    break;
                case nameof(EquipName):
                    this.EquipName = x.Value;
                    break;
                case nameof(DeclaredPower):
                    this.DeclaredPower = x.Value;
                    break;
                case nameof(Model):
                    this.Model = x.Value;
                    break;
                case nameof(FreonType):
                    this.FreonType = x.Value;
                    break;
                case nameof(InstallationDate):
                    // Save writes yyyy/MM/dd with the invariant culture, e.g. 2021/04/01; any text
                    // DateTimeUtility.TryParse rejects stops the whole load.
                    if (!DateTimeUtility.TryParse(x.Value, out DateTime date)) throw new SettingFileFormatExeption();
                    this.InstallationDate = date;
                    break;
                case nameof(IsExport):
                    // Boolean.TryParse accepts True or False in any letter case, matching what
                    // Save writes through Boolean.ToString; text such as 1 or yes is a format
                    // error.
                    this.IsExport = ParseBoolean(x.Value);
                    break;
                case nameof(ReportRefTempVisible):
                    this.ReportRefTempVisible = ParseBoolean(x.Value);
                    break;
                case nameof(ReportOutsideTempVisible):
                    this.ReportOutsideTempVisible = ParseBoolean(x.Value);
                    break;
                case nameof(ReportOptionSensorVisible):
                    this.ReportOptionSensorVisible = ParseBoolean(x.Value);
                    break;
                case nameof(ReportRefHumidityVisible):
                    this.ReportRefHumidityVisible = ParseBoolean(x.Value);
                    break;
                case nameof(GraphRefTempVisible):
                    this.GraphRefTempVisible = ParseBoolean(x.Value);
                    break;
                case nameof(GraphOutsideTempVisible):
                    this.GraphOutsideTempVisible = ParseBoolean(x.Value);
                    break;
                case nameof(GraphOptionSensorVisible):
                    this.GraphOptionSensorVisible = ParseBoolean(x.Value);
                    break;
                case nameof(GraphRefHumidityVisible):
                    this.GraphRefHumidityVisible = ParseBoolean(x.Value);
                    break;
                }
            }
            // 接続先は AE とアドレスが揃って一つ。片方だけなら形式エラー。
            if (ae.HasValue != address.HasValue) throw new SettingFileFormatExeption();
            // After the pairing check, both values are present or neither is; with neither,
            // UnitAddress keeps its prior value, which is null for a fresh instance.
            if (ae.HasValue) {
                this.UnitAddress = new UnitAddress(ae.Value, address.Value);
            }
        }

        /// <summary>
        /// ユニット設定を保存する
        /// </summary>
        /// <param name="xRoot">追加先の UnitSettings のXmlNode</param>
        public void Save(XmlNode xRoot) {
            // The element is created by the parent's own document so it can be appended to that
            // parent; xRoot must already belong to a document.
            XmlDocument xDoc = xRoot.OwnerDocument;
            XmlNode xSetting = xRoot.AppendChild(xDoc.CreateElement(nameof(UnitSetting)));
            // Ae and Address are written together or not at all, which is the pairing Load_Ver1
            // requires.
            if (UnitAddress != null) {
                xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(UnitAddress.Ae))).Value = UnitAddress.Ae.ToString();
                xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(UnitAddress.Address))).Value = UnitAddress.Address.ToString();
            }
            // IDs are always written, zero included, so a reloaded unit gets them back explicitly.
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(RoomId))).Value = RoomId.ToString();
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(GroupId))).Value = GroupId.ToString();
            xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(LocationId))).Value = LocationId.ToString();
            // AppendText skips null, so a string property set to null is left out and, on reload,
            // keeps the empty default instead.
            AppendText(xSetting, nameof(LocationName), LocationName);
            AppendText(xSetting, nameof(EquipMaker), EquipMaker);
            AppendText(xSetting, nameof(EquipName), EquipName);
            AppendText(xSetting, nameof(DeclaredPower), DeclaredPower);
            AppendText(xSetting, nameof(Model), Model);
            AppendText(xSetting, nameof(FreonType), FreonType);
            if (InstallationDate.HasValue) {
                // The invariant culture keeps "/" literal, so the text does not depend on the
                // machine's date separator; e.g. 1 April 2021 becomes 2021/04/01.
                xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(InstallationDate))).Value = InstallationDate.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Boolean.ToString yields True or False, which ParseBoolean reads back.
            AppendText(xSetting, nameof(IsExport), IsExport.ToString());
            AppendText(xSetting, nameof(ReportRefTempVisible), ReportRefTempVisible.ToString());
            AppendText(xSetting, nameof(ReportOutsideTempVisible), ReportOutsideTempVisible.ToString());
            AppendText(xSetting, nameof(ReportOptionSensorVisible), ReportOptionSensorVisible.ToString());
            AppendText(xSetting, nameof(ReportRefHumidityVisible), ReportRefHumidityVisible.ToString());
            AppendText(xSetting, nameof(GraphRefTempVisible), GraphRefTempVisible.ToString());
            AppendText(xSetting, nameof(GraphOutsideTempVisible), GraphOutsideTempVisible.ToString());
            AppendText(xSetting, nameof(GraphOptionSensorVisible), GraphOptionSensorVisible.ToString());
            AppendText(xSetting, nameof(GraphRefHumidityVisible), GraphRefHumidityVisible.ToString());
        }

        /// <summary>
        /// 属性を追加する（null は書かない）
        /// </summary>
        private static void AppendText(XmlNode xSetting, String name, String value) {
            if (value == null) { return; }
            xSetting.Attributes.Append(xSetting.OwnerDocument.CreateAttribute(name)).Value = value;
        }

        /// <summary>
        /// 整数属性を変換する（不正なら形式エラー）
        /// </summary>
        private static Int32 ParseInt32(String text) {
            // Shared by every integer attribute, so any non-integer or out-of-range text, e.g.
            // 99999999999, aborts the load with the same format error.
            if (!Int32.TryParse(text, out Int32 value)) throw new SettingFileFormatExeption();
            return value;
        }

        /// <summary>
        /// 真偽値属性を変換する（不正なら形式エラー）
        /// </summary>
        private static Boolean ParseBoolean(String text) {
            // Shared by every flag attribute, so one bad value stops the whole load instead of
            // falling back to a default.
            if (!Boolean.TryParse(text, out Boolean value)) throw new SettingFileFormatExeption();
            return value;
        }
    }
}
