/*
 * Binds each mail setting key of the mail section to its control on this tab, checks required
 * fields and port ranges before saving, and enables or disables controls as the send and receive
 * options change. The constructor first fills the two combo boxes, then registers every control
 * with AddSettingItem, then calls Init on the mail address boxes. InputCheck gathers all missing
 * fields into one list before it checks the ports. CtrlEnabledChanged recomputes every dependent
 * control from the current check boxes and radio choices.
 */
namespace ARS_900PC
{
    using ARS_900PC.Base;
    using Common;
    using Common.Controls;
    using Common.Database;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// メール設定タブ（t_Setting の READ_LIST_SETTING_MAIL：ユーザー情報、送信・受信サーバ、送信設定、受信設定）
    /// </summary>
    public partial class frmSetMail : frmSetTabBase
    {
        /// <summary>
        /// The base class is given the screen and a selector that picks READ_LIST_SETTING_MAIL from
        /// the setting table.
        /// </summary>
        public frmSetMail() : base(ScreenName.SetMail, tbl => tbl.READ_LIST_SETTING_MAIL)
        {
            this.InitializeComponent();

            // 暗号方式、メール受信待受時間の選択肢（値と名称は ProgramBase の変換と同じ）
            this.cbxSndServerCrypto.DataSource = Enumerable.Range(0, 4).Select(x => new KeyValuePair<int, string>(x, ProgramBase.GetSendServerCrypto(x))).ToArray();
            this.cbxSndServerCrypto.DisplayMember = "Value";
            this.cbxSndServerCrypto.ValueMember = "Key";
            // Range(0, 6) gives keys 0 to 5 in the same way.
            this.cbxRcvListenTime.DataSource = Enumerable.Range(0, 6).Select(x => new KeyValuePair<int, string>(x, ProgramBase.GetRcvListenTime(x))).ToArray();
            this.cbxRcvListenTime.DisplayMember = "Value";
            this.cbxRcvListenTime.ValueMember = "Key";

            // Every item below, including the answer address keys built in the loop, is registered
            // under this one section.
            string mail = CDbTable_Setting.SECTION_MAIL;
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_SENDER_NAME, this.txtSenderName);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_MAIL_ADR, this.txtMailAdr);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_RCVSERVER_KIND, this.rcbRcvServerKind);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_RCVSERVER, this.txtRcvServer);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_RCVSERVER_PORT, this.txtRcvServerPort);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_RCVSERVER_SSL, this.chbRcvServerSSL);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_RCVSERVER_ACCOUNT, this.txtRcvServerAccount);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_RCVSERVER_PASSWORD, this.txtRcvServerPassword);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_SNDSERVER, this.txtSndServer);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_SNDSERVER_PORT, this.txtSndServerPort);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_SNDSERVER_CRYPTO, this.cbxSndServerCrypto);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_SNDSERVER_APSAME, this.rcbSndServerAPSame);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_SNDSERVER_ACCOUNT, this.txtSndServerAccount);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_SNDSERVER_PASSWORD, this.txtSndServerPassword);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_MAILSPLIT_USE, this.chbMailSplitUse);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_MAILSPLIT_MAXCOUNT, this.nudMailSplitMaxCount);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_MAILSPLIT_INTERVAL, this.nudMailSplitInterval);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_SND_RETRYCOUNT, this.nudSndRetryCount);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_SNDMAIL_USE, this.chbSndMailUse);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_SND_INTERVAL, this.nudSndInterval);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_RCVMAIL_USE, this.chbRcvMailUse);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_MAILANS_TYPE, this.rcbMailAnsType);
            Control[][] mailAns =
            {
                new Control[] { this.txtMailAns1Adr, this.txtMailAns1Account, this.txtMailAns1Password },
                new Control[] { this.txtMailAns2Adr, this.txtMailAns2Account, this.txtMailAns2Password },
                new Control[] { this.txtMailAns3Adr, this.txtMailAns3Account, this.txtMailAns3Password },
                new Control[] { this.txtMailAns4Adr, this.txtMailAns4Account, this.txtMailAns4Password },
            };
            // Each row keeps the order address, account, password, matching indexes 0, 1 and 2
            // below; a fifth row would add keys named MailAns5.
            for (int i = 0; i < mailAns.Length; i++)
            {
                // キー名は MailAns1Adr～MailAns4Password
                string ans = "MailAns" + (i + 1);
                this.AddSettingItem(mail, ans + "Adr", mailAns[i][0]);
                this.AddSettingItem(mail, ans + "Account", mailAns[i][1]);
                this.AddSettingItem(mail, ans + "Password", mailAns[i][2]);
            }
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_RCV_INTERVAL, this.nudRcvInterval);
            this.AddSettingItem(mail, CDbTable_Setting.KEYNAME_RCV_LISTENTIME, this.cbxRcvListenTime);

            // メールアドレスの入力可能文字を設定
            foreach (CMailAddrTextBox txt in new[] { this.txtMailAdr, this.txtMailAns1Adr, this.txtMailAns2Adr, this.txtMailAns3Adr, this.txtMailAns4Adr })
            {
                // The foreach casts each of these five controls to CMailAddrTextBox, so each must
                // be of that type.
                txt.Init();
            }
        }

        /// <summary>
        /// 入力チェック（送信・受信を使用する場合のサーバ、ポート番号、アカウント）
        /// </summary>
        /// <returns>OK:入力チェック</returns>
        protected override bool InputCheck()
        {
            // Missing fields are collected rather than reported one by one, so a single message
            // can list all of them.
            List<string> errorList = new List<string>();
            // メールアカウントは受信、または送信で SMTP 認証にメールアカウントを使う場合に必要
            bool account = this.chbRcvMailUse.Checked || (this.chbSndMailUse.Checked && this.rcbSndServerAPSame.CurrentValue == 0);
            if (this.chbSndMailUse.Checked)
            {
                // Each message names the field as "group:label" from the on-screen captions.
                CheckInput(errorList, this.txtMailAdr, string.Format("{0}:{1}", this.gbUser.Text, this.lblMailAdr.Text));
            }
            if (account)
            {
                CheckInput(errorList, this.txtRcvServerAccount, string.Format("{0}:{1}", this.gbUser.Text, this.lblRcvServerAccount.Text));
                CheckInput(errorList, this.txtRcvServerPassword, string.Format("{0}:{1}", this.gbUser.Text, this.lblRcvServerPassword.Text));
            }
            foreach (Control ctrl in new Control[] { this.txtSndServer, this.txtSndServerPort, this.txtSndServerAccount, this.txtSndServerPassword })
            {
                // The label is found by swapping the "txt" prefix for "lbl", so txtSndServerPort
                // needs a label named lblSndServerPort inside gbSndServer.
                CheckInput(errorList, ctrl, string.Format("{0}:{1}", this.gbSndServer.Text, this.gbSndServer.Controls["lbl" + ctrl.Name.Substring(3)].Text));
            }
            foreach (Control ctrl in new Control[] { this.txtRcvServer, this.txtRcvServerPort })
            {
                // The same naming rule applies inside gbRcvServer.
                CheckInput(errorList, ctrl, string.Format("{0}:{1}", this.gbRcvServer.Text, this.gbRcvServer.Controls["lbl" + ctrl.Name.Substring(3)].Text));
            }
            // The port range check runs only when no required field is missing.
            if (!this.ShowNoInputError(errorList)) return false;

            // Because of the short-circuit &&, the receive port is not checked once the send port
            // fails.
            return this.CheckPort(this.txtSndServerPort, this.gbSndServer.Text, LocalData.MIN_MAIL_PORT, LocalData.MAX_MAIL_PORT)
                && this.CheckPort(this.txtRcvServerPort, this.gbRcvServer.Text, LocalData.MIN_MAIL_PORT, LocalData.MAX_MAIL_PORT);
        }

        /// <summary>
        /// 送信・受信の使用/未使用などの変更時、コントロールの有効/無効
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        protected override void CtrlEnabledChanged(object sender, EventArgs e)
        {
            bool send = this.chbSndMailUse.Checked;
            bool receive = this.chbRcvMailUse.Checked;
            this.gbSndServer.Enabled = send;
            // The send account and password are editable only when the value is 1, the opposite of
            // the case (0) where InputCheck requires the mail account instead.
            this.txtSndServerAccount.Enabled = this.rcbSndServerAPSame.CurrentValue == 1;
            this.txtSndServerPassword.Enabled = this.txtSndServerAccount.Enabled;
            foreach (Control ctrl in new Control[] { this.chbMailSplitUse, this.nudSndRetryCount, this.nudSndInterval })
            {
                ctrl.Enabled = send;
            }
            // Both split fields need sending on and splitting checked; the interval simply follows
            // the max count.
            this.nudMailSplitMaxCount.Enabled = send && this.chbMailSplitUse.Checked;
            this.nudMailSplitInterval.Enabled = this.nudMailSplitMaxCount.Enabled;

            this.gbRcvServer.Enabled = receive;
            foreach (Control ctrl in this.gbReceive.Controls)
            {
                // 回答別アドレスの欄は回答方式が「回答別アドレス」の場合のみ
                ctrl.Enabled = ctrl == this.chbRcvMailUse || (receive && (!ctrl.Name.StartsWith("txtMailAns") || this.rcbMailAnsType.CurrentValue == 1));
            }
        }
    }
}
