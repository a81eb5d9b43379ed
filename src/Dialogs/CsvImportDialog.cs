/*
 * Lets the user choose where CSV import reads from, either a USB drive or a LAN date range, and
 * writes that choice into `_Series.Import`. On Load, the controls are filled from
 * `_Series.Import`, and the radio handler then runs once so only the relevant inputs are enabled.
 * `AcceptValidation` rejects a LAN range that runs backwards. `SetResult` copies every control
 * value back into `_Series.Import`.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ReportTool.Enums;
using ReportTool.Settings;

namespace ReportTool.Dialogs
{
    /// <summary>
    /// CSVファイル取込ダイアログです。取込元（USB/LAN）、ドライブ、取込期間を選びます。
    /// </summary>
    public class CsvImportDialog : AbstractDialog
    {
        #region フィールド
        /// <summary>
        /// 取込設定を持つ系統
        /// </summary>
        private readonly SeriesSetting _Series;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// CSVファイル取込ダイアログを作成する
        /// </summary>
        /// <param name="series">系統設定</param>
        public CsvImportDialog(SeriesSetting series)
        {
            //Windowsフォーム デザイナがサポートするメソッドです。
            InitializeComponent();
            // `_Series` is dereferenced in Load without a null check, so the caller must pass a
            // non-null series.
            _Series = series;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// ダイアログが読み込まれるときに発生します。現在の取込設定を表示します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void CsvImportDialog_Load(object sender, EventArgs e)
        {
            // Only drives whose type is Removable or Fixed are offered. Each item is the drive
            // name, such as "E:\".
            var import = _Series.Import;
            //リムーバブルと固定のドライブ
            this.DriveComboBox.Items.AddRange(DriveInfo.GetDrives()
                .Where(drive => drive.DriveType == DriveType.Removable || drive.DriveType == DriveType.Fixed)
                .Select(drive => (object)drive.Name).ToArray());
            // The saved drive is matched against the names just listed. A saved name that is not
            // among them is not added to the list.
            this.DriveComboBox.SelectedItem = import.SourceDrive;
            // `DateTimePicker.Value` throws if the saved date falls outside the picker's
            // `MinDate`/`MaxDate` range.
            this.FromDateTimePicker.Value = import.ImportFromDate;
            this.ToDateTimePicker.Value = import.ImportToDate;
            // Any source other than LAN is shown as USB, so one of the two buttons always ends up
            // checked.
            this.LanRadioButton.Checked = import.ImportSource == ImportSourceEnum.LAN;
            this.UsbRadioButton.Checked = !this.LanRadioButton.Checked;
            // This direct call sets the enabled state after both buttons have their final values,
            // whichever `CheckedChanged` events fired along the way.
            SourceRadioButton_CheckedChanged(sender, e);
        }
        /// <summary>
        /// 取込元が変わったときに発生します。取込元で使う項目だけを使用可にします。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void SourceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // USB uses only the drive, and LAN uses only the date range. For example, with USB
            // checked the drive list is enabled and both pickers are disabled.
            this.DriveComboBox.Enabled = this.UsbRadioButton.Checked;
            this.FromDateTimePicker.Enabled = this.LanRadioButton.Checked;
            this.ToDateTimePicker.Enabled = this.LanRadioButton.Checked;
        }
        #endregion

        #region トリガーイベント
        /// <summary>
        /// 確定ボタンが押されたときのバリデーションチェック（LAN の開始日が終了日より後なら誤り）
        /// </summary>
        /// <returns>true:正常/false:異常</returns>
        protected override bool AcceptValidation()
        {
            // Clearing first removes an error mark left over from an earlier failed accept.
            this.errorProvider1.Clear();
            // Only the date parts are compared, so the same day with different times passes. For
            // example, a From of the 2nd and a To of the 1st fails, and the error is shown on the
            // To picker.
            if (this.LanRadioButton.Checked && this.FromDateTimePicker.Value.Date > this.ToDateTimePicker.Value.Date)
            {
                this.errorProvider1.SetError(this.ToDateTimePicker, MessageEnum.E_CombinationWrong.GetMessage());
                return false;
            }
            return true;
        }
        /// <summary>
        /// 入力内容を系統の取込設定に反映する
        /// </summary>
        protected override void SetResult()
        {
            // The drive and both dates are written whatever the source, so the inactive values are
            // kept as they were last shown.
            base.SetResult();
            var import = _Series.Import;
            import.ImportSource = this.LanRadioButton.Checked ? ImportSourceEnum.LAN : ImportSourceEnum.USB;
            import.SourceDrive = this.DriveComboBox.Text;
            import.ImportFromDate = this.FromDateTimePicker.Value.Date;
            import.ImportToDate = this.ToDateTimePicker.Value.Date;
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // `components` owns `errorProvider1`, so disposing it here releases the error provider
            // too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ で生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SourceLabel = new System.Windows.Forms.Label();
            this.UsbRadioButton = new System.Windows.Forms.RadioButton();
            this.LanRadioButton = new System.Windows.Forms.RadioButton();
            this.DriveLabel = new System.Windows.Forms.Label();
            this.DriveComboBox = new System.Windows.Forms.ComboBox();
            this.TermLabel = new System.Windows.Forms.Label();
            this.FromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.TildeLabel = new System.Windows.Forms.Label();
            this.ToDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ContentsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.SourceLabel);
            this.ContentsPanel.Controls.Add(this.UsbRadioButton);
            this.ContentsPanel.Controls.Add(this.LanRadioButton);
            this.ContentsPanel.Controls.Add(this.DriveLabel);
            this.ContentsPanel.Controls.Add(this.DriveComboBox);
            this.ContentsPanel.Controls.Add(this.TermLabel);
            this.ContentsPanel.Controls.Add(this.FromDateTimePicker);
            this.ContentsPanel.Controls.Add(this.TildeLabel);
            this.ContentsPanel.Controls.Add(this.ToDateTimePicker);
            this.ContentsPanel.Size = new System.Drawing.Size(434, 126);
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SourceLabel.Location = new System.Drawing.Point(20, 17);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(55, 16);
            this.SourceLabel.TabIndex = 0;
            this.SourceLabel.Text = "取込元";
            // 
            // UsbRadioButton
            // 
            this.UsbRadioButton.AutoSize = true;
            this.UsbRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UsbRadioButton.Location = new System.Drawing.Point(143, 15);
            this.UsbRadioButton.Name = "UsbRadioButton";
            this.UsbRadioButton.Size = new System.Drawing.Size(93, 20);
            this.UsbRadioButton.TabIndex = 1;
            this.UsbRadioButton.TabStop = true;
            this.UsbRadioButton.Text = "USBメモリ";
            this.UsbRadioButton.UseVisualStyleBackColor = true;
            this.UsbRadioButton.CheckedChanged += new System.EventHandler(this.SourceRadioButton_CheckedChanged);
            // 
            // LanRadioButton
            // 
            this.LanRadioButton.AutoSize = true;
            this.LanRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LanRadioButton.Location = new System.Drawing.Point(263, 15);
            this.LanRadioButton.Name = "LanRadioButton";
            this.LanRadioButton.Size = new System.Drawing.Size(53, 20);
            this.LanRadioButton.TabIndex = 2;
            this.LanRadioButton.Text = "LAN";
            this.LanRadioButton.UseVisualStyleBackColor = true;
            this.LanRadioButton.CheckedChanged += new System.EventHandler(this.SourceRadioButton_CheckedChanged);
            // 
            // DriveLabel
            // 
            this.DriveLabel.AutoSize = true;
            this.DriveLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DriveLabel.Location = new System.Drawing.Point(20, 53);
            this.DriveLabel.Name = "DriveLabel";
            this.DriveLabel.Size = new System.Drawing.Size(66, 16);
            this.DriveLabel.TabIndex = 3;
            this.DriveLabel.Text = "ドライブ";
            // 
            // DriveComboBox
            // 
            this.DriveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DriveComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DriveComboBox.FormattingEnabled = true;
            this.DriveComboBox.Location = new System.Drawing.Point(143, 50);
            this.DriveComboBox.Name = "DriveComboBox";
            this.DriveComboBox.Size = new System.Drawing.Size(120, 24);
            this.DriveComboBox.TabIndex = 4;
            // 
            // TermLabel
            // 
            this.TermLabel.AutoSize = true;
            this.TermLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TermLabel.Location = new System.Drawing.Point(20, 89);
            this.TermLabel.Name = "TermLabel";
            this.TermLabel.Size = new System.Drawing.Size(72, 16);
            this.TermLabel.TabIndex = 5;
            this.TermLabel.Text = "取込期間";
            // 
            // FromDateTimePicker
            // 
            this.FromDateTimePicker.CustomFormat = "yyyy/MM/dd";
            this.FromDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FromDateTimePicker.Location = new System.Drawing.Point(143, 86);
            this.FromDateTimePicker.Name = "FromDateTimePicker";
            this.FromDateTimePicker.Size = new System.Drawing.Size(120, 23);
            this.FromDateTimePicker.TabIndex = 6;
            // 
            // TildeLabel
            // 
            this.TildeLabel.AutoSize = true;
            this.TildeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TildeLabel.Location = new System.Drawing.Point(271, 89);
            this.TildeLabel.Name = "TildeLabel";
            this.TildeLabel.Size = new System.Drawing.Size(24, 16);
            this.TildeLabel.TabIndex = 7;
            this.TildeLabel.Text = "～";
            // 
            // ToDateTimePicker
            // 
            this.ToDateTimePicker.CustomFormat = "yyyy/MM/dd";
            this.ToDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ToDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ToDateTimePicker.Location = new System.Drawing.Point(303, 86);
            this.ToDateTimePicker.Name = "ToDateTimePicker";
            this.ToDateTimePicker.Size = new System.Drawing.Size(120, 23);
            this.ToDateTimePicker.TabIndex = 8;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // CsvImportDialog
            // 
            this.AcceptButtonVisible = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(444, 220);
            this.Name = "CsvImportDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TitleText = "CSVファイル取込";
            this.Load += new System.EventHandler(this.CsvImportDialog_Load);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Windows フォーム デザイナで使用するコントロール
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label SourceLabel;
        private System.Windows.Forms.RadioButton UsbRadioButton;
        private System.Windows.Forms.RadioButton LanRadioButton;
        private System.Windows.Forms.Label DriveLabel;
        private System.Windows.Forms.ComboBox DriveComboBox;
        private System.Windows.Forms.Label TermLabel;
        private System.Windows.Forms.DateTimePicker FromDateTimePicker;
        private System.Windows.Forms.Label TildeLabel;
        private System.Windows.Forms.DateTimePicker ToDateTimePicker;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        #endregion
    }
}
