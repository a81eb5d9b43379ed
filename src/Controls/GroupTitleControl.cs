/*
 * Shows a bold heading label above a separator line docked to the bottom edge. The heading text is
 * the only thing callers can change.
 */
using System.Windows.Forms;

namespace ReportTool.Controls
{
    /// <summary>
    /// グループの見出しと区切り線を表示するコントロールです。
    /// </summary>
    public class GroupTitleControl : UserControl
    {
        #region プロパティ
        /// <summary>
        /// 見出し
        /// </summary>
        public string TitleText
        {
            get { return this.TitleLabel.Text; }
            // The label sizes itself to the text, so long headings grow to the right.
            set { this.TitleLabel.Text = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コントロールを作成する
        /// </summary>
        public GroupTitleControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.TitleLabel = new System.Windows.Forms.Label();
            this.LineLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TitleLabel.Location = new System.Drawing.Point(0, 0);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(0, 16);
            this.TitleLabel.TabIndex = 0;
            // 
            // LineLabel
            // 
            this.LineLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LineLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LineLabel.Location = new System.Drawing.Point(0, 22);
            this.LineLabel.Name = "LineLabel";
            this.LineLabel.Size = new System.Drawing.Size(200, 2);
            this.LineLabel.TabIndex = 1;
            // 
            // GroupTitleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.LineLabel);
            this.Name = "GroupTitleControl";
            this.Size = new System.Drawing.Size(200, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Windows フォーム デザイナで使用するコントロール
        private System.Windows.Forms.Label TitleLabel;
        /// <summary>
        /// This label has no text. With a Fixed3D border and a height of two pixels it draws the
        /// separator line.
        /// </summary>
        private System.Windows.Forms.Label LineLabel;
        #endregion
    }
}
