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
        /// dispose実行フラグ
        /// </summary>
        private bool IsDisposedValue { get; set; }

        /// <summary>
        /// 通知内容設定の選択画面を構築する
        /// </summary>
        public frmNoticeContentSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 「メッセージ作成」ボタン押下時：メッセージ編集（SoundApp）へ
        /// </summary>
        private void btnMessage_Click(object sender, EventArgs e)
        {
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
            this.Close();
        }

        #region ボタン背景変更

        private void btnMessage_MouseEnter(object sender, EventArgs e)
        {
            this.btnMessage.BackgroundImage = Resources.ARS900_ボタン_メッセージ作成02;
        }

        private void btnMessage_MouseLeave(object sender, EventArgs e)
        {
            this.btnMessage.BackgroundImage = Resources.ARS900_ボタン_メッセージ作成01;
        }

        private void btnMail_MouseEnter(object sender, EventArgs e)
        {
            this.btnMail.BackgroundImage = Resources.ARS900_ボタン_メール作成02;
        }

        private void btnMail_MouseLeave(object sender, EventArgs e)
        {
            this.btnMail.BackgroundImage = Resources.ARS900_ボタン_メール作成01;
        }

        #endregion ボタン背景変更

        /// <summary>
        /// オブジェクスの破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.IsDisposedValue)
            {
                return;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
            this.IsDisposedValue = true;
        }
    }
}
