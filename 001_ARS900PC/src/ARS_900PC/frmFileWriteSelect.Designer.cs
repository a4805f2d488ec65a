namespace ARS_900PC
{
    partial class frmFileWriteSelect
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnFileWrite = new System.Windows.Forms.Button();
            this.btnUsbWrite = new System.Windows.Forms.Button();
            this.btnMachineWrite = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnFileRead = new System.Windows.Forms.Button();
            this.btnUsbRead = new System.Windows.Forms.Button();
            this.btnMachineRead = new System.Windows.Forms.Button();
            this.lblWrite = new System.Windows.Forms.Label();
            this.lblRead = new System.Windows.Forms.Label();
            this.gbxTarget = new System.Windows.Forms.GroupBox();
            this.chkInitSet = new System.Windows.Forms.CheckBox();
            this.chkNoticeSet = new System.Windows.Forms.CheckBox();
            this.chkMessageSet = new System.Windows.Forms.CheckBox();
            this.chkMailSet = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbxTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFileWrite
            // 
            this.btnFileWrite.BackColor = System.Drawing.SystemColors.Control;
            this.btnFileWrite.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900データ書込みアイコン_ファイル01;
            this.btnFileWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFileWrite.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnFileWrite.FlatAppearance.BorderSize = 0;
            this.btnFileWrite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnFileWrite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnFileWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileWrite.Location = new System.Drawing.Point(79, 140);
            this.btnFileWrite.Name = "btnFileWrite";
            this.btnFileWrite.Size = new System.Drawing.Size(117, 122);
            this.btnFileWrite.TabIndex = 1;
            this.btnFileWrite.UseVisualStyleBackColor = true;
            this.btnFileWrite.Click += new System.EventHandler(this.btnFileWrite_Click);
            // 
            // btnUsbWrite
            // 
            this.btnUsbWrite.BackColor = System.Drawing.SystemColors.Control;
            this.btnUsbWrite.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900データ書込みアイコン_USB01;
            this.btnUsbWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUsbWrite.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnUsbWrite.FlatAppearance.BorderSize = 0;
            this.btnUsbWrite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnUsbWrite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnUsbWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsbWrite.Location = new System.Drawing.Point(204, 140);
            this.btnUsbWrite.Name = "btnUsbWrite";
            this.btnUsbWrite.Size = new System.Drawing.Size(117, 122);
            this.btnUsbWrite.TabIndex = 2;
            this.btnUsbWrite.UseVisualStyleBackColor = true;
            this.btnUsbWrite.Click += new System.EventHandler(this.btnUsbWrite_Click);
            // 
            // btnMachineWrite
            // 
            this.btnMachineWrite.BackColor = System.Drawing.SystemColors.Control;
            this.btnMachineWrite.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900データ書込みアイコン_装置01;
            this.btnMachineWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMachineWrite.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMachineWrite.FlatAppearance.BorderSize = 0;
            this.btnMachineWrite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnMachineWrite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMachineWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMachineWrite.Location = new System.Drawing.Point(329, 140);
            this.btnMachineWrite.Name = "btnMachineWrite";
            this.btnMachineWrite.Size = new System.Drawing.Size(117, 122);
            this.btnMachineWrite.TabIndex = 3;
            this.btnMachineWrite.UseVisualStyleBackColor = true;
            this.btnMachineWrite.Click += new System.EventHandler(this.btnMachineWrite_Click);
            // 
            // btnReport
            // 
            this.btnReport.BackColor = System.Drawing.SystemColors.Control;
            this.btnReport.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_ボタン_登録値出力01;
            this.btnReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnReport.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnReport.FlatAppearance.BorderSize = 0;
            this.btnReport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReport.Location = new System.Drawing.Point(579, 140);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(117, 122);
            this.btnReport.TabIndex = 4;
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnFileRead
            // 
            this.btnFileRead.BackColor = System.Drawing.SystemColors.Control;
            this.btnFileRead.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900新規アイコン_ファイル01;
            this.btnFileRead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFileRead.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnFileRead.FlatAppearance.BorderSize = 0;
            this.btnFileRead.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnFileRead.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnFileRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileRead.Location = new System.Drawing.Point(79, 300);
            this.btnFileRead.Name = "btnFileRead";
            this.btnFileRead.Size = new System.Drawing.Size(117, 122);
            this.btnFileRead.TabIndex = 5;
            this.btnFileRead.UseVisualStyleBackColor = true;
            this.btnFileRead.Click += new System.EventHandler(this.btnFileRead_Click);
            // 
            // btnUsbRead
            // 
            this.btnUsbRead.BackColor = System.Drawing.SystemColors.Control;
            this.btnUsbRead.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900新規アイコン_USBから01;
            this.btnUsbRead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUsbRead.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnUsbRead.FlatAppearance.BorderSize = 0;
            this.btnUsbRead.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnUsbRead.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnUsbRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsbRead.Location = new System.Drawing.Point(204, 300);
            this.btnUsbRead.Name = "btnUsbRead";
            this.btnUsbRead.Size = new System.Drawing.Size(117, 122);
            this.btnUsbRead.TabIndex = 6;
            this.btnUsbRead.UseVisualStyleBackColor = true;
            this.btnUsbRead.Click += new System.EventHandler(this.btnUsbRead_Click);
            // 
            // btnMachineRead
            // 
            this.btnMachineRead.BackColor = System.Drawing.SystemColors.Control;
            this.btnMachineRead.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900新規アイコン_装置から01;
            this.btnMachineRead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMachineRead.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMachineRead.FlatAppearance.BorderSize = 0;
            this.btnMachineRead.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnMachineRead.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMachineRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMachineRead.Location = new System.Drawing.Point(329, 300);
            this.btnMachineRead.Name = "btnMachineRead";
            this.btnMachineRead.Size = new System.Drawing.Size(117, 122);
            this.btnMachineRead.TabIndex = 7;
            this.btnMachineRead.UseVisualStyleBackColor = true;
            this.btnMachineRead.Click += new System.EventHandler(this.btnMachineRead_Click);
            // 
            // lblWrite
            // 
            this.lblWrite.AutoSize = true;
            this.lblWrite.BackColor = System.Drawing.Color.White;
            this.lblWrite.Location = new System.Drawing.Point(79, 120);
            this.lblWrite.Name = "lblWrite";
            this.lblWrite.Text = "書込み";
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.BackColor = System.Drawing.Color.White;
            this.lblRead.Location = new System.Drawing.Point(79, 280);
            this.lblRead.Name = "lblRead";
            this.lblRead.Text = "読込み";
            // 
            // gbxTarget
            // 
            this.gbxTarget.BackColor = System.Drawing.Color.White;
            this.gbxTarget.Controls.Add(this.chkInitSet);
            this.gbxTarget.Controls.Add(this.chkNoticeSet);
            this.gbxTarget.Controls.Add(this.chkMessageSet);
            this.gbxTarget.Controls.Add(this.chkMailSet);
            this.gbxTarget.Location = new System.Drawing.Point(454, 290);
            this.gbxTarget.Name = "gbxTarget";
            this.gbxTarget.Size = new System.Drawing.Size(290, 140);
            this.gbxTarget.TabIndex = 8;
            this.gbxTarget.TabStop = false;
            this.gbxTarget.Text = "書込み・読込みするデータ";
            // 
            // chkInitSet
            // 
            this.chkInitSet.AutoSize = true;
            this.chkInitSet.Checked = true;
            this.chkInitSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInitSet.Location = new System.Drawing.Point(16, 24);
            this.chkInitSet.Name = "chkInitSet";
            this.chkInitSet.TabIndex = 0;
            this.chkInitSet.Text = "初期設定";
            this.chkInitSet.UseVisualStyleBackColor = true;
            // 
            // chkNoticeSet
            // 
            this.chkNoticeSet.AutoSize = true;
            this.chkNoticeSet.Checked = true;
            this.chkNoticeSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNoticeSet.Location = new System.Drawing.Point(16, 52);
            this.chkNoticeSet.Name = "chkNoticeSet";
            this.chkNoticeSet.TabIndex = 1;
            this.chkNoticeSet.Text = "通知先設定";
            this.chkNoticeSet.UseVisualStyleBackColor = true;
            // 
            // chkMessageSet
            // 
            this.chkMessageSet.AutoSize = true;
            this.chkMessageSet.Checked = true;
            this.chkMessageSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMessageSet.Location = new System.Drawing.Point(16, 80);
            this.chkMessageSet.Name = "chkMessageSet";
            this.chkMessageSet.TabIndex = 2;
            this.chkMessageSet.Text = "メッセージ";
            this.chkMessageSet.UseVisualStyleBackColor = true;
            // 
            // chkMailSet
            // 
            this.chkMailSet.AutoSize = true;
            this.chkMailSet.Checked = true;
            this.chkMailSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMailSet.Location = new System.Drawing.Point(16, 108);
            this.chkMailSet.Name = "chkMailSet";
            this.chkMailSet.TabIndex = 3;
            this.chkMailSet.Text = "メール内容";
            this.chkMailSet.UseVisualStyleBackColor = true;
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
            // frmFileWriteSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ARS_900PC.Properties.Resources.AT1000ソフトバック_2_編集;
            this.ClientSize = new System.Drawing.Size(770, 648);
            this.Controls.Add(this.btnFileWrite);
            this.Controls.Add(this.btnUsbWrite);
            this.Controls.Add(this.btnMachineWrite);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.btnFileRead);
            this.Controls.Add(this.btnUsbRead);
            this.Controls.Add(this.btnMachineRead);
            this.Controls.Add(this.lblWrite);
            this.Controls.Add(this.lblRead);
            this.Controls.Add(this.gbxTarget);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(786, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmFileWriteSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ファイル管理";
            this.gbxTarget.ResumeLayout(false);
            this.gbxTarget.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnFileWrite;
        private System.Windows.Forms.Button btnUsbWrite;
        private System.Windows.Forms.Button btnMachineWrite;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnFileRead;
        private System.Windows.Forms.Button btnUsbRead;
        private System.Windows.Forms.Button btnMachineRead;
        private System.Windows.Forms.Label lblWrite;
        private System.Windows.Forms.Label lblRead;
        private System.Windows.Forms.GroupBox gbxTarget;
        private System.Windows.Forms.CheckBox chkInitSet;
        private System.Windows.Forms.CheckBox chkNoticeSet;
        private System.Windows.Forms.CheckBox chkMessageSet;
        private System.Windows.Forms.CheckBox chkMailSet;
        private System.Windows.Forms.Button btnClose;
    }
}
