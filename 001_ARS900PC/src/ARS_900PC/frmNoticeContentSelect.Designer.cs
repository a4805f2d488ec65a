namespace ARS_900PC
{
    partial class frmNoticeContentSelect
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMessage = new System.Windows.Forms.Button();
            this.btnMail = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnMessage
            // 
            this.btnMessage.BackColor = System.Drawing.SystemColors.Control;
            this.btnMessage.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_メッセージ作成01;
            this.btnMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMessage.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMessage.FlatAppearance.BorderSize = 0;
            this.btnMessage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnMessage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMessage.Location = new System.Drawing.Point(266, 297);
            this.btnMessage.Name = "btnMessage";
            this.btnMessage.Size = new System.Drawing.Size(117, 122);
            this.btnMessage.TabIndex = 1;
            this.btnMessage.UseVisualStyleBackColor = true;
            this.btnMessage.Click += new System.EventHandler(this.btnMessage_Click);
            // 
            // btnMail
            // 
            this.btnMail.BackColor = System.Drawing.SystemColors.Control;
            this.btnMail.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_メール作成01;
            this.btnMail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMail.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMail.FlatAppearance.BorderSize = 0;
            this.btnMail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnMail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMail.Location = new System.Drawing.Point(391, 297);
            this.btnMail.Name = "btnMail";
            this.btnMail.Size = new System.Drawing.Size(117, 122);
            this.btnMail.TabIndex = 2;
            this.btnMail.UseVisualStyleBackColor = true;
            this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(658, 590);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 46);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmNoticeContentSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ARS_900PC.Properties.Resources.AT1000ソフトバック_2_編集;
            this.ClientSize = new System.Drawing.Size(770, 648);
            this.Controls.Add(this.btnMessage);
            this.Controls.Add(this.btnMail);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(786, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmNoticeContentSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通知内容設定";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnMessage;
        private System.Windows.Forms.Button btnMail;
        private System.Windows.Forms.Button btnClose;
    }
}
