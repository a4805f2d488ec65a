/*
 * Binds the notice settings tab's controls to keys in the notice section of the settings table,
 * and enables each dependent input only while its switch is on. The constructor builds the
 * controls, fills the two one-touch combo boxes from the message and mail tables, then registers
 * every control under its key. CtrlEnabledChanged is hooked to six check boxes and recomputes all
 * dependent Enabled flags at once, whichever box fired. InputCheck validates only the ID number
 * field.
 */
namespace ARS_900PC
{
    using ARS_900PC.Base;
    using Common.Database;
    using Common.Database.Entities;
    using Common.Logic;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// 通知設定タブ（t_Setting の READ_LIST_SETTING_NOTICE：本人確認メッセージ、ID種別、情報メッセージ、再通知、
    /// 人数制限、タイムスタンプ、ワンタッチ録音通知）。MemberLimitUnit は画面に無く、登録値のまま書き戻す。
    /// </summary>
    public partial class frmSetNotice : frmSetTabBase
    {
        public frmSetNotice() : base(ScreenName.SetNotice, tbl => tbl.READ_LIST_SETTING_NOTICE)
        {
            this.InitializeComponent();
            // The combo boxes get their item lists here, before the registrations below.
            this.InitList();

            // Every key below is registered under this one notice section, one control per key.
            string notice = CDbTable_Setting.SECTION_NOTICE;
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_IDCHECK_MSGUSE, this.chbIdCheckMsgUse);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_IDCHECK_MSGCOUNT, this.nudIdCheckMsgCount);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_IDCHECK_MSGPAUSETIME, this.nudIdCheckMsgPauseTime);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_IDTYPE_COMMON, this.chbIdTypeCommon);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_IDTYPE_NUM, this.txtIdTypeNum);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_INFOMSG_COUNT, this.nudInfoMsgCount);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_INFOMSG_PAUSETIME, this.nudInfoMsgPauseTime);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_RETRY_BUSY, this.chbRetryBusy);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_RETRY_ADSENCE, this.chbRetryAdsence);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_RETRY_UNKNOWN, this.chbRetryUnknown);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_RETRY_TALKIE, this.chbRetryTk);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_RETRY_COUNT, this.nudRetryCount);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_RETRY_INTERVAL, this.nudRetryInterval);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_MEMBERLIMIT, this.chbMemberLimit);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_TIMESTAMP, this.chbTimeStamp);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_ONETOUCH_IDCHECKMSG, this.cbxOneTouchIdCheckMsg);
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_ONETOUCH_MAILDATA, this.cbxOneTouchMailData);
            // The add-type switch carries 1 when checked (ボタン別) and 0 when unchecked (追加式), as set
            // in the designer.
            this.AddSettingItem(notice, CDbTable_Setting.KEYNAME_ONETOUCH_ADDTYPE, this.rcbOneTouchAddType);
        }

        /// <summary>
        /// ワンタッチ録音通知の本人確認メッセージとメールデータの選択肢
        /// （ProgramBase.GetOneTouchIdCheckMsgName / GetOneTouchMailDataName と同じ並び）
        /// </summary>
        private void InitList()
        {
            List<TAB_MESSAGE> messageList = new List<TAB_MESSAGE>();
            List<TAB_MAIL> mailList = new List<TAB_MAIL>();
            // Both table readers share the single connection opened below.
            using (CSqLite db = new CSqLite())
            using (CDbTable_Message tblMessage = new CDbTable_Message(db))
            using (CDbTable_Mail tblMail = new CDbTable_Mail(db))
            {
                // The else-if chain stops at the first failure and shows one dialog. If the open
                // fails, both lists stay empty, so the ID check combo has no items and the mail
                // combo holds only the stop entry.
                if (!db.Open(false, true))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ListDispErr, CMessageDlg.MsgSubCode.DB, db.ErrorMessage);
                }
                else if (!tblMessage.ReadMessageTbl(ref messageList, false))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ListDispErr, CMessageDlg.MsgSubCode.MSG_TBL, tblMessage.ErrorMessage);
                }
                else if (!tblMail.ReadMailTbl(ref mailList, false))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ListDispErr, CMessageDlg.MsgSubCode.MAIL_TBL, tblMail.ErrorMessage);
                }
            }

            // 種別 0 のメッセージのあとに本人確認メッセージ（種別 1）
            List<TAB_MESSAGE> idCheckList = messageList.Where(x => x.ChannelType == 0).Concat(messageList.Where(x => x.ChannelType == 1)).ToList();
            // Entries with any other ChannelType are dropped. ChannelName is rewritten in place
            // with the number right-aligned to width 2, e.g. channel 3 named A becomes " 3：A".
            idCheckList.ForEach(x => x.ChannelName = $"{x.ChannelNum,2}：{x.ChannelName}");
            this.cbxOneTouchIdCheckMsg.DataSource = idCheckList;
            this.cbxOneTouchIdCheckMsg.DisplayMember = "ChannelName";
            // SelectedValue is therefore the channel number, not the displayed text.
            this.cbxOneTouchIdCheckMsg.ValueMember = "ChannelNum";

            // 先頭は「停止」（メール番号 0）
            mailList.Insert(0, new TAB_MAIL() { MailNum = 0, MailName = "停止", Subject = string.Empty, MailContent = string.Empty, NoticeTime = 0 });
            // The inserted stop entry is formatted too and becomes " 0：停止"; mail 12 named X
            // becomes "12：X".
            mailList.ForEach(x => x.MailName = $"{x.MailNum,2}：{x.MailName}");
            this.cbxOneTouchMailData.DataSource = mailList;
            this.cbxOneTouchMailData.DisplayMember = "MailName";
            this.cbxOneTouchMailData.ValueMember = "MailNum";
        }

        /// <summary>
        /// 入力チェック（ID種別を使用する場合は ID番号が必須）
        /// </summary>
        /// <returns>OK:入力チェック</returns>
        protected override bool InputCheck()
        {
            List<string> errorList = new List<string>();
            // The field caption in the error list is built from the group and label texts, giving
            // "ID種別:ID番号".
            CheckInput(errorList, this.txtIdTypeNum, string.Format("{0}:{1}", this.gbIdType.Text, this.lblIdTypeNum.Text));
            return this.ShowNoInputError(errorList);
        }

        /// <summary>
        /// 使用/未使用にチェック時、コントロールの有効/無効
        /// </summary>
        /// <param name="sender">起動コントロール</param>
        /// <param name="e">イベント情報</param>
        protected override void CtrlEnabledChanged(object sender, EventArgs e)
        {
            // Each call resets every flag from the current check states, so the sender is ignored
            // and the result does not depend on which box changed.
            this.nudIdCheckMsgCount.Enabled = this.chbIdCheckMsgUse.Checked;
            this.nudIdCheckMsgPauseTime.Enabled = this.chbIdCheckMsgUse.Checked;
            this.txtIdTypeNum.Enabled = this.chbIdTypeCommon.Checked;
            // 再通知はいずれかの条件がある場合のみ回数と間隔を指定する
            bool retry = this.chbRetryBusy.Checked || this.chbRetryAdsence.Checked || this.chbRetryUnknown.Checked || this.chbRetryTk.Checked;
            // For example, with only 不明 checked retry is true and both fields are enabled; with
            // all four unchecked both are disabled.
            this.nudRetryCount.Enabled = retry;
            this.nudRetryInterval.Enabled = retry;
        }
    }
}
