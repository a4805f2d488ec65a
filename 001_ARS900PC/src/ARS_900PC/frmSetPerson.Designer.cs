namespace ARS_900PC
{
    partial class frmSetPerson
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPersonTab = new System.Windows.Forms.Button();
            this.btnGroupTab = new System.Windows.Forms.Button();
            this.dgvPerson = new Common.Controls.CDataGridView();
            this.clmId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNotice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmIdent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTel1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTel1Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTel2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTel2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMail1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMail2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbxPerson = new System.Windows.Forms.GroupBox();
            this.lblId = new System.Windows.Forms.Label();
            this.txtId = new Common.Controls.CDigitTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new Common.Controls.CStandardTextBox();
            this.lblIdent = new System.Windows.Forms.Label();
            this.txtIdent = new Common.Controls.CStandardTextBox();
            this.chkNotice = new System.Windows.Forms.CheckBox();
            this.lblTel1 = new System.Windows.Forms.Label();
            this.txtTel1 = new Common.Controls.CPhoneNumTextBox();
            this.cbxTel1Type = new System.Windows.Forms.ComboBox();
            this.lblTel2 = new System.Windows.Forms.Label();
            this.txtTel2 = new Common.Controls.CPhoneNumTextBox();
            this.cbxTel2Type = new System.Windows.Forms.ComboBox();
            this.lblMail1 = new System.Windows.Forms.Label();
            this.txtMail1 = new Common.Controls.CMailAddrTextBox();
            this.lblMail2 = new System.Windows.Forms.Label();
            this.txtMail2 = new Common.Controls.CMailAddrTextBox();
            this.lblWebPassword = new System.Windows.Forms.Label();
            this.txtWebPassword = new System.Windows.Forms.TextBox();
            this.lblMemo = new System.Windows.Forms.Label();
            this.txtMemo = new Common.Controls.CTextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnCsvImport = new System.Windows.Forms.Button();
            this.btnCsvExport = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).BeginInit();
            this.gbxPerson.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPersonTab
            // 
            this.btnPersonTab.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_個人情報設定01;
            this.btnPersonTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPersonTab.FlatAppearance.BorderSize = 0;
            this.btnPersonTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPersonTab.Location = new System.Drawing.Point(40, 8);
            this.btnPersonTab.Name = "btnPersonTab";
            this.btnPersonTab.Size = new System.Drawing.Size(124, 35);
            this.btnPersonTab.TabIndex = 20;
            this.btnPersonTab.TabStop = false;
            this.btnPersonTab.UseVisualStyleBackColor = true;
            // 
            // btnGroupTab
            // 
            this.btnGroupTab.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_グループ設定03;
            this.btnGroupTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGroupTab.FlatAppearance.BorderSize = 0;
            this.btnGroupTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupTab.Location = new System.Drawing.Point(164, 8);
            this.btnGroupTab.Name = "btnGroupTab";
            this.btnGroupTab.Size = new System.Drawing.Size(124, 35);
            this.btnGroupTab.TabIndex = 21;
            this.btnGroupTab.UseVisualStyleBackColor = true;
            this.btnGroupTab.Click += new System.EventHandler(this.btnGroupTab_Click);
            // 
            // dgvPerson
            // 
            this.dgvPerson.AllowUserToAddRows = false;
            this.dgvPerson.AllowUserToDeleteRows = false;
            this.dgvPerson.AllowUserToResizeRows = false;
            this.dgvPerson.BackgroundColor = System.Drawing.Color.White;
            this.dgvPerson.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPerson.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmId,
            this.clmNotice,
            this.clmName,
            this.clmIdent,
            this.clmTel1,
            this.clmTel1Type,
            this.clmTel2,
            this.clmTel2Type,
            this.clmMail1,
            this.clmMail2});
            this.dgvPerson.Location = new System.Drawing.Point(12, 56);
            this.dgvPerson.Name = "dgvPerson";
            this.dgvPerson.ReadOnly = true;
            this.dgvPerson.RowHeadersVisible = false;
            this.dgvPerson.RowTemplate.Height = 21;
            this.dgvPerson.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPerson.Size = new System.Drawing.Size(984, 290);
            this.dgvPerson.TabIndex = 0;
            this.dgvPerson.SelectionChanged += new System.EventHandler(this.dgvPerson_SelectionChanged);
            // 
            // clmId
            // 
            this.clmId.HeaderText = "ID";
            this.clmId.Name = "clmId";
            this.clmId.ReadOnly = true;
            this.clmId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmId.Width = 80;
            // 
            // clmNotice
            // 
            this.clmNotice.HeaderText = "通知";
            this.clmNotice.Name = "clmNotice";
            this.clmNotice.ReadOnly = true;
            this.clmNotice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmNotice.Width = 40;
            // 
            // clmName
            // 
            this.clmName.HeaderText = "名前";
            this.clmName.Name = "clmName";
            this.clmName.ReadOnly = true;
            this.clmName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmName.Width = 140;
            // 
            // clmIdent
            // 
            this.clmIdent.HeaderText = "所属名";
            this.clmIdent.Name = "clmIdent";
            this.clmIdent.ReadOnly = true;
            this.clmIdent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmIdent.Width = 100;
            // 
            // clmTel1
            // 
            this.clmTel1.HeaderText = "電話番号1";
            this.clmTel1.Name = "clmTel1";
            this.clmTel1.ReadOnly = true;
            this.clmTel1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmTel1.Width = 110;
            // 
            // clmTel1Type
            // 
            this.clmTel1Type.HeaderText = "種別1";
            this.clmTel1Type.Name = "clmTel1Type";
            this.clmTel1Type.ReadOnly = true;
            this.clmTel1Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmTel1Type.Width = 50;
            // 
            // clmTel2
            // 
            this.clmTel2.HeaderText = "電話番号2";
            this.clmTel2.Name = "clmTel2";
            this.clmTel2.ReadOnly = true;
            this.clmTel2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmTel2.Width = 110;
            // 
            // clmTel2Type
            // 
            this.clmTel2Type.HeaderText = "種別2";
            this.clmTel2Type.Name = "clmTel2Type";
            this.clmTel2Type.ReadOnly = true;
            this.clmTel2Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmTel2Type.Width = 50;
            // 
            // clmMail1
            // 
            this.clmMail1.HeaderText = "メール1";
            this.clmMail1.Name = "clmMail1";
            this.clmMail1.ReadOnly = true;
            this.clmMail1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmMail1.Width = 150;
            // 
            // clmMail2
            // 
            this.clmMail2.HeaderText = "メール2";
            this.clmMail2.Name = "clmMail2";
            this.clmMail2.ReadOnly = true;
            this.clmMail2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmMail2.Width = 150;
            // 
            // gbxPerson
            // 
            this.gbxPerson.BackColor = System.Drawing.Color.White;
            this.gbxPerson.Controls.Add(this.lblId);
            this.gbxPerson.Controls.Add(this.txtId);
            this.gbxPerson.Controls.Add(this.lblName);
            this.gbxPerson.Controls.Add(this.txtName);
            this.gbxPerson.Controls.Add(this.lblIdent);
            this.gbxPerson.Controls.Add(this.txtIdent);
            this.gbxPerson.Controls.Add(this.chkNotice);
            this.gbxPerson.Controls.Add(this.lblTel1);
            this.gbxPerson.Controls.Add(this.txtTel1);
            this.gbxPerson.Controls.Add(this.cbxTel1Type);
            this.gbxPerson.Controls.Add(this.lblTel2);
            this.gbxPerson.Controls.Add(this.txtTel2);
            this.gbxPerson.Controls.Add(this.cbxTel2Type);
            this.gbxPerson.Controls.Add(this.lblMail1);
            this.gbxPerson.Controls.Add(this.txtMail1);
            this.gbxPerson.Controls.Add(this.lblMail2);
            this.gbxPerson.Controls.Add(this.txtMail2);
            this.gbxPerson.Controls.Add(this.lblWebPassword);
            this.gbxPerson.Controls.Add(this.txtWebPassword);
            this.gbxPerson.Controls.Add(this.lblMemo);
            this.gbxPerson.Controls.Add(this.txtMemo);
            this.gbxPerson.Location = new System.Drawing.Point(12, 352);
            this.gbxPerson.Name = "gbxPerson";
            this.gbxPerson.Size = new System.Drawing.Size(984, 228);
            this.gbxPerson.TabIndex = 1;
            this.gbxPerson.TabStop = false;
            this.gbxPerson.Text = "個人情報";
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(16, 24);
            this.lblId.Name = "lblId";
            this.lblId.Text = "ID";
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(100, 21);
            this.txtId.MaxLength = 9;
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(100, 19);
            this.txtId.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(230, 24);
            this.lblName.Name = "lblName";
            this.lblName.Text = "名前";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(300, 21);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 19);
            this.txtName.TabIndex = 1;
            // 
            // lblIdent
            // 
            this.lblIdent.AutoSize = true;
            this.lblIdent.Location = new System.Drawing.Point(580, 24);
            this.lblIdent.Name = "lblIdent";
            this.lblIdent.Text = "所属名";
            // 
            // txtIdent
            // 
            this.txtIdent.Location = new System.Drawing.Point(650, 21);
            this.txtIdent.MaxLength = 20;
            this.txtIdent.Name = "txtIdent";
            this.txtIdent.Size = new System.Drawing.Size(200, 19);
            this.txtIdent.TabIndex = 2;
            // 
            // chkNotice
            // 
            this.chkNotice.AutoSize = true;
            this.chkNotice.Checked = true;
            this.chkNotice.Location = new System.Drawing.Point(870, 23);
            this.chkNotice.Name = "chkNotice";
            this.chkNotice.TabIndex = 3;
            this.chkNotice.Text = "通知する";
            this.chkNotice.UseVisualStyleBackColor = true;
            // 
            // lblTel1
            // 
            this.lblTel1.AutoSize = true;
            this.lblTel1.Location = new System.Drawing.Point(16, 58);
            this.lblTel1.Name = "lblTel1";
            this.lblTel1.Text = "電話番号1";
            // 
            // txtTel1
            // 
            this.txtTel1.AllowKyePause = true;
            this.txtTel1.Location = new System.Drawing.Point(100, 55);
            this.txtTel1.MaxLength = 20;
            this.txtTel1.Name = "txtTel1";
            this.txtTel1.Size = new System.Drawing.Size(160, 19);
            this.txtTel1.TabIndex = 4;
            // 
            // cbxTel1Type
            // 
            this.cbxTel1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTel1Type.Items.AddRange(new object[] {
            "外線",
            "内線"});
            this.cbxTel1Type.Location = new System.Drawing.Point(266, 55);
            this.cbxTel1Type.Name = "cbxTel1Type";
            this.cbxTel1Type.Size = new System.Drawing.Size(60, 20);
            this.cbxTel1Type.TabIndex = 5;
            // 
            // lblTel2
            // 
            this.lblTel2.AutoSize = true;
            this.lblTel2.Location = new System.Drawing.Point(360, 58);
            this.lblTel2.Name = "lblTel2";
            this.lblTel2.Text = "電話番号2";
            // 
            // txtTel2
            // 
            this.txtTel2.AllowKyePause = true;
            this.txtTel2.Location = new System.Drawing.Point(444, 55);
            this.txtTel2.MaxLength = 20;
            this.txtTel2.Name = "txtTel2";
            this.txtTel2.Size = new System.Drawing.Size(160, 19);
            this.txtTel2.TabIndex = 6;
            // 
            // cbxTel2Type
            // 
            this.cbxTel2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTel2Type.Items.AddRange(new object[] {
            "外線",
            "内線"});
            this.cbxTel2Type.Location = new System.Drawing.Point(610, 55);
            this.cbxTel2Type.Name = "cbxTel2Type";
            this.cbxTel2Type.Size = new System.Drawing.Size(60, 20);
            this.cbxTel2Type.TabIndex = 7;
            // 
            // lblMail1
            // 
            this.lblMail1.AutoSize = true;
            this.lblMail1.Location = new System.Drawing.Point(16, 92);
            this.lblMail1.Name = "lblMail1";
            this.lblMail1.Text = "メール1";
            // 
            // txtMail1
            // 
            this.txtMail1.Location = new System.Drawing.Point(100, 89);
            this.txtMail1.MaxLength = 128;
            this.txtMail1.Name = "txtMail1";
            this.txtMail1.Size = new System.Drawing.Size(380, 19);
            this.txtMail1.TabIndex = 8;
            // 
            // lblMail2
            // 
            this.lblMail2.AutoSize = true;
            this.lblMail2.Location = new System.Drawing.Point(500, 92);
            this.lblMail2.Name = "lblMail2";
            this.lblMail2.Text = "メール2";
            // 
            // txtMail2
            // 
            this.txtMail2.Location = new System.Drawing.Point(584, 89);
            this.txtMail2.MaxLength = 128;
            this.txtMail2.Name = "txtMail2";
            this.txtMail2.Size = new System.Drawing.Size(380, 19);
            this.txtMail2.TabIndex = 9;
            // 
            // lblWebPassword
            // 
            this.lblWebPassword.AutoSize = true;
            this.lblWebPassword.Location = new System.Drawing.Point(16, 126);
            this.lblWebPassword.Name = "lblWebPassword";
            this.lblWebPassword.Text = "パスワード";
            // 
            // txtWebPassword
            // 
            this.txtWebPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtWebPassword.Location = new System.Drawing.Point(100, 123);
            this.txtWebPassword.MaxLength = 20;
            this.txtWebPassword.Name = "txtWebPassword";
            this.txtWebPassword.Size = new System.Drawing.Size(160, 19);
            this.txtWebPassword.TabIndex = 10;
            // 
            // lblMemo
            // 
            this.lblMemo.AutoSize = true;
            this.lblMemo.Location = new System.Drawing.Point(16, 160);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Text = "メモ";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(100, 157);
            this.txtMemo.MaxLength = 256;
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(864, 56);
            this.txtMemo.TabIndex = 11;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.White;
            this.btnNew.Location = new System.Drawing.Point(12, 590);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(100, 46);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "新規";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnCsvImport
            // 
            this.btnCsvImport.BackColor = System.Drawing.Color.White;
            this.btnCsvImport.Location = new System.Drawing.Point(118, 590);
            this.btnCsvImport.Name = "btnCsvImport";
            this.btnCsvImport.Size = new System.Drawing.Size(100, 46);
            this.btnCsvImport.TabIndex = 3;
            this.btnCsvImport.Text = "CSV読込";
            this.btnCsvImport.UseVisualStyleBackColor = false;
            this.btnCsvImport.Click += new System.EventHandler(this.btnCsvImport_Click);
            // 
            // btnCsvExport
            // 
            this.btnCsvExport.BackColor = System.Drawing.Color.White;
            this.btnCsvExport.Location = new System.Drawing.Point(224, 590);
            this.btnCsvExport.Name = "btnCsvExport";
            this.btnCsvExport.Size = new System.Drawing.Size(100, 46);
            this.btnCsvExport.TabIndex = 4;
            this.btnCsvExport.Text = "CSV出力";
            this.btnCsvExport.UseVisualStyleBackColor = false;
            this.btnCsvExport.Click += new System.EventHandler(this.btnCsvExport_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.White;
            this.btnSetting.Location = new System.Drawing.Point(663, 590);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(100, 46);
            this.btnSetting.TabIndex = 5;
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
            this.btnDelete.TabIndex = 6;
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
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSetPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ARS_900PC.Properties.Resources.タブ紺帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1008, 648);
            this.Controls.Add(this.btnPersonTab);
            this.Controls.Add(this.btnGroupTab);
            this.Controls.Add(this.dgvPerson);
            this.Controls.Add(this.gbxPerson);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnCsvImport);
            this.Controls.Add(this.btnCsvExport);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 687);
            this.Name = "frmSetPerson";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通知先設定";
            this.Load += new System.EventHandler(this.frmSetPerson_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).EndInit();
            this.gbxPerson.ResumeLayout(false);
            this.gbxPerson.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnPersonTab;
        private System.Windows.Forms.Button btnGroupTab;
        private Common.Controls.CDataGridView dgvPerson;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNotice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmIdent;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTel1Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTel2Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMail1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMail2;
        private System.Windows.Forms.GroupBox gbxPerson;
        private System.Windows.Forms.Label lblId;
        private Common.Controls.CDigitTextBox txtId;
        private System.Windows.Forms.Label lblName;
        private Common.Controls.CStandardTextBox txtName;
        private System.Windows.Forms.Label lblIdent;
        private Common.Controls.CStandardTextBox txtIdent;
        private System.Windows.Forms.CheckBox chkNotice;
        private System.Windows.Forms.Label lblTel1;
        private Common.Controls.CPhoneNumTextBox txtTel1;
        private System.Windows.Forms.ComboBox cbxTel1Type;
        private System.Windows.Forms.Label lblTel2;
        private Common.Controls.CPhoneNumTextBox txtTel2;
        private System.Windows.Forms.ComboBox cbxTel2Type;
        private System.Windows.Forms.Label lblMail1;
        private Common.Controls.CMailAddrTextBox txtMail1;
        private System.Windows.Forms.Label lblMail2;
        private Common.Controls.CMailAddrTextBox txtMail2;
        private System.Windows.Forms.Label lblWebPassword;
        private System.Windows.Forms.TextBox txtWebPassword;
        private System.Windows.Forms.Label lblMemo;
        private Common.Controls.CTextBox txtMemo;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnCsvImport;
        private System.Windows.Forms.Button btnCsvExport;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
