/*
 * Lets the user pick one of four report types for the RefTemp report form, each on its own tab
 * with its own export settings control. Each tab's Tag holds its ReportTypeEnum, and ReportType
 * reads the selected tab's Tag, so every switch here dispatches on the tab that is showing. The
 * constructor stores the series setting, and the Load handler hands it to all four controls.
 * AcceptValidation and SetResult each act on the selected tab's control alone, so inputs on the
 * other tabs are neither checked nor saved.
 */
using System;
using System.Windows.Forms;

using ReportTool.Controls.Templates;
using ReportTool.CustomControls;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities;
using ReportTool.Workers;

namespace ReportTool.Dialogs
{
    /// <summary>
    /// 庫内温度帳票ファイル作成処理ダイアログ
    /// </summary>

    public partial class RefTempExportDialog : AbstractDialog
    {
        #region フィールド

        #region 定数
        #endregion

        #region 変数
        /// <summary>
        /// The series is kept from the constructor until Load, where it is given to each settings
        /// control.
        /// </summary>
        private SeriesSetting _Series;
        #endregion

        #endregion

        #region プロパティ
        /// <summary>
        /// 帳票種別
        /// </summary>
        public ReportTypeEnum ReportType { get { return (ReportTypeEnum)ReportTypeTabControl.SelectedTab.Tag; } }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Disabled constructor.<br/>
        /// this method call <see cref="InitializeComponent"/>.
        /// </summary>
        RefTempExportDialog()
        {
            //Windowsフォーム デザイナがサポートするメソッドです。
            InitializeComponent();
            //TabPage Tag Property update
            HourlyTabPage.Tag = ReportTypeEnum.Hourly;
            // ReportType casts these Tags back to ReportTypeEnum, so a tab added without a Tag
            // would make that cast throw.
            DailyTabPage.Tag = ReportTypeEnum.Daily;
            MonthlyTabPage.Tag = ReportTypeEnum.Monthly;
            DailyBunchTabPage.Tag = ReportTypeEnum.DailyBunch;
        }
        /// <summary>
        /// Constructor with parameter.<br/>
        /// this method call <see cref="InitializeComponent"/>.
        /// </summary>
        /// <param name="series">系統設定パラメータクラスのインスタンス</param>
        public RefTempExportDialog(SeriesSetting series)
            : this()
        {
            _Series = series;
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 帳票出力ダイアログが読み込まれるときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void RefTempExportDialog_Load(object sender, System.EventArgs e)
        {
            //各帳票出力用の読込帳票定義パラメータ、帳票シート定義パラメータ、系統設定パラメータを指定します。
            this.HourlyExportSettingControl.Series = this._Series;
            // All four controls get the same instance, not just the control on the selected tab.
            this.DailyExportSettingControl.Series = this._Series;
            this.MonthlyExportSettingControl.Series = this._Series;
            this.DailyBunchExportSettingControl.Series = this._Series;
        }
        #endregion

        protected override bool AcceptValidation()
        {
            //エラーコントロールを全てクリアする。
            this.errorProvider1.Clear();
            // Both providers are cleared first so marks from an earlier failed attempt do not
            // remain after the input is corrected.
            this.ReportTypeTabErrorProvider.Clear();

            bool result = true;
            switch (this.ReportType)
            {
                case ReportTypeEnum.Hourly:
                    // Only the selected tab's control is validated; result stays true if
                    // ReportType matches no case.
                    result &= this.HourlyExportSettingControl.Validate();
                    break;
                case ReportTypeEnum.Daily:
                    result &= this.DailyExportSettingControl.Validate();
                    break;
                case ReportTypeEnum.Monthly:
                    result &= this.MonthlyExportSettingControl.Validate();
                    break;
                case ReportTypeEnum.DailyBunch:
                    result &= this.DailyBunchExportSettingControl.Validate();
                    break;
            }

            if (!result)
            {
                // Marks the selected tab by its index with the shared input-error message. This is
                // in addition to any field marks the control's Validate set through
                // errorProvider1, which all four controls share.
                ReportTypeTabErrorProvider.SetError(this.ReportTypeTabControl.SelectedIndex,
                    MessageEnum.E_InputHasWrong.GetMessage());
            }
            return result;
        }

        protected override void SetResult()
        {
            // The base result is set first, and then only the selected tab's control records its
            // settings.
            base.SetResult();
            switch (this.ReportType)
            {
                case ReportTypeEnum.Hourly:
                    this.HourlyExportSettingControl.SetResult();
                    break;
                case ReportTypeEnum.Daily:
                    this.DailyExportSettingControl.SetResult();
                    break;
                case ReportTypeEnum.Monthly:
                    this.MonthlyExportSettingControl.SetResult();
                    break;
                case ReportTypeEnum.DailyBunch:
                    this.DailyBunchExportSettingControl.SetResult();
                    break;
            }
        }
    }
}
