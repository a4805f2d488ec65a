namespace ARS_900PC
{
    partial class frmSetGroup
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
            this.dgvGroup = new Common.Controls.CDataGridView();
            this.clmGroupNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbxGroup = new System.Windows.Forms.GroupBox();
            this.lblGroupNum = new System.Windows.Forms.Label();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.txtGroupName = new Common.Controls.CStandardTextBox();
            this.lblMember = new System.Windows.Forms.Label();
            this.dgvMember = new Common.Controls.CDataGridView();
            this.clmPriority = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmMemberId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMemberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblPerson = new System.Windows.Forms.Label();
            this.dgvPerson = new Common.Controls.CDataGridView();
            this.clmPersonId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPersonName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).BeginInit();
            this.gbxGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPersonTab
            // 
            this.btnPersonTab.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_個人情報設定03;
            this.btnPersonTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPersonTab.FlatAppearance.BorderSize = 0;
            this.btnPersonTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPersonTab.Location = new System.Drawing.Point(40, 8);
            this.btnPersonTab.Name = "btnPersonTab";
            this.btnPersonTab.Size = new System.Drawing.Size(124, 35);
            this.btnPersonTab.TabIndex = 20;
            this.btnPersonTab.UseVisualStyleBackColor = true;
            this.btnPersonTab.Click += new System.EventHandler(this.btnPersonTab_Click);
            // 
            // btnGroupTab
            // 
            this.btnGroupTab.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_グループ設定01;
            this.btnGroupTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGroupTab.FlatAppearance.BorderSize = 0;
            this.btnGroupTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupTab.Location = new System.Drawing.Point(164, 8);
            this.btnGroupTab.Name = "btnGroupTab";
            this.btnGroupTab.Size = new System.Drawing.Size(124, 35);
            this.btnGroupTab.TabIndex = 21;
            this.btnGroupTab.TabStop = false;
            this.btnGroupTab.UseVisualStyleBackColor = true;
            // 
            // dgvGroup
            // 
            this.dgvGroup.AllowUserToAddRows = false;
            this.dgvGroup.AllowUserToDeleteRows = false;
            this.dgvGroup.AllowUserToResizeRows = false;
            this.dgvGroup.BackgroundColor = System.Drawing.Color.White;
            this.dgvGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmGroupNum,
            this.clmGroupName,
            this.clmCount});
            this.dgvGroup.Location = new System.Drawing.Point(12, 56);
            this.dgvGroup.MultiSelect = false;
            this.dgvGroup.Name = "dgvGroup";
            this.dgvGroup.ReadOnly = true;
            this.dgvGroup.RowHeadersVisible = false;
            this.dgvGroup.RowTemplate.Height = 21;
            this.dgvGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroup.Size = new System.Drawing.Size(330, 524);
            this.dgvGroup.TabIndex = 0;
            this.dgvGroup.SelectionChanged += new System.EventHandler(this.dgvGroup_SelectionChanged);
            // 
            // clmGroupNum
            // 
            this.clmGroupNum.HeaderText = "番号";
            this.clmGroupNum.Name = "clmGroupNum";
            this.clmGroupNum.ReadOnly = true;
            this.clmGroupNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmGroupNum.Width = 50;
            // 
            // clmGroupName
            // 
            this.clmGroupName.HeaderText = "グループ名";
            this.clmGroupName.Name = "clmGroupName";
            this.clmGroupName.ReadOnly = true;
            this.clmGroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmGroupName.Width = 200;
            // 
            // clmCount
            // 
            this.clmCount.HeaderText = "人数";
            this.clmCount.Name = "clmCount";
            this.clmCount.ReadOnly = true;
            this.clmCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmCount.Width = 60;
            // 
            // gbxGroup
            // 
            this.gbxGroup.BackColor = System.Drawing.Color.White;
            this.gbxGroup.Controls.Add(this.lblGroupNum);
            this.gbxGroup.Controls.Add(this.lblGroupName);
            this.gbxGroup.Controls.Add(this.txtGroupName);
            this.gbxGroup.Controls.Add(this.lblMember);
            this.gbxGroup.Controls.Add(this.dgvMember);
            this.gbxGroup.Controls.Add(this.btnAdd);
            this.gbxGroup.Controls.Add(this.btnRemove);
            this.gbxGroup.Controls.Add(this.lblPerson);
            this.gbxGroup.Controls.Add(this.dgvPerson);
            this.gbxGroup.Location = new System.Drawing.Point(352, 52);
            this.gbxGroup.Name = "gbxGroup";
            this.gbxGroup.Size = new System.Drawing.Size(644, 528);
            this.gbxGroup.TabIndex = 1;
            this.gbxGroup.TabStop = false;
            this.gbxGroup.Text = "グループ";
            // 
            // lblGroupNum
            // 
            this.lblGroupNum.AutoSize = true;
            this.lblGroupNum.Location = new System.Drawing.Point(16, 24);
            this.lblGroupNum.Name = "lblGroupNum";
            this.lblGroupNum.Text = "グループ番号：";
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new System.Drawing.Point(16, 52);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Text = "グループ名";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(100, 49);
            this.txtGroupName.MaxLength = 30;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(300, 19);
            this.txtGroupName.TabIndex = 0;
            // 
            // lblMember
            // 
            this.lblMember.AutoSize = true;
            this.lblMember.Location = new System.Drawing.Point(16, 84);
            this.lblMember.Name = "lblMember";
            this.lblMember.Text = "メンバー（通知順）";
            // 
            // dgvMember
            // 
            this.dgvMember.AllowUserToAddRows = false;
            this.dgvMember.AllowUserToDeleteRows = false;
            this.dgvMember.AllowUserToResizeRows = false;
            this.dgvMember.BackgroundColor = System.Drawing.Color.White;
            this.dgvMember.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMember.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmPriority,
            this.clmMemberId,
            this.clmMemberName});
            this.dgvMember.Location = new System.Drawing.Point(16, 100);
            this.dgvMember.Name = "dgvMember";
            this.dgvMember.RowHeadersVisible = false;
            this.dgvMember.RowTemplate.Height = 21;
            this.dgvMember.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMember.Size = new System.Drawing.Size(300, 412);
            this.dgvMember.TabIndex = 1;
            // 
            // clmPriority
            // 
            this.clmPriority.HeaderText = "優先";
            this.clmPriority.Name = "clmPriority";
            this.clmPriority.Width = 40;
            // 
            // clmMemberId
            // 
            this.clmMemberId.HeaderText = "ID";
            this.clmMemberId.Name = "clmMemberId";
            this.clmMemberId.ReadOnly = true;
            this.clmMemberId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmMemberId.Width = 80;
            // 
            // clmMemberName
            // 
            this.clmMemberName.HeaderText = "名前";
            this.clmMemberName.Name = "clmMemberName";
            this.clmMemberName.ReadOnly = true;
            this.clmMemberName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmMemberName.Width = 160;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(322, 220);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 40);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "← 追加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.Location = new System.Drawing.Point(322, 280);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(60, 40);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "外す →";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(388, 84);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Text = "個人情報";
            // 
            // dgvPerson
            // 
            this.dgvPerson.AllowUserToAddRows = false;
            this.dgvPerson.AllowUserToDeleteRows = false;
            this.dgvPerson.AllowUserToResizeRows = false;
            this.dgvPerson.BackgroundColor = System.Drawing.Color.White;
            this.dgvPerson.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPerson.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmPersonId,
            this.clmPersonName});
            this.dgvPerson.Location = new System.Drawing.Point(388, 100);
            this.dgvPerson.Name = "dgvPerson";
            this.dgvPerson.ReadOnly = true;
            this.dgvPerson.RowHeadersVisible = false;
            this.dgvPerson.RowTemplate.Height = 21;
            this.dgvPerson.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPerson.Size = new System.Drawing.Size(240, 412);
            this.dgvPerson.TabIndex = 4;
            // 
            // clmPersonId
            // 
            this.clmPersonId.HeaderText = "ID";
            this.clmPersonId.Name = "clmPersonId";
            this.clmPersonId.ReadOnly = true;
            this.clmPersonId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmPersonId.Width = 80;
            // 
            // clmPersonName
            // 
            this.clmPersonName.HeaderText = "名前";
            this.clmPersonName.Name = "clmPersonName";
            this.clmPersonName.ReadOnly = true;
            this.clmPersonName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmPersonName.Width = 140;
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
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.White;
            this.btnSetting.Location = new System.Drawing.Point(663, 590);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(100, 46);
            this.btnSetting.TabIndex = 3;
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
            this.btnDelete.TabIndex = 4;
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
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSetGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ARS_900PC.Properties.Resources.タブ紺帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1008, 648);
            this.Controls.Add(this.btnPersonTab);
            this.Controls.Add(this.btnGroupTab);
            this.Controls.Add(this.dgvGroup);
            this.Controls.Add(this.gbxGroup);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 687);
            this.Name = "frmSetGroup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "グループ設定";
            this.Load += new System.EventHandler(this.frmSetGroup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).EndInit();
            this.gbxGroup.ResumeLayout(false);
            this.gbxGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnPersonTab;
        private System.Windows.Forms.Button btnGroupTab;
        private Common.Controls.CDataGridView dgvGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGroupNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCount;
        private System.Windows.Forms.GroupBox gbxGroup;
        private System.Windows.Forms.Label lblGroupNum;
        private System.Windows.Forms.Label lblGroupName;
        private Common.Controls.CStandardTextBox txtGroupName;
        private System.Windows.Forms.Label lblMember;
        private Common.Controls.CDataGridView dgvMember;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmPriority;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMemberId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMemberName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblPerson;
        private Common.Controls.CDataGridView dgvPerson;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPersonId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPersonName;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
