namespace ARS_900PC
{
    partial class frmNoticeGrpSelect
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.lblComment = new System.Windows.Forms.Label();
            this.dgvGrp = new System.Windows.Forms.DataGridView();
            this.clmSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGrp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNumPeopleGrp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrp)).BeginInit();
            this.SuspendLayout();
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComment.Location = new System.Drawing.Point(16, 16);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(280, 24);
            this.lblComment.TabIndex = 0;
            this.lblComment.Text = "通知するグループを選択してください";
            // 
            // dgvGrp
            // 
            this.dgvGrp.AllowUserToAddRows = false;
            this.dgvGrp.AllowUserToDeleteRows = false;
            this.dgvGrp.AllowUserToResizeRows = false;
            this.dgvGrp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGrp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSelect,
            this.clmNum,
            this.clmGrp,
            this.clmNumPeopleGrp});
            this.dgvGrp.Location = new System.Drawing.Point(16, 52);
            this.dgvGrp.MultiSelect = false;
            this.dgvGrp.Name = "dgvGrp";
            this.dgvGrp.RowHeadersVisible = false;
            this.dgvGrp.RowTemplate.Height = 21;
            this.dgvGrp.Size = new System.Drawing.Size(488, 360);
            this.dgvGrp.TabIndex = 1;
            // 
            // clmSelect
            // 
            this.clmSelect.HeaderText = "通知";
            this.clmSelect.Name = "clmSelect";
            this.clmSelect.Width = 50;
            // 
            // clmNum
            // 
            this.clmNum.HeaderText = "番号";
            this.clmNum.Name = "clmNum";
            this.clmNum.ReadOnly = true;
            this.clmNum.Width = 60;
            // 
            // clmGrp
            // 
            this.clmGrp.HeaderText = "グループ名";
            this.clmGrp.Name = "clmGrp";
            this.clmGrp.ReadOnly = true;
            this.clmGrp.Width = 270;
            // 
            // clmNumPeopleGrp
            // 
            this.clmNumPeopleGrp.HeaderText = "所属人数";
            this.clmNumPeopleGrp.Name = "clmNumPeopleGrp";
            this.clmNumPeopleGrp.ReadOnly = true;
            this.clmNumPeopleGrp.Width = 80;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnOk.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(16, 424);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 46);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "登録";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(404, 424);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 46);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // frmNoticeGrpSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 484);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgvGrp);
            this.Controls.Add(this.lblComment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoticeGrpSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知先登録";
            this.Load += new System.EventHandler(this.FrmNoticeGrpSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.DataGridView dgvGrp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGrp;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNumPeopleGrp;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
