namespace ReportTool.Dialogs
{
    partial class RefTempSettingDialog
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
            this.ReportGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.AlgorithmLabel = new System.Windows.Forms.Label();
            this.AlgorithmComboBox = new System.Windows.Forms.ComboBox();
            this.BaseTimeLabel = new System.Windows.Forms.Label();
            this.BaseTimeComboBox = new System.Windows.Forms.ComboBox();
            this.BaseTimeUnitLabel = new System.Windows.Forms.Label();
            this.StoppedDataCheckBox = new System.Windows.Forms.CheckBox();
            this.DfDataCheckBox = new System.Windows.Forms.CheckBox();
            this.TempRangeLabel = new System.Windows.Forms.Label();
            this.LowerTempTextBox = new System.Windows.Forms.TextBox();
            this.TempTildeLabel = new System.Windows.Forms.Label();
            this.UpperTempTextBox = new System.Windows.Forms.TextBox();
            this.TempUnitLabel = new System.Windows.Forms.Label();
            this.HumidityRangeLabel = new System.Windows.Forms.Label();
            this.LowerHumidityTextBox = new System.Windows.Forms.TextBox();
            this.HumidityTildeLabel = new System.Windows.Forms.Label();
            this.UpperHumidityTextBox = new System.Windows.Forms.TextBox();
            this.HumidityUnitLabel = new System.Windows.Forms.Label();
            this.UnitGroupTitleControl = new ReportTool.Controls.GroupTitleControl();
            this.UnitListView = new System.Windows.Forms.ListView();
            this.ModelColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.AeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.AddressColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.RoomIdColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.GroupIdColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ModelLabel = new System.Windows.Forms.Label();
            this.ModelComboBox = new System.Windows.Forms.ComboBox();
            this.RoomIdLabel = new System.Windows.Forms.Label();
            this.RoomIdTextBox = new System.Windows.Forms.TextBox();
            this.RoomIdDescriptionLabel = new System.Windows.Forms.Label();
            this.AeLabel = new System.Windows.Forms.Label();
            this.AeComboBox = new ReportTool.CustomControls.AeComboBox();
            this.AddressLabel = new System.Windows.Forms.Label();
            this.AddressTextBox = new System.Windows.Forms.TextBox();
            this.AddressDescriptionLabel = new System.Windows.Forms.Label();
            this.GroupIdLabel = new System.Windows.Forms.Label();
            this.GroupIdTextBox = new System.Windows.Forms.TextBox();
            this.GroupIdDescriptionLabel = new System.Windows.Forms.Label();
            this.ReportVisibleLabel = new System.Windows.Forms.Label();
            this.ReportRefTempCheckBox = new System.Windows.Forms.CheckBox();
            this.ReportOutsideTempCheckBox = new System.Windows.Forms.CheckBox();
            this.ReportOptionSensorCheckBox = new System.Windows.Forms.CheckBox();
            this.ReportRefHumidityCheckBox = new System.Windows.Forms.CheckBox();
            this.GraphVisibleLabel = new System.Windows.Forms.Label();
            this.GraphRefTempCheckBox = new System.Windows.Forms.CheckBox();
            this.GraphOutsideTempCheckBox = new System.Windows.Forms.CheckBox();
            this.GraphOptionSensorCheckBox = new System.Windows.Forms.CheckBox();
            this.GraphRefHumidityCheckBox = new System.Windows.Forms.CheckBox();
            this.AddButton = new System.Windows.Forms.Button();
            this.ChangeButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ContentsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.ReportGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.AlgorithmLabel);
            this.ContentsPanel.Controls.Add(this.AlgorithmComboBox);
            this.ContentsPanel.Controls.Add(this.BaseTimeLabel);
            this.ContentsPanel.Controls.Add(this.BaseTimeComboBox);
            this.ContentsPanel.Controls.Add(this.BaseTimeUnitLabel);
            this.ContentsPanel.Controls.Add(this.StoppedDataCheckBox);
            this.ContentsPanel.Controls.Add(this.DfDataCheckBox);
            this.ContentsPanel.Controls.Add(this.TempRangeLabel);
            this.ContentsPanel.Controls.Add(this.LowerTempTextBox);
            this.ContentsPanel.Controls.Add(this.TempTildeLabel);
            this.ContentsPanel.Controls.Add(this.UpperTempTextBox);
            this.ContentsPanel.Controls.Add(this.TempUnitLabel);
            this.ContentsPanel.Controls.Add(this.HumidityRangeLabel);
            this.ContentsPanel.Controls.Add(this.LowerHumidityTextBox);
            this.ContentsPanel.Controls.Add(this.HumidityTildeLabel);
            this.ContentsPanel.Controls.Add(this.UpperHumidityTextBox);
            this.ContentsPanel.Controls.Add(this.HumidityUnitLabel);
            this.ContentsPanel.Controls.Add(this.UnitGroupTitleControl);
            this.ContentsPanel.Controls.Add(this.UnitListView);
            this.ContentsPanel.Controls.Add(this.ModelLabel);
            this.ContentsPanel.Controls.Add(this.ModelComboBox);
            this.ContentsPanel.Controls.Add(this.RoomIdLabel);
            this.ContentsPanel.Controls.Add(this.RoomIdTextBox);
            this.ContentsPanel.Controls.Add(this.RoomIdDescriptionLabel);
            this.ContentsPanel.Controls.Add(this.AeLabel);
            this.ContentsPanel.Controls.Add(this.AeComboBox);
            this.ContentsPanel.Controls.Add(this.AddressLabel);
            this.ContentsPanel.Controls.Add(this.AddressTextBox);
            this.ContentsPanel.Controls.Add(this.AddressDescriptionLabel);
            this.ContentsPanel.Controls.Add(this.GroupIdLabel);
            this.ContentsPanel.Controls.Add(this.GroupIdTextBox);
            this.ContentsPanel.Controls.Add(this.GroupIdDescriptionLabel);
            this.ContentsPanel.Controls.Add(this.ReportVisibleLabel);
            this.ContentsPanel.Controls.Add(this.ReportRefTempCheckBox);
            this.ContentsPanel.Controls.Add(this.ReportOutsideTempCheckBox);
            this.ContentsPanel.Controls.Add(this.ReportOptionSensorCheckBox);
            this.ContentsPanel.Controls.Add(this.ReportRefHumidityCheckBox);
            this.ContentsPanel.Controls.Add(this.GraphVisibleLabel);
            this.ContentsPanel.Controls.Add(this.GraphRefTempCheckBox);
            this.ContentsPanel.Controls.Add(this.GraphOutsideTempCheckBox);
            this.ContentsPanel.Controls.Add(this.GraphOptionSensorCheckBox);
            this.ContentsPanel.Controls.Add(this.GraphRefHumidityCheckBox);
            this.ContentsPanel.Controls.Add(this.AddButton);
            this.ContentsPanel.Controls.Add(this.ChangeButton);
            this.ContentsPanel.Controls.Add(this.RemoveButton);
            this.ContentsPanel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ContentsPanel.Size = new System.Drawing.Size(700, 525);
            // 
            // ReportGroupTitleControl
            // 
            this.ReportGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReportGroupTitleControl.Location = new System.Drawing.Point(10, 10);
            this.ReportGroupTitleControl.Name = "ReportGroupTitleControl";
            this.ReportGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.ReportGroupTitleControl.Size = new System.Drawing.Size(680, 24);
            this.ReportGroupTitleControl.TabIndex = 0;
            this.ReportGroupTitleControl.TabStop = false;
            this.ReportGroupTitleControl.TitleText = "帳票設定";
            // 
            // AlgorithmLabel
            // 
            this.AlgorithmLabel.AutoSize = true;
            this.AlgorithmLabel.Location = new System.Drawing.Point(20, 48);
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
            this.AlgorithmComboBox.Location = new System.Drawing.Point(150, 45);
            this.AlgorithmComboBox.Name = "AlgorithmComboBox";
            this.AlgorithmComboBox.Size = new System.Drawing.Size(150, 24);
            this.AlgorithmComboBox.TabIndex = 1;
            // 
            // BaseTimeLabel
            // 
            this.BaseTimeLabel.AutoSize = true;
            this.BaseTimeLabel.Location = new System.Drawing.Point(380, 48);
            this.BaseTimeLabel.Name = "BaseTimeLabel";
            this.BaseTimeLabel.Text = "基準時刻";
            // 
            // BaseTimeComboBox
            // 
            this.BaseTimeComboBox.Items.AddRange(new object[] {
            "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23"});
            this.BaseTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaseTimeComboBox.FormattingEnabled = true;
            this.BaseTimeComboBox.Location = new System.Drawing.Point(510, 45);
            this.BaseTimeComboBox.Name = "BaseTimeComboBox";
            this.BaseTimeComboBox.Size = new System.Drawing.Size(60, 24);
            this.BaseTimeComboBox.TabIndex = 2;
            // 
            // BaseTimeUnitLabel
            // 
            this.BaseTimeUnitLabel.AutoSize = true;
            this.BaseTimeUnitLabel.Location = new System.Drawing.Point(575, 48);
            this.BaseTimeUnitLabel.Name = "BaseTimeUnitLabel";
            this.BaseTimeUnitLabel.Text = "時";
            // 
            // StoppedDataCheckBox
            // 
            this.StoppedDataCheckBox.AutoSize = true;
            this.StoppedDataCheckBox.Location = new System.Drawing.Point(20, 78);
            this.StoppedDataCheckBox.Name = "StoppedDataCheckBox";
            this.StoppedDataCheckBox.TabIndex = 3;
            this.StoppedDataCheckBox.Text = "停止中のデータを含める";
            // 
            // DfDataCheckBox
            // 
            this.DfDataCheckBox.AutoSize = true;
            this.DfDataCheckBox.Location = new System.Drawing.Point(380, 78);
            this.DfDataCheckBox.Name = "DfDataCheckBox";
            this.DfDataCheckBox.TabIndex = 4;
            this.DfDataCheckBox.Text = "デフロスト中のデータを含める";
            // 
            // TempRangeLabel
            // 
            this.TempRangeLabel.AutoSize = true;
            this.TempRangeLabel.Location = new System.Drawing.Point(20, 111);
            this.TempRangeLabel.Name = "TempRangeLabel";
            this.TempRangeLabel.Text = "グラフ温度範囲";
            // 
            // LowerTempTextBox
            // 
            this.LowerTempTextBox.Location = new System.Drawing.Point(150, 108);
            this.LowerTempTextBox.MaxLength = 6;
            this.LowerTempTextBox.Name = "LowerTempTextBox";
            this.LowerTempTextBox.Size = new System.Drawing.Size(60, 23);
            this.LowerTempTextBox.TabIndex = 5;
            // 
            // TempTildeLabel
            // 
            this.TempTildeLabel.AutoSize = true;
            this.TempTildeLabel.Location = new System.Drawing.Point(215, 111);
            this.TempTildeLabel.Name = "TempTildeLabel";
            this.TempTildeLabel.Text = "～";
            // 
            // UpperTempTextBox
            // 
            this.UpperTempTextBox.Location = new System.Drawing.Point(240, 108);
            this.UpperTempTextBox.MaxLength = 6;
            this.UpperTempTextBox.Name = "UpperTempTextBox";
            this.UpperTempTextBox.Size = new System.Drawing.Size(60, 23);
            this.UpperTempTextBox.TabIndex = 6;
            // 
            // TempUnitLabel
            // 
            this.TempUnitLabel.AutoSize = true;
            this.TempUnitLabel.Location = new System.Drawing.Point(305, 111);
            this.TempUnitLabel.Name = "TempUnitLabel";
            this.TempUnitLabel.Text = "℃";
            // 
            // HumidityRangeLabel
            // 
            this.HumidityRangeLabel.AutoSize = true;
            this.HumidityRangeLabel.Location = new System.Drawing.Point(380, 111);
            this.HumidityRangeLabel.Name = "HumidityRangeLabel";
            this.HumidityRangeLabel.Text = "グラフ湿度範囲";
            // 
            // LowerHumidityTextBox
            // 
            this.LowerHumidityTextBox.Location = new System.Drawing.Point(510, 108);
            this.LowerHumidityTextBox.MaxLength = 6;
            this.LowerHumidityTextBox.Name = "LowerHumidityTextBox";
            this.LowerHumidityTextBox.Size = new System.Drawing.Size(60, 23);
            this.LowerHumidityTextBox.TabIndex = 7;
            // 
            // HumidityTildeLabel
            // 
            this.HumidityTildeLabel.AutoSize = true;
            this.HumidityTildeLabel.Location = new System.Drawing.Point(575, 111);
            this.HumidityTildeLabel.Name = "HumidityTildeLabel";
            this.HumidityTildeLabel.Text = "～";
            // 
            // UpperHumidityTextBox
            // 
            this.UpperHumidityTextBox.Location = new System.Drawing.Point(600, 108);
            this.UpperHumidityTextBox.MaxLength = 6;
            this.UpperHumidityTextBox.Name = "UpperHumidityTextBox";
            this.UpperHumidityTextBox.Size = new System.Drawing.Size(60, 23);
            this.UpperHumidityTextBox.TabIndex = 8;
            // 
            // HumidityUnitLabel
            // 
            this.HumidityUnitLabel.AutoSize = true;
            this.HumidityUnitLabel.Location = new System.Drawing.Point(665, 111);
            this.HumidityUnitLabel.Name = "HumidityUnitLabel";
            this.HumidityUnitLabel.Text = "％";
            // 
            // UnitGroupTitleControl
            // 
            this.UnitGroupTitleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UnitGroupTitleControl.Location = new System.Drawing.Point(10, 145);
            this.UnitGroupTitleControl.Name = "UnitGroupTitleControl";
            this.UnitGroupTitleControl.Padding = new System.Windows.Forms.Padding(1);
            this.UnitGroupTitleControl.Size = new System.Drawing.Size(680, 24);
            this.UnitGroupTitleControl.TabIndex = 0;
            this.UnitGroupTitleControl.TabStop = false;
            this.UnitGroupTitleControl.TitleText = "ユニット設定";
            // 
            // UnitListView
            // 
            this.UnitListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ModelColumnHeader,
            this.AeColumnHeader,
            this.AddressColumnHeader,
            this.RoomIdColumnHeader,
            this.GroupIdColumnHeader});
            this.UnitListView.FullRowSelect = true;
            this.UnitListView.HideSelection = false;
            this.UnitListView.Location = new System.Drawing.Point(20, 175);
            this.UnitListView.Name = "UnitListView";
            this.UnitListView.Size = new System.Drawing.Size(660, 140);
            this.UnitListView.TabIndex = 9;
            this.UnitListView.MultiSelect = false;
            this.UnitListView.UseCompatibleStateImageBehavior = false;
            this.UnitListView.View = System.Windows.Forms.View.Details;
            this.UnitListView.SelectedIndexChanged += new System.EventHandler(this.UnitListView_SelectedIndexChanged);
            // 
            // ModelColumnHeader
            // 
            this.ModelColumnHeader.Text = "機種";
            this.ModelColumnHeader.Width = 100;
            // 
            // AeColumnHeader
            // 
            this.AeColumnHeader.Text = "接続先";
            this.AeColumnHeader.Width = 300;
            // 
            // AddressColumnHeader
            // 
            this.AddressColumnHeader.Text = "号機番号";
            this.AddressColumnHeader.Width = 80;
            // 
            // RoomIdColumnHeader
            // 
            this.RoomIdColumnHeader.Text = "部屋ID";
            this.RoomIdColumnHeader.Width = 80;
            // 
            // GroupIdColumnHeader
            // 
            this.GroupIdColumnHeader.Text = "グループID";
            this.GroupIdColumnHeader.Width = 90;
            // 
            // ModelLabel
            // 
            this.ModelLabel.AutoSize = true;
            this.ModelLabel.Location = new System.Drawing.Point(20, 328);
            this.ModelLabel.Name = "ModelLabel";
            this.ModelLabel.Text = "機種";
            // 
            // ModelComboBox
            // 
            this.ModelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModelComboBox.FormattingEnabled = true;
            this.ModelComboBox.Location = new System.Drawing.Point(150, 325);
            this.ModelComboBox.Name = "ModelComboBox";
            this.ModelComboBox.Size = new System.Drawing.Size(150, 24);
            this.ModelComboBox.TabIndex = 10;
            // 
            // RoomIdLabel
            // 
            this.RoomIdLabel.AutoSize = true;
            this.RoomIdLabel.Location = new System.Drawing.Point(380, 328);
            this.RoomIdLabel.Name = "RoomIdLabel";
            this.RoomIdLabel.Text = "部屋ID";
            // 
            // RoomIdTextBox
            // 
            this.RoomIdTextBox.Location = new System.Drawing.Point(510, 325);
            this.RoomIdTextBox.MaxLength = 3;
            this.RoomIdTextBox.Name = "RoomIdTextBox";
            this.RoomIdTextBox.Size = new System.Drawing.Size(50, 23);
            this.RoomIdTextBox.TabIndex = 11;
            // 
            // RoomIdDescriptionLabel
            // 
            this.RoomIdDescriptionLabel.AutoSize = true;
            this.RoomIdDescriptionLabel.Location = new System.Drawing.Point(565, 328);
            this.RoomIdDescriptionLabel.Name = "RoomIdDescriptionLabel";
            this.RoomIdDescriptionLabel.Text = "(1～999)";
            // 
            // AeLabel
            // 
            this.AeLabel.AutoSize = true;
            this.AeLabel.Location = new System.Drawing.Point(20, 358);
            this.AeLabel.Name = "AeLabel";
            this.AeLabel.Text = "接続先";
            // 
            // AeComboBox
            // 
            this.AeComboBox.AeList = null;
            this.AeComboBox.DisplayMember = "Key";
            this.AeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AeComboBox.FormattingEnabled = true;
            this.AeComboBox.Location = new System.Drawing.Point(150, 355);
            this.AeComboBox.Name = "AeComboBox";
            this.AeComboBox.Size = new System.Drawing.Size(340, 24);
            this.AeComboBox.TabIndex = 12;
            this.AeComboBox.ValueMember = "Value";
            // 
            // AddressLabel
            // 
            this.AddressLabel.AutoSize = true;
            this.AddressLabel.Location = new System.Drawing.Point(20, 388);
            this.AddressLabel.Name = "AddressLabel";
            this.AddressLabel.Text = "号機番号";
            // 
            // AddressTextBox
            // 
            this.AddressTextBox.Location = new System.Drawing.Point(150, 385);
            this.AddressTextBox.MaxLength = 2;
            this.AddressTextBox.Name = "AddressTextBox";
            this.AddressTextBox.Size = new System.Drawing.Size(50, 23);
            this.AddressTextBox.TabIndex = 13;
            // 
            // AddressDescriptionLabel
            // 
            this.AddressDescriptionLabel.AutoSize = true;
            this.AddressDescriptionLabel.Location = new System.Drawing.Point(205, 388);
            this.AddressDescriptionLabel.Name = "AddressDescriptionLabel";
            this.AddressDescriptionLabel.Text = "(1～50)";
            // 
            // GroupIdLabel
            // 
            this.GroupIdLabel.AutoSize = true;
            this.GroupIdLabel.Location = new System.Drawing.Point(380, 388);
            this.GroupIdLabel.Name = "GroupIdLabel";
            this.GroupIdLabel.Text = "グループID";
            // 
            // GroupIdTextBox
            // 
            this.GroupIdTextBox.Location = new System.Drawing.Point(510, 385);
            this.GroupIdTextBox.MaxLength = 3;
            this.GroupIdTextBox.Name = "GroupIdTextBox";
            this.GroupIdTextBox.Size = new System.Drawing.Size(50, 23);
            this.GroupIdTextBox.TabIndex = 14;
            // 
            // GroupIdDescriptionLabel
            // 
            this.GroupIdDescriptionLabel.AutoSize = true;
            this.GroupIdDescriptionLabel.Location = new System.Drawing.Point(565, 388);
            this.GroupIdDescriptionLabel.Name = "GroupIdDescriptionLabel";
            this.GroupIdDescriptionLabel.Text = "(1～999)";
            // 
            // ReportVisibleLabel
            // 
            this.ReportVisibleLabel.AutoSize = true;
            this.ReportVisibleLabel.Location = new System.Drawing.Point(20, 420);
            this.ReportVisibleLabel.Name = "ReportVisibleLabel";
            this.ReportVisibleLabel.Text = "帳票表示";
            // 
            // ReportRefTempCheckBox
            // 
            this.ReportRefTempCheckBox.AutoSize = true;
            this.ReportRefTempCheckBox.Checked = true;
            this.ReportRefTempCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ReportRefTempCheckBox.Location = new System.Drawing.Point(150, 419);
            this.ReportRefTempCheckBox.Name = "ReportRefTempCheckBox";
            this.ReportRefTempCheckBox.TabIndex = 15;
            this.ReportRefTempCheckBox.Text = "庫内温度";
            // 
            // ReportOutsideTempCheckBox
            // 
            this.ReportOutsideTempCheckBox.AutoSize = true;
            this.ReportOutsideTempCheckBox.Location = new System.Drawing.Point(280, 419);
            this.ReportOutsideTempCheckBox.Name = "ReportOutsideTempCheckBox";
            this.ReportOutsideTempCheckBox.TabIndex = 16;
            this.ReportOutsideTempCheckBox.Text = "外気温度";
            // 
            // ReportOptionSensorCheckBox
            // 
            this.ReportOptionSensorCheckBox.AutoSize = true;
            this.ReportOptionSensorCheckBox.Location = new System.Drawing.Point(410, 419);
            this.ReportOptionSensorCheckBox.Name = "ReportOptionSensorCheckBox";
            this.ReportOptionSensorCheckBox.TabIndex = 17;
            this.ReportOptionSensorCheckBox.Text = "オプションセンサ";
            // 
            // ReportRefHumidityCheckBox
            // 
            this.ReportRefHumidityCheckBox.AutoSize = true;
            this.ReportRefHumidityCheckBox.Location = new System.Drawing.Point(570, 419);
            this.ReportRefHumidityCheckBox.Name = "ReportRefHumidityCheckBox";
            this.ReportRefHumidityCheckBox.TabIndex = 18;
            this.ReportRefHumidityCheckBox.Text = "庫内湿度";
            // 
            // GraphVisibleLabel
            // 
            this.GraphVisibleLabel.AutoSize = true;
            this.GraphVisibleLabel.Location = new System.Drawing.Point(20, 450);
            this.GraphVisibleLabel.Name = "GraphVisibleLabel";
            this.GraphVisibleLabel.Text = "グラフ表示";
            // 
            // GraphRefTempCheckBox
            // 
            this.GraphRefTempCheckBox.AutoSize = true;
            this.GraphRefTempCheckBox.Checked = true;
            this.GraphRefTempCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GraphRefTempCheckBox.Location = new System.Drawing.Point(150, 449);
            this.GraphRefTempCheckBox.Name = "GraphRefTempCheckBox";
            this.GraphRefTempCheckBox.TabIndex = 19;
            this.GraphRefTempCheckBox.Text = "庫内温度";
            // 
            // GraphOutsideTempCheckBox
            // 
            this.GraphOutsideTempCheckBox.AutoSize = true;
            this.GraphOutsideTempCheckBox.Location = new System.Drawing.Point(280, 449);
            this.GraphOutsideTempCheckBox.Name = "GraphOutsideTempCheckBox";
            this.GraphOutsideTempCheckBox.TabIndex = 20;
            this.GraphOutsideTempCheckBox.Text = "外気温度";
            // 
            // GraphOptionSensorCheckBox
            // 
            this.GraphOptionSensorCheckBox.AutoSize = true;
            this.GraphOptionSensorCheckBox.Location = new System.Drawing.Point(410, 449);
            this.GraphOptionSensorCheckBox.Name = "GraphOptionSensorCheckBox";
            this.GraphOptionSensorCheckBox.TabIndex = 21;
            this.GraphOptionSensorCheckBox.Text = "オプションセンサ";
            // 
            // GraphRefHumidityCheckBox
            // 
            this.GraphRefHumidityCheckBox.AutoSize = true;
            this.GraphRefHumidityCheckBox.Location = new System.Drawing.Point(570, 449);
            this.GraphRefHumidityCheckBox.Name = "GraphRefHumidityCheckBox";
            this.GraphRefHumidityCheckBox.TabIndex = 22;
            this.GraphRefHumidityCheckBox.Text = "庫内湿度";
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(360, 485);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(100, 30);
            this.AddButton.TabIndex = 23;
            this.AddButton.Text = "追加";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // ChangeButton
            // 
            this.ChangeButton.Location = new System.Drawing.Point(470, 485);
            this.ChangeButton.Name = "ChangeButton";
            this.ChangeButton.Size = new System.Drawing.Size(100, 30);
            this.ChangeButton.TabIndex = 24;
            this.ChangeButton.Text = "変更";
            this.ChangeButton.UseVisualStyleBackColor = true;
            this.ChangeButton.Click += new System.EventHandler(this.ChangeButton_Click);
            // 
            // RemoveButton
            // 
            this.RemoveButton.Location = new System.Drawing.Point(580, 485);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(100, 30);
            this.RemoveButton.TabIndex = 25;
            this.RemoveButton.Text = "削除";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // RefTempSettingDialog
            // 
            this.AcceptButtonVisible = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(710, 619);
            this.Name = "RefTempSettingDialog";
            this.TitleText = "庫内温度帳票 帳票設定";
            this.Load += new System.EventHandler(this.RefTempSettingDialog_Load);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ReportTool.Controls.GroupTitleControl ReportGroupTitleControl;
        private System.Windows.Forms.Label AlgorithmLabel;
        private System.Windows.Forms.ComboBox AlgorithmComboBox;
        private System.Windows.Forms.Label BaseTimeLabel;
        private System.Windows.Forms.ComboBox BaseTimeComboBox;
        private System.Windows.Forms.Label BaseTimeUnitLabel;
        private System.Windows.Forms.CheckBox StoppedDataCheckBox;
        private System.Windows.Forms.CheckBox DfDataCheckBox;
        private System.Windows.Forms.Label TempRangeLabel;
        private System.Windows.Forms.TextBox LowerTempTextBox;
        private System.Windows.Forms.Label TempTildeLabel;
        private System.Windows.Forms.TextBox UpperTempTextBox;
        private System.Windows.Forms.Label TempUnitLabel;
        private System.Windows.Forms.Label HumidityRangeLabel;
        private System.Windows.Forms.TextBox LowerHumidityTextBox;
        private System.Windows.Forms.Label HumidityTildeLabel;
        private System.Windows.Forms.TextBox UpperHumidityTextBox;
        private System.Windows.Forms.Label HumidityUnitLabel;
        private ReportTool.Controls.GroupTitleControl UnitGroupTitleControl;
        private System.Windows.Forms.ListView UnitListView;
        private System.Windows.Forms.ColumnHeader ModelColumnHeader;
        private System.Windows.Forms.ColumnHeader AeColumnHeader;
        private System.Windows.Forms.ColumnHeader AddressColumnHeader;
        private System.Windows.Forms.ColumnHeader RoomIdColumnHeader;
        private System.Windows.Forms.ColumnHeader GroupIdColumnHeader;
        private System.Windows.Forms.Label ModelLabel;
        private System.Windows.Forms.ComboBox ModelComboBox;
        private System.Windows.Forms.Label RoomIdLabel;
        private System.Windows.Forms.TextBox RoomIdTextBox;
        private System.Windows.Forms.Label RoomIdDescriptionLabel;
        private System.Windows.Forms.Label AeLabel;
        private ReportTool.CustomControls.AeComboBox AeComboBox;
        private System.Windows.Forms.Label AddressLabel;
        private System.Windows.Forms.TextBox AddressTextBox;
        private System.Windows.Forms.Label AddressDescriptionLabel;
        private System.Windows.Forms.Label GroupIdLabel;
        private System.Windows.Forms.TextBox GroupIdTextBox;
        private System.Windows.Forms.Label GroupIdDescriptionLabel;
        private System.Windows.Forms.Label ReportVisibleLabel;
        private System.Windows.Forms.CheckBox ReportRefTempCheckBox;
        private System.Windows.Forms.CheckBox ReportOutsideTempCheckBox;
        private System.Windows.Forms.CheckBox ReportOptionSensorCheckBox;
        private System.Windows.Forms.CheckBox ReportRefHumidityCheckBox;
        private System.Windows.Forms.Label GraphVisibleLabel;
        private System.Windows.Forms.CheckBox GraphRefTempCheckBox;
        private System.Windows.Forms.CheckBox GraphOutsideTempCheckBox;
        private System.Windows.Forms.CheckBox GraphOptionSensorCheckBox;
        private System.Windows.Forms.CheckBox GraphRefHumidityCheckBox;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button ChangeButton;
        private System.Windows.Forms.Button RemoveButton;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
