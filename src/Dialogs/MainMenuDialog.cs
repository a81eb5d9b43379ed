/*
 * Runs the report tool's main menu: it loads the shared settings object when the form loads,
 * builds the series menu once the form is shown, and saves the settings when the form closes. The
 * current series is stored only as a key in that shared object, and CurrentSeriesIndex looks it up
 * again on each use. Each button handler hides the menu while a child dialog is open. Export and
 * import handlers then run a worker inside a ProgressDialog and log its start and end. Load and
 * the series-management handler both keep at least one series in the list, which the fallback to
 * SeriesList[0] and every SeriesList[CurrentSeriesIndex] lookup rely on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities;
using ReportTool.Workers;

namespace ReportTool.Dialogs
{
    /// <summary>
    /// メインメニュー
    /// </summary>
    public class MainMenuDialog : Form
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it when it is not null.
        /// </summary>
        private IContainer components;
        private MenuStrip MainDialogMenuStrip;
        private ToolStripMenuItem FileToolStripMenuItem1;
        private ToolStripMenuItem ExitToolStripMenuItem;
        private ToolStripMenuItem HelpToolStripMenuItem;
        private ToolStripMenuItem AboutToolStripMenuItem;
        private Panel FooterPanel;
        private Label CopyrightLabel;
        private Panel HeaderPanel;
        private Label TitleLabel;
        protected Panel ContentsPanel;
        private Controls.GroupTitleControl RefTempGroupTitleControl;
        private Button RefTempExportButton;
        private Button RefTempSettingButton;
        private Controls.GroupTitleControl EquipDataGroupTitleControl;
        private Button EquipDataExportButton;
        private Button EquipDataSettingButton;
        private Label EquipDataExportLabel;
        private Label RefTempSettingLabel;
        private Label RefTempExportLabel;
        private Label EquipDataSettingLabel;
        private Controls.GroupTitleControl OptionGroupTitleControl;
        private Button CsvImportButton;
        private Button SeriesSettingButton;
        private ToolStripMenuItem SeriesToolStripMenuItem;
        /// <summary>
        /// Marker in the series drop-down: every item above it is a series entry and Series
        /// management sits below it, so its index equals the number of series entries.
        /// </summary>
        private ToolStripSeparator SeriesToolStripSeparator;
        private ToolStripMenuItem SeriesManagementToolStripMenuItem;
        private ToolStripMenuItem EnvironmentSettingToolStripMenuItem;
        private ToolStripSeparator FileToolStripSeparator2;

        /// <summary>
        /// 選択系統キー 
        /// </summary>
        private string CurrentSeriesKey
        {
            // Reads and writes go straight to the shared settings object, so the menu handlers and
            // every button handler see the same selection.
            get { return ReportToolSetting.GetInstance().CurrentKey; }
            set { ReportToolSetting.GetInstance().CurrentKey = value; }
        }

        /// <summary>
        /// 選択系統インデックス
        /// </summary>
        private int CurrentSeriesIndex
        {
            // FindIndex returns -1 when no series has the current key. The button handlers index
            // SeriesList with this value, so they depend on RefreshSeriesToolStripMenuItem having
            // first reset the key to an existing series. For example, keys A, B, C with current
            // key B give 1.
            get { return ReportToolSetting.GetInstance().SeriesList.FindIndex((e) => e.Key == CurrentSeriesKey); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainMenuDialog()
        {
            // Besides creating the controls, this wires the Load, Shown and FormClosing handlers
            // below.
            this.InitializeComponent();
        }

        #region  フォームイベント

        /// <summary>
        /// フォームロードイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void MainMenuDialog_Load(object sender, EventArgs e)
        {
            // Loading happens before the form is shown, so the Shown handler works on settings
            // that are either loaded or cleared.
            var setting = ReportToolSetting.GetInstance();
            try
            {
                // 設定ファイル読込
                setting.Load();
            }
            catch (Exception ex)
            {
                // 読込途中でExceptionが発生した場合
                setting.Clear();

                // エラーログ出力
                LogUtility.GetInstance().Write(ex);

                // Every load error clears the settings and is logged, but only a format error also
                // moves the settings file aside. Other errors leave the file where it is.
                if (ex is SettingFileFormatExeption)
                {
                    // フォーマット不正の場合は設定ファイルを退避する
                    DateTime dateTime = DateTime.Now;
                    // The backup goes into a subfolder of the log folder named by the current year
                    // and month (yyyyMM), which is created on first use.
                    var logDir = Path.Combine(Constants.LogFolderPath, dateTime.ToString("yyyyMM"));
                    if (!Directory.Exists(logDir))
                    {
                        Directory.CreateDirectory(logDir);
                    }
                    // The same timestamp fills both placeholders, so the name is ReportTool_
                    // followed by the date digits, an underscore, the time to the second, and
                    // .bak.
                    var renameFile = Path.Combine(logDir, string.Format("ReportTool_{0:yyyyMMdd}_{0:HHmmss}.bak", dateTime));
                    // File.Move throws when the target already exists, so a backup with the same
                    // second-level name is removed first. File.Delete does nothing when the file
                    // is absent.
                    File.Delete(renameFile);
                    // Moving the unreadable file off Constants.SettingFilePath means it is no
                    // longer at the path the settings are read from.
                    File.Move(Constants.SettingFilePath, renameFile);
                }
            }

            // This keeps at least one series after a failed or empty load, because
            // RefreshSeriesToolStripMenuItem falls back to SeriesList[0].
            if(setting.SeriesList.Count == 0)
            {
                // 系統が0の場合は1つ追加する
                setting.SeriesList.Add(new SeriesSetting());
            }
        }

        /// <summary>
        /// フォーム表示完了イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void MainMenuDialog_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so the list already holds at least one series when the menu
            // is built.
            RefreshSeriesToolStripMenuItem();
        }

        /// <summary>
        /// フォームクローズイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void MainMenuDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps retrying the save until it succeeds or the user picks No or Cancel. Choosing
            // Yes in the error box leaves loop true, so the save runs again.
            bool loop = true;
            while (loop)
            {
                try
                {
                    // 設定ファイル保存
                    ReportToolSetting.GetInstance().Save();
                    loop = false;
                }
                catch (Exception ex)
                {
                    // The Yes/No/Cancel box appears on every failed attempt, so a save that keeps
                    // failing shows it again each time the user answers Yes.
                    DialogResult result = MessageUtility.ShowError(MessageEnum.E_SettingSaveFailure.GetMessage(), MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Cancel)
                    {
                        // 処理中断
                        loop = false;
                        // Setting Cancel stops the form from closing, so the unsaved settings stay
                        // in memory. Choosing No lets the form close without saving and only logs
                        // the exception.
                        e.Cancel = true;
                    }
                    else if (result == DialogResult.No)
                    {
                        // 新しい設定内容をあきらめる
                        loop = false;

                        // エラーログ出力
                        LogUtility.GetInstance().Write(ex);
                    }
                }
            }
        }

        #endregion

        #region  メニューイベント

        /// <summary>
        /// 環境設定クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void EnvironmentSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the private helper, so the main menu is hidden while the environment dialog is
            // open. Its result is not used.
            ShowDialog(new EnvironmentSettingDialog());
        }

        /// <summary>
        /// 終了クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 系統管理クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void SeriesManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only OK goes on to refresh. With any other result the menu and the current selection
            // are left unchanged.
            if (ShowDialog(new SeriesManagementDialog()) != DialogResult.OK)
            {
                return;
            }

            // The management dialog can leave the list empty, so a default series is added before
            // the refresh needs SeriesList[0].
            var seriesList = ReportToolSetting.GetInstance().SeriesList;
            if (seriesList.Count == 0)
            {
                // 系統が0の場合は1つ追加する
                seriesList.Add(new SeriesSetting());
            }

            // 系統一覧更新
            RefreshSeriesToolStripMenuItem();
        }

        /// <summary>
        /// バージョン情報クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls the dialog's own ShowDialog instead of the helper, so the main menu stays
            // visible behind the About box.
            new AboutDialog().ShowDialog();
        }
        #endregion

        #region  ボタンイベント

        /// <summary>
        /// 庫内温度帳票出力クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void RefTempExportButton_Click(object sender, EventArgs e)
        {
            // The same dialog instance is kept after it closes, because its ReportType drives the
            // file name, the daily-bunch branch and the worker.
            var series = ReportToolSetting.GetInstance().SeriesList[this.CurrentSeriesIndex];
            var refTempExportDialog = new RefTempExportDialog(series);
            if (ShowDialog(refTempExportDialog) != DialogResult.OK)
            {
                return;
            }

            // The suggested name has no extension. By default SaveFileDialog adds the extension of
            // the selected filter, either xlsx or pdf.
            var saveFileDialog = new SaveFileDialog()
            {
                FileName = this.GetReportFileName(series, refTempExportDialog),
                Filter = "庫内温度帳票 Excelファイル (*.xlsx)|*.xlsx|庫内温度帳票 PDFファイル (*.pdf)|*.pdf",
            };

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // In daily-bunch mode, the chosen path becomes the base for one file per day, and the
            // single-file worker below is skipped.
            if (refTempExportDialog.ReportType == ReportTypeEnum.DailyBunch)
            {
                // 1月分を日別に出力
                ExportRefTempDailyBunch(series, saveFileDialog.FileName);
                return;
            }

            // Disposing the worker at the end of the block releases it whether the export
            // succeeded, failed or was cancelled.
            using (var worker = new RefTempExportWorker())
            {
                worker.Environment = ReportToolSetting.GetInstance().Environment;
                worker.Series = series;
                worker.ReportType = refTempExportDialog.ReportType;
                worker.ExportFile = saveFileDialog.FileName;

                LogUtility.GetInstance().Write(LogUtility.LogTypeEnum.Infomation, string.Format("庫内温度帳票出力開始 ({0})", saveFileDialog.FileName));

                // The progress dialog runs the worker modally. Its DialogResult is then logged and
                // decides whether the file is opened.
                var progressDialog = new ProgressDialog(worker);
                progressDialog.WarningVisible = true;
                progressDialog.WarningMessage = MessageEnum.W_DoNotOperateExcel.GetMessage();

                progressDialog.ShowDialog();

                LogUtility.GetInstance().Write(LogUtility.LogTypeEnum.Infomation, string.Format("庫内温度帳票出力終了 ({0})", progressDialog.DialogResult));

                if (progressDialog.DialogResult == DialogResult.OK)
                {
                    // Excelで出力ファイル起動（関連付けのない環境では起動できないので、ログに残して続ける）
                    try { Process.Start(saveFileDialog.FileName); }
                    catch (Win32Exception ex) { LogUtility.GetInstance().Write(ex); }
                }
            }
        }

        /// <summary>
        /// 庫内温度帳票設定クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void RefTempSettingButton_Click(object sender, EventArgs e)
        {
            // The setting dialog receives the series object itself, so edits made in it apply to
            // that entry in the shared list.
            var series = ReportToolSetting.GetInstance().SeriesList[this.CurrentSeriesIndex];
            var refTempSettingDialog = new RefTempSettingDialog(series);
            if (ShowDialog(refTempSettingDialog) != DialogResult.OK)
            {
                return;
            }

            // 出力ボタン状態更新
            SetExportEnabled();
        }

        /// <summary>
        /// 機器データ帳票出力クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void EquipDataExportButton_Click(object sender, EventArgs e)
        {
            // Works like the cold-storage temperature export, except that model and sheet type
            // also come from this dialog.
            var series = ReportToolSetting.GetInstance().SeriesList[this.CurrentSeriesIndex];
            var equipDataExportDialog = new EquipDataExportDialog(series);
            if (ShowDialog(equipDataExportDialog) != DialogResult.OK)
            {
                return;
            }
            var saveFileDialog = new SaveFileDialog()
            {
                FileName = this.GetReportFileName(series, equipDataExportDialog),
                Filter = "機器データ帳票 Excelファイル (*.xlsx)|*.xlsx|機器データ帳票 PDFファイル (*.pdf)|*.pdf",
            };

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // ModelType, SheetType and ReportType are the same values GetReportFileName matched
            // on, so the suggested name and the worker's output refer to the same export setting.
            using (var worker = new EquipDataExportWorker()
            {
                Environment = ReportToolSetting.GetInstance().Environment,
                Series = series,
                ModelType = equipDataExportDialog.ModelType,
                SheetType = equipDataExportDialog.SheetType,
                ReportType = equipDataExportDialog.ReportType,
                ExportFile = saveFileDialog.FileName,
            })
            {
                LogUtility.GetInstance().Write(LogUtility.LogTypeEnum.Infomation, string.Format("機器データ帳票出力開始 ({0})", saveFileDialog.FileName));

                var progressDialog = new ProgressDialog(worker);
                progressDialog.WarningVisible = true;
                progressDialog.WarningMessage = MessageEnum.W_DoNotOperateExcel.GetMessage();

                progressDialog.ShowDialog();

                LogUtility.GetInstance().Write(LogUtility.LogTypeEnum.Infomation, string.Format("機器データ帳票出力終了 ({0})", progressDialog.DialogResult));

                if (progressDialog.DialogResult == DialogResult.OK)
                {
                    // Excelで出力ファイル起動（関連付けのない環境では起動できないので、ログに残して続ける）
                    try { Process.Start(saveFileDialog.FileName); }
                    catch (Win32Exception ex) { LogUtility.GetInstance().Write(ex); }
                }
            }

        }

        /// <summary>
        /// 機器データ帳票設定クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void EquipDataSettingButton_Click(object sender, EventArgs e)
        {
            var series = ReportToolSetting.GetInstance().SeriesList[this.CurrentSeriesIndex];
            var equipDataSettingDialog = new EquipDataSettingDialog(series);
            if (ShowDialog(equipDataSettingDialog) != DialogResult.OK)
            {
                return;
            }

            // 出力ボタン状態更新
            SetExportEnabled();
        }

        /// <summary>
        /// CSV取込クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void CsvImportButton_Click(object sender, EventArgs e)
        {
            var series = ReportToolSetting.GetInstance().SeriesList[this.CurrentSeriesIndex];
            var csvImportDialog = new CsvImportDialog(series);
            if (ShowDialog(csvImportDialog) != DialogResult.OK)
            {
                return;
            }
            // The worker is built from the environment and the series. The import source and dates
            // read for the log come from series.Import, which the import dialog edited.
            using (var worker = new CsvImportWorker(ReportToolSetting.GetInstance().Environment, series))
            {
                // The switch only writes the start log. An import source other than USB or LAN
                // runs without a start entry.
                switch (series.Import.ImportSource)
                {
                    case ImportSourceEnum.USB:
                        LogUtility.GetInstance().Write(LogUtility.LogTypeEnum.Infomation, string.Format("CSV取込開始 ({0}, {1})", ImportSourceEnum.USB, series.Import.SourceDrive));
                        break;
                    case ImportSourceEnum.LAN:
                        LogUtility.GetInstance().Write(LogUtility.LogTypeEnum.Infomation, string.Format("CSV取込開始 ({0}, {1:yyyy/MM/dd}, {2:yyyy/MM/dd})", ImportSourceEnum.LAN, series.Import.ImportFromDate, series.Import.ImportToDate));
                        break;
                }

                // Unlike the report exports, no warning text is set on the progress dialog here.
                var progressDialog = new ProgressDialog(worker);
                progressDialog.ShowDialog();

                LogUtility.GetInstance().Write(LogUtility.LogTypeEnum.Infomation, string.Format("CSV取込終了 ({0})", progressDialog.DialogResult));

                // A success message appears only on OK. Other results are only logged.
                if (progressDialog.DialogResult == DialogResult.OK)
                {
                    MessageUtility.Show(MessageEnum.I_CsvImportSuccess);
                }
            }
        }

        /// <summary>
        /// 系統設定クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void SeriesSettingButton_Click(object sender, EventArgs e)
        {
            // Rebuilds the menu after OK so the entry text and check marks match the edited
            // series.
            var seriesSettingDialog = new SeriesSettingDialog(ReportToolSetting.GetInstance().SeriesList[this.CurrentSeriesIndex]);
            if (ShowDialog(seriesSettingDialog) != DialogResult.OK)
            {
                return;
            }

            // 系統メニュー更新
            RefreshSeriesToolStripMenuItem();
        }
        #endregion
      
        #region  系統メニュー
        /// <summary>
        /// 系統メニュー更新
        /// </summary>
        private void RefreshSeriesToolStripMenuItem()
        {
            // An empty key or a key missing from the list falls back to the first series. For
            // example, if the current series B was deleted, the key becomes the first series' key.
            // This needs a non-empty list.
            if (string.IsNullOrEmpty(this.CurrentSeriesKey) || ReportToolSetting.GetInstance().SeriesList.Exists((e) => e.Key == this.CurrentSeriesKey) == false)
            {
                // 存在しない場合、先頭の系統を設定
                this.CurrentSeriesKey = ReportToolSetting.GetInstance().SeriesList[0].Key;
            }

            // 系統メニュークリア
            ClearSeriesToolStripMenuItem();

            // 系統メニュー追加
            foreach (var series in ReportToolSetting.GetInstance().SeriesList)
            {
                // Each entry is inserted just above the separator, which moves down by one each
                // time, so the entries keep the list order.
                AddSeriesToolStripMenuItem(series);
            }

            // 出力ボタン状態更新
            SetExportEnabled();
        }

        /// <summary>
        /// 系統メニュークリア
        /// </summary>
        private void ClearSeriesToolStripMenuItem()
        {
            // The separator's index is the number of series entries. With three series it is 3, so
            // RemoveAt(0) runs three times and leaves the separator and Series management.
            var index = this.SeriesToolStripMenuItem.DropDownItems.IndexOf(this.SeriesToolStripSeparator);
            for (var i = 0; i < index; i++)
            {
                // 系統リストをクリアする
                this.SeriesToolStripMenuItem.DropDownItems.RemoveAt(0);
            }
        }

        /// <summary>
        /// 系統メニュー追加
        /// </summary>
        /// <param name="series">系統情報</param>
        private void AddSeriesToolStripMenuItem(SeriesSetting series)
        {
            // Inserting at the separator's index puts the new entry after every existing series
            // entry.
            var index = this.SeriesToolStripMenuItem.DropDownItems.IndexOf(this.SeriesToolStripSeparator);
            this.SeriesToolStripMenuItem.DropDownItems.Insert(index, this.CreateSeriesToolStripMenuItem(series));
        }

        /// <summary>
        /// 系統メニュー作成
        /// </summary>
        /// <param name="series">系統情報</param>
        /// <returns>系統メニューToolStripMenuItem</returns>
        private ToolStripMenuItem CreateSeriesToolStripMenuItem(SeriesSetting series)
        {
            // Checked is set in the initializer, before the CheckedChanged handler is attached, so
            // building the menu does not trigger a selection change.
            var menu = new ToolStripMenuItem(series.Name)
            {
                Name = series.Key,
                Checked = series.Key == CurrentSeriesKey,
            };
            // Clicking an entry unchecks every other series entry and checks this one, so exactly
            // one series is selected.
            menu.Click += (sender, e) => {
                // 系統メニューを操作した場合は排他とする
                var seriesMenuCount = this.SeriesToolStripMenuItem.DropDownItems.IndexOf(this.SeriesToolStripSeparator); 
                for (var i = 0; i < seriesMenuCount; i++)
                {
                    // チェックを ON/OFF
                    ((ToolStripMenuItem)this.SeriesToolStripMenuItem.DropDownItems[i]).Checked = this.SeriesToolStripMenuItem.DropDownItems[i] == menu;
                }
            };
            // CheckedChanged also fires for the entries being unchecked, and those are ignored.
            // Only the entry that becomes checked updates the key.
            menu.CheckedChanged += (sender, e) => {
                if(((ToolStripMenuItem)sender).Checked)
                {
                    // 選択された系統を設定
                    CurrentSeriesKey = series.Key;
                    // Button state follows the new series' units right after selection.
                    SetExportEnabled();
                }
            };
            
            return menu;
        }
        #endregion

        #region  プライベートメソッド

        /// <summary>
        /// ダイアログ表示
        /// </summary>
        /// <param name="dlg">表示するダイアログ</param>
        private DialogResult ShowDialog(Form dlg)
        {
            // Because this overload takes a Form, calls inside the class bind to it rather than to
            // the inherited ShowDialog(IWin32Window). The menu is hidden during the modal dialog,
            // then shown and brought to the front again.
            Hide();
            DialogResult ret = dlg.ShowDialog();
            Show();
            Activate();
            return ret;
        }

        /// <summary>
        /// 出力ボタン状態更新
        /// </summary>
        private void SetExportEnabled()
        {
            // Each export button is enabled only when the current series has at least one unit
            // whose ReportForm matches that report.
            var series = ReportToolSetting.GetInstance().SeriesList[this.CurrentSeriesIndex];
            this.RefTempExportButton.Enabled = series.Units.Count(e => e.ReportForm == ReportFormEnum.RefTemp) > 0;
            this.EquipDataExportButton.Enabled = series.Units.Count(e => e.ReportForm == ReportFormEnum.EquipData) > 0;
        }

        /// <summary>
        /// 出力ファイル名作成
        /// </summary>
        /// <param name="series">系統情報</param>
        /// <param name="dlg">出力設定ダイアログ</param>
        /// <returns>ファイル名</returns>
        private string GetReportFileName(SeriesSetting series, RefTempExportDialog dlg)
        {
            // The date in the name comes from the first export setting that matches the
            // cold-storage temperature form and the chosen report type.
            var export = series.Exports.FirstOrDefault(e => e.ReportForm == ReportFormEnum.RefTemp && e.ReportType == dlg.ReportType);
            
            // The three parts are joined with underscores: series name, report label, then the
            // date. For series name A and a daily report this gives A, the label and the yyyyMMdd
            // digits joined by underscores.
            string[] nameParts = {series.Name, "庫内温度帳票", string.Empty};
            switch (dlg.ReportType)
            {
                case ReportTypeEnum.Hourly: nameParts[2] = export.ExportDateTime.ToString("yyyyMMddHH"); break;
                case ReportTypeEnum.Daily: nameParts[2] = export.ExportDateTime.ToString("yyyyMMdd"); break;
                case ReportTypeEnum.Monthly: nameParts[2] = export.ExportDateTime.ToString("yyyyMM"); break;
                // Daily bunch uses only year and month. ExportRefTempDailyBunch later adds two day
                // digits to each file name.
                case ReportTypeEnum.DailyBunch: nameParts[2] = export.ExportDateTime.ToString("yyyyMM"); break;
            }

            return string.Join("_", nameParts);
        }

        /// <summary>
        /// 出力ファイル名作成
        /// </summary>
        /// <param name="series">系統情報</param>
        /// <param name="dlg">出力設定ダイアログ</param>
        /// <returns>ファイル名</returns>
        private string GetReportFileName(SeriesSetting series, EquipDataExportDialog dlg)
        {
            // The export setting must match model type, sheet type and report type, as well as the
            // equipment-data form.
            var export = series.Exports.FirstOrDefault(e => e.ReportForm == ReportFormEnum.EquipData 
                                                      && e.ModelType == dlg.ModelType
                                                      && e.SheetType == dlg.SheetType
                                                      && e.ReportType == dlg.ReportType);

            // There are five parts: series name, label, model, sheet and date.
            string[] nameParts = { series.Name, "機器データ帳票", string.Empty,  string.Empty,  string.Empty };
            // Only the CU model fills parts 2 to 4. For other model types those parts stay empty,
            // so three underscores follow the label.
            if (dlg.ModelType == ModelTypeEnum.CU)
            {
                nameParts[2] = "冷凍機";
                switch (dlg.SheetType)
                {
                    case SheetTypeEnum.Data: nameParts[3] = "データシート"; break;
                    case SheetTypeEnum.Inspection: nameParts[3] = "点検シート"; break;
                }
                // This switch handles Daily, Monthly and Yearly only. Any other report type leaves
                // the date part empty.
                switch (dlg.ReportType)
                {
                    case ReportTypeEnum.Daily: nameParts[4] = export.ExportDateTime.ToString("yyyyMMdd"); break;
                    case ReportTypeEnum.Monthly: nameParts[4] = export.ExportDateTime.ToString("yyyyMM"); break;
                    case ReportTypeEnum.Yearly: nameParts[4] = export.ExportDateTime.ToString("yyyy"); break;
                }
            }

            return string.Join("_", nameParts);
        }

        #endregion

        #region 外部出力
        /// <summary>
        /// 庫内温度（1月分を日別）を出力する
        /// </summary>
        /// <param name="series">系統情報</param>
        /// <param name="selectedFilePath">選択された出力ファイルパス</param>
        private void ExportRefTempDailyBunch(SeriesSetting series, string selectedFilePath)
        {
            // Excelインストールのチェック
            try
            {
                // The instance is created only to find out whether Excel is usable before any
                // daily file is written, and it is then discarded.
                new ExcelWrapper();
            }
            catch (Exception ex)
            {
                // The three expected exceptions are shown to the user, and the method then returns
                // without exporting. Any other exception is rethrown with `throw;`, which keeps
                // its stack trace.
                if (ex is ExcelWrapper.ExcelNotInstalledException || ex is ExcelWrapper.ExcelVersionNotSupportException ||
                    ex is AbstractWorker.TemplateFormatException)
                {
                    MessageUtility.ShowError(ex.Message);
                }
                else
                {
                    throw;
                }
                return;
            }

            // 日別出力
            var export = series.Exports.FirstOrDefault(e =>
                e.ReportForm == ReportFormEnum.RefTemp && e.ReportType == ReportTypeEnum.DailyBunch);
            // Year and month come from the saved daily-bunch export date. DaysInMonth sets the
            // loop bound, for example 29 for February in a leap year.
            var year = export.ExportDateTime.Year;
            var month = export.ExportDateTime.Month;
            var lastDay = DateTime.DaysInMonth(year, month);

            // ファイル名末尾に日付を追加したFilePathの、末尾を除いた部分
            string filePath = Path.Combine(Path.GetDirectoryName(selectedFilePath),
                Path.GetFileNameWithoutExtension(selectedFilePath));
            // The extension is split off so the day digits go between the base name and the
            // extension.
            var extension = Path.GetExtension(selectedFilePath);

            // Collects the day numbers whose export did not end with OK, so one summary can follow
            // the loop.
            List<int> ngDayList = new List<int>();
            for (int day = 1; day <= lastDay; day++)
            {
                // Each day's date reaches the export by rewriting ExportDateTime on the export
                // setting held by the series. After the loop the setting holds the last day of the
                // month.
                export.ExportDateTime = new DateTime(year, month, day);
                // With base ..._yyyyMM and day 5, the path becomes ..._yyyyMM05 with the original
                // extension, which reads as a full yyyyMMdd date.
                string exportFile = $"{filePath}{day:00}{extension}";

                using (RefTempExportWorker worker = new RefTempExportWorker
                {
                    Environment = ReportToolSetting.GetInstance().Environment,
                    Series = series,
                    ReportType = ReportTypeEnum.DailyBunch,
                    ExportFile = exportFile
                })
                {
                    LogUtility.GetInstance().Write(LogUtility.LogTypeEnum.Infomation,
                        string.Format("庫内温度帳票出力開始 ({0})", exportFile));

                    // ShowAlert is off here, unlike the single export. Failures are reported once,
                    // after all days have run.
                    ProgressDialog progressDialog = new ProgressDialog(worker)
                    {
                        WarningVisible = true,
                        WarningMessage = MessageEnum.W_DoNotOperateExcel.GetMessage(),
                        ShowAlert = false
                    };

                    // Any result other than OK marks the day as failed, and the loop still goes on
                    // to the next day.
                    if (DialogResult.OK != progressDialog.ShowDialog())
                        ngDayList.Add(day);

                    LogUtility.GetInstance().Write(LogUtility.LogTypeEnum.Infomation,
                        string.Format("庫内温度帳票出力終了 ({0})", progressDialog.DialogResult));
                }
            }

            // Year, month and the last day fill the message. On failure a line break and the
            // failed days joined by commas are added, for example 3,17.
            if (ngDayList.Count == 0)
            {
                // 出力成功
                MessageUtility.Show(MessageEnum.I_DailyBunchExportSuccess, new[] {
                    year.ToString(), month.ToString(), lastDay.ToString()});
            }
            else
            {
                // The message is chosen by its enum value, and the array order must match the
                // placeholders that message uses.
                MessageUtility.Show(MessageEnum.E_DailyBuncuExportFailure, new[] {
                    year.ToString(), month.ToString(), lastDay.ToString(), 
                    Environment.NewLine, string.Join(",", ngDayList)
                });
            }
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization, and the base Form then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenuDialog));
            this.MainDialogMenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.EnvironmentSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SeriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SeriesToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SeriesManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FooterPanel = new System.Windows.Forms.Panel();
            this.CopyrightLabel = new System.Windows.Forms.Label();
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.ContentsPanel = new System.Windows.Forms.Panel();
            this.SeriesSettingButton = new System.Windows.Forms.Button();
            this.CsvImportButton = new System.Windows.Forms.Button();
            this.OptionGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.EquipDataExportLabel = new System.Windows.Forms.Label();
            this.RefTempSettingLabel = new System.Windows.Forms.Label();
            this.RefTempExportLabel = new System.Windows.Forms.Label();
            this.EquipDataSettingLabel = new System.Windows.Forms.Label();
            this.EquipDataSettingButton = new System.Windows.Forms.Button();
            this.EquipDataExportButton = new System.Windows.Forms.Button();
            this.EquipDataGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.RefTempSettingButton = new System.Windows.Forms.Button();
            this.RefTempExportButton = new System.Windows.Forms.Button();
            this.RefTempGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.MainDialogMenuStrip.SuspendLayout();
            this.FooterPanel.SuspendLayout();
            this.HeaderPanel.SuspendLayout();
            this.ContentsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainDialogMenuStrip
            // 
            this.MainDialogMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem1,
            this.SeriesToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.MainDialogMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MainDialogMenuStrip.Name = "MainDialogMenuStrip";
            this.MainDialogMenuStrip.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.MainDialogMenuStrip.Size = new System.Drawing.Size(514, 24);
            this.MainDialogMenuStrip.TabIndex = 6;
            this.MainDialogMenuStrip.Text = "menuStrip1";
            // 
            // FileToolStripMenuItem1
            // 
            this.FileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EnvironmentSettingToolStripMenuItem,
            this.FileToolStripSeparator2,
            this.ExitToolStripMenuItem});
            this.FileToolStripMenuItem1.Name = "FileToolStripMenuItem1";
            this.FileToolStripMenuItem1.Size = new System.Drawing.Size(70, 20);
            this.FileToolStripMenuItem1.Text = "ファイル (&F)";
            // 
            // EnvironmentSettingToolStripMenuItem
            // 
            this.EnvironmentSettingToolStripMenuItem.Name = "EnvironmentSettingToolStripMenuItem";
            this.EnvironmentSettingToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.EnvironmentSettingToolStripMenuItem.Text = "環境設定";
            this.EnvironmentSettingToolStripMenuItem.Click += new System.EventHandler(this.EnvironmentSettingToolStripMenuItem_Click);
            // 
            // FileToolStripSeparator2
            // 
            this.FileToolStripSeparator2.Name = "FileToolStripSeparator2";
            this.FileToolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ExitToolStripMenuItem.Text = "終了 (&X)";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // SeriesToolStripMenuItem
            // 
            this.SeriesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SeriesToolStripSeparator,
            this.SeriesManagementToolStripMenuItem});
            this.SeriesToolStripMenuItem.Name = "SeriesToolStripMenuItem";
            this.SeriesToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.SeriesToolStripMenuItem.Text = "系統選択 (&S)";
            // 
            // SeriesToolStripSeparator
            // 
            this.SeriesToolStripSeparator.Name = "SeriesToolStripSeparator";
            this.SeriesToolStripSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // SeriesManagementToolStripMenuItem
            // 
            this.SeriesManagementToolStripMenuItem.Name = "SeriesManagementToolStripMenuItem";
            this.SeriesManagementToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.SeriesManagementToolStripMenuItem.Text = "系統管理";
            this.SeriesManagementToolStripMenuItem.Click += new System.EventHandler(this.SeriesManagementToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.HelpToolStripMenuItem.Text = "ヘルプ (&H)";
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.AboutToolStripMenuItem.Text = "バージョン情報";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.CopyrightLabel);
            this.FooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FooterPanel.Location = new System.Drawing.Point(0, 470);
            this.FooterPanel.Margin = new System.Windows.Forms.Padding(2);
            this.FooterPanel.Name = "FooterPanel";
            this.FooterPanel.Size = new System.Drawing.Size(514, 22);
            this.FooterPanel.TabIndex = 8;
            // 
            // CopyrightLabel
            // 
            this.CopyrightLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CopyrightLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.CopyrightLabel.Location = new System.Drawing.Point(0, 0);
            this.CopyrightLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.CopyrightLabel.Name = "CopyrightLabel";
            this.CopyrightLabel.Size = new System.Drawing.Size(514, 22);
            this.CopyrightLabel.TabIndex = 1;
            this.CopyrightLabel.Text = "COPYRIGHT (C) 2016(2026) SAMPLE COMPANY CORPORATION ALL RIGHTS RESERVED";
            this.CopyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.Controls.Add(this.TitleLabel);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 24);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(514, 40);
            this.HeaderPanel.TabIndex = 9;
            // 
            // TitleLabel
            // 
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TitleLabel.ForeColor = System.Drawing.Color.Navy;
            this.TitleLabel.Location = new System.Drawing.Point(0, 0);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.TitleLabel.Size = new System.Drawing.Size(514, 40);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "空調冷熱総合管理システム 帳票ツール";
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.SeriesSettingButton);
            this.ContentsPanel.Controls.Add(this.CsvImportButton);
            this.ContentsPanel.Controls.Add(this.OptionGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.EquipDataExportLabel);
            this.ContentsPanel.Controls.Add(this.RefTempSettingLabel);
            this.ContentsPanel.Controls.Add(this.RefTempExportLabel);
            this.ContentsPanel.Controls.Add(this.EquipDataSettingLabel);
            this.ContentsPanel.Controls.Add(this.EquipDataSettingButton);
            this.ContentsPanel.Controls.Add(this.EquipDataExportButton);
            this.ContentsPanel.Controls.Add(this.EquipDataGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.RefTempSettingButton);
            this.ContentsPanel.Controls.Add(this.RefTempExportButton);
            this.ContentsPanel.Controls.Add(this.RefTempGroupTitleControl);
            this.ContentsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentsPanel.Location = new System.Drawing.Point(0, 64);
            this.ContentsPanel.Name = "ContentsPanel";
            this.ContentsPanel.Size = new System.Drawing.Size(514, 406);
            this.ContentsPanel.TabIndex = 10;
            // 
            // SeriesSettingButton
            // 
            this.SeriesSettingButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SeriesSettingButton.Location = new System.Drawing.Point(275, 340);
            this.SeriesSettingButton.Name = "SeriesSettingButton";
            this.SeriesSettingButton.Size = new System.Drawing.Size(180, 40);
            this.SeriesSettingButton.TabIndex = 6;
            this.SeriesSettingButton.Text = "系統設定";
            this.SeriesSettingButton.UseVisualStyleBackColor = true;
            this.SeriesSettingButton.Click += new System.EventHandler(this.SeriesSettingButton_Click);
            // 
            // CsvImportButton
            // 
            this.CsvImportButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CsvImportButton.Location = new System.Drawing.Point(60, 340);
            this.CsvImportButton.Name = "CsvImportButton";
            this.CsvImportButton.Size = new System.Drawing.Size(180, 40);
            this.CsvImportButton.TabIndex = 5;
            this.CsvImportButton.Text = "CSVファイル取込";
            this.CsvImportButton.UseVisualStyleBackColor = true;
            this.CsvImportButton.Click += new System.EventHandler(this.CsvImportButton_Click);
            // 
            // OptionGroupTitleControl
            // 
            this.OptionGroupTitleControl.Location = new System.Drawing.Point(40, 315);
            this.OptionGroupTitleControl.Name = "OptionGroupTitleControl";
            this.OptionGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.OptionGroupTitleControl.Size = new System.Drawing.Size(435, 3);
            this.OptionGroupTitleControl.TabIndex = 0;
            this.OptionGroupTitleControl.TabStop = false;
            this.OptionGroupTitleControl.TitleText = "";
            // 
            // EquipDataExportLabel
            // 
            this.EquipDataExportLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EquipDataExportLabel.Location = new System.Drawing.Point(260, 200);
            this.EquipDataExportLabel.Margin = new System.Windows.Forms.Padding(2);
            this.EquipDataExportLabel.Name = "EquipDataExportLabel";
            this.EquipDataExportLabel.Size = new System.Drawing.Size(200, 40);
            this.EquipDataExportLabel.TabIndex = 0;
            this.EquipDataExportLabel.Text = "機器データの帳票を出力します";
            this.EquipDataExportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RefTempSettingLabel
            // 
            this.RefTempSettingLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RefTempSettingLabel.Location = new System.Drawing.Point(260, 100);
            this.RefTempSettingLabel.Margin = new System.Windows.Forms.Padding(2);
            this.RefTempSettingLabel.Name = "RefTempSettingLabel";
            this.RefTempSettingLabel.Size = new System.Drawing.Size(200, 40);
            this.RefTempSettingLabel.TabIndex = 0;
            this.RefTempSettingLabel.Text = "庫内温度帳票の設定をします";
            this.RefTempSettingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RefTempExportLabel
            // 
            this.RefTempExportLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RefTempExportLabel.Location = new System.Drawing.Point(260, 50);
            this.RefTempExportLabel.Margin = new System.Windows.Forms.Padding(2);
            this.RefTempExportLabel.Name = "RefTempExportLabel";
            this.RefTempExportLabel.Size = new System.Drawing.Size(200, 40);
            this.RefTempExportLabel.TabIndex = 0;
            this.RefTempExportLabel.Text = "庫内温度の帳票を出力します";
            this.RefTempExportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EquipDataSettingLabel
            // 
            this.EquipDataSettingLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EquipDataSettingLabel.Location = new System.Drawing.Point(260, 250);
            this.EquipDataSettingLabel.Margin = new System.Windows.Forms.Padding(2);
            this.EquipDataSettingLabel.Name = "EquipDataSettingLabel";
            this.EquipDataSettingLabel.Size = new System.Drawing.Size(200, 40);
            this.EquipDataSettingLabel.TabIndex = 0;
            this.EquipDataSettingLabel.Text = "機器データ帳票の設定をします";
            this.EquipDataSettingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EquipDataSettingButton
            // 
            this.EquipDataSettingButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EquipDataSettingButton.Location = new System.Drawing.Point(60, 250);
            this.EquipDataSettingButton.Name = "EquipDataSettingButton";
            this.EquipDataSettingButton.Size = new System.Drawing.Size(180, 40);
            this.EquipDataSettingButton.TabIndex = 4;
            this.EquipDataSettingButton.Text = "帳票設定";
            this.EquipDataSettingButton.UseVisualStyleBackColor = true;
            this.EquipDataSettingButton.Click += new System.EventHandler(this.EquipDataSettingButton_Click);
            // 
            // EquipDataExportButton
            // 
            this.EquipDataExportButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EquipDataExportButton.Location = new System.Drawing.Point(60, 200);
            this.EquipDataExportButton.Name = "EquipDataExportButton";
            this.EquipDataExportButton.Size = new System.Drawing.Size(180, 40);
            this.EquipDataExportButton.TabIndex = 3;
            this.EquipDataExportButton.Text = "帳票出力";
            this.EquipDataExportButton.UseVisualStyleBackColor = true;
            this.EquipDataExportButton.Click += new System.EventHandler(this.EquipDataExportButton_Click);
            // 
            // EquipDataGroupTitleControl
            // 
            this.EquipDataGroupTitleControl.Location = new System.Drawing.Point(40, 165);
            this.EquipDataGroupTitleControl.Name = "EquipDataGroupTitleControl";
            this.EquipDataGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.EquipDataGroupTitleControl.Size = new System.Drawing.Size(435, 24);
            this.EquipDataGroupTitleControl.TabIndex = 0;
            this.EquipDataGroupTitleControl.TabStop = false;
            this.EquipDataGroupTitleControl.TitleText = "機器データ帳票";
            // 
            // RefTempSettingButton
            // 
            this.RefTempSettingButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RefTempSettingButton.Location = new System.Drawing.Point(60, 100);
            this.RefTempSettingButton.Name = "RefTempSettingButton";
            this.RefTempSettingButton.Size = new System.Drawing.Size(180, 40);
            this.RefTempSettingButton.TabIndex = 2;
            this.RefTempSettingButton.Text = "帳票設定";
            this.RefTempSettingButton.UseVisualStyleBackColor = true;
            this.RefTempSettingButton.Click += new System.EventHandler(this.RefTempSettingButton_Click);
            // 
            // RefTempExportButton
            // 
            this.RefTempExportButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RefTempExportButton.Location = new System.Drawing.Point(60, 50);
            this.RefTempExportButton.Name = "RefTempExportButton";
            this.RefTempExportButton.Size = new System.Drawing.Size(180, 40);
            this.RefTempExportButton.TabIndex = 1;
            this.RefTempExportButton.Text = "帳票出力";
            this.RefTempExportButton.UseVisualStyleBackColor = true;
            this.RefTempExportButton.Click += new System.EventHandler(this.RefTempExportButton_Click);
            // 
            // RefTempGroupTitleControl
            // 
            this.RefTempGroupTitleControl.Location = new System.Drawing.Point(40, 15);
            this.RefTempGroupTitleControl.Name = "RefTempGroupTitleControl";
            this.RefTempGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.RefTempGroupTitleControl.Size = new System.Drawing.Size(435, 24);
            this.RefTempGroupTitleControl.TabIndex = 0;
            this.RefTempGroupTitleControl.TabStop = false;
            this.RefTempGroupTitleControl.TitleText = "庫内温度帳票";
            // 
            // MainMenuDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 492);
            this.Controls.Add(this.ContentsPanel);
            this.Controls.Add(this.HeaderPanel);
            this.Controls.Add(this.FooterPanel);
            this.Controls.Add(this.MainDialogMenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainMenuDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "サンプル社 空調冷熱総合管理システム 帳票ツール AE-CZJ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainMenuDialog_FormClosing);
            this.Load += new System.EventHandler(this.MainMenuDialog_Load);
            this.Shown += new System.EventHandler(this.MainMenuDialog_Shown);
            this.MainDialogMenuStrip.ResumeLayout(false);
            this.MainDialogMenuStrip.PerformLayout();
            this.FooterPanel.ResumeLayout(false);
            this.HeaderPanel.ResumeLayout(false);
            this.ContentsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
