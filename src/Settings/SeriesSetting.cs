/*
 * Holds one series' settings: eight controller settings, lists of export, report, unit and display
 * settings, and an import setting. The constructor creates these containers and then Clear fills
 * them with a fixed default set. Load_Ver1 updates those defaults from an XML element, matching
 * existing export, report and display entries by their keys and replacing unit entries wholesale.
 * Save writes the same grouping back out. Clone deep-copies through the protected copy
 * constructor, which runs the default constructor first so every container exists before the copy
 * overwrites it.
 */
using ReportTool.Enums;
using ReportTool.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace ReportTool.Settings {
    /// <summary>
    /// Clone gives each child setting its own Clone result instead of sharing it, so replacing or
    /// editing entries in a copy's lists or array does not change this instance's lists or array.
    /// </summary>
    public class SeriesSetting : ICloneable {
        /// <summary>
        /// MIN_NO and MAX_NO are used only as the bounds passed to NumericUtility.CheckRange for a
        /// controller No read in Load_Ver1.
        /// </summary>
        private const Int32 MIN_NO = 0;
        private const Int32 MAX_NO = 8;

        /// <summary>ｼﾘｰｽﾞNo.(ｼｽﾃﾑなら0)</summary>
        public Int32 No { get; set; }

        /// <summary>ｼﾘｰｽﾞ名(被ｻｰﾊﾞで異なる設定ならﾕﾆｯﾄ名とするなど)</summary>
        public String Name { get; set; }

        /// <summary>ｼﾘｰｽﾞ KEY</summary>
        public String Key { get; set; }

        public ConfigurationEnum Configuration { get; set; }

        /// <summary>ｺﾝﾄﾛｰﾗ設定</summary>
        public ControllerSetting[] Controllers { get; private set; }

        /// <summary>帳票出力設定</summary>
        public List<ExportSetting> Exports { get; private set; }

        /// <summary>帳票設定ﾘｽﾄ プロパティ設定用</summary>
        public List<ReportSetting> Reports { get; private set; }

        /// <summary>ﾕﾆｯﾄ名設定ﾘｽﾄ</summary>
        public List<UnitSetting> Units { get; private set; }

        /// <summary>左下の表示設定</summary>
        public List<DisplaySetting> Displays { get; private set; }

        public ImportSetting Import { get; set; }


        /// <summary>
        /// Order matters here: Clear calls Clear on every controller and on Import and adds entries
        /// to the lists, so all of them must exist before it runs.
        /// </summary>
        public SeriesSetting() {
            // The number passed to each controller's constructor equals its array position.
            // Load_Ver1 relies on this because it uses a controller element's No attribute
            // directly as the array index.
            Controllers = new[] {
                new ControllerSetting(0),
                new ControllerSetting(1),
                new ControllerSetting(2),
                new ControllerSetting(3),
                new ControllerSetting(4),
                new ControllerSetting(5),
                new ControllerSetting(6),
                new ControllerSetting(7)
            };
            Exports = new List<ExportSetting>();
            Reports = new List<ReportSetting>();
            Units = new List<UnitSetting>();
            Displays = new List<DisplaySetting>();
            // Clear runs last so that a new instance always starts with the 12 default exports, 2
            // reports, 2 displays and an empty unit list.
            Import = new ImportSetting();

            Clear();
        }


        /// <summary>
        /// Chaining to this() builds a fully defaulted instance, including a fresh GUID Key, and
        /// every field is then overwritten from the source.
        /// </summary>
        protected SeriesSetting(SeriesSetting setting)
        : this() {
            No = setting.No;
            Name = setting.Name;
            // Key is copied, so a clone shares the source's Key. The GUID that Clear generated
            // during this() is discarded.
            Key = setting.Key;
            Configuration = setting.Configuration;
            // The loop runs to the source's length. Both arrays come from the same constructor, so
            // both hold eight controllers, and each slot is replaced by a clone at the same index.
            for (Int64 i = 0; i < setting.Controllers.Length; i++) {
                Controllers[i] = (ControllerSetting)setting.Controllers[i].Clone();
            }
            // Clearing first drops the defaults that this() added. Without it, copying a source
            // with the 12 default exports would leave the clone with 24.
            Exports.Clear();
            foreach (ExportSetting e in setting.Exports) {
                Exports.Add((ExportSetting)e.Clone());
            }
            Reports.Clear();
            foreach (ReportSetting r in setting.Reports) {
                Reports.Add((ReportSetting)r.Clone());
            }
            Units.Clear();
            foreach (UnitSetting u in setting.Units) {
                Units.Add((UnitSetting)u.Clone());
            }
            Displays.Clear();
            foreach (DisplaySetting d in setting.Displays) {
                Displays.Add((DisplaySetting)d.Clone());
            }
            // Replaces the ImportSetting created in this() with a clone of the source's, rather
            // than sharing the source's object.
            Import = (ImportSetting)setting.Import.Clone();
        }


        /// <summary>
        /// Returns Object as ICloneable requires, so callers cast the result back to SeriesSetting.
        /// </summary>
        public Object Clone() {
            return new SeriesSetting(this);
        }


        #region ToString ======================================================
        /// <summary>
        /// Builds a multi-line dump. It writes "Name : value" lines for the four scalar properties,
        /// then each controller under a "Controllers[i] :" heading, then a heading for each list
        /// followed by its entries' own ToString output passed through StringUtility.Indent. For
        /// example, No = 3 produces the line "No : 3".
        /// </summary>
        public override String ToString() {
            StringBuilder sb = new StringBuilder();

            sb
                .AppendFormat("{0} : {1}", nameof(No), No).AppendLine()
                .AppendFormat("{0} : {1}", nameof(Name), Name).AppendLine()
                .AppendFormat("{0} : {1}", nameof(Key), Key).AppendLine()
                .AppendFormat("{0} : {1}", nameof(Configuration), Configuration).AppendLine()
                ;
            for (Int64 i = 0; i < Controllers.Length; i++) {
                sb.AppendFormat("{0} :", String.Format("{0}[{1}]", nameof(Controllers), i)).AppendLine()
                    .AppendLine(StringUtility.Indent(Controllers[i].ToString()));
            }
            sb.AppendFormat("{0} :", nameof(Exports)).AppendLine();
            foreach (ExportSetting e in Exports) {
                sb.AppendLine(StringUtility.Indent(e.ToString()));
            }
            sb.AppendFormat("{0} :", nameof(Reports)).AppendLine();
            foreach (ReportSetting r in Reports) {
                sb.AppendLine(StringUtility.Indent(r.ToString()));
            }
            sb.AppendFormat("{0} :", nameof(Units)).AppendLine();
            foreach (UnitSetting u in Units) {
                sb.AppendLine(StringUtility.Indent(u.ToString()));
            }
            sb.AppendFormat("{0} :", nameof(Displays)).AppendLine();
            foreach (DisplaySetting d in Displays) {
                sb.AppendLine(StringUtility.Indent(d.ToString()));
            }
            sb.AppendFormat("{0} :", nameof(Import)).AppendLine();
            sb.AppendLine(StringUtility.Indent(Import.ToString()));


            // The whole body is passed through StringUtility.Indent once more beneath a line
            // holding the runtime type name, so nested entries go through Indent twice.
            StringBuilder res = new StringBuilder();
            res.AppendLine(this.GetType().ToString());
            res.AppendLine(StringUtility.Indent(sb.ToString()));

            return res.ToString();
        }
        #endregion


        /// <summary>
        /// Resets every field to its defaults. The 12 exports, 2 reports and 2 displays added here
        /// are the only entries of those kinds that Load_Ver1 can update, because loading never
        /// adds to those lists.
        /// </summary>
        public void Clear() {
            No = 0;
            Name = "(系統)";
            // A new GUID is made on each call, so two separately cleared instances never share a
            // Key unless one is loaded or copied afterwards.
            Key = Guid.NewGuid().ToString();
            Configuration = ConfigurationEnum.None;
            for (Int64 i = 0; i < Controllers.Length; i++) {
                Controllers[i].Clear();
            }

            // Builds 4 RefTemp exports (Hourly, Daily, Monthly, DailyBunch) and 8 EquipData
            // exports for CU (Data and Inspection sheets, each Daily, Monthly, Yearly,
            // DailyBunch). These are the same 12 combinations that Save writes.
            Exports.Clear();
            // 庫内温度帳票 出力設定 ============================================================
            Exports.Add(new ExportSetting(ReportFormEnum.RefTemp, ReportTypeEnum.Hourly));
            Exports.Add(new ExportSetting(ReportFormEnum.RefTemp, ReportTypeEnum.Daily));
            Exports.Add(new ExportSetting(ReportFormEnum.RefTemp, ReportTypeEnum.Monthly));
            Exports.Add(new ExportSetting(ReportFormEnum.RefTemp, ReportTypeEnum.DailyBunch));
            // 機器データ帳票 出力設定 ==========================================================
            // 冷凍機 データ作成
            Exports.Add(new ExportSetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Data, ReportTypeEnum.Daily));
            Exports.Add(new ExportSetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Data, ReportTypeEnum.Monthly));
            Exports.Add(new ExportSetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Data, ReportTypeEnum.Yearly));
            Exports.Add(new ExportSetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Data, ReportTypeEnum.DailyBunch));
            // 冷凍機 点検シート
            Exports.Add(new ExportSetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Inspection, ReportTypeEnum.Daily));
            Exports.Add(new ExportSetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Inspection, ReportTypeEnum.Monthly));
            Exports.Add(new ExportSetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Inspection, ReportTypeEnum.Yearly));
            Exports.Add(new ExportSetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Inspection, ReportTypeEnum.DailyBunch));

            // The RefTemp report uses ModelType None. A ReportSetting element without a ModelType
            // attribute therefore matches it on load.
            Reports.Clear();
            Reports.Add(new ReportSetting(ReportFormEnum.RefTemp, ModelTypeEnum.None));
            Reports.Add(new ReportSetting(ReportFormEnum.EquipData, ModelTypeEnum.CU));

            // Units start empty and are filled only by the UnitSettings branch of Load_Ver1.
            Units.Clear();

            // One display entry for each CU sheet type, matching the two display groups that Save
            // writes.
            Displays.Clear();
            Displays.Add(new DisplaySetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Data));
            Displays.Add(new DisplaySetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Inspection));

            Import.Clear();
        }


        /// <summary>
        /// Reads attributes on xRoot, then its child elements. Unknown attribute and element names
        /// are ignored, and anything absent from the XML keeps its current value, because nothing
        /// is cleared up front. A bad No or Configuration throws SettingFileFormatExeption. Bad
        /// enum keys on export, report, unit and display elements fall back to None instead of
        /// throwing.
        /// </summary>
        public void Load_Ver1(XmlNode xRoot) {
            foreach (XmlAttribute x in xRoot.Attributes) {
                switch (x.Name) {
                case nameof(No):
                    // No="3" sets 3; No="x" throws instead of keeping the old value.
                    if (!Int32.TryParse(x.Value, out Int32 no)) throw new SettingFileFormatExeption();
                    No = no;
                    break;
                case nameof(Name):
                    Name = x.Value;
                    break;
                case nameof(Key):
                    Key = x.Value;
                    break;
                case nameof(Configuration):
                    // Enum.TryParse accepts a member name or a numeric string, so
                    // Configuration="None" and a plain number both parse.
                    if (!Enum.TryParse<ConfigurationEnum>(x.Value, out ConfigurationEnum configuration)) throw new SettingFileFormatExeption();
                    Configuration = configuration;
                    break;
                }
            }
            foreach (XmlNode xItem in xRoot.ChildNodes) {
                // Save writes XML comments between elements, and formatting may add whitespace
                // text nodes; both are skipped here.
                if (xItem.NodeType != XmlNodeType.Element) { continue; }

                switch (xItem.Name) {
                // Each ControllerSetting element chooses its slot by its own No attribute, not by
                // its position, so the order of these elements does not matter.
                case "ControllerSettings":
                    foreach (XmlNode xController in xItem.ChildNodes) {
                        if (xController.NodeType != XmlNodeType.Element) { continue; }
                        if (xController.Name != nameof(ControllerSetting)) { continue; }

                        Int32 controllerNo = 0;
                        foreach (XmlAttribute x in xController.Attributes) {
                            if (x.Name != nameof(ControllerSetting.No)) { continue; }
                            if (!Int32.TryParse(x.Value, out Int32 no)) throw new SettingFileFormatExeption();
                            controllerNo = no;
                        }
                        // controllerNo stays 0 when the element has no No attribute, so such an element
                        // loads into controller 0. The range check is done before the index is
                        // used.
                        if (!NumericUtility.CheckRange(controllerNo, MIN_NO, MAX_NO)) throw new SettingFileFormatExeption();
                        // The whole element, No attribute included, is handed to the chosen
                        // controller's Load_Ver1.
                        Controllers[controllerNo].Load_Ver1(xController);
                    }
                    break;
                // The group's ReportForm attribute decides how child elements are matched. If it
                // is missing or unparsable it stays None, the switch below finds no case, and
                // every child in the group is skipped.
                case "ExportSettings":
                    ReportFormEnum reportForm = ReportFormEnum.None;
                    foreach (XmlAttribute x in xItem.Attributes) {
                        if (x.Name != nameof(ExportSetting.ReportForm)) { continue; }
                        if (!Enum.TryParse<ReportFormEnum>(x.Value, out ReportFormEnum v)) { continue; }
                        reportForm = v;
                    }
                    foreach (XmlNode xExport in xItem.ChildNodes) {
                        if (xExport.NodeType != XmlNodeType.Element) { continue; }
                        if (xExport.Name != nameof(ExportSetting)) { continue; }

                        // These keys reset to None for each element, so a missing attribute never
                        // inherits the previous element's value.
                        ModelTypeEnum modelType = ModelTypeEnum.None;
                        SheetTypeEnum sheetType = SheetTypeEnum.None;
                        ReportTypeEnum reportType = ReportTypeEnum.None;
                        foreach (XmlAttribute x in xExport.Attributes) {
                            switch (x.Name) {
                            case nameof(ExportSetting.ModelType):
                                if (!Enum.TryParse<ModelTypeEnum>(x.Value, out ModelTypeEnum v)) { break; }
                                modelType = v;
                                break;
                            case nameof(ExportSetting.SheetType):
                                if (!Enum.TryParse<SheetTypeEnum>(x.Value, out SheetTypeEnum s)) { break; }
                                sheetType = s;
                                break;
                            case nameof(ExportSetting.ReportType):
                                if (!Enum.TryParse<ReportTypeEnum>(x.Value, out ReportTypeEnum report)) { break; }
                                reportType = report;
                                break;
                            }
                        }
                        ExportSetting match = null;

                        // RefTemp entries are matched on ReportType alone, so ModelType and
                        // SheetType in the element are ignored. For example, ReportType="Daily"
                        // updates the RefTemp Daily default even if ModelType="CU" is present.
                        // EquipData entries must match all four keys.
                        switch (reportForm) {
                        case ReportFormEnum.RefTemp:
                            match = Exports.FirstOrDefault(e => e.ReportForm == reportForm && e.ReportType == reportType);
                            break;
                        case ReportFormEnum.EquipData:
                            match = Exports.FirstOrDefault(e => e.ReportForm == reportForm && e.ModelType == modelType && e.SheetType == sheetType && e.ReportType == reportType);
                            break;
                        }
                        // An element whose keys match no existing entry is dropped, and with
                        // duplicate keys only the first entry in the list is updated.
                        if (match == null) { continue; }
                        match.Load_Ver1(xExport);
                    }
                    break;
                // The group's ReportForm applies to all three kinds of child handled below:
                // ReportSetting, UnitSettings and DisplaySetting.
                case "ReportSettings":
                    ReportFormEnum reportSettingsForm = ReportFormEnum.None;
                    foreach (XmlAttribute x in xItem.Attributes) {
                        if (x.Name != nameof(ReportSetting.ReportForm)) { continue; }
                        if (!Enum.TryParse<ReportFormEnum>(x.Value, out ReportFormEnum v)) { continue; }
                        reportSettingsForm = v;
                    }
                    foreach (XmlNode xChild in xItem.ChildNodes) {
                        if (xChild.NodeType != XmlNodeType.Element) { continue; }

                        switch (xChild.Name) {
                        case nameof(ReportSetting):
                            ModelTypeEnum modelType = ModelTypeEnum.None;
                            foreach (XmlAttribute x in xChild.Attributes) {
                                if (x.Name != nameof(ReportSetting.ModelType)) { continue; }
                                if (!Enum.TryParse<ModelTypeEnum>(x.Value, out ModelTypeEnum v)) { continue; }
                                modelType = v;
                            }
                            // Matches on form and model type only. The continue on the next line
                            // leaves the inner switch and moves on to the next child node.
                            ReportSetting match = Reports.FirstOrDefault(r => r.ReportForm == reportSettingsForm && r.ModelType == modelType);
                            if (match == null) { continue; }
                            match.Load_Ver1(xChild);
                            break;
                        // Replacement, not merge: every unit with this form and model type is
                        // removed, then one new UnitSetting is added per child element. Loading
                        // the same XML twice therefore gives the same list, and an empty
                        // UnitSettings group leaves no units of that kind.
                        case "UnitSettings":
                            ModelTypeEnum unitModelType = ModelTypeEnum.None;
                            foreach (XmlAttribute x in xChild.Attributes) {
                                if (x.Name != nameof(UnitSetting.ModelType)) { continue; }
                                if (!Enum.TryParse<ModelTypeEnum>(x.Value, out ModelTypeEnum v)) { continue; }
                                unitModelType = v;
                            }
                            Units.RemoveAll(u => u.ReportForm == reportSettingsForm && u.ModelType == unitModelType);
                            foreach (XmlNode xUnit in xChild.ChildNodes) {
                                if (xUnit.NodeType != XmlNodeType.Element) { continue; }
                                if (xUnit.Name != nameof(UnitSetting)) { continue; }

                                // Form and model type come from the enclosing elements and are set
                                // before the unit's own Load_Ver1 runs.
                                UnitSetting unit = new UnitSetting() {
                                    ReportForm = reportSettingsForm,
                                    ModelType = unitModelType,
                                };
                                unit.Load_Ver1(xUnit);
                                Units.Add(unit);
                            }
                            break;
                        // Display entries sit inside ReportSettings groups and take their form
                        // from that group. A display element with no matching default is skipped.
                        case nameof(DisplaySetting):
                            ModelTypeEnum displayModelType = ModelTypeEnum.None;
                            SheetTypeEnum displaySheetType = SheetTypeEnum.None;
                            foreach (XmlAttribute x in xChild.Attributes) {
                                switch (x.Name) {
                                case nameof(DisplaySetting.ModelType):
                                    if (!Enum.TryParse<ModelTypeEnum>(x.Value, out ModelTypeEnum v)) { break; }
                                    displayModelType = v;
                                    break;
                                case nameof(DisplaySetting.SheetType):
                                    if (!Enum.TryParse<SheetTypeEnum>(x.Value, out SheetTypeEnum s)) { break; }
                                    displaySheetType = s;
                                    break;
                                }
                            }
                            DisplaySetting displayMatch = Displays.FirstOrDefault(e => e.ReportForm == reportSettingsForm && e.ModelType == displayModelType && e.SheetType == displaySheetType);
                            if (displayMatch == null) { continue; }
                            displayMatch.Load_Ver1(xChild);
                            break;
                        }
                    }
                    break;
                // The whole ImportSetting element is passed on, and the Import instance keeps
                // anything it does not set.
                case nameof(ImportSetting):
                    Import.Load_Ver1(xItem);
                    break;
                }
            }
        }


        /// <summary>
        /// Appends a new SeriesSetting element to xRoot. Inside it, in order, come the four scalar
        /// attributes, ControllerSettings, a RefTemp and an EquipData ExportSettings group, a
        /// RefTemp and an EquipData ReportSettings group, and finally the import setting. This is
        /// the layout Load_Ver1 reads. Only the fixed key combinations below are written, so list
        /// entries with other keys are not saved.
        /// </summary>
        public void Save(XmlNode xRoot) {
            // xRoot must be a node inside a document, because an XmlDocument's own OwnerDocument
            // is null and every node here is created through it.
            XmlDocument xDoc = xRoot.OwnerDocument;

            xRoot.AppendChild(xDoc.CreateComment("系統設定"));
            // Load_Ver1 reads its attributes from the node it is given, so this SeriesSetting
            // element is the one to pass back when loading.
            XmlNode xS = xRoot.AppendChild(xDoc.CreateElement(nameof(SeriesSetting)));
            xS.Attributes.Append(xDoc.CreateAttribute(nameof(No))).Value = No.ToString();
            xS.Attributes.Append(xDoc.CreateAttribute(nameof(Name))).Value = Name;
            xS.Attributes.Append(xDoc.CreateAttribute(nameof(Key))).Value = Key;
            xS.Attributes.Append(xDoc.CreateAttribute(nameof(Configuration))).Value = Configuration.ToString();

            xS.AppendChild(xDoc.CreateComment("コントローラ設定"));
            XmlNode xC = xS.AppendChild(xDoc.CreateElement("ControllerSettings"));
            // Each of the eight controllers writes its own element. On load they are placed by
            // their No attribute, not by order.
            foreach (ControllerSetting c in Controllers) {
                c.Save(xC);
            }
            // ------------------------------------------------------------------
            xS.AppendChild(xDoc.CreateComment("庫内温度帳票 出力設定"));
            // The ReportForm attribute on this group is what Load_Ver1 uses to choose the matching
            // rule for the child exports.
            XmlNode xE = xS.AppendChild(xDoc.CreateElement("ExportSettings"));
            xE.Attributes.Append(xDoc.CreateAttribute(nameof(ExportSetting.ReportForm))).Value
                = ReportFormEnum.RefTemp.ToString();

            xE.AppendChild(xDoc.CreateComment("時間別"));
            // Each filter writes every entry with these keys, so duplicates are all saved, though
            // on load all of them would update the first matching entry.
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.RefTemp && e.ReportType == ReportTypeEnum.Hourly)) {
                export.Save(xE);
            }
            xE.AppendChild(xDoc.CreateComment("日別"));
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.RefTemp && e.ReportType == ReportTypeEnum.Daily)) {
                export.Save(xE);
            }
            xE.AppendChild(xDoc.CreateComment("月別"));
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.RefTemp && e.ReportType == ReportTypeEnum.Monthly)) {
                export.Save(xE);
            }
            xE.AppendChild(xDoc.CreateComment("日別一括"));
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.RefTemp && e.ReportType == ReportTypeEnum.DailyBunch)) {
                export.Save(xE);
            }
            // ------------------------------------------------------------------
            xS.AppendChild(xDoc.CreateComment("機器データ帳票 出力設定"));
            // xE is reused for the second group; the first group is already attached to xS.
            xE = xS.AppendChild(xDoc.CreateElement("ExportSettings"));
            xE.Attributes.Append(xDoc.CreateAttribute(nameof(ExportSetting.ReportForm))).Value
                = ReportFormEnum.EquipData.ToString();

            xE.AppendChild(xDoc.CreateComment("冷凍機 データシート 日別"));
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU && e.SheetType == SheetTypeEnum.Data && e.ReportType == ReportTypeEnum.Daily)) {
                export.Save(xE);
            }
            xE.AppendChild(xDoc.CreateComment("冷凍機 データシート 月別"));
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU && e.SheetType == SheetTypeEnum.Data && e.ReportType == ReportTypeEnum.Monthly)) {
                export.Save(xE);
            }
            xE.AppendChild(xDoc.CreateComment("冷凍機 データシート 年別"));
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU && e.SheetType == SheetTypeEnum.Data && e.ReportType == ReportTypeEnum.Yearly)) {
                export.Save(xE);
            }
            xE.AppendChild(xDoc.CreateComment("冷凍機 データシート 日別一括"));
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU && e.SheetType == SheetTypeEnum.Data && e.ReportType == ReportTypeEnum.DailyBunch)) {
                export.Save(xE);
            }
            xE.AppendChild(xDoc.CreateComment("冷凍機 点検シート 日別"));
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU && e.SheetType == SheetTypeEnum.Inspection && e.ReportType == ReportTypeEnum.Daily)) {
                export.Save(xE);
            }
            xE.AppendChild(xDoc.CreateComment("冷凍機 点検シート 月別"));
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU && e.SheetType == SheetTypeEnum.Inspection && e.ReportType == ReportTypeEnum.Monthly)) {
                export.Save(xE);
            }
            xE.AppendChild(xDoc.CreateComment("冷凍機 点検シート 年別"));
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU && e.SheetType == SheetTypeEnum.Inspection && e.ReportType == ReportTypeEnum.Yearly)) {
                export.Save(xE);
            }
            xE.AppendChild(xDoc.CreateComment("冷凍機 点検シート 日別一括"));
            foreach (ExportSetting export in Exports.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU && e.SheetType == SheetTypeEnum.Inspection && e.ReportType == ReportTypeEnum.DailyBunch)) {
                export.Save(xE);
            }
            // ------------------------------------------------------------------
            xS.AppendChild(xDoc.CreateComment("庫内温度帳票 帳票設定"));
            XmlNode xR = xS.AppendChild(xDoc.CreateElement("ReportSettings"));
            xR.Attributes.Append(xDoc.CreateAttribute(nameof(ReportSetting.ReportForm))).Value
                = ReportFormEnum.RefTemp.ToString();
            // xU is reused for each UnitSettings group, and each group is appended to xR before it
            // is reassigned.
            XmlNode xU;

            xR.AppendChild(xDoc.CreateComment("(共通) 帳票設定"));
            // RefTemp reports are filtered by form only, so a RefTemp report with any model type
            // is written here.
            foreach (ReportSetting report in Reports.Where(e => e.ReportForm == ReportFormEnum.RefTemp)) {
                report.Save(xR);
            }
            xR.AppendChild(xDoc.CreateComment("低温機器 ユニット設定"));
            // HiQ, PAC and DU groups are written even when they hold no units. On load, an empty
            // group removes units of that model type.
            xU = xR.AppendChild(xDoc.CreateElement("UnitSettings"));
            xU.Attributes.Append(xDoc.CreateAttribute(nameof(UnitSetting.ModelType))).Value
                = ModelTypeEnum.HiQ.ToString();
            // RefTemp units whose model type is not HiQ, PAC or DU are not written by any of these
            // loops.
            foreach (UnitSetting unit in Units.Where(e => e.ReportForm == ReportFormEnum.RefTemp && e.ModelType == ModelTypeEnum.HiQ)) {
                unit.Save(xU);
            }

            xR.AppendChild(xDoc.CreateComment("空調機 ユニット設定"));
            xU = xR.AppendChild(xDoc.CreateElement("UnitSettings"));
            xU.Attributes.Append(xDoc.CreateAttribute(nameof(UnitSetting.ModelType))).Value
                = ModelTypeEnum.PAC.ToString();
            foreach (UnitSetting unit in Units.Where(e => e.ReportForm == ReportFormEnum.RefTemp && e.ModelType == ModelTypeEnum.PAC)) {
                unit.Save(xU);
            }
            xR.AppendChild(xDoc.CreateComment("除湿機 ユニット設定"));
            xU = xR.AppendChild(xDoc.CreateElement("UnitSettings"));
            xU.Attributes.Append(xDoc.CreateAttribute(nameof(UnitSetting.ModelType))).Value
                = ModelTypeEnum.DU.ToString();
            foreach (UnitSetting unit in Units.Where(e => e.ReportForm == ReportFormEnum.RefTemp && e.ModelType == ModelTypeEnum.DU)) {
                unit.Save(xU);
            }
            // ------------------------------------------------------------------
            xS.AppendChild(xDoc.CreateComment("機器データ帳票 帳票設定"));
            // This group holds the CU report, the CU units and both CU display sets, matching the
            // three child kinds that Load_Ver1 handles inside ReportSettings.
            xR = xS.AppendChild(xDoc.CreateElement("ReportSettings"));
            xR.Attributes.Append(xDoc.CreateAttribute(nameof(ReportSetting.ReportForm))).Value
                = ReportFormEnum.EquipData.ToString();

            xR.AppendChild(xDoc.CreateComment("冷凍機 帳票設定"));
            foreach (ReportSetting report in Reports.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU)) {
                report.Save(xR);
            }

            xR.AppendChild(xDoc.CreateComment("冷凍機 ユニット設定"));
            xU = xR.AppendChild(xDoc.CreateElement("UnitSettings"));
            xU.Attributes.Append(xDoc.CreateAttribute(nameof(UnitSetting.ModelType))).Value
                = ModelTypeEnum.CU.ToString();
            foreach (UnitSetting unit in Units.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU)) {
                unit.Save(xU);
            }

            xR.AppendChild(xDoc.CreateComment("冷凍機 データシート設定"));
            // Displays are written straight into the ReportSettings group rather than a group of
            // their own. Load_Ver1 reads them there and takes the form from the group.
            foreach (DisplaySetting display in Displays.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU && e.SheetType == SheetTypeEnum.Data)) {
                display.Save(xR);
            }

            xR.AppendChild(xDoc.CreateComment("冷凍機 点検シート設定"));
            foreach (DisplaySetting display in Displays.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.ModelType == ModelTypeEnum.CU && e.SheetType == SheetTypeEnum.Inspection)) {
                display.Save(xR);
            }
            // ------------------------------------------------------------------
            Import.Save(xS);
        }
    }
}
