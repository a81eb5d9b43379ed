/*
 * Tests for EquipDataExportWorker writing the CU equipment-data workbook, read back with EPPlus.
 * Each test gets its own CSV root and a series whose controller 0 has serial AB12C-X9Z and whose
 * data sheet shows only discharge temperature and compressor frequency. AddUnit registers one unit
 * at EXP1-151. Export points the matching export setting at a date, runs the worker into out.xlsx
 * and requires that no exception was raised. The tests then read cells from the workbook, or check
 * the worker's ErrorMessage when units or CSV files are missing.
 */
using System;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Workers;
using Xunit;
using static ReportTool.Tests.RefTempExportTests;

namespace ReportTool.Tests
{
    /// <summary>
    /// 機器データ帳票（冷凍機） 帳票出力
    /// </summary>
    public class EquipDataExportTests
    {
        private readonly EnvironmentSetting _Environment = new EnvironmentSetting { CsvRootPath = Path.Combine(TestEnvironment.Init(), Guid.NewGuid().ToString("N")) };
        private readonly SeriesSetting _Series = new SeriesSetting();

        public EquipDataExportTests()
        {
            Directory.CreateDirectory(_Environment.CsvRootPath);
            _Series.Controllers[0].SerialNoH = "AB12C";
            _Series.Controllers[0].SerialNoL = "X9Z";
            // 吐出温度と圧縮機運転周波数だけを表示する
            _Series.Displays.First(d => d.SheetType == SheetTypeEnum.Data).DisplayItems = (int)(EquipDataItemEnum.DischargeTemp | EquipDataItemEnum.CompressorOperatingFreq);
        }

        /// <summary>
        /// With isExport false the unit is registered but not selected for output, which the last
        /// test uses to reach E_ExportUnitNotSelected.
        /// </summary>
        private void AddUnit(bool isExport = true)
        {
            _Series.Units.Add(new UnitSetting
            {
                ReportForm = ReportFormEnum.EquipData, ModelType = ModelTypeEnum.CU, UnitAddress = new UnitAddress(AeEnum.EXP1, 151), IsExport = isExport,
                LocationId = 7, LocationName = "冷凍庫", EquipMaker = "メーカ", EquipName = "冷凍機", DeclaredPower = "7.5kW", Model = "CU-1", FreonType = "R410A", InstallationDate = new DateTime(2020, 4, 1),
            });
        }

        /// <summary>
        /// 冷凍機 30分値の1行（833列）：アドレス151の吐出温度・圧縮機運転周波数・AverageRefLevel・LowCutOffValue
        /// </summary>
        private static string CuLine(DateTime ts, string discharge, string frequency)
        {
            // Address 151 is the first column of each 32-column block, so discharge is at 129 and
            // frequency at 289; columns 769 and 801 get the fixed values 12.5 and 50 in every row.
            return Line(ts, 833, 1 + 32 * 4, discharge, 1 + 32 * 9, frequency, 769, "12.5", 801, "50");
        }

        private EquipDataExportWorker Export(SheetTypeEnum sheet, ReportTypeEnum type, DateTime date)
        {
            // The worker is given no date, so the date is set on the series' matching export
            // setting.
            _Series.Exports.First(e => e.ReportForm == ReportFormEnum.EquipData && e.SheetType == sheet && e.ReportType == type).ExportDateTime = date;
            var worker = new EquipDataExportWorker { Environment = _Environment, Series = _Series, ModelType = ModelTypeEnum.CU, SheetType = sheet, ReportType = type, ExportFile = Path.Combine(_Environment.CsvRootPath, "out.xlsx") };
            Run(worker);
            Assert.Null(worker.Exception);
            return worker;
        }

        private static object[] Cells(ExcelWorksheet sheet, string from, string to)
        {
            // EPPlus enumerates a range row by row, so A15:C16 gives the three cells of row 15 and
            // then those of row 16.
            return sheet.Cells[from + ":" + to].Select(c => c.Value).ToArray();
        }

        [Theory]
        [InlineData(ReportTypeEnum.Daily)]
        [InlineData(ReportTypeEnum.Monthly)]
        public void DataSheetShowsTheDisplayedItemsOfEachTimeColumn(ReportTypeEnum type)
        {
            var day = new DateTime(2026, 11, 1);
            // Day 1's file holds three rows and day 2's file one; control code 553 heads these CU
            // files.
            WriteCsv(_Environment, "CU_EnergyManagement_30MIN", "553", day,
                CuLine(day, "60.0", "40"), CuLine(day.AddMinutes(30), "70.0", "50"), CuLine(day.AddHours(1), "80.0", "60"));
            WriteCsv(_Environment, "CU_EnergyManagement_30MIN", "553", day.AddDays(1), CuLine(day.AddDays(1), "90.0", "70"));
            AddUnit();

            var worker = Export(SheetTypeEnum.Data, type, day);

            using (var book = new ExcelPackage(new FileInfo(worker.ExportFile)))
            {
                var page = book.Workbook.Worksheets["データシート (1)"];
                // Row 10 holds the unit's fields: the numeric location id reads back as the double
                // 7.0, EXP1 appears as 系統１, and the installation date is text.
                Assert.Equal(new object[] { 7.0, "冷凍庫", "系統１-151", "メーカ", "冷凍機", "7.5kW", "CU-1", "R410A", "2020/04/01" }, Cells(page, "A10", "I10"));
                // D13 is empty because only two items are displayed.
                Assert.Equal(new object[] { type == ReportTypeEnum.Daily ? "時間／各種データ" : "日／各種データ", "吐出温度", "圧縮機運転周波数", string.Empty }, Cells(page, "A13", "D13"));
                // 日別：0時は 60.0 と 70.0 の平均、1時は 80.0。月別：1日は3件の平均、2日は 90.0
                var expected = type == ReportTypeEnum.Daily ? new object[] { "0時", 65.0, 45.0, "1時", 80.0, 60.0 } : new object[] { "1日", 70.0, 50.0, "2日", 90.0, 70.0 };
                // Frequencies follow the same rule: (40+50)/2 = 45 for hour 0 daily, and
                // (40+50+60)/3 = 50 for day 1 monthly.
                Assert.Equal(expected, Cells(page, "A15", "C16"));
            }
        }

        [Fact]
        public void InspectionSheetShowsTheFieldsOfTheUnitsMarkedForExport()
        {
            AddUnit();

            // No CSV is written here, yet the inspection sheet is still produced from the unit
            // settings.
            var worker = Export(SheetTypeEnum.Inspection, ReportTypeEnum.Monthly, new DateTime(2026, 11, 1));

            using (var book = new ExcelPackage(new FileInfo(worker.ExportFile)))
            {
                // The workbook holds a single sheet, and the unit's fields run down column B from
                // B9 to B17 with the same values as row 10 of the data sheet.
                Assert.Equal(new[] { "点検シート (1)" }, book.Workbook.Worksheets.Select(s => s.Name));
                Assert.Equal(new object[] { 7.0, "冷凍庫", "系統１-151", "メーカ", "冷凍機", "7.5kW", "CU-1", "R410A", "2020/04/01" }, Cells(book.Workbook.Worksheets[1], "B9", "B17"));
            }
        }

        [Fact]
        public void MissingUnitsSelectionAndCsvFilesEndWithTheirMessages()
        {
            var day = new DateTime(2026, 11, 2);
            // The checks run in order on the same _Series, so units accumulate: with no unit,
            // E_UnitNotRegistered; with one unit not marked for export, E_ExportUnitNotSelected;
            // after adding a marked unit, E_CsvFileNotFound, since no CSV exists for the day.
            Assert.Equal(MessageEnum.E_UnitNotRegistered.GetMessage(), Export(SheetTypeEnum.Data, ReportTypeEnum.Daily, day).ErrorMessage);
            AddUnit(false);
            Assert.Equal(MessageEnum.E_ExportUnitNotSelected.GetMessage(), Export(SheetTypeEnum.Data, ReportTypeEnum.Daily, day).ErrorMessage);
            AddUnit();
            Assert.Equal(MessageEnum.E_CsvFileNotFound.GetMessage(), Export(SheetTypeEnum.Data, ReportTypeEnum.Daily, day).ErrorMessage);
        }
    }
}
