/*
 * Base dialog with a title header, a content panel for derived dialogs, and OK and cancel buttons.
 * Clicking OK runs AcceptValidation, then SetResult, then sets DialogResult to OK and closes.
 * Clicking cancel runs CancelValidation and then closes with Cancel. Derived dialogs change this
 * behavior only by overriding these three virtual methods.
 */
using System;
using System.Windows.Forms;

namespace ReportTool.Dialogs
{
    /// <summary>
    /// ダイアログの基底クラスです。タイトル、内容パネル、確定/キャンセルボタンを持ちます。
    /// </summary>
    public class AbstractDialog : Form
    {
        #region フィールド
        /// <summary>
        /// 確定ボタンの表示
        /// </summary>
        private bool _AcceptButtonVisible = true;
        /// <summary>
        /// キャンセルボタンの表示
        /// </summary>
        private bool _CancelButtonVisible = true;
        #endregion

        #region プロパティ
        /// <summary>
        /// タイトル
        /// </summary>
        public string TitleText
        {
            get { return this.TitleLabel.Text; }
            set
            {
                this.TitleLabel.Text = value;
                // The same text also becomes the window caption.
                this.Text = value;
            }
        }
        /// <summary>
        /// 確定ボタンの表示
        /// </summary>
        public bool AcceptButtonVisible
        {
            get { return this._AcceptButtonVisible; }
            set
            {
                this._AcceptButtonVisible = value;
                // The flag is kept separately because a control's Visible getter returns false
                // while its form is not yet shown.
                this.OkButton.Visible = value;
            }
        }
        /// <summary>
        /// キャンセルボタンの表示
        /// </summary>
        public bool CancelButtonVisible
        {
            get { return this._CancelButtonVisible; }
            set
            {
                this._CancelButtonVisible = value;
                // Hiding only removes the button from view. It keeps its place, so OK does not
                // move across.
                this.CloseButton.Visible = value;
            }
        }
        /// <summary>
        /// キャンセルボタンの使用可否
        /// </summary>
        public bool CancelButtonEnabled
        {
            // Unlike visibility, Enabled reads correctly before the form is shown, so no field is
            // needed.
            get { return this.CloseButton.Enabled; }
            set { this.CloseButton.Enabled = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// ダイアログを作成する
        /// </summary>
        public AbstractDialog()
        {
            //Windowsフォーム デザイナがサポートするメソッドです。
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 確定ボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // A failed check keeps the dialog open without calling SetResult, so results are
            // written only from validated input.
            if (!AcceptValidation()) return;
            SetResult();
            // DialogResult is set before Close so a ShowDialog caller receives OK.
            this.DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// キャンセルボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Returning false keeps the dialog open, for example to let a derived dialog ask for
            // confirmation.
            if (!CancelValidation()) return;
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region トリガーイベント
        /// <summary>
        /// 確定ボタンが押されたときのバリデーションチェック
        /// </summary>
        /// <returns>true:正常/false:異常</returns>
        protected virtual bool AcceptValidation()
        {
            // By default every input is accepted.
            return true;
        }
        /// <summary>
        /// キャンセルボタンが押されたときのバリデーションチェック
        /// </summary>
        /// <returns>true:閉じる/false:閉じない</returns>
        protected virtual bool CancelValidation()
        {
            // By default the dialog always closes on cancel.
            return true;
        }
        /// <summary>
        /// 入力内容を結果に反映する
        /// </summary>
        protected virtual void SetResult()
        {
        }
        #endregion

        #region Windows フォーム デザイナ で生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.ContentsPanel = new System.Windows.Forms.Panel();
            this.FooterPanel = new System.Windows.Forms.Panel();
            this.OkButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.HeaderPanel.SuspendLayout();
            this.FooterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.Controls.Add(this.TitleLabel);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(384, 50);
            this.HeaderPanel.TabIndex = 0;
            // 
            // TitleLabel
            // 
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TitleLabel.ForeColor = System.Drawing.Color.Navy;
            this.TitleLabel.Location = new System.Drawing.Point(0, 0);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.TitleLabel.Size = new System.Drawing.Size(384, 50);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ContentsPanel.Location = new System.Drawing.Point(5, 50);
            this.ContentsPanel.Name = "ContentsPanel";
            this.ContentsPanel.Size = new System.Drawing.Size(374, 112);
            this.ContentsPanel.TabIndex = 1;
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.OkButton);
            this.FooterPanel.Controls.Add(this.CloseButton);
            this.FooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FooterPanel.Location = new System.Drawing.Point(0, 162);
            this.FooterPanel.Name = "FooterPanel";
            this.FooterPanel.Size = new System.Drawing.Size(384, 44);
            this.FooterPanel.TabIndex = 2;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.OkButton.Location = new System.Drawing.Point(162, 5);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 34);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "確定";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CloseButton.Location = new System.Drawing.Point(272, 5);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(100, 34);
            this.CloseButton.TabIndex = 1;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // AbstractDialog
            // 
            // AutoScaleMode は派生ダイアログが設定する（ここでも設定すると基底のコントロールが二度拡大される）
            this.ClientSize = new System.Drawing.Size(384, 206);
            this.Controls.Add(this.ContentsPanel);
            this.Controls.Add(this.FooterPanel);
            this.Controls.Add(this.HeaderPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AbstractDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.HeaderPanel.ResumeLayout(false);
            this.FooterPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Windows フォーム デザイナで使用するコントロール
        /// <summary>
        /// Header and footer dock to the top and bottom. The content panel is anchored between
        /// them, so it stretches when a derived dialog is resized.
        /// </summary>
        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.Label TitleLabel;
        /// <summary>
        /// 内容パネル（派生ダイアログのコントロールを配置する）
        /// </summary>
        protected System.Windows.Forms.Panel ContentsPanel;
        private System.Windows.Forms.Panel FooterPanel;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CloseButton;
        #endregion
    }
}
