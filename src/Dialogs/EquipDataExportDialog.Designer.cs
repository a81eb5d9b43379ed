namespace ReportTool.Dialogs
{
    partial class EquipDataExportDialog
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
            this.Description1Label = new System.Windows.Forms.Label();
            this.Description2Label = new System.Windows.Forms.Label();
            this.SheetTypeGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.DataRadioButton = new System.Windows.Forms.RadioButton();
            this.InspectionRadioButton = new System.Windows.Forms.RadioButton();
            this.ReportTypeGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.ReportTypeTabControl = new System.Windows.Forms.TabControl();
            this.DailyTabPage = new System.Windows.Forms.TabPage();
            this.MonthlyTabPage = new System.Windows.Forms.TabPage();
            this.YearlyTabPage = new System.Windows.Forms.TabPage();
            this.DataDailyExportSettingControl = new ReportTool.Controls.Templates.ExportSettingControl();
            this.DataMonthlyExportSettingControl = new ReportTool.Controls.Templates.ExportSettingControl();
            this.DataYearlyExportSettingControl = new ReportTool.Controls.Templates.ExportSettingControl();
            this.InspectionDailyExportSettingControl = new ReportTool.Controls.Templates.ExportSettingControl();
            this.InspectionMonthlyExportSettingControl = new ReportTool.Controls.Templates.ExportSettingControl();
            this.InspectionYearlyExportSettingControl = new ReportTool.Controls.Templates.ExportSettingControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ContentsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.ReportTypeTabControl.SuspendLayout();
            this.DailyTabPage.SuspendLayout();
            this.MonthlyTabPage.SuspendLayout();
            this.YearlyTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.Description1Label);
            this.ContentsPanel.Controls.Add(this.Description2Label);
            this.ContentsPanel.Controls.Add(this.SheetTypeGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.DataRadioButton);
            this.ContentsPanel.Controls.Add(this.InspectionRadioButton);
            this.ContentsPanel.Controls.Add(this.ReportTypeGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.ReportTypeTabControl);
            this.ContentsPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ContentsPanel.Size = new System.Drawing.Size(574, 255);
            // 
            // Description1Label
            // 
            this.Description1Label.AutoSize = true;
            this.Description1Label.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Description1Label.Location = new System.Drawing.Point(15, 15);
            this.Description1Label.Name = "Description1Label";
            this.Description1Label.Size = new System.Drawing.Size(330, 13);
            this.Description1Label.Text = "機器データ帳票のシート種別と帳票種別を選択してください。";
            // 
            // Description2Label
            // 
            this.Description2Label.AutoSize = true;
            this.Description2Label.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Description2Label.Location = new System.Drawing.Point(15, 32);
            this.Description2Label.Name = "Description2Label";
            this.Description2Label.Size = new System.Drawing.Size(440, 13);
            this.Description2Label.Text = "機器データ帳票を出力するためには、予め機器データ帳票の帳票設定が必要です。";
            // 
            // SheetTypeGroupTitleControl
            // 
            this.SheetTypeGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SheetTypeGroupTitleControl.Location = new System.Drawing.Point(10, 60);
            this.SheetTypeGroupTitleControl.Name = "SheetTypeGroupTitleControl";
            this.SheetTypeGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.SheetTypeGroupTitleControl.Size = new System.Drawing.Size(550, 24);
            this.SheetTypeGroupTitleControl.TabIndex = 0;
            this.SheetTypeGroupTitleControl.TabStop = false;
            this.SheetTypeGroupTitleControl.TitleText = "シート種別";
            // 
            // DataRadioButton
            // 
            this.DataRadioButton.AutoSize = true;
            this.DataRadioButton.Checked = true;
            this.DataRadioButton.Location = new System.Drawing.Point(20, 92);
            this.DataRadioButton.Name = "DataRadioButton";
            this.DataRadioButton.TabIndex = 1;
            this.DataRadioButton.Text = "冷凍機 データシート";
            this.DataRadioButton.TabStop = true;
            this.DataRadioButton.CheckedChanged += new System.EventHandler(this.DataRadioButton_CheckedChanged);
            // 
            // InspectionRadioButton
            // 
            this.InspectionRadioButton.AutoSize = true;
            this.InspectionRadioButton.Location = new System.Drawing.Point(250, 92);
            this.InspectionRadioButton.Name = "InspectionRadioButton";
            this.InspectionRadioButton.TabIndex = 2;
            this.InspectionRadioButton.Text = "冷凍機 点検シート";
            // 
            // ReportTypeGroupTitleControl
            // 
            this.ReportTypeGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReportTypeGroupTitleControl.Location = new System.Drawing.Point(10, 125);
            this.ReportTypeGroupTitleControl.Name = "ReportTypeGroupTitleControl";
            this.ReportTypeGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.ReportTypeGroupTitleControl.Size = new System.Drawing.Size(550, 24);
            this.ReportTypeGroupTitleControl.TabIndex = 0;
            this.ReportTypeGroupTitleControl.TabStop = false;
            this.ReportTypeGroupTitleControl.TitleText = "帳票種別";
            // 
            // ReportTypeTabControl
            // 
            this.ReportTypeTabControl.Controls.Add(this.DailyTabPage);
            this.ReportTypeTabControl.Controls.Add(this.MonthlyTabPage);
            this.ReportTypeTabControl.Controls.Add(this.YearlyTabPage);
            this.ReportTypeTabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.ReportTypeTabControl.ItemSize = new System.Drawing.Size(75, 25);
            this.ReportTypeTabControl.Location = new System.Drawing.Point(10, 155);
            this.ReportTypeTabControl.Name = "ReportTypeTabControl";
            this.ReportTypeTabControl.Size = new System.Drawing.Size(550, 90);
            this.ReportTypeTabControl.TabIndex = 3;
            this.ReportTypeTabControl.SelectedIndex = 0;
            this.ReportTypeTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // DailyTabPage
            // 
            this.DailyTabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DailyTabPage.Controls.Add(this.DataDailyExportSettingControl);
            this.DailyTabPage.Controls.Add(this.InspectionDailyExportSettingControl);
            this.DailyTabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.DailyTabPage.Location = new System.Drawing.Point(4, 29);
            this.DailyTabPage.Name = "DailyTabPage";
            this.DailyTabPage.Size = new System.Drawing.Size(542, 57);
            this.DailyTabPage.TabIndex = 0;
            this.DailyTabPage.Text = "日別";
            this.DailyTabPage.UseVisualStyleBackColor = true;
            // 
            // MonthlyTabPage
            // 
            this.MonthlyTabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MonthlyTabPage.Controls.Add(this.DataMonthlyExportSettingControl);
            this.MonthlyTabPage.Controls.Add(this.InspectionMonthlyExportSettingControl);
            this.MonthlyTabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.MonthlyTabPage.Location = new System.Drawing.Point(4, 29);
            this.MonthlyTabPage.Name = "MonthlyTabPage";
            this.MonthlyTabPage.Size = new System.Drawing.Size(542, 57);
            this.MonthlyTabPage.TabIndex = 1;
            this.MonthlyTabPage.Text = "月別";
            this.MonthlyTabPage.UseVisualStyleBackColor = true;
            // 
            // YearlyTabPage
            // 
            this.YearlyTabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.YearlyTabPage.Controls.Add(this.DataYearlyExportSettingControl);
            this.YearlyTabPage.Controls.Add(this.InspectionYearlyExportSettingControl);
            this.YearlyTabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.YearlyTabPage.Location = new System.Drawing.Point(4, 29);
            this.YearlyTabPage.Name = "YearlyTabPage";
            this.YearlyTabPage.Size = new System.Drawing.Size(542, 57);
            this.YearlyTabPage.TabIndex = 2;
            this.YearlyTabPage.Text = "年別";
            this.YearlyTabPage.UseVisualStyleBackColor = true;
            // 
            // DataDailyExportSettingControl
            // 
            this.DataDailyExportSettingControl.ErrorProvider = this.errorProvider1;
            this.DataDailyExportSettingControl.ModelType = ReportTool.Enums.ModelTypeEnum.CU;
            this.DataDailyExportSettingControl.Location = new System.Drawing.Point(10, 10);
            this.DataDailyExportSettingControl.Name = "DataDailyExportSettingControl";
            this.DataDailyExportSettingControl.Size = new System.Drawing.Size(520, 33);
            this.DataDailyExportSettingControl.TabIndex = 0;
            this.DataDailyExportSettingControl.ReportForm = ReportTool.Enums.ReportFormEnum.EquipData;
            this.DataDailyExportSettingControl.ReportType = ReportTool.Enums.ReportTypeEnum.Daily;
            this.DataDailyExportSettingControl.SheetType = ReportTool.Enums.SheetTypeEnum.Data;
            // 
            // DataMonthlyExportSettingControl
            // 
            this.DataMonthlyExportSettingControl.ErrorProvider = this.errorProvider1;
            this.DataMonthlyExportSettingControl.ModelType = ReportTool.Enums.ModelTypeEnum.CU;
            this.DataMonthlyExportSettingControl.Location = new System.Drawing.Point(10, 10);
            this.DataMonthlyExportSettingControl.Name = "DataMonthlyExportSettingControl";
            this.DataMonthlyExportSettingControl.Size = new System.Drawing.Size(520, 33);
            this.DataMonthlyExportSettingControl.TabIndex = 0;
            this.DataMonthlyExportSettingControl.ReportForm = ReportTool.Enums.ReportFormEnum.EquipData;
            this.DataMonthlyExportSettingControl.ReportType = ReportTool.Enums.ReportTypeEnum.Monthly;
            this.DataMonthlyExportSettingControl.SheetType = ReportTool.Enums.SheetTypeEnum.Data;
            // 
            // DataYearlyExportSettingControl
            // 
            this.DataYearlyExportSettingControl.ErrorProvider = this.errorProvider1;
            this.DataYearlyExportSettingControl.ModelType = ReportTool.Enums.ModelTypeEnum.CU;
            this.DataYearlyExportSettingControl.Location = new System.Drawing.Point(10, 10);
            this.DataYearlyExportSettingControl.Name = "DataYearlyExportSettingControl";
            this.DataYearlyExportSettingControl.Size = new System.Drawing.Size(520, 33);
            this.DataYearlyExportSettingControl.TabIndex = 0;
            this.DataYearlyExportSettingControl.ReportForm = ReportTool.Enums.ReportFormEnum.EquipData;
            this.DataYearlyExportSettingControl.ReportType = ReportTool.Enums.ReportTypeEnum.Yearly;
            this.DataYearlyExportSettingControl.SheetType = ReportTool.Enums.SheetTypeEnum.Data;
            // 
            // InspectionDailyExportSettingControl
            // 
            this.InspectionDailyExportSettingControl.ErrorProvider = this.errorProvider1;
            this.InspectionDailyExportSettingControl.ModelType = ReportTool.Enums.ModelTypeEnum.CU;
            this.InspectionDailyExportSettingControl.Location = new System.Drawing.Point(10, 10);
            this.InspectionDailyExportSettingControl.Name = "InspectionDailyExportSettingControl";
            this.InspectionDailyExportSettingControl.Size = new System.Drawing.Size(520, 33);
            this.InspectionDailyExportSettingControl.TabIndex = 1;
            this.InspectionDailyExportSettingControl.ReportForm = ReportTool.Enums.ReportFormEnum.EquipData;
            this.InspectionDailyExportSettingControl.ReportType = ReportTool.Enums.ReportTypeEnum.Daily;
            this.InspectionDailyExportSettingControl.SheetType = ReportTool.Enums.SheetTypeEnum.Inspection;
            this.InspectionDailyExportSettingControl.Visible = false;
            // 
            // InspectionMonthlyExportSettingControl
            // 
            this.InspectionMonthlyExportSettingControl.ErrorProvider = this.errorProvider1;
            this.InspectionMonthlyExportSettingControl.ModelType = ReportTool.Enums.ModelTypeEnum.CU;
            this.InspectionMonthlyExportSettingControl.Location = new System.Drawing.Point(10, 10);
            this.InspectionMonthlyExportSettingControl.Name = "InspectionMonthlyExportSettingControl";
            this.InspectionMonthlyExportSettingControl.Size = new System.Drawing.Size(520, 33);
            this.InspectionMonthlyExportSettingControl.TabIndex = 1;
            this.InspectionMonthlyExportSettingControl.ReportForm = ReportTool.Enums.ReportFormEnum.EquipData;
            this.InspectionMonthlyExportSettingControl.ReportType = ReportTool.Enums.ReportTypeEnum.Monthly;
            this.InspectionMonthlyExportSettingControl.SheetType = ReportTool.Enums.SheetTypeEnum.Inspection;
            this.InspectionMonthlyExportSettingControl.Visible = false;
            // 
            // InspectionYearlyExportSettingControl
            // 
            this.InspectionYearlyExportSettingControl.ErrorProvider = this.errorProvider1;
            this.InspectionYearlyExportSettingControl.ModelType = ReportTool.Enums.ModelTypeEnum.CU;
            this.InspectionYearlyExportSettingControl.Location = new System.Drawing.Point(10, 10);
            this.InspectionYearlyExportSettingControl.Name = "InspectionYearlyExportSettingControl";
            this.InspectionYearlyExportSettingControl.Size = new System.Drawing.Size(520, 33);
            this.InspectionYearlyExportSettingControl.TabIndex = 1;
            this.InspectionYearlyExportSettingControl.ReportForm = ReportTool.Enums.ReportFormEnum.EquipData;
            this.InspectionYearlyExportSettingControl.ReportType = ReportTool.Enums.ReportTypeEnum.Yearly;
            this.InspectionYearlyExportSettingControl.SheetType = ReportTool.Enums.SheetTypeEnum.Inspection;
            this.InspectionYearlyExportSettingControl.Visible = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // EquipDataExportDialog
            // 
            this.AcceptButtonVisible = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(584, 349);
            this.Name = "EquipDataExportDialog";
            this.TitleText = "機器データ 帳票出力";
            this.Load += new System.EventHandler(this.EquipDataExportDialog_Load);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ReportTypeTabControl.ResumeLayout(false);
            this.DailyTabPage.ResumeLayout(false);
            this.MonthlyTabPage.ResumeLayout(false);
            this.YearlyTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label Description1Label;
        private System.Windows.Forms.Label Description2Label;
        private ReportTool.Controls.GroupTitleControl SheetTypeGroupTitleControl;
        private System.Windows.Forms.RadioButton DataRadioButton;
        private System.Windows.Forms.RadioButton InspectionRadioButton;
        private ReportTool.Controls.GroupTitleControl ReportTypeGroupTitleControl;
        private System.Windows.Forms.TabControl ReportTypeTabControl;
        private System.Windows.Forms.TabPage DailyTabPage;
        private System.Windows.Forms.TabPage MonthlyTabPage;
        private System.Windows.Forms.TabPage YearlyTabPage;
        private ReportTool.Controls.Templates.ExportSettingControl DataDailyExportSettingControl;
        private ReportTool.Controls.Templates.ExportSettingControl DataMonthlyExportSettingControl;
        private ReportTool.Controls.Templates.ExportSettingControl DataYearlyExportSettingControl;
        private ReportTool.Controls.Templates.ExportSettingControl InspectionDailyExportSettingControl;
        private ReportTool.Controls.Templates.ExportSettingControl InspectionMonthlyExportSettingControl;
        private ReportTool.Controls.Templates.ExportSettingControl InspectionYearlyExportSettingControl;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
