/*
 * Edits the equipment-data report settings for CU model units. Load copies the aggregation method,
 * base hour, stopped and defrost flags, display-item bit mask and custom text of the data and
 * inspection sheets from the series into the controls. The add, edit and remove buttons change
 * only the unit list of the working copy, through the unit editor dialog. AcceptValidation checks
 * the inputs. SetResult writes the controls back into the series and replaces its EquipData CU
 * units with those of the working copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities;

namespace ReportTool.Dialogs
{
    /// <summary>
    /// 機器データ帳票 帳票設定ダイアログ（冷凍機のユニット、帳票設定、表示設定を編集する）
    /// </summary>
    public partial class EquipDataSettingDialog : AbstractDialog
    {
        #region フィールド
        /// <summary>
        /// 集計方法（コンボボックスの並び順）
        /// </summary>
        private static readonly AlgorithmEnum[] Algorithms = { AlgorithmEnum.INS, AlgorithmEnum.AVE, AlgorithmEnum.MAX, AlgorithmEnum.MIN };
        /// <summary>
        /// 任意文字列の最大行数
        /// </summary>
        private const int MAX_CUSTOM_TEXT_LINES = 10;
        /// <summary>
        /// 系統設定
        /// </summary>
        private readonly SeriesSetting _Series;
        /// <summary>
        /// ユニット編集用の系統設定のコピー（確定まで元の系統設定を変えない）
        /// </summary>
        private readonly SeriesSetting _WorkSeries;
        #endregion

        #region プロパティ
        /// <summary>
        /// 編集中の冷凍機ユニット
        /// </summary>
        private IEnumerable<UnitSetting> Units
        {
            // Lazy filter over the working copy, so each enumeration reflects the units added or
            // removed so far.
            get { return this._WorkSeries.Units.Where(u => u.ReportForm == ReportFormEnum.EquipData && u.ModelType == ModelTypeEnum.CU); }
        }
        /// <summary>
        /// 冷凍機の帳票設定
        /// </summary>
        private ReportSetting Report
        {
            // Reads the real series, not the working copy; First throws if the series has no
            // EquipData CU report.
            get { return this._Series.Reports.First(r => r.ReportForm == ReportFormEnum.EquipData && r.ModelType == ModelTypeEnum.CU); }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EquipDataSettingDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="series">系統設定</param>
        public EquipDataSettingDialog(SeriesSetting series)
            : this()
        {
            this._Series = series;
            // Unit edits go to this copy so that cancelling the dialog leaves the series' unit
            // list untouched until SetResult.
            this._WorkSeries = (SeriesSetting)series.Clone();
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// ダイアログを読み込むときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void EquipDataSettingDialog_Load(object sender, EventArgs e)
        {
            var report = this.Report;
            // Index follows the Algorithms order, e.g. AVE gives 1; a value not in the array gives
            // -1, leaving no selection, which AcceptValidation then rejects.
            this.AlgorithmComboBox.SelectedIndex = Array.IndexOf(Algorithms, report.Algorithm);
            // The combo lists hours 00 to 23 in order, so the hour doubles as the index, e.g. a
            // 6-hour base time selects item 6.
            this.BaseTimeComboBox.SelectedIndex = report.BaseTime.Hours;
            this.StoppedDataCheckBox.Checked = report.StoppedData == EnabledEnum.Enabled;
            this.DfDataCheckBox.Checked = report.DfData == EnabledEnum.Enabled;

            var data = this.GetDisplay(SheetTypeEnum.Data);
            // Example: DisplayItems 5 (binary 101) checks items 0 and 2 and unchecks the rest.
            for (int i = 0; i < this.DisplayItemsCheckedListBox.Items.Count; i++)
            {
                // 項目の並びは EquipDataItemEnum のビット順（i 番目が 1 << i）
                this.DisplayItemsCheckedListBox.SetItemChecked(i, (data.DisplayItems & (1 << i)) != 0);
            }
            // The stored values are the lines saved by ToCustomText, keyed by line index.
            this.DataCustomTextTextBox.Lines = data.CustomText.Values.ToArray();
            this.InspectionCustomTextTextBox.Lines = this.GetDisplay(SheetTypeEnum.Inspection).CustomText.Values.ToArray();
            // Passing null builds the list with no row selected.
            this.RefreshUnitList(null);
        }
        /// <summary>
        /// 追加ボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void AddButton_Click(object sender, EventArgs e)
        {
            var unit = new UnitSetting() { ReportForm = ReportFormEnum.EquipData, ModelType = ModelTypeEnum.CU };
            // The new unit is appended to the working copy only when the editor returns OK; on
            // cancel it is dropped.
            using (var dialog = new EquipDataUnitEditorDialog(DialogOpenModeEnum.Add, this._WorkSeries, unit))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
            }
            this._WorkSeries.Units.Add(unit);
            this.RefreshUnitList(unit);
        }
        /// <summary>
        /// 編集ボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void EditButton_Click(object sender, EventArgs e)
        {
            // Acts only on the first selected row; the list view is set to single selection.
            if (this.UnitListView.SelectedItems.Count == 0) return;
            var unit = (UnitSetting)this.UnitListView.SelectedItems[0].Tag;
            using (var dialog = new EquipDataUnitEditorDialog(DialogOpenModeEnum.Edit, this._WorkSeries, unit))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
            }
            this.RefreshUnitList(unit);
        }
        /// <summary>
        /// 削除ボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            if (this.UnitListView.SelectedItems.Count == 0) return;
            if (MessageUtility.Show(MessageEnum.Q_RemoveSelectionConfirm) != DialogResult.Yes) return;
            // Tag holds the UnitSetting instance placed there by RefreshUnitList, so this removes
            // that unit from the working copy.
            this._WorkSeries.Units.Remove((UnitSetting)this.UnitListView.SelectedItems[0].Tag);
            this.RefreshUnitList(null);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 冷凍機の表示設定を取得する
        /// </summary>
        /// <param name="sheetType">シート種別</param>
        /// <returns>表示設定</returns>
        private DisplaySetting GetDisplay(SheetTypeEnum sheetType)
        {
            // Display settings come from the real series; First throws if the sheet type has no
            // EquipData CU entry.
            return this._Series.Displays.First(d => d.ReportForm == ReportFormEnum.EquipData && d.ModelType == ModelTypeEnum.CU && d.SheetType == sheetType);
        }
        /// <summary>
        /// ユニット一覧を表示し直す（設置場所名称は同じ設置場所IDのユニットで共有されるため全行を作り直す）
        /// </summary>
        /// <param name="selected">選択するユニット</param>
        private void RefreshUnitList(UnitSetting selected)
        {
            this.UnitListView.BeginUpdate();
            // Clearing and re-adding every row keeps each row's shared location name current after
            // any unit change.
            this.UnitListView.Items.Clear();
            foreach (var unit in this.Units)
            {
                var item = new ListViewItem(new[]
                {
                    $"{unit.LocationId:000}", unit.LocationName, unit.UnitAddress.Ae.GetString(), $"{unit.UnitAddress.Address:000}",
                    unit.EquipMaker, unit.EquipName, unit.IsExport ? "○" : string.Empty
                }) { Tag = unit };
                this.UnitListView.Items.Add(item);
                // Only the row whose unit is the same instance as selected gets selected.
                item.Selected = unit == selected;
            }
            this.UnitListView.EndUpdate();
        }
        /// <summary>
        /// 任意文字列の行数を検証する
        /// </summary>
        /// <param name="label">エラーを表示するラベル</param>
        /// <param name="textBox">任意文字列</param>
        /// <returns>true:正常/false:異常</returns>
        private bool ValidateCustomText(Label label, TextBox textBox)
        {
            // An empty box has zero lines and passes; ten lines pass, eleven fail.
            if (textBox.Lines.Length <= MAX_CUSTOM_TEXT_LINES) return true;
            this.errorProvider1.SetError(label, MessageEnum.E_SettingUpperLimitFailure.GetMessage());
            return false;
        }
        /// <summary>
        /// 任意文字列を行番号付きの辞書にする
        /// </summary>
        /// <param name="textBox">任意文字列</param>
        /// <returns>行番号と文字列</returns>
        private static Dictionary<int, string> ToCustomText(TextBox textBox)
        {
            // The key is the zero-based line index, e.g. lines "a","b" give {0:"a", 1:"b"}.
            return textBox.Lines.Select((text, no) => new { text, no }).ToDictionary(t => t.no, t => t.text);
        }
        #endregion

        #region トリガーイベント
        /// <summary>
        /// 確定ボタンが押されたときのバリデーションチェック
        /// </summary>
        /// <returns>true:正常/false:異常</returns>
        protected override bool AcceptValidation()
        {
            // Clears icons left by the previous attempt so that only current errors are shown.
            this.errorProvider1.Clear();
            var result = true;
            if (this.AlgorithmComboBox.SelectedIndex < 0)
            {
                this.errorProvider1.SetError(this.AlgorithmLabel, MessageEnum.E_SelectRequire.GetMessage());
                result = false;
            }
            if (this.DisplayItemsCheckedListBox.CheckedIndices.Count == 0)
            {
                this.errorProvider1.SetError(this.DisplayItemsCheckedListBox, MessageEnum.E_SelectRequire.GetMessage());
                result = false;
            }
            // The non-short-circuit &= runs both checks even after an earlier failure, so every
            // offending field gets its own error icon.
            result &= this.ValidateCustomText(this.DataCustomTextLabel, this.DataCustomTextTextBox);
            result &= this.ValidateCustomText(this.InspectionCustomTextLabel, this.InspectionCustomTextTextBox);
            return result;
        }
        /// <summary>
        /// 入力内容を系統設定に反映する
        /// </summary>
        protected override void SetResult()
        {
            base.SetResult();
            var report = this.Report;
            // Relies on a selected index of 0 or more, which AcceptValidation requires.
            report.Algorithm = Algorithms[this.AlgorithmComboBox.SelectedIndex];
            // The index is the hour, e.g. index 6 stores a 6-hour TimeSpan; this reverses the
            // mapping in Load.
            report.BaseTime = TimeSpan.FromHours(this.BaseTimeComboBox.SelectedIndex);
            report.StoppedData = this.StoppedDataCheckBox.Checked ? EnabledEnum.Enabled : EnabledEnum.Disabled;
            report.DfData = this.DfDataCheckBox.Checked ? EnabledEnum.Enabled : EnabledEnum.Disabled;

            var data = this.GetDisplay(SheetTypeEnum.Data);
            // Rebuilds the mask that Load decodes, e.g. checked indices 0 and 2 give 1 + 4 = 5.
            data.DisplayItems = this.DisplayItemsCheckedListBox.CheckedIndices.Cast<int>().Sum(i => 1 << i);
            data.CustomText = ToCustomText(this.DataCustomTextTextBox);
            this.GetDisplay(SheetTypeEnum.Inspection).CustomText = ToCustomText(this.InspectionCustomTextTextBox);

            // Only EquipData CU units are removed; units of other report forms or models stay in
            // the series.
            this._Series.Units.RemoveAll(u => u.ReportForm == ReportFormEnum.EquipData && u.ModelType == ModelTypeEnum.CU);
            // The lazy Units query is enumerated here, copying the working copy's current
            // EquipData CU units into the series.
            this._Series.Units.AddRange(this.Units);
        }
        #endregion
    }
}
