/*
 * Drives a dialog that exports equipment-data reports: each report-type tab holds export setting
 * controls, and a radio button picks which sheet type's control is shown. The series setting given
 * to the constructor is handed to every setting control on load. Clearing errors, validating and
 * writing results all go through the one control that matches both the selected tab and the chosen
 * sheet type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ReportTool.Controls.Templates;
using ReportTool.Enums;
using ReportTool.Settings;

namespace ReportTool.Dialogs
{
    /// <summary>
    /// 機器データ帳票ファイル作成処理ダイアログ
    /// </summary>
    public partial class EquipDataExportDialog : AbstractDialog
    {
        #region フィールド
        /// <summary>
        /// 系統設定
        /// </summary>
        private readonly SeriesSetting _Series;
        #endregion

        #region プロパティ
        /// <summary>
        /// 機種
        /// </summary>
        public ModelTypeEnum ModelType { get { return ModelTypeEnum.CU; } }
        /// <summary>
        /// シート種別
        /// </summary>
        public SheetTypeEnum SheetType { get { return this.DataRadioButton.Checked ? SheetTypeEnum.Data : SheetTypeEnum.Inspection; } }
        /// <summary>
        /// 帳票種別
        /// </summary>
        public ReportTypeEnum ReportType { get { return (ReportTypeEnum)this.ReportTypeTabControl.SelectedTab.Tag; } }
        /// <summary>
        /// 選択中のシート種別と帳票種別の出力設定コントロール
        /// </summary>
        private ExportSettingControl SelectedExportSettingControl
        {
            // First throws if the selected tab has no control whose sheet type matches the radio
            // button choice.
            get { return this.ReportTypeTabControl.SelectedTab.Controls.OfType<ExportSettingControl>().First(c => c.SheetType == this.SheetType); }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EquipDataExportDialog()
        {
            InitializeComponent();
            // ReportType unboxes these Tags, so any tab added without a ReportTypeEnum Tag breaks
            // that cast.
            this.DailyTabPage.Tag = ReportTypeEnum.Daily;
            this.MonthlyTabPage.Tag = ReportTypeEnum.Monthly;
            this.YearlyTabPage.Tag = ReportTypeEnum.Yearly;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="series">系統設定</param>
        public EquipDataExportDialog(SeriesSetting series)
            : this()
        {
            // Chaining to the private constructor ensures the designer controls and tab Tags exist
            // before the series is stored.
            this._Series = series;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// ダイアログが読み込まれるときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void EquipDataExportDialog_Load(object sender, EventArgs e)
        {
            foreach (TabPage page in this.ReportTypeTabControl.TabPages)
            {
                foreach (var control in page.Controls.OfType<ExportSettingControl>())
                {
                    // Hidden controls also get the series, so later tab or sheet changes need no
                    // reassignment.
                    control.Series = this._Series;
                }
            }
        }
        /// <summary>
        /// シート種別が変わったときに発生します（選択したシートの出力設定を表示する）。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void DataRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Error icons are cleared because they may point at controls that are about to be
            // hidden.
            this.errorProvider1.Clear();
            foreach (TabPage page in this.ReportTypeTabControl.TabPages)
            {
                foreach (var control in page.Controls.OfType<ExportSettingControl>())
                {
                    // For example, with DataRadioButton checked only Data controls stay visible
                    // and Inspection controls are hidden, in every tab.
                    control.Visible = control.SheetType == this.SheetType;
                }
            }
        }
        #endregion

        #region トリガーイベント
        /// <summary>
        /// 確定ボタンが押されたときのバリデーションチェック（選択中の出力設定だけを検証する）
        /// </summary>
        /// <returns>true:正常/false:異常</returns>
        protected override bool AcceptValidation()
        {
            this.errorProvider1.Clear();
            // Only the selected control is validated; settings in other tabs are not checked.
            return this.SelectedExportSettingControl.Validate();
        }
        /// <summary>
        /// 選択中の出力設定を系統設定に反映する
        /// </summary>
        protected override void SetResult()
        {
            base.SetResult();
            // Only the selected control writes its settings, after the base result is set.
            this.SelectedExportSettingControl.SetResult();
        }
        #endregion
    }
}
