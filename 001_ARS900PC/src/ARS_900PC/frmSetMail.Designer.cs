namespace ARS_900PC
{
    partial class frmSetMail
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbUser = new System.Windows.Forms.GroupBox();
            this.lblSenderName = new System.Windows.Forms.Label();
            this.txtSenderName = new System.Windows.Forms.TextBox();
            this.lblMailAdr = new System.Windows.Forms.Label();
            this.txtMailAdr = new Common.Controls.CMailAddrTextBox();
            this.lblRcvServerAccount = new System.Windows.Forms.Label();
            this.txtRcvServerAccount = new System.Windows.Forms.TextBox();
            this.lblRcvServerPassword = new System.Windows.Forms.Label();
            this.txtRcvServerPassword = new System.Windows.Forms.TextBox();
            this.gbSndServer = new System.Windows.Forms.GroupBox();
            this.lblSndServer = new System.Windows.Forms.Label();
            this.txtSndServer = new System.Windows.Forms.TextBox();
            this.lblSndServerPort = new System.Windows.Forms.Label();
            this.txtSndServerPort = new Common.Controls.CDigitTextBox();
            this.lblSndServerCrypto = new System.Windows.Forms.Label();
            this.cbxSndServerCrypto = new System.Windows.Forms.ComboBox();
            this.lblSndServerAPSame = new System.Windows.Forms.Label();
            this.rcbSndServerAPSame = new Common.Controls.UCRadioCheckBox();
            this.lblSndServerAccount = new System.Windows.Forms.Label();
            this.txtSndServerAccount = new System.Windows.Forms.TextBox();
            this.lblSndServerPassword = new System.Windows.Forms.Label();
            this.txtSndServerPassword = new System.Windows.Forms.TextBox();
            this.gbRcvServer = new System.Windows.Forms.GroupBox();
            this.lblRcvServerKind = new System.Windows.Forms.Label();
            this.rcbRcvServerKind = new Common.Controls.UCRadioCheckBox();
            this.lblRcvServer = new System.Windows.Forms.Label();
            this.txtRcvServer = new System.Windows.Forms.TextBox();
            this.lblRcvServerPort = new System.Windows.Forms.Label();
            this.txtRcvServerPort = new Common.Controls.CDigitTextBox();
            this.chbRcvServerSSL = new System.Windows.Forms.CheckBox();
            this.gbSend = new System.Windows.Forms.GroupBox();
            this.chbSndMailUse = new System.Windows.Forms.CheckBox();
            this.chbMailSplitUse = new System.Windows.Forms.CheckBox();
            this.lblMailSplitMaxCount = new System.Windows.Forms.Label();
            this.nudMailSplitMaxCount = new Common.Controls.CNumericUpDown();
            this.lblMailSplitMaxCountUnit = new System.Windows.Forms.Label();
            this.lblMailSplitInterval = new System.Windows.Forms.Label();
            this.nudMailSplitInterval = new Common.Controls.CNumericUpDown();
            this.lblMailSplitIntervalUnit = new System.Windows.Forms.Label();
            this.lblSndRetryCount = new System.Windows.Forms.Label();
            this.nudSndRetryCount = new Common.Controls.CNumericUpDown();
            this.lblSndRetryCountUnit = new System.Windows.Forms.Label();
            this.lblSndInterval = new System.Windows.Forms.Label();
            this.nudSndInterval = new Common.Controls.CNumericUpDown();
            this.lblSndIntervalUnit = new System.Windows.Forms.Label();
            this.gbReceive = new System.Windows.Forms.GroupBox();
            this.chbRcvMailUse = new System.Windows.Forms.CheckBox();
            this.lblRcvInterval = new System.Windows.Forms.Label();
            this.nudRcvInterval = new Common.Controls.CNumericUpDown();
            this.lblRcvIntervalUnit = new System.Windows.Forms.Label();
            this.lblRcvListenTime = new System.Windows.Forms.Label();
            this.cbxRcvListenTime = new System.Windows.Forms.ComboBox();
            this.lblMailAnsType = new System.Windows.Forms.Label();
            this.rcbMailAnsType = new Common.Controls.UCRadioCheckBox();
            this.lblMailAnsAdrHead = new System.Windows.Forms.Label();
            this.lblMailAnsAccountHead = new System.Windows.Forms.Label();
            this.lblMailAnsPasswordHead = new System.Windows.Forms.Label();
            this.lblMailAns1 = new System.Windows.Forms.Label();
            this.txtMailAns1Adr = new Common.Controls.CMailAddrTextBox();
            this.txtMailAns1Account = new System.Windows.Forms.TextBox();
            this.txtMailAns1Password = new System.Windows.Forms.TextBox();
            this.lblMailAns2 = new System.Windows.Forms.Label();
            this.txtMailAns2Adr = new Common.Controls.CMailAddrTextBox();
            this.txtMailAns2Account = new System.Windows.Forms.TextBox();
            this.txtMailAns2Password = new System.Windows.Forms.TextBox();
            this.lblMailAns3 = new System.Windows.Forms.Label();
            this.txtMailAns3Adr = new Common.Controls.CMailAddrTextBox();
            this.txtMailAns3Account = new System.Windows.Forms.TextBox();
            this.txtMailAns3Password = new System.Windows.Forms.TextBox();
            this.lblMailAns4 = new System.Windows.Forms.Label();
            this.txtMailAns4Adr = new Common.Controls.CMailAddrTextBox();
            this.txtMailAns4Account = new System.Windows.Forms.TextBox();
            this.txtMailAns4Password = new System.Windows.Forms.TextBox();
            this.gbUser.SuspendLayout();
            this.gbSndServer.SuspendLayout();
            this.gbRcvServer.SuspendLayout();
            this.gbSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMailSplitMaxCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMailSplitInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSndRetryCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSndInterval)).BeginInit();
            this.gbReceive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRcvInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // gbUser
            // 
            this.gbUser.Controls.Add(this.lblSenderName);
            this.gbUser.Controls.Add(this.txtSenderName);
            this.gbUser.Controls.Add(this.lblMailAdr);
            this.gbUser.Controls.Add(this.txtMailAdr);
            this.gbUser.Controls.Add(this.lblRcvServerAccount);
            this.gbUser.Controls.Add(this.txtRcvServerAccount);
            this.gbUser.Controls.Add(this.lblRcvServerPassword);
            this.gbUser.Controls.Add(this.txtRcvServerPassword);
            this.gbUser.Location = new System.Drawing.Point(50, 55);
            this.gbUser.Name = "gbUser";
            this.gbUser.Size = new System.Drawing.Size(440, 135);
            this.gbUser.TabIndex = 0;
            this.gbUser.TabStop = false;
            this.gbUser.Text = "ユーザー情報";
            // 
            // lblSenderName
            // 
            this.lblSenderName.AutoSize = true;
            this.lblSenderName.Location = new System.Drawing.Point(20, 28);
            this.lblSenderName.Name = "lblSenderName";
            this.lblSenderName.TabIndex = 0;
            this.lblSenderName.Text = "送信者名";
            // 
            // txtSenderName
            // 
            this.txtSenderName.Location = new System.Drawing.Point(130, 25);
            this.txtSenderName.MaxLength = 40;
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.Size = new System.Drawing.Size(280, 19);
            this.txtSenderName.TabIndex = 1;
            // 
            // lblMailAdr
            // 
            this.lblMailAdr.AutoSize = true;
            this.lblMailAdr.Location = new System.Drawing.Point(20, 55);
            this.lblMailAdr.Name = "lblMailAdr";
            this.lblMailAdr.TabIndex = 2;
            this.lblMailAdr.Text = "メールアドレス";
            // 
            // txtMailAdr
            // 
            this.txtMailAdr.Location = new System.Drawing.Point(130, 52);
            this.txtMailAdr.MaxLength = 64;
            this.txtMailAdr.Name = "txtMailAdr";
            this.txtMailAdr.Size = new System.Drawing.Size(280, 19);
            this.txtMailAdr.TabIndex = 3;
            // 
            // lblRcvServerAccount
            // 
            this.lblRcvServerAccount.AutoSize = true;
            this.lblRcvServerAccount.Location = new System.Drawing.Point(20, 82);
            this.lblRcvServerAccount.Name = "lblRcvServerAccount";
            this.lblRcvServerAccount.TabIndex = 4;
            this.lblRcvServerAccount.Text = "メールアカウント";
            // 
            // txtRcvServerAccount
            // 
            this.txtRcvServerAccount.Location = new System.Drawing.Point(130, 79);
            this.txtRcvServerAccount.MaxLength = 64;
            this.txtRcvServerAccount.Name = "txtRcvServerAccount";
            this.txtRcvServerAccount.Size = new System.Drawing.Size(280, 19);
            this.txtRcvServerAccount.TabIndex = 5;
            // 
            // lblRcvServerPassword
            // 
            this.lblRcvServerPassword.AutoSize = true;
            this.lblRcvServerPassword.Location = new System.Drawing.Point(20, 109);
            this.lblRcvServerPassword.Name = "lblRcvServerPassword";
            this.lblRcvServerPassword.TabIndex = 6;
            this.lblRcvServerPassword.Text = "メールパスワード";
            // 
            // txtRcvServerPassword
            // 
            this.txtRcvServerPassword.Location = new System.Drawing.Point(130, 106);
            this.txtRcvServerPassword.MaxLength = 32;
            this.txtRcvServerPassword.Name = "txtRcvServerPassword";
            this.txtRcvServerPassword.PasswordChar = '●';
            this.txtRcvServerPassword.Size = new System.Drawing.Size(150, 19);
            this.txtRcvServerPassword.TabIndex = 7;
            // 
            // gbSndServer
            // 
            this.gbSndServer.Controls.Add(this.lblSndServer);
            this.gbSndServer.Controls.Add(this.txtSndServer);
            this.gbSndServer.Controls.Add(this.lblSndServerPort);
            this.gbSndServer.Controls.Add(this.txtSndServerPort);
            this.gbSndServer.Controls.Add(this.lblSndServerCrypto);
            this.gbSndServer.Controls.Add(this.cbxSndServerCrypto);
            this.gbSndServer.Controls.Add(this.lblSndServerAPSame);
            this.gbSndServer.Controls.Add(this.rcbSndServerAPSame);
            this.gbSndServer.Controls.Add(this.lblSndServerAccount);
            this.gbSndServer.Controls.Add(this.txtSndServerAccount);
            this.gbSndServer.Controls.Add(this.lblSndServerPassword);
            this.gbSndServer.Controls.Add(this.txtSndServerPassword);
            this.gbSndServer.Location = new System.Drawing.Point(50, 195);
            this.gbSndServer.Name = "gbSndServer";
            this.gbSndServer.Size = new System.Drawing.Size(440, 205);
            this.gbSndServer.TabIndex = 1;
            this.gbSndServer.TabStop = false;
            this.gbSndServer.Text = "送信サーバ";
            // 
            // lblSndServer
            // 
            this.lblSndServer.AutoSize = true;
            this.lblSndServer.Location = new System.Drawing.Point(20, 28);
            this.lblSndServer.Name = "lblSndServer";
            this.lblSndServer.TabIndex = 0;
            this.lblSndServer.Text = "サーバ";
            // 
            // txtSndServer
            // 
            this.txtSndServer.Location = new System.Drawing.Point(130, 25);
            this.txtSndServer.MaxLength = 64;
            this.txtSndServer.Name = "txtSndServer";
            this.txtSndServer.Size = new System.Drawing.Size(280, 19);
            this.txtSndServer.TabIndex = 1;
            // 
            // lblSndServerPort
            // 
            this.lblSndServerPort.AutoSize = true;
            this.lblSndServerPort.Location = new System.Drawing.Point(20, 58);
            this.lblSndServerPort.Name = "lblSndServerPort";
            this.lblSndServerPort.TabIndex = 2;
            this.lblSndServerPort.Text = "ポート番号";
            // 
            // txtSndServerPort
            // 
            this.txtSndServerPort.Location = new System.Drawing.Point(130, 55);
            this.txtSndServerPort.MaxLength = 5;
            this.txtSndServerPort.Name = "txtSndServerPort";
            this.txtSndServerPort.Size = new System.Drawing.Size(60, 19);
            this.txtSndServerPort.TabIndex = 3;
            // 
            // lblSndServerCrypto
            // 
            this.lblSndServerCrypto.AutoSize = true;
            this.lblSndServerCrypto.Location = new System.Drawing.Point(20, 88);
            this.lblSndServerCrypto.Name = "lblSndServerCrypto";
            this.lblSndServerCrypto.TabIndex = 4;
            this.lblSndServerCrypto.Text = "暗号方式";
            // 
            // cbxSndServerCrypto
            // 
            this.cbxSndServerCrypto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSndServerCrypto.FormattingEnabled = true;
            this.cbxSndServerCrypto.Location = new System.Drawing.Point(130, 85);
            this.cbxSndServerCrypto.Name = "cbxSndServerCrypto";
            this.cbxSndServerCrypto.Size = new System.Drawing.Size(120, 20);
            this.cbxSndServerCrypto.TabIndex = 5;
            // 
            // lblSndServerAPSame
            // 
            this.lblSndServerAPSame.AutoSize = true;
            this.lblSndServerAPSame.Location = new System.Drawing.Point(20, 118);
            this.lblSndServerAPSame.Name = "lblSndServerAPSame";
            this.lblSndServerAPSame.TabIndex = 6;
            this.lblSndServerAPSame.Text = "SMTP認証";
            // 
            // rcbSndServerAPSame
            // 
            this.rcbSndServerAPSame.CheckedText = "個別に指定";
            this.rcbSndServerAPSame.CheckedValue = 1;
            this.rcbSndServerAPSame.Location = new System.Drawing.Point(130, 117);
            this.rcbSndServerAPSame.MaximumSize = new System.Drawing.Size(280, 16);
            this.rcbSndServerAPSame.MinimumSize = new System.Drawing.Size(280, 16);
            this.rcbSndServerAPSame.Name = "rcbSndServerAPSame";
            this.rcbSndServerAPSame.Size = new System.Drawing.Size(280, 16);
            this.rcbSndServerAPSame.TabIndex = 7;
            this.rcbSndServerAPSame.UncheckedText = "メールアカウントと同じ";
            this.rcbSndServerAPSame.UncheckedValue = 0;
            this.rcbSndServerAPSame.ValueChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblSndServerAccount
            // 
            this.lblSndServerAccount.AutoSize = true;
            this.lblSndServerAccount.Location = new System.Drawing.Point(38, 148);
            this.lblSndServerAccount.Name = "lblSndServerAccount";
            this.lblSndServerAccount.TabIndex = 8;
            this.lblSndServerAccount.Text = "アカウント";
            // 
            // txtSndServerAccount
            // 
            this.txtSndServerAccount.Location = new System.Drawing.Point(130, 145);
            this.txtSndServerAccount.MaxLength = 64;
            this.txtSndServerAccount.Name = "txtSndServerAccount";
            this.txtSndServerAccount.Size = new System.Drawing.Size(280, 19);
            this.txtSndServerAccount.TabIndex = 9;
            // 
            // lblSndServerPassword
            // 
            this.lblSndServerPassword.AutoSize = true;
            this.lblSndServerPassword.Location = new System.Drawing.Point(38, 178);
            this.lblSndServerPassword.Name = "lblSndServerPassword";
            this.lblSndServerPassword.TabIndex = 10;
            this.lblSndServerPassword.Text = "パスワード";
            // 
            // txtSndServerPassword
            // 
            this.txtSndServerPassword.Location = new System.Drawing.Point(130, 175);
            this.txtSndServerPassword.MaxLength = 32;
            this.txtSndServerPassword.Name = "txtSndServerPassword";
            this.txtSndServerPassword.PasswordChar = '●';
            this.txtSndServerPassword.Size = new System.Drawing.Size(150, 19);
            this.txtSndServerPassword.TabIndex = 11;
            // 
            // gbRcvServer
            // 
            this.gbRcvServer.Controls.Add(this.lblRcvServerKind);
            this.gbRcvServer.Controls.Add(this.rcbRcvServerKind);
            this.gbRcvServer.Controls.Add(this.lblRcvServer);
            this.gbRcvServer.Controls.Add(this.txtRcvServer);
            this.gbRcvServer.Controls.Add(this.lblRcvServerPort);
            this.gbRcvServer.Controls.Add(this.txtRcvServerPort);
            this.gbRcvServer.Controls.Add(this.chbRcvServerSSL);
            this.gbRcvServer.Location = new System.Drawing.Point(50, 405);
            this.gbRcvServer.Name = "gbRcvServer";
            this.gbRcvServer.Size = new System.Drawing.Size(440, 145);
            this.gbRcvServer.TabIndex = 2;
            this.gbRcvServer.TabStop = false;
            this.gbRcvServer.Text = "受信サーバ";
            // 
            // lblRcvServerKind
            // 
            this.lblRcvServerKind.AutoSize = true;
            this.lblRcvServerKind.Location = new System.Drawing.Point(20, 28);
            this.lblRcvServerKind.Name = "lblRcvServerKind";
            this.lblRcvServerKind.TabIndex = 0;
            this.lblRcvServerKind.Text = "アカウントの種類";
            // 
            // rcbRcvServerKind
            // 
            this.rcbRcvServerKind.CheckedText = "POP";
            this.rcbRcvServerKind.CheckedValue = 1;
            this.rcbRcvServerKind.Location = new System.Drawing.Point(130, 27);
            this.rcbRcvServerKind.MaximumSize = new System.Drawing.Size(150, 16);
            this.rcbRcvServerKind.MinimumSize = new System.Drawing.Size(150, 16);
            this.rcbRcvServerKind.Name = "rcbRcvServerKind";
            this.rcbRcvServerKind.Size = new System.Drawing.Size(150, 16);
            this.rcbRcvServerKind.TabIndex = 1;
            this.rcbRcvServerKind.UncheckedText = "IMAP";
            this.rcbRcvServerKind.UncheckedValue = 0;
            // 
            // lblRcvServer
            // 
            this.lblRcvServer.AutoSize = true;
            this.lblRcvServer.Location = new System.Drawing.Point(20, 58);
            this.lblRcvServer.Name = "lblRcvServer";
            this.lblRcvServer.TabIndex = 2;
            this.lblRcvServer.Text = "サーバ";
            // 
            // txtRcvServer
            // 
            this.txtRcvServer.Location = new System.Drawing.Point(130, 55);
            this.txtRcvServer.MaxLength = 64;
            this.txtRcvServer.Name = "txtRcvServer";
            this.txtRcvServer.Size = new System.Drawing.Size(280, 19);
            this.txtRcvServer.TabIndex = 3;
            // 
            // lblRcvServerPort
            // 
            this.lblRcvServerPort.AutoSize = true;
            this.lblRcvServerPort.Location = new System.Drawing.Point(20, 88);
            this.lblRcvServerPort.Name = "lblRcvServerPort";
            this.lblRcvServerPort.TabIndex = 4;
            this.lblRcvServerPort.Text = "ポート番号";
            // 
            // txtRcvServerPort
            // 
            this.txtRcvServerPort.Location = new System.Drawing.Point(130, 85);
            this.txtRcvServerPort.MaxLength = 5;
            this.txtRcvServerPort.Name = "txtRcvServerPort";
            this.txtRcvServerPort.Size = new System.Drawing.Size(60, 19);
            this.txtRcvServerPort.TabIndex = 5;
            // 
            // chbRcvServerSSL
            // 
            this.chbRcvServerSSL.AutoSize = true;
            this.chbRcvServerSSL.Location = new System.Drawing.Point(20, 115);
            this.chbRcvServerSSL.Name = "chbRcvServerSSL";
            this.chbRcvServerSSL.TabIndex = 6;
            this.chbRcvServerSSL.Text = "このサーバでは暗号化された接続（SSL／TLS）が必要";
            this.chbRcvServerSSL.UseVisualStyleBackColor = true;
            // 
            // gbSend
            // 
            this.gbSend.Controls.Add(this.chbSndMailUse);
            this.gbSend.Controls.Add(this.chbMailSplitUse);
            this.gbSend.Controls.Add(this.lblMailSplitMaxCount);
            this.gbSend.Controls.Add(this.nudMailSplitMaxCount);
            this.gbSend.Controls.Add(this.lblMailSplitMaxCountUnit);
            this.gbSend.Controls.Add(this.lblMailSplitInterval);
            this.gbSend.Controls.Add(this.nudMailSplitInterval);
            this.gbSend.Controls.Add(this.lblMailSplitIntervalUnit);
            this.gbSend.Controls.Add(this.lblSndRetryCount);
            this.gbSend.Controls.Add(this.nudSndRetryCount);
            this.gbSend.Controls.Add(this.lblSndRetryCountUnit);
            this.gbSend.Controls.Add(this.lblSndInterval);
            this.gbSend.Controls.Add(this.nudSndInterval);
            this.gbSend.Controls.Add(this.lblSndIntervalUnit);
            this.gbSend.Location = new System.Drawing.Point(520, 55);
            this.gbSend.Name = "gbSend";
            this.gbSend.Size = new System.Drawing.Size(440, 145);
            this.gbSend.TabIndex = 3;
            this.gbSend.TabStop = false;
            this.gbSend.Text = "送信設定";
            // 
            // chbSndMailUse
            // 
            this.chbSndMailUse.AutoSize = true;
            this.chbSndMailUse.Location = new System.Drawing.Point(20, 22);
            this.chbSndMailUse.Name = "chbSndMailUse";
            this.chbSndMailUse.TabIndex = 0;
            this.chbSndMailUse.Text = "メール送信する";
            this.chbSndMailUse.UseVisualStyleBackColor = true;
            this.chbSndMailUse.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // chbMailSplitUse
            // 
            this.chbMailSplitUse.AutoSize = true;
            this.chbMailSplitUse.Location = new System.Drawing.Point(20, 50);
            this.chbMailSplitUse.Name = "chbMailSplitUse";
            this.chbMailSplitUse.TabIndex = 1;
            this.chbMailSplitUse.Text = "メール送信を分割する";
            this.chbMailSplitUse.UseVisualStyleBackColor = true;
            this.chbMailSplitUse.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblMailSplitMaxCount
            // 
            this.lblMailSplitMaxCount.AutoSize = true;
            this.lblMailSplitMaxCount.Location = new System.Drawing.Point(38, 82);
            this.lblMailSplitMaxCount.Name = "lblMailSplitMaxCount";
            this.lblMailSplitMaxCount.TabIndex = 2;
            this.lblMailSplitMaxCount.Text = "最大送信件数";
            // 
            // nudMailSplitMaxCount
            // 
            this.nudMailSplitMaxCount.ValueWrap = false;
            this.nudMailSplitMaxCount.Location = new System.Drawing.Point(150, 79);
            this.nudMailSplitMaxCount.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudMailSplitMaxCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMailSplitMaxCount.Name = "nudMailSplitMaxCount";
            this.nudMailSplitMaxCount.Size = new System.Drawing.Size(60, 19);
            this.nudMailSplitMaxCount.TabIndex = 3;
            this.nudMailSplitMaxCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudMailSplitMaxCount.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblMailSplitMaxCountUnit
            // 
            this.lblMailSplitMaxCountUnit.AutoSize = true;
            this.lblMailSplitMaxCountUnit.Location = new System.Drawing.Point(216, 82);
            this.lblMailSplitMaxCountUnit.Name = "lblMailSplitMaxCountUnit";
            this.lblMailSplitMaxCountUnit.TabIndex = 4;
            this.lblMailSplitMaxCountUnit.Text = "件";
            // 
            // lblMailSplitInterval
            // 
            this.lblMailSplitInterval.AutoSize = true;
            this.lblMailSplitInterval.Location = new System.Drawing.Point(250, 82);
            this.lblMailSplitInterval.Name = "lblMailSplitInterval";
            this.lblMailSplitInterval.TabIndex = 5;
            this.lblMailSplitInterval.Text = "送信間隔時間";
            // 
            // nudMailSplitInterval
            // 
            this.nudMailSplitInterval.ValueWrap = false;
            this.nudMailSplitInterval.Location = new System.Drawing.Point(350, 79);
            this.nudMailSplitInterval.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudMailSplitInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMailSplitInterval.Name = "nudMailSplitInterval";
            this.nudMailSplitInterval.Size = new System.Drawing.Size(60, 19);
            this.nudMailSplitInterval.TabIndex = 6;
            this.nudMailSplitInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudMailSplitInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // lblMailSplitIntervalUnit
            // 
            this.lblMailSplitIntervalUnit.AutoSize = true;
            this.lblMailSplitIntervalUnit.Location = new System.Drawing.Point(414, 82);
            this.lblMailSplitIntervalUnit.Name = "lblMailSplitIntervalUnit";
            this.lblMailSplitIntervalUnit.TabIndex = 7;
            this.lblMailSplitIntervalUnit.Text = "分";
            // 
            // lblSndRetryCount
            // 
            this.lblSndRetryCount.AutoSize = true;
            this.lblSndRetryCount.Location = new System.Drawing.Point(38, 112);
            this.lblSndRetryCount.Name = "lblSndRetryCount";
            this.lblSndRetryCount.TabIndex = 8;
            this.lblSndRetryCount.Text = "再送信回数";
            // 
            // nudSndRetryCount
            // 
            this.nudSndRetryCount.ValueWrap = false;
            this.nudSndRetryCount.Location = new System.Drawing.Point(150, 109);
            this.nudSndRetryCount.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nudSndRetryCount.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudSndRetryCount.Name = "nudSndRetryCount";
            this.nudSndRetryCount.Size = new System.Drawing.Size(60, 19);
            this.nudSndRetryCount.TabIndex = 9;
            this.nudSndRetryCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudSndRetryCount.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lblSndRetryCountUnit
            // 
            this.lblSndRetryCountUnit.AutoSize = true;
            this.lblSndRetryCountUnit.Location = new System.Drawing.Point(216, 112);
            this.lblSndRetryCountUnit.Name = "lblSndRetryCountUnit";
            this.lblSndRetryCountUnit.TabIndex = 10;
            this.lblSndRetryCountUnit.Text = "回";
            // 
            // lblSndInterval
            // 
            this.lblSndInterval.AutoSize = true;
            this.lblSndInterval.Location = new System.Drawing.Point(250, 112);
            this.lblSndInterval.Name = "lblSndInterval";
            this.lblSndInterval.TabIndex = 11;
            this.lblSndInterval.Text = "最大ウェイト時間";
            // 
            // nudSndInterval
            // 
            this.nudSndInterval.ValueWrap = false;
            this.nudSndInterval.Location = new System.Drawing.Point(350, 109);
            this.nudSndInterval.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudSndInterval.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudSndInterval.Name = "nudSndInterval";
            this.nudSndInterval.Size = new System.Drawing.Size(60, 19);
            this.nudSndInterval.TabIndex = 12;
            this.nudSndInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudSndInterval.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // lblSndIntervalUnit
            // 
            this.lblSndIntervalUnit.AutoSize = true;
            this.lblSndIntervalUnit.Location = new System.Drawing.Point(414, 112);
            this.lblSndIntervalUnit.Name = "lblSndIntervalUnit";
            this.lblSndIntervalUnit.TabIndex = 13;
            this.lblSndIntervalUnit.Text = "秒";
            // 
            // gbReceive
            // 
            this.gbReceive.Controls.Add(this.chbRcvMailUse);
            this.gbReceive.Controls.Add(this.lblRcvInterval);
            this.gbReceive.Controls.Add(this.nudRcvInterval);
            this.gbReceive.Controls.Add(this.lblRcvIntervalUnit);
            this.gbReceive.Controls.Add(this.lblRcvListenTime);
            this.gbReceive.Controls.Add(this.cbxRcvListenTime);
            this.gbReceive.Controls.Add(this.lblMailAnsType);
            this.gbReceive.Controls.Add(this.rcbMailAnsType);
            this.gbReceive.Controls.Add(this.lblMailAnsAdrHead);
            this.gbReceive.Controls.Add(this.lblMailAnsAccountHead);
            this.gbReceive.Controls.Add(this.lblMailAnsPasswordHead);
            this.gbReceive.Controls.Add(this.lblMailAns1);
            this.gbReceive.Controls.Add(this.txtMailAns1Adr);
            this.gbReceive.Controls.Add(this.txtMailAns1Account);
            this.gbReceive.Controls.Add(this.txtMailAns1Password);
            this.gbReceive.Controls.Add(this.lblMailAns2);
            this.gbReceive.Controls.Add(this.txtMailAns2Adr);
            this.gbReceive.Controls.Add(this.txtMailAns2Account);
            this.gbReceive.Controls.Add(this.txtMailAns2Password);
            this.gbReceive.Controls.Add(this.lblMailAns3);
            this.gbReceive.Controls.Add(this.txtMailAns3Adr);
            this.gbReceive.Controls.Add(this.txtMailAns3Account);
            this.gbReceive.Controls.Add(this.txtMailAns3Password);
            this.gbReceive.Controls.Add(this.lblMailAns4);
            this.gbReceive.Controls.Add(this.txtMailAns4Adr);
            this.gbReceive.Controls.Add(this.txtMailAns4Account);
            this.gbReceive.Controls.Add(this.txtMailAns4Password);
            this.gbReceive.Location = new System.Drawing.Point(520, 205);
            this.gbReceive.Name = "gbReceive";
            this.gbReceive.Size = new System.Drawing.Size(440, 255);
            this.gbReceive.TabIndex = 4;
            this.gbReceive.TabStop = false;
            this.gbReceive.Text = "受信設定";
            // 
            // chbRcvMailUse
            // 
            this.chbRcvMailUse.AutoSize = true;
            this.chbRcvMailUse.Location = new System.Drawing.Point(20, 22);
            this.chbRcvMailUse.Name = "chbRcvMailUse";
            this.chbRcvMailUse.TabIndex = 0;
            this.chbRcvMailUse.Text = "メール受信する";
            this.chbRcvMailUse.UseVisualStyleBackColor = true;
            this.chbRcvMailUse.CheckedChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblRcvInterval
            // 
            this.lblRcvInterval.AutoSize = true;
            this.lblRcvInterval.Location = new System.Drawing.Point(38, 52);
            this.lblRcvInterval.Name = "lblRcvInterval";
            this.lblRcvInterval.TabIndex = 1;
            this.lblRcvInterval.Text = "受信間隔";
            // 
            // nudRcvInterval
            // 
            this.nudRcvInterval.ValueWrap = false;
            this.nudRcvInterval.Location = new System.Drawing.Point(150, 49);
            this.nudRcvInterval.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudRcvInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRcvInterval.Name = "nudRcvInterval";
            this.nudRcvInterval.Size = new System.Drawing.Size(60, 19);
            this.nudRcvInterval.TabIndex = 2;
            this.nudRcvInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudRcvInterval.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // lblRcvIntervalUnit
            // 
            this.lblRcvIntervalUnit.AutoSize = true;
            this.lblRcvIntervalUnit.Location = new System.Drawing.Point(216, 52);
            this.lblRcvIntervalUnit.Name = "lblRcvIntervalUnit";
            this.lblRcvIntervalUnit.TabIndex = 3;
            this.lblRcvIntervalUnit.Text = "秒";
            // 
            // lblRcvListenTime
            // 
            this.lblRcvListenTime.AutoSize = true;
            this.lblRcvListenTime.Location = new System.Drawing.Point(250, 52);
            this.lblRcvListenTime.Name = "lblRcvListenTime";
            this.lblRcvListenTime.TabIndex = 4;
            this.lblRcvListenTime.Text = "待受時間";
            // 
            // cbxRcvListenTime
            // 
            this.cbxRcvListenTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRcvListenTime.FormattingEnabled = true;
            this.cbxRcvListenTime.Location = new System.Drawing.Point(320, 49);
            this.cbxRcvListenTime.Name = "cbxRcvListenTime";
            this.cbxRcvListenTime.Size = new System.Drawing.Size(100, 20);
            this.cbxRcvListenTime.TabIndex = 5;
            // 
            // lblMailAnsType
            // 
            this.lblMailAnsType.AutoSize = true;
            this.lblMailAnsType.Location = new System.Drawing.Point(38, 82);
            this.lblMailAnsType.Name = "lblMailAnsType";
            this.lblMailAnsType.TabIndex = 6;
            this.lblMailAnsType.Text = "回答方式";
            // 
            // rcbMailAnsType
            // 
            this.rcbMailAnsType.CheckedText = "本文入力";
            this.rcbMailAnsType.CheckedValue = 0;
            this.rcbMailAnsType.Location = new System.Drawing.Point(150, 81);
            this.rcbMailAnsType.MaximumSize = new System.Drawing.Size(260, 16);
            this.rcbMailAnsType.MinimumSize = new System.Drawing.Size(260, 16);
            this.rcbMailAnsType.Name = "rcbMailAnsType";
            this.rcbMailAnsType.Size = new System.Drawing.Size(260, 16);
            this.rcbMailAnsType.TabIndex = 7;
            this.rcbMailAnsType.UncheckedText = "回答別アドレス";
            this.rcbMailAnsType.UncheckedValue = 1;
            this.rcbMailAnsType.ValueChanged += new System.EventHandler(this.CtrlEnabledChanged);
            // 
            // lblMailAnsAdrHead
            // 
            this.lblMailAnsAdrHead.AutoSize = true;
            this.lblMailAnsAdrHead.Location = new System.Drawing.Point(80, 112);
            this.lblMailAnsAdrHead.Name = "lblMailAnsAdrHead";
            this.lblMailAnsAdrHead.TabIndex = 8;
            this.lblMailAnsAdrHead.Text = "アドレス";
            // 
            // lblMailAnsAccountHead
            // 
            this.lblMailAnsAccountHead.AutoSize = true;
            this.lblMailAnsAccountHead.Location = new System.Drawing.Point(230, 112);
            this.lblMailAnsAccountHead.Name = "lblMailAnsAccountHead";
            this.lblMailAnsAccountHead.TabIndex = 9;
            this.lblMailAnsAccountHead.Text = "アカウント";
            // 
            // lblMailAnsPasswordHead
            // 
            this.lblMailAnsPasswordHead.AutoSize = true;
            this.lblMailAnsPasswordHead.Location = new System.Drawing.Point(330, 112);
            this.lblMailAnsPasswordHead.Name = "lblMailAnsPasswordHead";
            this.lblMailAnsPasswordHead.TabIndex = 10;
            this.lblMailAnsPasswordHead.Text = "パスワード";
            // 
            // lblMailAns1
            // 
            this.lblMailAns1.AutoSize = true;
            this.lblMailAns1.Location = new System.Drawing.Point(20, 133);
            this.lblMailAns1.Name = "lblMailAns1";
            this.lblMailAns1.TabIndex = 11;
            this.lblMailAns1.Text = "回答1";
            // 
            // txtMailAns1Adr
            // 
            this.txtMailAns1Adr.Location = new System.Drawing.Point(80, 130);
            this.txtMailAns1Adr.MaxLength = 64;
            this.txtMailAns1Adr.Name = "txtMailAns1Adr";
            this.txtMailAns1Adr.Size = new System.Drawing.Size(140, 19);
            this.txtMailAns1Adr.TabIndex = 12;
            // 
            // txtMailAns1Account
            // 
            this.txtMailAns1Account.Location = new System.Drawing.Point(230, 130);
            this.txtMailAns1Account.MaxLength = 64;
            this.txtMailAns1Account.Name = "txtMailAns1Account";
            this.txtMailAns1Account.Size = new System.Drawing.Size(90, 19);
            this.txtMailAns1Account.TabIndex = 13;
            // 
            // txtMailAns1Password
            // 
            this.txtMailAns1Password.Location = new System.Drawing.Point(330, 130);
            this.txtMailAns1Password.MaxLength = 32;
            this.txtMailAns1Password.Name = "txtMailAns1Password";
            this.txtMailAns1Password.PasswordChar = '●';
            this.txtMailAns1Password.Size = new System.Drawing.Size(90, 19);
            this.txtMailAns1Password.TabIndex = 14;
            // 
            // lblMailAns2
            // 
            this.lblMailAns2.AutoSize = true;
            this.lblMailAns2.Location = new System.Drawing.Point(20, 163);
            this.lblMailAns2.Name = "lblMailAns2";
            this.lblMailAns2.TabIndex = 15;
            this.lblMailAns2.Text = "回答2";
            // 
            // txtMailAns2Adr
            // 
            this.txtMailAns2Adr.Location = new System.Drawing.Point(80, 160);
            this.txtMailAns2Adr.MaxLength = 64;
            this.txtMailAns2Adr.Name = "txtMailAns2Adr";
            this.txtMailAns2Adr.Size = new System.Drawing.Size(140, 19);
            this.txtMailAns2Adr.TabIndex = 16;
            // 
            // txtMailAns2Account
            // 
            this.txtMailAns2Account.Location = new System.Drawing.Point(230, 160);
            this.txtMailAns2Account.MaxLength = 64;
            this.txtMailAns2Account.Name = "txtMailAns2Account";
            this.txtMailAns2Account.Size = new System.Drawing.Size(90, 19);
            this.txtMailAns2Account.TabIndex = 17;
            // 
            // txtMailAns2Password
            // 
            this.txtMailAns2Password.Location = new System.Drawing.Point(330, 160);
            this.txtMailAns2Password.MaxLength = 32;
            this.txtMailAns2Password.Name = "txtMailAns2Password";
            this.txtMailAns2Password.PasswordChar = '●';
            this.txtMailAns2Password.Size = new System.Drawing.Size(90, 19);
            this.txtMailAns2Password.TabIndex = 18;
            // 
            // lblMailAns3
            // 
            this.lblMailAns3.AutoSize = true;
            this.lblMailAns3.Location = new System.Drawing.Point(20, 193);
            this.lblMailAns3.Name = "lblMailAns3";
            this.lblMailAns3.TabIndex = 19;
            this.lblMailAns3.Text = "回答3";
            // 
            // txtMailAns3Adr
            // 
            this.txtMailAns3Adr.Location = new System.Drawing.Point(80, 190);
            this.txtMailAns3Adr.MaxLength = 64;
            this.txtMailAns3Adr.Name = "txtMailAns3Adr";
            this.txtMailAns3Adr.Size = new System.Drawing.Size(140, 19);
            this.txtMailAns3Adr.TabIndex = 20;
            // 
            // txtMailAns3Account
            // 
            this.txtMailAns3Account.Location = new System.Drawing.Point(230, 190);
            this.txtMailAns3Account.MaxLength = 64;
            this.txtMailAns3Account.Name = "txtMailAns3Account";
            this.txtMailAns3Account.Size = new System.Drawing.Size(90, 19);
            this.txtMailAns3Account.TabIndex = 21;
            // 
            // txtMailAns3Password
            // 
            this.txtMailAns3Password.Location = new System.Drawing.Point(330, 190);
            this.txtMailAns3Password.MaxLength = 32;
            this.txtMailAns3Password.Name = "txtMailAns3Password";
            this.txtMailAns3Password.PasswordChar = '●';
            this.txtMailAns3Password.Size = new System.Drawing.Size(90, 19);
            this.txtMailAns3Password.TabIndex = 22;
            // 
            // lblMailAns4
            // 
            this.lblMailAns4.AutoSize = true;
            this.lblMailAns4.Location = new System.Drawing.Point(20, 223);
            this.lblMailAns4.Name = "lblMailAns4";
            this.lblMailAns4.TabIndex = 23;
            this.lblMailAns4.Text = "回答4";
            // 
            // txtMailAns4Adr
            // 
            this.txtMailAns4Adr.Location = new System.Drawing.Point(80, 220);
            this.txtMailAns4Adr.MaxLength = 64;
            this.txtMailAns4Adr.Name = "txtMailAns4Adr";
            this.txtMailAns4Adr.Size = new System.Drawing.Size(140, 19);
            this.txtMailAns4Adr.TabIndex = 24;
            // 
            // txtMailAns4Account
            // 
            this.txtMailAns4Account.Location = new System.Drawing.Point(230, 220);
            this.txtMailAns4Account.MaxLength = 64;
            this.txtMailAns4Account.Name = "txtMailAns4Account";
            this.txtMailAns4Account.Size = new System.Drawing.Size(90, 19);
            this.txtMailAns4Account.TabIndex = 25;
            // 
            // txtMailAns4Password
            // 
            this.txtMailAns4Password.Location = new System.Drawing.Point(330, 220);
            this.txtMailAns4Password.MaxLength = 32;
            this.txtMailAns4Password.Name = "txtMailAns4Password";
            this.txtMailAns4Password.PasswordChar = '●';
            this.txtMailAns4Password.Size = new System.Drawing.Size(90, 19);
            this.txtMailAns4Password.TabIndex = 26;
            // 
            // frmSetMail
            // 
            this.Controls.Add(this.gbUser);
            this.Controls.Add(this.gbSndServer);
            this.Controls.Add(this.gbRcvServer);
            this.Controls.Add(this.gbSend);
            this.Controls.Add(this.gbReceive);
            this.Name = "frmSetMail";
            this.Text = "メール設定";
            this.gbUser.ResumeLayout(false);
            this.gbUser.PerformLayout();
            this.gbSndServer.ResumeLayout(false);
            this.gbSndServer.PerformLayout();
            this.gbRcvServer.ResumeLayout(false);
            this.gbRcvServer.PerformLayout();
            this.gbSend.ResumeLayout(false);
            this.gbSend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMailSplitMaxCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMailSplitInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSndRetryCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSndInterval)).EndInit();
            this.gbReceive.ResumeLayout(false);
            this.gbReceive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRcvInterval)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbUser;
        private System.Windows.Forms.Label lblSenderName;
        private System.Windows.Forms.TextBox txtSenderName;
        private System.Windows.Forms.Label lblMailAdr;
        private Common.Controls.CMailAddrTextBox txtMailAdr;
        private System.Windows.Forms.Label lblRcvServerAccount;
        private System.Windows.Forms.TextBox txtRcvServerAccount;
        private System.Windows.Forms.Label lblRcvServerPassword;
        private System.Windows.Forms.TextBox txtRcvServerPassword;
        private System.Windows.Forms.GroupBox gbSndServer;
        private System.Windows.Forms.Label lblSndServer;
        private System.Windows.Forms.TextBox txtSndServer;
        private System.Windows.Forms.Label lblSndServerPort;
        private Common.Controls.CDigitTextBox txtSndServerPort;
        private System.Windows.Forms.Label lblSndServerCrypto;
        private System.Windows.Forms.ComboBox cbxSndServerCrypto;
        private System.Windows.Forms.Label lblSndServerAPSame;
        private Common.Controls.UCRadioCheckBox rcbSndServerAPSame;
        private System.Windows.Forms.Label lblSndServerAccount;
        private System.Windows.Forms.TextBox txtSndServerAccount;
        private System.Windows.Forms.Label lblSndServerPassword;
        private System.Windows.Forms.TextBox txtSndServerPassword;
        private System.Windows.Forms.GroupBox gbRcvServer;
        private System.Windows.Forms.Label lblRcvServerKind;
        private Common.Controls.UCRadioCheckBox rcbRcvServerKind;
        private System.Windows.Forms.Label lblRcvServer;
        private System.Windows.Forms.TextBox txtRcvServer;
        private System.Windows.Forms.Label lblRcvServerPort;
        private Common.Controls.CDigitTextBox txtRcvServerPort;
        private System.Windows.Forms.CheckBox chbRcvServerSSL;
        private System.Windows.Forms.GroupBox gbSend;
        private System.Windows.Forms.CheckBox chbSndMailUse;
        private System.Windows.Forms.CheckBox chbMailSplitUse;
        private System.Windows.Forms.Label lblMailSplitMaxCount;
        private Common.Controls.CNumericUpDown nudMailSplitMaxCount;
        private System.Windows.Forms.Label lblMailSplitMaxCountUnit;
        private System.Windows.Forms.Label lblMailSplitInterval;
        private Common.Controls.CNumericUpDown nudMailSplitInterval;
        private System.Windows.Forms.Label lblMailSplitIntervalUnit;
        private System.Windows.Forms.Label lblSndRetryCount;
        private Common.Controls.CNumericUpDown nudSndRetryCount;
        private System.Windows.Forms.Label lblSndRetryCountUnit;
        private System.Windows.Forms.Label lblSndInterval;
        private Common.Controls.CNumericUpDown nudSndInterval;
        private System.Windows.Forms.Label lblSndIntervalUnit;
        private System.Windows.Forms.GroupBox gbReceive;
        private System.Windows.Forms.CheckBox chbRcvMailUse;
        private System.Windows.Forms.Label lblRcvInterval;
        private Common.Controls.CNumericUpDown nudRcvInterval;
        private System.Windows.Forms.Label lblRcvIntervalUnit;
        private System.Windows.Forms.Label lblRcvListenTime;
        private System.Windows.Forms.ComboBox cbxRcvListenTime;
        private System.Windows.Forms.Label lblMailAnsType;
        private Common.Controls.UCRadioCheckBox rcbMailAnsType;
        private System.Windows.Forms.Label lblMailAnsAdrHead;
        private System.Windows.Forms.Label lblMailAnsAccountHead;
        private System.Windows.Forms.Label lblMailAnsPasswordHead;
        private System.Windows.Forms.Label lblMailAns1;
        private Common.Controls.CMailAddrTextBox txtMailAns1Adr;
        private System.Windows.Forms.TextBox txtMailAns1Account;
        private System.Windows.Forms.TextBox txtMailAns1Password;
        private System.Windows.Forms.Label lblMailAns2;
        private Common.Controls.CMailAddrTextBox txtMailAns2Adr;
        private System.Windows.Forms.TextBox txtMailAns2Account;
        private System.Windows.Forms.TextBox txtMailAns2Password;
        private System.Windows.Forms.Label lblMailAns3;
        private Common.Controls.CMailAddrTextBox txtMailAns3Adr;
        private System.Windows.Forms.TextBox txtMailAns3Account;
        private System.Windows.Forms.TextBox txtMailAns3Password;
        private System.Windows.Forms.Label lblMailAns4;
        private Common.Controls.CMailAddrTextBox txtMailAns4Adr;
        private System.Windows.Forms.TextBox txtMailAns4Account;
        private System.Windows.Forms.TextBox txtMailAns4Password;
    }
}
