/*
 * Collects the voice message, and a mail when the notice also targets mail, for one-touch notice
 * info built by the wizard. Either create button opens a message-editing wizard screen, and the
 * message counts as created only when that screen returns OK. On completion the form checks for a
 * message, and for a mail when mail is targeted, then writes the files to the device. Only after a
 * successful write does it store ONETOUCH_REC_MESSAGE_NUM, the mail and UpdManualInfo in
 * NoticeLogic and return OK.
 */
using System;
using System.Windows.Forms;
using ARS_900PC.Base;
using Common;
using Common.Base;
using Common.Logic;

namespace ARS_900PC
{
    /// <summary>
    /// 通知情報作成ウィザード（ワンタッチ通知の音声情報）
    /// 通知に使う情報メッセージをメッセージ編集（音声合成または音声録音のウィザード）で作成し、
    /// 音声＋メールの場合はメールを選ぶ。
    /// </summary>
    public partial class frmOtWizardNoticeVoiceAndMailPonCall : frmWinProcBase
    {
        /// <summary>メッセージ編集のウィザードが作成する情報メッセージの番号</summary>
        private const int ONETOUCH_REC_MESSAGE_NUM = 79;

        /// <summary>情報メッセージを作成した</summary>
        private bool VoiceCreated;

        /// <summary>
        /// 通知情報作成ウィザード（ワンタッチ通知の音声情報）
        /// </summary>
        public frmOtWizardNoticeVoiceAndMailPonCall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メールの一覧を表示し、登録済みのメールを選択する
        /// </summary>
        private void FrmOtWizardNoticeVoiceAndMailPonCall_Load(object sender, EventArgs e)
        {
            var noti = LocalData.NoticeLogic;
            // The mail already held in NoticeLogic.ManualMail is passed as the initial selection.
            SetMailList(this.cbxMail, noti.ManualMail);

            // 音声のみの場合はメールを選ばない
            this.lblMail.Visible = noti.WizardTargetMail;
            // For voice-only notices the mail controls are hidden, and BtnEnd_Click stores 0 as
            // the mail.
            this.cbxMail.Visible = noti.WizardTargetMail;
        }

        /// <summary>
        /// 「音声合成で作成」ボタン
        /// </summary>
        private void BtnVoiceCreate_Click(object sender, EventArgs e)
        {
            CreateVoice(ScreenName.SoundAppWizardVoiceCreate);
        }

        /// <summary>
        /// 「音声録音で作成」ボタン
        /// </summary>
        private void BtnRecord_Click(object sender, EventArgs e)
        {
            CreateVoice(ScreenName.SoundAppWizardRecord);
        }

        /// <summary>
        /// メッセージ編集のウィザードを開き、「次へ」で終わった場合は作成済みとする
        /// </summary>
        private void CreateVoice(ScreenName wizard)
        {
            LocalData.NextChangeScreen = wizard;
            // A cancelled wizard leaves VoiceCreated unchanged, so an earlier successful creation
            // still counts.
            if (ProgramBase.DisplayScreenChange(this) == DialogResult.OK)
            {
                this.VoiceCreated = true;
                this.lblVoice.Text = "情報メッセージ：作成済み";
            }
        }

        /// <summary>
        /// 「完了」ボタン：作成したメッセージを装置に書き込み、メッセージと選んだメールを通知情報に登録する
        /// </summary>
        private void BtnEnd_Click(object sender, EventArgs e)
        {
            var noti = LocalData.NoticeLogic;
            // SelectedValue is unboxed to int only when mail is targeted; 0 then means no mail was
            // chosen, and the check below rejects it.
            int mail = noti.WizardTargetMail ? (int)this.cbxMail.SelectedValue : 0;

            if (!this.VoiceCreated)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NoInfoMessage);
                return;
            }
            if (noti.WizardTargetMail && mail == 0)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ErrorPleaseEnter, CMessageDlg.MsgSubCode.NONE, string.Empty, "メール");
                return;
            }

            // 通知で装置が再生できるように、作成したメッセージを装置に書き込む
            CResult res = new CResult();
            Cursor = Cursors.WaitCursor;
            bool written = frmFileWriteSelect.MachineWrite(LocalData.FileDownloadPathHistory, false, false, true, false, res);
            // The cursor is restored before the result is checked, so any error dialog appears
            // with the normal cursor.
            Cursor = Cursors.Default;
            // A failed write returns before NoticeLogic is touched, so the notice info stays
            // unchanged and the wizard stays open.
            if (!written)
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }

            // The personal message is cleared and the info message is set to the number the
            // editing wizard creates. UpdManualInfo marks the manual info as changed.
            noti.ManualPerMsg = 0;
            noti.ManualInfoMsg = ONETOUCH_REC_MESSAGE_NUM;
            noti.ManualMail = mail;
            noti.UpdManualInfo = true;
            this.DialogResult = DialogResult.OK;
        }
    }
}
