/*
 * Edits the folder where imported CSV files are saved, a value held in the shared
 * `ReportToolSetting.GetInstance().Environment.CsvRootPath`. Load copies the current path into the
 * text box, and the browse button can replace it with a folder picked from a dialog.
 * `AcceptValidation` requires non-blank text, and `SetResult` stores the trimmed text back into
 * the shared settings.
 */
using System;
using System.Windows.Forms;
using ReportTool.Enums;
using ReportTool.Settings;

namespace ReportTool.Dialogs
{
    /// <summary>
    /// 環境設定ダイアログです。取り込んだCSVファイルの保存先フォルダを設定します。
    /// </summary>
    public class EnvironmentSettingDialog : AbstractDialog
    {
        #region コンストラクタ
        /// <summary>
        /// 環境設定ダイアログを作成する
        /// </summary>
        public EnvironmentSettingDialog()
        {
            // The dialog holds no settings of its own. Each use reads them through
            // `ReportToolSetting.GetInstance()`.
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// EnvironmentSettingDialogが読み込まれるときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void EnvironmentSettingDialog_Load(object sender, EventArgs e)
        {
            // A null `CsvRootPath` shows as an empty text box, because setting `TextBox.Text` to
            // null yields "".
            this.CsvRootPathTextBox.Text = ReportToolSetting.GetInstance().Environment.CsvRootPath;
        }
        /// <summary>
        /// 参照ボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void CsvRootPathBrowseButton_Click(object sender, EventArgs e)
        {
            // The `using` block disposes the folder dialog after each browse.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "CSVファイル保存先を選択してください。";
                // The picker starts at whatever is currently typed, even if that folder does not
                // exist.
                dialog.SelectedPath = this.CsvRootPathTextBox.Text;
                // Cancelling the picker leaves the typed path unchanged.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.CsvRootPathTextBox.Text = dialog.SelectedPath;
                }
            }
        }
        #endregion

        #region トリガーイベント
        /// <summary>
        /// 確定ボタンが押されたときのバリデーションチェック
        /// </summary>
        /// <returns>true:正常/false:異常</returns>
        protected override bool AcceptValidation()
        {
            this.errorProvider1.Clear();
            // Trimming first makes a spaces-only entry count as empty. For example, "   " becomes
            // "" and is rejected.
            if (string.IsNullOrEmpty(this.CsvRootPathTextBox.Text.Trim()))
            {
                // The error mark is attached to the label rather than to the text box.
                this.errorProvider1.SetError(this.CsvRootPathLabel, MessageEnum.E_InputRequire.GetMessage());
                return false;
            }
            return true;
        }
        /// <summary>
        /// 入力内容を環境設定に反映する
        /// </summary>
        protected override void SetResult()
        {
            base.SetResult();
            // The text is trimmed the same way as in `AcceptValidation`, so the stored value is
            // the one that passed the check. The folder's existence is not checked.
            ReportToolSetting.GetInstance().Environment.CsvRootPath = this.CsvRootPathTextBox.Text.Trim();
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // `components` owns `errorProvider1`, which is released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CsvRootPathLabel = new System.Windows.Forms.Label();
            this.CsvRootPathTextBox = new System.Windows.Forms.TextBox();
            this.CsvRootPathBrowseButton = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ContentsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.CsvRootPathBrowseButton);
            this.ContentsPanel.Controls.Add(this.CsvRootPathTextBox);
            this.ContentsPanel.Controls.Add(this.CsvRootPathLabel);
            this.ContentsPanel.Size = new System.Drawing.Size(514, 76);
            // 
            // CsvRootPathLabel
            // 
            this.CsvRootPathLabel.AutoSize = true;
            this.CsvRootPathLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CsvRootPathLabel.Location = new System.Drawing.Point(20, 10);
            this.CsvRootPathLabel.Name = "CsvRootPathLabel";
            this.CsvRootPathLabel.Size = new System.Drawing.Size(151, 16);
            this.CsvRootPathLabel.TabIndex = 0;
            this.CsvRootPathLabel.Text = "CSVファイル保存先";
            // 
            // CsvRootPathTextBox
            // 
            this.CsvRootPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CsvRootPathTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CsvRootPathTextBox.Location = new System.Drawing.Point(20, 38);
            this.CsvRootPathTextBox.Name = "CsvRootPathTextBox";
            this.CsvRootPathTextBox.Size = new System.Drawing.Size(384, 23);
            this.CsvRootPathTextBox.TabIndex = 1;
            // 
            // CsvRootPathBrowseButton
            // 
            this.CsvRootPathBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CsvRootPathBrowseButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CsvRootPathBrowseButton.Location = new System.Drawing.Point(414, 33);
            this.CsvRootPathBrowseButton.Name = "CsvRootPathBrowseButton";
            this.CsvRootPathBrowseButton.Size = new System.Drawing.Size(80, 34);
            this.CsvRootPathBrowseButton.TabIndex = 2;
            this.CsvRootPathBrowseButton.Text = "参照...";
            this.CsvRootPathBrowseButton.UseVisualStyleBackColor = true;
            this.CsvRootPathBrowseButton.Click += new System.EventHandler(this.CsvRootPathBrowseButton_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // EnvironmentSettingDialog
            // 
            this.AcceptButtonVisible = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(524, 170);
            this.Name = "EnvironmentSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TitleText = "環境設定";
            this.Load += new System.EventHandler(this.EnvironmentSettingDialog_Load);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Windows フォーム デザイナで使用するコントロール
        private System.Windows.Forms.Label CsvRootPathLabel;
        private System.Windows.Forms.TextBox CsvRootPathTextBox;
        private System.Windows.Forms.Button CsvRootPathBrowseButton;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        #endregion
    }
}
