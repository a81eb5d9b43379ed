/*
 * Tests for building report rows from parsed CSV records: RefTempDataFetcher for daily and monthly
 * inside temperature, and EquipDataCUDataFetcher for the daily data sheet of a CU unit. Records
 * are built in memory from text lines, without files. Each utility carries the serial of one of
 * two controllers, so the fetcher must match a unit's controller to its data. Each test then
 * checks chosen cells of the string array FetchData returns for one unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities.Csv;
using ReportTool.Utilities.DataFetcher;
using Xunit;

namespace ReportTool.Tests
{
    /// <summary>
    /// 庫内温度・機器データ（冷凍機）の行データ取得
    /// </summary>
    public class DataFetcherTests
    {
        /// <summary>
        /// Indexes 0 and 1 are the two controllers; HiQ copies one of their serial pairs into a
        /// utility.
        /// </summary>
        private static readonly ControllerSetting[] Controllers = new[]
        {
            new ControllerSetting(0) { SerialNoH = "AB12C", SerialNoL = "X9Z" },
            new ControllerSetting(1) { SerialNoH = "CD34E", SerialNoL = "Y8W" },
        };

        private static HiQEm5MinCsvUtility HiQ(int controller, params string[] lines)
        {
            var utility = new HiQEm5MinCsvUtility { SerialNoH = Controllers[controller].SerialNoH, SerialNoL = Controllers[controller].SerialNoL };
            // Rows go straight into Records through ConvertToRecord, bypassing ReadFile and its
            // control-code check.
            utility.Records.AddRange(lines.Select(HiQEm5MinCsvRecord.ConvertToRecord));
            return utility;
        }

        private static string[] FetchRefTemp(ReportTypeEnum type, DateTime date, ReportSetting report, UnitSetting unit, params AbstractCsvUtility[] csv)
        {
            var export = new ExportSetting(ReportFormEnum.RefTemp, type) { ExportDateTime = date };
            var fetcher = RefTempDataFetcher.GetInstance(type, ConfigurationEnum.None, Controllers, export, report, csv.ToList(), date);
            // RefTempItem is set after GetInstance and before FetchData; every test here reports
            // inside temperature.
            fetcher.RefTempItem = RefTempItemEnum.InsideTemp;
            return fetcher.FetchData(unit);
        }

        [Theory]
        [InlineData(AlgorithmEnum.INS, EnabledEnum.Disabled, EnabledEnum.Disabled, "2.0")]
        [InlineData(AlgorithmEnum.AVE, EnabledEnum.Disabled, EnabledEnum.Disabled, "2.7")]
        [InlineData(AlgorithmEnum.MAX, EnabledEnum.Disabled, EnabledEnum.Disabled, "5.0")]
        [InlineData(AlgorithmEnum.MIN, EnabledEnum.Disabled, EnabledEnum.Disabled, "1.0")]
        [InlineData(AlgorithmEnum.MAX, EnabledEnum.Enabled, EnabledEnum.Disabled, "6.0")]
        [InlineData(AlgorithmEnum.MIN, EnabledEnum.Disabled, EnabledEnum.Enabled, "-1.0")]
        public void RefTempDailyColumnFollowsAlgorithmAndSkipsStoppedAndDefrost(AlgorithmEnum algorithm, EnabledEnum stopped, EnabledEnum df, string expected)
        {
            var t = new DateTime(2026, 11, 2, 0, 0, 0);
            // The rows kept by default are 0:05, 0:15 and 0:20 (2.0, 5.0, 1.0). INS gives the
            // first kept value, 2.0; AVE gives (2.0+5.0+1.0)/3 = 2.67, shown as 2.7; MAX gives 5.0
            // and MIN 1.0. Letting stopped rows in makes MAX 6.0, and letting defrost rows in
            // makes MIN -1.0.
            var csv = HiQ(0,
                HiQLine(t, "6.0", "0"),                 // 停止
                HiQLine(t.AddMinutes(5), "2.0", "18"),
                HiQLine(t.AddMinutes(10), "-1.0", "97"), // デフロスト
                HiQLine(t.AddMinutes(15), "5.0", "18"),
                HiQLine(t.AddMinutes(20), "1.0", "18"));
            var report = new ReportSetting(ReportFormEnum.RefTemp, ModelTypeEnum.None) { Algorithm = algorithm, StoppedData = stopped, DfData = df };
            var unit = new UnitSetting { ModelType = ModelTypeEnum.HiQ, UnitAddress = new UnitAddress(AeEnum.EXP1, 3) };

            var row = FetchRefTemp(ReportTypeEnum.Daily, t, report, unit, csv);

            // row[6] holds these 0:00–0:20 records; row[7], the next column, has no records and is
            // an empty string.
            Assert.Equal(expected, row[6]);
            Assert.Equal(string.Empty, row[7]);
        }

        [Fact]
        public void RefTempMonthlyReadsTheUnitsControllerFromTheBaseTime()
        {
            var day = new DateTime(2026, 11, 1);
            // Controller 0's 9.9 at 9:00 must not appear, because the unit's NOT_M_NET2 address
            // takes controller 1's records.
            var other = HiQ(0, HiQLine(day.AddHours(9), "9.9", "18", "-9.9"));
            var own = HiQ(1,
                HiQLine(day.AddHours(7), "1.0", "18", "-10.0"),
                HiQLine(day.AddHours(8), "2.0", "18", "-20.0"),
                HiQLine(day.AddDays(1).AddHours(9), "3.0", "18", "-20.0"));
            // With BaseTime 8:00, day 1 takes 2.0 from 8:00 rather than 1.0 from 7:00, and day 2
            // takes 3.0 from its 9:00 row.
            var report = new ReportSetting(ReportFormEnum.RefTemp, ModelTypeEnum.None) { Algorithm = AlgorithmEnum.INS, BaseTime = TimeSpan.FromHours(8) };
            var unit = new UnitSetting { ModelType = ModelTypeEnum.HiQ, UnitAddress = new UnitAddress(AeEnum.NOT_M_NET2, 3), RoomId = 4, GroupId = 5 };

            var row = FetchRefTemp(ReportTypeEnum.Monthly, day, report, unit, other, own);

            // Cells 0–3 are room, group, system and the address padded to three digits. The
            // set-temperature cell shows -20.0, not the 7:00 row's -10.0. Day columns start at
            // index 6, so day d sits at 5 + d.
            Assert.Equal(new[] { "4", "5", AeEnum.NOT_M_NET2.GetString(), "003", "-20.0", null, "2.0", "3.0" }, row.Take(8));
            Assert.Equal(string.Empty, row[35]);   // 30日目
            Assert.Null(row[36]);                  // 11月に31日目はない
        }

        [Fact]
        public void EquipDataDailyRowHoldsDisplayedItemsPerHourAndChargeHistory()
        {
            var t = new DateTime(2026, 11, 2, 10, 0, 0);
            var csv = new CuEm30MinCsvUtility { SerialNoH = "AB12C", SerialNoL = "X9Z" };
            // Hour 10 gets the 10:00 and 10:30 rows: discharge (60.0+61.0)/2 = 60.5, and frequency
            // (40+51)/2 = 45.5, shown as 46.
            csv.Records.Add(CuEm30MinCsvRecord.ConvertToRecord(CuLine(t, 152, "60.0", "40")));
            csv.Records.Add(CuEm30MinCsvRecord.ConvertToRecord(CuLine(t.AddMinutes(30), 152, "61.0", "51")));
            csv.Records.Add(CuEm30MinCsvRecord.ConvertToRecord(CuLine(t.AddHours(1), 152, "70.0", "60", "0")));  // 停止
            var rc = new CuRcCsvUtility { SerialNoH = "AB12C", SerialNoL = "X9Z" };
            // A charge-history line for address 152 with date 2025/4/1 and amount 12.5, padded
            // with 18 commas to 21 columns.
            rc.Records.Add(CuRcCsvRecord.ConvertToRecord("152,2025/4/1,12.5" + new string(',', 18)));
            var export = new ExportSetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Data, ReportTypeEnum.Daily) { ExportDateTime = t.Date };
            var report = new ReportSetting(ReportFormEnum.EquipData, ModelTypeEnum.CU) { Algorithm = AlgorithmEnum.AVE };
            var display = new DisplaySetting(ReportFormEnum.EquipData, ModelTypeEnum.CU, SheetTypeEnum.Data)
            {
                DisplayItems = (int)(EquipDataItemEnum.DischargeTemp | EquipDataItemEnum.CompressorOperatingFreq),
            };
            var unit = new UnitSetting { ModelType = ModelTypeEnum.CU, UnitAddress = new UnitAddress(AeEnum.EXP1, 152), LocationId = 1, LocationName = "倉庫" };

            // The CU fetcher takes the charge-history utilities in their own list, next to the
            // 30-minute data.
            var fetcher = EquipDataCUDataFetcher.GetInstance(SheetTypeEnum.Data, ReportTypeEnum.Daily, ConfigurationEnum.None, Controllers, export, report, display,
                new List<AbstractCsvUtility> { csv }, new List<CuRcCsvUtility> { rc }, t.Date);
            var row = fetcher.FetchData(unit);

            // Unit fields come first; the charge date is rewritten as 2025/04/01 at index 9, with
            // its amount at 10.
            Assert.Equal(1641, row.Length);
            Assert.Equal(new[] { "1", "倉庫", AeEnum.EXP1.GetString() + "-152" }, row.Take(3));
            Assert.Equal(new[] { "2025/04/01", "12.5" }, row.Skip(9).Take(2));
            // Each hour spans 13 cells starting at 29 + 13h, so hour 10 starts at 159 and hour 11
            // at 172.
            int hour10 = 29 + 13 * 10;
            Assert.Equal(new[] { "60.5", "46", null }, row.Skip(hour10).Take(3));
            // Hour 11 has only the stopped row, so its two displayed items are empty strings.
            Assert.Equal(new[] { string.Empty, string.Empty }, row.Skip(hour10 + 13).Take(2));
        }

        /// <summary>
        /// HiQ 5分値の1行：アドレス3の庫内温度・制御モード・設定温度
        /// </summary>
        private static string HiQLine(DateTime ts, string temp, string mode, string setTemp = "")
        {
            // Arguments are passed in the other helper's order, which puts setTemp before mode.
            return CsvUtilityTests.HiQLine(ts, 3, temp, setTemp, mode);
        }

        /// <summary>
        /// 冷凍機 30分値の1行（705列）：アドレスの吐出温度・圧縮機周波数・制御モード、他は空欄
        /// </summary>
        private static string CuLine(DateTime ts, int address, string discharge, string frequency, string mode = "")
        {
            var values = Enumerable.Repeat(string.Empty, 705).ToArray();
            values[0] = ts.ToString("yyyy/M/d H:mm");
            // After the time column, each item is a block of 32 addresses starting at 151: address
            // a of block k is at 1 + (a - 151) + 32k. For example, address 152 puts discharge at
            // 130, frequency at 290 and mode at 578.
            int i = 1 + address - 151;
            values[i + 32 * 4] = discharge;
            values[i + 32 * 9] = frequency;
            values[i + 32 * 18] = mode;
            return string.Join(",", values);
        }
    }
}
