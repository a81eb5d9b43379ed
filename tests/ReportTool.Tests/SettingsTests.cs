/*
 * Tests settings persistence through the shared ReportToolSetting instance. One test fills a
 * setting with varied values, takes a string dump, then saves, clears and reloads it and compares
 * a second dump with the first. A second test checks that Load with no file empties the series
 * list. A theory writes malformed XML to the settings path and expects SettingFileFormatExeption.
 * Every test starts from the constructor, which calls TestEnvironment.Init and deletes any saved
 * settings file.
 */
using System;
using System.IO;
using System.Linq;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities;
using Xunit;

namespace ReportTool.Tests
{
    /// <summary>
    /// 設定ファイルの保存・読込（ReportToolSetting は共有の単一インスタンスなので同じコレクションで順に動かす）
    /// </summary>
    [Collection("ReportToolSetting")]
    public class SettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and each one
        /// starts without a settings file.
        /// </summary>
        public SettingsTests()
        {
            TestEnvironment.Init();
            File.Delete(Constants.SettingFilePath);
        }

        /// <summary>
        /// Two dumps match only on what CurrentKey, Environment and each series' ToString include,
        /// so the round-trip check covers exactly that.
        /// </summary>
        private static string Dump(ReportToolSetting setting)
        {
            return setting.CurrentKey + setting.Environment + string.Concat(setting.SeriesList.Select(s => s.ToString()));
        }

        [Fact]
        public void SaveThenLoadGivesEqualSettingsWithEncryptedPassword()
        {
            var setting = ReportToolSetting.GetInstance();
            // The instance is shared, so it is cleared first to drop series left by earlier tests.
            setting.Clear();
            var a = new SeriesSetting { Name = "系統A" };
            var b = new SeriesSetting { No = 1, Name = "系統B" };
            setting.SeriesList.Add(a);
            setting.SeriesList.Add(b);
            // Selecting the second series checks that the round trip restores a selection other
            // than the first.
            setting.CurrentKey = b.Key;
            setting.Environment.CsvRootPath = Path.Combine(Path.GetTempPath(), "csv");

            var c = a.Controllers[0];
            c.SerialNoH = "AB12C";
            c.SerialNoL = "X9Z";
            c.HostIpAddress = "127.0.0.1";
            c.InstallationDate = new DateTime(2021, 4, 1);
            c.UserName = "user1";
            // The '#' in the password is later searched for in the raw file, so it must not appear
            // there in plain form.
            c.Password = "secret#1";

            a.Exports.First(e => e.ReportType == ReportTypeEnum.Hourly).ExportDateTime = new DateTime(2026, 11, 2, 13, 0, 0);
            a.Exports.First(e => e.SheetType == SheetTypeEnum.Inspection && e.ReportType == ReportTypeEnum.Yearly).ExportDateTime = new DateTime(2025, 1, 1);
            a.Exports.First(e => e.SheetType == SheetTypeEnum.Data && e.ReportType == ReportTypeEnum.DailyBunch).ExportDateTime = new DateTime(2026, 10, 1);
            var report = a.Reports.First(r => r.ReportForm == ReportFormEnum.RefTemp);
            report.BaseTime = new TimeSpan(6, 30, 0);
            report.Algorithm = AlgorithmEnum.MAX;
            report.StoppedData = EnabledEnum.Enabled;
            // A negative fractional value checks that both the sign and the decimals survive
            // saving.
            report.LowerTemp = -25.5;
            a.Units.Add(new UnitSetting
            {
                ReportForm = ReportFormEnum.RefTemp, ModelType = ModelTypeEnum.DU, UnitAddress = new UnitAddress(AeEnum.NOT_M_NET2, 5),
                RoomId = 2, GroupId = 3, ReportRefHumidityVisible = true, GraphRefTempVisible = false,
            });
            a.Units.Add(new UnitSetting
            {
                ReportForm = ReportFormEnum.EquipData, ModelType = ModelTypeEnum.CU, UnitAddress = new UnitAddress(AeEnum.EXP1, 151),
                LocationId = 7, LocationName = "屋上", FreonType = "R410A", InstallationDate = new DateTime(2020, 12, 31), IsExport = false,
            });
            var display = a.Displays.First(d => d.SheetType == SheetTypeEnum.Data);
            display.DisplayItems = 0x0F0F;
            display.CustomText.Add(0, "点検者");
            // The value holds the XML special characters <, &, " and >, so it checks escaping on
            // save and unescaping on load.
            display.CustomText.Add(1, "<&\">");
            a.Import.ImportSource = ImportSourceEnum.LAN;
            a.Import.ImportFromDate = new DateTime(2026, 10, 1);
            a.Import.ImportToDate = new DateTime(2026, 10, 31);
            // The snapshot must be taken before Save, because Clear empties the in-memory state
            // that the later dump is compared with.
            string before = Dump(setting);

            setting.Save();
            setting.Clear();
            setting.Load();

            // The password is missing from the file text but restored after Load, so it is stored
            // in another form and turned back on reading.
            Assert.DoesNotContain("secret#1", File.ReadAllText(Constants.SettingFilePath));
            Assert.Equal("secret#1", setting.SeriesList[0].Controllers[0].Password);
            Assert.Equal(before, Dump(setting));
        }

        [Fact]
        public void LoadWithoutFileLeavesNoSeries()
        {
            var setting = ReportToolSetting.GetInstance();
            // The constructor deleted the file, so an empty list shows that Load discards this
            // added series instead of keeping it.
            setting.SeriesList.Add(new SeriesSetting());

            setting.Load();

            Assert.Empty(setting.SeriesList);
        }

        /// <summary>
        /// The cases are an unclosed root element, a Version of 2, an Algorithm of Median and a
        /// Password that is not base64.
        /// </summary>
        [Theory]
        [InlineData("<ReportToolSetting Version=\"1\">")]
        [InlineData("<ReportToolSetting Version=\"2\" />")]
        [InlineData("<ReportToolSetting Version=\"1\"><SeriesSettings><SeriesSetting><ReportSettings ReportForm=\"RefTemp\"><ReportSetting ModelType=\"None\" Algorithm=\"Median\" /></ReportSettings></SeriesSetting></SeriesSettings></ReportToolSetting>")]
        [InlineData("<ReportToolSetting Version=\"1\"><SeriesSettings><SeriesSetting><ControllerSettings><ControllerSetting No=\"0\" UserName=\"u\" Password=\"not base64\" /></ControllerSettings></SeriesSetting></SeriesSettings></ReportToolSetting>")]
        public void MalformedFileThrowsFormatException(string xml)
        {
            // The constructor only deleted the file, so the folder may not exist yet in a fresh
            // temporary root.
            Directory.CreateDirectory(Path.GetDirectoryName(Constants.SettingFilePath));
            File.WriteAllText(Constants.SettingFilePath, xml);

            Assert.Throws<SettingFileFormatExeption>(() => ReportToolSetting.GetInstance().Load());
        }
    }
}
