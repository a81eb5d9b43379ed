/*
 * Saves two series, one with a ref temp unit and one with an equipment data unit, with the second
 * as the current one, then empties the setting in memory and lets the main window load it through
 * its own handlers. The test checks that the series menu lists both with the current one checked
 * and that each export button is enabled only for the report form of the selected series' units,
 * then clicks the other series and checks that the current key and both buttons switch.
 */
using System.Linq;
using System.Windows.Forms;
using ReportTool.Dialogs;
using ReportTool.Enums;
using ReportTool.Settings;
using Xunit;
using static ReportTool.Tests.RefTempSettingTests;
using static ReportTool.Tests.SeriesDialogTests;

namespace ReportTool.Tests
{
    /// <summary>
    /// Shares the "ReportToolSetting" collection so no other test clears or saves the singleton
    /// while this one runs.
    /// </summary>
    [Collection("ReportToolSetting")]
    public class MainMenuTests
    {
        public MainMenuTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void MainWindowLoadsTheSeriesMenuAndEnablesExportsForTheUnitsOfTheSelectedSeries()
        {
            var setting = ReportToolSetting.GetInstance();
            setting.Clear();
            var refTemp = new SeriesSetting { Name = "冷蔵庫棟" };
            refTemp.Units.Add(new UnitSetting { ReportForm = ReportFormEnum.RefTemp, ModelType = ModelTypeEnum.HiQ });
            var equipData = new SeriesSetting { Name = "機械室" };
            equipData.Units.Add(new UnitSetting { ReportForm = ReportFormEnum.EquipData, ModelType = ModelTypeEnum.CU });
            setting.SeriesList.Add(refTemp);
            setting.SeriesList.Add(equipData);
            // CurrentKey is set before Save so it is written to the file along with the series.
            setting.CurrentKey = equipData.Key;
            setting.Save();
            // Clearing after the save means that anything the window shows can only come from the
            // file its Load handler reads.
            setting.Clear();

            using (var window = new MainMenuDialog())
            {
                // Load は設定ファイルを読み込み、Shown は系統メニューを作る
                Handle(window, typeof(MainMenuDialog), "MainMenuDialog_Load");
                Handle(window, typeof(MainMenuDialog), "MainMenuDialog_Shown");
                var menu = Field<ToolStripMenuItem>(window, typeof(MainMenuDialog), "SeriesToolStripMenuItem");
                // Only the first two entries are the series; anything after them in the dropdown
                // is left out of the check.
                var items = menu.DropDownItems.OfType<ToolStripMenuItem>().Take(2).ToList();
                Assert.Equal(new[] { "冷蔵庫棟", "機械室" }, items.Select(i => i.Text));
                Assert.Equal(new[] { false, true }, items.Select(i => i.Checked));
                var refTempExport = Find<Button>(window, "RefTempExportButton");
                var equipDataExport = Find<Button>(window, "EquipDataExportButton");
                Assert.False(refTempExport.Enabled);
                Assert.True(equipDataExport.Enabled);

                // PerformClick runs the item's click handler, which makes that series current and
                // updates the export buttons.
                items[0].PerformClick();
                Assert.Equal(refTemp.Key, setting.CurrentKey);
                Assert.True(refTempExport.Enabled);
                Assert.False(equipDataExport.Enabled);
            }
        }
    }
}
