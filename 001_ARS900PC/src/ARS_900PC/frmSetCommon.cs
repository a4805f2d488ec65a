/*
 * Ties the answer-settings controls to keys in the shared section of the setting table, checks the
 * input, and switches controls on or off from the use checkboxes. The constructor puts the four
 * answer rows into index-aligned arrays and registers every control with its key through
 * AddSettingItem. InputCheck returns true at once when answer input is off. Otherwise it checks,
 * in order, required answer names, dial length, duplicate dials, and text length, and stops at the
 * first failure after showing a dialog. CtrlEnabledChanged is wired to the three use checkboxes
 * and sets the Enabled states that InputCheck later reads.
 */
namespace ARS_900PC
{
    using ARS_900PC.Base;
    using Common.Database;
    using Common.Logic;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// 回答設定タブ（t_Setting の READ_LIST_SETTING_ANSWER：回答入力、確認メッセージ、ID確認リトライ、回答1～4）。
    /// 回答ごとのメッセージ（Ans1Message～Ans4Message）は画面に無く、登録値のまま書き戻す。
    /// </summary>
    public partial class frmSetCommon : frmSetTabBase
    {
        /// <summary>回答名・メール回答の最大文字数</summary>
        private const int MAX_ANS_TEXT = 20;

        /// <summary>回答ダイヤル、回答名、メール回答（回答1～4）</summary>
        private readonly TextBox[] AnsDial, AnsName, MailAns;

        public frmSetCommon() : base(ScreenName.SetCommon, tbl => tbl.READ_LIST_SETTING_ANSWER)
        {
            // InitializeComponent must run before the arrays are built, or they would hold null
            // references.
            this.InitializeComponent();
            // Index i in AnsDial, AnsName, MailAns, limit and timeAnsUse is always answer i+1, and
            // InputCheck relies on this alignment.
            this.AnsDial = new TextBox[] { this.txtAns1Dial, this.txtAns2Dial, this.txtAns3Dial, this.txtAns4Dial };
            this.AnsName = new TextBox[] { this.txtAns1AnsName, this.txtAns2AnsName, this.txtAns3AnsName, this.txtAns4AnsName };
            this.MailAns = new TextBox[] { this.txtAns1MailAns, this.txtAns2MailAns, this.txtAns3MailAns, this.txtAns4MailAns };
            CheckBox[] limit = { this.chbAns1Limit, this.chbAns2Limit, this.chbAns3Limit, this.chbAns4Limit };
            CheckBox[] timeAnsUse = { this.chbAns1TimeAnsUse, this.chbAns2TimeAnsUse, this.chbAns3TimeAnsUse, this.chbAns4TimeAnsUse };

            string share = CDbTable_Setting.SECTION_SHARE;
            this.AddSettingItem(share, CDbTable_Setting.KEYNAME_ANS_USE, this.chbAnsUse);
            this.AddSettingItem(share, CDbTable_Setting.KEYNAME_ANS_DIGITS, this.rcbAnsDigits);
            this.AddSettingItem(share, CDbTable_Setting.KEYNAME_REPEAT_DIAL, this.txtRepeatDial);
            this.AddSettingItem(share, CDbTable_Setting.KEYNAME_ANS_CHECKUSE, this.chbAnsCheckUse);
            this.AddSettingItem(share, CDbTable_Setting.KEYNAME_TIMEANS_CHECKUSE, this.chbTimeAnsCheckUse);
            this.AddSettingItem(share, CDbTable_Setting.KEYNAME_YES_DIAL, this.txtYesDial);
            this.AddSettingItem(share, CDbTable_Setting.KEYNAME_NO_DIAL, this.txtNoDial);
            this.AddSettingItem(share, CDbTable_Setting.KEYNAME_ID_RETRYCOUNT, this.nudIdRetryCount);
            for (int i = 0; i < 4; i++)
            {
                // キー名は Ans1Limit～Ans4MailAns
                string ans = "Ans" + (i + 1);
                this.AddSettingItem(share, ans + "Limit", limit[i]);
                this.AddSettingItem(share, ans + "Dial", this.AnsDial[i]);
                this.AddSettingItem(share, ans + "AnsName", this.AnsName[i]);
                this.AddSettingItem(share, ans + "TimeAnsUse", timeAnsUse[i]);
                this.AddSettingItem(share, ans + "MailAns", this.MailAns[i]);
            }
        }

        /// <summary>
        /// 入力チェック（回答入力を使用する場合：ダイヤルの桁数と重複、ダイヤルのある回答の回答名、使用できない文字）
        /// </summary>
        /// <returns>OK:入力チェック</returns>
        protected override bool InputCheck()
        {
            // When answer input is off, no field is checked, so any text left in the disabled
            // fields passes unchecked.
            if (!this.chbAnsUse.Checked) return true;

            // ダイヤルのある回答は回答名が必須
            List<string> errorList = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                // An answer row with an empty dial is skipped, so its name may stay blank.
                if (this.AnsDial[i].Text.Length > 0)
                {
                    // The field label joins the group text, the answer number and the header, so i
                    // = 0 gives "回答1:回答名".
                    CheckInput(errorList, this.AnsName[i], string.Format("{0}:{1}", this.gbAnswer.Text + (i + 1), this.lblAnsNameHead.Text));
                }
            }
            if (!this.ShowNoInputError(errorList)) return false;

            // ダイヤルの桁数（入力桁数 1:1桁、0:2桁）
            int digits = this.rcbAnsDigits.CurrentValue == 1 ? 1 : 2;
            // The four answer dials and the repeat, YES and NO dials all share one required
            // length.
            TextBox[] dials = this.AnsDial.Concat(new[] { this.txtRepeatDial, this.txtYesDial, this.txtNoDial }).ToArray();
            // A disabled box or an empty box is skipped. With two-digit input, "5" is flagged but
            // "05" passes. A child control reads as disabled while its group box is disabled.
            TextBox wrongLen = dials.FirstOrDefault(x => x.Enabled && x.Text.Length > 0 && x.Text.Length != digits);
            if (wrongLen != null)
            {
                // The first offending box gets focus before the dialog shows, so the user lands on
                // it.
                wrongLen.Focus();
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DialLenError, CMessageDlg.MsgSubCode.CHECK_DATA, "", digits.ToString());
                return false;
            }

            // 回答ダイヤルと繰り返しダイヤル、YES と NO はそれぞれ重複不可
            List<string> answerDials = this.AnsDial.Concat(new[] { this.txtRepeatDial }).Select(x => x.Text).Where(x => x.Length > 0).ToList();
            // Blank dials are dropped before counting, so empty rows never count as duplicates.
            // For example, answer dials "1" and "2" with repeat dial "1" give a count of 3 against
            // 2 distinct values, which is rejected.
            if (answerDials.Count != answerDials.Distinct().Count())
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DupInputError, CMessageDlg.MsgSubCode.CHECK_DATA, "", this.lblAnsDialHead.Text);
                return false;
            }
            // YES and NO are compared only when enabled and filled in. NO is enabled exactly when
            // YES is, so one Enabled check covers both.
            if (this.txtYesDial.Enabled && this.txtYesDial.Text.Length > 0 && this.txtYesDial.Text == this.txtNoDial.Text)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DupInputError, CMessageDlg.MsgSubCode.CHECK_DATA, "", this.gbConfirm.Text);
                return false;
            }

            // 回答名・メール回答の文字数と使用できない文字
            for (int i = 0; i < 4; i++)
            {
                string mes = string.Empty;
                // The short-circuit stops at the first failing LengthCheck, so mes holds only that
                // field's message, labelled for example "回答1の回答名".
                if (!Function.LengthCheck(string.Format("{0}{1}の{2}", this.gbAnswer.Text, i + 1, this.lblAnsNameHead.Text), this.AnsName[i].Text, MAX_ANS_TEXT, ref mes)
                    || !Function.LengthCheck(string.Format("{0}{1}の{2}", this.gbAnswer.Text, i + 1, this.lblMailAnsHead.Text), this.MailAns[i].Text, MAX_ANS_TEXT, ref mes))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.CommonInputCheck, CMessageDlg.MsgSubCode.CHECK_DATA, "", mes);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 使用/未使用にチェック時、コントロールの有効/無効
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        protected override void CtrlEnabledChanged(object sender, EventArgs e)
        {
            // Turning answer input off disables both group boxes, and with them all of their
            // children, including the YES/NO dials.
            this.rcbAnsDigits.Enabled = this.chbAnsUse.Checked;
            this.txtRepeatDial.Enabled = this.chbAnsUse.Checked;
            this.gbConfirm.Enabled = this.chbAnsUse.Checked;
            this.gbAnswer.Enabled = this.chbAnsUse.Checked;
            // YES/NO ダイヤルは確認メッセージを使用する場合のみ
            this.txtYesDial.Enabled = this.chbAnsCheckUse.Checked || this.chbTimeAnsCheckUse.Checked;
            // NO follows YES so the pair is always enabled or disabled together, which the
            // duplicate check above depends on.
            this.txtNoDial.Enabled = this.txtYesDial.Enabled;
        }
    }
}
