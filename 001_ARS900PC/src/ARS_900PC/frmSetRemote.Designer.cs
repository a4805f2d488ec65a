namespace ARS_900PC
{
    partial class frmSetRemote
    {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows フォーム デザイナーによって生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetRemote));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnWebSet = new System.Windows.Forms.Button();
            this.btnOthrer = new System.Windows.Forms.Button();
            this.btnNoticeSet = new System.Windows.Forms.Button();
            this.btnCommonSet = new System.Windows.Forms.Button();
            this.btnMailSet = new System.Windows.Forms.Button();
            this.btnLineSet = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.pnlLineSetting = new System.Windows.Forms.Panel();
            this.gbSonota = new System.Windows.Forms.GroupBox();
            this.pnlDialActiveGuardEnable = new System.Windows.Forms.Panel();
            this.lblDialActiveGuardEnable = new System.Windows.Forms.Label();
            this.rcbDialActiveGuardEnable = new Common.Controls.UCRadioCheckBox();
            this.gbLine = new System.Windows.Forms.GroupBox();
            this.pnlLineType = new System.Windows.Forms.Panel();
            this.cbxLineType = new System.Windows.Forms.ComboBox();
            this.lblLineType = new System.Windows.Forms.Label();
            this.pnlBellCount = new System.Windows.Forms.Panel();
            this.lblBellCount = new System.Windows.Forms.Label();
            this.lblBellCountUnit = new System.Windows.Forms.Label();
            this.nudBellCount = new Common.Controls.CNumericUpDown();
            this.pnlLineDisconnectAlarm = new System.Windows.Forms.Panel();
            this.rcbLineDisconnectAlarm = new Common.Controls.UCRadioCheckBox();
            this.lblLineDisconnectAlarm = new System.Windows.Forms.Label();
            this.gbBell = new System.Windows.Forms.GroupBox();
            this.pnlBellNoneMs = new System.Windows.Forms.Panel();
            this.lblBellNoneMs = new System.Windows.Forms.Label();
            this.cbxBellNoneMs = new System.Windows.Forms.ComboBox();
            this.lblBellNoneMsUnit = new System.Windows.Forms.Label();
            this.pnlBellOnMs = new System.Windows.Forms.Panel();
            this.lblBellOnMs = new System.Windows.Forms.Label();
            this.lblBellOnMsUnit = new System.Windows.Forms.Label();
            this.cbxBellOnMs = new System.Windows.Forms.ComboBox();
            this.pnlBellOffMs = new System.Windows.Forms.Panel();
            this.lblBellOffMs = new System.Windows.Forms.Label();
            this.lblBellOffMsUnit = new System.Windows.Forms.Label();
            this.cbxBellOffMs = new System.Windows.Forms.ComboBox();
            this.gbBusyToneJudgeCount = new System.Windows.Forms.GroupBox();
            this.pnlBusyToneJudgeCount = new System.Windows.Forms.Panel();
            this.cbxBusyToneJudgeCount = new System.Windows.Forms.ComboBox();
            this.lblBusyToneJudgeCount = new System.Windows.Forms.Label();
            this.lblBusyToneJudgeCountUnit = new System.Windows.Forms.Label();
            this.gbParallelPhone = new System.Windows.Forms.GroupBox();
            this.pnlParallelPhoneDetectDelayMs = new System.Windows.Forms.Panel();
            this.lblParallelPhoneDetectDelayMs = new System.Windows.Forms.Label();
            this.cbxParallelPhoneDetectDelayMs = new System.Windows.Forms.ComboBox();
            this.lblParallelPhoneDetectDelayMsUnit = new System.Windows.Forms.Label();
            this.pnlParallelPhoneDetect = new System.Windows.Forms.Panel();
            this.rcbParallelPhoneDetect = new Common.Controls.UCRadioCheckBox();
            this.lblParallelPhoneDetect = new System.Windows.Forms.Label();
            this.chbRemoconUse = new System.Windows.Forms.CheckBox();
            this.gbRemoconId = new System.Windows.Forms.GroupBox();
            this.lblRemoconName = new System.Windows.Forms.Label();
            this.lblRemoconId = new System.Windows.Forms.Label();
            this.pnlRemocon10 = new System.Windows.Forms.Panel();
            this.txtRemoconName10 = new Common.Controls.CStandardTextBox();
            this.txtRemoconId10 = new Common.Controls.CDigitTextBox();
            this.lblRemoconId10 = new System.Windows.Forms.Label();
            this.pnlRemocon9 = new System.Windows.Forms.Panel();
            this.txtRemoconName9 = new Common.Controls.CStandardTextBox();
            this.txtRemoconId9 = new Common.Controls.CDigitTextBox();
            this.lblRemoconId9 = new System.Windows.Forms.Label();
            this.pnlRemocon8 = new System.Windows.Forms.Panel();
            this.txtRemoconName8 = new Common.Controls.CStandardTextBox();
            this.txtRemoconId8 = new Common.Controls.CDigitTextBox();
            this.lblRemoconId8 = new System.Windows.Forms.Label();
            this.pnlRemocon7 = new System.Windows.Forms.Panel();
            this.txtRemoconName7 = new Common.Controls.CStandardTextBox();
            this.txtRemoconId7 = new Common.Controls.CDigitTextBox();
            this.lblRemoconId7 = new System.Windows.Forms.Label();
            this.pnlRemocon6 = new System.Windows.Forms.Panel();
            this.txtRemoconName6 = new Common.Controls.CStandardTextBox();
            this.txtRemoconId6 = new Common.Controls.CDigitTextBox();
            this.lblRemoconId6 = new System.Windows.Forms.Label();
            this.pnlRemocon5 = new System.Windows.Forms.Panel();
            this.txtRemoconName5 = new Common.Controls.CStandardTextBox();
            this.txtRemoconId5 = new Common.Controls.CDigitTextBox();
            this.lblRemoconId5 = new System.Windows.Forms.Label();
            this.pnlRemocon4 = new System.Windows.Forms.Panel();
            this.txtRemoconName4 = new Common.Controls.CStandardTextBox();
            this.txtRemoconId4 = new Common.Controls.CDigitTextBox();
            this.lblRemoconId4 = new System.Windows.Forms.Label();
            this.pnlRemocon3 = new System.Windows.Forms.Panel();
            this.txtRemoconName3 = new Common.Controls.CStandardTextBox();
            this.txtRemoconId3 = new Common.Controls.CDigitTextBox();
            this.lblRemoconId3 = new System.Windows.Forms.Label();
            this.pnlRemocon2 = new System.Windows.Forms.Panel();
            this.txtRemoconName2 = new Common.Controls.CStandardTextBox();
            this.txtRemoconId2 = new Common.Controls.CDigitTextBox();
            this.lblRemoconId2 = new System.Windows.Forms.Label();
            this.pnlRemocon1 = new System.Windows.Forms.Panel();
            this.txtRemoconName1 = new Common.Controls.CStandardTextBox();
            this.txtRemoconId1 = new Common.Controls.CDigitTextBox();
            this.lblRemoconId1 = new System.Windows.Forms.Label();
            this.gbAuthCallNum = new System.Windows.Forms.GroupBox();
            this.pnlAuthCallNum10 = new System.Windows.Forms.Panel();
            this.txtAuthCallNum10 = new Common.Controls.CDigitTextBox();
            this.lblAuthCallNum10 = new System.Windows.Forms.Label();
            this.pnlAuthCallNum9 = new System.Windows.Forms.Panel();
            this.txtAuthCallNum9 = new Common.Controls.CDigitTextBox();
            this.lblAuthCallNum9 = new System.Windows.Forms.Label();
            this.pnlAuthCallNum8 = new System.Windows.Forms.Panel();
            this.txtAuthCallNum8 = new Common.Controls.CDigitTextBox();
            this.lblAuthCallNum8 = new System.Windows.Forms.Label();
            this.pnlAuthCallNum7 = new System.Windows.Forms.Panel();
            this.txtAuthCallNum7 = new Common.Controls.CDigitTextBox();
            this.lblAuthCallNum7 = new System.Windows.Forms.Label();
            this.pnlAuthCallNum6 = new System.Windows.Forms.Panel();
            this.txtAuthCallNum6 = new Common.Controls.CDigitTextBox();
            this.lblAuthCallNum6 = new System.Windows.Forms.Label();
            this.pnlAuthCallNum5 = new System.Windows.Forms.Panel();
            this.txtAuthCallNum5 = new Common.Controls.CDigitTextBox();
            this.lblAuthCallNum5 = new System.Windows.Forms.Label();
            this.pnlAuthCallNum4 = new System.Windows.Forms.Panel();
            this.txtAuthCallNum4 = new Common.Controls.CDigitTextBox();
            this.lblAuthCallNum4 = new System.Windows.Forms.Label();
            this.pnlAuthCallNum3 = new System.Windows.Forms.Panel();
            this.txtAuthCallNum3 = new Common.Controls.CDigitTextBox();
            this.lblAuthCallNum3 = new System.Windows.Forms.Label();
            this.pnlAuthCallNum2 = new System.Windows.Forms.Panel();
            this.txtAuthCallNum2 = new Common.Controls.CDigitTextBox();
            this.lblAuthCallNum2 = new System.Windows.Forms.Label();
            this.pnlAuthCallNum1 = new System.Windows.Forms.Panel();
            this.txtAuthCallNum1 = new Common.Controls.CDigitTextBox();
            this.lblAuthCallNum1 = new System.Windows.Forms.Label();
            this.pnlAuthCallNumDigits = new System.Windows.Forms.Panel();
            this.rdbAuthCallNumDigits = new Common.Controls.UCRadioButtonMultiple();
            this.itmAll = new Common.Controls.RadioButtonItem();
            this.itmLast4Digits = new Common.Controls.RadioButtonItem();
            this.itmLast8Digits = new Common.Controls.RadioButtonItem();
            this.lblAuthCallNumDigits = new System.Windows.Forms.Label();
            this.itmNormal = new Common.Controls.RadioButtonItem();
            this.itmShort = new Common.Controls.RadioButtonItem();
            this.btnRemote = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.tclRemocon = new System.Windows.Forms.TabControl();
            this.tabPageMode = new System.Windows.Forms.TabPage();
            this.gbCommon = new System.Windows.Forms.GroupBox();
            this.pnlRemoconMethod = new System.Windows.Forms.Panel();
            this.rdbRemoconMethod = new Common.Controls.UCRadioButtonMultiple();
            this.itmOneTouch = new Common.Controls.RadioButtonItem();
            this.itmOneTouchRec = new Common.Controls.RadioButtonItem();
            this.itmSelect = new Common.Controls.RadioButtonItem();
            this.lblRemoconMethod = new System.Windows.Forms.Label();
            this.pnlRemoconStopMethod = new System.Windows.Forms.Panel();
            this.rdbRemoconStopMethod = new Common.Controls.UCRadioButtonMultiple();
            this.itmAfter = new Common.Controls.RadioButtonItem();
            this.itmSoon = new Common.Controls.RadioButtonItem();
            this.lblRemoconStopMethod = new System.Windows.Forms.Label();
            this.gbShortMode = new System.Windows.Forms.GroupBox();
            this.lblShortRemoconGuidanceNum = new System.Windows.Forms.Label();
            this.lblShortRemoconOnetouchNum = new System.Windows.Forms.Label();
            this.pnlUseNoticeStop = new System.Windows.Forms.Panel();
            this.rdbUseNoticeStop = new Common.Controls.UCRadioButtonMultiple();
            this.itmStop = new Common.Controls.RadioButtonItem();
            this.itmDontStop = new Common.Controls.RadioButtonItem();
            this.lblUseNoticeStop = new System.Windows.Forms.Label();
            this.cbxShortRemoconGuidanceNum = new System.Windows.Forms.ComboBox();
            this.cbxShortRemoconOnetouchNum = new System.Windows.Forms.ComboBox();
            this.pnlRemoconMode = new System.Windows.Forms.Panel();
            this.rdbRemoconMode = new Common.Controls.UCRadioButtonMultiple();
            this.lblRemoconMode = new System.Windows.Forms.Label();
            this.tabPageAuth = new System.Windows.Forms.TabPage();
            this.pnlDoAuth = new System.Windows.Forms.Panel();
            this.rdbDoAuth = new Common.Controls.UCRadioButtonMultiple();
            this.itmNoAuth = new Common.Controls.RadioButtonItem();
            this.itmRemoconId = new Common.Controls.RadioButtonItem();
            this.lblDoAuth = new System.Windows.Forms.Label();
            this.tabPageLine = new System.Windows.Forms.TabPage();
            this.pnlLineSetting.SuspendLayout();
            this.gbSonota.SuspendLayout();
            this.pnlDialActiveGuardEnable.SuspendLayout();
            this.gbLine.SuspendLayout();
            this.pnlLineType.SuspendLayout();
            this.pnlBellCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBellCount)).BeginInit();
            this.pnlLineDisconnectAlarm.SuspendLayout();
            this.gbBell.SuspendLayout();
            this.pnlBellNoneMs.SuspendLayout();
            this.pnlBellOnMs.SuspendLayout();
            this.pnlBellOffMs.SuspendLayout();
            this.gbBusyToneJudgeCount.SuspendLayout();
            this.pnlBusyToneJudgeCount.SuspendLayout();
            this.gbParallelPhone.SuspendLayout();
            this.pnlParallelPhoneDetectDelayMs.SuspendLayout();
            this.pnlParallelPhoneDetect.SuspendLayout();
            this.gbRemoconId.SuspendLayout();
            this.pnlRemocon10.SuspendLayout();
            this.pnlRemocon9.SuspendLayout();
            this.pnlRemocon8.SuspendLayout();
            this.pnlRemocon7.SuspendLayout();
            this.pnlRemocon6.SuspendLayout();
            this.pnlRemocon5.SuspendLayout();
            this.pnlRemocon4.SuspendLayout();
            this.pnlRemocon3.SuspendLayout();
            this.pnlRemocon2.SuspendLayout();
            this.pnlRemocon1.SuspendLayout();
            this.gbAuthCallNum.SuspendLayout();
            this.pnlAuthCallNum10.SuspendLayout();
            this.pnlAuthCallNum9.SuspendLayout();
            this.pnlAuthCallNum8.SuspendLayout();
            this.pnlAuthCallNum7.SuspendLayout();
            this.pnlAuthCallNum6.SuspendLayout();
            this.pnlAuthCallNum5.SuspendLayout();
            this.pnlAuthCallNum4.SuspendLayout();
            this.pnlAuthCallNum3.SuspendLayout();
            this.pnlAuthCallNum2.SuspendLayout();
            this.pnlAuthCallNum1.SuspendLayout();
            this.pnlAuthCallNumDigits.SuspendLayout();
            this.tclRemocon.SuspendLayout();
            this.tabPageMode.SuspendLayout();
            this.gbCommon.SuspendLayout();
            this.pnlRemoconMethod.SuspendLayout();
            this.pnlRemoconStopMethod.SuspendLayout();
            this.gbShortMode.SuspendLayout();
            this.pnlUseNoticeStop.SuspendLayout();
            this.pnlRemoconMode.SuspendLayout();
            this.tabPageAuth.SuspendLayout();
            this.pnlDoAuth.SuspendLayout();
            this.tabPageLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(896, 590);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 46);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "閉じる";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // btnWebSet
            // 
            this.btnWebSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnWebSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_ブラウザ設定03;
            this.btnWebSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnWebSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnWebSet.FlatAppearance.BorderSize = 0;
            this.btnWebSet.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnWebSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnWebSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnWebSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWebSet.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnWebSet.ForeColor = System.Drawing.Color.Transparent;
            this.btnWebSet.Location = new System.Drawing.Point(576, 8);
            this.btnWebSet.Margin = new System.Windows.Forms.Padding(0);
            this.btnWebSet.Name = "btnWebSet";
            this.btnWebSet.Size = new System.Drawing.Size(124, 35);
            this.btnWebSet.TabIndex = 9;
            this.btnWebSet.UseVisualStyleBackColor = true;
            this.btnWebSet.Click += new System.EventHandler(this.BtnWebSet_Click);
            this.btnWebSet.MouseEnter += new System.EventHandler(this.BtnWebSet_MouseEnter);
            this.btnWebSet.MouseLeave += new System.EventHandler(this.BtnWebSet_MouseLeave);
            // 
            // btnOthrer
            // 
            this.btnOthrer.BackColor = System.Drawing.SystemColors.Control;
            this.btnOthrer.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_共通設定_03;
            this.btnOthrer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOthrer.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnOthrer.FlatAppearance.BorderSize = 0;
            this.btnOthrer.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnOthrer.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnOthrer.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnOthrer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOthrer.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnOthrer.ForeColor = System.Drawing.Color.Transparent;
            this.btnOthrer.Location = new System.Drawing.Point(710, 8);
            this.btnOthrer.Margin = new System.Windows.Forms.Padding(0);
            this.btnOthrer.Name = "btnOthrer";
            this.btnOthrer.Size = new System.Drawing.Size(124, 35);
            this.btnOthrer.TabIndex = 10;
            this.btnOthrer.UseVisualStyleBackColor = true;
            this.btnOthrer.Click += new System.EventHandler(this.BtnOthrer_Click);
            this.btnOthrer.MouseEnter += new System.EventHandler(this.BtnOthrer_MouseEnter);
            this.btnOthrer.MouseLeave += new System.EventHandler(this.BtnOthrer_MouseLeave);
            // 
            // btnNoticeSet
            // 
            this.btnNoticeSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_通知設定03;
            this.btnNoticeSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnNoticeSet.FlatAppearance.BorderSize = 0;
            this.btnNoticeSet.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnNoticeSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeSet.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnNoticeSet.ForeColor = System.Drawing.Color.Transparent;
            this.btnNoticeSet.Location = new System.Drawing.Point(174, 8);
            this.btnNoticeSet.Margin = new System.Windows.Forms.Padding(0);
            this.btnNoticeSet.Name = "btnNoticeSet";
            this.btnNoticeSet.Size = new System.Drawing.Size(124, 35);
            this.btnNoticeSet.TabIndex = 6;
            this.btnNoticeSet.UseVisualStyleBackColor = true;
            this.btnNoticeSet.Click += new System.EventHandler(this.BtnNoticeSet_Click);
            this.btnNoticeSet.MouseEnter += new System.EventHandler(this.BtnNoticeSet_MouseEnter);
            this.btnNoticeSet.MouseLeave += new System.EventHandler(this.BtnNoticeSet_MouseLeave);
            // 
            // btnCommonSet
            // 
            this.btnCommonSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnCommonSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_回答設定03;
            this.btnCommonSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCommonSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCommonSet.FlatAppearance.BorderSize = 0;
            this.btnCommonSet.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnCommonSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnCommonSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnCommonSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCommonSet.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnCommonSet.ForeColor = System.Drawing.Color.Transparent;
            this.btnCommonSet.Location = new System.Drawing.Point(308, 8);
            this.btnCommonSet.Margin = new System.Windows.Forms.Padding(0);
            this.btnCommonSet.Name = "btnCommonSet";
            this.btnCommonSet.Size = new System.Drawing.Size(124, 35);
            this.btnCommonSet.TabIndex = 7;
            this.btnCommonSet.UseVisualStyleBackColor = true;
            this.btnCommonSet.Click += new System.EventHandler(this.BtnCommonSet_Click);
            this.btnCommonSet.MouseEnter += new System.EventHandler(this.BtnCommonSet_MouseEnter);
            this.btnCommonSet.MouseLeave += new System.EventHandler(this.BtnCommonSet_MouseLeave);
            // 
            // btnMailSet
            // 
            this.btnMailSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnMailSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_メール設定03;
            this.btnMailSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMailSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnMailSet.FlatAppearance.BorderSize = 0;
            this.btnMailSet.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnMailSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnMailSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnMailSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMailSet.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnMailSet.ForeColor = System.Drawing.Color.Transparent;
            this.btnMailSet.Location = new System.Drawing.Point(442, 8);
            this.btnMailSet.Margin = new System.Windows.Forms.Padding(0);
            this.btnMailSet.Name = "btnMailSet";
            this.btnMailSet.Size = new System.Drawing.Size(124, 35);
            this.btnMailSet.TabIndex = 8;
            this.btnMailSet.UseVisualStyleBackColor = true;
            this.btnMailSet.Click += new System.EventHandler(this.BtnMailSet_Click);
            this.btnMailSet.MouseEnter += new System.EventHandler(this.BtnMailSet_MouseEnter);
            this.btnMailSet.MouseLeave += new System.EventHandler(this.BtnMailSet_MouseLeave);
            // 
            // btnLineSet
            // 
            this.btnLineSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_回線設定03;
            this.btnLineSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLineSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.BorderSize = 0;
            this.btnLineSet.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineSet.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnLineSet.ForeColor = System.Drawing.Color.Transparent;
            this.btnLineSet.Location = new System.Drawing.Point(40, 8);
            this.btnLineSet.Margin = new System.Windows.Forms.Padding(0);
            this.btnLineSet.Name = "btnLineSet";
            this.btnLineSet.Size = new System.Drawing.Size(124, 35);
            this.btnLineSet.TabIndex = 5;
            this.btnLineSet.UseVisualStyleBackColor = true;
            this.btnLineSet.Click += new System.EventHandler(this.BtnLineSet_Click);
            this.btnLineSet.MouseEnter += new System.EventHandler(this.BtnLineSet_MouseEnter);
            this.btnLineSet.MouseLeave += new System.EventHandler(this.BtnLineSet_MouseLeave);
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.White;
            this.btnApply.Location = new System.Drawing.Point(684, 590);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 46);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "OK";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.BtnSetting_Click);
            // 
            // pnlLineSetting
            // 
            this.pnlLineSetting.Controls.Add(this.gbSonota);
            this.pnlLineSetting.Controls.Add(this.gbLine);
            this.pnlLineSetting.Controls.Add(this.gbBell);
            this.pnlLineSetting.Controls.Add(this.gbBusyToneJudgeCount);
            this.pnlLineSetting.Controls.Add(this.gbParallelPhone);
            this.pnlLineSetting.Location = new System.Drawing.Point(0, 0);
            this.pnlLineSetting.Name = "pnlLineSetting";
            this.pnlLineSetting.Size = new System.Drawing.Size(935, 463);
            this.pnlLineSetting.TabIndex = 0;
            this.pnlLineSetting.Text = "回線設定";
            // 
            // gbSonota
            // 
            this.gbSonota.Controls.Add(this.pnlDialActiveGuardEnable);
            this.gbSonota.Location = new System.Drawing.Point(384, 164);
            this.gbSonota.Name = "gbSonota";
            this.gbSonota.Size = new System.Drawing.Size(339, 56);
            this.gbSonota.TabIndex = 4;
            this.gbSonota.TabStop = false;
            this.gbSonota.Text = "その他";
            // 
            // pnlDialActiveGuardEnable
            // 
            this.pnlDialActiveGuardEnable.Controls.Add(this.lblDialActiveGuardEnable);
            this.pnlDialActiveGuardEnable.Controls.Add(this.rcbDialActiveGuardEnable);
            this.pnlDialActiveGuardEnable.Location = new System.Drawing.Point(23, 18);
            this.pnlDialActiveGuardEnable.Name = "pnlDialActiveGuardEnable";
            this.pnlDialActiveGuardEnable.Size = new System.Drawing.Size(275, 26);
            this.pnlDialActiveGuardEnable.TabIndex = 6;
            // 
            // lblDialActiveGuardEnable
            // 
            this.lblDialActiveGuardEnable.AutoSize = true;
            this.lblDialActiveGuardEnable.Location = new System.Drawing.Point(4, 7);
            this.lblDialActiveGuardEnable.Name = "lblDialActiveGuardEnable";
            this.lblDialActiveGuardEnable.Size = new System.Drawing.Size(91, 12);
            this.lblDialActiveGuardEnable.TabIndex = 0;
            this.lblDialActiveGuardEnable.Text = "ダイヤル起動防止";
            // 
            // rcbDialActiveGuardEnable
            // 
            this.rcbDialActiveGuardEnable.DefaultValue = ((object)(0));
            this.rcbDialActiveGuardEnable.Location = new System.Drawing.Point(125, 6);
            this.rcbDialActiveGuardEnable.MaximumSize = new System.Drawing.Size(136, 16);
            this.rcbDialActiveGuardEnable.MinimumSize = new System.Drawing.Size(136, 16);
            this.rcbDialActiveGuardEnable.Name = "rcbDialActiveGuardEnable";
            this.rcbDialActiveGuardEnable.SelectedValue = ((object)(0));
            this.rcbDialActiveGuardEnable.Size = new System.Drawing.Size(136, 16);
            this.rcbDialActiveGuardEnable.TabIndex = 1;
            // 
            // gbLine
            // 
            this.gbLine.Controls.Add(this.pnlLineType);
            this.gbLine.Controls.Add(this.pnlBellCount);
            this.gbLine.Controls.Add(this.pnlLineDisconnectAlarm);
            this.gbLine.Location = new System.Drawing.Point(23, 24);
            this.gbLine.Name = "gbLine";
            this.gbLine.Size = new System.Drawing.Size(339, 125);
            this.gbLine.TabIndex = 0;
            this.gbLine.TabStop = false;
            this.gbLine.Text = "回線";
            // 
            // pnlLineType
            // 
            this.pnlLineType.Controls.Add(this.cbxLineType);
            this.pnlLineType.Controls.Add(this.lblLineType);
            this.pnlLineType.Location = new System.Drawing.Point(23, 18);
            this.pnlLineType.Name = "pnlLineType";
            this.pnlLineType.Size = new System.Drawing.Size(287, 26);
            this.pnlLineType.TabIndex = 0;
            // 
            // cbxLineType
            // 
            this.cbxLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLineType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxLineType.FormattingEnabled = true;
            this.cbxLineType.Location = new System.Drawing.Point(125, 3);
            this.cbxLineType.Name = "cbxLineType";
            this.cbxLineType.Size = new System.Drawing.Size(140, 20);
            this.cbxLineType.TabIndex = 1;
            this.cbxLineType.SelectedIndexChanged += new System.EventHandler(this.cbxLineType_SelectedIndexChanged);
            // 
            // lblLineType
            // 
            this.lblLineType.AutoSize = true;
            this.lblLineType.Location = new System.Drawing.Point(4, 7);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(53, 12);
            this.lblLineType.TabIndex = 0;
            this.lblLineType.Text = "回線種別";
            // 
            // pnlBellCount
            // 
            this.pnlBellCount.Controls.Add(this.lblBellCount);
            this.pnlBellCount.Controls.Add(this.lblBellCountUnit);
            this.pnlBellCount.Controls.Add(this.nudBellCount);
            this.pnlBellCount.Location = new System.Drawing.Point(23, 52);
            this.pnlBellCount.Name = "pnlBellCount";
            this.pnlBellCount.Size = new System.Drawing.Size(287, 26);
            this.pnlBellCount.TabIndex = 1;
            // 
            // lblBellCount
            // 
            this.lblBellCount.AutoSize = true;
            this.lblBellCount.Location = new System.Drawing.Point(4, 7);
            this.lblBellCount.Name = "lblBellCount";
            this.lblBellCount.Size = new System.Drawing.Size(73, 12);
            this.lblBellCount.TabIndex = 0;
            this.lblBellCount.Text = "着信ベル回数";
            // 
            // lblBellCountUnit
            // 
            this.lblBellCountUnit.AutoSize = true;
            this.lblBellCountUnit.Location = new System.Drawing.Point(179, 7);
            this.lblBellCountUnit.Name = "lblBellCountUnit";
            this.lblBellCountUnit.Size = new System.Drawing.Size(17, 12);
            this.lblBellCountUnit.TabIndex = 2;
            this.lblBellCountUnit.Text = "回";
            // 
            // nudBellCount
            // 
            this.nudBellCount.DefaultValue = ((object)(new decimal(new int[] {
                                                              0,
                                                              0,
                                                              0,
                                                              0})));
            this.nudBellCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudBellCount.Location = new System.Drawing.Point(125, 4);
            this.nudBellCount.Maximum = new decimal(new int[] {
                                                              30,
                                                              0,
                                                              0,
                                                              0});
            this.nudBellCount.MaximumValue = new decimal(new int[] {
                                                                   30,
                                                                   0,
                                                                   0,
                                                                   0});
            this.nudBellCount.MaxLength = 2;
            this.nudBellCount.Minimum = new decimal(new int[] {
                                                              1,
                                                              0,
                                                              0,
                                                              0});
            this.nudBellCount.MinimumValue = new decimal(new int[] {
                                                                   1,
                                                                   0,
                                                                   0,
                                                                   0});
            this.nudBellCount.Name = "nudBellCount";
            this.nudBellCount.SelectedValue = ((object)(new decimal(new int[] {
                                                              30,
                                                              0,
                                                              0,
                                                              0})));
            this.nudBellCount.Size = new System.Drawing.Size(52, 19);
            this.nudBellCount.TabIndex = 1;
            this.nudBellCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBellCount.Value = new decimal(new int[] {
                                                            30,
                                                            0,
                                                            0,
                                                            0});
            this.nudBellCount.ValueWrap = false;
            // 
            // pnlLineDisconnectAlarm
            // 
            this.pnlLineDisconnectAlarm.Controls.Add(this.rcbLineDisconnectAlarm);
            this.pnlLineDisconnectAlarm.Controls.Add(this.lblLineDisconnectAlarm);
            this.pnlLineDisconnectAlarm.Location = new System.Drawing.Point(23, 86);
            this.pnlLineDisconnectAlarm.Name = "pnlLineDisconnectAlarm";
            this.pnlLineDisconnectAlarm.Size = new System.Drawing.Size(287, 26);
            this.pnlLineDisconnectAlarm.TabIndex = 2;
            // 
            // rcbLineDisconnectAlarm
            // 
            this.rcbLineDisconnectAlarm.CheckedValue = 0;
            this.rcbLineDisconnectAlarm.DefaultValue = ((object)(0));
            this.rcbLineDisconnectAlarm.Location = new System.Drawing.Point(125, 6);
            this.rcbLineDisconnectAlarm.MaximumSize = new System.Drawing.Size(136, 16);
            this.rcbLineDisconnectAlarm.MinimumSize = new System.Drawing.Size(136, 16);
            this.rcbLineDisconnectAlarm.Name = "rcbLineDisconnectAlarm";
            this.rcbLineDisconnectAlarm.SelectedValue = ((object)(1));
            this.rcbLineDisconnectAlarm.Size = new System.Drawing.Size(136, 16);
            this.rcbLineDisconnectAlarm.TabIndex = 2;
            this.rcbLineDisconnectAlarm.UncheckedValue = 1;
            // 
            // lblLineDisconnectAlarm
            // 
            this.lblLineDisconnectAlarm.AutoSize = true;
            this.lblLineDisconnectAlarm.Location = new System.Drawing.Point(4, 7);
            this.lblLineDisconnectAlarm.Name = "lblLineDisconnectAlarm";
            this.lblLineDisconnectAlarm.Size = new System.Drawing.Size(112, 12);
            this.lblLineDisconnectAlarm.TabIndex = 0;
            this.lblLineDisconnectAlarm.Text = "回線抜けアラーム出力";
            // 
            // gbBell
            // 
            this.gbBell.Controls.Add(this.pnlBellNoneMs);
            this.gbBell.Controls.Add(this.pnlBellOnMs);
            this.gbBell.Controls.Add(this.pnlBellOffMs);
            this.gbBell.Location = new System.Drawing.Point(384, 24);
            this.gbBell.Name = "gbBell";
            this.gbBell.Size = new System.Drawing.Size(339, 125);
            this.gbBell.TabIndex = 3;
            this.gbBell.TabStop = false;
            this.gbBell.Text = "ベル検出";
            // 
            // pnlBellNoneMs
            // 
            this.pnlBellNoneMs.Controls.Add(this.lblBellNoneMs);
            this.pnlBellNoneMs.Controls.Add(this.cbxBellNoneMs);
            this.pnlBellNoneMs.Controls.Add(this.lblBellNoneMsUnit);
            this.pnlBellNoneMs.Location = new System.Drawing.Point(23, 86);
            this.pnlBellNoneMs.Name = "pnlBellNoneMs";
            this.pnlBellNoneMs.Size = new System.Drawing.Size(275, 26);
            this.pnlBellNoneMs.TabIndex = 2;
            // 
            // lblBellNoneMs
            // 
            this.lblBellNoneMs.AutoSize = true;
            this.lblBellNoneMs.Location = new System.Drawing.Point(4, 7);
            this.lblBellNoneMs.Name = "lblBellNoneMs";
            this.lblBellNoneMs.Size = new System.Drawing.Size(94, 12);
            this.lblBellNoneMs.TabIndex = 0;
            this.lblBellNoneMs.Text = "ベル無し確定時間";
            // 
            // cbxBellNoneMs
            // 
            this.cbxBellNoneMs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBellNoneMs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBellNoneMs.FormattingEnabled = true;
            this.cbxBellNoneMs.Location = new System.Drawing.Point(125, 3);
            this.cbxBellNoneMs.Name = "cbxBellNoneMs";
            this.cbxBellNoneMs.Size = new System.Drawing.Size(52, 20);
            this.cbxBellNoneMs.TabIndex = 1;
            // 
            // lblBellNoneMsUnit
            // 
            this.lblBellNoneMsUnit.AutoSize = true;
            this.lblBellNoneMsUnit.Location = new System.Drawing.Point(179, 7);
            this.lblBellNoneMsUnit.Name = "lblBellNoneMsUnit";
            this.lblBellNoneMsUnit.Size = new System.Drawing.Size(17, 12);
            this.lblBellNoneMsUnit.TabIndex = 2;
            this.lblBellNoneMsUnit.Text = "秒";
            // 
            // pnlBellOnMs
            // 
            this.pnlBellOnMs.Controls.Add(this.lblBellOnMs);
            this.pnlBellOnMs.Controls.Add(this.lblBellOnMsUnit);
            this.pnlBellOnMs.Controls.Add(this.cbxBellOnMs);
            this.pnlBellOnMs.Location = new System.Drawing.Point(23, 18);
            this.pnlBellOnMs.Name = "pnlBellOnMs";
            this.pnlBellOnMs.Size = new System.Drawing.Size(275, 26);
            this.pnlBellOnMs.TabIndex = 0;
            // 
            // lblBellOnMs
            // 
            this.lblBellOnMs.AutoSize = true;
            this.lblBellOnMs.Location = new System.Drawing.Point(4, 7);
            this.lblBellOnMs.Name = "lblBellOnMs";
            this.lblBellOnMs.Size = new System.Drawing.Size(65, 12);
            this.lblBellOnMs.TabIndex = 0;
            this.lblBellOnMs.Text = "ベルON時間";
            // 
            // lblBellOnMsUnit
            // 
            this.lblBellOnMsUnit.AutoSize = true;
            this.lblBellOnMsUnit.Location = new System.Drawing.Point(179, 7);
            this.lblBellOnMsUnit.Name = "lblBellOnMsUnit";
            this.lblBellOnMsUnit.Size = new System.Drawing.Size(20, 12);
            this.lblBellOnMsUnit.TabIndex = 2;
            this.lblBellOnMsUnit.Text = "ms";
            // 
            // cbxBellOnMs
            // 
            this.cbxBellOnMs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBellOnMs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBellOnMs.FormattingEnabled = true;
            this.cbxBellOnMs.Location = new System.Drawing.Point(125, 3);
            this.cbxBellOnMs.Name = "cbxBellOnMs";
            this.cbxBellOnMs.Size = new System.Drawing.Size(52, 20);
            this.cbxBellOnMs.TabIndex = 1;
            // 
            // pnlBellOffMs
            // 
            this.pnlBellOffMs.Controls.Add(this.lblBellOffMs);
            this.pnlBellOffMs.Controls.Add(this.lblBellOffMsUnit);
            this.pnlBellOffMs.Controls.Add(this.cbxBellOffMs);
            this.pnlBellOffMs.Location = new System.Drawing.Point(23, 52);
            this.pnlBellOffMs.Name = "pnlBellOffMs";
            this.pnlBellOffMs.Size = new System.Drawing.Size(275, 26);
            this.pnlBellOffMs.TabIndex = 1;
            // 
            // lblBellOffMs
            // 
            this.lblBellOffMs.AutoSize = true;
            this.lblBellOffMs.Location = new System.Drawing.Point(4, 7);
            this.lblBellOffMs.Name = "lblBellOffMs";
            this.lblBellOffMs.Size = new System.Drawing.Size(71, 12);
            this.lblBellOffMs.TabIndex = 0;
            this.lblBellOffMs.Text = "ベルOFF時間";
            // 
            // lblBellOffMsUnit
            // 
            this.lblBellOffMsUnit.AutoSize = true;
            this.lblBellOffMsUnit.Location = new System.Drawing.Point(179, 7);
            this.lblBellOffMsUnit.Name = "lblBellOffMsUnit";
            this.lblBellOffMsUnit.Size = new System.Drawing.Size(20, 12);
            this.lblBellOffMsUnit.TabIndex = 2;
            this.lblBellOffMsUnit.Text = "ms";
            // 
            // cbxBellOffMs
            // 
            this.cbxBellOffMs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBellOffMs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBellOffMs.FormattingEnabled = true;
            this.cbxBellOffMs.Location = new System.Drawing.Point(125, 3);
            this.cbxBellOffMs.Name = "cbxBellOffMs";
            this.cbxBellOffMs.Size = new System.Drawing.Size(52, 20);
            this.cbxBellOffMs.TabIndex = 1;
            // 
            // gbBusyToneJudgeCount
            // 
            this.gbBusyToneJudgeCount.Controls.Add(this.pnlBusyToneJudgeCount);
            this.gbBusyToneJudgeCount.Location = new System.Drawing.Point(23, 269);
            this.gbBusyToneJudgeCount.Name = "gbBusyToneJudgeCount";
            this.gbBusyToneJudgeCount.Size = new System.Drawing.Size(339, 56);
            this.gbBusyToneJudgeCount.TabIndex = 2;
            this.gbBusyToneJudgeCount.TabStop = false;
            this.gbBusyToneJudgeCount.Text = "話中音";
            // 
            // pnlBusyToneJudgeCount
            // 
            this.pnlBusyToneJudgeCount.Controls.Add(this.cbxBusyToneJudgeCount);
            this.pnlBusyToneJudgeCount.Controls.Add(this.lblBusyToneJudgeCount);
            this.pnlBusyToneJudgeCount.Controls.Add(this.lblBusyToneJudgeCountUnit);
            this.pnlBusyToneJudgeCount.Location = new System.Drawing.Point(23, 18);
            this.pnlBusyToneJudgeCount.Name = "pnlBusyToneJudgeCount";
            this.pnlBusyToneJudgeCount.Size = new System.Drawing.Size(287, 26);
            this.pnlBusyToneJudgeCount.TabIndex = 0;
            // 
            // cbxBusyToneJudgeCount
            // 
            this.cbxBusyToneJudgeCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBusyToneJudgeCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBusyToneJudgeCount.FormattingEnabled = true;
            this.cbxBusyToneJudgeCount.Location = new System.Drawing.Point(125, 3);
            this.cbxBusyToneJudgeCount.Name = "cbxBusyToneJudgeCount";
            this.cbxBusyToneJudgeCount.Size = new System.Drawing.Size(52, 20);
            this.cbxBusyToneJudgeCount.TabIndex = 1;
            // 
            // lblBusyToneJudgeCount
            // 
            this.lblBusyToneJudgeCount.AutoSize = true;
            this.lblBusyToneJudgeCount.Location = new System.Drawing.Point(4, 7);
            this.lblBusyToneJudgeCount.Name = "lblBusyToneJudgeCount";
            this.lblBusyToneJudgeCount.Size = new System.Drawing.Size(53, 12);
            this.lblBusyToneJudgeCount.TabIndex = 0;
            this.lblBusyToneJudgeCount.Text = "判定回数";
            // 
            // lblBusyToneJudgeCountUnit
            // 
            this.lblBusyToneJudgeCountUnit.AutoSize = true;
            this.lblBusyToneJudgeCountUnit.Location = new System.Drawing.Point(179, 7);
            this.lblBusyToneJudgeCountUnit.Name = "lblBusyToneJudgeCountUnit";
            this.lblBusyToneJudgeCountUnit.Size = new System.Drawing.Size(17, 12);
            this.lblBusyToneJudgeCountUnit.TabIndex = 2;
            this.lblBusyToneJudgeCountUnit.Text = "回";
            // 
            // gbParallelPhone
            // 
            this.gbParallelPhone.Controls.Add(this.pnlParallelPhoneDetectDelayMs);
            this.gbParallelPhone.Controls.Add(this.pnlParallelPhoneDetect);
            this.gbParallelPhone.Location = new System.Drawing.Point(23, 164);
            this.gbParallelPhone.Name = "gbParallelPhone";
            this.gbParallelPhone.Size = new System.Drawing.Size(339, 90);
            this.gbParallelPhone.TabIndex = 1;
            this.gbParallelPhone.TabStop = false;
            this.gbParallelPhone.Text = "並列電話機";
            // 
            // pnlParallelPhoneDetectDelayMs
            // 
            this.pnlParallelPhoneDetectDelayMs.Controls.Add(this.lblParallelPhoneDetectDelayMs);
            this.pnlParallelPhoneDetectDelayMs.Controls.Add(this.cbxParallelPhoneDetectDelayMs);
            this.pnlParallelPhoneDetectDelayMs.Controls.Add(this.lblParallelPhoneDetectDelayMsUnit);
            this.pnlParallelPhoneDetectDelayMs.Location = new System.Drawing.Point(23, 52);
            this.pnlParallelPhoneDetectDelayMs.Name = "pnlParallelPhoneDetectDelayMs";
            this.pnlParallelPhoneDetectDelayMs.Size = new System.Drawing.Size(287, 26);
            this.pnlParallelPhoneDetectDelayMs.TabIndex = 1;
            // 
            // lblParallelPhoneDetectDelayMs
            // 
            this.lblParallelPhoneDetectDelayMs.AutoSize = true;
            this.lblParallelPhoneDetectDelayMs.Location = new System.Drawing.Point(4, 7);
            this.lblParallelPhoneDetectDelayMs.Name = "lblParallelPhoneDetectDelayMs";
            this.lblParallelPhoneDetectDelayMs.Size = new System.Drawing.Size(64, 12);
            this.lblParallelPhoneDetectDelayMs.TabIndex = 0;
            this.lblParallelPhoneDetectDelayMs.Text = "検出ディレイ";
            // 
            // cbxParallelPhoneDetectDelayMs
            // 
            this.cbxParallelPhoneDetectDelayMs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParallelPhoneDetectDelayMs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxParallelPhoneDetectDelayMs.FormattingEnabled = true;
            this.cbxParallelPhoneDetectDelayMs.Location = new System.Drawing.Point(125, 3);
            this.cbxParallelPhoneDetectDelayMs.Name = "cbxParallelPhoneDetectDelayMs";
            this.cbxParallelPhoneDetectDelayMs.Size = new System.Drawing.Size(52, 20);
            this.cbxParallelPhoneDetectDelayMs.TabIndex = 1;
            // 
            // lblParallelPhoneDetectDelayMsUnit
            // 
            this.lblParallelPhoneDetectDelayMsUnit.AutoSize = true;
            this.lblParallelPhoneDetectDelayMsUnit.Location = new System.Drawing.Point(179, 7);
            this.lblParallelPhoneDetectDelayMsUnit.Name = "lblParallelPhoneDetectDelayMsUnit";
            this.lblParallelPhoneDetectDelayMsUnit.Size = new System.Drawing.Size(17, 12);
            this.lblParallelPhoneDetectDelayMsUnit.TabIndex = 2;
            this.lblParallelPhoneDetectDelayMsUnit.Text = "秒";
            // 
            // pnlParallelPhoneDetect
            // 
            this.pnlParallelPhoneDetect.Controls.Add(this.rcbParallelPhoneDetect);
            this.pnlParallelPhoneDetect.Controls.Add(this.lblParallelPhoneDetect);
            this.pnlParallelPhoneDetect.Location = new System.Drawing.Point(23, 18);
            this.pnlParallelPhoneDetect.Name = "pnlParallelPhoneDetect";
            this.pnlParallelPhoneDetect.Size = new System.Drawing.Size(287, 26);
            this.pnlParallelPhoneDetect.TabIndex = 0;
            // 
            // rcbParallelPhoneDetect
            // 
            this.rcbParallelPhoneDetect.CheckedValue = 8;
            this.rcbParallelPhoneDetect.DefaultValue = ((object)(0));
            this.rcbParallelPhoneDetect.Location = new System.Drawing.Point(125, 6);
            this.rcbParallelPhoneDetect.MaximumSize = new System.Drawing.Size(136, 16);
            this.rcbParallelPhoneDetect.MinimumSize = new System.Drawing.Size(136, 16);
            this.rcbParallelPhoneDetect.Name = "rcbParallelPhoneDetect";
            this.rcbParallelPhoneDetect.SelectedValue = ((object)(0));
            this.rcbParallelPhoneDetect.Size = new System.Drawing.Size(136, 16);
            this.rcbParallelPhoneDetect.TabIndex = 1;
            // 
            // lblParallelPhoneDetect
            // 
            this.lblParallelPhoneDetect.AutoSize = true;
            this.lblParallelPhoneDetect.Location = new System.Drawing.Point(4, 7);
            this.lblParallelPhoneDetect.Name = "lblParallelPhoneDetect";
            this.lblParallelPhoneDetect.Size = new System.Drawing.Size(29, 12);
            this.lblParallelPhoneDetect.TabIndex = 0;
            this.lblParallelPhoneDetect.Text = "検出";
            // 
            // chbRemoconUse
            // 
            this.chbRemoconUse.AutoSize = true;
            this.chbRemoconUse.Checked = true;
            this.chbRemoconUse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbRemoconUse.Location = new System.Drawing.Point(43, 64);
            this.chbRemoconUse.Name = "chbRemoconUse";
            this.chbRemoconUse.Size = new System.Drawing.Size(91, 16);
            this.chbRemoconUse.TabIndex = 0;
            this.chbRemoconUse.Text = "リモコンの使用";
            this.chbRemoconUse.UseVisualStyleBackColor = true;
            this.chbRemoconUse.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // gbRemoconId
            // 
            this.gbRemoconId.Controls.Add(this.lblRemoconName);
            this.gbRemoconId.Controls.Add(this.lblRemoconId);
            this.gbRemoconId.Controls.Add(this.pnlRemocon10);
            this.gbRemoconId.Controls.Add(this.pnlRemocon9);
            this.gbRemoconId.Controls.Add(this.pnlRemocon8);
            this.gbRemoconId.Controls.Add(this.pnlRemocon7);
            this.gbRemoconId.Controls.Add(this.pnlRemocon6);
            this.gbRemoconId.Controls.Add(this.pnlRemocon5);
            this.gbRemoconId.Controls.Add(this.pnlRemocon4);
            this.gbRemoconId.Controls.Add(this.pnlRemocon3);
            this.gbRemoconId.Controls.Add(this.pnlRemocon2);
            this.gbRemoconId.Controls.Add(this.pnlRemocon1);
            this.gbRemoconId.Location = new System.Drawing.Point(23, 58);
            this.gbRemoconId.Name = "gbRemoconId";
            this.gbRemoconId.Size = new System.Drawing.Size(515, 376);
            this.gbRemoconId.TabIndex = 1;
            this.gbRemoconId.TabStop = false;
            this.gbRemoconId.Text = "リモコンID";
            // 
            // lblRemoconName
            // 
            this.lblRemoconName.AutoSize = true;
            this.lblRemoconName.Location = new System.Drawing.Point(92, 19);
            this.lblRemoconName.Name = "lblRemoconName";
            this.lblRemoconName.Size = new System.Drawing.Size(29, 12);
            this.lblRemoconName.TabIndex = 11;
            this.lblRemoconName.Text = "名称";
            // 
            // lblRemoconId
            // 
            this.lblRemoconId.AutoSize = true;
            this.lblRemoconId.Location = new System.Drawing.Point(50, 19);
            this.lblRemoconId.Name = "lblRemoconId";
            this.lblRemoconId.Size = new System.Drawing.Size(16, 12);
            this.lblRemoconId.TabIndex = 10;
            this.lblRemoconId.Text = "ID";
            // 
            // pnlRemocon10
            // 
            this.pnlRemocon10.Controls.Add(this.txtRemoconName10);
            this.pnlRemocon10.Controls.Add(this.txtRemoconId10);
            this.pnlRemocon10.Controls.Add(this.lblRemoconId10);
            this.pnlRemocon10.Location = new System.Drawing.Point(6, 301);
            this.pnlRemocon10.Name = "pnlRemocon10";
            this.pnlRemocon10.Size = new System.Drawing.Size(490, 26);
            this.pnlRemocon10.TabIndex = 9;
            // 
            // txtRemoconName10
            // 
            this.txtRemoconName10.DefaultValue = "";
            this.txtRemoconName10.Location = new System.Drawing.Point(86, 4);
            this.txtRemoconName10.MaxLength = 30;
            this.txtRemoconName10.Name = "txtRemoconName10";
            this.txtRemoconName10.Size = new System.Drawing.Size(374, 19);
            this.txtRemoconName10.TabIndex = 2;
            this.txtRemoconName10.Text = "一二三四五六七八九十一二三四五六七八九十一二三四五六七八九十";
            this.txtRemoconName10.WordWrap = false;
            // 
            // txtRemoconId10
            // 
            this.txtRemoconId10.DefaultValue = "";
            this.txtRemoconId10.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRemoconId10.Location = new System.Drawing.Point(26, 4);
            this.txtRemoconId10.MaxLength = 6;
            this.txtRemoconId10.Name = "txtRemoconId10";
            this.txtRemoconId10.Size = new System.Drawing.Size(50, 19);
            this.txtRemoconId10.TabIndex = 1;
            this.txtRemoconId10.Text = "123456";
            this.txtRemoconId10.WordWrap = false;
            // 
            // lblRemoconId10
            // 
            this.lblRemoconId10.AutoSize = true;
            this.lblRemoconId10.Location = new System.Drawing.Point(5, 7);
            this.lblRemoconId10.Name = "lblRemoconId10";
            this.lblRemoconId10.Size = new System.Drawing.Size(17, 12);
            this.lblRemoconId10.TabIndex = 0;
            this.lblRemoconId10.Text = "10";
            // 
            // pnlRemocon9
            // 
            this.pnlRemocon9.Controls.Add(this.txtRemoconName9);
            this.pnlRemocon9.Controls.Add(this.txtRemoconId9);
            this.pnlRemocon9.Controls.Add(this.lblRemoconId9);
            this.pnlRemocon9.Location = new System.Drawing.Point(6, 271);
            this.pnlRemocon9.Name = "pnlRemocon9";
            this.pnlRemocon9.Size = new System.Drawing.Size(490, 26);
            this.pnlRemocon9.TabIndex = 8;
            // 
            // txtRemoconName9
            // 
            this.txtRemoconName9.DefaultValue = "";
            this.txtRemoconName9.Location = new System.Drawing.Point(86, 4);
            this.txtRemoconName9.MaxLength = 30;
            this.txtRemoconName9.Name = "txtRemoconName9";
            this.txtRemoconName9.Size = new System.Drawing.Size(374, 19);
            this.txtRemoconName9.TabIndex = 2;
            this.txtRemoconName9.Text = "一二三四五六七八九十一二三四五六七八九十一二三四五六七八九十";
            this.txtRemoconName9.WordWrap = false;
            // 
            // txtRemoconId9
            // 
            this.txtRemoconId9.DefaultValue = "";
            this.txtRemoconId9.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRemoconId9.Location = new System.Drawing.Point(26, 4);
            this.txtRemoconId9.MaxLength = 6;
            this.txtRemoconId9.Name = "txtRemoconId9";
            this.txtRemoconId9.Size = new System.Drawing.Size(50, 19);
            this.txtRemoconId9.TabIndex = 1;
            this.txtRemoconId9.Text = "123456";
            this.txtRemoconId9.WordWrap = false;
            // 
            // lblRemoconId9
            // 
            this.lblRemoconId9.AutoSize = true;
            this.lblRemoconId9.Location = new System.Drawing.Point(8, 7);
            this.lblRemoconId9.Name = "lblRemoconId9";
            this.lblRemoconId9.Size = new System.Drawing.Size(11, 12);
            this.lblRemoconId9.TabIndex = 0;
            this.lblRemoconId9.Text = "9";
            // 
            // pnlRemocon8
            // 
            this.pnlRemocon8.Controls.Add(this.txtRemoconName8);
            this.pnlRemocon8.Controls.Add(this.txtRemoconId8);
            this.pnlRemocon8.Controls.Add(this.lblRemoconId8);
            this.pnlRemocon8.Location = new System.Drawing.Point(6, 241);
            this.pnlRemocon8.Name = "pnlRemocon8";
            this.pnlRemocon8.Size = new System.Drawing.Size(490, 26);
            this.pnlRemocon8.TabIndex = 7;
            // 
            // txtRemoconName8
            // 
            this.txtRemoconName8.DefaultValue = "";
            this.txtRemoconName8.Location = new System.Drawing.Point(86, 4);
            this.txtRemoconName8.MaxLength = 30;
            this.txtRemoconName8.Name = "txtRemoconName8";
            this.txtRemoconName8.Size = new System.Drawing.Size(374, 19);
            this.txtRemoconName8.TabIndex = 2;
            this.txtRemoconName8.Text = "一二三四五六七八九十一二三四五六七八九十一二三四五六七八九十";
            this.txtRemoconName8.WordWrap = false;
            // 
            // txtRemoconId8
            // 
            this.txtRemoconId8.DefaultValue = "";
            this.txtRemoconId8.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRemoconId8.Location = new System.Drawing.Point(26, 4);
            this.txtRemoconId8.MaxLength = 6;
            this.txtRemoconId8.Name = "txtRemoconId8";
            this.txtRemoconId8.Size = new System.Drawing.Size(50, 19);
            this.txtRemoconId8.TabIndex = 1;
            this.txtRemoconId8.Text = "123456";
            this.txtRemoconId8.WordWrap = false;
            // 
            // lblRemoconId8
            // 
            this.lblRemoconId8.AutoSize = true;
            this.lblRemoconId8.Location = new System.Drawing.Point(8, 7);
            this.lblRemoconId8.Name = "lblRemoconId8";
            this.lblRemoconId8.Size = new System.Drawing.Size(11, 12);
            this.lblRemoconId8.TabIndex = 0;
            this.lblRemoconId8.Text = "8";
            // 
            // pnlRemocon7
            // 
            this.pnlRemocon7.Controls.Add(this.txtRemoconName7);
            this.pnlRemocon7.Controls.Add(this.txtRemoconId7);
            this.pnlRemocon7.Controls.Add(this.lblRemoconId7);
            this.pnlRemocon7.Location = new System.Drawing.Point(6, 211);
            this.pnlRemocon7.Name = "pnlRemocon7";
            this.pnlRemocon7.Size = new System.Drawing.Size(490, 26);
            this.pnlRemocon7.TabIndex = 6;
            // 
            // txtRemoconName7
            // 
            this.txtRemoconName7.DefaultValue = "";
            this.txtRemoconName7.Location = new System.Drawing.Point(86, 4);
            this.txtRemoconName7.MaxLength = 30;
            this.txtRemoconName7.Name = "txtRemoconName7";
            this.txtRemoconName7.Size = new System.Drawing.Size(374, 19);
            this.txtRemoconName7.TabIndex = 2;
            this.txtRemoconName7.Text = "一二三四五六七八九十一二三四五六七八九十一二三四五六七八九十";
            this.txtRemoconName7.WordWrap = false;
            // 
            // txtRemoconId7
            // 
            this.txtRemoconId7.DefaultValue = "";
            this.txtRemoconId7.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRemoconId7.Location = new System.Drawing.Point(26, 4);
            this.txtRemoconId7.MaxLength = 6;
            this.txtRemoconId7.Name = "txtRemoconId7";
            this.txtRemoconId7.Size = new System.Drawing.Size(50, 19);
            this.txtRemoconId7.TabIndex = 1;
            this.txtRemoconId7.Text = "123456";
            this.txtRemoconId7.WordWrap = false;
            // 
            // lblRemoconId7
            // 
            this.lblRemoconId7.AutoSize = true;
            this.lblRemoconId7.Location = new System.Drawing.Point(8, 7);
            this.lblRemoconId7.Name = "lblRemoconId7";
            this.lblRemoconId7.Size = new System.Drawing.Size(11, 12);
            this.lblRemoconId7.TabIndex = 0;
            this.lblRemoconId7.Text = "7";
            // 
            // pnlRemocon6
            // 
            this.pnlRemocon6.Controls.Add(this.txtRemoconName6);
            this.pnlRemocon6.Controls.Add(this.txtRemoconId6);
            this.pnlRemocon6.Controls.Add(this.lblRemoconId6);
            this.pnlRemocon6.Location = new System.Drawing.Point(6, 181);
            this.pnlRemocon6.Name = "pnlRemocon6";
            this.pnlRemocon6.Size = new System.Drawing.Size(490, 26);
            this.pnlRemocon6.TabIndex = 5;
            // 
            // txtRemoconName6
            // 
            this.txtRemoconName6.DefaultValue = "";
            this.txtRemoconName6.Location = new System.Drawing.Point(86, 4);
            this.txtRemoconName6.MaxLength = 30;
            this.txtRemoconName6.Name = "txtRemoconName6";
            this.txtRemoconName6.Size = new System.Drawing.Size(374, 19);
            this.txtRemoconName6.TabIndex = 2;
            this.txtRemoconName6.Text = "一二三四五六七八九十一二三四五六七八九十一二三四五六七八九十";
            this.txtRemoconName6.WordWrap = false;
            // 
            // txtRemoconId6
            // 
            this.txtRemoconId6.DefaultValue = "";
            this.txtRemoconId6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRemoconId6.Location = new System.Drawing.Point(26, 4);
            this.txtRemoconId6.MaxLength = 6;
            this.txtRemoconId6.Name = "txtRemoconId6";
            this.txtRemoconId6.Size = new System.Drawing.Size(50, 19);
            this.txtRemoconId6.TabIndex = 1;
            this.txtRemoconId6.Text = "123456";
            this.txtRemoconId6.WordWrap = false;
            // 
            // lblRemoconId6
            // 
            this.lblRemoconId6.AutoSize = true;
            this.lblRemoconId6.Location = new System.Drawing.Point(8, 7);
            this.lblRemoconId6.Name = "lblRemoconId6";
            this.lblRemoconId6.Size = new System.Drawing.Size(11, 12);
            this.lblRemoconId6.TabIndex = 0;
            this.lblRemoconId6.Text = "6";
            // 
            // pnlRemocon5
            // 
            this.pnlRemocon5.Controls.Add(this.txtRemoconName5);
            this.pnlRemocon5.Controls.Add(this.txtRemoconId5);
            this.pnlRemocon5.Controls.Add(this.lblRemoconId5);
            this.pnlRemocon5.Location = new System.Drawing.Point(6, 151);
            this.pnlRemocon5.Name = "pnlRemocon5";
            this.pnlRemocon5.Size = new System.Drawing.Size(490, 26);
            this.pnlRemocon5.TabIndex = 4;
            // 
            // txtRemoconName5
            // 
            this.txtRemoconName5.DefaultValue = "";
            this.txtRemoconName5.Location = new System.Drawing.Point(86, 4);
            this.txtRemoconName5.MaxLength = 30;
            this.txtRemoconName5.Name = "txtRemoconName5";
            this.txtRemoconName5.Size = new System.Drawing.Size(374, 19);
            this.txtRemoconName5.TabIndex = 2;
            this.txtRemoconName5.Text = "一二三四五六七八九十一二三四五六七八九十一二三四五六七八九十";
            this.txtRemoconName5.WordWrap = false;
            // 
            // txtRemoconId5
            // 
            this.txtRemoconId5.DefaultValue = "";
            this.txtRemoconId5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRemoconId5.Location = new System.Drawing.Point(26, 4);
            this.txtRemoconId5.MaxLength = 6;
            this.txtRemoconId5.Name = "txtRemoconId5";
            this.txtRemoconId5.Size = new System.Drawing.Size(50, 19);
            this.txtRemoconId5.TabIndex = 1;
            this.txtRemoconId5.Text = "123456";
            this.txtRemoconId5.WordWrap = false;
            // 
            // lblRemoconId5
            // 
            this.lblRemoconId5.AutoSize = true;
            this.lblRemoconId5.Location = new System.Drawing.Point(8, 7);
            this.lblRemoconId5.Name = "lblRemoconId5";
            this.lblRemoconId5.Size = new System.Drawing.Size(11, 12);
            this.lblRemoconId5.TabIndex = 0;
            this.lblRemoconId5.Text = "5";
            // 
            // pnlRemocon4
            // 
            this.pnlRemocon4.Controls.Add(this.txtRemoconName4);
            this.pnlRemocon4.Controls.Add(this.txtRemoconId4);
            this.pnlRemocon4.Controls.Add(this.lblRemoconId4);
            this.pnlRemocon4.Location = new System.Drawing.Point(6, 121);
            this.pnlRemocon4.Name = "pnlRemocon4";
            this.pnlRemocon4.Size = new System.Drawing.Size(490, 26);
            this.pnlRemocon4.TabIndex = 3;
            // 
            // txtRemoconName4
            // 
            this.txtRemoconName4.DefaultValue = "";
            this.txtRemoconName4.Location = new System.Drawing.Point(86, 4);
            this.txtRemoconName4.MaxLength = 30;
            this.txtRemoconName4.Name = "txtRemoconName4";
            this.txtRemoconName4.Size = new System.Drawing.Size(374, 19);
            this.txtRemoconName4.TabIndex = 2;
            this.txtRemoconName4.Text = "一二三四五六七八九十一二三四五六七八九十一二三四五六七八九十";
            this.txtRemoconName4.WordWrap = false;
            // 
            // txtRemoconId4
            // 
            this.txtRemoconId4.DefaultValue = "";
            this.txtRemoconId4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRemoconId4.Location = new System.Drawing.Point(26, 4);
            this.txtRemoconId4.MaxLength = 6;
            this.txtRemoconId4.Name = "txtRemoconId4";
            this.txtRemoconId4.Size = new System.Drawing.Size(50, 19);
            this.txtRemoconId4.TabIndex = 1;
            this.txtRemoconId4.Text = "123456";
            this.txtRemoconId4.WordWrap = false;
            // 
            // lblRemoconId4
            // 
            this.lblRemoconId4.AutoSize = true;
            this.lblRemoconId4.Location = new System.Drawing.Point(8, 7);
            this.lblRemoconId4.Name = "lblRemoconId4";
            this.lblRemoconId4.Size = new System.Drawing.Size(11, 12);
            this.lblRemoconId4.TabIndex = 0;
            this.lblRemoconId4.Text = "4";
            // 
            // pnlRemocon3
            // 
            this.pnlRemocon3.Controls.Add(this.txtRemoconName3);
            this.pnlRemocon3.Controls.Add(this.txtRemoconId3);
            this.pnlRemocon3.Controls.Add(this.lblRemoconId3);
            this.pnlRemocon3.Location = new System.Drawing.Point(6, 91);
            this.pnlRemocon3.Name = "pnlRemocon3";
            this.pnlRemocon3.Size = new System.Drawing.Size(490, 26);
            this.pnlRemocon3.TabIndex = 2;
            // 
            // txtRemoconName3
            // 
            this.txtRemoconName3.DefaultValue = "";
            this.txtRemoconName3.Location = new System.Drawing.Point(86, 4);
            this.txtRemoconName3.MaxLength = 30;
            this.txtRemoconName3.Name = "txtRemoconName3";
            this.txtRemoconName3.Size = new System.Drawing.Size(374, 19);
            this.txtRemoconName3.TabIndex = 2;
            this.txtRemoconName3.Text = "一二三四五六七八九十一二三四五六七八九十一二三四五六七八九十";
            this.txtRemoconName3.WordWrap = false;
            // 
            // txtRemoconId3
            // 
            this.txtRemoconId3.DefaultValue = "";
            this.txtRemoconId3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRemoconId3.Location = new System.Drawing.Point(26, 4);
            this.txtRemoconId3.MaxLength = 6;
            this.txtRemoconId3.Name = "txtRemoconId3";
            this.txtRemoconId3.Size = new System.Drawing.Size(50, 19);
            this.txtRemoconId3.TabIndex = 1;
            this.txtRemoconId3.Text = "123456";
            this.txtRemoconId3.WordWrap = false;
            // 
            // lblRemoconId3
            // 
            this.lblRemoconId3.AutoSize = true;
            this.lblRemoconId3.Location = new System.Drawing.Point(8, 7);
            this.lblRemoconId3.Name = "lblRemoconId3";
            this.lblRemoconId3.Size = new System.Drawing.Size(11, 12);
            this.lblRemoconId3.TabIndex = 0;
            this.lblRemoconId3.Text = "3";
            // 
            // pnlRemocon2
            // 
            this.pnlRemocon2.Controls.Add(this.txtRemoconName2);
            this.pnlRemocon2.Controls.Add(this.txtRemoconId2);
            this.pnlRemocon2.Controls.Add(this.lblRemoconId2);
            this.pnlRemocon2.Location = new System.Drawing.Point(6, 61);
            this.pnlRemocon2.Name = "pnlRemocon2";
            this.pnlRemocon2.Size = new System.Drawing.Size(490, 26);
            this.pnlRemocon2.TabIndex = 1;
            // 
            // txtRemoconName2
            // 
            this.txtRemoconName2.DefaultValue = "";
            this.txtRemoconName2.Location = new System.Drawing.Point(86, 4);
            this.txtRemoconName2.MaxLength = 30;
            this.txtRemoconName2.Name = "txtRemoconName2";
            this.txtRemoconName2.Size = new System.Drawing.Size(374, 19);
            this.txtRemoconName2.TabIndex = 2;
            this.txtRemoconName2.Text = "一二三四五六七八九十一二三四五六七八九十一二三四五六七八九十";
            this.txtRemoconName2.WordWrap = false;
            // 
            // txtRemoconId2
            // 
            this.txtRemoconId2.DefaultValue = "";
            this.txtRemoconId2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRemoconId2.Location = new System.Drawing.Point(26, 4);
            this.txtRemoconId2.MaxLength = 6;
            this.txtRemoconId2.Name = "txtRemoconId2";
            this.txtRemoconId2.Size = new System.Drawing.Size(50, 19);
            this.txtRemoconId2.TabIndex = 1;
            this.txtRemoconId2.Text = "123456";
            this.txtRemoconId2.WordWrap = false;
            // 
            // lblRemoconId2
            // 
            this.lblRemoconId2.AutoSize = true;
            this.lblRemoconId2.Location = new System.Drawing.Point(8, 7);
            this.lblRemoconId2.Name = "lblRemoconId2";
            this.lblRemoconId2.Size = new System.Drawing.Size(11, 12);
            this.lblRemoconId2.TabIndex = 0;
            this.lblRemoconId2.Text = "2";
            // 
            // pnlRemocon1
            // 
            this.pnlRemocon1.Controls.Add(this.txtRemoconName1);
            this.pnlRemocon1.Controls.Add(this.txtRemoconId1);
            this.pnlRemocon1.Controls.Add(this.lblRemoconId1);
            this.pnlRemocon1.Location = new System.Drawing.Point(6, 31);
            this.pnlRemocon1.Name = "pnlRemocon1";
            this.pnlRemocon1.Size = new System.Drawing.Size(490, 26);
            this.pnlRemocon1.TabIndex = 0;
            // 
            // txtRemoconName1
            // 
            this.txtRemoconName1.DefaultValue = "";
            this.txtRemoconName1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtRemoconName1.Location = new System.Drawing.Point(86, 4);
            this.txtRemoconName1.MaxLength = 30;
            this.txtRemoconName1.Name = "txtRemoconName1";
            this.txtRemoconName1.Size = new System.Drawing.Size(374, 19);
            this.txtRemoconName1.TabIndex = 2;
            this.txtRemoconName1.Text = "一二三四五六七八九十一二三四五六七八九十一二三四五六七八九十";
            this.txtRemoconName1.WordWrap = false;
            // 
            // txtRemoconId1
            // 
            this.txtRemoconId1.DefaultValue = "";
            this.txtRemoconId1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRemoconId1.Location = new System.Drawing.Point(26, 4);
            this.txtRemoconId1.MaxLength = 6;
            this.txtRemoconId1.Name = "txtRemoconId1";
            this.txtRemoconId1.Size = new System.Drawing.Size(50, 19);
            this.txtRemoconId1.TabIndex = 1;
            this.txtRemoconId1.Text = "123456";
            this.txtRemoconId1.WordWrap = false;
            // 
            // lblRemoconId1
            // 
            this.lblRemoconId1.AutoSize = true;
            this.lblRemoconId1.Location = new System.Drawing.Point(8, 7);
            this.lblRemoconId1.Name = "lblRemoconId1";
            this.lblRemoconId1.Size = new System.Drawing.Size(11, 12);
            this.lblRemoconId1.TabIndex = 0;
            this.lblRemoconId1.Text = "1";
            // 
            // gbAuthCallNum
            // 
            this.gbAuthCallNum.Controls.Add(this.pnlAuthCallNum10);
            this.gbAuthCallNum.Controls.Add(this.pnlAuthCallNum9);
            this.gbAuthCallNum.Controls.Add(this.pnlAuthCallNum8);
            this.gbAuthCallNum.Controls.Add(this.pnlAuthCallNum7);
            this.gbAuthCallNum.Controls.Add(this.pnlAuthCallNum6);
            this.gbAuthCallNum.Controls.Add(this.pnlAuthCallNum5);
            this.gbAuthCallNum.Controls.Add(this.pnlAuthCallNum4);
            this.gbAuthCallNum.Controls.Add(this.pnlAuthCallNum3);
            this.gbAuthCallNum.Controls.Add(this.pnlAuthCallNum2);
            this.gbAuthCallNum.Controls.Add(this.pnlAuthCallNum1);
            this.gbAuthCallNum.Controls.Add(this.pnlAuthCallNumDigits);
            this.gbAuthCallNum.Location = new System.Drawing.Point(562, 58);
            this.gbAuthCallNum.Name = "gbAuthCallNum";
            this.gbAuthCallNum.Size = new System.Drawing.Size(352, 376);
            this.gbAuthCallNum.TabIndex = 2;
            this.gbAuthCallNum.TabStop = false;
            this.gbAuthCallNum.Text = "電話番号";
            // 
            // pnlAuthCallNum10
            // 
            this.pnlAuthCallNum10.Controls.Add(this.txtAuthCallNum10);
            this.pnlAuthCallNum10.Controls.Add(this.lblAuthCallNum10);
            this.pnlAuthCallNum10.Location = new System.Drawing.Point(6, 301);
            this.pnlAuthCallNum10.Name = "pnlAuthCallNum10";
            this.pnlAuthCallNum10.Size = new System.Drawing.Size(194, 26);
            this.pnlAuthCallNum10.TabIndex = 9;
            // 
            // txtAuthCallNum10
            // 
            this.txtAuthCallNum10.DefaultValue = "";
            this.txtAuthCallNum10.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAuthCallNum10.Location = new System.Drawing.Point(26, 4);
            this.txtAuthCallNum10.MaxLength = 20;
            this.txtAuthCallNum10.Name = "txtAuthCallNum10";
            this.txtAuthCallNum10.Size = new System.Drawing.Size(134, 19);
            this.txtAuthCallNum10.TabIndex = 1;
            this.txtAuthCallNum10.Text = "12345678901234567890";
            this.txtAuthCallNum10.WordWrap = false;
            // 
            // lblAuthCallNum10
            // 
            this.lblAuthCallNum10.AutoSize = true;
            this.lblAuthCallNum10.Location = new System.Drawing.Point(5, 7);
            this.lblAuthCallNum10.Name = "lblAuthCallNum10";
            this.lblAuthCallNum10.Size = new System.Drawing.Size(17, 12);
            this.lblAuthCallNum10.TabIndex = 0;
            this.lblAuthCallNum10.Text = "10";
            // 
            // pnlAuthCallNum9
            // 
            this.pnlAuthCallNum9.Controls.Add(this.txtAuthCallNum9);
            this.pnlAuthCallNum9.Controls.Add(this.lblAuthCallNum9);
            this.pnlAuthCallNum9.Location = new System.Drawing.Point(6, 271);
            this.pnlAuthCallNum9.Name = "pnlAuthCallNum9";
            this.pnlAuthCallNum9.Size = new System.Drawing.Size(194, 26);
            this.pnlAuthCallNum9.TabIndex = 8;
            // 
            // txtAuthCallNum9
            // 
            this.txtAuthCallNum9.DefaultValue = "";
            this.txtAuthCallNum9.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAuthCallNum9.Location = new System.Drawing.Point(26, 4);
            this.txtAuthCallNum9.MaxLength = 20;
            this.txtAuthCallNum9.Name = "txtAuthCallNum9";
            this.txtAuthCallNum9.Size = new System.Drawing.Size(134, 19);
            this.txtAuthCallNum9.TabIndex = 1;
            this.txtAuthCallNum9.Text = "12345678901234567890";
            this.txtAuthCallNum9.WordWrap = false;
            // 
            // lblAuthCallNum9
            // 
            this.lblAuthCallNum9.AutoSize = true;
            this.lblAuthCallNum9.Location = new System.Drawing.Point(8, 7);
            this.lblAuthCallNum9.Name = "lblAuthCallNum9";
            this.lblAuthCallNum9.Size = new System.Drawing.Size(11, 12);
            this.lblAuthCallNum9.TabIndex = 0;
            this.lblAuthCallNum9.Text = "9";
            // 
            // pnlAuthCallNum8
            // 
            this.pnlAuthCallNum8.Controls.Add(this.txtAuthCallNum8);
            this.pnlAuthCallNum8.Controls.Add(this.lblAuthCallNum8);
            this.pnlAuthCallNum8.Location = new System.Drawing.Point(6, 241);
            this.pnlAuthCallNum8.Name = "pnlAuthCallNum8";
            this.pnlAuthCallNum8.Size = new System.Drawing.Size(194, 26);
            this.pnlAuthCallNum8.TabIndex = 7;
            // 
            // txtAuthCallNum8
            // 
            this.txtAuthCallNum8.DefaultValue = "";
            this.txtAuthCallNum8.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAuthCallNum8.Location = new System.Drawing.Point(26, 4);
            this.txtAuthCallNum8.MaxLength = 20;
            this.txtAuthCallNum8.Name = "txtAuthCallNum8";
            this.txtAuthCallNum8.Size = new System.Drawing.Size(134, 19);
            this.txtAuthCallNum8.TabIndex = 1;
            this.txtAuthCallNum8.Text = "12345678901234567890";
            this.txtAuthCallNum8.WordWrap = false;
            // 
            // lblAuthCallNum8
            // 
            this.lblAuthCallNum8.AutoSize = true;
            this.lblAuthCallNum8.Location = new System.Drawing.Point(8, 7);
            this.lblAuthCallNum8.Name = "lblAuthCallNum8";
            this.lblAuthCallNum8.Size = new System.Drawing.Size(11, 12);
            this.lblAuthCallNum8.TabIndex = 0;
            this.lblAuthCallNum8.Text = "8";
            // 
            // pnlAuthCallNum7
            // 
            this.pnlAuthCallNum7.Controls.Add(this.txtAuthCallNum7);
            this.pnlAuthCallNum7.Controls.Add(this.lblAuthCallNum7);
            this.pnlAuthCallNum7.Location = new System.Drawing.Point(6, 211);
            this.pnlAuthCallNum7.Name = "pnlAuthCallNum7";
            this.pnlAuthCallNum7.Size = new System.Drawing.Size(194, 26);
            this.pnlAuthCallNum7.TabIndex = 6;
            // 
            // txtAuthCallNum7
            // 
            this.txtAuthCallNum7.DefaultValue = "";
            this.txtAuthCallNum7.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAuthCallNum7.Location = new System.Drawing.Point(26, 4);
            this.txtAuthCallNum7.MaxLength = 20;
            this.txtAuthCallNum7.Name = "txtAuthCallNum7";
            this.txtAuthCallNum7.Size = new System.Drawing.Size(134, 19);
            this.txtAuthCallNum7.TabIndex = 1;
            this.txtAuthCallNum7.Text = "12345678901234567890";
            this.txtAuthCallNum7.WordWrap = false;
            // 
            // lblAuthCallNum7
            // 
            this.lblAuthCallNum7.AutoSize = true;
            this.lblAuthCallNum7.Location = new System.Drawing.Point(8, 7);
            this.lblAuthCallNum7.Name = "lblAuthCallNum7";
            this.lblAuthCallNum7.Size = new System.Drawing.Size(11, 12);
            this.lblAuthCallNum7.TabIndex = 0;
            this.lblAuthCallNum7.Text = "7";
            // 
            // pnlAuthCallNum6
            // 
            this.pnlAuthCallNum6.Controls.Add(this.txtAuthCallNum6);
            this.pnlAuthCallNum6.Controls.Add(this.lblAuthCallNum6);
            this.pnlAuthCallNum6.Location = new System.Drawing.Point(6, 181);
            this.pnlAuthCallNum6.Name = "pnlAuthCallNum6";
            this.pnlAuthCallNum6.Size = new System.Drawing.Size(194, 26);
            this.pnlAuthCallNum6.TabIndex = 5;
            // 
            // txtAuthCallNum6
            // 
            this.txtAuthCallNum6.DefaultValue = "";
            this.txtAuthCallNum6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAuthCallNum6.Location = new System.Drawing.Point(26, 4);
            this.txtAuthCallNum6.MaxLength = 20;
            this.txtAuthCallNum6.Name = "txtAuthCallNum6";
            this.txtAuthCallNum6.Size = new System.Drawing.Size(134, 19);
            this.txtAuthCallNum6.TabIndex = 1;
            this.txtAuthCallNum6.Text = "12345678901234567890";
            this.txtAuthCallNum6.WordWrap = false;
            // 
            // lblAuthCallNum6
            // 
            this.lblAuthCallNum6.AutoSize = true;
            this.lblAuthCallNum6.Location = new System.Drawing.Point(8, 7);
            this.lblAuthCallNum6.Name = "lblAuthCallNum6";
            this.lblAuthCallNum6.Size = new System.Drawing.Size(11, 12);
            this.lblAuthCallNum6.TabIndex = 0;
            this.lblAuthCallNum6.Text = "6";
            // 
            // pnlAuthCallNum5
            // 
            this.pnlAuthCallNum5.Controls.Add(this.txtAuthCallNum5);
            this.pnlAuthCallNum5.Controls.Add(this.lblAuthCallNum5);
            this.pnlAuthCallNum5.Location = new System.Drawing.Point(6, 151);
            this.pnlAuthCallNum5.Name = "pnlAuthCallNum5";
            this.pnlAuthCallNum5.Size = new System.Drawing.Size(194, 26);
            this.pnlAuthCallNum5.TabIndex = 4;
            // 
            // txtAuthCallNum5
            // 
            this.txtAuthCallNum5.DefaultValue = "";
            this.txtAuthCallNum5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAuthCallNum5.Location = new System.Drawing.Point(26, 4);
            this.txtAuthCallNum5.MaxLength = 20;
            this.txtAuthCallNum5.Name = "txtAuthCallNum5";
            this.txtAuthCallNum5.Size = new System.Drawing.Size(134, 19);
            this.txtAuthCallNum5.TabIndex = 1;
            this.txtAuthCallNum5.Text = "12345678901234567890";
            this.txtAuthCallNum5.WordWrap = false;
            // 
            // lblAuthCallNum5
            // 
            this.lblAuthCallNum5.AutoSize = true;
            this.lblAuthCallNum5.Location = new System.Drawing.Point(8, 7);
            this.lblAuthCallNum5.Name = "lblAuthCallNum5";
            this.lblAuthCallNum5.Size = new System.Drawing.Size(11, 12);
            this.lblAuthCallNum5.TabIndex = 0;
            this.lblAuthCallNum5.Text = "5";
            // 
            // pnlAuthCallNum4
            // 
            this.pnlAuthCallNum4.Controls.Add(this.txtAuthCallNum4);
            this.pnlAuthCallNum4.Controls.Add(this.lblAuthCallNum4);
            this.pnlAuthCallNum4.Location = new System.Drawing.Point(6, 121);
            this.pnlAuthCallNum4.Name = "pnlAuthCallNum4";
            this.pnlAuthCallNum4.Size = new System.Drawing.Size(194, 26);
            this.pnlAuthCallNum4.TabIndex = 3;
            // 
            // txtAuthCallNum4
            // 
            this.txtAuthCallNum4.DefaultValue = "";
            this.txtAuthCallNum4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAuthCallNum4.Location = new System.Drawing.Point(26, 4);
            this.txtAuthCallNum4.MaxLength = 20;
            this.txtAuthCallNum4.Name = "txtAuthCallNum4";
            this.txtAuthCallNum4.Size = new System.Drawing.Size(134, 19);
            this.txtAuthCallNum4.TabIndex = 1;
            this.txtAuthCallNum4.Text = "12345678901234567890";
            this.txtAuthCallNum4.WordWrap = false;
            // 
            // lblAuthCallNum4
            // 
            this.lblAuthCallNum4.AutoSize = true;
            this.lblAuthCallNum4.Location = new System.Drawing.Point(8, 7);
            this.lblAuthCallNum4.Name = "lblAuthCallNum4";
            this.lblAuthCallNum4.Size = new System.Drawing.Size(11, 12);
            this.lblAuthCallNum4.TabIndex = 0;
            this.lblAuthCallNum4.Text = "4";
            // 
            // pnlAuthCallNum3
            // 
            this.pnlAuthCallNum3.Controls.Add(this.txtAuthCallNum3);
            this.pnlAuthCallNum3.Controls.Add(this.lblAuthCallNum3);
            this.pnlAuthCallNum3.Location = new System.Drawing.Point(6, 91);
            this.pnlAuthCallNum3.Name = "pnlAuthCallNum3";
            this.pnlAuthCallNum3.Size = new System.Drawing.Size(194, 26);
            this.pnlAuthCallNum3.TabIndex = 2;
            // 
            // txtAuthCallNum3
            // 
            this.txtAuthCallNum3.DefaultValue = "";
            this.txtAuthCallNum3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAuthCallNum3.Location = new System.Drawing.Point(26, 4);
            this.txtAuthCallNum3.MaxLength = 20;
            this.txtAuthCallNum3.Name = "txtAuthCallNum3";
            this.txtAuthCallNum3.Size = new System.Drawing.Size(134, 19);
            this.txtAuthCallNum3.TabIndex = 1;
            this.txtAuthCallNum3.Text = "12345678901234567890";
            this.txtAuthCallNum3.WordWrap = false;
            // 
            // lblAuthCallNum3
            // 
            this.lblAuthCallNum3.AutoSize = true;
            this.lblAuthCallNum3.Location = new System.Drawing.Point(8, 7);
            this.lblAuthCallNum3.Name = "lblAuthCallNum3";
            this.lblAuthCallNum3.Size = new System.Drawing.Size(11, 12);
            this.lblAuthCallNum3.TabIndex = 0;
            this.lblAuthCallNum3.Text = "3";
            // 
            // pnlAuthCallNum2
            // 
            this.pnlAuthCallNum2.Controls.Add(this.txtAuthCallNum2);
            this.pnlAuthCallNum2.Controls.Add(this.lblAuthCallNum2);
            this.pnlAuthCallNum2.Location = new System.Drawing.Point(6, 61);
            this.pnlAuthCallNum2.Name = "pnlAuthCallNum2";
            this.pnlAuthCallNum2.Size = new System.Drawing.Size(194, 26);
            this.pnlAuthCallNum2.TabIndex = 1;
            // 
            // txtAuthCallNum2
            // 
            this.txtAuthCallNum2.DefaultValue = "";
            this.txtAuthCallNum2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAuthCallNum2.Location = new System.Drawing.Point(26, 4);
            this.txtAuthCallNum2.MaxLength = 20;
            this.txtAuthCallNum2.Name = "txtAuthCallNum2";
            this.txtAuthCallNum2.Size = new System.Drawing.Size(134, 19);
            this.txtAuthCallNum2.TabIndex = 1;
            this.txtAuthCallNum2.Text = "12345678901234567890";
            this.txtAuthCallNum2.WordWrap = false;
            // 
            // lblAuthCallNum2
            // 
            this.lblAuthCallNum2.AutoSize = true;
            this.lblAuthCallNum2.Location = new System.Drawing.Point(8, 7);
            this.lblAuthCallNum2.Name = "lblAuthCallNum2";
            this.lblAuthCallNum2.Size = new System.Drawing.Size(11, 12);
            this.lblAuthCallNum2.TabIndex = 0;
            this.lblAuthCallNum2.Text = "2";
            // 
            // pnlAuthCallNum1
            // 
            this.pnlAuthCallNum1.Controls.Add(this.txtAuthCallNum1);
            this.pnlAuthCallNum1.Controls.Add(this.lblAuthCallNum1);
            this.pnlAuthCallNum1.Location = new System.Drawing.Point(6, 31);
            this.pnlAuthCallNum1.Name = "pnlAuthCallNum1";
            this.pnlAuthCallNum1.Size = new System.Drawing.Size(194, 26);
            this.pnlAuthCallNum1.TabIndex = 0;
            // 
            // txtAuthCallNum1
            // 
            this.txtAuthCallNum1.DefaultValue = "";
            this.txtAuthCallNum1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAuthCallNum1.Location = new System.Drawing.Point(26, 4);
            this.txtAuthCallNum1.MaxLength = 20;
            this.txtAuthCallNum1.Name = "txtAuthCallNum1";
            this.txtAuthCallNum1.Size = new System.Drawing.Size(134, 19);
            this.txtAuthCallNum1.TabIndex = 1;
            this.txtAuthCallNum1.Text = "12345678901234567890";
            this.txtAuthCallNum1.WordWrap = false;
            // 
            // lblAuthCallNum1
            // 
            this.lblAuthCallNum1.AutoSize = true;
            this.lblAuthCallNum1.Location = new System.Drawing.Point(8, 7);
            this.lblAuthCallNum1.Name = "lblAuthCallNum1";
            this.lblAuthCallNum1.Size = new System.Drawing.Size(11, 12);
            this.lblAuthCallNum1.TabIndex = 0;
            this.lblAuthCallNum1.Text = "1";
            // 
            // pnlAuthCallNumDigits
            // 
            this.pnlAuthCallNumDigits.Controls.Add(this.rdbAuthCallNumDigits);
            this.pnlAuthCallNumDigits.Controls.Add(this.lblAuthCallNumDigits);
            this.pnlAuthCallNumDigits.Location = new System.Drawing.Point(6, 337);
            this.pnlAuthCallNumDigits.Name = "pnlAuthCallNumDigits";
            this.pnlAuthCallNumDigits.Size = new System.Drawing.Size(335, 26);
            this.pnlAuthCallNumDigits.TabIndex = 10;
            // 
            // rdbAuthCallNumDigits
            // 
            this.rdbAuthCallNumDigits.Arrangement = Common.Controls.UCRadioButtonMultiple.ArrangementMethod.horizontal;
            this.rdbAuthCallNumDigits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rdbAuthCallNumDigits.DefaultValue = 0;
            this.rdbAuthCallNumDigits.ItemGapWidth = 18;
            this.rdbAuthCallNumDigits.ItemHeight = 22;
            this.rdbAuthCallNumDigits.Items.AddRange(new Common.Controls.RadioButtonItem[] {
                                                     this.itmAll,
                                                     this.itmLast4Digits,
                                                     this.itmLast8Digits});
            this.rdbAuthCallNumDigits.ItemWidth = 70;
            this.rdbAuthCallNumDigits.Location = new System.Drawing.Point(127, 3);
            this.rdbAuthCallNumDigits.Name = "rdbAuthCallNumDigits";
            this.rdbAuthCallNumDigits.ResetLocation = false;
            this.rdbAuthCallNumDigits.SelectedValue = 0;
            this.rdbAuthCallNumDigits.Size = new System.Drawing.Size(210, 22);
            this.rdbAuthCallNumDigits.TabIndex = 1;
            // 
            // itmAll
            // 
            this.itmAll.Checked = true;
            this.itmAll.Location = new System.Drawing.Point(0, 0);
            this.itmAll.radioButton.Checked = true;
            this.itmAll.radioButton.Location = new System.Drawing.Point(0, 0);
            this.itmAll.radioButton.Name = "";
            this.itmAll.radioButton.Size = new System.Drawing.Size(50, 22);
            this.itmAll.radioButton.TabIndex = 2;
            this.itmAll.radioButton.TabStop = true;
            this.itmAll.radioButton.Text = "全て";
            this.itmAll.Size = new System.Drawing.Size(50, 22);
            this.itmAll.Text = "全て";
            this.itmAll.Value = 0;
            // 
            // itmLast4Digits
            // 
            this.itmLast4Digits.Checked = false;
            this.itmLast4Digits.Location = new System.Drawing.Point(62, 0);
            this.itmLast4Digits.radioButton.Location = new System.Drawing.Point(62, 0);
            this.itmLast4Digits.radioButton.Name = "";
            this.itmLast4Digits.radioButton.Size = new System.Drawing.Size(55, 22);
            this.itmLast4Digits.radioButton.TabIndex = 0;
            this.itmLast4Digits.radioButton.Text = "下４桁";
            this.itmLast4Digits.Size = new System.Drawing.Size(55, 22);
            this.itmLast4Digits.Text = "下４桁";
            this.itmLast4Digits.Value = 4;
            // 
            // itmLast8Digits
            // 
            this.itmLast8Digits.Checked = false;
            this.itmLast8Digits.Location = new System.Drawing.Point(135, 0);
            this.itmLast8Digits.radioButton.Location = new System.Drawing.Point(135, 0);
            this.itmLast8Digits.radioButton.Name = "";
            this.itmLast8Digits.radioButton.Size = new System.Drawing.Size(55, 22);
            this.itmLast8Digits.radioButton.TabIndex = 1;
            this.itmLast8Digits.radioButton.Text = "下８桁";
            this.itmLast8Digits.Size = new System.Drawing.Size(55, 22);
            this.itmLast8Digits.Text = "下８桁";
            this.itmLast8Digits.Value = 8;
            // 
            // lblAuthCallNumDigits
            // 
            this.lblAuthCallNumDigits.AutoSize = true;
            this.lblAuthCallNumDigits.Location = new System.Drawing.Point(6, 8);
            this.lblAuthCallNumDigits.Name = "lblAuthCallNumDigits";
            this.lblAuthCallNumDigits.Size = new System.Drawing.Size(101, 12);
            this.lblAuthCallNumDigits.TabIndex = 0;
            this.lblAuthCallNumDigits.Text = "有効電話番号桁数";
            // 
            // itmNormal
            // 
            this.itmNormal.Checked = true;
            this.itmNormal.Location = new System.Drawing.Point(0, 0);
            this.itmNormal.radioButton.Checked = true;
            this.itmNormal.radioButton.Location = new System.Drawing.Point(0, 0);
            this.itmNormal.radioButton.Name = "";
            this.itmNormal.radioButton.Size = new System.Drawing.Size(130, 22);
            this.itmNormal.radioButton.TabIndex = 0;
            this.itmNormal.radioButton.TabStop = true;
            this.itmNormal.radioButton.Text = "通常";
            this.itmNormal.Size = new System.Drawing.Size(130, 22);
            this.itmNormal.Text = "通常";
            this.itmNormal.Value = 0;
            // 
            // itmShort
            // 
            this.itmShort.Checked = false;
            this.itmShort.Location = new System.Drawing.Point(130, 0);
            this.itmShort.radioButton.Location = new System.Drawing.Point(130, 0);
            this.itmShort.radioButton.Name = "";
            this.itmShort.radioButton.Size = new System.Drawing.Size(130, 22);
            this.itmShort.radioButton.TabIndex = 1;
            this.itmShort.radioButton.Text = "短縮";
            this.itmShort.Size = new System.Drawing.Size(130, 22);
            this.itmShort.Text = "短縮";
            this.itmShort.Value = 1;
            // 
            // btnRemote
            // 
            this.btnRemote.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemote.BackgroundImage = ARS_900PC.Properties.Resources.ARS900_タブ_リモコン設定01;
            this.btnRemote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRemote.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnRemote.FlatAppearance.BorderSize = 0;
            this.btnRemote.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnRemote.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnRemote.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnRemote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemote.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnRemote.ForeColor = System.Drawing.Color.Transparent;
            this.btnRemote.Location = new System.Drawing.Point(844, 8);
            this.btnRemote.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemote.Name = "btnRemote";
            this.btnRemote.Size = new System.Drawing.Size(124, 35);
            this.btnRemote.TabIndex = 11;
            this.btnRemote.UseVisualStyleBackColor = true;
            this.btnRemote.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnRemote_MouseDown);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(790, 590);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 46);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // tclRemocon
            // 
            this.tclRemocon.Controls.Add(this.tabPageMode);
            this.tclRemocon.Controls.Add(this.tabPageAuth);
            this.tclRemocon.Controls.Add(this.tabPageLine);
            this.tclRemocon.Location = new System.Drawing.Point(29, 97);
            this.tclRemocon.Name = "tclRemocon";
            this.tclRemocon.SelectedIndex = 0;
            this.tclRemocon.Size = new System.Drawing.Size(947, 480);
            this.tclRemocon.TabIndex = 1;
            // 
            // tabPageMode
            // 
            this.tabPageMode.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMode.Controls.Add(this.gbCommon);
            this.tabPageMode.Controls.Add(this.gbShortMode);
            this.tabPageMode.Controls.Add(this.pnlRemoconMode);
            this.tabPageMode.Location = new System.Drawing.Point(4, 22);
            this.tabPageMode.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageMode.Name = "tabPageMode";
            this.tabPageMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMode.Size = new System.Drawing.Size(939, 454);
            this.tabPageMode.TabIndex = 0;
            this.tabPageMode.Text = "動作設定";
            // 
            // gbCommon
            // 
            this.gbCommon.Controls.Add(this.pnlRemoconMethod);
            this.gbCommon.Controls.Add(this.pnlRemoconStopMethod);
            this.gbCommon.Location = new System.Drawing.Point(23, 58);
            this.gbCommon.Name = "gbCommon";
            this.gbCommon.Size = new System.Drawing.Size(540, 90);
            this.gbCommon.TabIndex = 1;
            this.gbCommon.TabStop = false;
            this.gbCommon.Text = "共通";
            // 
            // pnlRemoconMethod
            // 
            this.pnlRemoconMethod.Controls.Add(this.rdbRemoconMethod);
            this.pnlRemoconMethod.Controls.Add(this.lblRemoconMethod);
            this.pnlRemoconMethod.Location = new System.Drawing.Point(23, 18);
            this.pnlRemoconMethod.Name = "pnlRemoconMethod";
            this.pnlRemoconMethod.Size = new System.Drawing.Size(493, 26);
            this.pnlRemoconMethod.TabIndex = 0;
            // 
            // rdbRemoconMethod
            // 
            this.rdbRemoconMethod.Arrangement = Common.Controls.UCRadioButtonMultiple.ArrangementMethod.horizontal;
            this.rdbRemoconMethod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rdbRemoconMethod.DefaultValue = 0;
            this.rdbRemoconMethod.ItemGapWidth = 10;
            this.rdbRemoconMethod.ItemHeight = 22;
            this.rdbRemoconMethod.Items.AddRange(new Common.Controls.RadioButtonItem[] {
                                                 this.itmOneTouch,
                                                 this.itmOneTouchRec,
                                                 this.itmSelect});
            this.rdbRemoconMethod.ItemWidth = 130;
            this.rdbRemoconMethod.Location = new System.Drawing.Point(133, 2);
            this.rdbRemoconMethod.Name = "rdbRemoconMethod";
            this.rdbRemoconMethod.ResetLocation = false;
            this.rdbRemoconMethod.SelectedValue = 0;
            this.rdbRemoconMethod.Size = new System.Drawing.Size(358, 22);
            this.rdbRemoconMethod.TabIndex = 1;
            this.rdbRemoconMethod.ValueChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // itmOneTouch
            // 
            this.itmOneTouch.Checked = true;
            this.itmOneTouch.Location = new System.Drawing.Point(0, 0);
            this.itmOneTouch.radioButton.Checked = true;
            this.itmOneTouch.radioButton.Location = new System.Drawing.Point(0, 0);
            this.itmOneTouch.radioButton.Name = "";
            this.itmOneTouch.radioButton.Size = new System.Drawing.Size(130, 22);
            this.itmOneTouch.radioButton.TabIndex = 0;
            this.itmOneTouch.radioButton.TabStop = true;
            this.itmOneTouch.radioButton.Text = "ワンタッチ通知";
            this.itmOneTouch.Size = new System.Drawing.Size(130, 22);
            this.itmOneTouch.Text = "ワンタッチ通知";
            this.itmOneTouch.Value = 0;
            // 
            // itmOneTouchRec
            // 
            this.itmOneTouchRec.Checked = false;
            this.itmOneTouchRec.Location = new System.Drawing.Point(130, 0);
            this.itmOneTouchRec.radioButton.Location = new System.Drawing.Point(130, 0);
            this.itmOneTouchRec.radioButton.Name = "";
            this.itmOneTouchRec.radioButton.Size = new System.Drawing.Size(130, 22);
            this.itmOneTouchRec.radioButton.TabIndex = 1;
            this.itmOneTouchRec.radioButton.Text = "ワンタッチ録音通知";
            this.itmOneTouchRec.Size = new System.Drawing.Size(130, 22);
            this.itmOneTouchRec.Text = "ワンタッチ録音通知";
            this.itmOneTouchRec.Value = 1;
            // 
            // itmSelect
            // 
            this.itmSelect.Checked = false;
            this.itmSelect.Location = new System.Drawing.Point(260, 0);
            this.itmSelect.radioButton.Location = new System.Drawing.Point(260, 0);
            this.itmSelect.radioButton.Name = "";
            this.itmSelect.radioButton.Size = new System.Drawing.Size(130, 22);
            this.itmSelect.radioButton.TabIndex = 2;
            this.itmSelect.radioButton.Text = "選択";
            this.itmSelect.Size = new System.Drawing.Size(130, 22);
            this.itmSelect.Text = "選択";
            this.itmSelect.Value = 2;
            // 
            // lblRemoconMethod
            // 
            this.lblRemoconMethod.AutoSize = true;
            this.lblRemoconMethod.Location = new System.Drawing.Point(4, 7);
            this.lblRemoconMethod.Name = "lblRemoconMethod";
            this.lblRemoconMethod.Size = new System.Drawing.Size(53, 12);
            this.lblRemoconMethod.TabIndex = 0;
            this.lblRemoconMethod.Text = "通知方法";
            // 
            // pnlRemoconStopMethod
            // 
            this.pnlRemoconStopMethod.Controls.Add(this.rdbRemoconStopMethod);
            this.pnlRemoconStopMethod.Controls.Add(this.lblRemoconStopMethod);
            this.pnlRemoconStopMethod.Location = new System.Drawing.Point(23, 52);
            this.pnlRemoconStopMethod.Name = "pnlRemoconStopMethod";
            this.pnlRemoconStopMethod.Size = new System.Drawing.Size(493, 26);
            this.pnlRemoconStopMethod.TabIndex = 1;
            // 
            // rdbRemoconStopMethod
            // 
            this.rdbRemoconStopMethod.Arrangement = Common.Controls.UCRadioButtonMultiple.ArrangementMethod.horizontal;
            this.rdbRemoconStopMethod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rdbRemoconStopMethod.DefaultValue = 0;
            this.rdbRemoconStopMethod.ItemGapWidth = 10;
            this.rdbRemoconStopMethod.ItemHeight = 22;
            this.rdbRemoconStopMethod.Items.AddRange(new Common.Controls.RadioButtonItem[] {
                                                     this.itmAfter,
                                                     this.itmSoon});
            this.rdbRemoconStopMethod.ItemWidth = 130;
            this.rdbRemoconStopMethod.Location = new System.Drawing.Point(133, 2);
            this.rdbRemoconStopMethod.Name = "rdbRemoconStopMethod";
            this.rdbRemoconStopMethod.ResetLocation = false;
            this.rdbRemoconStopMethod.SelectedValue = 0;
            this.rdbRemoconStopMethod.Size = new System.Drawing.Size(300, 22);
            this.rdbRemoconStopMethod.TabIndex = 1;
            // 
            // itmAfter
            // 
            this.itmAfter.Checked = true;
            this.itmAfter.Location = new System.Drawing.Point(0, 0);
            this.itmAfter.radioButton.Checked = true;
            this.itmAfter.radioButton.Location = new System.Drawing.Point(0, 0);
            this.itmAfter.radioButton.Name = "";
            this.itmAfter.radioButton.Size = new System.Drawing.Size(130, 22);
            this.itmAfter.radioButton.TabIndex = 0;
            this.itmAfter.radioButton.TabStop = true;
            this.itmAfter.radioButton.Text = "通話終了後に停止";
            this.itmAfter.Size = new System.Drawing.Size(130, 22);
            this.itmAfter.Text = "通話終了後に停止";
            this.itmAfter.Value = 0;
            // 
            // itmSoon
            // 
            this.itmSoon.Checked = false;
            this.itmSoon.Location = new System.Drawing.Point(130, 0);
            this.itmSoon.radioButton.Location = new System.Drawing.Point(130, 0);
            this.itmSoon.radioButton.Name = "";
            this.itmSoon.radioButton.Size = new System.Drawing.Size(130, 22);
            this.itmSoon.radioButton.TabIndex = 1;
            this.itmSoon.radioButton.Text = "即時停止";
            this.itmSoon.Size = new System.Drawing.Size(130, 22);
            this.itmSoon.Text = "即時停止";
            this.itmSoon.Value = 1;
            // 
            // lblRemoconStopMethod
            // 
            this.lblRemoconStopMethod.AutoSize = true;
            this.lblRemoconStopMethod.Location = new System.Drawing.Point(3, 7);
            this.lblRemoconStopMethod.Name = "lblRemoconStopMethod";
            this.lblRemoconStopMethod.Size = new System.Drawing.Size(53, 12);
            this.lblRemoconStopMethod.TabIndex = 0;
            this.lblRemoconStopMethod.Text = "停止方法";
            // 
            // gbShortMode
            // 
            this.gbShortMode.Controls.Add(this.lblShortRemoconGuidanceNum);
            this.gbShortMode.Controls.Add(this.lblShortRemoconOnetouchNum);
            this.gbShortMode.Controls.Add(this.pnlUseNoticeStop);
            this.gbShortMode.Controls.Add(this.cbxShortRemoconGuidanceNum);
            this.gbShortMode.Controls.Add(this.cbxShortRemoconOnetouchNum);
            this.gbShortMode.Location = new System.Drawing.Point(23, 163);
            this.gbShortMode.Name = "gbShortMode";
            this.gbShortMode.Size = new System.Drawing.Size(540, 123);
            this.gbShortMode.TabIndex = 2;
            this.gbShortMode.TabStop = false;
            this.gbShortMode.Text = "短縮";
            // 
            // lblShortRemoconGuidanceNum
            // 
            this.lblShortRemoconGuidanceNum.AutoSize = true;
            this.lblShortRemoconGuidanceNum.Location = new System.Drawing.Point(26, 53);
            this.lblShortRemoconGuidanceNum.Name = "lblShortRemoconGuidanceNum";
            this.lblShortRemoconGuidanceNum.Size = new System.Drawing.Size(75, 12);
            this.lblShortRemoconGuidanceNum.TabIndex = 2;
            this.lblShortRemoconGuidanceNum.Text = "応答ガイダンス";
            // 
            // lblShortRemoconOnetouchNum
            // 
            this.lblShortRemoconOnetouchNum.AutoSize = true;
            this.lblShortRemoconOnetouchNum.Location = new System.Drawing.Point(26, 22);
            this.lblShortRemoconOnetouchNum.Name = "lblShortRemoconOnetouchNum";
            this.lblShortRemoconOnetouchNum.Size = new System.Drawing.Size(71, 12);
            this.lblShortRemoconOnetouchNum.TabIndex = 0;
            this.lblShortRemoconOnetouchNum.Text = "ワンタッチ番号";
            // 
            // pnlUseNoticeStop
            // 
            this.pnlUseNoticeStop.Controls.Add(this.rdbUseNoticeStop);
            this.pnlUseNoticeStop.Controls.Add(this.lblUseNoticeStop);
            this.pnlUseNoticeStop.Location = new System.Drawing.Point(23, 83);
            this.pnlUseNoticeStop.Name = "pnlUseNoticeStop";
            this.pnlUseNoticeStop.Size = new System.Drawing.Size(493, 26);
            this.pnlUseNoticeStop.TabIndex = 4;
            // 
            // rdbUseNoticeStop
            // 
            this.rdbUseNoticeStop.Arrangement = Common.Controls.UCRadioButtonMultiple.ArrangementMethod.horizontal;
            this.rdbUseNoticeStop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rdbUseNoticeStop.DefaultValue = 0;
            this.rdbUseNoticeStop.ItemGapWidth = 10;
            this.rdbUseNoticeStop.ItemHeight = 22;
            this.rdbUseNoticeStop.Items.AddRange(new Common.Controls.RadioButtonItem[] {
                                                 this.itmStop,
                                                 this.itmDontStop});
            this.rdbUseNoticeStop.ItemWidth = 130;
            this.rdbUseNoticeStop.Location = new System.Drawing.Point(133, 2);
            this.rdbUseNoticeStop.Name = "rdbUseNoticeStop";
            this.rdbUseNoticeStop.ResetLocation = false;
            this.rdbUseNoticeStop.SelectedValue = 0;
            this.rdbUseNoticeStop.Size = new System.Drawing.Size(300, 22);
            this.rdbUseNoticeStop.TabIndex = 1;
            this.rdbUseNoticeStop.ValueChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // itmStop
            // 
            this.itmStop.Checked = false;
            this.itmStop.Location = new System.Drawing.Point(0, 0);
            this.itmStop.radioButton.Location = new System.Drawing.Point(0, 0);
            this.itmStop.radioButton.Name = "";
            this.itmStop.radioButton.Size = new System.Drawing.Size(130, 22);
            this.itmStop.radioButton.TabIndex = 0;
            this.itmStop.radioButton.Text = "する";
            this.itmStop.Size = new System.Drawing.Size(130, 22);
            this.itmStop.Text = "する";
            this.itmStop.Value = 1;
            // 
            // itmDontStop
            // 
            this.itmDontStop.Checked = true;
            this.itmDontStop.Location = new System.Drawing.Point(130, 0);
            this.itmDontStop.radioButton.Checked = true;
            this.itmDontStop.radioButton.Location = new System.Drawing.Point(130, 0);
            this.itmDontStop.radioButton.Name = "";
            this.itmDontStop.radioButton.Size = new System.Drawing.Size(130, 22);
            this.itmDontStop.radioButton.TabIndex = 1;
            this.itmDontStop.radioButton.TabStop = true;
            this.itmDontStop.radioButton.Text = "しない";
            this.itmDontStop.Size = new System.Drawing.Size(130, 22);
            this.itmDontStop.Text = "しない";
            this.itmDontStop.Value = 0;
            // 
            // lblUseNoticeStop
            // 
            this.lblUseNoticeStop.AutoSize = true;
            this.lblUseNoticeStop.Location = new System.Drawing.Point(3, 7);
            this.lblUseNoticeStop.Name = "lblUseNoticeStop";
            this.lblUseNoticeStop.Size = new System.Drawing.Size(53, 12);
            this.lblUseNoticeStop.TabIndex = 0;
            this.lblUseNoticeStop.Text = "通知停止";
            // 
            // cbxShortRemoconGuidanceNum
            // 
            this.cbxShortRemoconGuidanceNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxShortRemoconGuidanceNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxShortRemoconGuidanceNum.FormattingEnabled = true;
            this.cbxShortRemoconGuidanceNum.Location = new System.Drawing.Point(155, 51);
            this.cbxShortRemoconGuidanceNum.Name = "cbxShortRemoconGuidanceNum";
            this.cbxShortRemoconGuidanceNum.Size = new System.Drawing.Size(250, 20);
            this.cbxShortRemoconGuidanceNum.TabIndex = 3;
            this.cbxShortRemoconGuidanceNum.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CbxShortRemoconGuidanceNum_DrawItem);
            // 
            // cbxShortRemoconOnetouchNum
            // 
            this.cbxShortRemoconOnetouchNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxShortRemoconOnetouchNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxShortRemoconOnetouchNum.FormattingEnabled = true;
            this.cbxShortRemoconOnetouchNum.Location = new System.Drawing.Point(155, 19);
            this.cbxShortRemoconOnetouchNum.Name = "cbxShortRemoconOnetouchNum";
            this.cbxShortRemoconOnetouchNum.Size = new System.Drawing.Size(250, 20);
            this.cbxShortRemoconOnetouchNum.TabIndex = 1;
            this.cbxShortRemoconOnetouchNum.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CbxShortRemoconOnetouchNum__DrawItem);
            // 
            // pnlRemoconMode
            // 
            this.pnlRemoconMode.Controls.Add(this.rdbRemoconMode);
            this.pnlRemoconMode.Controls.Add(this.lblRemoconMode);
            this.pnlRemoconMode.Location = new System.Drawing.Point(25, 18);
            this.pnlRemoconMode.Name = "pnlRemoconMode";
            this.pnlRemoconMode.Size = new System.Drawing.Size(539, 26);
            this.pnlRemoconMode.TabIndex = 0;
            // 
            // rdbRemoconMode
            // 
            this.rdbRemoconMode.Arrangement = Common.Controls.UCRadioButtonMultiple.ArrangementMethod.horizontal;
            this.rdbRemoconMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rdbRemoconMode.DefaultValue = 0;
            this.rdbRemoconMode.ItemGapWidth = 10;
            this.rdbRemoconMode.ItemHeight = 22;
            this.rdbRemoconMode.Items.AddRange(new Common.Controls.RadioButtonItem[] {
                                               this.itmNormal,
                                               this.itmShort});
            this.rdbRemoconMode.ItemWidth = 130;
            this.rdbRemoconMode.Location = new System.Drawing.Point(154, 2);
            this.rdbRemoconMode.Name = "rdbRemoconMode";
            this.rdbRemoconMode.ResetLocation = false;
            this.rdbRemoconMode.SelectedValue = 0;
            this.rdbRemoconMode.Size = new System.Drawing.Size(300, 22);
            this.rdbRemoconMode.TabIndex = 1;
            this.rdbRemoconMode.ValueChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblRemoconMode
            // 
            this.lblRemoconMode.AutoSize = true;
            this.lblRemoconMode.Location = new System.Drawing.Point(4, 7);
            this.lblRemoconMode.Name = "lblRemoconMode";
            this.lblRemoconMode.Size = new System.Drawing.Size(86, 12);
            this.lblRemoconMode.TabIndex = 0;
            this.lblRemoconMode.Text = "リモコン動作種別";
            // 
            // tabPageAuth
            // 
            this.tabPageAuth.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageAuth.Controls.Add(this.pnlDoAuth);
            this.tabPageAuth.Controls.Add(this.gbAuthCallNum);
            this.tabPageAuth.Controls.Add(this.gbRemoconId);
            this.tabPageAuth.Location = new System.Drawing.Point(4, 22);
            this.tabPageAuth.Name = "tabPageAuth";
            this.tabPageAuth.Size = new System.Drawing.Size(939, 454);
            this.tabPageAuth.TabIndex = 2;
            this.tabPageAuth.Text = "認証設定";
            // 
            // pnlDoAuth
            // 
            this.pnlDoAuth.Controls.Add(this.rdbDoAuth);
            this.pnlDoAuth.Controls.Add(this.lblDoAuth);
            this.pnlDoAuth.Location = new System.Drawing.Point(25, 18);
            this.pnlDoAuth.Name = "pnlDoAuth";
            this.pnlDoAuth.Size = new System.Drawing.Size(503, 26);
            this.pnlDoAuth.TabIndex = 0;
            // 
            // rdbDoAuth
            // 
            this.rdbDoAuth.Arrangement = Common.Controls.UCRadioButtonMultiple.ArrangementMethod.horizontal;
            this.rdbDoAuth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rdbDoAuth.DefaultValue = 0;
            this.rdbDoAuth.ItemGapWidth = 10;
            this.rdbDoAuth.ItemHeight = 22;
            this.rdbDoAuth.Items.AddRange(new Common.Controls.RadioButtonItem[] {
                                          this.itmNoAuth,
                                          this.itmRemoconId});
            this.rdbDoAuth.ItemWidth = 130;
            this.rdbDoAuth.Location = new System.Drawing.Point(155, 2);
            this.rdbDoAuth.Name = "rdbDoAuth";
            this.rdbDoAuth.ResetLocation = false;
            this.rdbDoAuth.SelectedValue = 0;
            this.rdbDoAuth.Size = new System.Drawing.Size(261, 22);
            this.rdbDoAuth.TabIndex = 1;
            this.rdbDoAuth.ValueChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // itmNoAuth
            // 
            this.itmNoAuth.Checked = true;
            this.itmNoAuth.Location = new System.Drawing.Point(0, 0);
            this.itmNoAuth.radioButton.Checked = true;
            this.itmNoAuth.radioButton.Location = new System.Drawing.Point(0, 0);
            this.itmNoAuth.radioButton.Name = "";
            this.itmNoAuth.radioButton.Size = new System.Drawing.Size(130, 22);
            this.itmNoAuth.radioButton.TabIndex = 0;
            this.itmNoAuth.radioButton.TabStop = true;
            this.itmNoAuth.radioButton.Text = "認証しない";
            this.itmNoAuth.Size = new System.Drawing.Size(130, 22);
            this.itmNoAuth.Text = "認証しない";
            this.itmNoAuth.Value = 0;
            // 
            // itmRemoconId
            // 
            this.itmRemoconId.Checked = false;
            this.itmRemoconId.Location = new System.Drawing.Point(130, 0);
            this.itmRemoconId.radioButton.Location = new System.Drawing.Point(130, 0);
            this.itmRemoconId.radioButton.Name = "";
            this.itmRemoconId.radioButton.Size = new System.Drawing.Size(130, 22);
            this.itmRemoconId.radioButton.TabIndex = 1;
            this.itmRemoconId.radioButton.Text = "認証する";
            this.itmRemoconId.Size = new System.Drawing.Size(130, 22);
            this.itmRemoconId.Text = "認証する";
            this.itmRemoconId.Value = 1;
            // 
            // lblDoAuth
            // 
            this.lblDoAuth.AutoSize = true;
            this.lblDoAuth.Location = new System.Drawing.Point(4, 7);
            this.lblDoAuth.Name = "lblDoAuth";
            this.lblDoAuth.Size = new System.Drawing.Size(53, 12);
            this.lblDoAuth.TabIndex = 0;
            this.lblDoAuth.Text = "認証方式";
            // 
            // tabPageLine
            // 
            this.tabPageLine.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageLine.Controls.Add(this.pnlLineSetting);
            this.tabPageLine.Location = new System.Drawing.Point(4, 22);
            this.tabPageLine.Margin = new System.Windows.Forms.Padding(30);
            this.tabPageLine.Name = "tabPageLine";
            this.tabPageLine.Padding = new System.Windows.Forms.Padding(30);
            this.tabPageLine.Size = new System.Drawing.Size(939, 454);
            this.tabPageLine.TabIndex = 1;
            this.tabPageLine.Text = "回線設定";
            // 
            // frmSetRemote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ARS_900PC.Properties.Resources.タブ紺帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1008, 648);
            this.Controls.Add(this.tclRemocon);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.chbRemoconUse);
            this.Controls.Add(this.btnRemote);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnWebSet);
            this.Controls.Add(this.btnOthrer);
            this.Controls.Add(this.btnNoticeSet);
            this.Controls.Add(this.btnCommonSet);
            this.Controls.Add(this.btnMailSet);
            this.Controls.Add(this.btnLineSet);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 687);
            this.Name = "frmSetRemote";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "リモコン設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSetRemote_FormClosing);
            this.Load += new System.EventHandler(this.FrmSetRemote_Load);
            this.pnlLineSetting.ResumeLayout(false);
            this.gbSonota.ResumeLayout(false);
            this.pnlDialActiveGuardEnable.ResumeLayout(false);
            this.pnlDialActiveGuardEnable.PerformLayout();
            this.gbLine.ResumeLayout(false);
            this.pnlLineType.ResumeLayout(false);
            this.pnlLineType.PerformLayout();
            this.pnlBellCount.ResumeLayout(false);
            this.pnlBellCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBellCount)).EndInit();
            this.pnlLineDisconnectAlarm.ResumeLayout(false);
            this.pnlLineDisconnectAlarm.PerformLayout();
            this.gbBell.ResumeLayout(false);
            this.pnlBellNoneMs.ResumeLayout(false);
            this.pnlBellNoneMs.PerformLayout();
            this.pnlBellOnMs.ResumeLayout(false);
            this.pnlBellOnMs.PerformLayout();
            this.pnlBellOffMs.ResumeLayout(false);
            this.pnlBellOffMs.PerformLayout();
            this.gbBusyToneJudgeCount.ResumeLayout(false);
            this.pnlBusyToneJudgeCount.ResumeLayout(false);
            this.pnlBusyToneJudgeCount.PerformLayout();
            this.gbParallelPhone.ResumeLayout(false);
            this.pnlParallelPhoneDetectDelayMs.ResumeLayout(false);
            this.pnlParallelPhoneDetectDelayMs.PerformLayout();
            this.pnlParallelPhoneDetect.ResumeLayout(false);
            this.pnlParallelPhoneDetect.PerformLayout();
            this.gbRemoconId.ResumeLayout(false);
            this.gbRemoconId.PerformLayout();
            this.pnlRemocon10.ResumeLayout(false);
            this.pnlRemocon10.PerformLayout();
            this.pnlRemocon9.ResumeLayout(false);
            this.pnlRemocon9.PerformLayout();
            this.pnlRemocon8.ResumeLayout(false);
            this.pnlRemocon8.PerformLayout();
            this.pnlRemocon7.ResumeLayout(false);
            this.pnlRemocon7.PerformLayout();
            this.pnlRemocon6.ResumeLayout(false);
            this.pnlRemocon6.PerformLayout();
            this.pnlRemocon5.ResumeLayout(false);
            this.pnlRemocon5.PerformLayout();
            this.pnlRemocon4.ResumeLayout(false);
            this.pnlRemocon4.PerformLayout();
            this.pnlRemocon3.ResumeLayout(false);
            this.pnlRemocon3.PerformLayout();
            this.pnlRemocon2.ResumeLayout(false);
            this.pnlRemocon2.PerformLayout();
            this.pnlRemocon1.ResumeLayout(false);
            this.pnlRemocon1.PerformLayout();
            this.gbAuthCallNum.ResumeLayout(false);
            this.pnlAuthCallNum10.ResumeLayout(false);
            this.pnlAuthCallNum10.PerformLayout();
            this.pnlAuthCallNum9.ResumeLayout(false);
            this.pnlAuthCallNum9.PerformLayout();
            this.pnlAuthCallNum8.ResumeLayout(false);
            this.pnlAuthCallNum8.PerformLayout();
            this.pnlAuthCallNum7.ResumeLayout(false);
            this.pnlAuthCallNum7.PerformLayout();
            this.pnlAuthCallNum6.ResumeLayout(false);
            this.pnlAuthCallNum6.PerformLayout();
            this.pnlAuthCallNum5.ResumeLayout(false);
            this.pnlAuthCallNum5.PerformLayout();
            this.pnlAuthCallNum4.ResumeLayout(false);
            this.pnlAuthCallNum4.PerformLayout();
            this.pnlAuthCallNum3.ResumeLayout(false);
            this.pnlAuthCallNum3.PerformLayout();
            this.pnlAuthCallNum2.ResumeLayout(false);
            this.pnlAuthCallNum2.PerformLayout();
            this.pnlAuthCallNum1.ResumeLayout(false);
            this.pnlAuthCallNum1.PerformLayout();
            this.pnlAuthCallNumDigits.ResumeLayout(false);
            this.pnlAuthCallNumDigits.PerformLayout();
            this.tclRemocon.ResumeLayout(false);
            this.tabPageMode.ResumeLayout(false);
            this.gbCommon.ResumeLayout(false);
            this.pnlRemoconMethod.ResumeLayout(false);
            this.pnlRemoconMethod.PerformLayout();
            this.pnlRemoconStopMethod.ResumeLayout(false);
            this.pnlRemoconStopMethod.PerformLayout();
            this.gbShortMode.ResumeLayout(false);
            this.gbShortMode.PerformLayout();
            this.pnlUseNoticeStop.ResumeLayout(false);
            this.pnlUseNoticeStop.PerformLayout();
            this.pnlRemoconMode.ResumeLayout(false);
            this.pnlRemoconMode.PerformLayout();
            this.tabPageAuth.ResumeLayout(false);
            this.pnlDoAuth.ResumeLayout(false);
            this.pnlDoAuth.PerformLayout();
            this.tabPageLine.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnWebSet;
        private System.Windows.Forms.Button btnOthrer;
        private System.Windows.Forms.Button btnNoticeSet;
        private System.Windows.Forms.Button btnCommonSet;
        private System.Windows.Forms.Button btnMailSet;
        private System.Windows.Forms.Button btnLineSet;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnRemote;
        private System.Windows.Forms.Panel pnlLineType;
        private Common.Controls.CNumericUpDown nudBellCount;
        private System.Windows.Forms.Label lblBellCount;
        private System.Windows.Forms.Label lblBellCountUnit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.CheckBox chbRemoconUse;
        private System.Windows.Forms.Label lblLineType;
        private System.Windows.Forms.Label lblLineDisconnectAlarm;
        private System.Windows.Forms.GroupBox gbParallelPhone;
        private System.Windows.Forms.Label lblDialActiveGuardEnable;
        private System.Windows.Forms.ComboBox cbxParallelPhoneDetectDelayMs;
        private System.Windows.Forms.Label lblParallelPhoneDetectDelayMs;
        private System.Windows.Forms.Label lblParallelPhoneDetect;
        private System.Windows.Forms.GroupBox gbBell;
        private System.Windows.Forms.ComboBox cbxBellNoneMs;
        private System.Windows.Forms.Label lblBellNoneMs;
        private System.Windows.Forms.ComboBox cbxBellOffMs;
        private System.Windows.Forms.ComboBox cbxBellOnMs;
        private System.Windows.Forms.Label lblBellOffMs;
        private System.Windows.Forms.Label lblBellOnMs;
        private System.Windows.Forms.GroupBox gbBusyToneJudgeCount;
        private System.Windows.Forms.ComboBox cbxBusyToneJudgeCount;
        private System.Windows.Forms.Label lblBusyToneJudgeCount;
        private Common.Controls.UCRadioCheckBox rcbDialActiveGuardEnable;
        private Common.Controls.UCRadioCheckBox rcbParallelPhoneDetect;
        private System.Windows.Forms.ComboBox cbxLineType;
        private System.Windows.Forms.Label lblBusyToneJudgeCountUnit;
        private System.Windows.Forms.Label lblBellOnMsUnit;
        private System.Windows.Forms.Label lblBellOffMsUnit;
        private System.Windows.Forms.Label lblBellNoneMsUnit;
        private System.Windows.Forms.Label lblParallelPhoneDetectDelayMsUnit;
        private System.Windows.Forms.Panel pnlBellCount;
        private System.Windows.Forms.Panel pnlDialActiveGuardEnable;
        private System.Windows.Forms.Panel pnlParallelPhoneDetectDelayMs;
        private System.Windows.Forms.Panel pnlParallelPhoneDetect;
        private System.Windows.Forms.Panel pnlBusyToneJudgeCount;
        private System.Windows.Forms.Panel pnlBellNoneMs;
        private System.Windows.Forms.Panel pnlBellOnMs;
        private System.Windows.Forms.Panel pnlBellOffMs;
        private System.Windows.Forms.Panel pnlLineDisconnectAlarm;
        private System.Windows.Forms.Panel pnlLineSetting;
        private System.Windows.Forms.TabControl tclRemocon;
        private System.Windows.Forms.TabPage tabPageMode;
        private System.Windows.Forms.TabPage tabPageLine;
        private System.Windows.Forms.Panel pnlRemoconMode;
        private Common.Controls.UCRadioButtonMultiple rdbRemoconMode;
        private System.Windows.Forms.Label lblRemoconMode;
        private System.Windows.Forms.GroupBox gbShortMode;
        private System.Windows.Forms.Panel pnlRemoconMethod;
        private System.Windows.Forms.Label lblRemoconMethod;
        private System.Windows.Forms.Panel pnlRemoconStopMethod;
        private System.Windows.Forms.Label lblRemoconStopMethod;
        private System.Windows.Forms.ComboBox cbxShortRemoconGuidanceNum;
        private System.Windows.Forms.ComboBox cbxShortRemoconOnetouchNum;
        private System.Windows.Forms.Label lblShortRemoconOnetouchNum;
        private Common.Controls.UCRadioButtonMultiple rdbRemoconMethod;
        private Common.Controls.UCRadioButtonMultiple rdbRemoconStopMethod;
        private Common.Controls.RadioButtonItem itmAfter;
        private Common.Controls.RadioButtonItem itmSoon;
        private Common.Controls.RadioButtonItem itmLast4Digits;
        private Common.Controls.RadioButtonItem itmLast8Digits;
        private Common.Controls.RadioButtonItem itmAll;
        private Common.Controls.RadioButtonItem itmNormal;
        private Common.Controls.RadioButtonItem itmShort;
        private System.Windows.Forms.TabPage tabPageAuth;
        private System.Windows.Forms.GroupBox gbAuthCallNum;
        private System.Windows.Forms.Panel pnlAuthCallNum10;
        private Common.Controls.CDigitTextBox txtAuthCallNum10;
        private System.Windows.Forms.Label lblAuthCallNum10;
        private System.Windows.Forms.Panel pnlAuthCallNum9;
        private Common.Controls.CDigitTextBox txtAuthCallNum9;
        private System.Windows.Forms.Label lblAuthCallNum9;
        private System.Windows.Forms.Panel pnlAuthCallNum8;
        private Common.Controls.CDigitTextBox txtAuthCallNum8;
        private System.Windows.Forms.Label lblAuthCallNum8;
        private System.Windows.Forms.Panel pnlAuthCallNum7;
        private Common.Controls.CDigitTextBox txtAuthCallNum7;
        private System.Windows.Forms.Label lblAuthCallNum7;
        private System.Windows.Forms.Panel pnlAuthCallNum6;
        private Common.Controls.CDigitTextBox txtAuthCallNum6;
        private System.Windows.Forms.Label lblAuthCallNum6;
        private System.Windows.Forms.Panel pnlAuthCallNum5;
        private Common.Controls.CDigitTextBox txtAuthCallNum5;
        private System.Windows.Forms.Label lblAuthCallNum5;
        private System.Windows.Forms.Panel pnlAuthCallNum4;
        private Common.Controls.CDigitTextBox txtAuthCallNum4;
        private System.Windows.Forms.Label lblAuthCallNum4;
        private System.Windows.Forms.Panel pnlAuthCallNum3;
        private Common.Controls.CDigitTextBox txtAuthCallNum3;
        private System.Windows.Forms.Label lblAuthCallNum3;
        private System.Windows.Forms.Panel pnlAuthCallNum2;
        private Common.Controls.CDigitTextBox txtAuthCallNum2;
        private System.Windows.Forms.Label lblAuthCallNum2;
        private System.Windows.Forms.Panel pnlAuthCallNum1;
        private Common.Controls.CDigitTextBox txtAuthCallNum1;
        private System.Windows.Forms.Label lblAuthCallNum1;
        private System.Windows.Forms.GroupBox gbRemoconId;
        private System.Windows.Forms.Panel pnlRemocon10;
        private Common.Controls.CStandardTextBox txtRemoconName10;
        private Common.Controls.CDigitTextBox txtRemoconId10;
        private System.Windows.Forms.Label lblRemoconId10;
        private System.Windows.Forms.Panel pnlRemocon9;
        private Common.Controls.CStandardTextBox txtRemoconName9;
        private Common.Controls.CDigitTextBox txtRemoconId9;
        private System.Windows.Forms.Label lblRemoconId9;
        private System.Windows.Forms.Panel pnlRemocon8;
        private Common.Controls.CStandardTextBox txtRemoconName8;
        private Common.Controls.CDigitTextBox txtRemoconId8;
        private System.Windows.Forms.Label lblRemoconId8;
        private System.Windows.Forms.Panel pnlRemocon7;
        private Common.Controls.CStandardTextBox txtRemoconName7;
        private Common.Controls.CDigitTextBox txtRemoconId7;
        private System.Windows.Forms.Label lblRemoconId7;
        private System.Windows.Forms.Panel pnlRemocon6;
        private Common.Controls.CStandardTextBox txtRemoconName6;
        private Common.Controls.CDigitTextBox txtRemoconId6;
        private System.Windows.Forms.Label lblRemoconId6;
        private System.Windows.Forms.Panel pnlRemocon5;
        private Common.Controls.CStandardTextBox txtRemoconName5;
        private Common.Controls.CDigitTextBox txtRemoconId5;
        private System.Windows.Forms.Label lblRemoconId5;
        private System.Windows.Forms.Panel pnlRemocon4;
        private Common.Controls.CStandardTextBox txtRemoconName4;
        private Common.Controls.CDigitTextBox txtRemoconId4;
        private System.Windows.Forms.Label lblRemoconId4;
        private System.Windows.Forms.Panel pnlRemocon3;
        private Common.Controls.CStandardTextBox txtRemoconName3;
        private Common.Controls.CDigitTextBox txtRemoconId3;
        private System.Windows.Forms.Label lblRemoconId3;
        private System.Windows.Forms.Panel pnlRemocon2;
        private Common.Controls.CStandardTextBox txtRemoconName2;
        private Common.Controls.CDigitTextBox txtRemoconId2;
        private System.Windows.Forms.Label lblRemoconId2;
        private System.Windows.Forms.Panel pnlRemocon1;
        private Common.Controls.CStandardTextBox txtRemoconName1;
        private Common.Controls.CDigitTextBox txtRemoconId1;
        private System.Windows.Forms.Label lblRemoconId1;
        private System.Windows.Forms.Panel pnlAuthCallNumDigits;
        private Common.Controls.UCRadioButtonMultiple rdbAuthCallNumDigits;
        private System.Windows.Forms.Label lblAuthCallNumDigits;
        private System.Windows.Forms.Label lblShortRemoconGuidanceNum;
        private System.Windows.Forms.Panel pnlDoAuth;
        private Common.Controls.UCRadioButtonMultiple rdbDoAuth;
        private Common.Controls.RadioButtonItem itmNoAuth;
        private Common.Controls.RadioButtonItem itmRemoconId;
        private System.Windows.Forms.Label lblDoAuth;
        private Common.Controls.RadioButtonItem itmOneTouch;
        private Common.Controls.RadioButtonItem itmOneTouchRec;
        private Common.Controls.RadioButtonItem itmSelect;
        private System.Windows.Forms.GroupBox gbSonota;
        private System.Windows.Forms.GroupBox gbLine;
        private System.Windows.Forms.Panel pnlUseNoticeStop;
        private Common.Controls.UCRadioButtonMultiple rdbUseNoticeStop;
        private Common.Controls.RadioButtonItem itmStop;
        private Common.Controls.RadioButtonItem itmDontStop;
        private System.Windows.Forms.Label lblUseNoticeStop;
        private System.Windows.Forms.GroupBox gbCommon;
        private Common.Controls.UCRadioCheckBox rcbLineDisconnectAlarm;
        private System.Windows.Forms.Label lblRemoconName;
        private System.Windows.Forms.Label lblRemoconId;
	}
}
