/*
 * Lets the user choose between message editing and mail content setup. Each image button stores
 * its target screen in LocalData.NextChangeScreen and then passes this form to
 * ProgramBase.DispForm. The close button just closes the form.
 */
namespace ARS_900PC
{
    using System;

    using ARS_900PC.Base;
    using ARS_900PC.Properties;
    using Common;

    /// <summary>
    /// 通知内容設定の選択画面クラス
    /// メッセージ（音声）の編集とメール内容の設定のどちらへ進むかを選ぶ。
    /// </summary>
    public partial class frmNoticeContentSelect : frmWinProcBase
    {
        /// <summary>
        /// 通知内容設定の選択画面を構築する
        /// </summary>
        public frmNoticeContentSelect()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so both buttons already exist when their second
            // images are registered.
            SetHoverImage(btnMessage, Resources.ARS900_ボタン_メッセージ作成02);
            SetHoverImage(btnMail, Resources.ARS900_ボタン_メール作成02);
        }

        /// <summary>
        /// 「メッセージ作成」ボタン押下時：メッセージ編集（SoundApp）へ
        /// </summary>
        private void btnMessage_Click(object sender, EventArgs e)
        {
            // The target screen is stored before DispForm is called, the same order the mail
            // button uses.
            LocalData.NextChangeScreen = ScreenName.SoundApp;
            ProgramBase.DispForm(this);
        }

        /// <summary>
        /// 「メール作成」ボタン押下時：メール内容設定へ
        /// </summary>
        private void btnMail_Click(object sender, EventArgs e)
        {
            LocalData.NextChangeScreen = ScreenName.SetMailContent;
            ProgramBase.DispForm(this);
        }

        /// <summary>
        /// 「閉じる」ボタン押下時
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes only this selection screen and sets no next screen.
            this.Close();
        }
    }
}
