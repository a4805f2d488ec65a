namespace ARS_900PC
{
    partial class frmSetOneTouch
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvOneTouch = new Common.Controls.CDataGridView();
            this.clmNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPreMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmInfoMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGroups = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbxOneTouch = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new Common.Controls.CStandardTextBox();
            this.lblPreMessage = new System.Windows.Forms.Label();
            this.cbxPreMessage = new System.Windows.Forms.ComboBox();
            this.lblInfoMessage = new System.Windows.Forms.Label();
            this.cbxInfoMessage = new System.Windows.Forms.ComboBox();
            this.lblMail = new System.Windows.Forms.Label();
            this.cbxMail = new System.Windows.Forms.ComboBox();
            this.lblSelGroup = new System.Windows.Forms.Label();
            this.lstSelGroup = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lstGroup = new System.Windows.Forms.ListBox();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOneTouch)).BeginInit();
            this.gbxOneTouch.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvOneTouch
            // 
            this.dgvOneTouch.AllowUserToAddRows = false;
            this.dgvOneTouch.AllowUserToDeleteRows = false;
            this.dgvOneTouch.AllowUserToResizeRows = false;
            this.dgvOneTouch.BackgroundColor = System.Drawing.Color.White;
            this.dgvOneTouch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOneTouch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmNum,
            this.clmName,
            this.clmPreMessage,
            this.clmInfoMessage,
            this.clmMail,
            this.clmGroups});
            this.dgvOneTouch.Location = new System.Drawing.Point(12, 12);
            this.dgvOneTouch.MultiSelect = false;
            this.dgvOneTouch.Name = "dgvOneTouch";
            this.dgvOneTouch.ReadOnly = true;
            this.dgvOneTouch.RowHeadersVisible = false;
            this.dgvOneTouch.RowTemplate.Height = 21;
            this.dgvOneTouch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOneTouch.Size = new System.Drawing.Size(984, 300);
            this.dgvOneTouch.TabIndex = 0;
            this.dgvOneTouch.SelectionChanged += new System.EventHandler(this.dgvOneTouch_SelectionChanged);
            // 
            // clmNum
            // 
            this.clmNum.HeaderText = "番号";
            this.clmNum.Name = "clmNum";
            this.clmNum.ReadOnly = true;
            this.clmNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmNum.Width = 50;
            // 
            // clmName
            // 
            this.clmName.HeaderText = "ワンタッチ名";
            this.clmName.Name = "clmName";
            this.clmName.ReadOnly = true;
            this.clmName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmName.Width = 160;
            // 
            // clmPreMessage
            // 
            this.clmPreMessage.HeaderText = "本人確認メッセージ";
            this.clmPreMessage.Name = "clmPreMessage";
            this.clmPreMessage.ReadOnly = true;
            this.clmPreMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmPreMessage.Width = 160;
            // 
            // clmInfoMessage
            // 
            this.clmInfoMessage.HeaderText = "情報メッセージ";
            this.clmInfoMessage.Name = "clmInfoMessage";
            this.clmInfoMessage.ReadOnly = true;
            this.clmInfoMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmInfoMessage.Width = 160;
            // 
            // clmMail
            // 
            this.clmMail.HeaderText = "メール内容";
            this.clmMail.Name = "clmMail";
            this.clmMail.ReadOnly = true;
            this.clmMail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmMail.Width = 160;
            // 
            // clmGroups
            // 
            this.clmGroups.HeaderText = "グループ";
            this.clmGroups.Name = "clmGroups";
            this.clmGroups.ReadOnly = true;
            this.clmGroups.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmGroups.Width = 270;
            // 
            // gbxOneTouch
            // 
            this.gbxOneTouch.Controls.Add(this.lblName);
            this.gbxOneTouch.Controls.Add(this.txtName);
            this.gbxOneTouch.Controls.Add(this.lblPreMessage);
            this.gbxOneTouch.Controls.Add(this.cbxPreMessage);
            this.gbxOneTouch.Controls.Add(this.lblInfoMessage);
            this.gbxOneTouch.Controls.Add(this.cbxInfoMessage);
            this.gbxOneTouch.Controls.Add(this.lblMail);
            this.gbxOneTouch.Controls.Add(this.cbxMail);
            this.gbxOneTouch.Controls.Add(this.lblSelGroup);
            this.gbxOneTouch.Controls.Add(this.lstSelGroup);
            this.gbxOneTouch.Controls.Add(this.btnAdd);
            this.gbxOneTouch.Controls.Add(this.btnRemove);
            this.gbxOneTouch.Controls.Add(this.lblGroup);
            this.gbxOneTouch.Controls.Add(this.lstGroup);
            this.gbxOneTouch.Location = new System.Drawing.Point(12, 318);
            this.gbxOneTouch.Name = "gbxOneTouch";
            this.gbxOneTouch.Size = new System.Drawing.Size(984, 262);
            this.gbxOneTouch.TabIndex = 1;
            this.gbxOneTouch.TabStop = false;
            this.gbxOneTouch.Text = "ワンタッチ番号：";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(16, 26);
            this.lblName.Name = "lblName";
            this.lblName.Text = "ワンタッチ名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(120, 23);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 19);
            this.txtName.TabIndex = 0;
            // 
            // lblPreMessage
            // 
            this.lblPreMessage.AutoSize = true;
            this.lblPreMessage.Location = new System.Drawing.Point(16, 58);
            this.lblPreMessage.Name = "lblPreMessage";
            this.lblPreMessage.Text = "本人確認メッセージ";
            // 
            // cbxPreMessage
            // 
            this.cbxPreMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPreMessage.Location = new System.Drawing.Point(120, 55);
            this.cbxPreMessage.Name = "cbxPreMessage";
            this.cbxPreMessage.Size = new System.Drawing.Size(300, 20);
            this.cbxPreMessage.TabIndex = 1;
            // 
            // lblInfoMessage
            // 
            this.lblInfoMessage.AutoSize = true;
            this.lblInfoMessage.Location = new System.Drawing.Point(16, 90);
            this.lblInfoMessage.Name = "lblInfoMessage";
            this.lblInfoMessage.Text = "情報メッセージ";
            // 
            // cbxInfoMessage
            // 
            this.cbxInfoMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInfoMessage.Location = new System.Drawing.Point(120, 87);
            this.cbxInfoMessage.Name = "cbxInfoMessage";
            this.cbxInfoMessage.Size = new System.Drawing.Size(300, 20);
            this.cbxInfoMessage.TabIndex = 2;
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;
            this.lblMail.Location = new System.Drawing.Point(16, 122);
            this.lblMail.Name = "lblMail";
            this.lblMail.Text = "メール内容";
            // 
            // cbxMail
            // 
            this.cbxMail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMail.Location = new System.Drawing.Point(120, 119);
            this.cbxMail.Name = "cbxMail";
            this.cbxMail.Size = new System.Drawing.Size(300, 20);
            this.cbxMail.TabIndex = 3;
            // 
            // lblSelGroup
            // 
            this.lblSelGroup.AutoSize = true;
            this.lblSelGroup.Location = new System.Drawing.Point(450, 26);
            this.lblSelGroup.Name = "lblSelGroup";
            this.lblSelGroup.Text = "通知するグループ（通知順）";
            // 
            // lstSelGroup
            // 
            this.lstSelGroup.ItemHeight = 12;
            this.lstSelGroup.Location = new System.Drawing.Point(450, 42);
            this.lstSelGroup.Name = "lstSelGroup";
            this.lstSelGroup.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSelGroup.Size = new System.Drawing.Size(220, 208);
            this.lstSelGroup.TabIndex = 4;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(676, 100);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 40);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "← 追加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.Location = new System.Drawing.Point(676, 160);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(60, 40);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "外す →";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(742, 26);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Text = "グループ";
            // 
            // lstGroup
            // 
            this.lstGroup.ItemHeight = 12;
            this.lstGroup.Location = new System.Drawing.Point(742, 42);
            this.lstGroup.Name = "lstGroup";
            this.lstGroup.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstGroup.Size = new System.Drawing.Size(220, 208);
            this.lstGroup.TabIndex = 7;
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.White;
            this.btnSetting.Location = new System.Drawing.Point(663, 590);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(100, 46);
            this.btnSetting.TabIndex = 2;
            this.btnSetting.Text = "登録";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(769, 590);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 46);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(875, 590);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 46);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSetOneTouch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 648);
            this.Controls.Add(this.dgvOneTouch);
            this.Controls.Add(this.gbxOneTouch);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 687);
            this.Name = "frmSetOneTouch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ワンタッチ設定";
            this.Load += new System.EventHandler(this.frmSetOneTouch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOneTouch)).EndInit();
            this.gbxOneTouch.ResumeLayout(false);
            this.gbxOneTouch.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Common.Controls.CDataGridView dgvOneTouch;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPreMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmInfoMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMail;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGroups;
        private System.Windows.Forms.GroupBox gbxOneTouch;
        private System.Windows.Forms.Label lblName;
        private Common.Controls.CStandardTextBox txtName;
        private System.Windows.Forms.Label lblPreMessage;
        private System.Windows.Forms.ComboBox cbxPreMessage;
        private System.Windows.Forms.Label lblInfoMessage;
        private System.Windows.Forms.ComboBox cbxInfoMessage;
        private System.Windows.Forms.Label lblMail;
        private System.Windows.Forms.ComboBox cbxMail;
        private System.Windows.Forms.Label lblSelGroup;
        private System.Windows.Forms.ListBox lstSelGroup;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.ListBox lstGroup;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
