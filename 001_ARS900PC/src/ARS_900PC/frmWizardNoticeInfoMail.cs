/*
 * Handles the wizard step that chooses only a mail. On Load, the combo box is filled through the
 * base SetMailList, with the shared notice logic's ManualMail preselected. On Finish, a selection
 * of 0 is rejected with a please-enter dialog. Otherwise the mail number is written into the
 * shared notice logic, both message numbers are set to 0, UpdManualInfo is raised and the form
 * closes with OK.
 */
using System;
using System.Windows.Forms;
using ARS_900PC.Base;
using Common;
using Common.Logic;

namespace ARS_900PC
{
    /// <summary>
    /// 通知情報作成ウィザード（メール情報）
    /// 通知に使うメールを選ぶ（電話の通知は行わない）。マニュアル通知とワンタッチ通知で共通。
    /// </summary>
    public partial class frmWizardNoticeInfoMail : frmWinProcBase
    {
        /// <summary>
        /// 通知情報作成ウィザード（メール情報）
        /// </summary>
        public frmWizardNoticeInfoMail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メールの一覧を表示し、登録済みのメールを選択する
        /// </summary>
        private void FrmWizardNoticeInfoMail_Load(object sender, EventArgs e)
        {
            SetMailList(this.cbxMail, LocalData.NoticeLogic.ManualMail);
        }

        /// <summary>
        /// 「完了」ボタン：選んだメールだけを通知情報に登録する
        /// </summary>
        private void BtnEnd_Click(object sender, EventArgs e)
        {
            var noti = LocalData.NoticeLogic;
            // The combo box's SelectedValue is unboxed to an int. A value of 0 counts as nothing
            // chosen.
            int mail = (int)this.cbxMail.SelectedValue;
            if (mail == 0)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ErrorPleaseEnter, CMessageDlg.MsgSubCode.NONE, string.Empty, "メール");
                return;
            }

            // Setting both message numbers to 0 leaves the manual notice without voice messages.
            noti.ManualPerMsg = 0;
            noti.ManualInfoMsg = 0;
            noti.ManualMail = mail;
            // This flag marks the shared manual notice info as changed for other screens.
            noti.UpdManualInfo = true;
            this.DialogResult = DialogResult.OK;
        }
    }
}
