/*
 * Manages the list of series on a cloned copy of the settings' series list, writing it back only
 * in SetResult. Load clones each series. Add opens SeriesSettingDialog on a new series and appends
 * it only when the dialog returns OK. Edit opens the dialog on the cloned entry itself. Remove
 * asks for confirmation first. After each change, RefreshSeriesListBox rebuilds the names and
 * reselects an item.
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
    /// 系統管理ダイアログです。系統の追加、編集、削除を行います。
    /// </summary>
    public class SeriesManagementDialog : AbstractDialog
    {
        #region フィールド
        /// <summary>
        /// 編集中の系統一覧（設定の複製。確定したときだけ設定に書き戻す）
        /// </summary>
        private List<SeriesSetting> _SeriesList = new List<SeriesSetting>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 系統管理ダイアログを作成する
        /// </summary>
        public SeriesManagementDialog()
        {
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// SeriesManagementDialogが読み込まれるときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void SeriesManagementDialog_Load(object sender, EventArgs e)
        {
            // Cloning keeps edits away from the shared settings, so the settings change only if
            // SetResult runs.
            this._SeriesList = ReportToolSetting.GetInstance().SeriesList.Select(s => (SeriesSetting)s.Clone()).ToList();
            // With an empty list, index 0 is skipped by the guard in RefreshSeriesListBox.
            RefreshSeriesListBox(0);
        }
        /// <summary>
        /// 追加ボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void AddButton_Click(object sender, EventArgs e)
        {
            SeriesSetting series = new SeriesSetting();
            using (SeriesSettingDialog dialog = new SeriesSettingDialog(series))
            {
                // On any result other than OK the new series is dropped and never reaches the
                // list.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
            }
            AddSeries(series);
        }
        /// <summary>
        /// 編集ボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void EditButton_Click(object sender, EventArgs e)
        {
            int index = this.SeriesListBox.SelectedIndex;
            if (index < 0) return;
            // The dialog gets the working-list entry itself, not a copy, so its changes land in
            // _SeriesList.
            using (SeriesSettingDialog dialog = new SeriesSettingDialog(this._SeriesList[index]))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
            }
            // Rebuilding shows a changed name, and the same index stays selected.
            RefreshSeriesListBox(index);
        }
        /// <summary>
        /// 削除ボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            int index = this.SeriesListBox.SelectedIndex;
            if (index < 0) return;
            if (MessageUtility.Show(MessageEnum.Q_RemoveSelectionConfirm) != DialogResult.Yes) return;
            RemoveSeries(index);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 系統を一覧に追加して選択する
        /// </summary>
        /// <param name="series">系統設定</param>
        private void AddSeries(SeriesSetting series)
        {
            this._SeriesList.Add(series);
            RefreshSeriesListBox(this._SeriesList.Count - 1);
        }
        /// <summary>
        /// 系統を一覧から削除する
        /// </summary>
        /// <param name="index">位置</param>
        private void RemoveSeries(int index)
        {
            this._SeriesList.RemoveAt(index);
            // Math.Min selects the item that moved into the freed slot, or the new last item. With
            // 3 series, removing index 2 selects min(2, 1) = 1; removing the only series gives -1,
            // which clears the selection.
            RefreshSeriesListBox(Math.Min(index, this._SeriesList.Count - 1));
        }
        /// <summary>
        /// 系統の一覧表示を更新する
        /// </summary>
        /// <param name="selectedIndex">選択する位置</param>
        private void RefreshSeriesListBox(int selectedIndex)
        {
            this.SeriesListBox.BeginUpdate();
            this.SeriesListBox.Items.Clear();
            foreach (SeriesSetting series in this._SeriesList)
            {
                this.SeriesListBox.Items.Add(series.Name);
            }
            this.SeriesListBox.EndUpdate();
            // Skips selection when the index is past the end, as with index 0 on an empty list.
            if (selectedIndex < this._SeriesList.Count) this.SeriesListBox.SelectedIndex = selectedIndex;
        }
        #endregion

        #region トリガーイベント
        /// <summary>
        /// 編集した系統一覧を設定に書き戻す
        /// </summary>
        protected override void SetResult()
        {
            base.SetResult();
            // Clear and AddRange refill the settings' own list object, so any code holding that
            // reference sees the new contents.
            List<SeriesSetting> seriesList = ReportToolSetting.GetInstance().SeriesList;
            seriesList.Clear();
            seriesList.AddRange(this._SeriesList);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SeriesListBox = new System.Windows.Forms.ListBox();
            this.AddButton = new System.Windows.Forms.Button();
            this.EditButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.ContentsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.RemoveButton);
            this.ContentsPanel.Controls.Add(this.EditButton);
            this.ContentsPanel.Controls.Add(this.AddButton);
            this.ContentsPanel.Controls.Add(this.SeriesListBox);
            this.ContentsPanel.Size = new System.Drawing.Size(414, 236);
            // 
            // SeriesListBox
            // 
            this.SeriesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SeriesListBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SeriesListBox.IntegralHeight = false;
            this.SeriesListBox.Location = new System.Drawing.Point(20, 10);
            this.SeriesListBox.Name = "SeriesListBox";
            this.SeriesListBox.Size = new System.Drawing.Size(264, 216);
            this.SeriesListBox.TabIndex = 0;
            // 
            // AddButton
            // 
            this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AddButton.Location = new System.Drawing.Point(294, 10);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(100, 34);
            this.AddButton.TabIndex = 1;
            this.AddButton.Text = "追加";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // EditButton
            // 
            this.EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EditButton.Location = new System.Drawing.Point(294, 54);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(100, 34);
            this.EditButton.TabIndex = 2;
            this.EditButton.Text = "編集";
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // RemoveButton
            // 
            this.RemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RemoveButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RemoveButton.Location = new System.Drawing.Point(294, 98);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(100, 34);
            this.RemoveButton.TabIndex = 3;
            this.RemoveButton.Text = "削除";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // SeriesManagementDialog
            // 
            this.AcceptButtonVisible = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(424, 330);
            this.Name = "SeriesManagementDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TitleText = "系統管理";
            this.Load += new System.EventHandler(this.SeriesManagementDialog_Load);
            this.ContentsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Windows フォーム デザイナで使用するコントロール
        private System.Windows.Forms.ListBox SeriesListBox;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button EditButton;
        private System.Windows.Forms.Button RemoveButton;
        #endregion
    }
}
