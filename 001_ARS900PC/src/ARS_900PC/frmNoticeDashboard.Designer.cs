namespace ARS_900PC
{
    partial class frmNoticeDashboard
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
            this.btnNotice = new System.Windows.Forms.Button();
            this.btnNoticeMonitor = new System.Windows.Forms.Button();
            this.btnLineMonitor = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.pctMainUnitStatus = new System.Windows.Forms.PictureBox();
            this.tmrState = new System.Windows.Forms.Timer(this.components);
            this.lblOperatingStateTitle = new System.Windows.Forms.Label();
            this.lblOperatingState = new System.Windows.Forms.Label();
            this.lblNoticeTypeTitle = new System.Windows.Forms.Label();
            this.lblNoticeType = new System.Windows.Forms.Label();
            this.lblStatusTitle = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblFileMakeDateTimeTitle = new System.Windows.Forms.Label();
            this.lblFileMakeDateTime = new System.Windows.Forms.Label();
            this.lblAllNumTitle = new System.Windows.Forms.Label();
            this.lblAllNum = new System.Windows.Forms.Label();
            this.lblFinNumTitle = new System.Windows.Forms.Label();
            this.lblFinNum = new System.Windows.Forms.Label();
            this.lblResNumTitle = new System.Windows.Forms.Label();
            this.lblResNum = new System.Windows.Forms.Label();
            this.lblNonResNumTitle = new System.Windows.Forms.Label();
            this.lblNonResNum = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pctMainUnitStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNotice
            // 
            this.btnNotice.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_マニュアル通知_03;
            this.btnNotice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNotice.FlatAppearance.BorderSize = 0;
            this.btnNotice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotice.Location = new System.Drawing.Point(40, 8);
            this.btnNotice.Margin = new System.Windows.Forms.Padding(0);
            this.btnNotice.Name = "btnNotice";
            this.btnNotice.Size = new System.Drawing.Size(150, 35);
            this.btnNotice.TabIndex = 0;
            this.btnNotice.UseVisualStyleBackColor = false;
            this.btnNotice.Click += new System.EventHandler(this.BtnNotice_Click);
            // 
            // btnNoticeMonitor
            // 
            this.btnNoticeMonitor.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_通知状況_01;
            this.btnNoticeMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeMonitor.Enabled = false;
            this.btnNoticeMonitor.FlatAppearance.BorderSize = 0;
            this.btnNoticeMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeMonitor.Location = new System.Drawing.Point(200, 8);
            this.btnNoticeMonitor.Margin = new System.Windows.Forms.Padding(0);
            this.btnNoticeMonitor.Name = "btnNoticeMonitor";
            this.btnNoticeMonitor.Size = new System.Drawing.Size(150, 35);
            this.btnNoticeMonitor.TabIndex = 1;
            this.btnNoticeMonitor.UseVisualStyleBackColor = false;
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
            // lblOperatingStateTitle
            // 
            this.lblOperatingStateTitle.AutoSize = true;
            this.lblOperatingStateTitle.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOperatingStateTitle.Location = new System.Drawing.Point(60, 90);
            this.lblOperatingStateTitle.Name = "lblOperatingStateTitle";
            this.lblOperatingStateTitle.Size = new System.Drawing.Size(120, 22);
            this.lblOperatingStateTitle.TabIndex = 6;
            this.lblOperatingStateTitle.Text = "本体状態";
            // 
            // lblOperatingState
            // 
            this.lblOperatingState.AutoSize = true;
            this.lblOperatingState.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOperatingState.Location = new System.Drawing.Point(260, 90);
            this.lblOperatingState.Name = "lblOperatingState";
            this.lblOperatingState.Size = new System.Drawing.Size(120, 22);
            this.lblOperatingState.TabIndex = 7;
            this.lblOperatingState.Text = "－";
            // 
            // lblNoticeTypeTitle
            // 
            this.lblNoticeTypeTitle.AutoSize = true;
            this.lblNoticeTypeTitle.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoticeTypeTitle.Location = new System.Drawing.Point(60, 134);
            this.lblNoticeTypeTitle.Name = "lblNoticeTypeTitle";
            this.lblNoticeTypeTitle.Size = new System.Drawing.Size(120, 22);
            this.lblNoticeTypeTitle.TabIndex = 8;
            this.lblNoticeTypeTitle.Text = "通知種別";
            // 
            // lblNoticeType
            // 
            this.lblNoticeType.AutoSize = true;
            this.lblNoticeType.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoticeType.Location = new System.Drawing.Point(260, 134);
            this.lblNoticeType.Name = "lblNoticeType";
            this.lblNoticeType.Size = new System.Drawing.Size(120, 22);
            this.lblNoticeType.TabIndex = 9;
            this.lblNoticeType.Text = "－";
            // 
            // lblStatusTitle
            // 
            this.lblStatusTitle.AutoSize = true;
            this.lblStatusTitle.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatusTitle.Location = new System.Drawing.Point(60, 178);
            this.lblStatusTitle.Name = "lblStatusTitle";
            this.lblStatusTitle.Size = new System.Drawing.Size(120, 22);
            this.lblStatusTitle.TabIndex = 10;
            this.lblStatusTitle.Text = "通知状態";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(260, 178);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(120, 22);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Text = "－";
            // 
            // lblFileMakeDateTimeTitle
            // 
            this.lblFileMakeDateTimeTitle.AutoSize = true;
            this.lblFileMakeDateTimeTitle.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFileMakeDateTimeTitle.Location = new System.Drawing.Point(60, 222);
            this.lblFileMakeDateTimeTitle.Name = "lblFileMakeDateTimeTitle";
            this.lblFileMakeDateTimeTitle.Size = new System.Drawing.Size(120, 22);
            this.lblFileMakeDateTimeTitle.TabIndex = 12;
            this.lblFileMakeDateTimeTitle.Text = "配信情報作成日時";
            // 
            // lblFileMakeDateTime
            // 
            this.lblFileMakeDateTime.AutoSize = true;
            this.lblFileMakeDateTime.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFileMakeDateTime.Location = new System.Drawing.Point(260, 222);
            this.lblFileMakeDateTime.Name = "lblFileMakeDateTime";
            this.lblFileMakeDateTime.Size = new System.Drawing.Size(120, 22);
            this.lblFileMakeDateTime.TabIndex = 13;
            this.lblFileMakeDateTime.Text = "－";
            // 
            // lblAllNumTitle
            // 
            this.lblAllNumTitle.AutoSize = true;
            this.lblAllNumTitle.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAllNumTitle.Location = new System.Drawing.Point(60, 266);
            this.lblAllNumTitle.Name = "lblAllNumTitle";
            this.lblAllNumTitle.Size = new System.Drawing.Size(120, 22);
            this.lblAllNumTitle.TabIndex = 14;
            this.lblAllNumTitle.Text = "通知先";
            // 
            // lblAllNum
            // 
            this.lblAllNum.AutoSize = true;
            this.lblAllNum.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAllNum.Location = new System.Drawing.Point(260, 266);
            this.lblAllNum.Name = "lblAllNum";
            this.lblAllNum.Size = new System.Drawing.Size(120, 22);
            this.lblAllNum.TabIndex = 15;
            this.lblAllNum.Text = "－";
            // 
            // lblFinNumTitle
            // 
            this.lblFinNumTitle.AutoSize = true;
            this.lblFinNumTitle.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFinNumTitle.Location = new System.Drawing.Point(60, 310);
            this.lblFinNumTitle.Name = "lblFinNumTitle";
            this.lblFinNumTitle.Size = new System.Drawing.Size(120, 22);
            this.lblFinNumTitle.TabIndex = 16;
            this.lblFinNumTitle.Text = "完了";
            // 
            // lblFinNum
            // 
            this.lblFinNum.AutoSize = true;
            this.lblFinNum.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFinNum.Location = new System.Drawing.Point(260, 310);
            this.lblFinNum.Name = "lblFinNum";
            this.lblFinNum.Size = new System.Drawing.Size(120, 22);
            this.lblFinNum.TabIndex = 17;
            this.lblFinNum.Text = "－";
            // 
            // lblResNumTitle
            // 
            this.lblResNumTitle.AutoSize = true;
            this.lblResNumTitle.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblResNumTitle.Location = new System.Drawing.Point(60, 354);
            this.lblResNumTitle.Name = "lblResNumTitle";
            this.lblResNumTitle.Size = new System.Drawing.Size(120, 22);
            this.lblResNumTitle.TabIndex = 18;
            this.lblResNumTitle.Text = "応答あり";
            // 
            // lblResNum
            // 
            this.lblResNum.AutoSize = true;
            this.lblResNum.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblResNum.Location = new System.Drawing.Point(260, 354);
            this.lblResNum.Name = "lblResNum";
            this.lblResNum.Size = new System.Drawing.Size(120, 22);
            this.lblResNum.TabIndex = 19;
            this.lblResNum.Text = "－";
            // 
            // lblNonResNumTitle
            // 
            this.lblNonResNumTitle.AutoSize = true;
            this.lblNonResNumTitle.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNonResNumTitle.Location = new System.Drawing.Point(60, 398);
            this.lblNonResNumTitle.Name = "lblNonResNumTitle";
            this.lblNonResNumTitle.Size = new System.Drawing.Size(120, 22);
            this.lblNonResNumTitle.TabIndex = 20;
            this.lblNonResNumTitle.Text = "応答なし";
            // 
            // lblNonResNum
            // 
            this.lblNonResNum.AutoSize = true;
            this.lblNonResNum.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNonResNum.Location = new System.Drawing.Point(260, 398);
            this.lblNonResNum.Name = "lblNonResNum";
            this.lblNonResNum.Size = new System.Drawing.Size(120, 22);
            this.lblNonResNum.TabIndex = 21;
            this.lblNonResNum.Text = "－";
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnBack.Location = new System.Drawing.Point(896, 590);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(100, 46);
            this.btnBack.TabIndex = 22;
            this.btnBack.Text = "戻る";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.BtnBack_Click);
            // 
            // frmNoticeDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ARS_900PC.Properties.Resources.タブ紺帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1008, 648);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblNonResNum);
            this.Controls.Add(this.lblNonResNumTitle);
            this.Controls.Add(this.lblResNum);
            this.Controls.Add(this.lblResNumTitle);
            this.Controls.Add(this.lblFinNum);
            this.Controls.Add(this.lblFinNumTitle);
            this.Controls.Add(this.lblAllNum);
            this.Controls.Add(this.lblAllNumTitle);
            this.Controls.Add(this.lblFileMakeDateTime);
            this.Controls.Add(this.lblFileMakeDateTimeTitle);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblStatusTitle);
            this.Controls.Add(this.lblNoticeType);
            this.Controls.Add(this.lblNoticeTypeTitle);
            this.Controls.Add(this.lblOperatingState);
            this.Controls.Add(this.lblOperatingStateTitle);
            this.Controls.Add(this.pctMainUnitStatus);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnLineMonitor);
            this.Controls.Add(this.btnNoticeMonitor);
            this.Controls.Add(this.btnNotice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 687);
            this.Name = "frmNoticeDashboard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知状況";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNoticeDashboard_FormClosing);
            this.Load += new System.EventHandler(this.FrmNoticeDashboard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctMainUnitStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnNotice;
        private System.Windows.Forms.Button btnNoticeMonitor;
        private System.Windows.Forms.Button btnLineMonitor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pctMainUnitStatus;
        private System.Windows.Forms.Timer tmrState;
        private System.Windows.Forms.Label lblOperatingStateTitle;
        private System.Windows.Forms.Label lblOperatingState;
        private System.Windows.Forms.Label lblNoticeTypeTitle;
        private System.Windows.Forms.Label lblNoticeType;
        private System.Windows.Forms.Label lblStatusTitle;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblFileMakeDateTimeTitle;
        private System.Windows.Forms.Label lblFileMakeDateTime;
        private System.Windows.Forms.Label lblAllNumTitle;
        private System.Windows.Forms.Label lblAllNum;
        private System.Windows.Forms.Label lblFinNumTitle;
        private System.Windows.Forms.Label lblFinNum;
        private System.Windows.Forms.Label lblResNumTitle;
        private System.Windows.Forms.Label lblResNum;
        private System.Windows.Forms.Label lblNonResNumTitle;
        private System.Windows.Forms.Label lblNonResNum;
        private System.Windows.Forms.Button btnBack;
    }
}
