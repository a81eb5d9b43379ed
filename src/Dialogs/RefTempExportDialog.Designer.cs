namespace ReportTool.Dialogs
{
    partial class RefTempExportDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RefTempExportDialog));
            this.DescriptionPanel = new System.Windows.Forms.Panel();
            this.Description2Label = new System.Windows.Forms.Label();
            this.Description1Label = new System.Windows.Forms.Label();
            this.ReportTypeGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ReportTypeTabControl = new System.Windows.Forms.TabControl();
            this.HourlyTabPage = new System.Windows.Forms.TabPage();
            this.HourlyPanel = new System.Windows.Forms.Panel();
            this.HourlyExportSettingControl = new ReportTool.Controls.Templates.ExportSettingControl();
            this.DailyTabPage = new System.Windows.Forms.TabPage();
            this.DailyPanel = new System.Windows.Forms.Panel();
            this.DailyExportSettingControl = new ReportTool.Controls.Templates.ExportSettingControl();
            this.MonthlyTabPage = new System.Windows.Forms.TabPage();
            this.MonthlyPanel = new System.Windows.Forms.Panel();
            this.MonthlyExportSettingControl = new ReportTool.Controls.Templates.ExportSettingControl();
            this.DailyBunchTabPage = new System.Windows.Forms.TabPage();
            this.DailyBunchPanel = new System.Windows.Forms.Panel();
            this.DailyBunchExportSettingControl = new ReportTool.Controls.Templates.ExportSettingControl();
            this.ReportTypeTabErrorProvider = new ReportTool.CustomControls.TabErrorProvider();
            this.ContentsPanel.SuspendLayout();
            this.DescriptionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.ReportTypeTabControl.SuspendLayout();
            this.HourlyTabPage.SuspendLayout();
            this.HourlyPanel.SuspendLayout();
            this.DailyTabPage.SuspendLayout();
            this.DailyPanel.SuspendLayout();
            this.MonthlyTabPage.SuspendLayout();
            this.MonthlyPanel.SuspendLayout();
            this.DailyBunchTabPage.SuspendLayout();
            this.DailyBunchPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.ReportTypeTabControl);
            this.ContentsPanel.Controls.Add(this.ReportTypeGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.DescriptionPanel);
            this.ContentsPanel.Size = new System.Drawing.Size(574, 197);
            // 
            // DescriptionPanel
            // 
            this.DescriptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DescriptionPanel.Controls.Add(this.Description2Label);
            this.DescriptionPanel.Controls.Add(this.Description1Label);
            this.DescriptionPanel.Location = new System.Drawing.Point(10, 10);
            this.DescriptionPanel.Name = "DescriptionPanel";
            this.DescriptionPanel.Size = new System.Drawing.Size(550, 40);
            this.DescriptionPanel.TabIndex = 2;
            // 
            // Description2Label
            // 
            this.Description2Label.AutoSize = true;
            this.Description2Label.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Description2Label.Location = new System.Drawing.Point(5, 22);
            this.Description2Label.Margin = new System.Windows.Forms.Padding(3);
            this.Description2Label.Name = "Description2Label";
            this.Description2Label.Size = new System.Drawing.Size(426, 13);
            this.Description2Label.TabIndex = 0;
            this.Description2Label.Text = "庫内温度帳票を出力するためには、予め庫内温度帳票の帳票設定が必要です。";
            // 
            // Description1Label
            // 
            this.Description1Label.AutoSize = true;
            this.Description1Label.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Description1Label.Location = new System.Drawing.Point(5, 5);
            this.Description1Label.Margin = new System.Windows.Forms.Padding(3);
            this.Description1Label.Name = "Description1Label";
            this.Description1Label.Size = new System.Drawing.Size(249, 13);
            this.Description1Label.TabIndex = 0;
            this.Description1Label.Text = "庫内温度帳票の帳票種別を選択してください。";
            // 
            // ReportTypeGroupTitleControl
            // 
            this.ReportTypeGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReportTypeGroupTitleControl.Location = new System.Drawing.Point(10, 60);
            this.ReportTypeGroupTitleControl.Name = "ReportTypeGroupTitleControl";
            this.ReportTypeGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.ReportTypeGroupTitleControl.Size = new System.Drawing.Size(550, 24);
            this.ReportTypeGroupTitleControl.TabIndex = 6;
            this.ReportTypeGroupTitleControl.TabStop = false;
            this.ReportTypeGroupTitleControl.TitleText = "帳票種別";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // ReportTypeTabControl
            // 
            this.ReportTypeTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReportTypeTabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.ReportTypeTabControl.Controls.Add(this.HourlyTabPage);
            this.ReportTypeTabControl.Controls.Add(this.DailyTabPage);
            this.ReportTypeTabControl.Controls.Add(this.MonthlyTabPage);
            this.ReportTypeTabControl.Controls.Add(this.DailyBunchTabPage);
            this.ReportTypeTabControl.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.ReportTypeTabControl.ItemSize = new System.Drawing.Size(75, 25);
            this.ReportTypeTabControl.Location = new System.Drawing.Point(10, 90);
            this.ReportTypeTabControl.Name = "ReportTypeTabControl";
            this.ReportTypeTabControl.SelectedIndex = 0;
            this.ReportTypeTabControl.Size = new System.Drawing.Size(550, 90);
            this.ReportTypeTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ReportTypeTabControl.TabIndex = 8;
            // 
            // HourlyTabPage
            // 
            this.HourlyTabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HourlyTabPage.Controls.Add(this.HourlyPanel);
            this.HourlyTabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.HourlyTabPage.Location = new System.Drawing.Point(4, 29);
            this.HourlyTabPage.Name = "HourlyTabPage";
            this.HourlyTabPage.Size = new System.Drawing.Size(542, 57);
            this.HourlyTabPage.TabIndex = 1;
            this.HourlyTabPage.Text = "時間別";
            this.HourlyTabPage.UseVisualStyleBackColor = true;
            // 
            // HourlyPanel
            // 
            this.HourlyPanel.Controls.Add(this.HourlyExportSettingControl);
            this.HourlyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HourlyPanel.Location = new System.Drawing.Point(0, 0);
            this.HourlyPanel.Name = "HourlyPanel";
            this.HourlyPanel.Size = new System.Drawing.Size(540, 55);
            this.HourlyPanel.TabIndex = 4;
            // 
            // HourlyExportSettingControl
            // 
            this.HourlyExportSettingControl.ErrorProvider = this.errorProvider1;
            this.HourlyExportSettingControl.Location = new System.Drawing.Point(10, 10);
            this.HourlyExportSettingControl.Margin = new System.Windows.Forms.Padding(4);
            this.HourlyExportSettingControl.ModelType = ReportTool.Enums.ModelTypeEnum.None;
            this.HourlyExportSettingControl.Name = "HourlyExportSettingControl";
            this.HourlyExportSettingControl.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.HourlyExportSettingControl.ReportForm = ReportTool.Enums.ReportFormEnum.RefTemp;
            this.HourlyExportSettingControl.ReportType = ReportTool.Enums.ReportTypeEnum.Hourly;
            this.HourlyExportSettingControl.SheetType = ReportTool.Enums.SheetTypeEnum.None;
            this.HourlyExportSettingControl.Size = new System.Drawing.Size(520, 33);
            this.HourlyExportSettingControl.TabIndex = 0;
            // 
            // DailyTabPage
            // 
            this.DailyTabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DailyTabPage.Controls.Add(this.DailyPanel);
            this.DailyTabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.DailyTabPage.Location = new System.Drawing.Point(4, 29);
            this.DailyTabPage.Name = "DailyTabPage";
            this.DailyTabPage.Size = new System.Drawing.Size(592, 57);
            this.DailyTabPage.TabIndex = 2;
            this.DailyTabPage.Text = "日別";
            this.DailyTabPage.UseVisualStyleBackColor = true;
            // 
            // DailyPanel
            // 
            this.DailyPanel.Controls.Add(this.DailyExportSettingControl);
            this.DailyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DailyPanel.Location = new System.Drawing.Point(0, 0);
            this.DailyPanel.Name = "DailyPanel";
            this.DailyPanel.Size = new System.Drawing.Size(590, 55);
            this.DailyPanel.TabIndex = 4;
            // 
            // DailyExportSettingControl
            // 
            this.DailyExportSettingControl.ErrorProvider = this.errorProvider1;
            this.DailyExportSettingControl.Location = new System.Drawing.Point(10, 10);
            this.DailyExportSettingControl.Margin = new System.Windows.Forms.Padding(4);
            this.DailyExportSettingControl.ModelType = ReportTool.Enums.ModelTypeEnum.None;
            this.DailyExportSettingControl.Name = "DailyExportSettingControl";
            this.DailyExportSettingControl.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.DailyExportSettingControl.ReportForm = ReportTool.Enums.ReportFormEnum.RefTemp;
            this.DailyExportSettingControl.ReportType = ReportTool.Enums.ReportTypeEnum.Daily;
            this.DailyExportSettingControl.SheetType = ReportTool.Enums.SheetTypeEnum.None;
            this.DailyExportSettingControl.Size = new System.Drawing.Size(520, 33);
            this.DailyExportSettingControl.TabIndex = 1;
            // 
            // MonthlyTabPage
            // 
            this.MonthlyTabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MonthlyTabPage.Controls.Add(this.MonthlyPanel);
            this.MonthlyTabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.MonthlyTabPage.Location = new System.Drawing.Point(4, 29);
            this.MonthlyTabPage.Name = "MonthlyTabPage";
            this.MonthlyTabPage.Size = new System.Drawing.Size(592, 57);
            this.MonthlyTabPage.TabIndex = 3;
            this.MonthlyTabPage.Text = "月別";
            this.MonthlyTabPage.UseVisualStyleBackColor = true;
            // 
            // MonthlyPanel
            // 
            this.MonthlyPanel.Controls.Add(this.MonthlyExportSettingControl);
            this.MonthlyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MonthlyPanel.Location = new System.Drawing.Point(0, 0);
            this.MonthlyPanel.Name = "MonthlyPanel";
            this.MonthlyPanel.Size = new System.Drawing.Size(590, 55);
            this.MonthlyPanel.TabIndex = 4;
            // 
            // MonthlyExportSettingControl
            // 
            this.MonthlyExportSettingControl.ErrorProvider = this.errorProvider1;
            this.MonthlyExportSettingControl.Location = new System.Drawing.Point(10, 10);
            this.MonthlyExportSettingControl.Margin = new System.Windows.Forms.Padding(4);
            this.MonthlyExportSettingControl.ModelType = ReportTool.Enums.ModelTypeEnum.None;
            this.MonthlyExportSettingControl.Name = "MonthlyExportSettingControl";
            this.MonthlyExportSettingControl.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.MonthlyExportSettingControl.ReportForm = ReportTool.Enums.ReportFormEnum.RefTemp;
            this.MonthlyExportSettingControl.ReportType = ReportTool.Enums.ReportTypeEnum.Monthly;
            this.MonthlyExportSettingControl.SheetType = ReportTool.Enums.SheetTypeEnum.None;
            this.MonthlyExportSettingControl.Size = new System.Drawing.Size(520, 33);
            this.MonthlyExportSettingControl.TabIndex = 2;
            // 
            // DailyBunchTabPage
            // 
            this.DailyBunchTabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DailyBunchTabPage.Controls.Add(this.DailyBunchPanel);
            this.DailyBunchTabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.DailyBunchTabPage.Location = new System.Drawing.Point(4, 29);
            this.DailyBunchTabPage.Name = "DailyBunchTabPage";
            this.DailyBunchTabPage.Size = new System.Drawing.Size(542, 57);
            this.DailyBunchTabPage.TabIndex = 4;
            this.DailyBunchTabPage.Text = "日別一括";
            this.DailyBunchTabPage.UseVisualStyleBackColor = true;
            // 
            // DailyBunchPanel
            // 
            this.DailyBunchPanel.Controls.Add(this.DailyBunchExportSettingControl);
            this.DailyBunchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DailyBunchPanel.Location = new System.Drawing.Point(0, 0);
            this.DailyBunchPanel.Name = "DailyBunchPanel";
            this.DailyBunchPanel.Size = new System.Drawing.Size(540, 55);
            this.DailyBunchPanel.TabIndex = 4;
            // 
            // DailyBunchExportSettingControl
            // 
            this.DailyBunchExportSettingControl.ErrorProvider = this.errorProvider1;
            this.DailyBunchExportSettingControl.Location = new System.Drawing.Point(10, 10);
            this.DailyBunchExportSettingControl.ModelType = ReportTool.Enums.ModelTypeEnum.None;
            this.DailyBunchExportSettingControl.Name = "DailyBunchExportSettingControl";
            this.DailyBunchExportSettingControl.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.DailyBunchExportSettingControl.ReportForm = ReportTool.Enums.ReportFormEnum.RefTemp;
            this.DailyBunchExportSettingControl.ReportType = ReportTool.Enums.ReportTypeEnum.DailyBunch;
            this.DailyBunchExportSettingControl.SheetType = ReportTool.Enums.SheetTypeEnum.None;
            this.DailyBunchExportSettingControl.Size = new System.Drawing.Size(520, 33);
            this.DailyBunchExportSettingControl.TabIndex = 3;
            // 
            // ReportTypeTabErrorProvider
            // 
            this.ReportTypeTabErrorProvider.BlinkRate = 250;
            this.ReportTypeTabErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.ReportTypeTabErrorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("ReportTypeTabErrorProvider.Icon")));
            this.ReportTypeTabErrorProvider.TargetControl = this.ReportTypeTabControl;
            // 
            // RefTempExportDialog
            // 
            this.AcceptButtonVisible = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(584, 291);
            this.Name = "RefTempExportDialog";
            this.TitleText = "庫内温度 帳票出力";
            this.Load += new System.EventHandler(this.RefTempExportDialog_Load);
            this.ContentsPanel.ResumeLayout(false);
            this.DescriptionPanel.ResumeLayout(false);
            this.DescriptionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ReportTypeTabControl.ResumeLayout(false);
            this.HourlyTabPage.ResumeLayout(false);
            this.HourlyPanel.ResumeLayout(false);
            this.DailyTabPage.ResumeLayout(false);
            this.DailyPanel.ResumeLayout(false);
            this.MonthlyTabPage.ResumeLayout(false);
            this.MonthlyPanel.ResumeLayout(false);
            this.DailyBunchTabPage.ResumeLayout(false);
            this.DailyBunchPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel DescriptionPanel;
        private System.Windows.Forms.Label Description2Label;
        private System.Windows.Forms.Label Description1Label;
        private ReportTool.Controls.GroupTitleControl ReportTypeGroupTitleControl;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TabControl ReportTypeTabControl;
        private System.Windows.Forms.TabPage HourlyTabPage;
        private System.Windows.Forms.Panel HourlyPanel;
        private ReportTool.Controls.Templates.ExportSettingControl HourlyExportSettingControl;
        private System.Windows.Forms.TabPage DailyTabPage;
        private System.Windows.Forms.Panel DailyPanel;
        private ReportTool.Controls.Templates.ExportSettingControl DailyExportSettingControl;
        private System.Windows.Forms.TabPage MonthlyTabPage;
        private System.Windows.Forms.Panel MonthlyPanel;
        private ReportTool.Controls.Templates.ExportSettingControl MonthlyExportSettingControl;
        private System.Windows.Forms.TabPage DailyBunchTabPage;
        private System.Windows.Forms.Panel DailyBunchPanel;
        private ReportTool.Controls.Templates.ExportSettingControl DailyBunchExportSettingControl;
        private ReportTool.CustomControls.TabErrorProvider ReportTypeTabErrorProvider;
    }
}
