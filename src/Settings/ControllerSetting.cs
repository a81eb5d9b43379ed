/*
 * Holds the connection and identity details of one numbered controller, reads them from the
 * attributes of an XML element, and writes them back as a new child element. A setting is built
 * with its number and starts with empty strings and no installation date, because Clear runs
 * first. Load_Ver1 then fills the properties from attributes, and Save appends a comment node and
 * an element under a parent node. In memory the password is held in its decrypted form: Load_Ver1
 * decrypts it with the user name as key, and Save encrypts it again with the current user name.
 * The setting number also picks a unit kind through GetAeEnum.
 */
using System;
using System.Xml;
using System.Linq;
using System.Text;

using ReportTool.Utilities;
using ReportTool.Enums;

namespace ReportTool.Settings {
    /// <summary>
    /// コントローラ設定格納クラス
    /// </summary>
    public class ControllerSetting : ICloneable {
        /// <summary>
        /// 設定番号
        /// </summary>
        public Int32 No { get; private set; }
        /// <summary>
        /// 制御装置シリアル番号上位
        /// </summary>
        public String SerialNoH { get; set; }
        /// <summary>
        /// 制御装置シリアル番号下位
        /// </summary>
        public String SerialNoL { get; set; }
        /// <summary>
        /// 局名
        /// </summary>
        public String FacilityName { get; set; }
        /// <summary>
        /// 設置日
        /// </summary>
        public DateTime? InstallationDate { get; set; }
        /// <summary>
        /// 制御装置IPアドレス
        /// </summary>
        public String HostIpAddress { get; set; }
        /// <summary>
        /// ユーザ名
        /// </summary>
        public String UserName { get; set; }
        /// <summary>
        /// パスワード
        /// </summary>
        public String Password { get; set; }
        /// <summary>
        /// USB取込のシリアル番号
        /// </summary>
        public String UsbImportSerialNo { get; set; }

        #region コンストラクタ 
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private ControllerSetting() {
            // Starts every instance from empty strings and a null date, so Save writes those
            // attributes with empty values instead of skipping them.
            Clear();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="no">設定番号</param>
        public ControllerSetting(Int32 no)
            : this() {
            // No is set only here and in the copy constructor, because its setter is private and
            // Load_Ver1 never reads a No attribute.
            this.No = no;
        }
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="setting">コピー対象</param>
        protected ControllerSetting(ControllerSetting setting)
            : this() {
            // Copies all nine properties, including the decrypted password, after the chained
            // constructor has already run Clear.
            this.No = setting.No;
            this.SerialNoH = setting.SerialNoH;
            this.SerialNoL = setting.SerialNoL;
            this.FacilityName = setting.FacilityName;
            this.InstallationDate = setting.InstallationDate;
            this.HostIpAddress = setting.HostIpAddress;
            this.UserName = setting.UserName;
            this.Password = setting.Password;
            this.UsbImportSerialNo = setting.UsbImportSerialNo;
        }
        /// <summary>
        /// コピー
        /// </summary>
        /// <returns>コピー</returns>
        public Object Clone() {
            // Returns the result as Object as ICloneable requires, so callers must cast it back to
            // ControllerSetting.
            return new ControllerSetting(this);
        }
        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns>文字列</returns>
        public override String ToString() {
            StringBuilder contents = new StringBuilder();
            contents.AppendFormat("{0} : {1}", "No", No).AppendLine();
            contents.AppendFormat("{0} : {1}", "SerialNoH", SerialNoH).AppendLine();
            contents.AppendFormat("{0} : {1}", "SerialNoL", SerialNoL).AppendLine();
            contents.AppendFormat("{0} : {1}", "FacilityName", FacilityName).AppendLine();
            // When InstallationDate is null, the composite format writes an empty value after the
            // colon.
            contents.AppendFormat("{0} : {1:yyyy/MM/dd}", "InstallationDate", InstallationDate).AppendLine();
            contents.AppendFormat("{0} : {1}", "IpAddress", HostIpAddress).AppendLine();
            contents.AppendFormat("{0} : {1}", "UserName", UserName).AppendLine();
            contents.AppendFormat("{0} : {1}", "Password", Password).AppendLine();
            contents.AppendFormat("{0} : {1}", "UsbImportSerialNo", UsbImportSerialNo).AppendLine();
            StringBuilder text = new StringBuilder();
            // Puts the runtime type name first and indents every property line under it.
            text.AppendLine(this.GetType().ToString());
            text.AppendLine(StringUtility.Indent(contents.ToString()));
            return text.ToString();
        }
        #endregion

        /// <summary>
        /// ロードしたデータを破棄する
        /// </summary>
        public void Clear() {
            // Resets all properties except No, so a cleared setting keeps its place in numbering.
            this.SerialNoH = string.Empty;
            this.SerialNoL = string.Empty;
            this.FacilityName = String.Empty;
            this.InstallationDate = null;
            this.HostIpAddress = String.Empty;
            this.UserName = String.Empty;
            this.Password = String.Empty;
            this.UsbImportSerialNo = String.Empty;
        }

        /// <summary>
        /// コントローラ設定を読込む
        /// </summary>
        /// <remarks>
        /// <para>Ver.1</para>
        /// <![CDATA[
        /// <ControllerSetting No="0" SerialNoH="" SerialNoL="" FacilityName="" IpAddress="" UserName="" Password="" />
        /// ]]>
        /// </remarks>
        /// <param name="xRoot">コントローラ設定のXmlNode</param>
        public void Load_Ver1(XmlNode xRoot) {
            // Only attributes present on the element are applied, and unknown names are ignored.
            // Because Clear is not called here, a missing attribute keeps whatever value the
            // object already had.
            foreach (XmlAttribute xAttr in xRoot.Attributes) {
                switch (xAttr.Name) {
                    case "SerialNoH":
                        this.SerialNoH = xAttr.Value;
                        break;
                    case "SerialNoL":
                        this.SerialNoL = xAttr.Value;
                        break;
                    case "FacilityName":
                        this.FacilityName = xAttr.Value;
                        break;
                    case "InstallationDate":
                        DateTime value;
                        // A date that cannot be parsed stops the load with
                        // SettingFileFormatExeption, and attributes handled before it in document
                        // order stay applied.
                        if (!DateTimeUtility.TryParse(xAttr.Value, out value)) { throw new SettingFileFormatExeption(); }
                        this.InstallationDate = value;
                        break;
                    case "IpAddress":
                        this.HostIpAddress = xAttr.Value;
                        break;
                    case "UserName":
                        this.UserName = xAttr.Value;
                        break;
                    case "Password":
                        this.Password = xAttr.Value;
                        break;
                    case "UsbImportSerialNo":
                        this.UsbImportSerialNo = xAttr.Value;
                        break;
                }
            }
            // Decryption runs after the loop so the UserName key is known whatever the attribute
            // order is. Both values must be non-empty, so an empty stored password stays empty.
            if (!string.IsNullOrEmpty(this.UserName)
                && !string.IsNullOrEmpty(this.Password)) {
                this.Password = CryptoUtility.DecryptText(this.Password, this.UserName);
            }
        }

        /// <summary>
        /// コントローラ設定を保存する
        /// </summary>
        /// <param name="xRoot">追加先の ControllerSettings のXmlNode</param>
        public void Save(XmlNode xRoot) {
            // Uses the document that owns the parent node so the new nodes can be appended to it.
            var xDoc = xRoot.OwnerDocument;
            xRoot.AppendChild(xDoc.CreateComment("コントローラ設定"));

            // The element name comes from the class name, which matches the name Load_Ver1
            // documents for its input.
            var xSetting = xRoot.AppendChild(xDoc.CreateElement(nameof(ControllerSetting)));
            // No is always written, but Load_Ver1 ignores it, so the number on reload comes from
            // the constructor.
            xSetting.Attributes.Append(xDoc.CreateAttribute("No")).Value = No.ToString();
            if (SerialNoH != null) {
                xSetting.Attributes.Append(xDoc.CreateAttribute("SerialNoH")).Value = SerialNoH;
            }
            if (SerialNoL != null) {
                xSetting.Attributes.Append(xDoc.CreateAttribute("SerialNoL")).Value = SerialNoL;
            }
            if (FacilityName != null) {
                xSetting.Attributes.Append(xDoc.CreateAttribute("FacilityName")).Value = FacilityName;
            }
            if (InstallationDate.HasValue) {
                // The date is written only when it has a value, so a cleared setting produces no
                // InstallationDate attribute and reloads with a null date.
                xSetting.Attributes.Append(xDoc.CreateAttribute("InstallationDate")).Value = InstallationDate.Value.ToString("yyyy/MM/dd");
            }
            if (HostIpAddress != null) {
                xSetting.Attributes.Append(xDoc.CreateAttribute("IpAddress")).Value = HostIpAddress;
            }
            if (UserName != null) {
                xSetting.Attributes.Append(xDoc.CreateAttribute("UserName")).Value = UserName;
            }
            if (Password != null) {
                // Encrypts with UserName as the key, pairing with the decryption in Load_Ver1.
                // Changing UserName therefore changes the stored text for the same password.
                xSetting.Attributes.Append(xDoc.CreateAttribute("Password")).Value = CryptoUtility.EncryptText(Password, UserName);
            }
            if (UsbImportSerialNo != null) {
                xSetting.Attributes.Append(xDoc.CreateAttribute("UsbImportSerialNo")).Value = UsbImportSerialNo;
            }
        }

        /// <summary>
        /// 設定番号から AE のユニット種別を取得する。
        /// </summary>
        /// <returns>ユニット種別</returns>
        public AeEnum GetAeEnum(ConfigurationEnum configuration) {
            // Maps the setting number to a unit kind: 0 to 7 give EXP1 to EXP8, for example No 3
            // gives EXP4. The configuration argument is not read in this method.
            switch(No) {
            case 0:
            return AeEnum.EXP1;
            case 1:
            return AeEnum.EXP2;
            case 2:
            return AeEnum.EXP3;
            case 3:
            return AeEnum.EXP4;
            case 4:
            return AeEnum.EXP5;
            case 5:
            return AeEnum.EXP6;
            case 6:
            return AeEnum.EXP7;
            case 7:
            return AeEnum.EXP8;

            // Numbers 9 to 16 give NOT_M_NET1 to NOT_M_NET8, for example No 10 gives NOT_M_NET2.
            case 9:
            return AeEnum.NOT_M_NET1;
            case 10:
            return AeEnum.NOT_M_NET2;
            case 11:
            return AeEnum.NOT_M_NET3;
            case 12:
            return AeEnum.NOT_M_NET4;

            case 13:
            return AeEnum.NOT_M_NET5;
            case 14:
            return AeEnum.NOT_M_NET6;
            case 15:
            return AeEnum.NOT_M_NET7;
            case 16:
            return AeEnum.NOT_M_NET8;
            // Any number not listed, including 8, negative numbers and anything above 16, gives
            // NONE.
            default:
            return AeEnum.NONE;
            }
        }
    }
}
