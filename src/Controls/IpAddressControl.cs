/*
 * Wraps one text box for a host name or IPv4 address. Text and Value both read and write the box
 * directly. Validate decides which rule to apply from the characters typed: input of digits and
 * dots only must be a valid IPv4 address, and anything else must be a valid host name.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ReportTool.Controls
{
    /// <summary>
    /// ホスト名または IP アドレスを入力するコントロールです。
    /// </summary>
    public class IpAddressControl : UserControl
    {
        #region フィールド
        /// <summary>
        /// IPv4 アドレスの形式（0～255 の数値 4 つをドットで区切る）
        /// </summary>
        private static readonly Regex IpV4Regex = new Regex(@"^((25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]?[0-9])\.){3}(25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]?[0-9])$");
        /// <summary>
        /// ホスト名の形式（英数字とハイフンのラベルをドットで区切る）
        /// </summary>
        private static readonly Regex HostNameRegex = new Regex(@"^(?=.{1,253}$)([0-9A-Za-z]([0-9A-Za-z-]{0,61}[0-9A-Za-z])?)(\.[0-9A-Za-z]([0-9A-Za-z-]{0,61}[0-9A-Za-z])?)*$");
        /// <summary>
        /// 数字とドットだけの文字列
        /// </summary>
        private static readonly Regex NumericRegex = new Regex(@"^[0-9.]+$");
        #endregion

        #region プロパティ
        /// <summary>
        /// 入力したホスト名/IPアドレス
        /// </summary>
        public override string Text
        {
            get { return this.AddressTextBox.Text; }
            // Overriding Text sends designer and caller assignments straight to the inner box.
            set { this.AddressTextBox.Text = value; }
        }
        /// <summary>
        /// 入力したホスト名/IPアドレス
        /// </summary>
        public string Value
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
        /// <summary>
        /// 入力があるか
        /// </summary>
        public bool HasInput
        {
            // The text is not trimmed, so spaces alone count as input but then fail Validate.
            get { return !string.IsNullOrEmpty(this.AddressTextBox.Text); }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コントロールを作成する
        /// </summary>
        public IpAddressControl()
        {
            InitializeComponent();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 入力がIPv4アドレスまたはホスト名の形式かをチェック
        /// </summary>
        /// <returns>true:正しい形式/false:誤った形式</returns>
        public new bool Validate()
        {
            string text = this.AddressTextBox.Text;
            // 数字とドットだけのものはIPアドレスとして判定する
            if (NumericRegex.IsMatch(text)) return IpV4Regex.IsMatch(text);
            // Each label is 1 to 63 letters, digits or hyphens and must start and end with a
            // letter or digit. The whole name is 1 to 253 characters, so "ab-1.cd" passes while
            // "-ab" and the empty string fail.
            return HostNameRegex.IsMatch(text);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.AddressTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // AddressTextBox
            // 
            this.AddressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressTextBox.Location = new System.Drawing.Point(3, 3);
            this.AddressTextBox.MaxLength = 253;
            this.AddressTextBox.Name = "AddressTextBox";
            this.AddressTextBox.Size = new System.Drawing.Size(194, 23);
            this.AddressTextBox.TabIndex = 0;
            // 
            // IpAddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AddressTextBox);
            this.Name = "IpAddressControl";
            this.Size = new System.Drawing.Size(200, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Windows フォーム デザイナで使用するコントロール
        /// <summary>
        /// MaxLength 253 matches the length limit in HostNameRegex.
        /// </summary>
        private System.Windows.Forms.TextBox AddressTextBox;
        #endregion
    }
}
