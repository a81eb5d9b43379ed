/*
 * Edits one series' RefTemp report settings and its RefTemp units in a single dialog. The
 * constructor clones that series' RefTemp units into a working list. Load fills the report fields
 * from the series' first RefTemp report and lists the working units. Add, Change and Remove act
 * only on that list. ValidateUnit gates Add and Change before SetUnit copies the inputs into a
 * unit. On accept, AcceptValidation checks the report fields, then SetResult writes them to the
 * report and swaps the series' RefTemp units for the working list. Until then the series' own
 * units are untouched.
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
    /// 庫内温度帳票 帳票設定ダイアログ（帳票設定とユニットを編集する）
    /// </summary>
    public partial class RefTempSettingDialog : AbstractDialog
    {
        #region フィールド
        /// <summary>
        /// 集計方法（コンボボックスの並び順）
        /// </summary>
        private static readonly AlgorithmEnum[] Algorithms = { AlgorithmEnum.INS, AlgorithmEnum.AVE, AlgorithmEnum.MAX, AlgorithmEnum.MIN };
        /// <summary>
        /// 機種（コンボボックスの並び順）
        /// </summary>
        private static readonly ModelTypeEnum[] Models = { ModelTypeEnum.HiQ, ModelTypeEnum.PAC, ModelTypeEnum.DU };
        /// <summary>
        /// 系統設定
        /// </summary>
        private readonly SeriesSetting _Series;
        /// <summary>
        /// 編集中のユニット（確定までは系統設定のコピー）
        /// </summary>
        private readonly List<UnitSetting> _Units;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private RefTempSettingDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="series">系統設定</param>
        public RefTempSettingDialog(SeriesSetting series)
            : this()
        {
            this._Series = series;
            // Only RefTemp units are cloned, so edits made through Change stay off the series
            // until SetResult. Units of other report forms never enter this list and survive
            // SetResult, because it removes only RefTemp units.
            this._Units = series.Units.Where(u => u.ReportForm == ReportFormEnum.RefTemp).Select(u => (UnitSetting)u.Clone()).ToList();
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// ダイアログを読み込むときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void RefTempSettingDialog_Load(object sender, EventArgs e)
        {
            // First throws InvalidOperationException when the series has no RefTemp report, so
            // such a series cannot open this dialog.
            var report = this._Series.Reports.First(r => r.ReportForm == ReportFormEnum.RefTemp);
            // An algorithm missing from Algorithms gives -1, which leaves the combo box empty;
            // AcceptValidation then refuses to accept until one is chosen.
            this.AlgorithmComboBox.SelectedIndex = Array.IndexOf(Algorithms, report.Algorithm);
            // The hour count is used directly as the item index, so the items must start at hour
            // 0; a base time of 6:00 selects index 6, and any minutes are dropped.
            this.BaseTimeComboBox.SelectedIndex = report.BaseTime.Hours;
            this.StoppedDataCheckBox.Checked = report.StoppedData == EnabledEnum.Enabled;
            this.DfDataCheckBox.Checked = report.DfData == EnabledEnum.Enabled;
            this.LowerTempTextBox.Text = report.LowerTemp.ToString();
            this.UpperTempTextBox.Text = report.UpperTemp.ToString();
            this.LowerHumidityTextBox.Text = report.LowerHumidity.ToString();
            this.UpperHumidityTextBox.Text = report.UpperHumidity.ToString();

            // Items are added in Models order, so SetUnit can map the selected index back with
            // Models[index].
            this.ModelComboBox.Items.AddRange(Models.Select(m => m.GetString()).ToArray());
            this.ModelComboBox.SelectedIndex = 0;
            // 製造番号が設定されたコントローラ（EXPn・NOT_M_NETn は Controllers[n-1]）の AE だけを選べる
            this.AeComboBox.AeList = Enum.GetValues(typeof(AeEnum)).Cast<AeEnum>()
                .Where(ae => ae != AeEnum.NONE && !string.IsNullOrEmpty(this._Series.Controllers[ae < AeEnum.NOT_M_NET1 ? (int)ae : ae - AeEnum.NOT_M_NET1].SerialNoH))
                .ToList();
            // Passing null lists the units with none selected, so the unit inputs keep their
            // designer defaults until the user picks a row.
            this.RefreshUnitList(null);
        }
        /// <summary>
        /// ユニット一覧の選択が変わったときに発生します（選択したユニットを入力欄に表示する）。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void UnitListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselecting also raises this event with nothing selected; returning keeps the
            // current inputs, so they can serve as the starting point for Add.
            if (this.UnitListView.SelectedItems.Count == 0) return;
            var unit = (UnitSetting)this.UnitListView.SelectedItems[0].Tag;
            // A model type missing from Models gives index -1 and clears the model selection.
            this.ModelComboBox.SelectedIndex = Array.IndexOf(Models, unit.ModelType);
            this.AeComboBox.SelectedAe = unit.UnitAddress.Ae;
            this.AddressTextBox.Text = unit.UnitAddress.Address.ToString();
            this.RoomIdTextBox.Text = unit.RoomId.ToString();
            this.GroupIdTextBox.Text = unit.GroupId.ToString();
            this.ReportRefTempCheckBox.Checked = unit.ReportRefTempVisible;
            this.ReportOutsideTempCheckBox.Checked = unit.ReportOutsideTempVisible;
            this.ReportOptionSensorCheckBox.Checked = unit.ReportOptionSensorVisible;
            this.ReportRefHumidityCheckBox.Checked = unit.ReportRefHumidityVisible;
            this.GraphRefTempCheckBox.Checked = unit.GraphRefTempVisible;
            this.GraphOutsideTempCheckBox.Checked = unit.GraphOutsideTempVisible;
            this.GraphOptionSensorCheckBox.Checked = unit.GraphOptionSensorVisible;
            this.GraphRefHumidityCheckBox.Checked = unit.GraphRefHumidityVisible;
        }
        /// <summary>
        /// 追加ボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void AddButton_Click(object sender, EventArgs e)
        {
            // The AE list is empty when no controller has a serial number, so no unit can be given
            // an address; the warning names the model currently shown.
            if (this.AeComboBox.Items.Count == 0)
            {
                MessageUtility.ShowWarning(MessageEnum.E_CannotRegistUnits.GetMessage(this.ModelComboBox.Text));
                return;
            }
            // Runs before SetUnit because SetUnit parses the text boxes and reads SelectedAe.Value
            // without checks of its own.
            if (!this.ValidateUnit()) return;
            // The unit is tagged RefTemp so that SetResult's RemoveAll and AddRange treat it like
            // the cloned units.
            var unit = new UnitSetting() { ReportForm = ReportFormEnum.RefTemp };
            this.SetUnit(unit);
            this._Units.Add(unit);
            // Passing the new unit selects its row, which raises SelectedIndexChanged and reloads
            // the inputs from it.
            this.RefreshUnitList(unit);
        }
        /// <summary>
        /// 変更ボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void ChangeButton_Click(object sender, EventArgs e)
        {
            if (this.UnitListView.SelectedItems.Count == 0 || !this.ValidateUnit()) return;
            // The tag is the same object held in _Units, so SetUnit updates the working list in
            // place and its position is kept.
            var unit = (UnitSetting)this.UnitListView.SelectedItems[0].Tag;
            this.SetUnit(unit);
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
            // Removes the tagged unit from the working list; the series is only changed later, in
            // SetResult.
            this._Units.Remove((UnitSetting)this.UnitListView.SelectedItems[0].Tag);
            this.RefreshUnitList(null);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ユニット一覧を表示し直す
        /// </summary>
        /// <param name="selected">選択するユニット</param>
        private void RefreshUnitList(UnitSetting selected)
        {
            // BeginUpdate and EndUpdate stop the list view from redrawing after each item while it
            // is rebuilt.
            this.UnitListView.BeginUpdate();
            this.UnitListView.Items.Clear();
            foreach (var unit in this._Units)
            {
                var item = new ListViewItem(new[] { unit.ModelType.GetString(), unit.UnitAddress.Ae.GetString(), unit.UnitAddress.Address.ToString(), unit.RoomId.ToString(), unit.GroupId.ToString() }) { Tag = unit };
                this.UnitListView.Items.Add(item);
                // Selecting the matching row raises SelectedIndexChanged, which copies that unit
                // back into the inputs.
                item.Selected = unit == selected;
            }
            this.UnitListView.EndUpdate();
        }
        /// <summary>
        /// ユニットの入力内容を検証する
        /// </summary>
        /// <returns>true:正常/false:異常</returns>
        private bool ValidateUnit()
        {
            // Clearing first removes error marks left by an earlier check, so only the current
            // problems are shown.
            this.errorProvider1.Clear();
            var result = true;
            if (this.AeComboBox.SelectedIndex < 0)
            {
                this.errorProvider1.SetError(this.AeLabel, MessageEnum.E_SelectRequire.GetMessage());
                result = false;
            }
            // The non-short-circuit &= runs every check, so each bad field gets its own mark. The
            // limits are 1 and 50 for the address and 1 and 999 for room and group IDs.
            result &= ValidationUtility.CheckInteger(this.errorProvider1, this.AddressLabel, this.AddressTextBox, 1, 50);
            result &= ValidationUtility.CheckInteger(this.errorProvider1, this.RoomIdLabel, this.RoomIdTextBox, 1, 999);
            result &= ValidationUtility.CheckInteger(this.errorProvider1, this.GroupIdLabel, this.GroupIdTextBox, 1, 999);
            return result;
        }
        /// <summary>
        /// 入力内容をユニットに反映する
        /// </summary>
        /// <param name="unit">ユニット</param>
        private void SetUnit(UnitSetting unit)
        {
            // Depends on ValidateUnit having passed: Value needs a selected AE, and int.Parse
            // needs valid integers.
            unit.ModelType = Models[this.ModelComboBox.SelectedIndex];
            unit.UnitAddress = new UnitAddress(this.AeComboBox.SelectedAe.Value, int.Parse(this.AddressTextBox.Text));
            unit.RoomId = int.Parse(this.RoomIdTextBox.Text);
            unit.GroupId = int.Parse(this.GroupIdTextBox.Text);
            unit.ReportRefTempVisible = this.ReportRefTempCheckBox.Checked;
            unit.ReportOutsideTempVisible = this.ReportOutsideTempCheckBox.Checked;
            unit.ReportOptionSensorVisible = this.ReportOptionSensorCheckBox.Checked;
            unit.ReportRefHumidityVisible = this.ReportRefHumidityCheckBox.Checked;
            unit.GraphRefTempVisible = this.GraphRefTempCheckBox.Checked;
            unit.GraphOutsideTempVisible = this.GraphOutsideTempCheckBox.Checked;
            unit.GraphOptionSensorVisible = this.GraphOptionSensorCheckBox.Checked;
            unit.GraphRefHumidityVisible = this.GraphRefHumidityCheckBox.Checked;
        }
        /// <summary>
        /// グラフ範囲（下限・上限）を検証する
        /// </summary>
        /// <param name="label">エラーを表示するラベル</param>
        /// <param name="lower">下限</param>
        /// <param name="upper">上限</param>
        /// <returns>true:正常/false:異常</returns>
        private bool ValidateRange(Label label, TextBox lower, TextBox upper)
        {
            // Checks run in order and stop at the first failure: blank input, then unparsable
            // input, then lower not below upper. For example, 10 and 10 gives the combination
            // error, and "abc" gives the format error.
            if (string.IsNullOrEmpty(lower.Text) || string.IsNullOrEmpty(upper.Text))
            {
                this.errorProvider1.SetError(label, MessageEnum.E_InputRequire.GetMessage());
                return false;
            }
            // TryParse uses the current culture, the same one double.Parse uses in SetResult, so
            // any text accepted here also parses there.
            if (!double.TryParse(lower.Text, out var lowerValue) || !double.TryParse(upper.Text, out var upperValue))
            {
                this.errorProvider1.SetError(label, MessageEnum.E_InputFormatWrong.GetMessage());
                return false;
            }
            // Equal limits are rejected as well, so the range always has a positive width.
            if (lowerValue >= upperValue)
            {
                this.errorProvider1.SetError(label, MessageEnum.E_CombinationWrong.GetMessage());
                return false;
            }
            return true;
        }
        #endregion

        #region トリガーイベント
        /// <summary>
        /// 確定ボタンが押されたときのバリデーションチェック
        /// </summary>
        /// <returns>true:正常/false:異常</returns>
        protected override bool AcceptValidation()
        {
            // AcceptValidation clears errors itself because it does not call ValidateUnit; unit
            // inputs are not checked on accept.
            this.errorProvider1.Clear();
            var result = true;
            if (this.AlgorithmComboBox.SelectedIndex < 0)
            {
                this.errorProvider1.SetError(this.AlgorithmLabel, MessageEnum.E_SelectRequire.GetMessage());
                result = false;
            }
            // &= evaluates both range checks, so a temperature error does not hide a humidity
            // error.
            result &= this.ValidateRange(this.TempRangeLabel, this.LowerTempTextBox, this.UpperTempTextBox);
            result &= this.ValidateRange(this.HumidityRangeLabel, this.LowerHumidityTextBox, this.UpperHumidityTextBox);
            return result;
        }
        /// <summary>
        /// 入力内容を系統設定に反映する
        /// </summary>
        protected override void SetResult()
        {
            base.SetResult();
            var report = this._Series.Reports.First(r => r.ReportForm == ReportFormEnum.RefTemp);
            report.Algorithm = Algorithms[this.AlgorithmComboBox.SelectedIndex];
            // The selected index becomes the number of hours, mirroring how Load turned
            // BaseTime.Hours into an index.
            report.BaseTime = TimeSpan.FromHours(this.BaseTimeComboBox.SelectedIndex);
            report.StoppedData = this.StoppedDataCheckBox.Checked ? EnabledEnum.Enabled : EnabledEnum.Disabled;
            report.DfData = this.DfDataCheckBox.Checked ? EnabledEnum.Enabled : EnabledEnum.Disabled;
            // Parsing cannot fail here, because AcceptValidation already confirmed that all four
            // texts parse.
            report.LowerTemp = double.Parse(this.LowerTempTextBox.Text);
            report.UpperTemp = double.Parse(this.UpperTempTextBox.Text);
            report.LowerHumidity = double.Parse(this.LowerHumidityTextBox.Text);
            report.UpperHumidity = double.Parse(this.UpperHumidityTextBox.Text);

            // Only RefTemp units are replaced. The working units are appended after the remaining
            // units, so RefTemp units end up after units of other report forms.
            this._Series.Units.RemoveAll(u => u.ReportForm == ReportFormEnum.RefTemp);
            this._Series.Units.AddRange(this._Units);
        }
        #endregion
    }
}
