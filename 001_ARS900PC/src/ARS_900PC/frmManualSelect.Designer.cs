namespace ARS_900PC
{
    partial class frmManualSelect
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManualSelect));
            this.btnBack = new System.Windows.Forms.Button();
            this.dgvGrp = new Common.Controls.CDataGridView();
            this.clmNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGrp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNumPeopleGrp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMember = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnManual = new System.Windows.Forms.Button();
            this.btnNoticeMonitor = new System.Windows.Forms.Button();
            this.btnLineMonitor = new System.Windows.Forms.Button();
            this.btnNoticeGrpSelect = new System.Windows.Forms.Button();
            this.btnNoticeStop = new System.Windows.Forms.Button();
            this.btnNoticeStart = new System.Windows.Forms.Button();
            this.gbxNoticeGroup = new System.Windows.Forms.GroupBox();
            this.lblNoticeGroup = new System.Windows.Forms.Label();
            this.pctMainUnitStatus = new System.Windows.Forms.PictureBox();
            this.lblMainUnitStatus = new System.Windows.Forms.Label();
            this.lblNoticeGroupComment = new System.Windows.Forms.Label();
            this.lblSelectGrpCntFormat = new System.Windows.Forms.Label();
            this.lblNoticeInfoComment = new System.Windows.Forms.Label();
            this.lblSelectInfoFormat = new System.Windows.Forms.Label();
            this.gbNoticeInfo = new System.Windows.Forms.GroupBox();
            this.txtMailInfo = new System.Windows.Forms.RichTextBox();
            this.txtVoiceInfo = new System.Windows.Forms.RichTextBox();
            this.lblNoticeInfoMail = new System.Windows.Forms.Label();
            this.lblNoticeInfoVoice = new System.Windows.Forms.Label();
            this.btnNoticeWizard = new System.Windows.Forms.Button();
            this.lblGrpCnt = new System.Windows.Forms.Label();
            this.lblVoice = new System.Windows.Forms.Label();
            this.lblMail = new System.Windows.Forms.Label();
            this.lblNoticeNumberLimitMax = new System.Windows.Forms.Label();
            this.txtNoticeNumberLimit = new Common.Controls.CDigitTextBox();
            this.lblSlash = new System.Windows.Forms.Label();
            this.lblNoticeNumberLimit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrp)).BeginInit();
            this.gbxNoticeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMainUnitStatus)).BeginInit();
            this.gbNoticeInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.Location = new System.Drawing.Point(902, 557);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(88, 46);
            this.btnBack.TabIndex = 18;
            this.btnBack.Text = "戻る";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.BtnBack_Click);
            // 
            // dgvGrp
            // 
            this.dgvGrp.AllowUserToAddRows = false;
            this.dgvGrp.AllowUserToDeleteRows = false;
            this.dgvGrp.AllowUserToResizeColumns = false;
            this.dgvGrp.AllowUserToResizeRows = false;
            this.dgvGrp.AlwaysShowVerticalScrollbar = true;
            this.dgvGrp.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGrp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGrp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGrp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmNum,
            this.clmGrp,
            this.clmNumPeopleGrp,
            this.clmMember});
            this.dgvGrp.EnterTab = false;
            this.dgvGrp.Location = new System.Drawing.Point(19, 28);
            this.dgvGrp.MultiSelect = false;
            this.dgvGrp.Name = "dgvGrp";
            this.dgvGrp.ReadOnly = true;
            this.dgvGrp.RowHeadersVisible = false;
            this.dgvGrp.RowTemplate.Height = 21;
            this.dgvGrp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGrp.Size = new System.Drawing.Size(831, 207);
            this.dgvGrp.TabIndex = 1;
            this.dgvGrp.SelectionChanged += new System.EventHandler(this.dgvGrp_SelectionChanged);
            // 
            // clmNum
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmNum.DefaultCellStyle = dataGridViewCellStyle2;
            this.clmNum.HeaderText = "番号";
            this.clmNum.Name = "clmNum";
            this.clmNum.ReadOnly = true;
            this.clmNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmNum.Width = 50;
            // 
            // clmGrp
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmGrp.DefaultCellStyle = dataGridViewCellStyle3;
            this.clmGrp.HeaderText = "グループ名";
            this.clmGrp.Name = "clmGrp";
            this.clmGrp.ReadOnly = true;
            this.clmGrp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmGrp.Width = 200;
            // 
            // clmNumPeopleGrp
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmNumPeopleGrp.DefaultCellStyle = dataGridViewCellStyle4;
            this.clmNumPeopleGrp.HeaderText = "所属人数";
            this.clmNumPeopleGrp.Name = "clmNumPeopleGrp";
            this.clmNumPeopleGrp.ReadOnly = true;
            this.clmNumPeopleGrp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmNumPeopleGrp.Width = 60;
            // 
            // clmMember
            // 
            this.clmMember.HeaderText = "所属者名";
            this.clmMember.Name = "clmMember";
            this.clmMember.ReadOnly = true;
            this.clmMember.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmMember.Width = 501;
            // 
            // btnManual
            // 
            this.btnManual.BackColor = System.Drawing.SystemColors.Control;
            this.btnManual.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_マニュアル通知_01;
            this.btnManual.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnManual.Enabled = false;
            this.btnManual.FlatAppearance.BorderSize = 0;
            this.btnManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManual.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnManual.ForeColor = System.Drawing.Color.Transparent;
            this.btnManual.Location = new System.Drawing.Point(40, 8);
            this.btnManual.Margin = new System.Windows.Forms.Padding(0);
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(150, 35);
            this.btnManual.TabIndex = 19;
            this.btnManual.UseVisualStyleBackColor = true;
            // 
            // btnNoticeMonitor
            // 
            this.btnNoticeMonitor.BackColor = System.Drawing.Color.Transparent;
            this.btnNoticeMonitor.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_通知状況_03;
            this.btnNoticeMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeMonitor.FlatAppearance.BorderSize = 0;
            this.btnNoticeMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeMonitor.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnNoticeMonitor.ForeColor = System.Drawing.SystemColors.Control;
            this.btnNoticeMonitor.Location = new System.Drawing.Point(200, 8);
            this.btnNoticeMonitor.Margin = new System.Windows.Forms.Padding(0);
            this.btnNoticeMonitor.Name = "btnNoticeMonitor";
            this.btnNoticeMonitor.Size = new System.Drawing.Size(150, 35);
            this.btnNoticeMonitor.TabIndex = 20;
            this.btnNoticeMonitor.UseVisualStyleBackColor = false;
            this.btnNoticeMonitor.Click += new System.EventHandler(this.btnNoticeMonitor_Click);
            this.btnNoticeMonitor.MouseEnter += new System.EventHandler(this.btnNoticeMonitor_MouseEnter);
            this.btnNoticeMonitor.MouseLeave += new System.EventHandler(this.btnNoticeMonitor_MouseLeave);
            // 
            // btnLineMonitor
            // 
            this.btnLineMonitor.BackColor = System.Drawing.Color.Transparent;
            this.btnLineMonitor.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_集計結果_03;
            this.btnLineMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLineMonitor.FlatAppearance.BorderSize = 0;
            this.btnLineMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineMonitor.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnLineMonitor.ForeColor = System.Drawing.SystemColors.Control;
            this.btnLineMonitor.Location = new System.Drawing.Point(360, 8);
            this.btnLineMonitor.Margin = new System.Windows.Forms.Padding(0);
            this.btnLineMonitor.Name = "btnLineMonitor";
            this.btnLineMonitor.Size = new System.Drawing.Size(150, 35);
            this.btnLineMonitor.TabIndex = 21;
            this.btnLineMonitor.UseVisualStyleBackColor = false;
            this.btnLineMonitor.Click += new System.EventHandler(this.btnLineMonitor_Click);
            this.btnLineMonitor.MouseEnter += new System.EventHandler(this.btnLineMonitor_MouseEnter);
            this.btnLineMonitor.MouseLeave += new System.EventHandler(this.btnLineMonitor_MouseLeave);
            // 
            // btnNoticeGrpSelect
            // 
            this.btnNoticeGrpSelect.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知先登録01;
            this.btnNoticeGrpSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeGrpSelect.FlatAppearance.BorderSize = 0;
            this.btnNoticeGrpSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeGrpSelect.Location = new System.Drawing.Point(902, 79);
            this.btnNoticeGrpSelect.Name = "btnNoticeGrpSelect";
            this.btnNoticeGrpSelect.Size = new System.Drawing.Size(88, 64);
            this.btnNoticeGrpSelect.TabIndex = 10;
            this.btnNoticeGrpSelect.UseVisualStyleBackColor = false;
            this.btnNoticeGrpSelect.Click += new System.EventHandler(this.btnNoticeGrpSelect_Click);
            // 
            // btnNoticeStop
            // 
            this.btnNoticeStop.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_停止01;
            this.btnNoticeStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeStop.FlatAppearance.BorderSize = 0;
            this.btnNoticeStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeStop.Location = new System.Drawing.Point(902, 432);
            this.btnNoticeStop.Name = "btnNoticeStop";
            this.btnNoticeStop.Size = new System.Drawing.Size(88, 64);
            this.btnNoticeStop.TabIndex = 17;
            this.btnNoticeStop.UseVisualStyleBackColor = false;
            this.btnNoticeStop.Click += new System.EventHandler(this.btnNoticeStop_Click);
            // 
            // btnNoticeStart
            // 
            this.btnNoticeStart.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知開始01;
            this.btnNoticeStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeStart.FlatAppearance.BorderSize = 0;
            this.btnNoticeStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeStart.Location = new System.Drawing.Point(902, 344);
            this.btnNoticeStart.Name = "btnNoticeStart";
            this.btnNoticeStart.Size = new System.Drawing.Size(88, 64);
            this.btnNoticeStart.TabIndex = 16;
            this.btnNoticeStart.UseVisualStyleBackColor = false;
            this.btnNoticeStart.Click += new System.EventHandler(this.BtnNoticeStart_Click);
            // 
            // gbxNoticeGroup
            // 
            this.gbxNoticeGroup.Controls.Add(this.lblNoticeGroup);
            this.gbxNoticeGroup.Controls.Add(this.dgvGrp);
            this.gbxNoticeGroup.Location = new System.Drawing.Point(21, 91);
            this.gbxNoticeGroup.Name = "gbxNoticeGroup";
            this.gbxNoticeGroup.Size = new System.Drawing.Size(868, 250);
            this.gbxNoticeGroup.TabIndex = 4;
            this.gbxNoticeGroup.TabStop = false;
            // 
            // lblNoticeGroup
            // 
            this.lblNoticeGroup.AutoSize = true;
            this.lblNoticeGroup.Location = new System.Drawing.Point(19, 15);
            this.lblNoticeGroup.Name = "lblNoticeGroup";
            this.lblNoticeGroup.Size = new System.Drawing.Size(127, 12);
            this.lblNoticeGroup.TabIndex = 0;
            this.lblNoticeGroup.Text = "通知先グループ（通知順）";
            // 
            // pctMainUnitStatus
            // 
            this.pctMainUnitStatus.Image = global::ARS_900PC.Properties.Resources.ARS900_通知アイコン_未接続;
            this.pctMainUnitStatus.Location = new System.Drawing.Point(891, 16);
            this.pctMainUnitStatus.Name = "pctMainUnitStatus";
            this.pctMainUnitStatus.Size = new System.Drawing.Size(98, 34);
            this.pctMainUnitStatus.TabIndex = 71;
            this.pctMainUnitStatus.TabStop = false;
            // 
            // lblMainUnitStatus
            // 
            this.lblMainUnitStatus.AutoSize = true;
            this.lblMainUnitStatus.Location = new System.Drawing.Point(832, 29);
            this.lblMainUnitStatus.Name = "lblMainUnitStatus";
            this.lblMainUnitStatus.Size = new System.Drawing.Size(53, 12);
            this.lblMainUnitStatus.TabIndex = 3;
            this.lblMainUnitStatus.Text = "通知状態";
            // 
            // lblNoticeGroupComment
            // 
            this.lblNoticeGroupComment.AutoSize = true;
            this.lblNoticeGroupComment.Location = new System.Drawing.Point(15, 76);
            this.lblNoticeGroupComment.Name = "lblNoticeGroupComment";
            this.lblNoticeGroupComment.Size = new System.Drawing.Size(271, 12);
            this.lblNoticeGroupComment.TabIndex = 0;
            this.lblNoticeGroupComment.Text = "通知先を右の「通知先登録」ボタンより指定してください。";
            this.lblNoticeGroupComment.Visible = false;
            // 
            // lblSelectGrpCntFormat
            // 
            this.lblSelectGrpCntFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectGrpCntFormat.AutoSize = true;
            this.lblSelectGrpCntFormat.Location = new System.Drawing.Point(761, 76);
            this.lblSelectGrpCntFormat.Name = "lblSelectGrpCntFormat";
            this.lblSelectGrpCntFormat.Size = new System.Drawing.Size(125, 12);
            this.lblSelectGrpCntFormat.TabIndex = 1;
            this.lblSelectGrpCntFormat.Text = "通知グループ数：　　　　　";
            this.lblSelectGrpCntFormat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNoticeInfoComment
            // 
            this.lblNoticeInfoComment.AutoSize = true;
            this.lblNoticeInfoComment.Location = new System.Drawing.Point(19, 353);
            this.lblNoticeInfoComment.Name = "lblNoticeInfoComment";
            this.lblNoticeInfoComment.Size = new System.Drawing.Size(295, 12);
            this.lblNoticeInfoComment.TabIndex = 5;
            this.lblNoticeInfoComment.Text = "通知情報を右の「通知情報登録」ボタンより指定してください。";
            this.lblNoticeInfoComment.Visible = false;
            // 
            // lblSelectInfoFormat
            // 
            this.lblSelectInfoFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectInfoFormat.AutoSize = true;
            this.lblSelectInfoFormat.Location = new System.Drawing.Point(638, 353);
            this.lblSelectInfoFormat.Name = "lblSelectInfoFormat";
            this.lblSelectInfoFormat.Size = new System.Drawing.Size(253, 12);
            this.lblSelectInfoFormat.TabIndex = 6;
            this.lblSelectInfoFormat.Text = "通知情報内容　音声 ： 　　　　　　メール ： 　　　　　";
            this.lblSelectInfoFormat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbNoticeInfo
            // 
            this.gbNoticeInfo.Controls.Add(this.txtMailInfo);
            this.gbNoticeInfo.Controls.Add(this.txtVoiceInfo);
            this.gbNoticeInfo.Controls.Add(this.lblNoticeInfoMail);
            this.gbNoticeInfo.Controls.Add(this.lblNoticeInfoVoice);
            this.gbNoticeInfo.Location = new System.Drawing.Point(21, 368);
            this.gbNoticeInfo.Name = "gbNoticeInfo";
            this.gbNoticeInfo.Size = new System.Drawing.Size(868, 250);
            this.gbNoticeInfo.TabIndex = 9;
            this.gbNoticeInfo.TabStop = false;
            // 
            // txtMailInfo
            // 
            this.txtMailInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMailInfo.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMailInfo.Location = new System.Drawing.Point(413, 30);
            this.txtMailInfo.Name = "txtMailInfo";
            this.txtMailInfo.ReadOnly = true;
            this.txtMailInfo.Size = new System.Drawing.Size(437, 214);
            this.txtMailInfo.TabIndex = 3;
            this.txtMailInfo.Text = "";
            this.txtMailInfo.WordWrap = false;
            // 
            // txtVoiceInfo
            // 
            this.txtVoiceInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoiceInfo.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtVoiceInfo.Location = new System.Drawing.Point(19, 30);
            this.txtVoiceInfo.Name = "txtVoiceInfo";
            this.txtVoiceInfo.ReadOnly = true;
            this.txtVoiceInfo.Size = new System.Drawing.Size(383, 214);
            this.txtVoiceInfo.TabIndex = 1;
            this.txtVoiceInfo.Text = "";
            this.txtVoiceInfo.WordWrap = false;
            // 
            // lblNoticeInfoMail
            // 
            this.lblNoticeInfoMail.AutoSize = true;
            this.lblNoticeInfoMail.Location = new System.Drawing.Point(413, 13);
            this.lblNoticeInfoMail.Name = "lblNoticeInfoMail";
            this.lblNoticeInfoMail.Size = new System.Drawing.Size(93, 12);
            this.lblNoticeInfoMail.TabIndex = 2;
            this.lblNoticeInfoMail.Text = "通知情報（メール）";
            // 
            // lblNoticeInfoVoice
            // 
            this.lblNoticeInfoVoice.AutoSize = true;
            this.lblNoticeInfoVoice.Location = new System.Drawing.Point(19, 15);
            this.lblNoticeInfoVoice.Name = "lblNoticeInfoVoice";
            this.lblNoticeInfoVoice.Size = new System.Drawing.Size(89, 12);
            this.lblNoticeInfoVoice.TabIndex = 0;
            this.lblNoticeInfoVoice.Text = "通知情報（音声）";
            // 
            // btnNoticeWizard
            // 
            this.btnNoticeWizard.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知情報登録01;
            this.btnNoticeWizard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeWizard.FlatAppearance.BorderSize = 0;
            this.btnNoticeWizard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeWizard.Location = new System.Drawing.Point(902, 168);
            this.btnNoticeWizard.Name = "btnNoticeWizard";
            this.btnNoticeWizard.Size = new System.Drawing.Size(88, 64);
            this.btnNoticeWizard.TabIndex = 11;
            this.btnNoticeWizard.UseVisualStyleBackColor = false;
            this.btnNoticeWizard.Click += new System.EventHandler(this.btnNoticeWizard_Click);
            // 
            // lblGrpCnt
            // 
            this.lblGrpCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrpCnt.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGrpCnt.Location = new System.Drawing.Point(841, 76);
            this.lblGrpCnt.Name = "lblGrpCnt";
            this.lblGrpCnt.Size = new System.Drawing.Size(33, 12);
            this.lblGrpCnt.TabIndex = 2;
            this.lblGrpCnt.Text = "300";
            this.lblGrpCnt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVoice
            // 
            this.lblVoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoice.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVoice.Location = new System.Drawing.Point(756, 353);
            this.lblVoice.Name = "lblVoice";
            this.lblVoice.Size = new System.Drawing.Size(46, 12);
            this.lblVoice.TabIndex = 7;
            this.lblVoice.Text = "未登録";
            // 
            // lblMail
            // 
            this.lblMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMail.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMail.Location = new System.Drawing.Point(846, 353);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(46, 12);
            this.lblMail.TabIndex = 8;
            this.lblMail.Text = "未登録";
            // 
            // lblNoticeNumberLimitMax
            // 
            this.lblNoticeNumberLimitMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoticeNumberLimitMax.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoticeNumberLimitMax.Location = new System.Drawing.Point(956, 319);
            this.lblNoticeNumberLimitMax.Name = "lblNoticeNumberLimitMax";
            this.lblNoticeNumberLimitMax.Size = new System.Drawing.Size(38, 17);
            this.lblNoticeNumberLimitMax.TabIndex = 15;
            this.lblNoticeNumberLimitMax.Text = "2000";
            this.lblNoticeNumberLimitMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNoticeNumberLimit
            // 
            this.txtNoticeNumberLimit.DefaultValue = "";
            this.txtNoticeNumberLimit.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNoticeNumberLimit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNoticeNumberLimit.Location = new System.Drawing.Point(902, 315);
            this.txtNoticeNumberLimit.MaxLength = 4;
            this.txtNoticeNumberLimit.Name = "txtNoticeNumberLimit";
            this.txtNoticeNumberLimit.Size = new System.Drawing.Size(41, 25);
            this.txtNoticeNumberLimit.TabIndex = 13;
            this.txtNoticeNumberLimit.Text = "1234";
            this.txtNoticeNumberLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNoticeNumberLimit.WordWrap = false;
            this.txtNoticeNumberLimit.TextChanged += new System.EventHandler(this.TxtNoticeNumberLimit_TextChanged);
            this.txtNoticeNumberLimit.Validating += new System.ComponentModel.CancelEventHandler(this.txtNoticeNumberLimit_Validating);
            // 
            // lblSlash
            // 
            this.lblSlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSlash.BackColor = System.Drawing.Color.Transparent;
            this.lblSlash.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSlash.Location = new System.Drawing.Point(921, 319);
            this.lblSlash.Name = "lblSlash";
            this.lblSlash.Size = new System.Drawing.Size(66, 17);
            this.lblSlash.TabIndex = 14;
            this.lblSlash.Text = "/";
            this.lblSlash.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNoticeNumberLimit
            // 
            this.lblNoticeNumberLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoticeNumberLimit.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoticeNumberLimit.Location = new System.Drawing.Point(889, 297);
            this.lblNoticeNumberLimit.Name = "lblNoticeNumberLimit";
            this.lblNoticeNumberLimit.Size = new System.Drawing.Size(100, 17);
            this.lblNoticeNumberLimit.TabIndex = 12;
            this.lblNoticeNumberLimit.Text = "人数制限";
            this.lblNoticeNumberLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmManualSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ARS_900PC.Properties.Resources.タブ紺帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1008, 648);
            this.Controls.Add(this.lblNoticeNumberLimitMax);
            this.Controls.Add(this.txtNoticeNumberLimit);
            this.Controls.Add(this.lblSlash);
            this.Controls.Add(this.lblNoticeNumberLimit);
            this.Controls.Add(this.btnNoticeWizard);
            this.Controls.Add(this.gbNoticeInfo);
            this.Controls.Add(this.lblMail);
            this.Controls.Add(this.lblVoice);
            this.Controls.Add(this.lblSelectInfoFormat);
            this.Controls.Add(this.lblGrpCnt);
            this.Controls.Add(this.lblSelectGrpCntFormat);
            this.Controls.Add(this.lblNoticeInfoComment);
            this.Controls.Add(this.lblNoticeGroupComment);
            this.Controls.Add(this.pctMainUnitStatus);
            this.Controls.Add(this.lblMainUnitStatus);
            this.Controls.Add(this.gbxNoticeGroup);
            this.Controls.Add(this.btnNoticeStop);
            this.Controls.Add(this.btnNoticeStart);
            this.Controls.Add(this.btnNoticeGrpSelect);
            this.Controls.Add(this.btnManual);
            this.Controls.Add(this.btnNoticeMonitor);
            this.Controls.Add(this.btnLineMonitor);
            this.Controls.Add(this.btnBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 687);
            this.Name = "frmManualSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "マニュアル通知";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmManualSelect_FormClosing);
            this.Load += new System.EventHandler(this.frmManualSelect_Load);
            this.Shown += new System.EventHandler(this.frmManualSelect_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrp)).EndInit();
            this.gbxNoticeGroup.ResumeLayout(false);
            this.gbxNoticeGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMainUnitStatus)).EndInit();
            this.gbNoticeInfo.ResumeLayout(false);
            this.gbNoticeInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnBack;
        private Common.Controls.CDataGridView dgvGrp;
        private System.Windows.Forms.Button btnManual;
        private System.Windows.Forms.Button btnNoticeMonitor;
        private System.Windows.Forms.Button btnLineMonitor;
        private System.Windows.Forms.Button btnNoticeGrpSelect;
        private System.Windows.Forms.Button btnNoticeStop;
        private System.Windows.Forms.Button btnNoticeStart;
        private System.Windows.Forms.GroupBox gbxNoticeGroup;
        private System.Windows.Forms.PictureBox pctMainUnitStatus;
        private System.Windows.Forms.Label lblMainUnitStatus;
        private System.Windows.Forms.Label lblNoticeGroupComment;
        private System.Windows.Forms.Label lblSelectGrpCntFormat;
        private System.Windows.Forms.Label lblNoticeGroup;
        private System.Windows.Forms.Label lblNoticeInfoComment;
        private System.Windows.Forms.Label lblSelectInfoFormat;
        private System.Windows.Forms.GroupBox gbNoticeInfo;
        private System.Windows.Forms.RichTextBox txtVoiceInfo;
        private System.Windows.Forms.Label lblNoticeInfoMail;
        private System.Windows.Forms.Label lblNoticeInfoVoice;
        private System.Windows.Forms.RichTextBox txtMailInfo;
        private System.Windows.Forms.Button btnNoticeWizard;
        private System.Windows.Forms.Label lblGrpCnt;
        private System.Windows.Forms.Label lblVoice;
        private System.Windows.Forms.Label lblMail;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGrp;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNumPeopleGrp;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMember;
        private System.Windows.Forms.Label lblNoticeNumberLimitMax;
        private Common.Controls.CDigitTextBox txtNoticeNumberLimit;
        private System.Windows.Forms.Label lblSlash;
        private System.Windows.Forms.Label lblNoticeNumberLimit;
    }
}
