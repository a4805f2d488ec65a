/*
 * Handles the wizard step that chooses the identity-check message, the information message and,
 * when mail is targeted, the mail. Load builds both message lists from the shared notice logic's
 * TableMessage, filtered by channel type, each with a leading "none" entry of number 0. The
 * previously stored numbers are preselected. The mail row is shown only when WizardTargetMail is
 * set. Finish requires an information message, and also a mail when mail is targeted. It then
 * stores the three numbers in the shared notice logic, raises UpdManualInfo and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ARS_900PC.Base;
using Common;
using Common.Database.Entities;
using Common.Logic;

namespace ARS_900PC
{
    /// <summary>
    /// 通知情報登録ウィザード（音声情報）
    /// 本人確認メッセージと情報メッセージ、音声＋メールの場合はメールを選ぶ。
    /// </summary>
    public partial class frmWizardNoticeVoiceAndMail : frmWinProcBase
    {
        /// <summary>
        /// 通知情報登録ウィザード（音声情報）
        /// </summary>
        public frmWizardNoticeVoiceAndMail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メッセージとメールの一覧を表示し、登録済みの内容を選択する
        /// </summary>
        private void FrmWizardNoticeVoiceAndMail_Load(object sender, EventArgs e)
        {
            var noti = LocalData.NoticeLogic;

            // The identity-check and information lists differ only in the channel type used to
            // filter them.
            SetMessageList(this.cbxPerMsg, LocalData.CHANNEL_TYPE_PRE, noti.ManualPerMsg);
            SetMessageList(this.cbxInfoMsg, LocalData.CHANNEL_TYPE_INFO, noti.ManualInfoMsg);

            SetMailList(this.cbxMail, noti.ManualMail);

            // 音声のみの場合はメールを選ばない
            this.lblMail.Visible = noti.WizardTargetMail;
            // When only voice is targeted, the mail label and combo box are hidden, and Finish
            // ignores the mail selection.
            this.cbxMail.Visible = noti.WizardTargetMail;
        }

        /// <summary>
        /// 種別のメッセージ一覧（先頭は「なし」）を設定する
        /// </summary>
        private void SetMessageList(ComboBox cbx, int channelType, int? selected)
        {
            // The leading item with MessageNum 0 is the "none" choice, so 0 always has a matching
            // entry.
            var msgs = new List<TAB_MESSAGE> { new TAB_MESSAGE { MessageNum = 0, ChannelName = "なし" } };
            msgs.AddRange(LocalData.NoticeLogic.TableMessage.Where(x => x.ChannelType == channelType));
            cbx.DisplayMember = nameof(TAB_MESSAGE.ChannelName);
            cbx.ValueMember = nameof(TAB_MESSAGE.MessageNum);
            cbx.DataSource = msgs;
            // A null stored number maps to 0, so the "none" item is selected.
            cbx.SelectedValue = selected ?? 0;
        }

        /// <summary>
        /// 「完了」ボタン：選んだ内容をマニュアル通知情報に登録する
        /// </summary>
        private void BtnEnd_Click(object sender, EventArgs e)
        {
            var noti = LocalData.NoticeLogic;
            int infoMsg = (int)this.cbxInfoMsg.SelectedValue;
            // When mail is not targeted, the mail number is forced to 0 and the hidden combo box
            // is never read.
            int mail = noti.WizardTargetMail ? (int)this.cbxMail.SelectedValue : 0;

            // The information message is mandatory. The identity-check message may stay at 0.
            if (infoMsg == 0)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NoInfoMessage);
                return;
            }
            if (noti.WizardTargetMail && mail == 0)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ErrorPleaseEnter, CMessageDlg.MsgSubCode.NONE, string.Empty, "メール");
                return;
            }

            // The identity-check number is stored as selected, including 0 for "none".
            noti.ManualPerMsg = (int)this.cbxPerMsg.SelectedValue;
            noti.ManualInfoMsg = infoMsg;
            noti.ManualMail = mail;
            noti.UpdManualInfo = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// メッセージ一覧の描画
        /// </summary>
        private void CbxMessage_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Drawing for both message combo boxes is delegated to the base form's shared handler.
            CbxTabMessage_DrawItem_Bace(sender, e);
        }
    }
}
