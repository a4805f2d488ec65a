namespace ARS_900PC
{
    partial class frmNoticeStop
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.lblComment = new System.Windows.Forms.Label();
            this.rdoAfterCall = new System.Windows.Forms.RadioButton();
            this.rdoImmediate = new System.Windows.Forms.RadioButton();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComment.Location = new System.Drawing.Point(20, 20);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(260, 24);
            this.lblComment.TabIndex = 0;
            this.lblComment.Text = "通知の停止方法を選択してください";
            // 
            // rdoAfterCall
            // 
            this.rdoAfterCall.AutoSize = true;
            this.rdoAfterCall.Checked = true;
            this.rdoAfterCall.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoAfterCall.Location = new System.Drawing.Point(40, 64);
            this.rdoAfterCall.Name = "rdoAfterCall";
            this.rdoAfterCall.Size = new System.Drawing.Size(230, 25);
            this.rdoAfterCall.TabIndex = 1;
            this.rdoAfterCall.TabStop = true;
            this.rdoAfterCall.Text = "通知中の電話が終了してから停止";
            this.rdoAfterCall.UseVisualStyleBackColor = true;
            // 
            // rdoImmediate
            // 
            this.rdoImmediate.AutoSize = true;
            this.rdoImmediate.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoImmediate.Location = new System.Drawing.Point(40, 100);
            this.rdoImmediate.Name = "rdoImmediate";
            this.rdoImmediate.Size = new System.Drawing.Size(120, 25);
            this.rdoImmediate.TabIndex = 2;
            this.rdoImmediate.Text = "すぐに停止";
            this.rdoImmediate.UseVisualStyleBackColor = true;
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnStop.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStop.Location = new System.Drawing.Point(24, 150);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 46);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(236, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 46);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // frmNoticeStop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 214);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.rdoImmediate);
            this.Controls.Add(this.rdoAfterCall);
            this.Controls.Add(this.lblComment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoticeStop";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知停止";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.RadioButton rdoAfterCall;
        private System.Windows.Forms.RadioButton rdoImmediate;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnCancel;
    }
}
