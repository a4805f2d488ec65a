namespace ARS_900PC
{
    partial class frmSetCommon
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbAnsInput = new System.Windows.Forms.GroupBox();
            this.chbAnsUse = new System.Windows.Forms.CheckBox();
            this.lblAnsDigits = new System.Windows.Forms.Label();
            this.rcbAnsDigits = new Common.Controls.UCRadioCheckBox();
            this.lblRepeatDial = new System.Windows.Forms.Label();
            this.txtRepeatDial = new Common.Controls.CPhoneNumTextBox();
            this.gbConfirm = new System.Windows.Forms.GroupBox();
            this.chbAnsCheckUse = new System.Windows.Forms.CheckBox();
            this.chbTimeAnsCheckUse = new System.Windows.Forms.CheckBox();
            this.lblYesDial = new System.Windows.Forms.Label();
            this.txtYesDial = new Common.Controls.CPhoneNumTextBox();
            this.lblNoDial = new System.Windows.Forms.Label();
            this.txtNoDial = new Common.Controls.CPhoneNumTextBox();
            this.gbIdRetry = new System.Windows.Forms.GroupBox();
            this.lblIdRetryCount = new System.Windows.Forms.Label();
            this.nudIdRetryCount = new Common.Controls.CNumericUpDown();
            this.lblIdRetryCountUnit = new System.Windows.Forms.Label();
            this.gbAnswer = new System.Windows.Forms.GroupBox();
            this.lblAnsDialHead = new System.Windows.Forms.Label();
            this.lblAnsNameHead = new System.Windows.Forms.Label();
            this.lblMailAnsHead = new System.Windows.Forms.Label();
            this.lblAns1 = new System.Windows.Forms.Label();
            this.txtAns1Dial = new Common.Controls.CPhoneNumTextBox();
            this.txtAns1AnsName = new System.Windows.Forms.TextBox();
            this.chbAns1Limit = new System.Windows.Forms.CheckBox();
            this.chbAns1TimeAnsUse = new System.Windows.Forms.CheckBox();
            this.txtAns1MailAns = new System.Windows.Forms.TextBox();
            this.lblAns2 = new System.Windows.Forms.Label();
            this.txtAns2Dial = new Common.Controls.CPhoneNumTextBox();
            this.txtAns2AnsName = new System.Windows.Forms.TextBox();
            this.chbAns2Limit = new System.Windows.Forms.CheckBox();
            this.chbAns2TimeAnsUse = new System.Windows.Forms.CheckBox();
            this.txtAns2MailAns = new System.Windows.Forms.TextBox();
            this.lblAns3 = new System.Windows.Forms.Label();
            this.txtAns3Dial = new Common.Controls.CPhoneNumTextBox();
            this.txtAns3AnsName = new System.Windows.Forms.TextBox();
            this.chbAns3Limit = new System.Windows.Forms.CheckBox();
            this.chbAns3TimeAnsUse = new System.Windows.Forms.CheckBox();
            this.txtAns3MailAns = new System.Windows.Forms.TextBox();
            this.lblAns4 = new System.Windows.Forms.Label();
            this.txtAns4Dial = new Common.Controls.CPhoneNumTextBox();
            this.txtAns4AnsName = new System.Windows.Forms.TextBox();
            this.chbAns4Limit = new System.Windows.Forms.CheckBox();
            this.chbAns4TimeAnsUse = new System.Windows.Forms.CheckBox();
            this.txtAns4MailAns = new System.Windows.Forms.TextBox();
            this.gbAnsInput.SuspendLayout();
            this.gbConfirm.SuspendLayout();
            this.gbIdRetry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdRetryCount)).BeginInit();
            this.gbAnswer.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAnsInput
            // 
            this.gbAnsInput.Controls.Add(this.chbAnsUse);
            this.gbAnsInput.Controls.Add(this.lblAnsDigits);
            this.gbAnsInput.Controls.Add(this.rcbAnsDigits);
            this.gbAnsInput.Controls.Add(this.lblRepeatDial);
            this.gbAnsInput.Controls.Add(this.txtRepeatDial);
            this.gbAnsInput.Location = new System.Drawing.Point(50, 60);
            this.gbAnsInput.Name = "gbAnsInput";
            this.gbAnsInput.Size = new System.Drawing.Size(440, 85);
            this.gbAnsInput.TabIndex = 0;
            this.gbAnsInput.TabStop = false;
            this.gbAnsInput.Text = "回答入力";
            // 
            // chbAnsUse
            // 
            this.chbAnsUse.AutoSize = true;
            this.chbAnsUse.Location = new System.Drawing.Point(20, 22);
            this.chbAnsUse.Name = "chbAnsUse";
            this.chbAnsUse.TabIndex = 0;
            this.chbAnsUse.Text = "回答入力を使用する";
            this.chbAnsUse.UseVisualStyleBackColor = true;
            this.chbAnsUse.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblAnsDigits
            // 
            this.lblAnsDigits.AutoSize = true;
            this.lblAnsDigits.Location = new System.Drawing.Point(38, 52);
            this.lblAnsDigits.Name = "lblAnsDigits";
            this.lblAnsDigits.TabIndex = 1;
            this.lblAnsDigits.Text = "入力桁数";
            // 
            // rcbAnsDigits
            // 
            this.rcbAnsDigits.CheckedText = "1桁";
            this.rcbAnsDigits.CheckedValue = 1;
            this.rcbAnsDigits.Location = new System.Drawing.Point(110, 51);
            this.rcbAnsDigits.MaximumSize = new System.Drawing.Size(150, 16);
            this.rcbAnsDigits.MinimumSize = new System.Drawing.Size(150, 16);
            this.rcbAnsDigits.Name = "rcbAnsDigits";
            this.rcbAnsDigits.Size = new System.Drawing.Size(150, 16);
            this.rcbAnsDigits.TabIndex = 2;
            this.rcbAnsDigits.UncheckedText = "2桁";
            this.rcbAnsDigits.UncheckedValue = 0;
            // 
            // lblRepeatDial
            // 
            this.lblRepeatDial.AutoSize = true;
            this.lblRepeatDial.Location = new System.Drawing.Point(270, 52);
            this.lblRepeatDial.Name = "lblRepeatDial";
            this.lblRepeatDial.TabIndex = 3;
            this.lblRepeatDial.Text = "繰り返しダイヤル";
            // 
            // txtRepeatDial
            // 
            this.txtRepeatDial.Location = new System.Drawing.Point(370, 49);
            this.txtRepeatDial.MaxLength = 2;
            this.txtRepeatDial.Name = "txtRepeatDial";
            this.txtRepeatDial.Size = new System.Drawing.Size(40, 19);
            this.txtRepeatDial.TabIndex = 4;
            // 
            // gbConfirm
            // 
            this.gbConfirm.Controls.Add(this.chbAnsCheckUse);
            this.gbConfirm.Controls.Add(this.chbTimeAnsCheckUse);
            this.gbConfirm.Controls.Add(this.lblYesDial);
            this.gbConfirm.Controls.Add(this.txtYesDial);
            this.gbConfirm.Controls.Add(this.lblNoDial);
            this.gbConfirm.Controls.Add(this.txtNoDial);
            this.gbConfirm.Location = new System.Drawing.Point(50, 155);
            this.gbConfirm.Name = "gbConfirm";
            this.gbConfirm.Size = new System.Drawing.Size(440, 115);
            this.gbConfirm.TabIndex = 1;
            this.gbConfirm.TabStop = false;
            this.gbConfirm.Text = "確認メッセージ";
            // 
            // chbAnsCheckUse
            // 
            this.chbAnsCheckUse.AutoSize = true;
            this.chbAnsCheckUse.Location = new System.Drawing.Point(20, 25);
            this.chbAnsCheckUse.Name = "chbAnsCheckUse";
            this.chbAnsCheckUse.TabIndex = 0;
            this.chbAnsCheckUse.Text = "回答確認メッセージ";
            this.chbAnsCheckUse.UseVisualStyleBackColor = true;
            this.chbAnsCheckUse.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // chbTimeAnsCheckUse
            // 
            this.chbTimeAnsCheckUse.AutoSize = true;
            this.chbTimeAnsCheckUse.Location = new System.Drawing.Point(200, 25);
            this.chbTimeAnsCheckUse.Name = "chbTimeAnsCheckUse";
            this.chbTimeAnsCheckUse.TabIndex = 1;
            this.chbTimeAnsCheckUse.Text = "時刻確認メッセージ";
            this.chbTimeAnsCheckUse.UseVisualStyleBackColor = true;
            this.chbTimeAnsCheckUse.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblYesDial
            // 
            this.lblYesDial.AutoSize = true;
            this.lblYesDial.Location = new System.Drawing.Point(38, 57);
            this.lblYesDial.Name = "lblYesDial";
            this.lblYesDial.TabIndex = 2;
            this.lblYesDial.Text = "YESダイヤル";
            // 
            // txtYesDial
            // 
            this.txtYesDial.Location = new System.Drawing.Point(150, 54);
            this.txtYesDial.MaxLength = 2;
            this.txtYesDial.Name = "txtYesDial";
            this.txtYesDial.Size = new System.Drawing.Size(40, 19);
            this.txtYesDial.TabIndex = 3;
            // 
            // lblNoDial
            // 
            this.lblNoDial.AutoSize = true;
            this.lblNoDial.Location = new System.Drawing.Point(38, 87);
            this.lblNoDial.Name = "lblNoDial";
            this.lblNoDial.TabIndex = 4;
            this.lblNoDial.Text = "NOダイヤル";
            // 
            // txtNoDial
            // 
            this.txtNoDial.Location = new System.Drawing.Point(150, 84);
            this.txtNoDial.MaxLength = 2;
            this.txtNoDial.Name = "txtNoDial";
            this.txtNoDial.Size = new System.Drawing.Size(40, 19);
            this.txtNoDial.TabIndex = 5;
            // 
            // gbIdRetry
            // 
            this.gbIdRetry.Controls.Add(this.lblIdRetryCount);
            this.gbIdRetry.Controls.Add(this.nudIdRetryCount);
            this.gbIdRetry.Controls.Add(this.lblIdRetryCountUnit);
            this.gbIdRetry.Location = new System.Drawing.Point(520, 60);
            this.gbIdRetry.Name = "gbIdRetry";
            this.gbIdRetry.Size = new System.Drawing.Size(440, 60);
            this.gbIdRetry.TabIndex = 2;
            this.gbIdRetry.TabStop = false;
            this.gbIdRetry.Text = "ID確認リトライ";
            // 
            // lblIdRetryCount
            // 
            this.lblIdRetryCount.AutoSize = true;
            this.lblIdRetryCount.Location = new System.Drawing.Point(38, 27);
            this.lblIdRetryCount.Name = "lblIdRetryCount";
            this.lblIdRetryCount.TabIndex = 0;
            this.lblIdRetryCount.Text = "リトライ回数";
            // 
            // nudIdRetryCount
            // 
            this.nudIdRetryCount.ValueWrap = false;
            this.nudIdRetryCount.Location = new System.Drawing.Point(150, 24);
            this.nudIdRetryCount.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nudIdRetryCount.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudIdRetryCount.Name = "nudIdRetryCount";
            this.nudIdRetryCount.Size = new System.Drawing.Size(60, 19);
            this.nudIdRetryCount.TabIndex = 1;
            this.nudIdRetryCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudIdRetryCount.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lblIdRetryCountUnit
            // 
            this.lblIdRetryCountUnit.AutoSize = true;
            this.lblIdRetryCountUnit.Location = new System.Drawing.Point(216, 27);
            this.lblIdRetryCountUnit.Name = "lblIdRetryCountUnit";
            this.lblIdRetryCountUnit.TabIndex = 2;
            this.lblIdRetryCountUnit.Text = "回";
            // 
            // gbAnswer
            // 
            this.gbAnswer.Controls.Add(this.lblAnsDialHead);
            this.gbAnswer.Controls.Add(this.lblAnsNameHead);
            this.gbAnswer.Controls.Add(this.lblMailAnsHead);
            this.gbAnswer.Controls.Add(this.lblAns1);
            this.gbAnswer.Controls.Add(this.txtAns1Dial);
            this.gbAnswer.Controls.Add(this.txtAns1AnsName);
            this.gbAnswer.Controls.Add(this.chbAns1Limit);
            this.gbAnswer.Controls.Add(this.chbAns1TimeAnsUse);
            this.gbAnswer.Controls.Add(this.txtAns1MailAns);
            this.gbAnswer.Controls.Add(this.lblAns2);
            this.gbAnswer.Controls.Add(this.txtAns2Dial);
            this.gbAnswer.Controls.Add(this.txtAns2AnsName);
            this.gbAnswer.Controls.Add(this.chbAns2Limit);
            this.gbAnswer.Controls.Add(this.chbAns2TimeAnsUse);
            this.gbAnswer.Controls.Add(this.txtAns2MailAns);
            this.gbAnswer.Controls.Add(this.lblAns3);
            this.gbAnswer.Controls.Add(this.txtAns3Dial);
            this.gbAnswer.Controls.Add(this.txtAns3AnsName);
            this.gbAnswer.Controls.Add(this.chbAns3Limit);
            this.gbAnswer.Controls.Add(this.chbAns3TimeAnsUse);
            this.gbAnswer.Controls.Add(this.txtAns3MailAns);
            this.gbAnswer.Controls.Add(this.lblAns4);
            this.gbAnswer.Controls.Add(this.txtAns4Dial);
            this.gbAnswer.Controls.Add(this.txtAns4AnsName);
            this.gbAnswer.Controls.Add(this.chbAns4Limit);
            this.gbAnswer.Controls.Add(this.chbAns4TimeAnsUse);
            this.gbAnswer.Controls.Add(this.txtAns4MailAns);
            this.gbAnswer.Location = new System.Drawing.Point(50, 285);
            this.gbAnswer.Name = "gbAnswer";
            this.gbAnswer.Size = new System.Drawing.Size(910, 180);
            this.gbAnswer.TabIndex = 3;
            this.gbAnswer.TabStop = false;
            this.gbAnswer.Text = "回答";
            // 
            // lblAnsDialHead
            // 
            this.lblAnsDialHead.AutoSize = true;
            this.lblAnsDialHead.Location = new System.Drawing.Point(78, 25);
            this.lblAnsDialHead.Name = "lblAnsDialHead";
            this.lblAnsDialHead.TabIndex = 0;
            this.lblAnsDialHead.Text = "回答ダイヤル";
            // 
            // lblAnsNameHead
            // 
            this.lblAnsNameHead.AutoSize = true;
            this.lblAnsNameHead.Location = new System.Drawing.Point(150, 25);
            this.lblAnsNameHead.Name = "lblAnsNameHead";
            this.lblAnsNameHead.TabIndex = 1;
            this.lblAnsNameHead.Text = "回答名";
            // 
            // lblMailAnsHead
            // 
            this.lblMailAnsHead.AutoSize = true;
            this.lblMailAnsHead.Location = new System.Drawing.Point(580, 25);
            this.lblMailAnsHead.Name = "lblMailAnsHead";
            this.lblMailAnsHead.TabIndex = 2;
            this.lblMailAnsHead.Text = "メール回答";
            // 
            // lblAns1
            // 
            this.lblAns1.AutoSize = true;
            this.lblAns1.Location = new System.Drawing.Point(20, 53);
            this.lblAns1.Name = "lblAns1";
            this.lblAns1.TabIndex = 3;
            this.lblAns1.Text = "回答1";
            // 
            // txtAns1Dial
            // 
            this.txtAns1Dial.Location = new System.Drawing.Point(90, 50);
            this.txtAns1Dial.MaxLength = 2;
            this.txtAns1Dial.Name = "txtAns1Dial";
            this.txtAns1Dial.Size = new System.Drawing.Size(40, 19);
            this.txtAns1Dial.TabIndex = 4;
            // 
            // txtAns1AnsName
            // 
            this.txtAns1AnsName.Location = new System.Drawing.Point(150, 50);
            this.txtAns1AnsName.MaxLength = 20;
            this.txtAns1AnsName.Name = "txtAns1AnsName";
            this.txtAns1AnsName.Size = new System.Drawing.Size(200, 19);
            this.txtAns1AnsName.TabIndex = 5;
            // 
            // chbAns1Limit
            // 
            this.chbAns1Limit.AutoSize = true;
            this.chbAns1Limit.Location = new System.Drawing.Point(370, 52);
            this.chbAns1Limit.Name = "chbAns1Limit";
            this.chbAns1Limit.TabIndex = 6;
            this.chbAns1Limit.Text = "人数制限対象";
            this.chbAns1Limit.UseVisualStyleBackColor = true;
            // 
            // chbAns1TimeAnsUse
            // 
            this.chbAns1TimeAnsUse.AutoSize = true;
            this.chbAns1TimeAnsUse.Location = new System.Drawing.Point(480, 52);
            this.chbAns1TimeAnsUse.Name = "chbAns1TimeAnsUse";
            this.chbAns1TimeAnsUse.TabIndex = 7;
            this.chbAns1TimeAnsUse.Text = "時刻回答";
            this.chbAns1TimeAnsUse.UseVisualStyleBackColor = true;
            // 
            // txtAns1MailAns
            // 
            this.txtAns1MailAns.Location = new System.Drawing.Point(580, 50);
            this.txtAns1MailAns.MaxLength = 20;
            this.txtAns1MailAns.Name = "txtAns1MailAns";
            this.txtAns1MailAns.Size = new System.Drawing.Size(200, 19);
            this.txtAns1MailAns.TabIndex = 8;
            // 
            // lblAns2
            // 
            this.lblAns2.AutoSize = true;
            this.lblAns2.Location = new System.Drawing.Point(20, 83);
            this.lblAns2.Name = "lblAns2";
            this.lblAns2.TabIndex = 9;
            this.lblAns2.Text = "回答2";
            // 
            // txtAns2Dial
            // 
            this.txtAns2Dial.Location = new System.Drawing.Point(90, 80);
            this.txtAns2Dial.MaxLength = 2;
            this.txtAns2Dial.Name = "txtAns2Dial";
            this.txtAns2Dial.Size = new System.Drawing.Size(40, 19);
            this.txtAns2Dial.TabIndex = 10;
            // 
            // txtAns2AnsName
            // 
            this.txtAns2AnsName.Location = new System.Drawing.Point(150, 80);
            this.txtAns2AnsName.MaxLength = 20;
            this.txtAns2AnsName.Name = "txtAns2AnsName";
            this.txtAns2AnsName.Size = new System.Drawing.Size(200, 19);
            this.txtAns2AnsName.TabIndex = 11;
            // 
            // chbAns2Limit
            // 
            this.chbAns2Limit.AutoSize = true;
            this.chbAns2Limit.Location = new System.Drawing.Point(370, 82);
            this.chbAns2Limit.Name = "chbAns2Limit";
            this.chbAns2Limit.TabIndex = 12;
            this.chbAns2Limit.Text = "人数制限対象";
            this.chbAns2Limit.UseVisualStyleBackColor = true;
            // 
            // chbAns2TimeAnsUse
            // 
            this.chbAns2TimeAnsUse.AutoSize = true;
            this.chbAns2TimeAnsUse.Location = new System.Drawing.Point(480, 82);
            this.chbAns2TimeAnsUse.Name = "chbAns2TimeAnsUse";
            this.chbAns2TimeAnsUse.TabIndex = 13;
            this.chbAns2TimeAnsUse.Text = "時刻回答";
            this.chbAns2TimeAnsUse.UseVisualStyleBackColor = true;
            // 
            // txtAns2MailAns
            // 
            this.txtAns2MailAns.Location = new System.Drawing.Point(580, 80);
            this.txtAns2MailAns.MaxLength = 20;
            this.txtAns2MailAns.Name = "txtAns2MailAns";
            this.txtAns2MailAns.Size = new System.Drawing.Size(200, 19);
            this.txtAns2MailAns.TabIndex = 14;
            // 
            // lblAns3
            // 
            this.lblAns3.AutoSize = true;
            this.lblAns3.Location = new System.Drawing.Point(20, 113);
            this.lblAns3.Name = "lblAns3";
            this.lblAns3.TabIndex = 15;
            this.lblAns3.Text = "回答3";
            // 
            // txtAns3Dial
            // 
            this.txtAns3Dial.Location = new System.Drawing.Point(90, 110);
            this.txtAns3Dial.MaxLength = 2;
            this.txtAns3Dial.Name = "txtAns3Dial";
            this.txtAns3Dial.Size = new System.Drawing.Size(40, 19);
            this.txtAns3Dial.TabIndex = 16;
            // 
            // txtAns3AnsName
            // 
            this.txtAns3AnsName.Location = new System.Drawing.Point(150, 110);
            this.txtAns3AnsName.MaxLength = 20;
            this.txtAns3AnsName.Name = "txtAns3AnsName";
            this.txtAns3AnsName.Size = new System.Drawing.Size(200, 19);
            this.txtAns3AnsName.TabIndex = 17;
            // 
            // chbAns3Limit
            // 
            this.chbAns3Limit.AutoSize = true;
            this.chbAns3Limit.Location = new System.Drawing.Point(370, 112);
            this.chbAns3Limit.Name = "chbAns3Limit";
            this.chbAns3Limit.TabIndex = 18;
            this.chbAns3Limit.Text = "人数制限対象";
            this.chbAns3Limit.UseVisualStyleBackColor = true;
            // 
            // chbAns3TimeAnsUse
            // 
            this.chbAns3TimeAnsUse.AutoSize = true;
            this.chbAns3TimeAnsUse.Location = new System.Drawing.Point(480, 112);
            this.chbAns3TimeAnsUse.Name = "chbAns3TimeAnsUse";
            this.chbAns3TimeAnsUse.TabIndex = 19;
            this.chbAns3TimeAnsUse.Text = "時刻回答";
            this.chbAns3TimeAnsUse.UseVisualStyleBackColor = true;
            // 
            // txtAns3MailAns
            // 
            this.txtAns3MailAns.Location = new System.Drawing.Point(580, 110);
            this.txtAns3MailAns.MaxLength = 20;
            this.txtAns3MailAns.Name = "txtAns3MailAns";
            this.txtAns3MailAns.Size = new System.Drawing.Size(200, 19);
            this.txtAns3MailAns.TabIndex = 20;
            // 
            // lblAns4
            // 
            this.lblAns4.AutoSize = true;
            this.lblAns4.Location = new System.Drawing.Point(20, 143);
            this.lblAns4.Name = "lblAns4";
            this.lblAns4.TabIndex = 21;
            this.lblAns4.Text = "回答4";
            // 
            // txtAns4Dial
            // 
            this.txtAns4Dial.Location = new System.Drawing.Point(90, 140);
            this.txtAns4Dial.MaxLength = 2;
            this.txtAns4Dial.Name = "txtAns4Dial";
            this.txtAns4Dial.Size = new System.Drawing.Size(40, 19);
            this.txtAns4Dial.TabIndex = 22;
            // 
            // txtAns4AnsName
            // 
            this.txtAns4AnsName.Location = new System.Drawing.Point(150, 140);
            this.txtAns4AnsName.MaxLength = 20;
            this.txtAns4AnsName.Name = "txtAns4AnsName";
            this.txtAns4AnsName.Size = new System.Drawing.Size(200, 19);
            this.txtAns4AnsName.TabIndex = 23;
            // 
            // chbAns4Limit
            // 
            this.chbAns4Limit.AutoSize = true;
            this.chbAns4Limit.Location = new System.Drawing.Point(370, 142);
            this.chbAns4Limit.Name = "chbAns4Limit";
            this.chbAns4Limit.TabIndex = 24;
            this.chbAns4Limit.Text = "人数制限対象";
            this.chbAns4Limit.UseVisualStyleBackColor = true;
            // 
            // chbAns4TimeAnsUse
            // 
            this.chbAns4TimeAnsUse.AutoSize = true;
            this.chbAns4TimeAnsUse.Location = new System.Drawing.Point(480, 142);
            this.chbAns4TimeAnsUse.Name = "chbAns4TimeAnsUse";
            this.chbAns4TimeAnsUse.TabIndex = 25;
            this.chbAns4TimeAnsUse.Text = "時刻回答";
            this.chbAns4TimeAnsUse.UseVisualStyleBackColor = true;
            // 
            // txtAns4MailAns
            // 
            this.txtAns4MailAns.Location = new System.Drawing.Point(580, 140);
            this.txtAns4MailAns.MaxLength = 20;
            this.txtAns4MailAns.Name = "txtAns4MailAns";
            this.txtAns4MailAns.Size = new System.Drawing.Size(200, 19);
            this.txtAns4MailAns.TabIndex = 26;
            // 
            // frmSetCommon
            // 
            this.Controls.Add(this.gbAnsInput);
            this.Controls.Add(this.gbConfirm);
            this.Controls.Add(this.gbIdRetry);
            this.Controls.Add(this.gbAnswer);
            this.Name = "frmSetCommon";
            this.Text = "回答設定";
            this.gbAnsInput.ResumeLayout(false);
            this.gbAnsInput.PerformLayout();
            this.gbConfirm.ResumeLayout(false);
            this.gbConfirm.PerformLayout();
            this.gbIdRetry.ResumeLayout(false);
            this.gbIdRetry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdRetryCount)).EndInit();
            this.gbAnswer.ResumeLayout(false);
            this.gbAnswer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbAnsInput;
        private System.Windows.Forms.CheckBox chbAnsUse;
        private System.Windows.Forms.Label lblAnsDigits;
        private Common.Controls.UCRadioCheckBox rcbAnsDigits;
        private System.Windows.Forms.Label lblRepeatDial;
        private Common.Controls.CPhoneNumTextBox txtRepeatDial;
        private System.Windows.Forms.GroupBox gbConfirm;
        private System.Windows.Forms.CheckBox chbAnsCheckUse;
        private System.Windows.Forms.CheckBox chbTimeAnsCheckUse;
        private System.Windows.Forms.Label lblYesDial;
        private Common.Controls.CPhoneNumTextBox txtYesDial;
        private System.Windows.Forms.Label lblNoDial;
        private Common.Controls.CPhoneNumTextBox txtNoDial;
        private System.Windows.Forms.GroupBox gbIdRetry;
        private System.Windows.Forms.Label lblIdRetryCount;
        private Common.Controls.CNumericUpDown nudIdRetryCount;
        private System.Windows.Forms.Label lblIdRetryCountUnit;
        private System.Windows.Forms.GroupBox gbAnswer;
        private System.Windows.Forms.Label lblAnsDialHead;
        private System.Windows.Forms.Label lblAnsNameHead;
        private System.Windows.Forms.Label lblMailAnsHead;
        private System.Windows.Forms.Label lblAns1;
        private Common.Controls.CPhoneNumTextBox txtAns1Dial;
        private System.Windows.Forms.TextBox txtAns1AnsName;
        private System.Windows.Forms.CheckBox chbAns1Limit;
        private System.Windows.Forms.CheckBox chbAns1TimeAnsUse;
        private System.Windows.Forms.TextBox txtAns1MailAns;
        private System.Windows.Forms.Label lblAns2;
        private Common.Controls.CPhoneNumTextBox txtAns2Dial;
        private System.Windows.Forms.TextBox txtAns2AnsName;
        private System.Windows.Forms.CheckBox chbAns2Limit;
        private System.Windows.Forms.CheckBox chbAns2TimeAnsUse;
        private System.Windows.Forms.TextBox txtAns2MailAns;
        private System.Windows.Forms.Label lblAns3;
        private Common.Controls.CPhoneNumTextBox txtAns3Dial;
        private System.Windows.Forms.TextBox txtAns3AnsName;
        private System.Windows.Forms.CheckBox chbAns3Limit;
        private System.Windows.Forms.CheckBox chbAns3TimeAnsUse;
        private System.Windows.Forms.TextBox txtAns3MailAns;
        private System.Windows.Forms.Label lblAns4;
        private Common.Controls.CPhoneNumTextBox txtAns4Dial;
        private System.Windows.Forms.TextBox txtAns4AnsName;
        private System.Windows.Forms.CheckBox chbAns4Limit;
        private System.Windows.Forms.CheckBox chbAns4TimeAnsUse;
        private System.Windows.Forms.TextBox txtAns4MailAns;
    }
}
