namespace ARS_900PC
{
    partial class frmNoticeOsb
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
            this.components = new System.ComponentModel.Container();
            this.btnOsb = new System.Windows.Forms.Button();
            this.btnNoticeMonitor = new System.Windows.Forms.Button();
            this.btnLineMonitor = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.pctMainUnitStatus = new System.Windows.Forms.PictureBox();
            this.tmrState = new System.Windows.Forms.Timer(this.components);
            this.lblOneTouch = new System.Windows.Forms.Label();
            this.cbxOneTouch = new System.Windows.Forms.ComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblNoticeInfo = new System.Windows.Forms.Label();
            this.btnNoticeWizard = new System.Windows.Forms.Button();
            this.btnNoticeStart = new System.Windows.Forms.Button();
            this.btnNoticeStop = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pctMainUnitStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOsb
            // 
            this.btnOsb.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_ワンタッチ通知_01;
            this.btnOsb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOsb.Enabled = false;
            this.btnOsb.FlatAppearance.BorderSize = 0;
            this.btnOsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOsb.Location = new System.Drawing.Point(40, 8);
            this.btnOsb.Margin = new System.Windows.Forms.Padding(0);
            this.btnOsb.Name = "btnOsb";
            this.btnOsb.Size = new System.Drawing.Size(150, 35);
            this.btnOsb.TabIndex = 0;
            this.btnOsb.UseVisualStyleBackColor = false;
            // 
            // btnNoticeMonitor
            // 
            this.btnNoticeMonitor.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_通知状況_03;
            this.btnNoticeMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeMonitor.FlatAppearance.BorderSize = 0;
            this.btnNoticeMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeMonitor.Location = new System.Drawing.Point(200, 8);
            this.btnNoticeMonitor.Margin = new System.Windows.Forms.Padding(0);
            this.btnNoticeMonitor.Name = "btnNoticeMonitor";
            this.btnNoticeMonitor.Size = new System.Drawing.Size(150, 35);
            this.btnNoticeMonitor.TabIndex = 1;
            this.btnNoticeMonitor.UseVisualStyleBackColor = false;
            this.btnNoticeMonitor.Click += new System.EventHandler(this.BtnNoticeMonitor_Click);
            // 
            // btnLineMonitor
            // 
            this.btnLineMonitor.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_集計結果_03;
            this.btnLineMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLineMonitor.FlatAppearance.BorderSize = 0;
            this.btnLineMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineMonitor.Location = new System.Drawing.Point(360, 8);
            this.btnLineMonitor.Margin = new System.Windows.Forms.Padding(0);
            this.btnLineMonitor.Name = "btnLineMonitor";
            this.btnLineMonitor.Size = new System.Drawing.Size(150, 35);
            this.btnLineMonitor.TabIndex = 2;
            this.btnLineMonitor.UseVisualStyleBackColor = false;
            this.btnLineMonitor.Click += new System.EventHandler(this.BtnLineMonitor_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(832, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "通知状態";
            // 
            // pctMainUnitStatus
            // 
            this.pctMainUnitStatus.Image = global::ARS_900PC.Properties.Resources.ARS900_通知アイコン_未接続;
            this.pctMainUnitStatus.Location = new System.Drawing.Point(891, 16);
            this.pctMainUnitStatus.Name = "pctMainUnitStatus";
            this.pctMainUnitStatus.Size = new System.Drawing.Size(98, 34);
            this.pctMainUnitStatus.TabIndex = 4;
            this.pctMainUnitStatus.TabStop = false;
            // 
            // tmrState
            // 
            this.tmrState.Interval = 100;
            this.tmrState.Tick += new System.EventHandler(this.TmrState_Tick);
            // 
            // lblOneTouch
            // 
            this.lblOneTouch.AutoSize = true;
            this.lblOneTouch.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOneTouch.Location = new System.Drawing.Point(40, 80);
            this.lblOneTouch.Name = "lblOneTouch";
            this.lblOneTouch.Size = new System.Drawing.Size(120, 22);
            this.lblOneTouch.TabIndex = 6;
            this.lblOneTouch.Text = "通知するワンタッチ";
            // 
            // cbxOneTouch
            // 
            this.cbxOneTouch.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxOneTouch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOneTouch.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxOneTouch.Location = new System.Drawing.Point(40, 112);
            this.cbxOneTouch.Name = "cbxOneTouch";
            this.cbxOneTouch.Size = new System.Drawing.Size(420, 29);
            this.cbxOneTouch.TabIndex = 7;
            this.cbxOneTouch.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CbxOneTouch_DrawItem);
            this.cbxOneTouch.SelectedIndexChanged += new System.EventHandler(this.CbxOneTouch_SelectedIndexChanged);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup.Location = new System.Drawing.Point(40, 160);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(120, 22);
            this.lblGroup.TabIndex = 8;
            this.lblGroup.Text = "通知先：";
            // 
            // lblNoticeInfo
            // 
            this.lblNoticeInfo.AutoSize = true;
            this.lblNoticeInfo.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoticeInfo.Location = new System.Drawing.Point(40, 192);
            this.lblNoticeInfo.Name = "lblNoticeInfo";
            this.lblNoticeInfo.Size = new System.Drawing.Size(120, 22);
            this.lblNoticeInfo.TabIndex = 9;
            this.lblNoticeInfo.Text = "通知情報：";
            // 
            // btnNoticeWizard
            // 
            this.btnNoticeWizard.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeWizard.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNoticeWizard.Location = new System.Drawing.Point(760, 100);
            this.btnNoticeWizard.Name = "btnNoticeWizard";
            this.btnNoticeWizard.Size = new System.Drawing.Size(200, 60);
            this.btnNoticeWizard.TabIndex = 10;
            this.btnNoticeWizard.Text = "通知情報作成";
            this.btnNoticeWizard.UseVisualStyleBackColor = false;
            this.btnNoticeWizard.Click += new System.EventHandler(this.BtnNoticeWizard_Click);
            // 
            // btnNoticeStart
            // 
            this.btnNoticeStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeStart.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNoticeStart.Location = new System.Drawing.Point(760, 180);
            this.btnNoticeStart.Name = "btnNoticeStart";
            this.btnNoticeStart.Size = new System.Drawing.Size(200, 60);
            this.btnNoticeStart.TabIndex = 11;
            this.btnNoticeStart.Text = "通知開始";
            this.btnNoticeStart.UseVisualStyleBackColor = false;
            this.btnNoticeStart.Click += new System.EventHandler(this.BtnNoticeStart_Click);
            // 
            // btnNoticeStop
            // 
            this.btnNoticeStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeStop.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNoticeStop.Location = new System.Drawing.Point(760, 260);
            this.btnNoticeStop.Name = "btnNoticeStop";
            this.btnNoticeStop.Size = new System.Drawing.Size(200, 60);
            this.btnNoticeStop.TabIndex = 12;
            this.btnNoticeStop.Text = "通知停止";
            this.btnNoticeStop.UseVisualStyleBackColor = false;
            this.btnNoticeStop.Click += new System.EventHandler(this.BtnNoticeStop_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnBack.Location = new System.Drawing.Point(896, 590);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(100, 46);
            this.btnBack.TabIndex = 13;
            this.btnBack.Text = "戻る";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.BtnBack_Click);
            // 
            // frmNoticeOsb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ARS_900PC.Properties.Resources.タブ紺帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1008, 648);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNoticeStop);
            this.Controls.Add(this.btnNoticeStart);
            this.Controls.Add(this.btnNoticeWizard);
            this.Controls.Add(this.lblNoticeInfo);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cbxOneTouch);
            this.Controls.Add(this.lblOneTouch);
            this.Controls.Add(this.pctMainUnitStatus);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnLineMonitor);
            this.Controls.Add(this.btnNoticeMonitor);
            this.Controls.Add(this.btnOsb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 687);
            this.Name = "frmNoticeOsb";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ワンタッチ通知";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNoticeOsb_FormClosing);
            this.Load += new System.EventHandler(this.FrmNoticeOsb_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctMainUnitStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOsb;
        private System.Windows.Forms.Button btnNoticeMonitor;
        private System.Windows.Forms.Button btnLineMonitor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pctMainUnitStatus;
        private System.Windows.Forms.Timer tmrState;
        private System.Windows.Forms.Label lblOneTouch;
        private System.Windows.Forms.ComboBox cbxOneTouch;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblNoticeInfo;
        private System.Windows.Forms.Button btnNoticeWizard;
        private System.Windows.Forms.Button btnNoticeStart;
        private System.Windows.Forms.Button btnNoticeStop;
        private System.Windows.Forms.Button btnBack;
    }
}
