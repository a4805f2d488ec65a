/*
 * Shows the main unit's operating state, notice type, notification status and file creation time,
 * plus the counts of people notified, finished, responded and not responded, all read from the
 * shared LocalData.NoticeLogic. Load draws everything once and starts tmrState. Each tick first
 * passes the status picture to NoticeStateTick and closes the form when that returns false;
 * otherwise it redraws. Closing stops the timer. The tab buttons set LocalData.NextChangeScreen
 * before closing, while the back button closes without setting it.
 */
using System;
using System.Windows.Forms;
using AppCommon.Logic;
using ARS_900PC.Base;
using Common;
using Common.Tcp;

namespace ARS_900PC
{
    /// <summary>
    /// 通知状況画面
    /// 本体の状態と通知中の集計（通知先・完了・応答の人数）を表示する。
    /// </summary>
    public partial class frmNoticeDashboard : frmWinProcBase
    {
        #region プロパティ

        /// <summary>破棄済みフラグ</summary>
        private bool IsDisposedValue { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 通知状況画面
        /// </summary>
        public frmNoticeDashboard()
        {
            InitializeComponent();
            // Marks the shared notice logic as showing this screen, already in the constructor,
            // before Load or any tick runs.
            LocalData.NoticeLogic.NowNotiScreen = ScreenName.NoticeDashboard;

            // 通知の種類のタブを表示する
            if (LocalData.NoticeLogic.WizardMode == CNoticeLogic.WIZARD_MODE.OneTouch)
            {
                // The tab image is swapped only in OneTouch mode. Every other mode keeps the
                // designer image, which matches BtnNotice_Click sending all non-OneTouch modes to
                // ManualSelect.
                this.btnNotice.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_ワンタッチ通知_03;
            }
        }

        #endregion

        #region 画面イベント

        /// <summary>
        /// Formのロードイベント：本体状態を表示し、状態の周期処理を始める
        /// </summary>
        private void FrmNoticeDashboard_Load(object sender, EventArgs e)
        {
            // Drawing once before the timer starts keeps the labels from staying empty until the
            // first tick.
            DisplayState();
            this.tmrState.Start();
        }

        /// <summary>
        /// Formのクローズイベント：状態の周期処理を止める
        /// </summary>
        private void FrmNoticeDashboard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping here keeps Tick, which can itself call Close, from running while the form
            // is closing.
            this.tmrState.Stop();
        }

        /// <summary>
        /// 100ms周期：状態アイコンの点滅と本体状態の表示
        /// </summary>
        private void TmrState_Tick(object sender, EventArgs e)
        {
            // When NoticeStateTick returns false, the form closes and DisplayState is skipped for
            // that tick.
            if (!NoticeStateTick(this.pctMainUnitStatus))
            {
                Close();
                return;
            }
            DisplayState();
        }

        #endregion

        #region 表示

        /// <summary>
        /// 本体状態と集計を表示する
        /// </summary>
        private void DisplayState()
        {
            var noti = LocalData.NoticeLogic;
            var state = noti.MainUnitStateInfo;

            this.lblOperatingState.Text = CTcpLogic.ConvOperatingStateToStr(state.operatingState);
            this.lblOperatingState.ForeColor = CTcpLogic.ConvOperatingStateToColor(state.operatingState);
            this.lblNoticeType.Text = CTcpLogic.ConvNoticeTypeToStr(state.notiType);
            this.lblStatus.Text = StatusName(noti.StateChange);
            this.lblFileMakeDateTime.Text = CNoticeResultLogic.TimeText(state.fileMakeDateTime);

            // agg is null when either AggDetailRcvRep or its AggRcvRepInfo is null. All four count
            // labels then show "－". Otherwise a count such as AllNum 12 shows as "12人".
            var agg = noti.AggDetailRcvRep?.AggRcvRepInfo;
            this.lblAllNum.Text = agg == null ? "－" : $"{agg.AllNum}人";
            this.lblFinNum.Text = agg == null ? "－" : $"{agg.AllFinNum}人";
            this.lblResNum.Text = agg == null ? "－" : $"{agg.AllResNum}人";
            this.lblNonResNum.Text = agg == null ? "－" : $"{agg.NonResNum}人";
        }

        /// <summary>
        /// 通知状態の表示名
        /// </summary>
        private static string StatusName(NotificationStatus status)
        {
            // Any value not listed here, including states the switch does not name, falls to the
            // default text.
            switch (status)
            {
                case NotificationStatus.Standby: return "通知停止（準備中）";
                case NotificationStatus.Notice: return "通知中";
                case NotificationStatus.DirectNotice: return "単独通知中";
                case NotificationStatus.Stop: return "通知停止中";
                case NotificationStatus.Complete: return "通知終了";
                case NotificationStatus.Operation: return "運転待ち";
                default: return "本体未接続";
            }
        }

        #endregion

        #region ボタン

        /// <summary>
        /// 通知タブ（ワンタッチ通知またはマニュアル通知）
        /// </summary>
        private void BtnNotice_Click(object sender, EventArgs e)
        {
            // Every mode other than OneTouch leads to ManualSelect.
            LocalData.NextChangeScreen = LocalData.NoticeLogic.WizardMode == CNoticeLogic.WIZARD_MODE.OneTouch ? ScreenName.NoticeOsb : ScreenName.ManualSelect;
            Close();
        }

        /// <summary>
        /// 「集計結果」タブ
        /// </summary>
        private void BtnLineMonitor_Click(object sender, EventArgs e)
        {
            LocalData.NextChangeScreen = ScreenName.NoticeLineMonitor;
            Close();
        }

        /// <summary>
        /// 戻るボタンのクリックイベント
        /// </summary>
        private void BtnBack_Click(object sender, EventArgs e)
        {
            // Closes without setting NextChangeScreen, so the value it already holds is left as it
            // was.
            Close();
        }

        #endregion

        #region Disposeメソッド

        /// <summary>
        /// オブジェクトの破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This makes a repeated Dispose call do nothing. The flag is set only after
            // base.Dispose has returned.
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
