/*
 * Tests the ref temp setting dialog and holds the helpers that the other dialog tests import with
 * using static: Handle calls private event handlers, Click presses a button, ErrorOf reads a
 * label's error mark, Find looks up a named control and NewSeries builds a series with controller
 * 1 set. The dialogs are opened with Show, so the test keeps control, drives their controls
 * directly and reads the series after OK or after a refused OK.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ReportTool.Dialogs;
using ReportTool.Enums;
using ReportTool.Settings;
using Xunit;

namespace ReportTool.Tests
{
    [Collection("ReportToolSetting")]
    public class RefTempSettingTests
    {
        public RefTempSettingTests()
        {
            TestEnvironment.Init();
        }

        /// <summary>ダイアログの private なイベントハンドラを呼ぶ</summary>
        internal static void Handle(Form dialog, Type type, string name)
        {
            // The handler is expected to take (object, EventArgs); it gets a null sender and
            // EventArgs.Empty.
            type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
        }

        /// <summary>表示中のダイアログのボタンを押す</summary>
        internal static void Click(Form dialog, string name)
        {
            // The dialog has to be shown: PerformClick does nothing on a button that cannot be
            // selected.
            Find<Button>(dialog, name).PerformClick();
        }

        /// <summary>ラベルに付いたエラー表示</summary>
        internal static string ErrorOf(Form dialog, string labelName)
        {
            // GetField with NonPublic does not find private fields declared on a base class, so
            // errorProvider1 must be declared on the dialog's own class.
            var errors = (ErrorProvider)dialog.GetType().GetField("errorProvider1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            return errors.GetError(Find<Label>(dialog, labelName));
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; Single throws when no control or more than one control
            // has that name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>コントローラ 1 (AB12C-X9Z) だけが設定された系統</summary>
        internal static SeriesSetting NewSeries()
        {
            var series = new SeriesSetting();
            series.Controllers[0].SerialNoH = "AB12C";
            series.Controllers[0].SerialNoL = "X9Z";
            return series;
        }

        /// <summary>
        /// model is the combo box index, the address also serves as the group id, and the room id
        /// is always 1.
        /// </summary>
        private static void AddUnit(RefTempSettingDialog dialog, int model, string address, bool humidity)
        {
            Find<ComboBox>(dialog, "ModelComboBox").SelectedIndex = model;
            Find<TextBox>(dialog, "AddressTextBox").Text = address;
            Find<TextBox>(dialog, "RoomIdTextBox").Text = "1";
            Find<TextBox>(dialog, "GroupIdTextBox").Text = address;
            Find<CheckBox>(dialog, "ReportRefHumidityCheckBox").Checked = humidity;
            Click(dialog, "AddButton");
        }

        [Fact]
        public void UnitsAddedThroughTheDialogSurviveSaveAndLoad()
        {
            var setting = ReportToolSetting.GetInstance();
            setting.Clear();
            var series = NewSeries();
            setting.SeriesList.Add(series);
            using (var dialog = new RefTempSettingDialog(series))
            {
                dialog.Show();
                // 製造番号のあるコントローラ 1 の AE だけが選べる
                Assert.Equal(new[] { AeEnum.EXP1, AeEnum.NOT_M_NET1 }, Find<CustomControls.AeComboBox>(dialog, "AeComboBox").AeList.ToArray());
                // Per the assertions below, model index 0 is HiQ and index 2 is DU.
                AddUnit(dialog, 0, "1", false);
                AddUnit(dialog, 2, "3", true);
                // Algorithm index 1 is stored as AVE.
                Find<ComboBox>(dialog, "AlgorithmComboBox").SelectedIndex = 1;
                Find<TextBox>(dialog, "LowerTempTextBox").Text = "-25";
                Find<TextBox>(dialog, "UpperTempTextBox").Text = "10";
                Click(dialog, "OkButton");
            }

            setting.Save();
            setting.Load();
            var loaded = setting.SeriesList.Single();
            // Only the ref temp units are compared, so units of other report forms in the series
            // do not disturb the order checks.
            var units = loaded.Units.Where(u => u.ReportForm == ReportFormEnum.RefTemp).ToList();
            Assert.Equal(new[] { ModelTypeEnum.HiQ, ModelTypeEnum.DU }, units.Select(u => u.ModelType).ToArray());
            Assert.Equal(new[] { 1, 3 }, units.Select(u => u.UnitAddress.Address));
            Assert.All(units, u => Assert.Equal(AeEnum.EXP1, u.UnitAddress.Ae));
            Assert.Equal(new[] { false, true }, units.Select(u => u.ReportRefHumidityVisible));
            var report = loaded.Reports.First(r => r.ReportForm == ReportFormEnum.RefTemp);
            Assert.Equal(AlgorithmEnum.AVE, report.Algorithm);
            Assert.Equal(-25, report.LowerTemp);
            Assert.Equal(10, report.UpperTemp);
        }

        [Fact]
        public void LowerAboveUpperIsRefused()
        {
            var series = NewSeries();
            using (var dialog = new RefTempSettingDialog(series))
            {
                dialog.Show();
                // A lower limit above the upper one is refused as a wrong combination.
                Find<TextBox>(dialog, "LowerTempTextBox").Text = "10";
                Find<TextBox>(dialog, "UpperTempTextBox").Text = "5";
                Click(dialog, "OkButton");

                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(MessageEnum.E_CombinationWrong.GetMessage(), ErrorOf(dialog, "TempRangeLabel"));
            }
            // 系統設定は変わらない（既定の -30）
            Assert.Equal(-30, series.Reports.First(r => r.ReportForm == ReportFormEnum.RefTemp).LowerTemp);
        }
    }
}
