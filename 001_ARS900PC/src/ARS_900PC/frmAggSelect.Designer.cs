namespace ARS_900PC
{
    partial class frmAggSelect
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnReadMachine = new System.Windows.Forms.Button();
            this.btnReadFolder = new System.Windows.Forms.Button();
            this.lvwHistory = new System.Windows.Forms.ListView();
            this.clmNoticeNo = new System.Windows.Forms.ColumnHeader();
            this.clmStartTime = new System.Windows.Forms.ColumnHeader();
            this.clmEndTime = new System.Windows.Forms.ColumnHeader();
            this.clmNoticeType = new System.Windows.Forms.ColumnHeader();
            this.clmNoticeCount = new System.Windows.Forms.ColumnHeader();
            this.btnCsvOut = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(16, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(230, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "集計する通知を選択してください";
            // 
            // btnReadMachine
            // 
            this.btnReadMachine.BackColor = System.Drawing.SystemColors.Control;
            this.btnReadMachine.Location = new System.Drawing.Point(787, 8);
            this.btnReadMachine.Name = "btnReadMachine";
            this.btnReadMachine.Size = new System.Drawing.Size(100, 30);
            this.btnReadMachine.TabIndex = 1;
            this.btnReadMachine.Text = "装置読込";
            this.btnReadMachine.UseVisualStyleBackColor = false;
            this.btnReadMachine.Click += new System.EventHandler(this.BtnReadMachine_Click);
            // 
            // btnReadFolder
            // 
            this.btnReadFolder.BackColor = System.Drawing.SystemColors.Control;
            this.btnReadFolder.Location = new System.Drawing.Point(893, 8);
            this.btnReadFolder.Name = "btnReadFolder";
            this.btnReadFolder.Size = new System.Drawing.Size(100, 30);
            this.btnReadFolder.TabIndex = 2;
            this.btnReadFolder.Text = "フォルダ読込";
            this.btnReadFolder.UseVisualStyleBackColor = false;
            this.btnReadFolder.Click += new System.EventHandler(this.BtnReadFolder_Click);
            // 
            // lvwHistory
            // 
            this.lvwHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmNoticeNo,
            this.clmStartTime,
            this.clmEndTime,
            this.clmNoticeType,
            this.clmNoticeCount});
            this.lvwHistory.FullRowSelect = true;
            this.lvwHistory.GridLines = true;
            this.lvwHistory.HideSelection = false;
            this.lvwHistory.Location = new System.Drawing.Point(18, 44);
            this.lvwHistory.MultiSelect = false;
            this.lvwHistory.Name = "lvwHistory";
            this.lvwHistory.Size = new System.Drawing.Size(975, 472);
            this.lvwHistory.TabIndex = 3;
            this.lvwHistory.UseCompatibleStateImageBehavior = false;
            this.lvwHistory.View = System.Windows.Forms.View.Details;
            // 
            // clmNoticeNo
            // 
            this.clmNoticeNo.Text = "通知No.";
            this.clmNoticeNo.Width = 80;
            // 
            // clmStartTime
            // 
            this.clmStartTime.Text = "通知開始日時";
            this.clmStartTime.Width = 200;
            // 
            // clmEndTime
            // 
            this.clmEndTime.Text = "通知終了日時";
            this.clmEndTime.Width = 200;
            // 
            // clmNoticeType
            // 
            this.clmNoticeType.Text = "通知種別";
            this.clmNoticeType.Width = 200;
            // 
            // clmNoticeCount
            // 
            this.clmNoticeCount.Text = "通知人数";
            this.clmNoticeCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmNoticeCount.Width = 100;
            // 
            // btnCsvOut
            // 
            this.btnCsvOut.BackColor = System.Drawing.SystemColors.Control;
            this.btnCsvOut.Location = new System.Drawing.Point(18, 528);
            this.btnCsvOut.Name = "btnCsvOut";
            this.btnCsvOut.Size = new System.Drawing.Size(100, 46);
            this.btnCsvOut.TabIndex = 4;
            this.btnCsvOut.Text = "CSV出力";
            this.btnCsvOut.UseVisualStyleBackColor = false;
            this.btnCsvOut.Click += new System.EventHandler(this.BtnCsvOut_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnOk.Location = new System.Drawing.Point(787, 528);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 46);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.Location = new System.Drawing.Point(893, 528);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 46);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // frmAggSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 586);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnReadMachine);
            this.Controls.Add(this.btnReadFolder);
            this.Controls.Add(this.lvwHistory);
            this.Controls.Add(this.btnCsvOut);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 625);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 625);
            this.Name = "frmAggSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "結果集計";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnReadMachine;
        private System.Windows.Forms.Button btnReadFolder;
        private System.Windows.Forms.ListView lvwHistory;
        private System.Windows.Forms.ColumnHeader clmNoticeNo;
        private System.Windows.Forms.ColumnHeader clmStartTime;
        private System.Windows.Forms.ColumnHeader clmEndTime;
        private System.Windows.Forms.ColumnHeader clmNoticeType;
        private System.Windows.Forms.ColumnHeader clmNoticeCount;
        private System.Windows.Forms.Button btnCsvOut;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
    }
}
