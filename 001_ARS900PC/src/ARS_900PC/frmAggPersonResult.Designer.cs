namespace ARS_900PC
{
    partial class frmAggPersonResult
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.lvwPersonResult = new System.Windows.Forms.ListView();
            this.clmId = new System.Windows.Forms.ColumnHeader();
            this.clmName = new System.Windows.Forms.ColumnHeader();
            this.clmIdent = new System.Windows.Forms.ColumnHeader();
            this.clmGroup = new System.Windows.Forms.ColumnHeader();
            this.clmTelResult = new System.Windows.Forms.ColumnHeader();
            this.clmMailResult = new System.Windows.Forms.ColumnHeader();
            this.clmAnswer = new System.Windows.Forms.ColumnHeader();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvwPersonResult
            // 
            this.lvwPersonResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmId,
            this.clmName,
            this.clmIdent,
            this.clmGroup,
            this.clmTelResult,
            this.clmMailResult,
            this.clmAnswer});
            this.lvwPersonResult.FullRowSelect = true;
            this.lvwPersonResult.GridLines = true;
            this.lvwPersonResult.HideSelection = false;
            this.lvwPersonResult.Location = new System.Drawing.Point(18, 41);
            this.lvwPersonResult.MultiSelect = false;
            this.lvwPersonResult.Name = "lvwPersonResult";
            this.lvwPersonResult.Size = new System.Drawing.Size(975, 475);
            this.lvwPersonResult.TabIndex = 1;
            this.lvwPersonResult.UseCompatibleStateImageBehavior = false;
            this.lvwPersonResult.View = System.Windows.Forms.View.Details;
            // 
            // clmId
            // 
            this.clmId.Text = "ID";
            this.clmId.Width = 90;
            // 
            // clmName
            // 
            this.clmName.Text = "名前";
            this.clmName.Width = 200;
            // 
            // clmIdent
            // 
            this.clmIdent.Text = "所属名";
            this.clmIdent.Width = 180;
            // 
            // clmGroup
            // 
            this.clmGroup.Text = "グループ";
            this.clmGroup.Width = 180;
            // 
            // clmTelResult
            // 
            this.clmTelResult.Text = "電話結果";
            this.clmTelResult.Width = 100;
            // 
            // clmMailResult
            // 
            this.clmMailResult.Text = "メール結果";
            this.clmMailResult.Width = 100;
            // 
            // clmAnswer
            // 
            this.clmAnswer.Text = "回答";
            this.clmAnswer.Width = 100;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCount.Location = new System.Drawing.Point(16, 17);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(30, 20);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "0件";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(893, 528);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 46);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // frmAggPersonResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 586);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lvwPersonResult);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 625);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 625);
            this.Name = "frmAggPersonResult";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知結果";
            this.Load += new System.EventHandler(this.frmAggPersonResult_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvwPersonResult;
        private System.Windows.Forms.ColumnHeader clmId;
        private System.Windows.Forms.ColumnHeader clmName;
        private System.Windows.Forms.ColumnHeader clmIdent;
        private System.Windows.Forms.ColumnHeader clmGroup;
        private System.Windows.Forms.ColumnHeader clmTelResult;
        private System.Windows.Forms.ColumnHeader clmMailResult;
        private System.Windows.Forms.ColumnHeader clmAnswer;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnClose;
    }
}
