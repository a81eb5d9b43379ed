namespace ReportTool.Dialogs
{
    partial class EquipDataSettingDialog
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
            this.UnitGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.UnitListView = new System.Windows.Forms.ListView();
            this.LocationIdColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.LocationNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.AeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.AddressColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.EquipMakerColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.EquipNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ExportColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.AddButton = new System.Windows.Forms.Button();
            this.EditButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.ReportGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.AlgorithmLabel = new System.Windows.Forms.Label();
            this.AlgorithmComboBox = new System.Windows.Forms.ComboBox();
            this.BaseTimeLabel = new System.Windows.Forms.Label();
            this.BaseTimeComboBox = new System.Windows.Forms.ComboBox();
            this.BaseTimeUnitLabel = new System.Windows.Forms.Label();
            this.StoppedDataCheckBox = new System.Windows.Forms.CheckBox();
            this.DfDataCheckBox = new System.Windows.Forms.CheckBox();
            this.DisplayItemsGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.DisplayItemsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.CustomTextGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.DataCustomTextLabel = new System.Windows.Forms.Label();
            this.DataCustomTextTextBox = new System.Windows.Forms.TextBox();
            this.InspectionCustomTextLabel = new System.Windows.Forms.Label();
            this.InspectionCustomTextTextBox = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ContentsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.UnitGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.UnitListView);
            this.ContentsPanel.Controls.Add(this.AddButton);
            this.ContentsPanel.Controls.Add(this.EditButton);
            this.ContentsPanel.Controls.Add(this.RemoveButton);
            this.ContentsPanel.Controls.Add(this.ReportGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.AlgorithmLabel);
            this.ContentsPanel.Controls.Add(this.AlgorithmComboBox);
            this.ContentsPanel.Controls.Add(this.BaseTimeLabel);
            this.ContentsPanel.Controls.Add(this.BaseTimeComboBox);
            this.ContentsPanel.Controls.Add(this.BaseTimeUnitLabel);
            this.ContentsPanel.Controls.Add(this.StoppedDataCheckBox);
            this.ContentsPanel.Controls.Add(this.DfDataCheckBox);
            this.ContentsPanel.Controls.Add(this.DisplayItemsGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.DisplayItemsCheckedListBox);
            this.ContentsPanel.Controls.Add(this.CustomTextGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.DataCustomTextLabel);
            this.ContentsPanel.Controls.Add(this.DataCustomTextTextBox);
            this.ContentsPanel.Controls.Add(this.InspectionCustomTextLabel);
            this.ContentsPanel.Controls.Add(this.InspectionCustomTextTextBox);
            this.ContentsPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ContentsPanel.Size = new System.Drawing.Size(804, 600);
            // 
            // UnitGroupTitleControl
            // 
            this.UnitGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UnitGroupTitleControl.Location = new System.Drawing.Point(10, 10);
            this.UnitGroupTitleControl.Name = "UnitGroupTitleControl";
            this.UnitGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.UnitGroupTitleControl.Size = new System.Drawing.Size(780, 24);
            this.UnitGroupTitleControl.TabIndex = 0;
            this.UnitGroupTitleControl.TabStop = false;
            this.UnitGroupTitleControl.TitleText = "ユニット設定";
            // 
            // UnitListView
            // 
            this.UnitListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.LocationIdColumnHeader,
            this.LocationNameColumnHeader,
            this.AeColumnHeader,
            this.AddressColumnHeader,
            this.EquipMakerColumnHeader,
            this.EquipNameColumnHeader,
            this.ExportColumnHeader});
            this.UnitListView.FullRowSelect = true;
            this.UnitListView.HideSelection = false;
            this.UnitListView.Location = new System.Drawing.Point(20, 40);
            this.UnitListView.Name = "UnitListView";
            this.UnitListView.Size = new System.Drawing.Size(760, 120);
            this.UnitListView.TabIndex = 1;
            this.UnitListView.MultiSelect = false;
            this.UnitListView.UseCompatibleStateImageBehavior = false;
            this.UnitListView.View = System.Windows.Forms.View.Details;
            // 
            // LocationIdColumnHeader
            // 
            this.LocationIdColumnHeader.Text = "設置場所ID";
            this.LocationIdColumnHeader.Width = 90;
            // 
            // LocationNameColumnHeader
            // 
            this.LocationNameColumnHeader.Text = "設置場所名称";
            this.LocationNameColumnHeader.Width = 130;
            // 
            // AeColumnHeader
            // 
            this.AeColumnHeader.Text = "接続先";
            this.AeColumnHeader.Width = 160;
            // 
            // AddressColumnHeader
            // 
            this.AddressColumnHeader.Text = "アドレス";
            this.AddressColumnHeader.Width = 80;
            // 
            // EquipMakerColumnHeader
            // 
            this.EquipMakerColumnHeader.Text = "機器メーカ";
            this.EquipMakerColumnHeader.Width = 110;
            // 
            // EquipNameColumnHeader
            // 
            this.EquipNameColumnHeader.Text = "機器名称";
            this.EquipNameColumnHeader.Width = 110;
            // 
            // ExportColumnHeader
            // 
            this.ExportColumnHeader.Text = "帳票表示";
            this.ExportColumnHeader.Width = 80;
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(460, 166);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(100, 30);
            this.AddButton.TabIndex = 2;
            this.AddButton.Text = "追加";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(570, 166);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(100, 30);
            this.EditButton.TabIndex = 3;
            this.EditButton.Text = "編集";
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // RemoveButton
            // 
            this.RemoveButton.Location = new System.Drawing.Point(680, 166);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(100, 30);
            this.RemoveButton.TabIndex = 4;
            this.RemoveButton.Text = "削除";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // ReportGroupTitleControl
            // 
            this.ReportGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReportGroupTitleControl.Location = new System.Drawing.Point(10, 205);
            this.ReportGroupTitleControl.Name = "ReportGroupTitleControl";
            this.ReportGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.ReportGroupTitleControl.Size = new System.Drawing.Size(780, 24);
            this.ReportGroupTitleControl.TabIndex = 0;
            this.ReportGroupTitleControl.TabStop = false;
            this.ReportGroupTitleControl.TitleText = "帳票設定";
            // 
            // AlgorithmLabel
            // 
            this.AlgorithmLabel.AutoSize = true;
            this.AlgorithmLabel.Location = new System.Drawing.Point(20, 243);
            this.AlgorithmLabel.Name = "AlgorithmLabel";
            this.AlgorithmLabel.Text = "集計方法";
            // 
            // AlgorithmComboBox
            // 
            this.AlgorithmComboBox.Items.AddRange(new object[] {
            "瞬時値",
            "平均値",
            "最大値",
            "最小値"});
            this.AlgorithmComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AlgorithmComboBox.FormattingEnabled = true;
            this.AlgorithmComboBox.Location = new System.Drawing.Point(150, 240);
            this.AlgorithmComboBox.Name = "AlgorithmComboBox";
            this.AlgorithmComboBox.Size = new System.Drawing.Size(150, 24);
            this.AlgorithmComboBox.TabIndex = 5;
            // 
            // BaseTimeLabel
            // 
            this.BaseTimeLabel.AutoSize = true;
            this.BaseTimeLabel.Location = new System.Drawing.Point(420, 243);
            this.BaseTimeLabel.Name = "BaseTimeLabel";
            this.BaseTimeLabel.Text = "基準時刻";
            // 
            // BaseTimeComboBox
            // 
            this.BaseTimeComboBox.Items.AddRange(new object[] {
            "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23"});
            this.BaseTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaseTimeComboBox.FormattingEnabled = true;
            this.BaseTimeComboBox.Location = new System.Drawing.Point(530, 240);
            this.BaseTimeComboBox.Name = "BaseTimeComboBox";
            this.BaseTimeComboBox.Size = new System.Drawing.Size(60, 24);
            this.BaseTimeComboBox.TabIndex = 6;
            // 
            // BaseTimeUnitLabel
            // 
            this.BaseTimeUnitLabel.AutoSize = true;
            this.BaseTimeUnitLabel.Location = new System.Drawing.Point(595, 243);
            this.BaseTimeUnitLabel.Name = "BaseTimeUnitLabel";
            this.BaseTimeUnitLabel.Text = "時";
            // 
            // StoppedDataCheckBox
            // 
            this.StoppedDataCheckBox.AutoSize = true;
            this.StoppedDataCheckBox.Location = new System.Drawing.Point(20, 272);
            this.StoppedDataCheckBox.Name = "StoppedDataCheckBox";
            this.StoppedDataCheckBox.TabIndex = 7;
            this.StoppedDataCheckBox.Text = "停止中のデータを含める";
            // 
            // DfDataCheckBox
            // 
            this.DfDataCheckBox.AutoSize = true;
            this.DfDataCheckBox.Location = new System.Drawing.Point(420, 272);
            this.DfDataCheckBox.Name = "DfDataCheckBox";
            this.DfDataCheckBox.TabIndex = 8;
            this.DfDataCheckBox.Text = "デフロスト中のデータを含める";
            // 
            // DisplayItemsGroupTitleControl
            // 
            this.DisplayItemsGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DisplayItemsGroupTitleControl.Location = new System.Drawing.Point(10, 305);
            this.DisplayItemsGroupTitleControl.Name = "DisplayItemsGroupTitleControl";
            this.DisplayItemsGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.DisplayItemsGroupTitleControl.Size = new System.Drawing.Size(780, 24);
            this.DisplayItemsGroupTitleControl.TabIndex = 0;
            this.DisplayItemsGroupTitleControl.TabStop = false;
            this.DisplayItemsGroupTitleControl.TitleText = "データシート 表示項目";
            // 
            // DisplayItemsCheckedListBox
            // 
            this.DisplayItemsCheckedListBox.CheckOnClick = true;
            this.DisplayItemsCheckedListBox.ColumnWidth = 180;
            this.DisplayItemsCheckedListBox.FormattingEnabled = true;
            this.DisplayItemsCheckedListBox.Items.AddRange(new object[] {
            "低圧",
            "高圧",
            "高圧飽和温度",
            "液管温度",
            "吐出温度",
            "吸込温度",
            "外気温度",
            "目標蒸発温度",
            "目標凝縮温度",
            "圧縮機運転周波数",
            "エラーレベル",
            "事前警告 冷媒不足",
            "事前警告 その他"});
            this.DisplayItemsCheckedListBox.Location = new System.Drawing.Point(20, 335);
            this.DisplayItemsCheckedListBox.Name = "DisplayItemsCheckedListBox";
            this.DisplayItemsCheckedListBox.Size = new System.Drawing.Size(740, 110);
            this.DisplayItemsCheckedListBox.TabIndex = 9;
            this.DisplayItemsCheckedListBox.MultiColumn = true;
            // 
            // CustomTextGroupTitleControl
            // 
            this.CustomTextGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomTextGroupTitleControl.Location = new System.Drawing.Point(10, 455);
            this.CustomTextGroupTitleControl.Name = "CustomTextGroupTitleControl";
            this.CustomTextGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.CustomTextGroupTitleControl.Size = new System.Drawing.Size(780, 24);
            this.CustomTextGroupTitleControl.TabIndex = 0;
            this.CustomTextGroupTitleControl.TabStop = false;
            this.CustomTextGroupTitleControl.TitleText = "任意文字列（各10行まで）";
            // 
            // DataCustomTextLabel
            // 
            this.DataCustomTextLabel.AutoSize = true;
            this.DataCustomTextLabel.Location = new System.Drawing.Point(20, 488);
            this.DataCustomTextLabel.Name = "DataCustomTextLabel";
            this.DataCustomTextLabel.Text = "データシート";
            // 
            // DataCustomTextTextBox
            // 
            this.DataCustomTextTextBox.Location = new System.Drawing.Point(150, 485);
            this.DataCustomTextTextBox.Multiline = true;
            this.DataCustomTextTextBox.Name = "DataCustomTextTextBox";
            this.DataCustomTextTextBox.Size = new System.Drawing.Size(240, 100);
            this.DataCustomTextTextBox.TabIndex = 10;
            this.DataCustomTextTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // InspectionCustomTextLabel
            // 
            this.InspectionCustomTextLabel.AutoSize = true;
            this.InspectionCustomTextLabel.Location = new System.Drawing.Point(420, 488);
            this.InspectionCustomTextLabel.Name = "InspectionCustomTextLabel";
            this.InspectionCustomTextLabel.Text = "点検シート";
            // 
            // InspectionCustomTextTextBox
            // 
            this.InspectionCustomTextTextBox.Location = new System.Drawing.Point(530, 485);
            this.InspectionCustomTextTextBox.Multiline = true;
            this.InspectionCustomTextTextBox.Name = "InspectionCustomTextTextBox";
            this.InspectionCustomTextTextBox.Size = new System.Drawing.Size(250, 100);
            this.InspectionCustomTextTextBox.TabIndex = 11;
            this.InspectionCustomTextTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // EquipDataSettingDialog
            // 
            this.AcceptButtonVisible = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(814, 694);
            this.Name = "EquipDataSettingDialog";
            this.TitleText = "機器データ帳票 帳票設定";
            this.Load += new System.EventHandler(this.EquipDataSettingDialog_Load);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ReportTool.Controls.GroupTitleControl UnitGroupTitleControl;
        private System.Windows.Forms.ListView UnitListView;
        private System.Windows.Forms.ColumnHeader LocationIdColumnHeader;
        private System.Windows.Forms.ColumnHeader LocationNameColumnHeader;
        private System.Windows.Forms.ColumnHeader AeColumnHeader;
        private System.Windows.Forms.ColumnHeader AddressColumnHeader;
        private System.Windows.Forms.ColumnHeader EquipMakerColumnHeader;
        private System.Windows.Forms.ColumnHeader EquipNameColumnHeader;
        private System.Windows.Forms.ColumnHeader ExportColumnHeader;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button EditButton;
        private System.Windows.Forms.Button RemoveButton;
        private ReportTool.Controls.GroupTitleControl ReportGroupTitleControl;
        private System.Windows.Forms.Label AlgorithmLabel;
        private System.Windows.Forms.ComboBox AlgorithmComboBox;
        private System.Windows.Forms.Label BaseTimeLabel;
        private System.Windows.Forms.ComboBox BaseTimeComboBox;
        private System.Windows.Forms.Label BaseTimeUnitLabel;
        private System.Windows.Forms.CheckBox StoppedDataCheckBox;
        private System.Windows.Forms.CheckBox DfDataCheckBox;
        private ReportTool.Controls.GroupTitleControl DisplayItemsGroupTitleControl;
        private System.Windows.Forms.CheckedListBox DisplayItemsCheckedListBox;
        private ReportTool.Controls.GroupTitleControl CustomTextGroupTitleControl;
        private System.Windows.Forms.Label DataCustomTextLabel;
        private System.Windows.Forms.TextBox DataCustomTextTextBox;
        private System.Windows.Forms.Label InspectionCustomTextLabel;
        private System.Windows.Forms.TextBox InspectionCustomTextTextBox;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
