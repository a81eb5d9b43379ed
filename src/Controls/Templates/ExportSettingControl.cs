/*
 * Edits the target date of one ExportSetting inside a SeriesSetting. That setting is the first one
 * matching ReportForm, ModelType, SheetType and ReportType. ErrorProvider and the four keys must
 * be set before Series, because the Series setter looks the setting up to show its date. The owner
 * then calls Validate, and calls SetResult only if Validate passes. ReportType also switches the
 * date control's format and the label wording.
 */
using System.Linq;
using System.Windows.Forms;
using ReportTool.Enums;
using ReportTool.Settings;

namespace ReportTool.Controls.Templates
{
    /// <summary>
    /// 帳票出力設定（出力対象日時）を編集するコントロールです。
    /// </summary>
    public class ExportSettingControl : AbstractControl
    {
        #region フィールド
        /// <summary>
        /// 帳票出力単位
        /// </summary>
        private ReportTypeEnum _ReportType;
        /// <summary>
        /// 系統設定
        /// </summary>
        private SeriesSetting _Series;
        #endregion

        #region プロパティ
        /// <summary>
        /// エラープロバイダ
        /// </summary>
        public ErrorProvider ErrorProvider { get; set; }
        /// <summary>
        /// 帳票種別
        /// </summary>
        public ReportFormEnum ReportForm { get; set; }
        /// <summary>
        /// 機種
        /// </summary>
        public ModelTypeEnum ModelType { get; set; }
        /// <summary>
        /// シート種別
        /// </summary>
        public SheetTypeEnum SheetType { get; set; }
        /// <summary>
        /// 帳票出力単位（入力する日時の単位を決める）
        /// </summary>
        public ReportTypeEnum ReportType
        {
            get { return this._ReportType; }
            set
            {
                this._ReportType = value;
                // The date control gets the type first, so its format and hour box match before
                // any value is shown.
                this.ExportDateTimeControl.ReportType = value;
                switch (value)
                {
                    case ReportTypeEnum.Hourly: this.ExportDateTimeLabel.Text = "対象日時"; break;
                    case ReportTypeEnum.Daily: this.ExportDateTimeLabel.Text = "対象日"; break;
                    case ReportTypeEnum.Yearly: this.ExportDateTimeLabel.Text = "対象年"; break;
                    // Monthly, DailyBunch and any other type get the year-and-month label.
                    default: this.ExportDateTimeLabel.Text = "対象年月"; break;
                }
            }
        }
        /// <summary>
        /// 系統設定（設定すると該当する出力設定の日時を表示する）
        /// </summary>
        public SeriesSetting Series
        {
            get { return this._Series; }
            set
            {
                this._Series = value;
                // With no series or no matching setting, the box is cleared. Changing the key
                // properties later does not refresh the box.
                this.ExportDateTimeControl.Value = this.Export?.ExportDateTime;
            }
        }
        /// <summary>
        /// 該当する帳票出力設定
        /// </summary>
        private ExportSetting Export
        {
            get
            {
                // The lookup runs again on every access, so SetResult writes to whichever setting
                // matches the keys at that moment. If several match, only the first is used.
                return this._Series?.Exports.FirstOrDefault(e => e.ReportForm == this.ReportForm && e.ModelType == this.ModelType
                    && e.SheetType == this.SheetType && e.ReportType == this._ReportType);
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コントロールを作成する
        /// </summary>
        public ExportSettingControl()
        {
            InitializeComponent();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 入力内容を検証する（未入力・読めない日時にエラーを表示する）
        /// </summary>
        /// <returns>true:正常/false:異常</returns>
        public new bool Validate()
        {
            // The check order lets empty input and unreadable input show different messages next
            // to the label. ErrorProvider must be assigned before this runs.
            if (!this.ExportDateTimeControl.HasInput)
            {
                this.ErrorProvider.SetError(this.ExportDateTimeLabel, MessageEnum.E_InputRequire.GetMessage());
                return false;
            }
            // Non-empty text still gives null when it does not fit the format for the current
            // type.
            if (!this.ExportDateTimeControl.Value.HasValue)
            {
                this.ErrorProvider.SetError(this.ExportDateTimeLabel, MessageEnum.E_InputFormatWrong.GetMessage());
                return false;
            }
            return true;
        }
        /// <summary>
        /// 入力した日時を帳票出力設定に反映する
        /// </summary>
        public void SetResult()
        {
            // Validate must have passed and a matching setting must exist. Otherwise either the
            // null Value or the null Export throws here.
            this.Export.ExportDateTime = this.ExportDateTimeControl.Value.Value;
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ExportDateTimeLabel = new System.Windows.Forms.Label();
            this.ExportDateTimeControl = new ReportTool.Controls.DateTimeControl();
            this.SuspendLayout();
            // 
            // ExportDateTimeLabel
            // 
            this.ExportDateTimeLabel.AutoSize = true;
            this.ExportDateTimeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ExportDateTimeLabel.Location = new System.Drawing.Point(5, 8);
            this.ExportDateTimeLabel.Name = "ExportDateTimeLabel";
            this.ExportDateTimeLabel.Size = new System.Drawing.Size(71, 16);
            this.ExportDateTimeLabel.TabIndex = 0;
            this.ExportDateTimeLabel.Text = "対象日";
            // 
            // ExportDateTimeControl
            // 
            this.ExportDateTimeControl.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ExportDateTimeControl.Location = new System.Drawing.Point(110, 0);
            this.ExportDateTimeControl.Margin = new System.Windows.Forms.Padding(4);
            this.ExportDateTimeControl.MaximumHour = 23;
            this.ExportDateTimeControl.Name = "ExportDateTimeControl";
            this.ExportDateTimeControl.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.ExportDateTimeControl.ReportType = ReportTool.Enums.ReportTypeEnum.Daily;
            this.ExportDateTimeControl.Size = new System.Drawing.Size(260, 33);
            this.ExportDateTimeControl.SuffixText = "";
            this.ExportDateTimeControl.TabIndex = 1;
            this.ExportDateTimeControl.Value = null;
            // 
            // ExportSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ExportDateTimeLabel);
            this.Controls.Add(this.ExportDateTimeControl);
            this.Name = "ExportSettingControl";
            this.Size = new System.Drawing.Size(520, 33);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Windows フォーム デザイナで使用するコントロール
        private System.Windows.Forms.Label ExportDateTimeLabel;
        private ReportTool.Controls.DateTimeControl ExportDateTimeControl;
        #endregion
    }
}
