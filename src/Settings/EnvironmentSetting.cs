/*
 * Holds the folder for CSV files, which defaults to ReportTool\Csv under the user's roaming
 * application data, and stores it as one XML attribute.
 */
using System;
using System.IO;
using System.Xml;

namespace ReportTool.Settings {
    /// <summary>
    /// 環境設定
    /// </summary>
    public class EnvironmentSetting {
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
        #endregion

        /// <summary>
        /// 初期値に戻す（CSV保存先はアプリケーションデータの ReportTool\Csv）
        /// </summary>
        public void Clear() {
            // GetFolderPath resolves per user account, so the default path differs between Windows
            // users.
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
            // A missing CsvRootPath attribute keeps the current value. An empty one sets the empty
            // string, and nothing checks that the folder exists.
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
            // The comment node comes before the element, so each call adds two children to xRoot.
            xRoot.AppendChild(xDoc.CreateComment("環境設定"));
            XmlNode xSetting = xRoot.AppendChild(xDoc.CreateElement(nameof(EnvironmentSetting)));
            // A null path omits the attribute, and loading that file into a fresh instance then
            // keeps the Clear default.
            if (CsvRootPath != null) {
                xSetting.Attributes.Append(xDoc.CreateAttribute(nameof(CsvRootPath))).Value = CsvRootPath;
            }
        }
    }
}
