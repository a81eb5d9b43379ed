/*
 * Builds an equipment-data report workbook from a template and saves it as an .xlsx copy or a PDF,
 * as a background worker with progress and cancellation. OnDoWork picks the export, report and
 * display settings and the units marked for export that match the chosen model, sheet and report
 * type, then hands them to the data-sheet or inspection-sheet path. Both paths write one row per
 * unit onto the shared work sheet. Each time a page's worth of rows is filled, they copy the
 * matching template sheet into a new numbered page and clear the rows. The data path first reads
 * the 30-minute and charge CSV files for every controller and passes them to the data fetcher; the
 * inspection path reads no files. At the end all template and work sheets are deleted, so only the
 * numbered pages remain in the saved output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities;
using ReportTool.Utilities.Csv;
using ReportTool.Utilities.DataFetcher;

namespace ReportTool.Workers {
    /// <summary>
    /// Every public property is read during OnDoWork, so all of them must be set before the work
    /// starts. Environment is read only on the data-sheet path, for the CSV root folder.
    /// </summary>
    public class EquipDataExportWorker : AbstractWorker {

        #region "フィールド"
        private const string TEMPLATE_FILE_NAME = "機器データ帳票(冷凍機).xltx";
        private const string DATA_TEMPORARY_SHEET_NAME = "データ";
        private const string DATA_DAILY_TEMPLATE_SHEET_NAME = "データテンプレート(日別)";
        private const string DATA_MONTHLY_TEMPLATE_SHEET_NAME = "データテンプレート(月別)";
        private const string DATA_YEARLY_TEMPLATE_SHEET_NAME = "データテンプレート(年別)";
        private const string INSPECTION_DAILY_TEMPLATE_SHEET_NAME = "点検テンプレート(日別)";
        private const string INSPECTION_MONTHLY_TEMPLATE_SHEET_NAME = "点検テンプレート(月別)";
        private const string INSPECTION_YEARLY_TEMPLATE_SHEET_NAME = "点検テンプレート(年別)";
        /// <summary>
        /// Label written to the work sheet for the report type: a daily report shows hourly values,
        /// monthly shows daily, yearly shows monthly, so each report type takes the label one
        /// period finer than itself.
        /// </summary>
        private static string HOURLY_REPORT_ITEM_NAME = "時間／各種データ";
        private static string DAILY_REPORT_ITEM_NAME = "日／各種データ";
        private static string MONTHLY_REPORT_ITEM_NAME = "月／各種データ";
        /// <summary>
        /// Format for generated page names, filled with the page number: page 2 becomes "データシート
        /// (2)".
        /// </summary>
        private const string DATA_SHEET_NAME = "データシート ({0})";
        private const string INSPECTION_SHEET_NAME = "点検シート ({0})";
        /// <summary>
        /// First work-sheet row for unit rows; the unit at page position n goes to row 13 + n, so
        /// the third unit on a page (n = 2) lands on row 15.
        /// </summary>
        private const int UNIT_START_ROW = 13;
        #endregion

        #region "プロパティ"
        public EnvironmentSetting Environment { get; set; }
        public SeriesSetting Series { get; set; }
        public ModelTypeEnum ModelType { get; set; }
        public SheetTypeEnum SheetType { get; set; }
        public ReportTypeEnum ReportType { get; set; }
        /// <summary>
        /// Only the extension decides the output: ".xlsx" saves a copy and ".pdf" exports a PDF.
        /// The check is case-sensitive, and any other ending writes no file.
        /// </summary>
        public string ExportFile { get; set; }

        private string TemplateFile {
            get {
                return Path.Combine(Application.StartupPath, "Templates", TEMPLATE_FILE_NAME);
            }
        }

        /// <summary>
        /// Chooses the template page for the sheet and report type pair; it yields null for any
        /// pair not listed.
        /// </summary>
        private string TemplateSheetName {
            get {
                switch (SheetType) {
                    case SheetTypeEnum.Data:
                        switch (ReportType) {
                            case ReportTypeEnum.Daily: return DATA_DAILY_TEMPLATE_SHEET_NAME;
                            case ReportTypeEnum.Monthly: return DATA_MONTHLY_TEMPLATE_SHEET_NAME;
                            case ReportTypeEnum.Yearly: return DATA_YEARLY_TEMPLATE_SHEET_NAME;
                        }
                        break;
                    case SheetTypeEnum.Inspection:
                        switch (ReportType) {
                            case ReportTypeEnum.Daily: return INSPECTION_DAILY_TEMPLATE_SHEET_NAME;
                            case ReportTypeEnum.Monthly: return INSPECTION_MONTHLY_TEMPLATE_SHEET_NAME;
                            case ReportTypeEnum.Yearly: return INSPECTION_YEARLY_TEMPLATE_SHEET_NAME;
                        }
                        break;
                }

                return null;
            }
        }
        #endregion

        #region "コンストラクタ"
        public EquipDataExportWorker() {
        }
        #endregion

        #region "メソッド"
        protected override void OnDoWork(DoWorkEventArgs e) {
            base.OnDoWork(e);

            try {
                // Each lookup takes the first matching setting and yields null when none matches.
                // The export setting also has to match the report type, while the display setting
                // does not.
                ExportSetting export = Series.Exports.FirstOrDefault(
                    setting => setting.ReportForm == ReportFormEnum.EquipData &&
                           setting.ModelType == ModelType &&
                           setting.SheetType == SheetType &&
                           setting.ReportType == ReportType
                );
                ReportSetting report = Series.Reports.FirstOrDefault(
                    setting => setting.ReportForm == ReportFormEnum.EquipData &&
                           setting.ModelType == ModelType
                );
                DisplaySetting display = Series.Displays.FirstOrDefault(
                    setting => setting.ReportForm == ReportFormEnum.EquipData &&
                          setting.ModelType == ModelType &&
                          setting.SheetType == SheetType
                );
                IEnumerable<UnitSetting> units = Series.Units.Where(
                    unit => unit.ReportForm == ReportFormEnum.EquipData &&
                          unit.ModelType == ModelType
                    );
                // No registered unit for this model gives a different message from the case at
                // 116, where units exist but none is marked for export.
                if (units.Count() == 0) {
                    ErrorMessage = MessageEnum.E_UnitNotRegistered.GetMessage();
                    return;
                }

                // The sort by location, then Ae, then address fixes the order of rows and pages in
                // the output.
                List<UnitSetting> unitList = units.Where(
                    unit => unit.IsExport
                    ).OrderBy(
                    unit => unit.LocationId
                    ).ThenBy(
                    unit => unit.UnitAddress.Ae
                    ).ThenBy(
                    unit => unit.UnitAddress.Address
                    ).ToList();

                if (unitList.Count == 0) {
                    ErrorMessage = MessageEnum.E_ExportUnitNotSelected.GetMessage();
                    return;
                }

                switch (SheetType) {
                    case SheetTypeEnum.Data:
                        ExportDataSheet(e, export, report, display, unitList);
                        break;
                    case SheetTypeEnum.Inspection:
                        ExportInspectionSheet(e, export, report, display, unitList);
                        break;
                }
            } catch (Exception ex) {
                // Excel being absent, an unsupported Excel version and a malformed template are
                // reported as user messages; every other failure is kept in Exception.
                if (ex is ExcelWrapper.ExcelNotInstalledException || ex is ExcelWrapper.ExcelVersionNotSupportException || ex is TemplateFormatException) {
                    ErrorMessage = ex.Message;
                } else {
                    Exception = ex;
                }
            } finally {
                // Runs after every outcome: success, an early return, a cancel or a caught
                // exception.
                GC.Collect();
            }
        }

        private void ExportDataSheet(DoWorkEventArgs e, ExportSetting export, ReportSetting report, DisplaySetting display, List<UnitSetting> unitList) {
            // The bar starts at the unit count, and ReadCsvFiles adds one step per day per
            // controller. For a 30-day month with 2 controllers and 5 units, the maximum becomes 5
            // + 60 = 65.
            Value = 0;
            Maximum = unitList.Count();

            List<AbstractCsvUtility> csvList = ReadCsvFiles(export.ExportDateTime);
            // Cancellation is checked before the null test, so a cancel during reading is reported
            // as a cancel and not as missing CSV files.
            if (CancellationPending) {
                e.Cancel = true;
                return;
            }

            if (csvList == null) {
                ErrorMessage = MessageEnum.E_CsvFileNotFound.GetMessage();
                return;
            }

            // A null result here is not an error; the fetcher receives it as it is.
            List<CuRcCsvUtility> rcList = ReadRefChargeCsvFiles(export.ExportDateTime);

            EquipDataCUDataFetcher dataFetcher = EquipDataCUDataFetcher.GetInstance(SheetTypeEnum.Data, ReportType, Series.Configuration, Series.Controllers, export, report, display, csvList, rcList, export.ExportDateTime);

            using (ExcelWrapper xls = new ExcelWrapper()) {
                try {
                    using (ExcelWrapper.Workbook book = xls.Open(TemplateFile, false)) {
                        ExcelWrapper.Worksheet tempSheet = book.GetSheet(DATA_TEMPORARY_SHEET_NAME);
                        ExcelWrapper.Worksheet templateSheet = book.GetSheet(TemplateSheetName);

                        // These header cells and the display and custom-text cells lie above the
                        // unit rows, which ClearDataSheet does not touch, so they are written once
                        // and kept for every page.
                        SetReportDateTime(tempSheet, export.ExportDateTime);    // 対象日時
                        SetExportDateTime(tempSheet, DateTime.Today);           // 作成日
                        SetReportItemName(tempSheet);                           // 対象データ名

                        // Read before the loop because the page-break test and ClearDataSheet both
                        // depend on it; a non-number here ends the run with a template-format
                        // message.
                        int unitsPerPage = GetUnitsPerPage(tempSheet, ReportType);   // 1シートあたりのユニット台数

                        SetDisplayItems(tempSheet, display.DisplayItems);           // 表示項目
                        SetCustomText(tempSheet, display.CustomText.Values.ToArray());

                        int sheetNo = 1;
                        int unitNo = 0;
                        foreach (UnitSetting unit in unitList) {
                            // Columns A to BKC of the unit's row take the fetched values; the
                            // inspection path uses only A to I.
                            using (ExcelWrapper.Range unitRange = tempSheet.GetRange("A" + (UNIT_START_ROW + unitNo).ToString(), "BKC" + (UNIT_START_ROW + unitNo).ToString())) {
                                unitRange.SetValue(dataFetcher.FetchData(unit));
                            }

                            // The row is counted before the test, so a page is made right after
                            // its last row is written. With 10 units per page and 23 units, pages
                            // are made after units 10 and 20, and the final 3 units go to the page
                            // made after the loop.
                            if (++unitNo >= unitsPerPage) {
                                SheetBreak(xls, book, templateSheet, unitsPerPage, sheetNo);
                                ClearDataSheet(tempSheet, unitsPerPage);
                                sheetNo++;
                                unitNo = 0;
                            }

                            if (CancellationPending) {
                                e.Cancel = true;
                                // Returning here skips the sheet deletion and the save, so a
                                // cancelled run writes no file; the workbook is still disposed and
                                // Excel still quits.
                                return;
                            }

                            PerformProgress();
                        }

                        // A count that is an exact multiple of the page size leaves unitNo at 0,
                        // and the last page has already been made inside the loop.
                        if (unitNo > 0) {
                            SheetBreak(xls, book, templateSheet, unitsPerPage, sheetNo);
                            ClearDataSheet(tempSheet, unitsPerPage);
                        }

                        // 不要なシートを削除
                        string[] deleteSheetNames = {
                            DATA_TEMPORARY_SHEET_NAME,
                            DATA_DAILY_TEMPLATE_SHEET_NAME,
                            DATA_MONTHLY_TEMPLATE_SHEET_NAME,
                            DATA_YEARLY_TEMPLATE_SHEET_NAME,
                            INSPECTION_DAILY_TEMPLATE_SHEET_NAME,
                            INSPECTION_MONTHLY_TEMPLATE_SHEET_NAME,
                            INSPECTION_YEARLY_TEMPLATE_SHEET_NAME
                        };
                        // All seven template and work sheets are deleted whichever sheet type was
                        // produced, leaving only the numbered pages.
                        foreach (string deleteSheetName in deleteSheetNames) {
                            book.DeleteWorksheet(deleteSheetName);
                        }

                        // 先頭シートを選択
                        book.SelectFirstSheet();

                        if (ExportFile.EndsWith(".xlsx")) {
                            book.SaveCopyAs(ExportFile);
                        } else if (ExportFile.EndsWith(".pdf")) {
                            book.ExportPdf(ExportFile);
                        }
                    }
                } finally {
                    // Runs after the workbook has been disposed, including on a cancel or an
                    // exception.
                    xls.Quit();
                }
            }
        }

        private void ExportInspectionSheet(DoWorkEventArgs e, ExportSetting export, ReportSetting report, DisplaySetting display, List<UnitSetting> unitList) {
            Value = 0;
            Maximum = unitList.Count();

            // Inspection pages take no display setting and no CSV data, so null is passed for all
            // three.
            EquipDataCUDataFetcher dataFetcher = EquipDataCUDataFetcher.GetInstance(SheetTypeEnum.Inspection, ReportType, Series.Configuration, Series.Controllers, export, report, null, null, null, export.ExportDateTime);

            using (ExcelWrapper xls = new ExcelWrapper()) {
                try {
                    using (ExcelWrapper.Workbook book = xls.Open(TemplateFile, false)) {
                        ExcelWrapper.Worksheet tempSheet = book.GetSheet(DATA_TEMPORARY_SHEET_NAME);
                        ExcelWrapper.Worksheet templateSheet = book.GetSheet(TemplateSheetName);

                        SetReportDateTime(tempSheet, export.ExportDateTime);    // 対象日時
                        SetExportDateTime(tempSheet, DateTime.Today);           // 作成日
                        SetReportItemName(tempSheet);                           // 対象データ名

                        int unitsPerPage = GetUnitsPerPage(tempSheet, ReportType);   // 1シートあたりのユニット台数

                        // SetDisplayItems is not called here; the display setting is used only for
                        // its custom text.
                        SetCustomText(tempSheet, display.CustomText.Values.ToArray());

                        int sheetNo = 1;
                        int unitNo = 0;
                        foreach (UnitSetting unit in unitList) {
                            using (ExcelWrapper.Range unitRange = tempSheet.GetRange("A" + (UNIT_START_ROW + unitNo).ToString(), "I" + (UNIT_START_ROW + unitNo).ToString())) {
                                unitRange.SetValue(dataFetcher.FetchData(unit));
                            }

                            if (++unitNo >= unitsPerPage) {
                                SheetBreak(xls, book, templateSheet, unitsPerPage, sheetNo);
                                ClearDataSheet(tempSheet, unitsPerPage);
                                sheetNo++;
                                unitNo = 0;
                            }

                            if (CancellationPending) {
                                e.Cancel = true;
                                return;
                            }

                            PerformProgress();
                        }

                        if (unitNo > 0) {
                            SheetBreak(xls, book, templateSheet, unitsPerPage, sheetNo);
                            ClearDataSheet(tempSheet, unitsPerPage);
                        }

                        // 不要なシートを削除
                        string[] deleteSheetNames = {
                            DATA_TEMPORARY_SHEET_NAME,
                            DATA_DAILY_TEMPLATE_SHEET_NAME,
                            DATA_MONTHLY_TEMPLATE_SHEET_NAME,
                            DATA_YEARLY_TEMPLATE_SHEET_NAME,
                            INSPECTION_DAILY_TEMPLATE_SHEET_NAME,
                            INSPECTION_MONTHLY_TEMPLATE_SHEET_NAME,
                            INSPECTION_YEARLY_TEMPLATE_SHEET_NAME
                        };
                        foreach (string deleteSheetName in deleteSheetNames) {
                            book.DeleteWorksheet(deleteSheetName);
                        }

                        // 先頭シートを選択
                        book.SelectFirstSheet();

                        if (ExportFile.EndsWith(".xlsx")) {
                            book.SaveCopyAs(ExportFile);
                        } else if (ExportFile.EndsWith(".pdf")) {
                            book.ExportPdf(ExportFile);
                        }
                    }
                } finally {
                    xls.Quit();
                }
            }
        }

        private void SetReportDateTime(ExcelWrapper.Worksheet sheet, DateTime date) {
            using (ExcelWrapper.Cell cell = sheet.GetCell(3, 2)) {
                // Writes the date as text in row 3, column 2. The "/" in a custom .NET date format
                // becomes the current culture's date separator.
                cell.SetValue(date.ToString("yyyy/MM/dd"));
            }
        }

        private void SetExportDateTime(ExcelWrapper.Worksheet sheet, DateTime date) {
            using (ExcelWrapper.Cell cell = sheet.GetCell(4, 2)) {
                cell.SetValue(date.ToString("yyyy/MM/dd"));
            }
        }

        private void SetReportItemName(ExcelWrapper.Worksheet sheet) {
            // Row 6, column 30. A report type not listed leaves the cell as the template has it.
            using (ExcelWrapper.Cell cell = sheet.GetCell(6, 30)) {
                switch (ReportType) {
                    case ReportTypeEnum.Daily:
                        cell.SetValue(HOURLY_REPORT_ITEM_NAME);
                        break;
                    case ReportTypeEnum.Monthly:
                        cell.SetValue(DAILY_REPORT_ITEM_NAME);
                        break;
                    case ReportTypeEnum.Yearly:
                        cell.SetValue(MONTHLY_REPORT_ITEM_NAME);
                        break;
                }
            }
        }

        private int GetUnitsPerPage(ExcelWrapper.Worksheet sheet, ReportTypeEnum type) {
            // The page size sits in column 2 of row 5 (daily), 6 (monthly) or 7 (yearly). Any
            // other type reads row 0.
            int row = type == ReportTypeEnum.Daily ? 5 : type == ReportTypeEnum.Monthly ? 6 : type == ReportTypeEnum.Yearly ? 7 : 0;

            int unitsPerPage;
            using (ExcelWrapper.Cell cell = sheet.GetCell(row, 2)) {
                if (!Int32.TryParse(cell.GetValue(), out unitsPerPage)) {
                    // OnDoWork turns this exception into a user message and not into a stored
                    // exception.
                    throw new TemplateFormatException(null);
                }
            }

            return unitsPerPage;
        }

        /// <summary>
        /// Bit k of items controls header column 30 + k in rows 11 and 12, so 13 bits cover columns
        /// 30 to 42. Each hidden column is closed up by moving the headers to its right one place
        /// left. deleteCount holds how many columns have been removed so far, so the original
        /// column col now sits at col - deleteCount. Example: with only bits 0 and 2 clear, column
        /// 30 is removed first, and the old column 32 is then found at 31.
        /// </summary>
        private void SetDisplayItems(ExcelWrapper.Worksheet sheet, int items) {
            int bitFlag = 1;
            int deleteCount = 0;
            for (int col = 30; col <= 42; col++) {
                if ((items & bitFlag) == 0) {
                    if (col < 42) {
                        // Each step moves the next column's header left and blanks its old cell.
                        // The span ends at 42 - deleteCount because the earlier removals have
                        // already emptied the columns past that point.
                        for (int from = col - deleteCount; from < 42 - deleteCount; from++) {
                            using (ExcelWrapper.Cell toCell = sheet.GetCell(11, from))
                            using (ExcelWrapper.Cell fromCell = sheet.GetCell(11, from + 1)) {
                                toCell.SetValue(fromCell.GetValue());
                                fromCell.SetValue(String.Empty);
                            }
                            using (ExcelWrapper.Cell toCell = sheet.GetCell(12, from))
                            using (ExcelWrapper.Cell fromCell = sheet.GetCell(12, from + 1)) {
                                toCell.SetValue(fromCell.GetValue());
                                fromCell.SetValue(String.Empty);
                            }
                        }
                    } else {
                        // The last column has nothing to its right, so its current position is
                        // only blanked.
                        using (ExcelWrapper.Cell cell = sheet.GetCell(11, col - deleteCount)) {
                            cell.SetValue(String.Empty);
                        }
                        using (ExcelWrapper.Cell cell = sheet.GetCell(12, col - deleteCount)) {
                            cell.SetValue(String.Empty);
                        }
                    }

                    deleteCount++;
                }

                bitFlag <<= 1;
            }
        }

        private void SetCustomText(ExcelWrapper.Worksheet sheet, string[] items) {
            int itemCount = 0;
            // Fills column 6 rows 3 to 7, then column 7 rows 3 to 7, so at most ten texts are
            // placed. Extra texts are ignored, and the cells left over keep their template
            // contents.
            for (int col = 6; col <= 7; col++) {
                for (int row = 3; row <= 7; row++) {
                    if (itemCount < items.Length) {
                        using (ExcelWrapper.Cell cell = sheet.GetCell(row, col)) {
                            cell.SetValue(items[itemCount++]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the page template under the numbered name. Copying and pasting the contents over
        /// the same cells leaves the page independent of the work sheet, so clearing the work sheet
        /// for the next page does not change pages already made.
        /// </summary>
        private void SheetBreak(ExcelWrapper xls, ExcelWrapper.Workbook book, ExcelWrapper.Worksheet templateSheet, int unitsPerPage, int pageNo) {
            string sheetName = this.SheetType == SheetTypeEnum.Data ? DATA_SHEET_NAME : INSPECTION_SHEET_NAME;

            // The page is copied from the template sheet, not from the work sheet.
            ExcelWrapper.Worksheet sheet = book.CopyWorksheet(xls, templateSheet, String.Format(sheetName, pageNo));    // 「データシート (1)」
            using (ExcelWrapper.Cells cells = sheet.GetCells()) {
                cells.Copy();
                cells.PasteContents();
            }
            // Leaves A1 selected on the new page.
            using (ExcelWrapper.Cell cell = sheet.GetCell(1, 1)) {
                cell.Select();
            }
        }

        private void ClearDataSheet(ExcelWrapper.Worksheet dataSheet, int unitsPerPage) {
            // Clears columns A to BKC on every unit row of one page. That covers the inspection
            // rows too, since they use only columns A to I.
            using (ExcelWrapper.Range dataRange = dataSheet.GetRange("A" + UNIT_START_ROW, "BKC" + (UNIT_START_ROW + unitsPerPage - 1))) {
                dataRange.SetValue(String.Empty);
            }
        }

        private List<AbstractCsvUtility> ReadCsvFiles(DateTime exportDateTime) {
            // The day count is one for daily, the month's length for monthly, and for yearly 337
            // plus February's length: 365 days, or 366 when the export date's year is a leap year.
            int days = 1;
            switch (ReportType) {
                case ReportTypeEnum.Yearly:
                    days = 337 + DateTime.DaysInMonth(exportDateTime.Year, 2);
                    break;
                case ReportTypeEnum.Monthly:
                    days = DateTime.DaysInMonth(exportDateTime.Year, exportDateTime.Month);
                    break;
            }
            // Controllers lacking either serial part are skipped, both here and in the progress
            // count.
            IEnumerable<ControllerSetting> controllers = Series.Controllers.Where(
                e => !String.IsNullOrEmpty(e.SerialNoH) && !String.IsNullOrEmpty(e.SerialNoL)
            );
            this.Maximum += days * controllers.Count();

            List<AbstractCsvUtility> csvList = new List<AbstractCsvUtility>();
            Func<AbstractCsvUtility, bool> ReadCsvFile = delegate (AbstractCsvUtility csv) {
                string lastFilePath = String.Empty;
                // Days are walked from the last to the first, each at exportDateTime plus day - 1,
                // with one progress step per day.
                int day = days;
                while (day > 0 && !CancellationPending) {
                    string filePath = csv.GetFilePath(exportDateTime.AddDays(day - 1));
                    // Several days can give the same path, and only a change from the last file
                    // read successfully triggers a new read. A failed read does not update
                    // lastFilePath, so the same path is tried again on the next day.
                    if (filePath != null && lastFilePath != filePath) {
                        if (csv.ReadFile(filePath)) {
                            lastFilePath = filePath;
                        }
                    }

                    day--;

                    PerformProgress();
                }

                // A reader is kept only if some file gave it records.
                if (csv.Records.Count > 0) {
                    csvList.Add(csv);
                }

                // The result is never used; the delegate reports through csvList.
                return true;   // NOP
            };

            foreach (ControllerSetting controller in controllers) {
                ReadCsvFile(new CuEm30MinCsvUtility() {
                    CsvRootPath = this.Environment.CsvRootPath,
                    SerialNoH = controller.SerialNoH,
                    SerialNoL = controller.SerialNoL
                });

                if (CancellationPending) { break; }
            }

            // Null when no controller gave any records, which the caller reports as missing CSV
            // files. After a cancel the list may be partial, but the caller checks for the cancel
            // first.
            return csvList.Count > 0 ? csvList : null;
        }

        /// <summary>
        /// Reads one charge file per controller, for the export date only, with no progress steps
        /// or cancellation checks.
        /// </summary>
        private List<CuRcCsvUtility> ReadRefChargeCsvFiles(DateTime exportDateTime) {
            IEnumerable<ControllerSetting> controllers = Series.Controllers.Where(
                e => !String.IsNullOrEmpty(e.SerialNoH) && !String.IsNullOrEmpty(e.SerialNoL)
            );
            List<CuRcCsvUtility> csvList = new List<CuRcCsvUtility>();
            Func<CuRcCsvUtility, bool> ReadCsvFile = delegate (CuRcCsvUtility csv) {
                // A controller whose path cannot be found or whose file fails to read is left out
                // and does not stop the others.
                string filePath = csv.GetFilePath(exportDateTime);
                if (filePath == null) {
                    return false;
                }

                if (!csv.ReadFile(filePath)) {
                    return false;
                }

                csvList.Add(csv);

                return true;
            };

            foreach (ControllerSetting controller in controllers) {
                ReadCsvFile(new CuRcCsvUtility() {
                    CsvRootPath = this.Environment.CsvRootPath,
                    SerialNoH = controller.SerialNoH,
                    SerialNoL = controller.SerialNoL
                });
            }

            // Null when no controller's file was read.
            return csvList.Count > 0 ? csvList : null;
        }
        #endregion
    }
}
