/*
 * Lists the registered one-touch entries and starts a notice on the main unit with the selected
 * one, or adds it to a notice that is already running. All state is shared through
 * LocalData.NoticeLogic: the constructor clears FtpDownloadProhibition and marks this screen as
 * the current notice screen. Load binds the list, calls KeepPrc if needed and starts a timer. Each
 * tick polls the unit through NoticeStateTick and recomputes the buttons from
 * NoticeLogic.StateChange, and the form closes when the poll returns false. The wizard button can
 * switch the next start to wizard-made notice info, which is used for one successful start only.
 */
using System;
using System.Windows.Forms;
using ARS_900PC.Base;
using Common;
using Common.Base;
using Common.Database.Entities;
using Common.Logic;

namespace ARS_900PC
{
    /// <summary>
    /// ワンタッチ通知画面
    /// 登録済みのワンタッチを選んで本体で通知を開始する。通知中は選んだワンタッチを追加する。
    /// </summary>
    public partial class frmNoticeOsb : frmWinProcBase
    {
        #region プロパティ

        /// <summary>破棄済みフラグ</summary>
        private bool IsDisposedValue { get; set; }

        /// <summary>ウィザードで作成した通知情報を使う</summary>
        private bool UseWizardInfo;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ワンタッチ通知画面
        /// </summary>
        public frmNoticeOsb()
        {
            InitializeComponent();

            var noti = LocalData.NoticeLogic;
            // This screen sets the prohibition to true only while the wizard dialog is open, so it
            // starts false here.
            noti.FtpDownloadProhibition = false;
            noti.NowNotiScreen = ScreenName.NoticeOsb;
        }

        #endregion

        #region 画面イベント

        /// <summary>
        /// Formのロードイベント：ワンタッチの一覧を表示し、本体状態の監視と周期処理を始める
        /// </summary>
        private void FrmNoticeOsb_Load(object sender, EventArgs e)
        {
            var noti = LocalData.NoticeLogic;
            this.cbxOneTouch.DisplayMember = nameof(TAB_ONETOUCH.OneTouchName);
            // DisplayMember is set before DataSource so the bound TAB_ONETOUCH rows are shown by
            // their OneTouchName.
            this.cbxOneTouch.DataSource = noti.TableOneTouch;

            // KeepPrc is called only while tkKeep is null, so coming back to this screen does not
            // call it again while tkKeep is already set.
            if (noti.tkKeep == null)
            {
                noti.KeepPrc();
            }
            // Buttons are set once before the timer starts, so they reflect the current state
            // before the first tick.
            SetControlState();
            this.tmrState.Start();
        }

        /// <summary>
        /// Formのクローズイベント：状態の周期処理を止める
        /// </summary>
        private void FrmNoticeOsb_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer here keeps Tick from calling Close or touching controls while the
            // form is closing.
            this.tmrState.Stop();
        }

        /// <summary>
        /// 100ms周期：状態アイコンの点滅、本体状態の確認、ボタンの状態
        /// </summary>
        private void TmrState_Tick(object sender, EventArgs e)
        {
            // A false result from NoticeStateTick closes the form and skips SetControlState for
            // that tick.
            if (!NoticeStateTick(this.pctMainUnitStatus))
            {
                Close();
                return;
            }
            SetControlState();
        }

        #endregion

        #region 表示

        /// <summary>
        /// 通知状態と選択に応じてボタンの状態を変える
        /// </summary>
        private void SetControlState()
        {
            var noti = LocalData.NoticeLogic;
            NotificationStatus sts = noti.StateChange;
            // SelectedItem is null when the one-touch table is empty or nothing is selected; the
            // member label is then cleared and the start button is disabled.
            var ont = this.cbxOneTouch.SelectedItem as TAB_ONETOUCH;

            // The count comes from OneTouchMembers called with a one-element array holding this
            // entry's number, so an entry with 12 members shows 通知先：12人.
            this.lblGroup.Text = ont == null ? string.Empty : string.Format("通知先：{0}人", noti.OneTouchMembers(new[] { ont.OneTouchNum }).Count);
            this.lblNoticeInfo.Text = this.UseWizardInfo ? "通知情報：作成した通知情報" : "通知情報：ワンタッチの登録内容";

            // Starting is allowed in Standby, Complete and Notice, and in Notice the same button
            // adds the one-touch, hence the label change. For example, in Notice with an entry
            // selected, start shows ワンタッチ追加, wizard is disabled and stop is enabled; in Standby,
            // wizard is enabled and stop is disabled.
            bool startable = sts == NotificationStatus.Standby || sts == NotificationStatus.Complete || sts == NotificationStatus.Notice;
            this.btnNoticeStart.Enabled = startable && ont != null;
            this.btnNoticeStart.Text = sts == NotificationStatus.Notice ? "ワンタッチ追加" : "通知開始";
            this.btnNoticeWizard.Enabled = sts != NotificationStatus.Notice && sts != NotificationStatus.DirectNotice && sts != NotificationStatus.Stop;
            this.btnNoticeStop.Enabled = sts == NotificationStatus.Notice || sts == NotificationStatus.DirectNotice;

            // The tab images follow NotiFtpDLFlag, the same flag that ChangeTab checks before
            // leaving.
            SetTabButtonImage(this.btnNoticeMonitor, this.btnLineMonitor, noti.NotiFtpDLFlag);
        }

        #endregion

        #region ワンタッチ選択

        /// <summary>
        /// ワンタッチの選択
        /// </summary>
        private void CbxOneTouch_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControlState();
        }

        /// <summary>
        /// ワンタッチ一覧の描画
        /// </summary>
        private void CbxOneTouch_DrawItem(object sender, DrawItemEventArgs e)
        {
            CbxOneTouch_DrawItem_Bace(sender, e);
        }

        #endregion

        #region ボタン

        /// <summary>
        /// 「通知情報作成」ボタン：ワンタッチに登録した内容の代わりに使う通知情報を作成する
        /// </summary>
        private void BtnNoticeWizard_Click(object sender, EventArgs e)
        {
            var noti = LocalData.NoticeLogic;
            try
            {
                // The prohibition is raised only for the wizard's lifetime, and the finally block
                // lifts it even if DispForm throws.
                noti.FtpDownloadProhibition = true;
                LocalData.NextChangeScreen = ScreenName.NoticeWizard;
                // Only OK switches to wizard info; a cancel leaves UseWizardInfo as it was, which
                // may still be true from an earlier wizard run that was never used.
                if (ProgramBase.DispForm(this) == DialogResult.OK)
                {
                    this.UseWizardInfo = true;
                }
            }
            finally
            {
                noti.FtpDownloadProhibition = false;
            }
            SetControlState();
        }

        /// <summary>
        /// 「通知開始」ボタン：選んだワンタッチで通知を開始（通知中は追加）する
        /// </summary>
        private void BtnNoticeStart_Click(object sender, EventArgs e)
        {
            var noti = LocalData.NoticeLogic;
            var ont = this.cbxOneTouch.SelectedItem as TAB_ONETOUCH;
            if (ont == null)
            {
                return;
            }

            CResult cr = new CResult();
            bool result = false;
            // result and cr are written inside the lambda and read after the call, which relies on
            // ShowProcessingMessage running the action before it returns.
            ProgramBase.ShowProcessingMessage(() =>
            {
                result = noti.StartOneTouchNotice((byte)ont.OneTouchNum, this.UseWizardInfo, cr);
            });

            // On failure UseWizardInfo stays set, so a retry sends the same wizard info; on
            // success later starts go back to the one-touch contents.
            if (result)
            {
                // 作成した通知情報は1回の通知だけに使う
                this.UseWizardInfo = false;
            }
            else
            {
                CMessageDlg.ShowMessageDialog(this, cr.Name, cr.SubCode, cr.DetailMsg, cr.ArgMsg);
            }
            SetControlState();
        }

        /// <summary>
        /// 「通知停止」ボタン
        /// </summary>
        private void BtnNoticeStop_Click(object sender, EventArgs e)
        {
            // The stop dialog's result is not checked; the buttons are refreshed from the notice
            // state whatever the user chose.
            using (frmNoticeStop frm = new frmNoticeStop())
            {
                frm.ShowDialog(this);
            }
            SetControlState();
        }

        /// <summary>
        /// 「通知状況」タブ
        /// </summary>
        private void BtnNoticeMonitor_Click(object sender, EventArgs e)
        {
            ChangeTab(ScreenName.NoticeDashboard);
        }

        /// <summary>
        /// 「集計結果」タブ
        /// </summary>
        private void BtnLineMonitor_Click(object sender, EventArgs e)
        {
            ChangeTab(ScreenName.NoticeLineMonitor);
        }

        /// <summary>
        /// タブの画面へ移る（最新の通知情報を読み込み中は移らない）
        /// </summary>
        private void ChangeTab(ScreenName screen)
        {
            // While the latest notice info is being downloaded, the user gets a message and stays
            // on this screen.
            if (LocalData.NoticeLogic.NotiFtpDLFlag)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ReadsSettingValuesFromDevice);
                return;
            }
            // Close hands the switch over through NextChangeScreen; BtnBack_Click closes without
            // setting it.
            LocalData.NextChangeScreen = screen;
            Close();
        }

        /// <summary>
        /// 戻るボタンのクリックイベント
        /// </summary>
        private void BtnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Disposeメソッド

        /// <summary>
        /// オブジェクトの破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls return early, so components and the base form
            // are disposed once; it is set only after base.Dispose.
            if (IsDisposedValue)
            {
                return;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            IsDisposedValue = true;
        }

        #endregion
    }
}
