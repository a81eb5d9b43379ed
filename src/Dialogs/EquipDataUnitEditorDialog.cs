/*
 * A dialog that adds or edits one refrigeration-equipment (EquipData) unit of a monthly-report
 * series, working directly on the UnitSetting object passed in. On Load it offers only the
 * connection targets whose controller has a serial number, and fills auto-complete lists from the
 * series' other EquipData units. It also copies the unit's values into the controls unless the
 * mode is Add. Shown closes the dialog at once if no connection target is available. The base
 * class calls AcceptValidation to check each field and collect every error, and SetResult to write
 * the control values back through the typed properties. SetResult also copies the location name to
 * every EquipData unit that shares the location id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ReportTool.Controls;
using ReportTool.CustomControls;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities;

namespace ReportTool.Dialogs
{
    /// <summary>
    /// 冷凍機帳票ユニット編集ダイアログクラス
    /// </summary>
    public class EquipDataUnitEditorDialog : AbstractDialog
    {
        /// <summary>
        /// ダイアログ起動モード
        /// </summary>
        private readonly DialogOpenModeEnum _OpenMode;
        /// <summary>
        /// 現在の月報シリーズ
        /// </summary>
        private readonly SeriesSetting _Series;
        /// <summary>
        /// 編集対象のユニット
        /// </summary>
        private readonly UnitSetting _Unit;

        /// <summary>
        /// Owns errorProvider1, which is created with this container, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel DeclaredPowerFlowLayoutPanel;
        private TextBox DeclaredPowerTextBox;
        private FlowLayoutPanel FreonTypeFlowLayoutPanel;
        private TextBox FreonTypeTextBox;
        private FlowLayoutPanel ModelFlowLayoutPanel;
        private TextBox ModelTextBox;
        private FlowLayoutPanel LocationNameFlowLayoutPanel;
        private TextBox LocationNameTextBox;
        private FlowLayoutPanel LocationIdFlowLayoutPanel;
        private TextBox LocationIdTextBox;
        private FlowLayoutPanel AeFlowLayoutPanel;
        private TextBox AddressTextBox;
        private Label InstallationDateLabel;
        private Label DeclaredPowerLabel;
        private Label FreonTypeLabel;
        private Label ModelLabel;
        private GroupTitleControl SeparatorGroupTitleControl;
        private Label LocationNameLabel;
        private Label LocationIdLabel;
        private Label AeLabel;
        /// <summary>
        /// Error icons sit on the field labels rather than the inputs, and AcceptValidation clears
        /// them at the start of each check.
        /// </summary>
        private ErrorProvider errorProvider1;
        private FlowLayoutPanel AddressFlowLayoutPanel;
        private Label AddressLabel;
        private DateTimeControl InstallationDateTimeControl;
        /// <summary>
        /// Its list is set on Load from the controller filter, and the selected AeEnum decides the
        /// address kind and range.
        /// </summary>
        private AeComboBox AeComboBox;
        private FlowLayoutPanel EquipNameFlowLayoutPanel;
        private TextBox EquipNameTextBox;
        private FlowLayoutPanel EquipMakerFlowLayoutPanel;
        private TextBox EquipMakerTextBox;
        private Label EquipMakerLabel;
        private Label EquipNameLabel;
        private CheckBox ExportCheckBox;
        private GroupTitleControl groupTitleControl1;
        private Label ExportLabel;
        private Label LocationIdDescriptionLabel;
        /// <summary>
        /// Its text is switched with AddressLabel when the connection target changes, so the shown
        /// range matches the range AcceptValidation enforces.
        /// </summary>
        private Label AddressDescriptionLabel;

        /// <summary>
        /// 室外機設置場所Id
        /// </summary>
        private int LocationId
        {
            // Parsing throws on text that is not an integer, so callers rely on AcceptValidation
            // having accepted 1–400 first.
            get { return int.Parse(this.LocationIdTextBox.Text); }
            // Zero-pads to three digits, e.g. 7 becomes "007", which fits MaxLength 3 and parses
            // back to 7.
            set { this.LocationIdTextBox.Text = $"{value:000}"; }
        }
        /// <summary>
        /// 室外機設置場所名称
        /// </summary>
        private string LocationName
        {
            get { return this.LocationNameTextBox.Text; }
            set { this.LocationNameTextBox.Text = value; }
        }
        /// <summary>
        /// 接続先
        /// </summary>
        private UnitAddress UnitAddress
        {
            // Returns null instead of an address when TryParse rejects the combination of
            // connection target and typed text.
            get { return UnitAddress.TryParse((AeEnum)this.AeComboBox.SelectedValue, this.AddressTextBox.Text, out var address) ? address : null; }
            set
            {
                // Needs a non-null value, so in Edit mode the unit being loaded must already have
                // an address.
                this.AeComboBox.SelectedAe = value.Ae;
                // The same three-digit padding as LocationId, e.g. address 5 shows as "005".
                this.AddressTextBox.Text = $"{value.Address:000}";
            }
        }
        /// <summary>
        /// 機器メーカ
        /// </summary>
        private string EquipMaker
        {
            get { return this.EquipMakerTextBox.Text; }
            set { this.EquipMakerTextBox.Text = value; }
        }
        /// <summary>
        /// 機器名称
        /// </summary>
        private string EquipName
        {
            get { return this.EquipNameTextBox.Text; }
            set { this.EquipNameTextBox.Text = value; }
        }
        /// <summary>
        /// 定格出力
        /// </summary>
        private string DeclaredPower
        {
            get { return this.DeclaredPowerTextBox.Text; }
            set { this.DeclaredPowerTextBox.Text = value; }
        }
        /// <summary>
        /// 型式・型番
        /// </summary>
        private string Model
        {
            get { return this.ModelTextBox.Text; }
            set { this.ModelTextBox.Text = value; }
        }
        /// <summary>
        /// フロンの種類
        /// </summary>
        private string FreonType
        {
            get { return this.FreonTypeTextBox.Text; }
            set { this.FreonTypeTextBox.Text = value; }
        }
        /// <summary>
        /// 設置年月日
        /// </summary>
        private DateTime? InstallationDate
        {
            get { return this.InstallationDateTimeControl.Value; }
            set { this.InstallationDateTimeControl.Value = value; }
        }
        /// <summary>
        /// 帳票表示
        /// </summary>
        private bool IsExport
        {
            get { return this.ExportCheckBox.Checked; }
            set { this.ExportCheckBox.Checked = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EquipDataUnitEditorDialog()
        {
            // Every public construction runs through here via this(), so the controls exist before
            // the fields are assigned.
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mode">ダイアログ起動モード</param>
        /// <param name="series">月報シリーズ</param>
        /// <param name="unit">ユニット</param>
        public EquipDataUnitEditorDialog(DialogOpenModeEnum mode, SeriesSetting series, UnitSetting unit) : this()
        {
            // The unit is kept by reference, and SetResult changes this same object rather than a
            // copy.
            this._OpenMode = mode;
            this._Series = series;
            this._Unit = unit;
        }

        //----------------------------------------------------------------------
        // ダイアログ処理
        //----------------------------------------------------------------------
        /// <summary>
        /// ダイアログを読み込むときに呼び出されるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EquipDataUnitEditorDialog_Load(object sender, EventArgs e)
        {
            // ダイアログタイトルを設定
            switch (this._OpenMode)
            {
                // Only Add and Edit change the title, and any other mode keeps the designer title
                // set in InitializeComponent.
                case DialogOpenModeEnum.Add:
                    this.TitleText = "ユニット情報の追加"; break;
                case DialogOpenModeEnum.Edit:
                    this.TitleText = "ユニット情報の編集"; break;
            }

            // AEを設定（製造番号が設定されたコントローラの AE だけ。EXPn・NOT_M_NETn は Controllers[n-1]）
            this.AeComboBox.AeList = new List<AeEnum>
            {
                AeEnum.EXP1, AeEnum.EXP2, AeEnum.EXP3, AeEnum.EXP4, AeEnum.EXP5, AeEnum.EXP6, AeEnum.EXP7, AeEnum.EXP8,
                AeEnum.NOT_M_NET1, AeEnum.NOT_M_NET2, AeEnum.NOT_M_NET3, AeEnum.NOT_M_NET4, AeEnum.NOT_M_NET5, AeEnum.NOT_M_NET6, AeEnum.NOT_M_NET7, AeEnum.NOT_M_NET8
            }.Where(ae => !string.IsNullOrEmpty(this._Series.Controllers[ae < AeEnum.NOT_M_NET1 ? (int)ae : ae - AeEnum.NOT_M_NET1].SerialNoH)).ToList();

            // 入力補助を設定
            var units = this._Series.Units.Where(t => t.ReportForm == ReportFormEnum.EquipData).ToList();
            // Suggestions come from every EquipData unit in the series, including the unit being
            // edited.
            this.LocationNameTextBox.AutoCompleteCustomSource.AddRange(units.Select(u => u.LocationName).ToArray());
            this.EquipMakerTextBox.AutoCompleteCustomSource.AddRange(units.Select(u => u.EquipMaker).ToArray());
            this.EquipNameTextBox.AutoCompleteCustomSource.AddRange(units.Select(u => u.EquipName).ToArray());
            this.DeclaredPowerTextBox.AutoCompleteCustomSource.AddRange(units.Select(u => u.DeclaredPower).ToArray());
            this.ModelTextBox.AutoCompleteCustomSource.AddRange(units.Select(u => u.Model).ToArray());
            this.FreonTypeTextBox.AutoCompleteCustomSource.AddRange(units.Select(u => u.FreonType).ToArray());

            // ユニット情報を設定
            if (this._OpenMode != DialogOpenModeEnum.Add)
            {
                // Edit and other modes (anything except Add) load the stored values, while Add
                // leaves the designer defaults in the fields.
                var unit = this._Unit;
                this.LocationId = unit.LocationId;
                this.LocationName = unit.LocationName;
                this.UnitAddress = unit.UnitAddress;
                this.EquipMaker = unit.EquipMaker;
                this.EquipName = unit.EquipName;
                this.DeclaredPower = unit.DeclaredPower;
                this.Model = unit.Model;
                this.FreonType = unit.FreonType;
                this.InstallationDate = unit.InstallationDate;
                this.IsExport = unit.IsExport;
            }
            else
            {
                // A new unit starts out included in the report output.
                this.IsExport = true;
            }
        }
        /// <summary>
        /// ダイアログが表示されたときに呼び出されるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EquipDataUnitEditorDialog_Shown(object sender, EventArgs e)
        {
            // An empty list means no controller has a serial number, so no unit can be registered
            // and the dialog closes right after appearing.
            if (this.AeComboBox.Items.Count == 0)
            {
                MessageUtility.ShowWarning(MessageEnum.E_CannotRegistUnits.GetMessage("冷凍機"));
                this.Close();
            }
        }

        /// <summary>
        /// 室外機設置場所Idの検証が完了したときに呼び出されるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocationIdTextBox_Validated(object sender, EventArgs e)
        {
            // 以降の処理には室外機設置場所Idに何らかの入力が必要
            if (!int.TryParse(this.LocationIdTextBox.Text, out var locationId))
            {
                // Empty or non-numeric text leaves the location name as it is.
                return;
            }

            // 設置場所名称を設定
            var unit = this._Series.Units.FirstOrDefault(s => s.ReportForm == ReportFormEnum.EquipData && s.LocationId == locationId);
            // The first EquipData unit with the same id supplies the name, which may be the unit
            // being edited itself. For example, typing 12 when unit id 12 is named "Roof" fills
            // "Roof".
            if (unit != null)
            {
                // This replaces whatever name the user had typed.
                this.LocationNameTextBox.Text = unit.LocationName;
            }
        }

        /// <summary>
        /// 接続先が変更したときに呼び出されるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, the labels keep their current text.
            if (this.AeComboBox.SelectedValue != null)
            {
                // Values below NOT_M_NET1 are the EXP targets, which take an M-NET address. The
                // NOT_M_NET targets take a unit number instead.
                if ((AeEnum)this.AeComboBox.SelectedValue < AeEnum.NOT_M_NET1)
                {
                    this.AddressLabel.Text = "M-NETアドレス";
                    // The interpolation yields "(151～182)", the same range the else branch of
                    // AcceptValidation checks.
                    this.AddressDescriptionLabel.Text = $"({151}～{182})";
                }
                else
                {
                    this.AddressLabel.Text = "号機番号";
                    // Produces "(1～50)", matching the CheckInteger bounds used for NOT_M_NET
                    // targets.
                    this.AddressDescriptionLabel.Text = $"({1}～{50})";
                }
            }
        }

        /// <summary>
        /// 検証依頼がくる度に呼び出されるイベント
        /// </summary>
        protected override bool AcceptValidation()
        {
            // Every check runs even after a failure, so all faulty fields are marked in one pass.
            var result = true;
            // Removes marks left by an earlier attempt before the fields are checked again.
            this.errorProvider1.Clear();
            if (this.AeComboBox.SelectedIndex < 0)
            {
                this.errorProvider1.SetError(this.AeLabel, MessageEnum.E_SelectRequire.GetMessage());
                result = false;
            }
            // With no selection, SelectedAe is null, and the lifted comparison with
            // null is false. The address is then checked against 151 to 182, the same range the
            // label starts with.
            if (this.AeComboBox.SelectedAe >= AeEnum.NOT_M_NET1)
            {
                // A NOT_M_NET target accepts unit numbers 1 to 50, so an address of 151 is
                // rejected here.
                if (!ValidationUtility.CheckInteger(this.errorProvider1, this.AddressLabel, this.AddressTextBox, 1, 50))
                {
                    result = false;
                }
            }
            else
            {
                if (!ValidationUtility.CheckInteger(this.errorProvider1, this.AddressLabel, this.AddressTextBox, 151, 182))
                {
                    result = false;
                }
            }
            // The range 1–400 matches LocationIdDescriptionLabel and fits the three-character
            // limit.
            if (!ValidationUtility.CheckInteger(this.errorProvider1, this.LocationIdLabel, this.LocationIdTextBox, 1, 400))
            {
                result = false;
            }
            // Only an empty string fails this check, so a name of spaces is accepted.
            if (string.IsNullOrEmpty(this.LocationNameTextBox.Text))
            {
                this.errorProvider1.SetError(this.LocationNameLabel, MessageEnum.E_InputRequire.GetMessage());
                result = false;
            }
            // The installation date is optional. An error is set only when the control reports
            // input but yields no Value.
            if (this.InstallationDateTimeControl.HasInput)
            {
                if (!this.InstallationDateTimeControl.Value.HasValue)
                {
                    this.errorProvider1.SetError(this.InstallationDateLabel, MessageEnum.E_InputFormatWrong.GetMessage());
                    result = false;
                }
            }
            // False means at least one label now carries an error.
            return result;
        }

        /// <summary>
        /// 結果データをセットするメソッド
        /// </summary>
        protected override void SetResult()
        {
            // 基底クラスの動きも行う
            base.SetResult();

            // ユニットを設定
            var unit = this._Unit;
            // The controls are read through the typed properties. UnitAddress is stored as null if
            // the address text does not parse for the selected target.
            unit.LocationId = this.LocationId;
            unit.LocationName = this.LocationName;
            unit.UnitAddress = this.UnitAddress;
            unit.EquipMaker = this.EquipMaker;
            unit.EquipName = this.EquipName;
            unit.DeclaredPower = this.DeclaredPower;
            unit.Model = this.Model;
            unit.FreonType = this.FreonType;
            unit.InstallationDate = this.InstallationDate;
            // After this, the statement below renames every EquipData unit that has the same id.
            // For example, if units A and B both have id 5 and A is renamed "Roof", B becomes
            // "Roof" too.
            unit.IsExport = this.IsExport;

            // 同じ室外機設置場所Idを持つユニットの設置場所名称も更新
            this._Series.Units.Where(e => e.ReportForm == ReportFormEnum.EquipData && e.LocationId == this.LocationId).ToList().ForEach(e => { e.LocationName = this.LocationName; });
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when InitializeComponent has run, and disposing
            // it also disposes errorProvider1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the rest, including the ContentsPanel that holds these
            // controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DeclaredPowerFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.DeclaredPowerTextBox = new System.Windows.Forms.TextBox();
            this.FreonTypeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.FreonTypeTextBox = new System.Windows.Forms.TextBox();
            this.ModelFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ModelTextBox = new System.Windows.Forms.TextBox();
            this.LocationNameFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.LocationNameTextBox = new System.Windows.Forms.TextBox();
            this.LocationIdFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.LocationIdTextBox = new System.Windows.Forms.TextBox();
            this.LocationIdDescriptionLabel = new System.Windows.Forms.Label();
            this.AeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.AeComboBox = new ReportTool.CustomControls.AeComboBox();
            this.AddressTextBox = new System.Windows.Forms.TextBox();
            this.InstallationDateLabel = new System.Windows.Forms.Label();
            this.DeclaredPowerLabel = new System.Windows.Forms.Label();
            this.FreonTypeLabel = new System.Windows.Forms.Label();
            this.ModelLabel = new System.Windows.Forms.Label();
            this.SeparatorGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.LocationNameLabel = new System.Windows.Forms.Label();
            this.LocationIdLabel = new System.Windows.Forms.Label();
            this.AeLabel = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.AddressFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.AddressDescriptionLabel = new System.Windows.Forms.Label();
            this.AddressLabel = new System.Windows.Forms.Label();
            this.InstallationDateTimeControl = new ReportTool.Controls.DateTimeControl();
            this.EquipNameLabel = new System.Windows.Forms.Label();
            this.EquipMakerLabel = new System.Windows.Forms.Label();
            this.EquipMakerFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.EquipMakerTextBox = new System.Windows.Forms.TextBox();
            this.EquipNameFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.EquipNameTextBox = new System.Windows.Forms.TextBox();
            this.ExportCheckBox = new System.Windows.Forms.CheckBox();
            this.ExportLabel = new System.Windows.Forms.Label();
            this.groupTitleControl1 = new ReportTool.Controls.GroupTitleControl();
            this.ContentsPanel.SuspendLayout();
            this.DeclaredPowerFlowLayoutPanel.SuspendLayout();
            this.FreonTypeFlowLayoutPanel.SuspendLayout();
            this.ModelFlowLayoutPanel.SuspendLayout();
            this.LocationNameFlowLayoutPanel.SuspendLayout();
            this.LocationIdFlowLayoutPanel.SuspendLayout();
            this.AeFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.AddressFlowLayoutPanel.SuspendLayout();
            this.EquipMakerFlowLayoutPanel.SuspendLayout();
            this.EquipNameFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.groupTitleControl1);
            this.ContentsPanel.Controls.Add(this.ExportLabel);
            this.ContentsPanel.Controls.Add(this.ExportCheckBox);
            this.ContentsPanel.Controls.Add(this.EquipNameFlowLayoutPanel);
            this.ContentsPanel.Controls.Add(this.EquipMakerFlowLayoutPanel);
            this.ContentsPanel.Controls.Add(this.EquipMakerLabel);
            this.ContentsPanel.Controls.Add(this.EquipNameLabel);
            this.ContentsPanel.Controls.Add(this.AddressFlowLayoutPanel);
            this.ContentsPanel.Controls.Add(this.AddressLabel);
            this.ContentsPanel.Controls.Add(this.DeclaredPowerFlowLayoutPanel);
            this.ContentsPanel.Controls.Add(this.FreonTypeFlowLayoutPanel);
            this.ContentsPanel.Controls.Add(this.ModelFlowLayoutPanel);
            this.ContentsPanel.Controls.Add(this.LocationNameFlowLayoutPanel);
            this.ContentsPanel.Controls.Add(this.LocationIdFlowLayoutPanel);
            this.ContentsPanel.Controls.Add(this.AeFlowLayoutPanel);
            this.ContentsPanel.Controls.Add(this.InstallationDateLabel);
            this.ContentsPanel.Controls.Add(this.DeclaredPowerLabel);
            this.ContentsPanel.Controls.Add(this.FreonTypeLabel);
            this.ContentsPanel.Controls.Add(this.ModelLabel);
            this.ContentsPanel.Controls.Add(this.SeparatorGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.LocationNameLabel);
            this.ContentsPanel.Controls.Add(this.LocationIdLabel);
            this.ContentsPanel.Controls.Add(this.AeLabel);
            this.ContentsPanel.Controls.Add(this.InstallationDateTimeControl);
            this.ContentsPanel.Size = new System.Drawing.Size(804, 258);
            // 
            // DeclaredPowerFlowLayoutPanel
            // 
            this.DeclaredPowerFlowLayoutPanel.Controls.Add(this.DeclaredPowerTextBox);
            this.DeclaredPowerFlowLayoutPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeclaredPowerFlowLayoutPanel.Location = new System.Drawing.Point(140, 130);
            this.DeclaredPowerFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.DeclaredPowerFlowLayoutPanel.Name = "DeclaredPowerFlowLayoutPanel";
            this.DeclaredPowerFlowLayoutPanel.Size = new System.Drawing.Size(267, 30);
            this.DeclaredPowerFlowLayoutPanel.TabIndex = 7;
            // 
            // DeclaredPowerTextBox
            // 
            this.DeclaredPowerTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.DeclaredPowerTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.DeclaredPowerTextBox.Location = new System.Drawing.Point(3, 3);
            this.DeclaredPowerTextBox.MaxLength = 20;
            this.DeclaredPowerTextBox.Name = "DeclaredPowerTextBox";
            this.DeclaredPowerTextBox.Size = new System.Drawing.Size(261, 23);
            this.DeclaredPowerTextBox.TabIndex = 1;
            // 
            // FreonTypeFlowLayoutPanel
            // 
            this.FreonTypeFlowLayoutPanel.Controls.Add(this.FreonTypeTextBox);
            this.FreonTypeFlowLayoutPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FreonTypeFlowLayoutPanel.Location = new System.Drawing.Point(140, 160);
            this.FreonTypeFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.FreonTypeFlowLayoutPanel.Name = "FreonTypeFlowLayoutPanel";
            this.FreonTypeFlowLayoutPanel.Size = new System.Drawing.Size(267, 30);
            this.FreonTypeFlowLayoutPanel.TabIndex = 9;
            // 
            // FreonTypeTextBox
            // 
            this.FreonTypeTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.FreonTypeTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.FreonTypeTextBox.Location = new System.Drawing.Point(3, 3);
            this.FreonTypeTextBox.MaxLength = 10;
            this.FreonTypeTextBox.Name = "FreonTypeTextBox";
            this.FreonTypeTextBox.Size = new System.Drawing.Size(261, 23);
            this.FreonTypeTextBox.TabIndex = 1;
            // 
            // ModelFlowLayoutPanel
            // 
            this.ModelFlowLayoutPanel.Controls.Add(this.ModelTextBox);
            this.ModelFlowLayoutPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ModelFlowLayoutPanel.Location = new System.Drawing.Point(530, 130);
            this.ModelFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ModelFlowLayoutPanel.Name = "ModelFlowLayoutPanel";
            this.ModelFlowLayoutPanel.Size = new System.Drawing.Size(250, 30);
            this.ModelFlowLayoutPanel.TabIndex = 8;
            // 
            // ModelTextBox
            // 
            this.ModelTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ModelTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ModelTextBox.Location = new System.Drawing.Point(3, 3);
            this.ModelTextBox.MaxLength = 20;
            this.ModelTextBox.Name = "ModelTextBox";
            this.ModelTextBox.Size = new System.Drawing.Size(240, 23);
            this.ModelTextBox.TabIndex = 1;
            // 
            // LocationNameFlowLayoutPanel
            // 
            this.LocationNameFlowLayoutPanel.Controls.Add(this.LocationNameTextBox);
            this.LocationNameFlowLayoutPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LocationNameFlowLayoutPanel.Location = new System.Drawing.Point(530, 40);
            this.LocationNameFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.LocationNameFlowLayoutPanel.Name = "LocationNameFlowLayoutPanel";
            this.LocationNameFlowLayoutPanel.Size = new System.Drawing.Size(250, 30);
            this.LocationNameFlowLayoutPanel.TabIndex = 4;
            // 
            // LocationNameTextBox
            // 
            this.LocationNameTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.LocationNameTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.LocationNameTextBox.Location = new System.Drawing.Point(3, 3);
            this.LocationNameTextBox.MaxLength = 20;
            this.LocationNameTextBox.Name = "LocationNameTextBox";
            this.LocationNameTextBox.Size = new System.Drawing.Size(240, 23);
            this.LocationNameTextBox.TabIndex = 1;
            // 
            // LocationIdFlowLayoutPanel
            // 
            this.LocationIdFlowLayoutPanel.Controls.Add(this.LocationIdTextBox);
            this.LocationIdFlowLayoutPanel.Controls.Add(this.LocationIdDescriptionLabel);
            this.LocationIdFlowLayoutPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LocationIdFlowLayoutPanel.Location = new System.Drawing.Point(140, 40);
            this.LocationIdFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.LocationIdFlowLayoutPanel.Name = "LocationIdFlowLayoutPanel";
            this.LocationIdFlowLayoutPanel.Size = new System.Drawing.Size(267, 30);
            this.LocationIdFlowLayoutPanel.TabIndex = 3;
            // 
            // LocationIdTextBox
            // 
            this.LocationIdTextBox.Location = new System.Drawing.Point(3, 3);
            this.LocationIdTextBox.MaxLength = 3;
            this.LocationIdTextBox.Name = "LocationIdTextBox";
            this.LocationIdTextBox.Size = new System.Drawing.Size(50, 23);
            this.LocationIdTextBox.TabIndex = 1;
            this.LocationIdTextBox.Validated += new System.EventHandler(this.LocationIdTextBox_Validated);
            // 
            // LocationIdDescriptionLabel
            // 
            this.LocationIdDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LocationIdDescriptionLabel.Location = new System.Drawing.Point(59, 1);
            this.LocationIdDescriptionLabel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.LocationIdDescriptionLabel.Name = "LocationIdDescriptionLabel";
            this.LocationIdDescriptionLabel.Size = new System.Drawing.Size(72, 27);
            this.LocationIdDescriptionLabel.TabIndex = 0;
            this.LocationIdDescriptionLabel.Text = "(1～400)";
            this.LocationIdDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AeFlowLayoutPanel
            // 
            this.AeFlowLayoutPanel.Controls.Add(this.AeComboBox);
            this.AeFlowLayoutPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AeFlowLayoutPanel.Location = new System.Drawing.Point(140, 10);
            this.AeFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.AeFlowLayoutPanel.Name = "AeFlowLayoutPanel";
            this.AeFlowLayoutPanel.Size = new System.Drawing.Size(267, 30);
            this.AeFlowLayoutPanel.TabIndex = 1;
            // 
            // AeComboBox
            // 
            this.AeComboBox.AeList = null;
            this.AeComboBox.DisplayMember = "Key";
            this.AeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AeComboBox.FormattingEnabled = true;
            this.AeComboBox.Location = new System.Drawing.Point(3, 3);
            this.AeComboBox.Name = "AeComboBox";
            this.AeComboBox.SelectedAe = null;
            this.AeComboBox.Size = new System.Drawing.Size(261, 24);
            this.AeComboBox.TabIndex = 1;
            this.AeComboBox.ValueMember = "Value";
            this.AeComboBox.SelectedIndexChanged += new System.EventHandler(this.AeComboBox_SelectedIndexChanged);
            // 
            // AddressTextBox
            // 
            this.AddressTextBox.Location = new System.Drawing.Point(3, 3);
            this.AddressTextBox.MaxLength = 3;
            this.AddressTextBox.Name = "AddressTextBox";
            this.AddressTextBox.Size = new System.Drawing.Size(50, 23);
            this.AddressTextBox.TabIndex = 1;
            // 
            // InstallationDateLabel
            // 
            this.InstallationDateLabel.AutoSize = true;
            this.InstallationDateLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.InstallationDateLabel.Location = new System.Drawing.Point(420, 167);
            this.InstallationDateLabel.Name = "InstallationDateLabel";
            this.InstallationDateLabel.Size = new System.Drawing.Size(87, 16);
            this.InstallationDateLabel.TabIndex = 0;
            this.InstallationDateLabel.Text = "設置年月日";
            // 
            // DeclaredPowerLabel
            // 
            this.DeclaredPowerLabel.AutoSize = true;
            this.DeclaredPowerLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeclaredPowerLabel.Location = new System.Drawing.Point(20, 137);
            this.DeclaredPowerLabel.Name = "DeclaredPowerLabel";
            this.DeclaredPowerLabel.Size = new System.Drawing.Size(71, 16);
            this.DeclaredPowerLabel.TabIndex = 0;
            this.DeclaredPowerLabel.Text = "定格出力";
            // 
            // FreonTypeLabel
            // 
            this.FreonTypeLabel.AutoSize = true;
            this.FreonTypeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FreonTypeLabel.Location = new System.Drawing.Point(20, 167);
            this.FreonTypeLabel.Name = "FreonTypeLabel";
            this.FreonTypeLabel.Size = new System.Drawing.Size(87, 16);
            this.FreonTypeLabel.TabIndex = 0;
            this.FreonTypeLabel.Text = "フロンの種類";
            // 
            // ModelLabel
            // 
            this.ModelLabel.AutoSize = true;
            this.ModelLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ModelLabel.Location = new System.Drawing.Point(420, 137);
            this.ModelLabel.Name = "ModelLabel";
            this.ModelLabel.Size = new System.Drawing.Size(39, 16);
            this.ModelLabel.TabIndex = 0;
            this.ModelLabel.Text = "型番";
            // 
            // SeparatorGroupTitleControl
            // 
            this.SeparatorGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SeparatorGroupTitleControl.Location = new System.Drawing.Point(20, 85);
            this.SeparatorGroupTitleControl.Name = "SeparatorGroupTitleControl";
            this.SeparatorGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.SeparatorGroupTitleControl.Size = new System.Drawing.Size(760, 3);
            this.SeparatorGroupTitleControl.TabIndex = 0;
            this.SeparatorGroupTitleControl.TabStop = false;
            this.SeparatorGroupTitleControl.TitleText = "";
            // 
            // LocationNameLabel
            // 
            this.LocationNameLabel.AutoSize = true;
            this.LocationNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LocationNameLabel.Location = new System.Drawing.Point(420, 47);
            this.LocationNameLabel.Name = "LocationNameLabel";
            this.LocationNameLabel.Size = new System.Drawing.Size(103, 16);
            this.LocationNameLabel.TabIndex = 0;
            this.LocationNameLabel.Text = "設置場所名称";
            // 
            // LocationIdLabel
            // 
            this.LocationIdLabel.AutoSize = true;
            this.LocationIdLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LocationIdLabel.Location = new System.Drawing.Point(20, 47);
            this.LocationIdLabel.Name = "LocationIdLabel";
            this.LocationIdLabel.Size = new System.Drawing.Size(85, 16);
            this.LocationIdLabel.TabIndex = 0;
            this.LocationIdLabel.Text = "設置場所ID";
            // 
            // AeLabel
            // 
            this.AeLabel.AutoSize = true;
            this.AeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AeLabel.Location = new System.Drawing.Point(20, 17);
            this.AeLabel.Name = "AeLabel";
            this.AeLabel.Size = new System.Drawing.Size(55, 16);
            this.AeLabel.TabIndex = 0;
            this.AeLabel.Text = "接続先";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // AddressFlowLayoutPanel
            // 
            this.AddressFlowLayoutPanel.Controls.Add(this.AddressTextBox);
            this.AddressFlowLayoutPanel.Controls.Add(this.AddressDescriptionLabel);
            this.AddressFlowLayoutPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AddressFlowLayoutPanel.Location = new System.Drawing.Point(530, 10);
            this.AddressFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.AddressFlowLayoutPanel.Name = "AddressFlowLayoutPanel";
            this.AddressFlowLayoutPanel.Size = new System.Drawing.Size(250, 30);
            this.AddressFlowLayoutPanel.TabIndex = 2;
            // 
            // AddressDescriptionLabel
            // 
            this.AddressDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.AddressDescriptionLabel.Location = new System.Drawing.Point(59, 1);
            this.AddressDescriptionLabel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.AddressDescriptionLabel.Name = "AddressDescriptionLabel";
            this.AddressDescriptionLabel.Size = new System.Drawing.Size(90, 27);
            this.AddressDescriptionLabel.TabIndex = 0;
            this.AddressDescriptionLabel.Text = "(151～182)";
            this.AddressDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AddressLabel
            // 
            this.AddressLabel.AutoSize = true;
            this.AddressLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AddressLabel.Location = new System.Drawing.Point(420, 17);
            this.AddressLabel.Name = "AddressLabel";
            this.AddressLabel.Size = new System.Drawing.Size(103, 16);
            this.AddressLabel.TabIndex = 8;
            this.AddressLabel.Text = "M-NETアドレス";
            // 
            // InstallationDateTimeControl
            // 
            this.InstallationDateTimeControl.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.InstallationDateTimeControl.Location = new System.Drawing.Point(530, 160);
            this.InstallationDateTimeControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InstallationDateTimeControl.MaximumHour = 23;
            this.InstallationDateTimeControl.Name = "InstallationDateTimeControl";
            this.InstallationDateTimeControl.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.InstallationDateTimeControl.ReportType = ReportTool.Enums.ReportTypeEnum.Daily;
            this.InstallationDateTimeControl.Size = new System.Drawing.Size(250, 30);
            this.InstallationDateTimeControl.SuffixText = "";
            this.InstallationDateTimeControl.TabIndex = 10;
            this.InstallationDateTimeControl.Value = null;
            // 
            // EquipNameLabel
            // 
            this.EquipNameLabel.AutoSize = true;
            this.EquipNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EquipNameLabel.Location = new System.Drawing.Point(420, 107);
            this.EquipNameLabel.Name = "EquipNameLabel";
            this.EquipNameLabel.Size = new System.Drawing.Size(71, 16);
            this.EquipNameLabel.TabIndex = 9;
            this.EquipNameLabel.Text = "機器名称";
            // 
            // EquipMakerLabel
            // 
            this.EquipMakerLabel.AutoSize = true;
            this.EquipMakerLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EquipMakerLabel.Location = new System.Drawing.Point(20, 107);
            this.EquipMakerLabel.Name = "EquipMakerLabel";
            this.EquipMakerLabel.Size = new System.Drawing.Size(74, 16);
            this.EquipMakerLabel.TabIndex = 10;
            this.EquipMakerLabel.Text = "機器メーカ";
            // 
            // EquipMakerFlowLayoutPanel
            // 
            this.EquipMakerFlowLayoutPanel.Controls.Add(this.EquipMakerTextBox);
            this.EquipMakerFlowLayoutPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EquipMakerFlowLayoutPanel.Location = new System.Drawing.Point(140, 100);
            this.EquipMakerFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.EquipMakerFlowLayoutPanel.Name = "EquipMakerFlowLayoutPanel";
            this.EquipMakerFlowLayoutPanel.Size = new System.Drawing.Size(267, 30);
            this.EquipMakerFlowLayoutPanel.TabIndex = 5;
            // 
            // EquipMakerTextBox
            // 
            this.EquipMakerTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.EquipMakerTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.EquipMakerTextBox.Location = new System.Drawing.Point(3, 3);
            this.EquipMakerTextBox.MaxLength = 20;
            this.EquipMakerTextBox.Name = "EquipMakerTextBox";
            this.EquipMakerTextBox.Size = new System.Drawing.Size(261, 23);
            this.EquipMakerTextBox.TabIndex = 1;
            this.EquipMakerTextBox.Text = "サンプル工業(株)";
            // 
            // EquipNameFlowLayoutPanel
            // 
            this.EquipNameFlowLayoutPanel.Controls.Add(this.EquipNameTextBox);
            this.EquipNameFlowLayoutPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EquipNameFlowLayoutPanel.Location = new System.Drawing.Point(530, 100);
            this.EquipNameFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.EquipNameFlowLayoutPanel.Name = "EquipNameFlowLayoutPanel";
            this.EquipNameFlowLayoutPanel.Size = new System.Drawing.Size(250, 30);
            this.EquipNameFlowLayoutPanel.TabIndex = 6;
            // 
            // EquipNameTextBox
            // 
            this.EquipNameTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.EquipNameTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.EquipNameTextBox.Location = new System.Drawing.Point(3, 3);
            this.EquipNameTextBox.MaxLength = 20;
            this.EquipNameTextBox.Name = "EquipNameTextBox";
            this.EquipNameTextBox.Size = new System.Drawing.Size(240, 23);
            this.EquipNameTextBox.TabIndex = 1;
            // 
            // ExportCheckBox
            // 
            this.ExportCheckBox.AutoSize = true;
            this.ExportCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ExportCheckBox.Location = new System.Drawing.Point(143, 226);
            this.ExportCheckBox.Name = "ExportCheckBox";
            this.ExportCheckBox.Size = new System.Drawing.Size(90, 20);
            this.ExportCheckBox.TabIndex = 11;
            this.ExportCheckBox.Text = "出力対象";
            this.ExportCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExportLabel
            // 
            this.ExportLabel.AutoSize = true;
            this.ExportLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ExportLabel.Location = new System.Drawing.Point(20, 227);
            this.ExportLabel.Name = "ExportLabel";
            this.ExportLabel.Size = new System.Drawing.Size(71, 16);
            this.ExportLabel.TabIndex = 0;
            this.ExportLabel.Text = "帳票表示";
            // 
            // groupTitleControl1
            // 
            this.groupTitleControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupTitleControl1.Location = new System.Drawing.Point(20, 205);
            this.groupTitleControl1.Name = "groupTitleControl1";
            this.groupTitleControl1.Padding = new System.Windows.Forms.Padding(1);
            this.groupTitleControl1.Size = new System.Drawing.Size(760, 3);
            this.groupTitleControl1.TabIndex = 0;
            this.groupTitleControl1.TabStop = false;
            this.groupTitleControl1.TitleText = "";
            // 
            // EquipDataUnitEditorDialog
            // 
            this.AcceptButtonVisible = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(814, 352);
            this.Name = "EquipDataUnitEditorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TitleText = "ユニット情報の追加/編集";
            this.Load += new System.EventHandler(this.EquipDataUnitEditorDialog_Load);
            this.Shown += new System.EventHandler(this.EquipDataUnitEditorDialog_Shown);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            this.DeclaredPowerFlowLayoutPanel.ResumeLayout(false);
            this.DeclaredPowerFlowLayoutPanel.PerformLayout();
            this.FreonTypeFlowLayoutPanel.ResumeLayout(false);
            this.FreonTypeFlowLayoutPanel.PerformLayout();
            this.ModelFlowLayoutPanel.ResumeLayout(false);
            this.ModelFlowLayoutPanel.PerformLayout();
            this.LocationNameFlowLayoutPanel.ResumeLayout(false);
            this.LocationNameFlowLayoutPanel.PerformLayout();
            this.LocationIdFlowLayoutPanel.ResumeLayout(false);
            this.LocationIdFlowLayoutPanel.PerformLayout();
            this.AeFlowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.AddressFlowLayoutPanel.ResumeLayout(false);
            this.AddressFlowLayoutPanel.PerformLayout();
            this.EquipMakerFlowLayoutPanel.ResumeLayout(false);
            this.EquipMakerFlowLayoutPanel.PerformLayout();
            this.EquipNameFlowLayoutPanel.ResumeLayout(false);
            this.EquipNameFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
