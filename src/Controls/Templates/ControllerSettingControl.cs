/*
 * A Windows Forms user control for entering one controller's settings: a two-part serial number,
 * facility name, installation date, host name or IP address, user name and password. SetSetting
 * keeps the given ControllerSetting and fills the inputs from it, and GetSetting writes the inputs
 * back into that same kept object and returns it. SetSetting must therefore run before GetSetting
 * or the connection test, and ErrorProvider must be assigned before any validation. The connection
 * test validates the serial and connection inputs, copies the kept settings with the on-screen
 * values applied, and runs a ConnectionTestWorker under a ProgressDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ReportTool.Dialogs;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities;
using ReportTool.Workers;

namespace ReportTool.Controls.Templates
{
    /// <summary>
    /// Holds no setting values of its own beyond the kept ControllerSetting; every value is read
    /// from or written to the child input controls on demand.
    /// </summary>
    public class ControllerSettingControl : AbstractControl
    {
        #region コントロール

        private IContainer components;

        /// <summary>
        /// Limited to 20 characters by the designer settings and never checked by any validation
        /// method.
        /// </summary>
        private TextBox FacilityNameTextBox;

        /// <summary>
        /// 製造番号H
        /// </summary>
        private TextBox SerialNoHTextBox;

        /// <summary>
        /// 製造番号L
        /// </summary>
        private TextBox SerialNoLTextBox;

        private GroupTitleControl BaseSettingGroupTitleControl;
        private GroupTitleControl CsvImportSettingGroupTitleControl;
        private Panel BaseSettingPanel;
        private Label InstallationDateLabel;
        private FlowLayoutPanel FacilityNameFlowLayoutPanel;
        private FlowLayoutPanel SerialNoFlowLayoutPanel;
        private Label SerialNoHyphenLabel;
        private Label FacilityNameLabel;
        private Label SerialNoLabel;
        private Panel CsvImportSettingPanel;
        private Label IpAddressLabel;
        private DateTimeControl InstallationDateTimeControl;
        private FlowLayoutPanel PasswordFlowLayoutPanel;
        private TextBox PasswordTextBox;
        private FlowLayoutPanel UserNameFlowLayoutPanel;
        private TextBox UserNameTextBox;
        private Label PasswordLabel;
        private Label UserNameLabel;
        private Button ConnectionTestButton;
        /// <summary>
        /// Two separate checks are made on this control: HasInput tells empty from entered, and
        /// Validate judges the format of what was entered.
        /// </summary>
        private IpAddressControl AeIpAddressControl;
        /// <summary>
        /// A CheckBox drawn as a push button; while it is pressed the password text is shown in
        /// clear.
        /// </summary>
        private CheckBox PasswordRevealButton;
        #endregion

        #region プロパティ

        /// <summary>
        /// AE区分
        /// </summary>
        public AeEnum Ae { get; set; }

        /// <summary>
        /// エラープロバイダ
        /// </summary>
        public ErrorProvider ErrorProvider { get; set; }

        /// <summary>
        /// 制御器設定
        /// </summary>
        private ControllerSetting Controller { get; set; }

        /// <summary>
        /// 製造番号H
        /// </summary>
        private string SerialNoH
        {
            get => SerialNoHTextBox.Text;
            set => SerialNoHTextBox.Text = value;
        }

        /// <summary>
        /// 製造番号L
        /// </summary>
        private string SerialNoL
        {
            get => SerialNoLTextBox.Text;
            set => SerialNoLTextBox.Text = value;
        }

        /// <summary>
        /// 施設名称
        /// </summary>
        private string FacilityName
        {
            get => FacilityNameTextBox.Text;
            set => FacilityNameTextBox.Text = value;
        }

        /// <summary>
        /// 工事日
        /// </summary>
        private DateTime? InstallationDate
        {
            // Returns null both when nothing is entered and when the entered text is not a usable
            // date, which is why Validate pairs this with HasInput to tell the two cases apart.
            get => InstallationDateTimeControl.Value;
            set => InstallationDateTimeControl.Value = value;
        }

        /// <summary>
        /// ホスト名/IPアドレス
        /// </summary>
        private string HostIpAddress
        {
            get => AeIpAddressControl.Text;
            set => AeIpAddressControl.Text = value;
        }

        /// <summary>
        /// ユーザ名
        /// </summary>
        private string UserName
        {
            get => UserNameTextBox.Text;
            set => UserNameTextBox.Text = value;
        }

        /// <summary>
        /// パスワード
        /// </summary>
        private string Password
        {
            get => PasswordTextBox.Text;
            set => PasswordTextBox.Text = value;
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControllerSettingControl()
        {
            InitializeComponent();
        }
        #endregion

        #region イベント

        /// <summary>
        /// 接続テストボタン クリック時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ConnectionTestButton_Click(object sender, EventArgs e)
        {
            // The validation clears the error provider first, so only this test's errors are shown
            // afterwards.
            if (!ValidateConnectionTest())
            {
                MessageUtility.Show(MessageEnum.E_InputHasWrong);
                return;
            }

            // The test runs on a clone so that nothing reaches the kept settings until GetSetting
            // is called; facility name and installation date come from the kept copy, not from the
            // screen.
            var controller = (ControllerSetting)Controller.Clone();
            controller.SerialNoH = SerialNoH;
            controller.SerialNoL = SerialNoL;
            controller.HostIpAddress = HostIpAddress;
            controller.UserName = UserName;
            controller.Password = Password;

            using (var worker = new ConnectionTestWorker(controller, Ae))
            using (var dialog = new ProgressDialog(worker))
            {
                // Success is reported only when the dialog returns OK. The dialog and the worker
                // are disposed once the dialog closes.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    MessageUtility.Show(MessageEnum.I_ConnectionSuccess);
                }
            }
        }

        /// <summary>
        /// パスワードの表示ボタンの状態が変更されたときの処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void PasswordRevealButton_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked means masked, matching the designer's initial UseSystemPasswordChar =
            // true.
            PasswordTextBox.UseSystemPasswordChar = !PasswordRevealButton.Checked;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 入力した内容を制御器設定で取得
        /// </summary>
        /// <returns>制御器設定</returns>
        public ControllerSetting GetSetting()
        {
            // Takes both serial halves from the current text boxes.
            return GetSetting(SerialNoH, SerialNoL);
        }

        /// <summary>
        /// 入力した内容を制御器設定で取得
        /// </summary>
        /// <param name="serialNoH">製造番号H</param>
        /// <param name="serialNoL">製造番号L</param>
        /// <returns>制御器設定</returns>
        public ControllerSetting GetSetting(string serialNoH, string serialNoL)
        {
            // Writes into the object passed to the last SetSetting call and returns that same
            // instance, so the caller's object is changed rather than a new one built.
            Controller.SerialNoH = serialNoH;
            Controller.SerialNoL = serialNoL;
            Controller.FacilityName = FacilityName;
            Controller.InstallationDate = InstallationDate;
            Controller.HostIpAddress = HostIpAddress;
            Controller.UserName = UserName;
            Controller.Password = Password;

            // The combined value is built from the on-screen text boxes, not from the parameters;
            // with boxes "AB123"/"X01" and arguments "ZZZZZ"/"999", SerialNoH becomes "ZZZZZ"
            // while UsbImportSerialNo becomes "AB123-X01".
            if (!string.IsNullOrEmpty(SerialNoH) && !string.IsNullOrEmpty(SerialNoL))
            {
                // For example "AB123" and "X01" give "AB123-X01", the form that
                // SetSetting(controller, true) splits back into two halves.
                Controller.UsbImportSerialNo = $"{SerialNoH}-{SerialNoL}";
            }
            else
            {
                // If either half is empty, no partial value such as "AB123-" is stored.
                Controller.UsbImportSerialNo = string.Empty;
            }

            return Controller;
        }

        /// <summary>
        /// 制御器設定の値を各入力コントロールに設定
        /// </summary>
        /// <param name="controller">制御器設定</param>
        public void SetSetting(ControllerSetting controller)
        {
            // Uses the separate SerialNoH and SerialNoL fields rather than the combined USB import
            // value.
            SetSetting(controller, false);
        }

        /// <summary>
        /// 制御器設定の値を各入力コントロールに設定
        /// </summary>
        /// <param name="controller">制御器設定</param>
        public void SetSetting(ControllerSetting controller, bool useUsbImportSerialNo)
        {
            // The reference is kept, not copied, so a later GetSetting writes back into this same
            // object.
            Controller = controller;

            if (useUsbImportSerialNo)
            {
                // Requires UsbImportSerialNo to be non-null, and exactly one hyphen is accepted:
                // "AB123-X01" gives two parts, while "" gives one part and "A-B-C" three.
                var serialNos = controller.UsbImportSerialNo.Split('-');
                if (serialNos.Length == 2)
                {
                    // When the split does not give two parts, both serial boxes keep whatever text
                    // they had before.
                    SerialNoH = serialNos[0];
                    SerialNoL = serialNos[1];
                }
            }
            else
            {
                SerialNoH = controller.SerialNoH;
                SerialNoL = controller.SerialNoL;
            }

            FacilityName = controller.FacilityName;
            InstallationDate = controller.InstallationDate;
            HostIpAddress = controller.HostIpAddress;
            UserName = controller.UserName;
            Password = controller.Password;
        }
        #endregion

        #region バリデーション

        /// <summary>
        /// 入力内容に問題がないかをチェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool Validate()
        {
            // Errors are added to the provider without clearing it first; each check records its
            // own message on its label.
            var result = true;

            // 日付
            if (InstallationDateTimeControl.HasInput)
            {
                // An empty date is allowed; only text that was entered but could not be read as a
                // date is an error.
                if (!InstallationDateTimeControl.Value.HasValue)
                {
                    ErrorProvider.SetError(InstallationDateLabel, MessageEnumExt.GetMessage(MessageEnum.E_InputFormatWrong));
                    result = false;
                }
            }

            // Any connection field entered makes the serial number and all three connection fields
            // required; only a serial half entered checks the serial number alone; everything
            // empty passes.
            if (AeIpAddressControl.HasInput || !string.IsNullOrEmpty(UserNameTextBox.Text) || !string.IsNullOrEmpty(PasswordTextBox.Text))
            {
                // The non-short-circuit &= makes both checks run even after a failure, so every
                // faulty field gets its message at once.
                result &= ValidateSerialNo();
                result &= ValidateConnectionParameter();
            }
            else if (!string.IsNullOrEmpty(SerialNoHTextBox.Text) || !string.IsNullOrEmpty(SerialNoLTextBox.Text))
            {
                result &= ValidateSerialNo();
            }

            return result;
        }

        /// <summary>
        /// 入力内容に問題がないかをチェック
        /// </summary>
        /// <param name="otherControls">他の制御器設定入力</param>
        /// <returns>チェック結果</returns>
        public bool Validate(ControllerSettingControl[] otherControls)
        {
            // Duplicate checks run only when this control's own inputs have already passed.
            var result = Validate();

            if (result)
            {
                // 製造番号
                if (!string.IsNullOrEmpty(SerialNoH) && !string.IsNullOrEmpty(SerialNoL))
                {
                    // The array must not contain this control itself, or it would always match; ==
                    // is an ordinal, case-sensitive comparison, so "ab123" and "AB123" are not
                    // duplicates.
                    var serialNoDuplicated = otherControls.Any(e => e.SerialNoH == SerialNoH && e.SerialNoL == SerialNoL);
                    if (serialNoDuplicated)
                    {
                        ErrorProvider.SetError(SerialNoLabel, MessageEnumExt.GetMessage(MessageEnum.E_SettingDuplicated, "製造番号"));
                        result = false;
                    }
                }

                if (!string.IsNullOrEmpty(HostIpAddress))
                {
                    // Compares the raw text only, so "host" and "HOST", or a name and its IP
                    // address, count as different.
                    var ipAddressDuplicated = otherControls.Any(e => e.HostIpAddress == HostIpAddress);
                    if (ipAddressDuplicated)
                    {
                        ErrorProvider.SetError(IpAddressLabel, MessageEnumExt.GetMessage(MessageEnum.E_SettingDuplicated, "ホスト名/IPアドレス"));
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 入力内容に問題がないかをチェック（接続テスト用）
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ValidateConnectionTest()
        {
            var result = true;

            // Clear removes every error set on this provider, not only the ones on this control's
            // labels.
            ErrorProvider.Clear();
            // Both checks run regardless of the first result so all messages appear together.
            result &= ValidateSerialNo();
            result &= ValidateConnectionParameter();

            return result;
        }

        /// <summary>
        /// 製造番号における入力内容に問題がないかをチェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ValidateSerialNo()
        {
            // 必須チェック
            var result = true;
            // A single message on SerialNoLabel covers both halves; the format check below runs
            // only when both halves are filled.
            if (string.IsNullOrEmpty(SerialNoHTextBox.Text) || string.IsNullOrEmpty(SerialNoLTextBox.Text))
            {
                ErrorProvider.SetError(SerialNoLabel, MessageEnumExt.GetMessage(MessageEnum.E_InputRequire));
                result = false;
            }
            // 入力形式チェック
            else if (!Regex.IsMatch(SerialNoHTextBox.Text, "^[0-9A-Za-z]{5}$") || !Regex.IsMatch(SerialNoLTextBox.Text, "^[0-9A-Za-z]{3}$"))
            {
                // H must be exactly 5 ASCII letters or digits and L exactly 3: "AB123"/"X01"
                // passes, "AB12"/"X01" or "AB12-"/"X01" fails.
                ErrorProvider.SetError(SerialNoLabel, MessageEnumExt.GetMessage(MessageEnum.E_InputFormatWrong));
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 接続に関する値における入力内容に問題がないかをチェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ValidateConnectionParameter()
        {
            var result = true;

            // IPアドレス
            if (!AeIpAddressControl.HasInput)
            {
                // An empty address is reported as missing; only entered text reaches the format
                // check in AeIpAddressControl.Validate.
                ErrorProvider.SetError(IpAddressLabel, MessageEnumExt.GetMessage(MessageEnum.E_InputRequire));
                result = false;
            }
            else if (!AeIpAddressControl.Validate())
            {
                ErrorProvider.SetError(IpAddressLabel, MessageEnumExt.GetMessage(MessageEnum.E_InputFormatWrong));
                result = false;
            }

            // ユーザ名
            if (string.IsNullOrEmpty(UserNameTextBox.Text))
            {
                // User name and password are checked independently of the address, so each label
                // can carry its own error.
                ErrorProvider.SetError(UserNameLabel, MessageEnumExt.GetMessage(MessageEnum.E_InputRequire));
                result = false;
            }
            else if (!Regex.IsMatch(UserNameTextBox.Text, "^[0-9A-Za-z]+$"))
            {
                // One or more ASCII letters or digits only; symbols, spaces and non-ASCII
                // characters fail, and the designer caps the length at 20.
                ErrorProvider.SetError(UserNameLabel, MessageEnumExt.GetMessage(MessageEnum.E_InputFormatWrong));
                result = false;
            }

            // パスワード
            if (string.IsNullOrEmpty(PasswordTextBox.Text))
            {
                // Same rules as the user name, except that the designer caps the length at 127.
                ErrorProvider.SetError(PasswordLabel, MessageEnumExt.GetMessage(MessageEnum.E_InputRequire));
                result = false;
            }
            else if (!Regex.IsMatch(PasswordTextBox.Text, "^[0-9A-Za-z]+$"))
            {
                ErrorProvider.SetError(PasswordLabel, MessageEnumExt.GetMessage(MessageEnum.E_InputFormatWrong));
                result = false;
            }

            // True only if the address, the user name and the password all passed.
            return result;
        }
        #endregion

        #region デザイナ

        /// <summary>
        /// 使用中のリソースを破棄
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call and only if it
            // was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ControllerSettingControl));
            CsvImportSettingPanel = new Panel();
            AeIpAddressControl = new IpAddressControl();
            ConnectionTestButton = new Button();
            PasswordFlowLayoutPanel = new FlowLayoutPanel();
            PasswordTextBox = new TextBox();
            PasswordRevealButton = new CheckBox();
            UserNameFlowLayoutPanel = new FlowLayoutPanel();
            UserNameTextBox = new TextBox();
            PasswordLabel = new Label();
            UserNameLabel = new Label();
            IpAddressLabel = new Label();
            BaseSettingPanel = new Panel();
            InstallationDateTimeControl = new DateTimeControl();
            InstallationDateLabel = new Label();
            FacilityNameFlowLayoutPanel = new FlowLayoutPanel();
            FacilityNameTextBox = new TextBox();
            SerialNoFlowLayoutPanel = new FlowLayoutPanel();
            SerialNoHTextBox = new TextBox();
            SerialNoHyphenLabel = new Label();
            SerialNoLTextBox = new TextBox();
            FacilityNameLabel = new Label();
            SerialNoLabel = new Label();
            CsvImportSettingGroupTitleControl = new GroupTitleControl();
            BaseSettingGroupTitleControl = new GroupTitleControl();
            CsvImportSettingPanel.SuspendLayout();
            PasswordFlowLayoutPanel.SuspendLayout();
            UserNameFlowLayoutPanel.SuspendLayout();
            BaseSettingPanel.SuspendLayout();
            FacilityNameFlowLayoutPanel.SuspendLayout();
            SerialNoFlowLayoutPanel.SuspendLayout();
            SuspendLayout();

            // CsvImportSettingPanel
            CsvImportSettingPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            CsvImportSettingPanel.Controls.Add(AeIpAddressControl);
            CsvImportSettingPanel.Controls.Add(ConnectionTestButton);
            CsvImportSettingPanel.Controls.Add(PasswordFlowLayoutPanel);
            CsvImportSettingPanel.Controls.Add(UserNameFlowLayoutPanel);
            CsvImportSettingPanel.Controls.Add(PasswordLabel);
            CsvImportSettingPanel.Controls.Add(UserNameLabel);
            CsvImportSettingPanel.Controls.Add(IpAddressLabel);
            CsvImportSettingPanel.Location = new Point(7, 180);
            CsvImportSettingPanel.Name = "CsvImportSettingPanel";
            CsvImportSettingPanel.Size = new Size(449, 100);
            CsvImportSettingPanel.TabIndex = 2;

            // AeIpAddressControl
            AeIpAddressControl.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            AeIpAddressControl.Location = new Point(188, 0);
            AeIpAddressControl.Margin = new Padding(4, 4, 4, 4);
            AeIpAddressControl.Name = "AeIpAddressControl";
            AeIpAddressControl.Padding = new Padding(1);
            AeIpAddressControl.Size = new Size(251, 30);
            AeIpAddressControl.TabIndex = 1;
            AeIpAddressControl.Value = "";

            // ConnectionTestButton
            ConnectionTestButton.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            ConnectionTestButton.Location = new Point(355, 60);
            ConnectionTestButton.Name = "ConnectionTestButton";
            ConnectionTestButton.Size = new Size(84, 30);
            ConnectionTestButton.TabIndex = 5;
            ConnectionTestButton.Text = "接続テスト";
            ConnectionTestButton.UseVisualStyleBackColor = true;
            ConnectionTestButton.Click += new EventHandler(ConnectionTestButton_Click);

            // PasswordFlowLayoutPanel
            PasswordFlowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            PasswordFlowLayoutPanel.Controls.Add(PasswordTextBox);
            PasswordFlowLayoutPanel.Controls.Add(PasswordRevealButton);
            PasswordFlowLayoutPanel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            PasswordFlowLayoutPanel.Location = new Point(189, 60);
            PasswordFlowLayoutPanel.Margin = new Padding(0);
            PasswordFlowLayoutPanel.Name = "PasswordFlowLayoutPanel";
            PasswordFlowLayoutPanel.Size = new Size(173, 30);
            PasswordFlowLayoutPanel.TabIndex = 4;

            // PasswordTextBox
            PasswordTextBox.Location = new Point(3, 3);
            PasswordTextBox.MaxLength = 127;
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.Size = new Size(124, 23);
            PasswordTextBox.TabIndex = 1;
            PasswordTextBox.UseSystemPasswordChar = true;

            // PasswordRevealButton
            PasswordRevealButton.Appearance = Appearance.Button;
            PasswordRevealButton.AutoSize = true;
            PasswordRevealButton.Image = (Image)resources.GetObject("PasswordRevealButton.Image");
            PasswordRevealButton.Location = new Point(133, 3);
            PasswordRevealButton.Name = "PasswordRevealButton";
            PasswordRevealButton.Size = new Size(22, 19);
            PasswordRevealButton.TabIndex = 2;
            PasswordRevealButton.UseVisualStyleBackColor = true;
            PasswordRevealButton.CheckedChanged += new EventHandler(PasswordRevealButton_CheckedChanged);

            // UserNameFlowLayoutPanel
            UserNameFlowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            UserNameFlowLayoutPanel.Controls.Add(UserNameTextBox);
            UserNameFlowLayoutPanel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            UserNameFlowLayoutPanel.Location = new Point(189, 30);
            UserNameFlowLayoutPanel.Margin = new Padding(0);
            UserNameFlowLayoutPanel.Name = "UserNameFlowLayoutPanel";
            UserNameFlowLayoutPanel.Size = new Size(173, 30);
            UserNameFlowLayoutPanel.TabIndex = 3;

            // UserNameTextBox
            UserNameTextBox.Location = new Point(3, 3);
            UserNameTextBox.MaxLength = 20;
            UserNameTextBox.Name = "UserNameTextBox";
            UserNameTextBox.Size = new Size(124, 23);
            UserNameTextBox.TabIndex = 1;

            // PasswordLabel
            PasswordLabel.AutoSize = true;
            PasswordLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            PasswordLabel.Location = new Point(2, 67);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Size = new Size(122, 16);
            PasswordLabel.TabIndex = 0;
            PasswordLabel.Text = "AE/EW パスワード";

            // UserNameLabel
            UserNameLabel.AutoSize = true;
            UserNameLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            UserNameLabel.Location = new Point(2, 37);
            UserNameLabel.Name = "UserNameLabel";
            UserNameLabel.Size = new Size(115, 16);
            UserNameLabel.TabIndex = 0;
            UserNameLabel.Text = "AE/EW ユーザ名";

            // IpAddressLabel
            IpAddressLabel.AutoSize = true;
            IpAddressLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            IpAddressLabel.Location = new Point(1, 7);
            IpAddressLabel.Name = "IpAddressLabel";
            IpAddressLabel.Size = new Size(182, 16);
            IpAddressLabel.TabIndex = 0;
            IpAddressLabel.Text = "AE/EW ホスト名/IPアドレス";

            // BaseSettingPanel
            BaseSettingPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            BaseSettingPanel.Controls.Add(InstallationDateTimeControl);
            BaseSettingPanel.Controls.Add(InstallationDateLabel);
            BaseSettingPanel.Controls.Add(FacilityNameFlowLayoutPanel);
            BaseSettingPanel.Controls.Add(SerialNoFlowLayoutPanel);
            BaseSettingPanel.Controls.Add(FacilityNameLabel);
            BaseSettingPanel.Controls.Add(SerialNoLabel);
            BaseSettingPanel.Location = new Point(5, 40);
            BaseSettingPanel.Name = "BaseSettingPanel";
            BaseSettingPanel.Size = new Size(449, 100);
            BaseSettingPanel.TabIndex = 1;

            // InstallationDateTimeControl
            InstallationDateTimeControl.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            InstallationDateTimeControl.Location = new Point(192, 60);
            InstallationDateTimeControl.Margin = new Padding(4, 4, 4, 4);
            InstallationDateTimeControl.MaximumHour = 23;
            InstallationDateTimeControl.Name = "InstallationDateTimeControl";
            InstallationDateTimeControl.Padding = new Padding(2, 1, 2, 1);
            InstallationDateTimeControl.ReportType = ReportTypeEnum.Daily;
            InstallationDateTimeControl.Size = new Size(260, 30);
            InstallationDateTimeControl.SuffixText = "";
            InstallationDateTimeControl.TabIndex = 3;
            InstallationDateTimeControl.Value = null;

            // InstallationDateLabel
            InstallationDateLabel.AutoSize = true;
            InstallationDateLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            InstallationDateLabel.Location = new Point(3, 67);
            InstallationDateLabel.Name = "InstallationDateLabel";
            InstallationDateLabel.Size = new Size(55, 16);
            InstallationDateLabel.TabIndex = 0;
            InstallationDateLabel.Text = "工事日";

            // FacilityNameFlowLayoutPanel
            FacilityNameFlowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            FacilityNameFlowLayoutPanel.Controls.Add(FacilityNameTextBox);
            FacilityNameFlowLayoutPanel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FacilityNameFlowLayoutPanel.Location = new Point(190, 30);
            FacilityNameFlowLayoutPanel.Margin = new Padding(0);
            FacilityNameFlowLayoutPanel.Name = "FacilityNameFlowLayoutPanel";
            FacilityNameFlowLayoutPanel.Size = new Size(269, 30);
            FacilityNameFlowLayoutPanel.TabIndex = 2;

            // FacilityNameTextBox
            FacilityNameTextBox.Location = new Point(3, 3);
            FacilityNameTextBox.MaxLength = 20;
            FacilityNameTextBox.Name = "FacilityNameTextBox";
            FacilityNameTextBox.Size = new Size(210, 23);
            FacilityNameTextBox.TabIndex = 1;

            // SerialNoFlowLayoutPanel
            SerialNoFlowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SerialNoFlowLayoutPanel.Controls.Add(SerialNoHTextBox);
            SerialNoFlowLayoutPanel.Controls.Add(SerialNoHyphenLabel);
            SerialNoFlowLayoutPanel.Controls.Add(SerialNoLTextBox);
            SerialNoFlowLayoutPanel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            SerialNoFlowLayoutPanel.Location = new Point(190, 0);
            SerialNoFlowLayoutPanel.Margin = new Padding(0);
            SerialNoFlowLayoutPanel.Name = "SerialNoFlowLayoutPanel";
            SerialNoFlowLayoutPanel.Size = new Size(269, 30);
            SerialNoFlowLayoutPanel.TabIndex = 1;

            // SerialNoHTextBox
            SerialNoHTextBox.Location = new Point(3, 3);
            SerialNoHTextBox.MaxLength = 5;
            SerialNoHTextBox.Name = "SerialNoHTextBox";
            SerialNoHTextBox.Size = new Size(60, 23);
            SerialNoHTextBox.TabIndex = 1;

            // SerialNoHyphenLabel
            SerialNoHyphenLabel.AutoSize = true;
            SerialNoHyphenLabel.Dock = DockStyle.Left;
            SerialNoHyphenLabel.Location = new Point(69, 3);
            SerialNoHyphenLabel.Margin = new Padding(3);
            SerialNoHyphenLabel.Name = "SerialNoHyphenLabel";
            SerialNoHyphenLabel.Size = new Size(15, 23);
            SerialNoHyphenLabel.TabIndex = 0;
            SerialNoHyphenLabel.Text = "-";
            SerialNoHyphenLabel.TextAlign = ContentAlignment.MiddleLeft;

            // SerialNoLTextBox
            SerialNoLTextBox.Location = new Point(90, 3);
            SerialNoLTextBox.MaxLength = 3;
            SerialNoLTextBox.Name = "SerialNoLTextBox";
            SerialNoLTextBox.Size = new Size(40, 23);
            SerialNoLTextBox.TabIndex = 2;

            // FacilityNameLabel
            FacilityNameLabel.AutoSize = true;
            FacilityNameLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FacilityNameLabel.Location = new Point(3, 37);
            FacilityNameLabel.Name = "FacilityNameLabel";
            FacilityNameLabel.Size = new Size(71, 16);
            FacilityNameLabel.TabIndex = 0;
            FacilityNameLabel.Text = "施設名称";

            // SerialNoLabel
            SerialNoLabel.AutoSize = true;
            SerialNoLabel.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            SerialNoLabel.Location = new Point(3, 7);
            SerialNoLabel.Name = "SerialNoLabel";
            SerialNoLabel.Size = new Size(124, 16);
            SerialNoLabel.TabIndex = 0;
            SerialNoLabel.Text = "AE/EW 製造番号";

            // CsvImportSettingGroupTitleControl
            CsvImportSettingGroupTitleControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            CsvImportSettingGroupTitleControl.Location = new Point(5, 150);
            CsvImportSettingGroupTitleControl.Margin = new Padding(4);
            CsvImportSettingGroupTitleControl.Name = "CsvImportSettingGroupTitleControl";
            CsvImportSettingGroupTitleControl.Padding = new Padding(1);
            CsvImportSettingGroupTitleControl.Size = new Size(449, 24);
            CsvImportSettingGroupTitleControl.TabIndex = 0;
            CsvImportSettingGroupTitleControl.TabStop = false;
            CsvImportSettingGroupTitleControl.TitleText = "CSVファイル取込設定(LAN経由)";

            // BaseSettingGroupTitleControl
            BaseSettingGroupTitleControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            BaseSettingGroupTitleControl.Location = new Point(5, 10);
            BaseSettingGroupTitleControl.Margin = new Padding(4);
            BaseSettingGroupTitleControl.Name = "BaseSettingGroupTitleControl";
            BaseSettingGroupTitleControl.Padding = new Padding(1);
            BaseSettingGroupTitleControl.Size = new Size(449, 24);
            BaseSettingGroupTitleControl.TabIndex = 0;
            BaseSettingGroupTitleControl.TabStop = false;
            BaseSettingGroupTitleControl.TitleText = "基本設定";

            // ControllerSettingControl
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(CsvImportSettingPanel);
            Controls.Add(BaseSettingPanel);
            Controls.Add(CsvImportSettingGroupTitleControl);
            Controls.Add(BaseSettingGroupTitleControl);
            Name = "ControllerSettingControl";
            Size = new Size(469, 290);
            CsvImportSettingPanel.ResumeLayout(false);
            CsvImportSettingPanel.PerformLayout();
            PasswordFlowLayoutPanel.ResumeLayout(false);
            PasswordFlowLayoutPanel.PerformLayout();
            UserNameFlowLayoutPanel.ResumeLayout(false);
            UserNameFlowLayoutPanel.PerformLayout();
            BaseSettingPanel.ResumeLayout(false);
            BaseSettingPanel.PerformLayout();
            FacilityNameFlowLayoutPanel.ResumeLayout(false);
            FacilityNameFlowLayoutPanel.PerformLayout();
            SerialNoFlowLayoutPanel.ResumeLayout(false);
            SerialNoFlowLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
