/*
 * Provides one date entry box whose format follows the report type: year, year and month, or a
 * full date, with an hour drop-down for hourly reports. Value parses the box text with a format
 * built from DisplayFormat and, for hourly reports, adds the selected hour. Setting Value writes
 * the text back in DisplayFormat and selects the hour. The hour items must exist before Value is
 * set, so MaximumHour has to be applied before ReportType or Value.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ReportTool.Enums;

namespace ReportTool.Controls
{
    /// <summary>
    /// 帳票種別に応じた日時（年、年月、年月日、年月日と時）を入力するコントロールです。
    /// </summary>
    public class DateTimeControl : UserControl
    {
        #region フィールド
        /// <summary>
        /// 帳票種別
        /// </summary>
        private ReportTypeEnum _ReportType = ReportTypeEnum.Daily;
        /// <summary>
        /// 時の最大値
        /// </summary>
        private int _MaximumHour = 23;
        #endregion

        #region プロパティ
        /// <summary>
        /// 入力した日時（未入力または読めない場合は null）
        /// </summary>
        public DateTime? Value
        {
            get
            {
                // Any text that does not match ParseFormat exactly gives null, so callers tell
                // empty input from unreadable input with HasInput.
                DateTime value;
                if (!DateTime.TryParseExact(this.DateTextBox.Text.Trim(), this.ParseFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)) return null;
                // The parsed date is midnight, so the selected index is the hour. Index 7 gives
                // 07:00 of that day, and no selection (-1) counts as 0.
                if (this._ReportType == ReportTypeEnum.Hourly) value = value.AddHours(Math.Max(this.HourComboBox.SelectedIndex, 0));
                return value;
            }
            set
            {
                // Only the parts in DisplayFormat are written. A yearly control shows just the
                // year, so reading it back gives January 1 of that year.
                this.DateTextBox.Text = value.HasValue ? value.Value.ToString(this.DisplayFormat, CultureInfo.InvariantCulture) : string.Empty;
                // The hour is capped at _MaximumHour so the index stays inside the items built by
                // MaximumHour, which run from 0 to that value. It is set even when the hour box is
                // hidden.
                this.HourComboBox.SelectedIndex = value.HasValue ? Math.Min(value.Value.Hour, this._MaximumHour) : 0;
            }
        }
        /// <summary>
        /// 入力があるか
        /// </summary>
        public bool HasInput
        {
            // Surrounding spaces are ignored, so blank text counts as no input.
            get { return !string.IsNullOrEmpty(this.DateTextBox.Text.Trim()); }
        }
        /// <summary>
        /// 時の最大値
        /// </summary>
        public int MaximumHour
        {
            get { return this._MaximumHour; }
            set
            {
                this._MaximumHour = value;
                // Items are rebuilt as two-digit labels, so 23 gives "00" through "23". Selection
                // goes back to "00" and drops the earlier hour.
                this.HourComboBox.Items.Clear();
                for (int hour = 0; hour <= value; hour++) this.HourComboBox.Items.Add(hour.ToString("00"));
                this.HourComboBox.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 帳票種別（入力する日時の単位）
        /// </summary>
        public ReportTypeEnum ReportType
        {
            get { return this._ReportType; }
            set
            {
                // The current value is read with the old format before the type changes. After the
                // change, the old text would be parsed with the new format and could fail. For
                // example, a daily "yyyy/MM/dd" text is rewritten as "yyyy/MM" when the type
                // becomes monthly.
                DateTime? current = this.Value;
                this._ReportType = value;
                this.HourComboBox.Visible = value == ReportTypeEnum.Hourly;
                this.HourLabel.Visible = value == ReportTypeEnum.Hourly;
                this.Value = current;
            }
        }
        /// <summary>
        /// 入力欄の後ろに表示する文字列
        /// </summary>
        public string SuffixText
        {
            get { return this.SuffixLabel.Text; }
            set { this.SuffixLabel.Text = value; }
        }
        /// <summary>
        /// 表示する日付の書式
        /// </summary>
        private string DisplayFormat
        {
            get
            {
                switch (this._ReportType)
                {
                    case ReportTypeEnum.Yearly: return "yyyy";
                    case ReportTypeEnum.Monthly:
                    case ReportTypeEnum.DailyBunch: return "yyyy/MM";
                    // Daily, Hourly and any other type not listed above use the full date.
                    default: return "yyyy/MM/dd";
                }
            }
        }
        /// <summary>
        /// 読み取る日付の書式（月日の 1 桁も可）
        /// </summary>
        private string ParseFormat
        {
            // "yyyy/MM/dd" becomes "yyyy/M/d". In exact parsing a single M or d accepts one or two
            // digits, so "3" and "03" both read.
            get { return this.DisplayFormat.Replace("MM", "M").Replace("dd", "d"); }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コントロールを作成する
        /// </summary>
        public DateTimeControl()
        {
            InitializeComponent();
            // The field defaults are pushed through the setters, which fill the hour items and set
            // visibility. MaximumHour comes first because the ReportType setter sets SelectedIndex
            // through Value, and that needs items to exist.
            this.MaximumHour = this._MaximumHour;
            this.ReportType = this._ReportType;
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.DateTimeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.DateTextBox = new System.Windows.Forms.TextBox();
            this.HourComboBox = new System.Windows.Forms.ComboBox();
            this.HourLabel = new System.Windows.Forms.Label();
            this.SuffixLabel = new System.Windows.Forms.Label();
            this.DateTimeFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DateTimeFlowLayoutPanel
            // 
            this.DateTimeFlowLayoutPanel.Controls.Add(this.DateTextBox);
            this.DateTimeFlowLayoutPanel.Controls.Add(this.HourComboBox);
            this.DateTimeFlowLayoutPanel.Controls.Add(this.HourLabel);
            this.DateTimeFlowLayoutPanel.Controls.Add(this.SuffixLabel);
            this.DateTimeFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DateTimeFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.DateTimeFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.DateTimeFlowLayoutPanel.Name = "DateTimeFlowLayoutPanel";
            this.DateTimeFlowLayoutPanel.Size = new System.Drawing.Size(260, 30);
            this.DateTimeFlowLayoutPanel.TabIndex = 0;
            this.DateTimeFlowLayoutPanel.WrapContents = false;
            // 
            // DateTextBox
            // 
            this.DateTextBox.Location = new System.Drawing.Point(3, 3);
            this.DateTextBox.MaxLength = 10;
            this.DateTextBox.Name = "DateTextBox";
            this.DateTextBox.Size = new System.Drawing.Size(100, 23);
            this.DateTextBox.TabIndex = 0;
            // 
            // HourComboBox
            // 
            this.HourComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HourComboBox.Location = new System.Drawing.Point(109, 3);
            this.HourComboBox.Name = "HourComboBox";
            this.HourComboBox.Size = new System.Drawing.Size(45, 23);
            this.HourComboBox.TabIndex = 1;
            // 
            // HourLabel
            // 
            this.HourLabel.AutoSize = true;
            this.HourLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.HourLabel.Location = new System.Drawing.Point(160, 0);
            this.HourLabel.Name = "HourLabel";
            this.HourLabel.Size = new System.Drawing.Size(23, 29);
            this.HourLabel.TabIndex = 2;
            this.HourLabel.Text = "時";
            this.HourLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SuffixLabel
            // 
            this.SuffixLabel.AutoSize = true;
            this.SuffixLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.SuffixLabel.Location = new System.Drawing.Point(189, 0);
            this.SuffixLabel.Name = "SuffixLabel";
            this.SuffixLabel.Size = new System.Drawing.Size(0, 29);
            this.SuffixLabel.TabIndex = 3;
            this.SuffixLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DateTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DateTimeFlowLayoutPanel);
            this.Name = "DateTimeControl";
            this.Size = new System.Drawing.Size(260, 30);
            this.DateTimeFlowLayoutPanel.ResumeLayout(false);
            this.DateTimeFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Windows フォーム デザイナで使用するコントロール
        private System.Windows.Forms.FlowLayoutPanel DateTimeFlowLayoutPanel;
        /// <summary>
        /// MaxLength 10 is exactly the length of the longest format, "yyyy/MM/dd".
        /// </summary>
        private System.Windows.Forms.TextBox DateTextBox;
        /// <summary>
        /// DropDownList allows only listed hours, so the index is an item position or -1.
        /// </summary>
        private System.Windows.Forms.ComboBox HourComboBox;
        private System.Windows.Forms.Label HourLabel;
        private System.Windows.Forms.Label SuffixLabel;
        #endregion
    }
}
