using System;
using System.Windows.Forms;
using Common;
using Common.Controls;

namespace ARS_900PC
{
    partial class frmLogViewer : ARS_900PC.Base.frmWinProcBase
    {
        private bool IsDisposedValue { get; set; } = false;

        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (this.IsDisposedValue)
            {
                return;
            }
            if (disposing && (components != null))
            {
                Logic?.Dispose();
                Logic = null;
                LogViewList?.Clear();
                LogViewList = null;

                components.Dispose();
            }
            base.Dispose(disposing);
            this.IsDisposedValue = true;
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogViewer));
            this.lblCountDispComment = new System.Windows.Forms.Label();
            this.cbxSaveDisp = new System.Windows.Forms.CheckBox();
            this.btnReadUsb = new System.Windows.Forms.Button();
            this.btnReadMachine = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLogLast = new System.Windows.Forms.Button();
            this.txbLogPage = new System.Windows.Forms.TextBox();
            this.btnLogFirst = new System.Windows.Forms.Button();
            this.btnLogNext = new System.Windows.Forms.Button();
            this.btnLogBack = new System.Windows.Forms.Button();
            this.dgvLogList = new CDataGridView();
            this.Datetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCountDispComment
            // 
            this.lblCountDispComment.AutoSize = true;
            this.lblCountDispComment.Location = new System.Drawing.Point(26, 10);
            this.lblCountDispComment.Name = "lblCountDispComment";
            this.lblCountDispComment.Size = new System.Drawing.Size(53, 12);
            this.lblCountDispComment.TabIndex = 0;
            this.lblCountDispComment.Text = "表示件数";
            // 
            // cbxSaveDisp
            // 
            this.cbxSaveDisp.AutoSize = true;
            this.cbxSaveDisp.Checked = true;
            this.cbxSaveDisp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSaveDisp.Location = new System.Drawing.Point(486, 587);
            this.cbxSaveDisp.Name = "cbxSaveDisp";
            this.cbxSaveDisp.Size = new System.Drawing.Size(111, 16);
            this.cbxSaveDisp.TabIndex = 9;
            this.cbxSaveDisp.Text = "表示ページを保存";
            this.cbxSaveDisp.UseVisualStyleBackColor = true;
            // 
            // btnReadUsb
            // 
            this.btnReadUsb.Location = new System.Drawing.Point(131, 579);
            this.btnReadUsb.Name = "btnReadUsb";
            this.btnReadUsb.Size = new System.Drawing.Size(100, 30);
            this.btnReadUsb.TabIndex = 8;
            this.btnReadUsb.Text = "フォルダー読込";
            this.btnReadUsb.UseVisualStyleBackColor = true;
            this.btnReadUsb.Click += new System.EventHandler(this.btnReadUsb_Click);
            // 
            // btnReadMachine
            // 
            this.btnReadMachine.Location = new System.Drawing.Point(25, 579);
            this.btnReadMachine.Name = "btnReadMachine";
            this.btnReadMachine.Size = new System.Drawing.Size(100, 30);
            this.btnReadMachine.TabIndex = 7;
            this.btnReadMachine.Text = "装置読込";
            this.btnReadMachine.UseVisualStyleBackColor = true;
            this.btnReadMachine.Click += new System.EventHandler(this.btnReadMachine_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(729, 579);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 11;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.BtnReturn_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(603, 579);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "名前を付けて保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLogLast
            // 
            this.btnLogLast.Location = new System.Drawing.Point(183, 543);
            this.btnLogLast.Name = "btnLogLast";
            this.btnLogLast.Size = new System.Drawing.Size(30, 30);
            this.btnLogLast.TabIndex = 6;
            this.btnLogLast.Text = ">>";
            this.btnLogLast.UseVisualStyleBackColor = true;
            this.btnLogLast.Click += new System.EventHandler(this.btnLogLast_Click);
            // 
            // txbLogPage
            // 
            this.txbLogPage.Location = new System.Drawing.Point(94, 549);
            this.txbLogPage.Name = "txbLogPage";
            this.txbLogPage.ReadOnly = true;
            this.txbLogPage.Size = new System.Drawing.Size(50, 19);
            this.txbLogPage.TabIndex = 4;
            this.txbLogPage.TabStop = false;
            this.txbLogPage.Text = "   ";
            this.txbLogPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnLogFirst
            // 
            this.btnLogFirst.Location = new System.Drawing.Point(25, 543);
            this.btnLogFirst.Name = "btnLogFirst";
            this.btnLogFirst.Size = new System.Drawing.Size(30, 30);
            this.btnLogFirst.TabIndex = 2;
            this.btnLogFirst.Text = "<<";
            this.btnLogFirst.UseVisualStyleBackColor = true;
            this.btnLogFirst.Click += new System.EventHandler(this.btnLogFirst_Click);
            // 
            // btnLogNext
            // 
            this.btnLogNext.Location = new System.Drawing.Point(150, 543);
            this.btnLogNext.Name = "btnLogNext";
            this.btnLogNext.Size = new System.Drawing.Size(30, 30);
            this.btnLogNext.TabIndex = 5;
            this.btnLogNext.Text = ">";
            this.btnLogNext.UseVisualStyleBackColor = true;
            this.btnLogNext.Click += new System.EventHandler(this.btnLogNext_Click);
            // 
            // btnLogBack
            // 
            this.btnLogBack.Location = new System.Drawing.Point(58, 543);
            this.btnLogBack.Name = "btnLogBack";
            this.btnLogBack.Size = new System.Drawing.Size(30, 30);
            this.btnLogBack.TabIndex = 3;
            this.btnLogBack.Text = "<";
            this.btnLogBack.UseVisualStyleBackColor = true;
            this.btnLogBack.Click += new System.EventHandler(this.btnLogBack_Click);
            // 
            // dgvLogList
            // 
            this.dgvLogList.AllowUserToAddRows = false;
            this.dgvLogList.AllowUserToDeleteRows = false;
            this.dgvLogList.AllowUserToResizeColumns = false;
            this.dgvLogList.AllowUserToResizeRows = false;
            this.dgvLogList.AlwaysShowVerticalScrollbar = true;
            this.dgvLogList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvLogList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLogList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Datetime,
            this.Message});
            this.dgvLogList.EnterTab = false;
            this.dgvLogList.Location = new System.Drawing.Point(25, 31);
            this.dgvLogList.Name = "dgvLogList";
            this.dgvLogList.ReadOnly = true;
            this.dgvLogList.RowHeadersVisible = false;
            this.dgvLogList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvLogList.RowTemplate.Height = 21;
            this.dgvLogList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogList.Size = new System.Drawing.Size(804, 491);
            this.dgvLogList.StandardTab = true;
            this.dgvLogList.TabIndex = 1;
            // 
            // Datetime
            // 
            this.Datetime.HeaderText = "日時";
            this.Datetime.Name = "Datetime";
            this.Datetime.ReadOnly = true;
            this.Datetime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Datetime.Width = 150;
            // 
            // Message
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Message.DefaultCellStyle = dataGridViewCellStyle2;
            this.Message.HeaderText = "内容";
            this.Message.Name = "Message";
            this.Message.ReadOnly = true;
            this.Message.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Message.Width = 634;
            // 
            // frmLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 621);
            this.Controls.Add(this.btnLogBack);
            this.Controls.Add(this.btnLogNext);
            this.Controls.Add(this.dgvLogList);
            this.Controls.Add(this.btnLogFirst);
            this.Controls.Add(this.txbLogPage);
            this.Controls.Add(this.btnLogLast);
            this.Controls.Add(this.lblCountDispComment);
            this.Controls.Add(this.cbxSaveDisp);
            this.Controls.Add(this.btnReadUsb);
            this.Controls.Add(this.btnReadMachine);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(870, 660);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(870, 660);
            this.Name = "frmLogViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ログビューア";
            this.Load += new System.EventHandler(this.frmLogViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.Label lblCountDispComment;
        private System.Windows.Forms.CheckBox cbxSaveDisp;
        private System.Windows.Forms.Button btnReadUsb;
        private System.Windows.Forms.Button btnReadMachine;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLogLast;
        private System.Windows.Forms.TextBox txbLogPage;
        private System.Windows.Forms.Button btnLogFirst;
        private System.Windows.Forms.Button btnLogNext;
        private System.Windows.Forms.Button btnLogBack;
        private CDataGridView dgvLogList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Datetime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Message;

        #endregion
    }
}
