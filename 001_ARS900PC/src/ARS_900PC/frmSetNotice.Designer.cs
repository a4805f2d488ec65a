namespace ARS_900PC
{
    partial class frmSetNotice
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbIdCheckMsg = new System.Windows.Forms.GroupBox();
            this.chbIdCheckMsgUse = new System.Windows.Forms.CheckBox();
            this.lblIdCheckMsgCount = new System.Windows.Forms.Label();
            this.nudIdCheckMsgCount = new Common.Controls.CNumericUpDown();
            this.lblIdCheckMsgCountUnit = new System.Windows.Forms.Label();
            this.lblIdCheckMsgPauseTime = new System.Windows.Forms.Label();
            this.nudIdCheckMsgPauseTime = new Common.Controls.CNumericUpDown();
            this.lblIdCheckMsgPauseTimeUnit = new System.Windows.Forms.Label();
            this.gbIdType = new System.Windows.Forms.GroupBox();
            this.chbIdTypeCommon = new System.Windows.Forms.CheckBox();
            this.lblIdTypeNum = new System.Windows.Forms.Label();
            this.txtIdTypeNum = new Common.Controls.CDigitTextBox();
            this.gbInfoMsg = new System.Windows.Forms.GroupBox();
            this.lblInfoMsgCount = new System.Windows.Forms.Label();
            this.nudInfoMsgCount = new Common.Controls.CNumericUpDown();
            this.lblInfoMsgCountUnit = new System.Windows.Forms.Label();
            this.lblInfoMsgPauseTime = new System.Windows.Forms.Label();
            this.nudInfoMsgPauseTime = new Common.Controls.CNumericUpDown();
            this.lblInfoMsgPauseTimeUnit = new System.Windows.Forms.Label();
            this.gbRetry = new System.Windows.Forms.GroupBox();
            this.chbRetryBusy = new System.Windows.Forms.CheckBox();
            this.chbRetryAdsence = new System.Windows.Forms.CheckBox();
            this.chbRetryUnknown = new System.Windows.Forms.CheckBox();
            this.chbRetryTk = new System.Windows.Forms.CheckBox();
            this.lblRetryCount = new System.Windows.Forms.Label();
            this.nudRetryCount = new Common.Controls.CNumericUpDown();
            this.lblRetryCountUnit = new System.Windows.Forms.Label();
            this.lblRetryInterval = new System.Windows.Forms.Label();
            this.nudRetryInterval = new Common.Controls.CNumericUpDown();
            this.lblRetryIntervalUnit = new System.Windows.Forms.Label();
            this.gbMemberLimit = new System.Windows.Forms.GroupBox();
            this.chbMemberLimit = new System.Windows.Forms.CheckBox();
            this.gbTimeStamp = new System.Windows.Forms.GroupBox();
            this.chbTimeStamp = new System.Windows.Forms.CheckBox();
            this.gbOneTouch = new System.Windows.Forms.GroupBox();
            this.lblOneTouchIdCheckMsg = new System.Windows.Forms.Label();
            this.cbxOneTouchIdCheckMsg = new System.Windows.Forms.ComboBox();
            this.lblOneTouchMailData = new System.Windows.Forms.Label();
            this.cbxOneTouchMailData = new System.Windows.Forms.ComboBox();
            this.lblOneTouchAddType = new System.Windows.Forms.Label();
            this.rcbOneTouchAddType = new Common.Controls.UCRadioCheckBox();
            this.gbIdCheckMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdCheckMsgCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdCheckMsgPauseTime)).BeginInit();
            this.gbIdType.SuspendLayout();
            this.gbInfoMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInfoMsgCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInfoMsgPauseTime)).BeginInit();
            this.gbRetry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRetryCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRetryInterval)).BeginInit();
            this.gbMemberLimit.SuspendLayout();
            this.gbTimeStamp.SuspendLayout();
            this.gbOneTouch.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbIdCheckMsg
            // 
            this.gbIdCheckMsg.Controls.Add(this.chbIdCheckMsgUse);
            this.gbIdCheckMsg.Controls.Add(this.lblIdCheckMsgCount);
            this.gbIdCheckMsg.Controls.Add(this.nudIdCheckMsgCount);
            this.gbIdCheckMsg.Controls.Add(this.lblIdCheckMsgCountUnit);
            this.gbIdCheckMsg.Controls.Add(this.lblIdCheckMsgPauseTime);
            this.gbIdCheckMsg.Controls.Add(this.nudIdCheckMsgPauseTime);
            this.gbIdCheckMsg.Controls.Add(this.lblIdCheckMsgPauseTimeUnit);
            this.gbIdCheckMsg.Location = new System.Drawing.Point(50, 60);
            this.gbIdCheckMsg.Name = "gbIdCheckMsg";
            this.gbIdCheckMsg.Size = new System.Drawing.Size(440, 85);
            this.gbIdCheckMsg.TabIndex = 0;
            this.gbIdCheckMsg.TabStop = false;
            this.gbIdCheckMsg.Text = "本人確認メッセージ";
            // 
            // chbIdCheckMsgUse
            // 
            this.chbIdCheckMsgUse.AutoSize = true;
            this.chbIdCheckMsgUse.Location = new System.Drawing.Point(20, 22);
            this.chbIdCheckMsgUse.Name = "chbIdCheckMsgUse";
            this.chbIdCheckMsgUse.TabIndex = 0;
            this.chbIdCheckMsgUse.Text = "本人確認メッセージを使用する";
            this.chbIdCheckMsgUse.UseVisualStyleBackColor = true;
            this.chbIdCheckMsgUse.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblIdCheckMsgCount
            // 
            this.lblIdCheckMsgCount.AutoSize = true;
            this.lblIdCheckMsgCount.Location = new System.Drawing.Point(38, 52);
            this.lblIdCheckMsgCount.Name = "lblIdCheckMsgCount";
            this.lblIdCheckMsgCount.TabIndex = 1;
            this.lblIdCheckMsgCount.Text = "送出回数";
            // 
            // nudIdCheckMsgCount
            // 
            this.nudIdCheckMsgCount.ValueWrap = false;
            this.nudIdCheckMsgCount.Location = new System.Drawing.Point(150, 49);
            this.nudIdCheckMsgCount.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nudIdCheckMsgCount.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudIdCheckMsgCount.Name = "nudIdCheckMsgCount";
            this.nudIdCheckMsgCount.Size = new System.Drawing.Size(60, 19);
            this.nudIdCheckMsgCount.TabIndex = 2;
            this.nudIdCheckMsgCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudIdCheckMsgCount.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // lblIdCheckMsgCountUnit
            // 
            this.lblIdCheckMsgCountUnit.AutoSize = true;
            this.lblIdCheckMsgCountUnit.Location = new System.Drawing.Point(216, 52);
            this.lblIdCheckMsgCountUnit.Name = "lblIdCheckMsgCountUnit";
            this.lblIdCheckMsgCountUnit.TabIndex = 3;
            this.lblIdCheckMsgCountUnit.Text = "回";
            // 
            // lblIdCheckMsgPauseTime
            // 
            this.lblIdCheckMsgPauseTime.AutoSize = true;
            this.lblIdCheckMsgPauseTime.Location = new System.Drawing.Point(250, 52);
            this.lblIdCheckMsgPauseTime.Name = "lblIdCheckMsgPauseTime";
            this.lblIdCheckMsgPauseTime.TabIndex = 4;
            this.lblIdCheckMsgPauseTime.Text = "ポーズ時間";
            // 
            // nudIdCheckMsgPauseTime
            // 
            this.nudIdCheckMsgPauseTime.ValueWrap = false;
            this.nudIdCheckMsgPauseTime.Location = new System.Drawing.Point(330, 49);
            this.nudIdCheckMsgPauseTime.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nudIdCheckMsgPauseTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudIdCheckMsgPauseTime.Name = "nudIdCheckMsgPauseTime";
            this.nudIdCheckMsgPauseTime.Size = new System.Drawing.Size(60, 19);
            this.nudIdCheckMsgPauseTime.TabIndex = 5;
            this.nudIdCheckMsgPauseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudIdCheckMsgPauseTime.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // lblIdCheckMsgPauseTimeUnit
            // 
            this.lblIdCheckMsgPauseTimeUnit.AutoSize = true;
            this.lblIdCheckMsgPauseTimeUnit.Location = new System.Drawing.Point(396, 52);
            this.lblIdCheckMsgPauseTimeUnit.Name = "lblIdCheckMsgPauseTimeUnit";
            this.lblIdCheckMsgPauseTimeUnit.TabIndex = 6;
            this.lblIdCheckMsgPauseTimeUnit.Text = "秒";
            // 
            // gbIdType
            // 
            this.gbIdType.Controls.Add(this.chbIdTypeCommon);
            this.gbIdType.Controls.Add(this.lblIdTypeNum);
            this.gbIdType.Controls.Add(this.txtIdTypeNum);
            this.gbIdType.Location = new System.Drawing.Point(50, 155);
            this.gbIdType.Name = "gbIdType";
            this.gbIdType.Size = new System.Drawing.Size(440, 60);
            this.gbIdType.TabIndex = 1;
            this.gbIdType.TabStop = false;
            this.gbIdType.Text = "ID種別";
            // 
            // chbIdTypeCommon
            // 
            this.chbIdTypeCommon.AutoSize = true;
            this.chbIdTypeCommon.Location = new System.Drawing.Point(20, 25);
            this.chbIdTypeCommon.Name = "chbIdTypeCommon";
            this.chbIdTypeCommon.TabIndex = 0;
            this.chbIdTypeCommon.Text = "ID種別を使用する";
            this.chbIdTypeCommon.UseVisualStyleBackColor = true;
            this.chbIdTypeCommon.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblIdTypeNum
            // 
            this.lblIdTypeNum.AutoSize = true;
            this.lblIdTypeNum.Location = new System.Drawing.Point(200, 26);
            this.lblIdTypeNum.Name = "lblIdTypeNum";
            this.lblIdTypeNum.TabIndex = 1;
            this.lblIdTypeNum.Text = "ID番号";
            // 
            // txtIdTypeNum
            // 
            this.txtIdTypeNum.Location = new System.Drawing.Point(260, 23);
            this.txtIdTypeNum.MaxLength = 9;
            this.txtIdTypeNum.Name = "txtIdTypeNum";
            this.txtIdTypeNum.Size = new System.Drawing.Size(100, 19);
            this.txtIdTypeNum.TabIndex = 2;
            // 
            // gbInfoMsg
            // 
            this.gbInfoMsg.Controls.Add(this.lblInfoMsgCount);
            this.gbInfoMsg.Controls.Add(this.nudInfoMsgCount);
            this.gbInfoMsg.Controls.Add(this.lblInfoMsgCountUnit);
            this.gbInfoMsg.Controls.Add(this.lblInfoMsgPauseTime);
            this.gbInfoMsg.Controls.Add(this.nudInfoMsgPauseTime);
            this.gbInfoMsg.Controls.Add(this.lblInfoMsgPauseTimeUnit);
            this.gbInfoMsg.Location = new System.Drawing.Point(50, 225);
            this.gbInfoMsg.Name = "gbInfoMsg";
            this.gbInfoMsg.Size = new System.Drawing.Size(440, 60);
            this.gbInfoMsg.TabIndex = 2;
            this.gbInfoMsg.TabStop = false;
            this.gbInfoMsg.Text = "情報メッセージ";
            // 
            // lblInfoMsgCount
            // 
            this.lblInfoMsgCount.AutoSize = true;
            this.lblInfoMsgCount.Location = new System.Drawing.Point(38, 27);
            this.lblInfoMsgCount.Name = "lblInfoMsgCount";
            this.lblInfoMsgCount.TabIndex = 0;
            this.lblInfoMsgCount.Text = "送出回数";
            // 
            // nudInfoMsgCount
            // 
            this.nudInfoMsgCount.ValueWrap = false;
            this.nudInfoMsgCount.Location = new System.Drawing.Point(150, 24);
            this.nudInfoMsgCount.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nudInfoMsgCount.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudInfoMsgCount.Name = "nudInfoMsgCount";
            this.nudInfoMsgCount.Size = new System.Drawing.Size(60, 19);
            this.nudInfoMsgCount.TabIndex = 1;
            this.nudInfoMsgCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudInfoMsgCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblInfoMsgCountUnit
            // 
            this.lblInfoMsgCountUnit.AutoSize = true;
            this.lblInfoMsgCountUnit.Location = new System.Drawing.Point(216, 27);
            this.lblInfoMsgCountUnit.Name = "lblInfoMsgCountUnit";
            this.lblInfoMsgCountUnit.TabIndex = 2;
            this.lblInfoMsgCountUnit.Text = "回";
            // 
            // lblInfoMsgPauseTime
            // 
            this.lblInfoMsgPauseTime.AutoSize = true;
            this.lblInfoMsgPauseTime.Location = new System.Drawing.Point(250, 27);
            this.lblInfoMsgPauseTime.Name = "lblInfoMsgPauseTime";
            this.lblInfoMsgPauseTime.TabIndex = 3;
            this.lblInfoMsgPauseTime.Text = "ポーズ時間";
            // 
            // nudInfoMsgPauseTime
            // 
            this.nudInfoMsgPauseTime.ValueWrap = false;
            this.nudInfoMsgPauseTime.Location = new System.Drawing.Point(330, 24);
            this.nudInfoMsgPauseTime.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nudInfoMsgPauseTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudInfoMsgPauseTime.Name = "nudInfoMsgPauseTime";
            this.nudInfoMsgPauseTime.Size = new System.Drawing.Size(60, 19);
            this.nudInfoMsgPauseTime.TabIndex = 4;
            this.nudInfoMsgPauseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudInfoMsgPauseTime.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // lblInfoMsgPauseTimeUnit
            // 
            this.lblInfoMsgPauseTimeUnit.AutoSize = true;
            this.lblInfoMsgPauseTimeUnit.Location = new System.Drawing.Point(396, 27);
            this.lblInfoMsgPauseTimeUnit.Name = "lblInfoMsgPauseTimeUnit";
            this.lblInfoMsgPauseTimeUnit.TabIndex = 5;
            this.lblInfoMsgPauseTimeUnit.Text = "秒";
            // 
            // gbRetry
            // 
            this.gbRetry.Controls.Add(this.chbRetryBusy);
            this.gbRetry.Controls.Add(this.chbRetryAdsence);
            this.gbRetry.Controls.Add(this.chbRetryUnknown);
            this.gbRetry.Controls.Add(this.chbRetryTk);
            this.gbRetry.Controls.Add(this.lblRetryCount);
            this.gbRetry.Controls.Add(this.nudRetryCount);
            this.gbRetry.Controls.Add(this.lblRetryCountUnit);
            this.gbRetry.Controls.Add(this.lblRetryInterval);
            this.gbRetry.Controls.Add(this.nudRetryInterval);
            this.gbRetry.Controls.Add(this.lblRetryIntervalUnit);
            this.gbRetry.Location = new System.Drawing.Point(50, 295);
            this.gbRetry.Name = "gbRetry";
            this.gbRetry.Size = new System.Drawing.Size(440, 115);
            this.gbRetry.TabIndex = 3;
            this.gbRetry.TabStop = false;
            this.gbRetry.Text = "再通知";
            // 
            // chbRetryBusy
            // 
            this.chbRetryBusy.AutoSize = true;
            this.chbRetryBusy.Location = new System.Drawing.Point(20, 25);
            this.chbRetryBusy.Name = "chbRetryBusy";
            this.chbRetryBusy.TabIndex = 0;
            this.chbRetryBusy.Text = "話中";
            this.chbRetryBusy.UseVisualStyleBackColor = true;
            this.chbRetryBusy.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // chbRetryAdsence
            // 
            this.chbRetryAdsence.AutoSize = true;
            this.chbRetryAdsence.Location = new System.Drawing.Point(110, 25);
            this.chbRetryAdsence.Name = "chbRetryAdsence";
            this.chbRetryAdsence.TabIndex = 1;
            this.chbRetryAdsence.Text = "留守";
            this.chbRetryAdsence.UseVisualStyleBackColor = true;
            this.chbRetryAdsence.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // chbRetryUnknown
            // 
            this.chbRetryUnknown.AutoSize = true;
            this.chbRetryUnknown.Location = new System.Drawing.Point(200, 25);
            this.chbRetryUnknown.Name = "chbRetryUnknown";
            this.chbRetryUnknown.TabIndex = 2;
            this.chbRetryUnknown.Text = "不明";
            this.chbRetryUnknown.UseVisualStyleBackColor = true;
            this.chbRetryUnknown.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // chbRetryTk
            // 
            this.chbRetryTk.AutoSize = true;
            this.chbRetryTk.Location = new System.Drawing.Point(290, 25);
            this.chbRetryTk.Name = "chbRetryTk";
            this.chbRetryTk.TabIndex = 3;
            this.chbRetryTk.Text = "トーキ";
            this.chbRetryTk.UseVisualStyleBackColor = true;
            this.chbRetryTk.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblRetryCount
            // 
            this.lblRetryCount.AutoSize = true;
            this.lblRetryCount.Location = new System.Drawing.Point(38, 57);
            this.lblRetryCount.Name = "lblRetryCount";
            this.lblRetryCount.TabIndex = 4;
            this.lblRetryCount.Text = "回数";
            // 
            // nudRetryCount
            // 
            this.nudRetryCount.ValueWrap = false;
            this.nudRetryCount.Location = new System.Drawing.Point(150, 54);
            this.nudRetryCount.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nudRetryCount.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudRetryCount.Name = "nudRetryCount";
            this.nudRetryCount.Size = new System.Drawing.Size(60, 19);
            this.nudRetryCount.TabIndex = 5;
            this.nudRetryCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudRetryCount.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lblRetryCountUnit
            // 
            this.lblRetryCountUnit.AutoSize = true;
            this.lblRetryCountUnit.Location = new System.Drawing.Point(216, 57);
            this.lblRetryCountUnit.Name = "lblRetryCountUnit";
            this.lblRetryCountUnit.TabIndex = 6;
            this.lblRetryCountUnit.Text = "回";
            // 
            // lblRetryInterval
            // 
            this.lblRetryInterval.AutoSize = true;
            this.lblRetryInterval.Location = new System.Drawing.Point(38, 87);
            this.lblRetryInterval.Name = "lblRetryInterval";
            this.lblRetryInterval.TabIndex = 7;
            this.lblRetryInterval.Text = "間隔";
            // 
            // nudRetryInterval
            // 
            this.nudRetryInterval.ValueWrap = false;
            this.nudRetryInterval.Location = new System.Drawing.Point(150, 84);
            this.nudRetryInterval.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudRetryInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRetryInterval.Name = "nudRetryInterval";
            this.nudRetryInterval.Size = new System.Drawing.Size(60, 19);
            this.nudRetryInterval.TabIndex = 8;
            this.nudRetryInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudRetryInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // lblRetryIntervalUnit
            // 
            this.lblRetryIntervalUnit.AutoSize = true;
            this.lblRetryIntervalUnit.Location = new System.Drawing.Point(216, 87);
            this.lblRetryIntervalUnit.Name = "lblRetryIntervalUnit";
            this.lblRetryIntervalUnit.TabIndex = 9;
            this.lblRetryIntervalUnit.Text = "分";
            // 
            // gbMemberLimit
            // 
            this.gbMemberLimit.Controls.Add(this.chbMemberLimit);
            this.gbMemberLimit.Location = new System.Drawing.Point(520, 60);
            this.gbMemberLimit.Name = "gbMemberLimit";
            this.gbMemberLimit.Size = new System.Drawing.Size(440, 60);
            this.gbMemberLimit.TabIndex = 4;
            this.gbMemberLimit.TabStop = false;
            this.gbMemberLimit.Text = "人数制限";
            // 
            // chbMemberLimit
            // 
            this.chbMemberLimit.AutoSize = true;
            this.chbMemberLimit.Location = new System.Drawing.Point(20, 25);
            this.chbMemberLimit.Name = "chbMemberLimit";
            this.chbMemberLimit.TabIndex = 0;
            this.chbMemberLimit.Text = "人数制限する";
            this.chbMemberLimit.UseVisualStyleBackColor = true;
            // 
            // gbTimeStamp
            // 
            this.gbTimeStamp.Controls.Add(this.chbTimeStamp);
            this.gbTimeStamp.Location = new System.Drawing.Point(520, 130);
            this.gbTimeStamp.Name = "gbTimeStamp";
            this.gbTimeStamp.Size = new System.Drawing.Size(440, 60);
            this.gbTimeStamp.TabIndex = 5;
            this.gbTimeStamp.TabStop = false;
            this.gbTimeStamp.Text = "タイムスタンプ";
            // 
            // chbTimeStamp
            // 
            this.chbTimeStamp.AutoSize = true;
            this.chbTimeStamp.Location = new System.Drawing.Point(20, 25);
            this.chbTimeStamp.Name = "chbTimeStamp";
            this.chbTimeStamp.TabIndex = 0;
            this.chbTimeStamp.Text = "タイムスタンプを使用する";
            this.chbTimeStamp.UseVisualStyleBackColor = true;
            // 
            // gbOneTouch
            // 
            this.gbOneTouch.Controls.Add(this.lblOneTouchIdCheckMsg);
            this.gbOneTouch.Controls.Add(this.cbxOneTouchIdCheckMsg);
            this.gbOneTouch.Controls.Add(this.lblOneTouchMailData);
            this.gbOneTouch.Controls.Add(this.cbxOneTouchMailData);
            this.gbOneTouch.Controls.Add(this.lblOneTouchAddType);
            this.gbOneTouch.Controls.Add(this.rcbOneTouchAddType);
            this.gbOneTouch.Location = new System.Drawing.Point(520, 200);
            this.gbOneTouch.Name = "gbOneTouch";
            this.gbOneTouch.Size = new System.Drawing.Size(440, 125);
            this.gbOneTouch.TabIndex = 6;
            this.gbOneTouch.TabStop = false;
            this.gbOneTouch.Text = "ワンタッチ録音通知（ARS-900 OSB/リモコン）";
            // 
            // lblOneTouchIdCheckMsg
            // 
            this.lblOneTouchIdCheckMsg.AutoSize = true;
            this.lblOneTouchIdCheckMsg.Location = new System.Drawing.Point(20, 27);
            this.lblOneTouchIdCheckMsg.Name = "lblOneTouchIdCheckMsg";
            this.lblOneTouchIdCheckMsg.TabIndex = 0;
            this.lblOneTouchIdCheckMsg.Text = "本人確認メッセージ";
            // 
            // cbxOneTouchIdCheckMsg
            // 
            this.cbxOneTouchIdCheckMsg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOneTouchIdCheckMsg.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxOneTouchIdCheckMsg.FormattingEnabled = true;
            this.cbxOneTouchIdCheckMsg.Location = new System.Drawing.Point(150, 24);
            this.cbxOneTouchIdCheckMsg.Name = "cbxOneTouchIdCheckMsg";
            this.cbxOneTouchIdCheckMsg.Size = new System.Drawing.Size(260, 20);
            this.cbxOneTouchIdCheckMsg.TabIndex = 1;
            this.cbxOneTouchIdCheckMsg.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CbxTabMessage_DrawItem_Bace);
            // 
            // lblOneTouchMailData
            // 
            this.lblOneTouchMailData.AutoSize = true;
            this.lblOneTouchMailData.Location = new System.Drawing.Point(20, 57);
            this.lblOneTouchMailData.Name = "lblOneTouchMailData";
            this.lblOneTouchMailData.TabIndex = 2;
            this.lblOneTouchMailData.Text = "メールデータ";
            // 
            // cbxOneTouchMailData
            // 
            this.cbxOneTouchMailData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOneTouchMailData.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxOneTouchMailData.FormattingEnabled = true;
            this.cbxOneTouchMailData.Location = new System.Drawing.Point(150, 54);
            this.cbxOneTouchMailData.Name = "cbxOneTouchMailData";
            this.cbxOneTouchMailData.Size = new System.Drawing.Size(260, 20);
            this.cbxOneTouchMailData.TabIndex = 3;
            this.cbxOneTouchMailData.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CbxMailData_DrawItem_Bace);
            // 
            // lblOneTouchAddType
            // 
            this.lblOneTouchAddType.AutoSize = true;
            this.lblOneTouchAddType.Location = new System.Drawing.Point(20, 88);
            this.lblOneTouchAddType.Name = "lblOneTouchAddType";
            this.lblOneTouchAddType.TabIndex = 4;
            this.lblOneTouchAddType.Text = "ワンタッチ追加方式";
            // 
            // rcbOneTouchAddType
            // 
            this.rcbOneTouchAddType.CheckedText = "ボタン別";
            this.rcbOneTouchAddType.CheckedValue = 1;
            this.rcbOneTouchAddType.Location = new System.Drawing.Point(150, 87);
            this.rcbOneTouchAddType.MaximumSize = new System.Drawing.Size(150, 16);
            this.rcbOneTouchAddType.MinimumSize = new System.Drawing.Size(150, 16);
            this.rcbOneTouchAddType.Name = "rcbOneTouchAddType";
            this.rcbOneTouchAddType.Size = new System.Drawing.Size(150, 16);
            this.rcbOneTouchAddType.TabIndex = 5;
            this.rcbOneTouchAddType.UncheckedText = "追加式";
            this.rcbOneTouchAddType.UncheckedValue = 0;
            // 
            // frmSetNotice
            // 
            this.Controls.Add(this.gbIdCheckMsg);
            this.Controls.Add(this.gbIdType);
            this.Controls.Add(this.gbInfoMsg);
            this.Controls.Add(this.gbRetry);
            this.Controls.Add(this.gbMemberLimit);
            this.Controls.Add(this.gbTimeStamp);
            this.Controls.Add(this.gbOneTouch);
            this.Name = "frmSetNotice";
            this.Text = "通知設定";
            this.gbIdCheckMsg.ResumeLayout(false);
            this.gbIdCheckMsg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdCheckMsgCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdCheckMsgPauseTime)).EndInit();
            this.gbIdType.ResumeLayout(false);
            this.gbIdType.PerformLayout();
            this.gbInfoMsg.ResumeLayout(false);
            this.gbInfoMsg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInfoMsgCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInfoMsgPauseTime)).EndInit();
            this.gbRetry.ResumeLayout(false);
            this.gbRetry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRetryCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRetryInterval)).EndInit();
            this.gbMemberLimit.ResumeLayout(false);
            this.gbMemberLimit.PerformLayout();
            this.gbTimeStamp.ResumeLayout(false);
            this.gbTimeStamp.PerformLayout();
            this.gbOneTouch.ResumeLayout(false);
            this.gbOneTouch.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbIdCheckMsg;
        private System.Windows.Forms.CheckBox chbIdCheckMsgUse;
        private System.Windows.Forms.Label lblIdCheckMsgCount;
        private Common.Controls.CNumericUpDown nudIdCheckMsgCount;
        private System.Windows.Forms.Label lblIdCheckMsgCountUnit;
        private System.Windows.Forms.Label lblIdCheckMsgPauseTime;
        private Common.Controls.CNumericUpDown nudIdCheckMsgPauseTime;
        private System.Windows.Forms.Label lblIdCheckMsgPauseTimeUnit;
        private System.Windows.Forms.GroupBox gbIdType;
        private System.Windows.Forms.CheckBox chbIdTypeCommon;
        private System.Windows.Forms.Label lblIdTypeNum;
        private Common.Controls.CDigitTextBox txtIdTypeNum;
        private System.Windows.Forms.GroupBox gbInfoMsg;
        private System.Windows.Forms.Label lblInfoMsgCount;
        private Common.Controls.CNumericUpDown nudInfoMsgCount;
        private System.Windows.Forms.Label lblInfoMsgCountUnit;
        private System.Windows.Forms.Label lblInfoMsgPauseTime;
        private Common.Controls.CNumericUpDown nudInfoMsgPauseTime;
        private System.Windows.Forms.Label lblInfoMsgPauseTimeUnit;
        private System.Windows.Forms.GroupBox gbRetry;
        private System.Windows.Forms.CheckBox chbRetryBusy;
        private System.Windows.Forms.CheckBox chbRetryAdsence;
        private System.Windows.Forms.CheckBox chbRetryUnknown;
        private System.Windows.Forms.CheckBox chbRetryTk;
        private System.Windows.Forms.Label lblRetryCount;
        private Common.Controls.CNumericUpDown nudRetryCount;
        private System.Windows.Forms.Label lblRetryCountUnit;
        private System.Windows.Forms.Label lblRetryInterval;
        private Common.Controls.CNumericUpDown nudRetryInterval;
        private System.Windows.Forms.Label lblRetryIntervalUnit;
        private System.Windows.Forms.GroupBox gbMemberLimit;
        private System.Windows.Forms.CheckBox chbMemberLimit;
        private System.Windows.Forms.GroupBox gbTimeStamp;
        private System.Windows.Forms.CheckBox chbTimeStamp;
        private System.Windows.Forms.GroupBox gbOneTouch;
        private System.Windows.Forms.Label lblOneTouchIdCheckMsg;
        private System.Windows.Forms.ComboBox cbxOneTouchIdCheckMsg;
        private System.Windows.Forms.Label lblOneTouchMailData;
        private System.Windows.Forms.ComboBox cbxOneTouchMailData;
        private System.Windows.Forms.Label lblOneTouchAddType;
        private Common.Controls.UCRadioCheckBox rcbOneTouchAddType;
    }
}
