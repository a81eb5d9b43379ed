/*
 * Holds the whole application setting as one shared instance and moves it to and from an XML file
 * at the path Constants gives. Load first resets everything through Clear, then reads the root
 * element and checks its name and Version attribute. It hands the root to Load_Ver1, which fills
 * CurrentKey, the environment part and one SeriesSetting per matching child element. Save builds
 * the same layout, handing each part to that part's own Save, so a file it writes is what
 * Load_Ver1 expects for version 1. A FormatException or CryptographicException raised while
 * reading the parts surfaces as SettingFileFormatExeption.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

using ReportTool.Utilities;

namespace ReportTool.Settings {
    /// <summary>
    /// 設定ファイル全体（シングルトン）
    /// </summary>
    public class ReportToolSetting {
        /// <summary>
        /// 設定ファイルのバージョン
        /// </summary>
        private const Int32 VERSION = 1;

        /// <summary>
        /// Created as soon as the type is first used, and GetInstance hands out this same object,
        /// so every caller shares and changes one state.
        /// </summary>
        private static readonly ReportToolSetting _Instance = new ReportToolSetting();

        /// <summary>選択中の系統 KEY</summary>
        public String CurrentKey { get; set; }

        /// <summary>系統設定リスト</summary>
        public List<SeriesSetting> SeriesList { get; private set; }

        /// <summary>環境設定</summary>
        public EnvironmentSetting Environment { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ReportToolSetting() {
            // Both collections must exist before Clear runs, because Clear calls Clear on each of
            // them and would otherwise hit a null reference.
            SeriesList = new List<SeriesSetting>();
            Environment = new EnvironmentSetting();
            Clear();
        }

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        /// <returns>インスタンス</returns>
        public static ReportToolSetting GetInstance() {
            return _Instance;
        }

        /// <summary>
        /// 初期状態に戻す（系統なし）
        /// </summary>
        public void Clear() {
            CurrentKey = String.Empty;
            SeriesList.Clear();
            Environment.Clear();
        }

        /// <summary>
        /// 設定ファイルを読込む。ファイルが無ければ初期状態のまま。
        /// </summary>
        /// <exception cref="SettingFileFormatExeption">設定ファイルの形式が不正</exception>
        public void Load() {
            // Resetting first means a missing file yields the empty state, and data read from the
            // file never mixes with what was held before.
            Clear();
            String path = Constants.SettingFilePath;
            if (!File.Exists(path)) { return; }

            XmlDocument xDoc = new XmlDocument();
            try {
                xDoc.Load(path);
            } catch (XmlException) {
                throw new SettingFileFormatExeption();
            }
            XmlElement xRoot = xDoc.DocumentElement;
            if (xRoot.Name != nameof(ReportToolSetting)) throw new SettingFileFormatExeption();
            XmlAttribute xVersion = xRoot.Attributes["Version"];
            // A missing or non-integer Version attribute is rejected before any content is read.
            if (xVersion == null || !Int32.TryParse(xVersion.Value, out Int32 version)) throw new SettingFileFormatExeption();

            try {
                // Only version 1 is known; any other number, e.g. Version="2", is a format error
                // rather than a best-effort read.
                switch (version) {
                case 1:
                    Load_Ver1(xRoot);
                    break;
                default:
                    throw new SettingFileFormatExeption();
                }
            } catch (FormatException) {
                // パスワードが Base64 でない
                throw new SettingFileFormatExeption();
            } catch (CryptographicException) {
                // パスワードが復号できない
                throw new SettingFileFormatExeption();
            }
        }

        /// <summary>
        /// 設定ファイルを読込む
        /// </summary>
        /// <remarks>
        /// <para>Ver.1</para>
        /// <![CDATA[
        /// <ReportToolSetting Version="1" CurrentKey="">
        ///   <EnvironmentSetting CsvRootPath="" />
        ///   <SeriesSettings>
        ///     <SeriesSetting ... />
        ///   </SeriesSettings>
        /// </ReportToolSetting>
        /// ]]>
        /// </remarks>
        /// <param name="xRoot">ルートのXmlNode</param>
        private void Load_Ver1(XmlNode xRoot) {
            // Other root attributes, Version included, are ignored here; if CurrentKey is absent
            // it keeps the empty value set by Clear.
            foreach (XmlAttribute x in xRoot.Attributes) {
                switch (x.Name) {
                case nameof(CurrentKey):
                    CurrentKey = x.Value;
                    break;
                }
            }
            foreach (XmlNode xItem in xRoot.ChildNodes) {
                if (xItem.NodeType != XmlNodeType.Element) { continue; }

                switch (xItem.Name) {
                case nameof(EnvironmentSetting):
                    Environment.Load_Ver1(xItem);
                    break;
                case "SeriesSettings":
                    // Every SeriesSetting element under every SeriesSettings element is appended
                    // in document order; other elements, text and comments are skipped.
                    foreach (XmlNode xSeries in xItem.ChildNodes) {
                        if (xSeries.NodeType != XmlNodeType.Element) { continue; }
                        if (xSeries.Name != nameof(SeriesSetting)) { continue; }

                        SeriesSetting series = new SeriesSetting();
                        series.Load_Ver1(xSeries);
                        SeriesList.Add(series);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 設定ファイルを保存する（フォルダが無ければ作る）
        /// </summary>
        public void Save() {
            XmlDocument xDoc = new XmlDocument();
            xDoc.AppendChild(xDoc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement xRoot = xDoc.CreateElement(nameof(ReportToolSetting));
            xDoc.AppendChild(xRoot);
            xRoot.Attributes.Append(xDoc.CreateAttribute("Version")).Value = VERSION.ToString();
            // A null key is left out of the file, and a later Load then leaves it as the empty
            // string.
            if (CurrentKey != null) {
                xRoot.Attributes.Append(xDoc.CreateAttribute(nameof(CurrentKey))).Value = CurrentKey;
            }

            Environment.Save(xRoot);

            XmlNode xSeriesList = xRoot.AppendChild(xDoc.CreateElement("SeriesSettings"));
            foreach (SeriesSetting series in SeriesList) {
                series.Save(xSeriesList);
            }

            String path = Constants.SettingFilePath;
            // Creates the folder when it is missing so the first save succeeds; an existing file
            // is written over.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            xDoc.Save(path);
        }
    }
}
