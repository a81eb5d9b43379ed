/*
 * Tests for HiQEm5MinCsvUtility: choosing the 5-minute HiQ file whose date span holds a given
 * time, and reading that file into Records. Files are written under a GUID-named temp root and
 * deleted after each test. HiQLine builds a data row and is also used by DataFetcherTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using ReportTool.Enums;
using ReportTool.Utilities.Csv;
using Xunit;

namespace ReportTool.Tests
{
    /// <summary>
    /// CSVファイルの選択と読込（HiQ 5分値ファイル）
    /// </summary>
    public class CsvUtilityTests : IDisposable
    {
        private readonly string _Root = Path.Combine(Path.GetTempPath(), "ReportToolCsv_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // xUnit calls Dispose after each test, removing everything the test wrote.
            if (Directory.Exists(_Root))
            {
                Directory.Delete(_Root, true);
            }
        }

        /// <summary>
        /// HiQ 5分値の1行（551列）：アドレス address の庫内温度・設定温度・制御モードだけ入れ、他は空欄
        /// </summary>
        internal static string HiQLine(DateTime ts, int address, string temp, string setTemp = "", string mode = "")
        {
            // Unfilled columns stay empty strings, so the row keeps all 551 columns. Column 0 is
            // the time stamp, and address a puts its values at a, 50 + a and 150 + a; for example,
            // address 3 uses 3, 53 and 153.
            var values = Enumerable.Repeat(string.Empty, 551).ToArray();
            values[0] = ts.ToString("yyyy/M/d H:mm");
            values[address] = temp;
            values[50 + address] = setTemp;
            values[150 + address] = mode;
            return string.Join(",", values);
        }

        private HiQEm5MinCsvUtility NewUtility()
        {
            // The serial is split in two; WriteFile joins the halves as AB12C-X9Z in the Data
            // path, and GetFilePath finds the files there.
            return new HiQEm5MinCsvUtility { CsvRootPath = _Root, SerialNoH = "AB12C", SerialNoL = "X9Z" };
        }

        /// <summary>
        /// 取込先と同じ配置（DataPath\日付フォルダ\ファイル）に Shift_JIS で書く
        /// </summary>
        private string WriteFile(string folder, string from, string to, string controlCode, params string[] rows)
        {
            var dir = Path.Combine(_Root, "Data", "AB12C-X9Z", "OperationalData", "EnergyManagementRef", "AE", folder);
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, $"HiQ_EnergyManagement_5MIN_{from}_{to}.csv");
            // Four header lines come before the data rows; the first holds the control code, which
            // ReadFile checks (550 is accepted and 501 refused in the tests below).
            var lines = new[] { controlCode + ",1", "日時,庫内温度", "-,℃", "-,-" }.Concat(rows);
            File.WriteAllLines(file, lines, Encoding.GetEncoding(932));
            return file;
        }

        [Fact]
        public void GetFilePathChoosesTheFileWhoseDatesHoldTheDay()
        {
            // Each file sits in the folder of its last day and names its first and last day.
            var first = WriteFile("2026-11-03", "2026-11-01", "2026-11-03", "550");
            var second = WriteFile("2026-11-05", "2026-11-04", "2026-11-05", "550");
            var utility = NewUtility();

            // 11-02 falls in 11-01..11-03, and 23:55 on 11-05 still counts as 11-05; no file
            // covers 11-06, which gives null.
            Assert.Equal(first, utility.GetFilePath(new DateTime(2026, 11, 2)));
            Assert.Equal(second, utility.GetFilePath(new DateTime(2026, 11, 5, 23, 55, 0)));
            Assert.Null(utility.GetFilePath(new DateTime(2026, 11, 6)));
        }

        [Fact]
        public void ReadFileRefusesAWrongControlCodeAndAMissingFile()
        {
            var file = WriteFile("2026-11-01", "2026-11-01", "2026-11-01", "501", HiQLine(new DateTime(2026, 11, 1), 1, "2.0"));
            var utility = NewUtility();

            // The file exists but its control code is 501, not 550, so it is refused; the missing
            // path is refused too, and neither call adds a record.
            Assert.False(utility.ReadFile(file));
            Assert.False(utility.ReadFile(file + ".missing"));
            Assert.Empty(utility.Records);
        }

        [Fact]
        public void ReadFileSkipsRowsThatDoNotParse()
        {
            var ts = new DateTime(2026, 11, 1, 0, 0, 0);
            var file = WriteFile("2026-11-01", "2026-11-01", "2026-11-01", "550",
                HiQLine(ts, 1, "2.5"),
                HiQLine(ts.AddMinutes(5), 1, "150.0"),   // 範囲外
                HiQLine(ts.AddMinutes(10), 1, "x"),      // 数値でない
                HiQLine(ts.AddMinutes(15), 1, "", "", "7"),  // 許可値以外
                "2026/11/1 0:20,1.0",                    // 列不足
                HiQLine(ts.AddMinutes(25), 1, ""));
            var utility = NewUtility();

            // ReadFile still returns true when rows are dropped: of six rows, only the 0:00 row
            // and the 0:25 row survive, and the 0:25 row's blank temperature becomes null instead
            // of dropping the row.
            Assert.True(utility.ReadFile(file));
            Assert.Equal(new[] { ts, ts.AddMinutes(25) }, utility.Records.Select(r => r.TimeStamp));
            Assert.Equal(new float?[] { 2.5f, null }, utility.Records.Select(r => r.GetTemp(1, RefTempItemEnum.InsideTemp)));
        }
    }
}
