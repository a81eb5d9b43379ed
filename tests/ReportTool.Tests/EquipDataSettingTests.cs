/*
 * Drives the equipment data dialogs through their controls and checks what they write back into a
 * series setting and what survives a save and load of the shared setting. AnswerEditor arms a
 * WinForms timer before the click that opens the unit editor modally; the timer's ticks run inside
 * that dialog's message loop, fill it in and press its OK button, so the click returns with the
 * editor closed. Find, Click, ErrorOf and NewSeries come from RefTempSettingTests through the
 * static using.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ReportTool.Controls.Templates;
using ReportTool.Dialogs;
using ReportTool.Enums;
using ReportTool.Settings;
using Xunit;
using static ReportTool.Tests.RefTempSettingTests;

namespace ReportTool.Tests
{
    /// <summary>
    /// Shares the "ReportToolSetting" collection with the other classes that clear and save the
    /// singleton setting, so xUnit runs these tests one after another and not in parallel with
    /// them.
    /// </summary>
    [Collection("ReportToolSetting")]
    public class EquipDataSettingTests
    {
        public EquipDataSettingTests()
        {
            // xUnit creates a new instance of the class for each test, so TestEnvironment.Init
            // runs before every test.
            TestEnvironment.Init();
        }

        /// <summary>
        /// 次に開くユニット編集ダイアログに入力して確定する（ShowDialog のメッセージループ中に動く）
        /// </summary>
        private static void AnswerEditor(Action<EquipDataUnitEditorDialog> fill)
        {
            // The timer has to exist before the button click, because the click blocks in
            // ShowDialog until the editor closes; the 50 ms ticks poll for the editor inside that
            // modal loop.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var editor = Application.OpenForms.OfType<EquipDataUnitEditorDialog>().FirstOrDefault();
                // Ticks that fire before the editor is open do nothing and leave the timer running
                // for the next tick.
                if (editor == null) return;
                // Disposing stops the timer first, so no later tick can fill this editor again or
                // answer a dialog meant for a later AnswerEditor call.
                timer.Dispose();
                fill(editor);
                // The editor's own OK handler runs, so its validation decides whether it closes
                // with OK.
                Click(editor, "OkButton");
                // 検証で閉じなかったときもテストが止まらないように閉じる
                if (editor.DialogResult != DialogResult.OK) editor.Close();
            };
            timer.Start();
        }

        [Fact]
        public void UnitAddedThenEditedSurvivesSaveAndLoad()
        {
            // Clear empties the shared singleton so that series left by earlier tests cannot break
            // the Single calls below.
            var setting = ReportToolSetting.GetInstance();
            setting.Clear();
            var series = NewSeries();
            setting.SeriesList.Add(series);
            using (var dialog = new EquipDataSettingDialog(series))
            {
                dialog.Show();
                // Armed before AddButton is pressed: the click opens the editor modally and
                // returns only after the timer has filled and closed it.
                AnswerEditor(editor =>
                {
                    Find<TextBox>(editor, "LocationIdTextBox").Text = "7";
                    Find<TextBox>(editor, "LocationNameTextBox").Text = "第一倉庫";
                    Find<TextBox>(editor, "AddressTextBox").Text = "151";
                    Find<TextBox>(editor, "EquipMakerTextBox").Text = "A社";
                });
                Click(dialog, "AddButton");
                // 追加したユニットは一覧で選択されている
                string shownLocationId = null;
                AnswerEditor(editor =>
                {
                    // Captures the location id as the editor shows it: the 7 entered above comes
                    // back padded to three digits, "007".
                    shownLocationId = Find<TextBox>(editor, "LocationIdTextBox").Text;
                    Find<TextBox>(editor, "AddressTextBox").Text = "152";
                    Find<TextBox>(editor, "EquipNameTextBox").Text = "CU-1";
                });
                Click(dialog, "EditButton");
                Assert.Equal("007", shownLocationId);
                // 確定前の系統設定は変わらない
                Assert.Empty(series.Units);
                // The units go into series.Units only on this OK, which is why the list was still
                // empty just above.
                Click(dialog, "OkButton");
            }

            // Save followed by Load means the values checked below are the ones read back from the
            // saved setting.
            setting.Save();
            setting.Load();
            var unit = setting.SeriesList.Single().Units.Single();
            Assert.Equal(ReportFormEnum.EquipData, unit.ReportForm);
            // Report form and model type are not typed into the editor; they come from the dialog
            // itself.
            Assert.Equal(ModelTypeEnum.CU, unit.ModelType);
            Assert.Equal(AeEnum.EXP1, unit.UnitAddress.Ae);
            // 152 is the address from the edit, replacing the 151 given on add; Single would throw
            // if the edit had added a second unit.
            Assert.Equal(152, unit.UnitAddress.Address);
            Assert.Equal(7, unit.LocationId);
            Assert.Equal("第一倉庫", unit.LocationName);
            Assert.Equal("A社", unit.EquipMaker);
            Assert.Equal("CU-1", unit.EquipName);
        }

        [Fact]
        public void AddressOutOfRangeAndEmptyLocationNameAreRefused()
        {
            // The editor is opened directly in Add mode with Show, not ShowDialog, so the test
            // keeps control and can read the error marks after the click.
            using (var editor = new EquipDataUnitEditorDialog(DialogOpenModeEnum.Add, NewSeries(), new UnitSetting()))
            {
                editor.Show();
                Find<TextBox>(editor, "LocationIdTextBox").Text = "1";
                // 150 is refused here, while 151 and 152 pass in the test above; the location name
                // is left empty on purpose.
                Find<TextBox>(editor, "AddressTextBox").Text = "150";
                Click(editor, "OkButton");

                // A refused OK leaves DialogResult other than OK, so the editor stays open.
                Assert.NotEqual(DialogResult.OK, editor.DialogResult);
                Assert.Equal(MessageEnum.E_InputHasWrong.GetMessage(), ErrorOf(editor, "AddressLabel"));
                Assert.Equal(MessageEnum.E_InputRequire.GetMessage(), ErrorOf(editor, "LocationNameLabel"));
                // A field that passes validation carries an empty error string, which is how
                // ErrorOf tells an unmarked label from a marked one.
                Assert.Equal(string.Empty, ErrorOf(editor, "LocationIdLabel"));
            }
        }

        [Fact]
        public void DisplayItemsAndCustomTextsAreStored()
        {
            var series = NewSeries();
            // all keeps the Data display's starting bitmask, so the test can show that a refused
            // OK changes nothing.
            var data = series.Displays.Single(d => d.SheetType == SheetTypeEnum.Data);
            var all = data.DisplayItems;
            using (var dialog = new EquipDataSettingDialog(series))
            {
                dialog.Show();
                var items = Find<CheckedListBox>(dialog, "DisplayItemsCheckedListBox");
                for (int i = 0; i < items.Items.Count; i++) items.SetItemChecked(i, false);
                // 表示項目が一つもなければ確定できない
                Click(dialog, "OkButton");
                Assert.Equal(all, data.DisplayItems);

                // Per the assertion below, index 0 is LowPressure and index 4 is DischargeTemp,
                // and the stored value is the bitwise OR of the checked items' flags.
                items.SetItemChecked(0, true);
                items.SetItemChecked(4, true);
                // The empty middle line is kept; CustomText is keyed so that sorting by key gives
                // back the three lines in order.
                Find<TextBox>(dialog, "DataCustomTextTextBox").Lines = new[] { "点検者 山田", "", "備考" };
                Find<TextBox>(dialog, "InspectionCustomTextTextBox").Lines = new[] { "年1回点検" };
                Click(dialog, "OkButton");
            }
            Assert.Equal((int)(EquipDataItemEnum.LowPressure | EquipDataItemEnum.DischargeTemp), data.DisplayItems);
            Assert.Equal(new[] { "点検者 山田", "", "備考" }, data.CustomText.OrderBy(t => t.Key).Select(t => t.Value));
            // The inspection text goes to the Inspection display, apart from the Data display's
            // text.
            Assert.Equal(new[] { "年1回点検" }, series.Displays.Single(d => d.SheetType == SheetTypeEnum.Inspection).CustomText.Values);
        }

        [Fact]
        public void ExportDialogStoresTheDateOfTheChosenSheetAndReport()
        {
            var series = NewSeries();
            // Only the Inspection/Monthly export entry should change; before keeps its date to
            // show that a bad date leaves it as it was.
            var export = series.Exports.Single(e => e.SheetType == SheetTypeEnum.Inspection && e.ReportType == ReportTypeEnum.Monthly);
            var before = export.ExportDateTime;
            using (var dialog = new EquipDataExportDialog(series))
            {
                dialog.Show();
                Find<RadioButton>(dialog, "InspectionRadioButton").Checked = true;
                // Tab index 1 is the monthly tab, which matches the Monthly report type asserted
                // below.
                Find<TabControl>(dialog, "ReportTypeTabControl").SelectedIndex = 1;
                var date = Find<TextBox>(Find<ExportSettingControl>(dialog, "InspectionMonthlyExportSettingControl"), "DateTextBox");
                // A month of 13 does not parse, so OK is refused and ExportDateTime keeps its old
                // value.
                date.Text = "2026/13";
                Click(dialog, "OkButton");
                Assert.Equal(before, export.ExportDateTime);

                // The dialog's SheetType and ReportType follow the radio button and the tab even
                // though OK was refused.
                Assert.Equal(new[] { SheetTypeEnum.Inspection }, new[] { dialog.SheetType });
                Assert.Equal(new[] { ReportTypeEnum.Monthly }, new[] { dialog.ReportType });
                date.Text = "2026/11";
                Click(dialog, "OkButton");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            // A monthly date is stored as the first day of that month at midnight.
            Assert.Equal(new DateTime(2026, 11, 1), export.ExportDateTime);
        }
    }
}
