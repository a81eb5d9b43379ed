namespace ReportTool.Dialogs
{
    partial class ProgressDialog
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

        #region Windows フォーム デザイナ で生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
            this.WorkerProgressBar = new System.Windows.Forms.ProgressBar();
            this.WorkerProgressLabel = new System.Windows.Forms.Label();
            this.WarningMessageLabel = new System.Windows.Forms.Label();
            this.WarningPictureBox = new System.Windows.Forms.PictureBox();
            this.WarningFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ContentsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WarningPictureBox)).BeginInit();
            this.WarningFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Controls.Add(this.WarningFlowLayoutPanel);
            this.ContentsPanel.Controls.Add(this.WorkerProgressLabel);
            this.ContentsPanel.Controls.Add(this.WorkerProgressBar);
            this.ContentsPanel.Size = new System.Drawing.Size(454, 59);
            // 
            // WorkerProgressBar
            // 
            this.WorkerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WorkerProgressBar.Location = new System.Drawing.Point(12, 6);
            this.WorkerProgressBar.Name = "WorkerProgressBar";
            this.WorkerProgressBar.Size = new System.Drawing.Size(430, 23);
            this.WorkerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.WorkerProgressBar.TabIndex = 0;
            // 
            // WorkerProgressLabel
            // 
            this.WorkerProgressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WorkerProgressLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WorkerProgressLabel.Location = new System.Drawing.Point(394, 32);
            this.WorkerProgressLabel.Name = "WorkerProgressLabel";
            this.WorkerProgressLabel.Size = new System.Drawing.Size(48, 24);
            this.WorkerProgressLabel.TabIndex = 1;
            this.WorkerProgressLabel.Text = "0%";
            this.WorkerProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WarningMessageLabel
            // 
            this.WarningMessageLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WarningMessageLabel.Location = new System.Drawing.Point(27, 1);
            this.WarningMessageLabel.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.WarningMessageLabel.Name = "WarningMessageLabel";
            this.WarningMessageLabel.Size = new System.Drawing.Size(345, 24);
            this.WarningMessageLabel.TabIndex = 2;
            this.WarningMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WarningPictureBox
            // 
            this.WarningPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("WarningPictureBox.Image")));
            this.WarningPictureBox.Location = new System.Drawing.Point(0, 0);
            this.WarningPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.WarningPictureBox.Name = "WarningPictureBox";
            this.WarningPictureBox.Size = new System.Drawing.Size(24, 24);
            this.WarningPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.WarningPictureBox.TabIndex = 3;
            this.WarningPictureBox.TabStop = false;
            // 
            // WarningFlowLayoutPanel
            // 
            this.WarningFlowLayoutPanel.Controls.Add(this.WarningPictureBox);
            this.WarningFlowLayoutPanel.Controls.Add(this.WarningMessageLabel);
            this.WarningFlowLayoutPanel.Location = new System.Drawing.Point(12, 31);
            this.WarningFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.WarningFlowLayoutPanel.Name = "WarningFlowLayoutPanel";
            this.WarningFlowLayoutPanel.Size = new System.Drawing.Size(376, 26);
            this.WarningFlowLayoutPanel.TabIndex = 4;
            this.WarningFlowLayoutPanel.Visible = false;
            // 
            // ProgressDialog
            // 
            this.AcceptButtonVisible = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(464, 153);
            this.ControlBox = false;
            this.Name = "ProgressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TitleText = "処理中...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressDialog_FormClosing);
            this.Load += new System.EventHandler(this.ProgressDialog_Load);
            this.Shown += new System.EventHandler(this.ProgressDialog_Shown);
            this.ContentsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WarningPictureBox)).EndInit();
            this.WarningFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label WorkerProgressLabel;
        private System.Windows.Forms.ProgressBar WorkerProgressBar;
        private System.Windows.Forms.Label WarningMessageLabel;
        private System.Windows.Forms.PictureBox WarningPictureBox;
        private System.Windows.Forms.FlowLayoutPanel WarningFlowLayoutPanel;
    }
}
