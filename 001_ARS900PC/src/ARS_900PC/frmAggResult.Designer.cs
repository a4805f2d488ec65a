namespace ARS_900PC
{
    partial class frmAggResult
    {
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAggResult));
            this.btnExit = new System.Windows.Forms.Button();
            this.rtbCalcResult = new System.Windows.Forms.RichTextBox();
            this.btnPutFile = new System.Windows.Forms.Button();
            this.lblNoticeTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(893, 528);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 46);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "閉じる";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // rtbCalcResult
            // 
            this.rtbCalcResult.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rtbCalcResult.Location = new System.Drawing.Point(18, 41);
            this.rtbCalcResult.Name = "rtbCalcResult";
            this.rtbCalcResult.ReadOnly = true;
            this.rtbCalcResult.Size = new System.Drawing.Size(975, 475);
            this.rtbCalcResult.TabIndex = 1;
            this.rtbCalcResult.Text = "";
            // 
            // btnPutFile
            // 
            this.btnPutFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnPutFile.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPutFile.Location = new System.Drawing.Point(18, 528);
            this.btnPutFile.Name = "btnPutFile";
            this.btnPutFile.Size = new System.Drawing.Size(100, 46);
            this.btnPutFile.TabIndex = 2;
            this.btnPutFile.Text = "結果出力";
            this.btnPutFile.UseVisualStyleBackColor = false;
            this.btnPutFile.Click += new System.EventHandler(this.btnPutFile_Click);
            // 
            // lblNoticeTitle
            // 
            this.lblNoticeTitle.AutoSize = true;
            this.lblNoticeTitle.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoticeTitle.Location = new System.Drawing.Point(16, 17);
            this.lblNoticeTitle.Name = "lblNoticeTitle";
            this.lblNoticeTitle.Size = new System.Drawing.Size(68, 20);
            this.lblNoticeTitle.TabIndex = 0;
            this.lblNoticeTitle.Text = "通知No.X";
            // 
            // frmAggResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 586);
            this.Controls.Add(this.lblNoticeTitle);
            this.Controls.Add(this.rtbCalcResult);
            this.Controls.Add(this.btnPutFile);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 625);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 625);
            this.Name = "frmAggResult";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "集計結果詳細";
            this.Load += new System.EventHandler(this.frmAggResult_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.RichTextBox rtbCalcResult;
        private System.Windows.Forms.Button btnPutFile;
        private System.Windows.Forms.Label lblNoticeTitle;
    }
}
