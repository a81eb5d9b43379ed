/*
 * Writes CSV files in the folder layout the ref temp export worker reads, runs the worker on the
 * test thread and opens its workbook with EPPlus to check sheet names, cell values and the chart.
 * Each instance gets a fresh CSV root, and controller 0 of the series carries the same serial
 * number that WriteCsv puts in its path. WriteCsv, Line and Run are internal static so other tests
 * can build the same input and run workers the same way.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Workers;
using Xunit;

namespace ReportTool.Tests
{
    /// <summary>
    /// 庫内温度帳票 帳票出力
    /// </summary>
    public class RefTempExportTests
    {
        /// <summary>
        /// A new GUID folder per instance keeps each test's CSV files and out.xlsx apart.
        /// </summary>
        private readonly EnvironmentSetting _Environment = new EnvironmentSetting { CsvRootPath = Path.Combine(TestEnvironment.Init(), Guid.NewGuid().ToString("N")) };
        private readonly SeriesSetting _Series = new SeriesSetting();

        public RefTempExportTests()
        {
            _Series.Controllers[0].SerialNoH = "AB12C";
            _Series.Controllers[0].SerialNoL = "X9Z";
        }

        /// <summary>
        /// 取込済み CSV（その日の日付フォルダの1日分のファイル）を書く
        /// </summary>
        internal static void WriteCsv(EnvironmentSetting environment, string prefix, string controlCode, DateTime day, params string[] lines)
        {
            // The same yyyy-MM-dd text names the day's folder and appears twice in the file name,
            // as start and end of a one-day file.
            string d = day.ToString("yyyy-MM-dd");
            // The serial part of the path has to match controller 0's serial number, set in the
            // constructor, for the worker to find the files.
            string folder = Path.Combine(environment.CsvRootPath, "Data", "AB12C-X9Z", "OperationalData", "EnergyManagementRef", "AE", d);
            Directory.CreateDirectory(folder);
            // The first line is the control code followed by ",1", then three header lines, so
            // data rows start on the fifth line; the file is written in code page 932.
            File.WriteAllLines(Path.Combine(folder, $"{prefix}_{d}_{d}.csv"), new[] { controlCode + ",1", "h", "h", "h" }.Concat(lines), Encoding.GetEncoding(932));
        }

        /// <summary>
        /// CSV の1行（空欄の並びに、位置と値の組を置く）
        /// </summary>
        internal static string Line(DateTime ts, int columns, params object[] indexValues)
        {
            // Every column is empty except the timestamp in column 0 and the columns named in
            // indexValues.
            var values = Enumerable.Repeat(string.Empty, columns).ToArray();
            // The format has no padding, so the tenth of a month at 9:05 is written with "/10
            // 9:05" at its end.
            values[0] = ts.ToString("yyyy/M/d H:mm");
            for (int i = 0; i < indexValues.Length; i += 2)
            {
                // indexValues alternates an int column and a string value, so Line(t, 551, 3,
                // "-18.5") puts -18.5 in column 3 of a 551-column row; other types throw on the
                // casts.
                values[(int)indexValues[i]] = (string)indexValues[i + 1];
            }
            return string.Join(",", values);
        }

        /// <summary>
        /// The lock keeps tests running in parallel from copying over the same template files at
        /// the same moment.
        /// </summary>
        private static readonly object _Lock = new object();

        /// <summary>
        /// MainMenuDialog と同じ設定のワーカを実行する。
        /// ワーカはテンプレートを実行ファイル（ここではテストホスト）の隣の Templates から読むので、そこへ置く。
        /// </summary>
        internal static void Run(AbstractWorker worker)
        {
            lock (_Lock)
            {
                // Application.StartupPath is the test host's folder, which can differ from
                // BaseDirectory where the build output, and its Templates folder, lie.
                string target = Path.Combine(Application.StartupPath, "Templates");
                Directory.CreateDirectory(target);
                foreach (var template in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates")))
                {
                    File.Copy(template, Path.Combine(target, Path.GetFileName(template)), true);
                }
            }
            StandInFixture.Run(worker);
        }

        private RefTempExportWorker Export(ReportTypeEnum type, DateTime date)
        {
            // The date is not passed to the worker; it is written into the series' export entry
            // for this report form and type.
            _Series.Exports.First(e => e.ReportForm == ReportFormEnum.RefTemp && e.ReportType == type).ExportDateTime = date;
            var worker = new RefTempExportWorker { Environment = _Environment, Series = _Series, ReportType = type, ExportFile = Path.Combine(_Environment.CsvRootPath, "out.xlsx") };
            Run(worker);
            return worker;
        }

        private void AddUnits()
        {
            _Series.Units.Add(new UnitSetting { ReportForm = ReportFormEnum.RefTemp, ModelType = ModelTypeEnum.HiQ, UnitAddress = new UnitAddress(AeEnum.EXP1, 3), RoomId = 1 });
            // The second unit is a DU at address 4 in room 2, with its temperature left off the
            // graph and its humidity shown in both report and graph.
            _Series.Units.Add(new UnitSetting { ReportForm = ReportFormEnum.RefTemp, ModelType = ModelTypeEnum.DU, UnitAddress = new UnitAddress(AeEnum.EXP1, 4), RoomId = 2, GraphRefTempVisible = false, ReportRefHumidityVisible = true, GraphRefHumidityVisible = true });
        }

        private static object[] Row(ExcelWorksheet sheet, int row, int count)
        {
            // Returns the values of columns 1 to count of one row, null for cells with no value.
            return Enumerable.Range(1, count).Select(c => sheet.Cells[row, c].Value).ToArray();
        }

        [Fact]
        public void HourlyReportShowsTheReadingsOfEachUnitAndChartsEachChartedUnit()
        {
            var t = new DateTime(2026, 11, 2, 10, 0, 0);
            // HiQ readings for address 3 on the day's file: two at -18.5 and -18.0, and a third
            // whose column 153 is 0.
            WriteCsv(_Environment, "HiQ_EnergyManagement_5MIN", "550", t.Date,
                Line(t, 551, 3, "-18.5", 53, "-20.0", 153, "18"),
                Line(t.AddMinutes(5), 551, 3, "-18.0", 53, "-20.0", 153, "18"),
                Line(t.AddMinutes(10), 551, 3, "-5.0", 53, "-20.0", 153, "0"));   // 停止中は除く
            WriteCsv(_Environment, "DU_EnergyManagement_5MIN", "555", t.Date,
                Line(t, 351, 4, "3.5", 54, "55", 104, "4.0", 154, "60", 204, "2"));
            AddUnits();

            var worker = Export(ReportTypeEnum.Hourly, t);

            Assert.Null(worker.ErrorMessage);
            Assert.Null(worker.Exception);
            using (var book = new ExcelPackage(new FileInfo(worker.ExportFile)))
            {
                var sheets = book.Workbook.Worksheets;
                Assert.Equal(new[] { "庫内温度 (1)", "庫内湿度 (1)", "グラフ" }, sheets.Select(s => s.Name));
                // Row 9 is the HiQ unit: address shown as "003", -20.0 in the fifth cell, then
                // -18.5 and -18.0, and an empty cell for the 10-minute reading.
                Assert.Equal(new object[] { 1.0, 0.0, "系統１", "003", -20.0, string.Empty, -18.5, -18.0, string.Empty }, Row(sheets["庫内温度 (1)"], 9, 9));
                Assert.Equal(new object[] { 2.0, 0.0, "系統１", "004", 4.0, string.Empty, 3.5, string.Empty }, Row(sheets["庫内温度 (1)"], 10, 8));
                // The DU's humidity sits on row 39 of the humidity page: 60 from column 154 and
                // the reading 55 from column 54.
                Assert.Equal(new object[] { 2.0, 0.0, "系統１", "004", null, 60.0, 55.0, string.Empty }, Row(sheets["庫内湿度 (1)"], 39, 8));
                var chart = (ExcelChart)sheets["グラフ"].Drawings["グラフ 1"];
                // Two chart series: the HiQ's temperature and the DU's humidity; the DU's
                // temperature is off the graph.
                Assert.Equal(2, chart.ChartXml.GetElementsByTagName("ser", "http://schemas.openxmlformats.org/drawingml/2006/chart").Count);
            }
        }

        [Fact]
        public void MonthlyReportShowsOneColumnPerDayByTheAlgorithm()
        {
            var day = new DateTime(2026, 11, 1);
            // Files are written for the first and the thirtieth day of the month; the first day
            // has two readings.
            WriteCsv(_Environment, "HiQ_EnergyManagement_5MIN", "550", day,
                Line(day.AddHours(9), 551, 3, "-20.0", 153, "18"),
                Line(day.AddHours(10), 551, 3, "-19.0", 153, "18"));
            WriteCsv(_Environment, "HiQ_EnergyManagement_5MIN", "550", day.AddDays(29), Line(day.AddDays(29).AddHours(9), 551, 3, "-21.0", 153, "18"));
            _Series.Units.Add(new UnitSetting { ReportForm = ReportFormEnum.RefTemp, ModelType = ModelTypeEnum.HiQ, UnitAddress = new UnitAddress(AeEnum.EXP1, 3), GraphRefTempVisible = false });

            var worker = Export(ReportTypeEnum.Monthly, day);

            Assert.Null(worker.Exception);
            using (var book = new ExcelPackage(new FileInfo(worker.ExportFile)))
            {
                var page = book.Workbook.Worksheets["庫内温度 (1)"];
                // Skip(6) starts at column 7, the first day: -19.5 is the average of that day's
                // -20.0 and -19.0, and the second day has no file, so it is empty.
                Assert.Equal(new object[] { -19.5, string.Empty }, Row(page, 9, 8).Skip(6));
                // AJ is column 36, six columns after the first day's column 7, so it is day 30; AK
                // has no header because the month has 30 days.
                Assert.Equal(new object[] { "30日", -21.0, string.Empty }, new[] { page.Cells["AJ8"].Value, page.Cells["AJ9"].Value, page.Cells["AK8"].Value });
                // No chart sheet is written because the only unit has its temperature off the
                // graph.
                Assert.Null(book.Workbook.Worksheets["グラフ"]);
            }
        }

        [Fact]
        public void NoUnitsAndNoCsvFilesEndWithTheirMessages()
        {
            // The first run has no units; after units are added, the second run finds no CSV file
            // for that day.
            Assert.Equal(MessageEnum.E_UnitNotRegistered.GetMessage(), Export(ReportTypeEnum.Daily, new DateTime(2026, 11, 2)).ErrorMessage);
            AddUnits();
            Assert.Equal(MessageEnum.E_CsvFileNotFound.GetMessage(), Export(ReportTypeEnum.Daily, new DateTime(2026, 11, 2)).ErrorMessage);
        }
    }
}
