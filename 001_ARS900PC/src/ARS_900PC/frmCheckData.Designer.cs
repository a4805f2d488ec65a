namespace ARS_900PC
{
    partial class frmCheckData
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckData));
            this.dgvCheckList = new Common.Controls.CDataGridView();
            this.btnRerutn = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCheckList
            // 
            this.dgvCheckList.AllowUserToAddRows = false;
            this.dgvCheckList.AllowUserToDeleteRows = false;
            this.dgvCheckList.AllowUserToOrderColumns = true;
            this.dgvCheckList.AllowUserToResizeColumns = false;
            this.dgvCheckList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvCheckList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCheckList.AlwaysShowVerticalScrollbar = true;
            this.dgvCheckList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvCheckList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvCheckList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCheckList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.Type,
            this.Result});
            this.dgvCheckList.EnterTab = false;
            this.dgvCheckList.Location = new System.Drawing.Point(25, 24);
            this.dgvCheckList.MultiSelect = false;
            this.dgvCheckList.Name = "dgvCheckList";
            this.dgvCheckList.ReadOnly = true;
            this.dgvCheckList.RowHeadersVisible = false;
            this.dgvCheckList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCheckList.RowTemplate.Height = 21;
            this.dgvCheckList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCheckList.Size = new System.Drawing.Size(574, 322);
            this.dgvCheckList.TabIndex = 0;
            this.dgvCheckList.SelectionChanged += new System.EventHandler(this.dgvCheckList_SelectionChanged);
            // 
            // btnRerutn
            // 
            this.btnRerutn.Location = new System.Drawing.Point(393, 364);
            this.btnRerutn.Name = "btnRerutn";
            this.btnRerutn.Size = new System.Drawing.Size(100, 46);
            this.btnRerutn.TabIndex = 1;
            this.btnRerutn.Text = "キャンセル";
            this.btnRerutn.UseVisualStyleBackColor = true;
            this.btnRerutn.Click += new System.EventHandler(this.btnRerutn_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(499, 364);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 46);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // No
            // 
            this.No.Frozen = true;
            this.No.HeaderText = "No";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.No.Width = 40;
            // 
            // Type
            // 
            this.Type.HeaderText = "種別\u3000";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type.Width = 70;
            // 
            // Result
            // 
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Result.DefaultCellStyle = dataGridViewCellStyle2;
            this.Result.HeaderText = "結果";
            this.Result.Name = "Result";
            this.Result.ReadOnly = true;
            this.Result.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Result.Width = 444;
            // 
            // frmCheckData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 421);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnRerutn);
            this.Controls.Add(this.dgvCheckList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 460);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 460);
            this.Name = "frmCheckData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "整合性確認";
            this.Load += new System.EventHandler(this.frmCheckData_Load);
            this.Shown += new System.EventHandler(this.frmCheckData_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Common.Controls.CDataGridView dgvCheckList;
        private System.Windows.Forms.Button btnRerutn;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Result;
    }
}
