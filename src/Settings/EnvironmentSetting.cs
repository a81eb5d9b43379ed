using System;
using System.IO;
using System.Text;
using System.Xml;

using ReportTool.Utilities;

namespace ReportTool.Settings {
    /// <summary>
    /// 環境設定
    /// </summary>
    public class EnvironmentSetting : ICloneable {
        /// <summary>
        /// CSVファイル保存先フォルダ
        /// </summary>
        public String CsvRootPath { get; set; }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnvironmentSetting() {
            Clear();
        }
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="setting">コピー対象</param>
        protected EnvironmentSetting(EnvironmentSetting setting)
            : this() {
            this.CsvRootPath = setting.CsvRootPath;
        }
        /// <summary>
        /// コピー
        /// </summary>
        /// <returns>コピー</returns>
        public Object Clone() {
            return new EnvironmentSetting(this);
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns>文字列</returns>
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0} : {1}", nameof(CsvRootPath), CsvRootPath).AppendLine();

            StringBuilder res = new StringBuilder();
            res.AppendLine(this.GetType().ToString());
            res.AppendLine(StringUtility.Indent(sb.ToString()));
            return res.ToString();
        }
        #endregion

        /// <summary>
        /// 初期値に戻す（CSV保存先はアプリケーションデータの ReportTool\Csv）
        /// </summary>
        public void Clear() {
            this.CsvRootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ReportTool", "Csv");
        }

        /// <summary>
        /// 環境設定を読込む
        /// </summary>
        /// <remarks>
        /// <para>Ver.1</para>
        /// <![CDATA[
        /// <EnvironmentSetting CsvRootPath="" />
        /// ]]>
        /// </remarks>
        /// <param name="xRoot">環境設定のXmlNode</param>
        public void Load_Ver1(XmlNode xRoot) {
            foreach (XmlAttribute x in xRoot.Attributes) {
                switch (x.Name) {
                case nameof(CsvRootPath):
                    this.CsvRootPath = x.Value;
                    break;
                }
            }
        }

        /// <summary>
        /// 環境設定を保存する
        /// </summary>
        /// <param name="xRoot">追加先のXmlNode</param>
        public void Save(XmlNode xRoot) {
            XmlDocument xDoc = xRoot.OwnerDocument;
            xRoot.AppendChild(xDoc.CreateComment("環境設定"));
            XmlNode xSetting = xRoot.AppendChild(xDoc.CreateElement(nameof(EnvironmentSetting)));
            if (CsvRootPath != null) {
                xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(CsvRootPath))).Value = CsvRootPath;
            }
        }
    }
}
