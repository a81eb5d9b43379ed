using System;
using System.Reflection;
using System.Windows.Forms;

namespace ReportTool.Dialogs
{
    /// <summary>
    /// バージョン情報ダイアログです。
    /// </summary>
    public class AboutDialog : Form
    {
        #region コンストラクタ
        /// <summary>
        /// バージョン情報ダイアログを作成する
        /// </summary>
        public AboutDialog()
        {
            InitializeComponent();
            // The version comes from the executing assembly's name and prints as
            // major.minor.build.revision.
            this.VersionLabel.Text = string.Format("バージョン {0}", Assembly.GetExecutingAssembly().GetName().Version);
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 閉じるボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // DialogResult is not set. A window opened with ShowDialog that is closed this way
            // reports Cancel.
            Close();
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ProductLabel = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.CopyrightLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ProductLabel
            // 
            this.ProductLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ProductLabel.ForeColor = System.Drawing.Color.Navy;
            this.ProductLabel.Location = new System.Drawing.Point(12, 14);
            this.ProductLabel.Name = "ProductLabel";
            this.ProductLabel.Size = new System.Drawing.Size(490, 36);
            this.ProductLabel.TabIndex = 0;
            this.ProductLabel.Text = "空調冷熱総合管理システム 帳票ツール";
            this.ProductLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VersionLabel
            // 
            this.VersionLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.VersionLabel.Location = new System.Drawing.Point(12, 54);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(490, 28);
            this.VersionLabel.TabIndex = 1;
            this.VersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CopyrightLabel
            // 
            this.CopyrightLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.CopyrightLabel.Location = new System.Drawing.Point(12, 90);
            this.CopyrightLabel.Name = "CopyrightLabel";
            this.CopyrightLabel.Size = new System.Drawing.Size(490, 24);
            this.CopyrightLabel.TabIndex = 2;
            this.CopyrightLabel.Text = "COPYRIGHT (C) 2016(2026) SAMPLE COMPANY CORPORATION ALL RIGHTS RESERVED";
            this.CopyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CloseButton
            // 
            this.CloseButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CloseButton.Location = new System.Drawing.Point(207, 124);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(100, 34);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // AboutDialog
            // 
            this.AcceptButton = this.CloseButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 170);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.CopyrightLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.ProductLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);
        }
        #endregion

        #region Windows フォーム デザイナで使用するコントロール
        private System.Windows.Forms.Label ProductLabel;
        private System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.Label CopyrightLabel;
        private System.Windows.Forms.Button CloseButton;
        #endregion
    }
}
