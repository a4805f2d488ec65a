/*
 * Runs the manual-notification screen: it shows the groups and the voice and mail notice content
 * held in the shared Common.LocalData.NoticeLogic, lets the user register them, and starts or
 * stops a manual notification through that object's TCP client. The form keeps no notice data of
 * its own; SetControlState sets every button's enabled flag and image from NoticeLogic's current
 * status and tables, and the display methods redraw from its manual lists. Once the form is shown,
 * two loops keep the view current: a 100 ms System.Timers.Timer that switches the status icon and
 * redraws the lists when NoticeLogic flags a change, and an async loop that calls MainUnitStatePrc
 * until the form closes. Button handlers re-check the state through StateCheck and act only if
 * their button is still enabled. FormClosing sets ExitScreen, which both loops read to stop, and
 * detaches the two NoticeLogic handlers added in Load.
 */
using ARS_900PC.Base;
using AppCommon.Logic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Common;
using Common.Base;
using Common.Logic;
using Common.Database.Entities;
using System.Threading.Tasks;
using System.Reflection;
using Common.Tcp;
using System.Threading;
using System.Timers;

namespace ARS_900PC
{
    public partial class frmManualSelect : frmWinProcBase
    {
        /// <summary>
        /// 破棄済み判定を取得または設定します
        /// </summary>
        private bool IsDisposedValue { get; set; } = false;

        /// <summary>
        /// セマフォオブジェクトを取得します
        /// </summary>
        private Semaphore OsbSem = new Semaphore(1,1);

        /// <summary>
        /// 画面破棄判定を取得します
        /// </summary>
        private bool ExitScreen = false;

        /// <summary>
        /// 点滅タイマーを取得または設定します
        /// </summary>
        private System.Timers.Timer FlashingTimer;

        /// <summary>
        /// 点滅カウンター値を取得または設定します
        /// </summary>
        private int FlashCounter;

        /// <summary>
        /// 点滅タイミング判定を保持します
        /// </summary>
        private bool OsbSwOn;

        /// <summary>
        /// 再描画抑制判定を保持します
        /// </summary>
        private bool OnSetGroupList = false;

        /// <summary>
        /// マニュアル画面
        /// </summary>
        public frmManualSelect()
        {
            // Builds the controls first, because the steps below write to txtNoticeNumberLimit and
            // lblNoticeNumberLimitMax; it then allows FTP downloads and records this screen as the
            // current one in the shared NoticeLogic.
            InitializeComponent();

            //FTPダウンロード許可
            Common.LocalData.NoticeLogic.FtpDownloadProhibition = false;

            // 表示画面の保存
            Common.LocalData.NoticeLogic.NowNotiScreen = ScreenName.ManualSelect;

            // 点滅タイマーの設定
            this.FlashingTimer = new System.Timers.Timer();
            // Elapsed runs on a thread-pool thread, not the UI thread, so OnElapsed_SelectTimer
            // reaches controls through Invoke. The timer is not started here:
            // frmManualSelect_Shown calls the handler once directly and that call's finally block
            // starts it.
            this.FlashingTimer.Elapsed += OnElapsed_SelectTimer;
            // 100 ms per tick; with the 20-step counter in OnElapsed_SelectTimer this gives about
            // one second with the flag off, then about one second on.
            this.FlashingTimer.Interval = 100;
            
            // 人数制限入力
            this.txtNoticeNumberLimit.Text = Common.LocalData.NoticeLogic.NoticeNumberLimit;

            // Cleared here and filled by SetControlState with the capped NoticeCount() value.
            // Setting txtNoticeNumberLimit.Text just above already raised TextChanged, which
            // writes the same string back to NoticeNumberLimit.
            this.lblNoticeNumberLimitMax.Text = string.Empty;
        }

        /// <summary>
        /// Formのロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmManualSelect_Load(object sender, EventArgs e)
        {
            // アプリケーション通信クラスのインスタンス取得
            var tcp = Common.LocalData.NoticeLogic.TcpClient;
            // 通知ロジッククラスのインスタンス取得
            var noti = Common.LocalData.NoticeLogic;
            // コントロールの状態を設定
            OnRcvOperatingState();
            // 本体状態受信時のハンドラ設定
            noti.OnRcvMainUnitState += this.OnRcvOperatingState;
            // 状態変更時のハンドラ設定
            noti.OnChangeStatus += this.StateChangeAction;
            // 通知先情報の表示
            SetGroupList();
            // 通知情報の表示
            SetNoticeInfo();

            // プロセスチェック処理を開始する
            if (noti.tkKeep == null)
            {
                // The process check is started through KeepPrc only when tkKeep is null, so
                // opening this screen again while one exists does not start a second.
                noti.KeepPrc();
            }
        }

        /// <summary>
        /// Formの表示完了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmManualSelect_Shown(object sender, EventArgs e)
        {
            // Runs the first tick directly on the UI thread with null arguments; its finally block
            // then starts FlashingTimer, so the periodic ticks begin only after the form is shown
            // and has the window handle that Invoke needs.
            OnElapsed_SelectTimer(null, null);

            // 本体状態受信
            MainUnitStatePrcExec();
        }

        /// <summary>
        /// Formを閉じるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmManualSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set before anything else so the timer tick and the MainUnitStatePrcExec loop, which
            // both read ExitScreen, stop rescheduling; a tick already running checks it in its
            // finally and does not call Start on the timer nulled below.
            this.ExitScreen = true;

            var noti = Common.LocalData.NoticeLogic;

            // 点滅タイマー停止
            FlashingTimer.Stop();
            // Nulled after Stop; Dispose checks FlashingTimer for null before disposing it.
            FlashingTimer = null;

            // 本体状態受信時のハンドラ・イベント解除
            noti.OnRcvMainUnitState -= this.OnRcvOperatingState;
            // 状態変更時のハンドラ・イベント解除
            noti.OnChangeStatus -= this.StateChangeAction;
        }

        /// <summary>
        /// 「通知状況」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNoticeMonitor_Click(object sender, EventArgs e)
        {
            // While NotiFtpDLFlag is set, the tab switch is refused with a message and the form
            // stays open.
            if (Common.LocalData.NoticeLogic.NotiFtpDLFlag)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ReadsSettingValuesFromDevice);
                return;
            }

            // Records the target screen in the shared LocalData and then closes this form;
            // BtnBack_Click closes without setting it.
            Common.LocalData.NextChangeScreen = ScreenName.NoticeDashboard;

            Close();
        }

        /// <summary>
        /// 「集計結果」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLineMonitor_Click(object sender, EventArgs e)
        {
            // Same guard and flow as btnNoticeMonitor_Click, with NoticeLineMonitor as the target
            // screen.
            if (Common.LocalData.NoticeLogic.NotiFtpDLFlag)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ReadsSettingValuesFromDevice);
                return;
            }

            Common.LocalData.NextChangeScreen = ScreenName.NoticeLineMonitor;

            Close();
        }

        /// <summary>
        /// Timer tick: stops the timer, advances the blink counter under OsbSem, updates the status
        /// icon, redraws the group list and notice info when NoticeLogic reports new manual data,
        /// refreshes the two tab buttons, and restarts the timer unless the screen is closing.
        /// Stopping at the start and starting again in finally keeps ticks from overlapping even
        /// when one takes longer than the 100 ms interval.
        /// </summary>
        private void OnElapsed_SelectTimer(object sender, ElapsedEventArgs e)
        {
            var noti = Common.LocalData.NoticeLogic;

            try
            {
                // 一時停止
                FlashingTimer.Stop();

                // Returns without restarting: the finally block sees ExitScreen set and skips
                // Start.
                if (ExitScreen)
                {
                    // 画面が破棄されている
                    return;
                }

                // OsbSem is a one-slot semaphore, so only one caller at a time updates
                // FlashCounter and OsbSwOn below.
                OsbSem.WaitOne();

                // FlashCounter cycles through 0 to 19: 0 to 9 give OsbSwOn false and 10 to 19 give
                // true. For example, a tick that reads 9 sets false and stores 10, the next sets
                // true, and the tick that reads 20 resets it to 0 and sets false again.
                if (FlashCounter >= 20)
                {
                    FlashCounter = 0;
                }

                if (FlashCounter < 10)
                {
                    OsbSwOn = false;
                }
                else
                {
                    OsbSwOn = true;
                }

                FlashCounter++;

                // 本体状態のアイコン画像の切り替え
                SetOperatingStateImage(this.pctMainUnitStatus, OsbSwOn);

                // Redraws when UpdManualInfo is set or the grid's row count differs from
                // ManualNoticeGroupList, e.g. 3 rows shown while the list holds 4 groups.
                if (noti.UpdManualInfo || this.dgvGrp.RowCount != noti.ManualNoticeGroupList.Count)
                {
                    // マニュアル情報を更新してグループ一覧に表示しているデータ件数が違う場合、再表示
                    if (this != null)
                    {
                        // Invoke blocks this timer thread until SetGroupList has finished on the
                        // UI thread.
                        this.Invoke((MethodInvoker)(() =>
                        {
                            if (this != null)
                            {
                                // 通知先情報の表示
                                SetGroupList();
                            }
                        }));
                    }

                    if (this != null)
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            if (this != null)
                            {
                                // 通知情報の表示
                                SetNoticeInfo();
                            }
                        }));
                    }

                    // Reset here, so a later tick redraws only if new data is flagged or the
                    // counts differ again.
                    noti.UpdManualInfo = false;
                }

                if (this != null)
                {
                    // Runs on every tick, so the tab buttons follow NotiFtpDLFlag within about 100
                    // ms of a change.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        if (this != null)
                        {
                            // 通知状況ボタン、集計結果ボタンの外観を変更
                            SetTabButtonImage(this.btnNoticeMonitor, this.btnLineMonitor, Common.LocalData.NoticeLogic.NotiFtpDLFlag);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the finally block still reschedules the
                // timer.
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
            finally
            {
                // Once ExitScreen is set, the timer stays stopped and the tick cycle ends.
                if (!ExitScreen)
                {
                    // 最後に再セット(表示している間、ずっと)
                    FlashingTimer.Start();
                }
                OsbSem.Release();
            }
        }

        /// <summary>
        /// 運転状態に応じて画面タブの状態画像を変更します
        /// </summary>
        private void OnRcvOperatingState()
        {
            // Called from Load and from NoticeLogic's OnRcvMainUnitState event; Invoke runs
            // SetControlState on the UI thread whichever thread raised the event.
            if (this != null)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    if (this != null)
                    {
                        SetControlState();
                    }
                }));
            }
        }

        // 標準DataGridViewのフォーカス時点滅表示不具合の対応
        private void dgvGrp_SelectionChanged(object sender, EventArgs e)
        {
            // SetGroupList sets OnSetGroupList while it clears and refills the rows, so the
            // selection changes that causes are ignored here.
            if (OnSetGroupList)
            {
                return;
            }

            try
            {
                dgvGrp.SuspendLayout();

                // Only the selected row wraps its text; with the grid's AutoSizeRowsMode of
                // DisplayedCells, the selected row can grow to show a long member list while the
                // other rows keep a single line.
                foreach (DataGridViewRow row in dgvGrp.Rows)
                {
                    if (row != null && row.DefaultCellStyle != null)
                    {
                        if (row.Selected)
                        {
                            // WrapMode is written only when it differs, so rows already in the
                            // right state are left alone.
                            if (row.DefaultCellStyle.WrapMode != DataGridViewTriState.True)
                            {
                                row.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                            }
                        }
                        else
                        {
                            if (row.DefaultCellStyle.WrapMode != DataGridViewTriState.False)
                            {
                                row.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.StackTrace}");
            }
            finally
            {
                // Resumes layout in finally, matching the SuspendLayout above even if a row's
                // style throws.
                dgvGrp.ResumeLayout();
            }
        }

        /// <summary>
        /// 「通知先登録」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNoticeGrpSelect_Click(object sender, EventArgs e)
        {
            // The delegate Invokes onto the form's thread, so the modal dialog and the control
            // updates run there whichever thread ShowProcessingMessage uses.
            ProgramBase.ShowProcessingMessage(
                () =>
                {
                    if (this != null)
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            // FtpDownloadProhibition is raised before the state check and lowered
                            // in finally, so it is reset even if the dialog throws;
                            // NoticeLogic.StateCheck then runs with downloads allowed again.
                            try
                            {
                                // FTPダウンロード拒否
                                Common.LocalData.NoticeLogic.FtpDownloadProhibition = true;

                                // StateCheck refreshes the status and returns whether this button
                                // is still enabled, so a click made just before the state changed
                                // only refreshes the controls.
                                if (StateCheck((Button)sender))
                                {
                                    // 状態が整合した場合
                                    using (frmNoticeGrpSelect frm = new frmNoticeGrpSelect())
                                    {
                                        // Shown modally with this form as owner; SetGroupList then
                                        // redraws from whatever ManualNoticeGroupList holds after
                                        // the dialog closes.
                                        frm.ShowDialog(this);
                                    }

                                    // 通知先情報の表示
                                    SetGroupList();
                                }

                                // Runs whether or not the dialog was shown, so the button images
                                // match the current group list.
                                SetControlState();
                            }
                            finally
                            {
                                // FTPダウンロード許可
                                Common.LocalData.NoticeLogic.FtpDownloadProhibition = false;
                                Common.LocalData.NoticeLogic.StateCheck();
                            }
                        }));
                    }
                }
                );
        }

        /// <summary>
        /// 「通知情報登録」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNoticeWizard_Click(object sender, EventArgs e)
        {
            // Same structure as btnNoticeGrpSelect_Click, with the notice wizard screen in place
            // of the group dialog.
            ProgramBase.ShowProcessingMessage(
                () =>
                {
                    if (this != null)
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            try
                            {
                                // FTPダウンロード拒否
                                Common.LocalData.NoticeLogic.FtpDownloadProhibition = true;

                                if (StateCheck((Button)sender))
                                {
                                    // 状態が整合した場合
                                    Common.LocalData.NextChangeScreen = ScreenName.NoticeWizard;
                                    // Sets NoticeWizard as the next screen, has
                                    // ProgramBase.DispForm show it from this form, and then
                                    // redraws the notice info from NoticeLogic.
                                    ProgramBase.DispForm(this);

                                    // 通知情報の表示
                                    SetNoticeInfo();
                                }

                                SetControlState();
                            }
                            finally
                            {
                                // FTPダウンロード許可
                                Common.LocalData.NoticeLogic.FtpDownloadProhibition = false;
                                Common.LocalData.NoticeLogic.StateCheck();
                            }
                        }));
                    }
                }
                );
        }

        /// <summary>
        /// 「通知開始」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNoticeStart_Click(object sender, EventArgs e)
        {
            ProgramBase.ShowProcessingMessage(
                () =>
                {
                    if (this != null)
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            // Unlike the two registration buttons, this handler leaves
                            // FtpDownloadProhibition unchanged.
                            if (StateCheck((Button)sender))
                            {
                                // 状態が整合した場合
                                // アプリケーション通信クラスのインスタンス取得
                                var tcp = Common.LocalData.NoticeLogic.TcpClient;
                                // 通知ロジッククラスのインスタンス取得
                                var noti = Common.LocalData.NoticeLogic;
                                try
                                {
                                    // Previous results are cleared and SelfOperate is set only
                                    // when every send in StartManualTouchPrc succeeded; on failure
                                    // that method has already shown its own message.
                                    if (StartManualTouchPrc())
                                    {
                                        noti.ClearNoticeResult();
                                        noti.SelfOperate = true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                                }
                            }

                            // Refreshes after the attempt; StartManualTouchPrc has called
                            // NoticeLogic.StateCheck, so the buttons follow the status it reports.
                            SetControlState();
                        }));
                    }
                }
                );
        }

        /// <summary>
        /// 「通知停止」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNoticeStop_Click(object sender, EventArgs e)
        {
            ProgramBase.ShowProcessingMessage(
                () =>
                {
                    if (this != null)
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            // Errors from the stop dialog are logged, and the controls are still
                            // refreshed below.
                            if (StateCheck((Button)sender))
                            {
                                // 状態が整合した場合
                                try
                                {
                                    using (frmNoticeStop frm = new frmNoticeStop())
                                    {
                                        frm.ShowDialog();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                                }
                            }

                            SetControlState();
                        }));
                    }
                }
                );
        }

        /// <summary>
        /// 戻るボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBack_Click(object sender, EventArgs e)
        {
            // Closes without setting NextChangeScreen.
            Close();
        }

        /// <summary>
        /// Restores the normal tab image when the pointer leaves. While NotiFtpDLFlag is set, the
        /// image is left to SetTabButtonImage, which the timer calls on every tick with that flag.
        /// </summary>
        private void btnNoticeMonitor_MouseLeave(object sender, EventArgs e)
        {
            if (!Common.LocalData.NoticeLogic.NotiFtpDLFlag)
            {   // FTPダウンロード拒否中以外の場合
                this.btnNoticeMonitor.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_通知状況_03;
            }
        }

        /// <summary>
        /// Hover image for the notice-status tab, under the same NotiFtpDLFlag rule as its
        /// MouseLeave handler.
        /// </summary>
        private void btnNoticeMonitor_MouseEnter(object sender, EventArgs e)
        {
            if (!Common.LocalData.NoticeLogic.NotiFtpDLFlag)
            {   // FTPダウンロード拒否中以外の場合
                this.btnNoticeMonitor.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_通知状況_02;
            }
        }

        /// <summary>
        /// Normal image for the results tab, skipped while NotiFtpDLFlag is set.
        /// </summary>
        private void btnLineMonitor_MouseLeave(object sender, EventArgs e)
        {
            if (!Common.LocalData.NoticeLogic.NotiFtpDLFlag)
            {   // FTPダウンロード拒否中以外の場合
                this.btnLineMonitor.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_集計結果_03;
            }
        }

        /// <summary>
        /// Hover image for the results tab, skipped while NotiFtpDLFlag is set.
        /// </summary>
        private void btnLineMonitor_MouseEnter(object sender, EventArgs e)
        {
            if (!Common.LocalData.NoticeLogic.NotiFtpDLFlag)
            {   // FTPダウンロード拒否中以外の場合
                this.btnLineMonitor.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_タブ_集計結果_02;
            }
        }

        /// <summary>
        /// 人数制限入力テキスト値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtNoticeNumberLimit_TextChanged(Object sender, EventArgs e)
        {
            // Stores the raw text on every change, including partial or empty input.
            // txtNoticeNumberLimit_Validating later replaces non-empty text with
            // NoticeNumberLimitValue, and that assignment raises this handler again, which stores
            // the converted string.
            Common.LocalData.NoticeLogic.NoticeNumberLimit = this.txtNoticeNumberLimit.Text;
        }

        /// <summary>
        /// 人数制限入力バリデート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNoticeNumberLimit_Validating(object sender, CancelEventArgs e)
        {
            // 入力がある場合
            if (this.txtNoticeNumberLimit.Text.Length > 0)
            {
                // 数値変換して値を再設定
                this.txtNoticeNumberLimit.Text = Common.LocalData.NoticeLogic.NoticeNumberLimitValue.ToString();
            }
        }

        /// <summary>
        /// メイン状態をチェックして、状態に合わせてコントロールの表示を行います
        /// </summary>
        /// <param name="btn">状態チェックを行い、ボタンのEnable状態を有効または無効にします</param>
        /// <returns></returns>
        private bool StateCheck(Button btn)
        {
            //状態チェック
            Common.LocalData.NoticeLogic.StateCheck();
            //状態で入力項目を変更する
            SetControlState();
            // True only if SetControlState, run just above with the refreshed status, left this
            // button enabled.
            return btn.Enabled;
        }

        /// <summary>
        /// コントロールの状態を変更する
        /// </summary>
        private void SetControlState()
        {
            var noti = Common.LocalData.NoticeLogic;

            // Read once, so every control below is set from the same status value.
            NotificationStatus sts = noti.StateChange;

            // 通知先情報の有無
            var existsNoticeGroup = noti.ManualNoticeGroupList.Count > 0;
            // 通知情報の有無
            var existsNoticeInfo = noti.ManualPerMsg != null || noti.ManualInfoMsg != null || noti.ManualMail != null;

            // ボタン制御
            if (noti.TableGroup.Count > 0)
            {
                // Group registration opens only when TableGroup has rows and the status is
                // Disconn, Standby, Complete or Operation. Image 03 marks a registered list, 01 an
                // empty one and 02 a disabled button; Notice, Stop, DirectNotice and any other
                // status disable it.
                switch (sts)
                {
                    case NotificationStatus.Disconn:    // 本体未接続
                    case NotificationStatus.Standby:    // 通知停止（準備中含む）
                    case NotificationStatus.Complete:   // 通知終了
                    case NotificationStatus.Operation:  // 運転待ち
                        btnNoticeGrpSelect.Enabled = true;

                        // 登録状態によって画像を変える
                        if (existsNoticeGroup)
                        {
                            btnNoticeGrpSelect.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知先登録03;
                        }
                        else
                        {
                            btnNoticeGrpSelect.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知先登録01;
                        }

                        break;
                    case NotificationStatus.Notice: // 通知中
                    case NotificationStatus.Stop:   // 通知停止中
                    default:
                        btnNoticeGrpSelect.Enabled = false;

                        btnNoticeGrpSelect.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知先登録02;
                        break;
                }
            }
            else
            {
                btnNoticeGrpSelect.Enabled = false;

                btnNoticeGrpSelect.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知先登録02;
            }

            // ボタン制御
            if (noti.TableMail.Count > 0 && noti.TableMessage.Count > 0)
            {
                // Same rule for notice-info registration, which also needs both TableMail and
                // TableMessage to be non-empty.
                switch (sts)
                {
                    case NotificationStatus.Disconn:    // 本体未接続
                    case NotificationStatus.Standby:    // 通知停止（準備中含む）
                    case NotificationStatus.Complete:   // 通知終了
                    case NotificationStatus.Operation:  // 運転待ち
                        btnNoticeWizard.Enabled = true;

                        // 登録状態によって画像を変える
                        if (existsNoticeInfo)
                        {
                            btnNoticeWizard.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知情報登録03;
                        }
                        else
                        {
                            btnNoticeWizard.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知情報登録01;
                        }

                        break;
                    case NotificationStatus.Notice: // 通知中
                    case NotificationStatus.Stop:   // 通知停止中
                    default:
                        btnNoticeWizard.Enabled = false;

                        btnNoticeWizard.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知情報登録02;
                        break;
                }
            }
            else
            {
                btnNoticeWizard.Enabled = false;

                btnNoticeWizard.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知情報登録02;
            }

            // 人数制限の使用
            this.txtNoticeNumberLimit.Enabled = ((sts == NotificationStatus.Standby || sts == NotificationStatus.Complete) && noti.IsNumberLimit);

            // With TableSetting_Keep loaded, the limit box follows the stored value outside
            // Standby and Complete; in those two states it is the editable input and is left as
            // typed. The box is enabled only in those same two states with IsNumberLimit on.
            if (noti.TableSetting_Keep.Count > 0)
            {
                if (noti.IsNumberLimit)
                {
                    // 準備中、終了中
                    switch (sts)
                    {
                        case NotificationStatus.Standby:
                        case NotificationStatus.Complete:
                            break;
                        default:
                            // Compares strings: a stored "0" shows as an empty box, any other
                            // stored text as it is.
                            this.txtNoticeNumberLimit.Text = noti.NoticeNumberLimit == 0.ToString() ? string.Empty : noti.NoticeNumberLimit;
                            break;
                    }
                }
                else
                {
                    // With IsNumberLimit off, the box is emptied.
                    this.txtNoticeNumberLimit.Text = string.Empty;
                }
            }

            // Capped at 9999 for display, e.g. a NoticeCount() of 12000 shows 9999 and 350 shows
            // 350; four digits also matches the limit box's MaxLength of 4.
            int maxCount = noti.NoticeCount();
            if (maxCount > 9999)
            {
                lblNoticeNumberLimitMax.Text = "9999";
            }
            else
            {
                lblNoticeNumberLimitMax.Text = maxCount.ToString();
            }
            
            // Start needs Standby or Complete, at least one group, and at least one of
            // ManualPerMsg, ManualInfoMsg or ManualMail non-null.
            switch (sts)
            {
                case NotificationStatus.Standby:        // 通知停止（準備中含む）
                case NotificationStatus.Complete:       // 通知終了
                    // 通知可能状態であれば通知可能とする
                    if (existsNoticeGroup && existsNoticeInfo)
                    {
                        btnNoticeStart.Enabled = true;
                        btnNoticeStart.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知開始01;
                    }
                    else
                    {
                        btnNoticeStart.Enabled = false;
                        btnNoticeStart.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知開始02;
                    }

                    break;
                case NotificationStatus.Disconn:        // 本体未接続
                case NotificationStatus.Operation:      // 運転待ち
                case NotificationStatus.Notice:         // 通知中
                case NotificationStatus.DirectNotice:   // 単独通知中
                default:
                    btnNoticeStart.Enabled = false;
                    btnNoticeStart.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_通知開始02;

                    break;
            }

            // Stop is enabled only for Notice and DirectNotice; every other status, including Stop
            // itself, disables it.
            switch (sts)
            {
                case NotificationStatus.Notice: // 通知中
                case NotificationStatus.DirectNotice: // 単独通知中
                    this.btnNoticeStop.Enabled = true;
                    this.btnNoticeStop.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_停止01;
                    break;
                case NotificationStatus.Disconn:        // 本体未接続
                case NotificationStatus.Operation:      // 運転待ち
                default:
                    this.btnNoticeStop.Enabled = false;
                    this.btnNoticeStop.BackgroundImage = global::ARS_900PC.Properties.Resources.ARS900_通知_右ボタン_停止02;
                    break;
            }
        }

        #region 処理
        /// <summary>
        /// 状態変更時のハンドラ
        /// </summary>
        /// <param name="oldStatus"></param>
        /// <param name="newStatus"></param>
        /// <param name="operatingState"></param>
        /// <param name="notiType"></param>
        private void StateChangeAction(
            NotificationStatus oldStatus,
            NotificationStatus newStatus,
            byte operatingState,
            byte notiType)
        {
            // Handler for NoticeLogic's OnChangeStatus. It clears the manual selections only when
            // DetectDifferentNotifications reports a delivery or MCA retransmission operation,
            // IsFileMakeDateTimeUpdate reports a file make time different from the previous one,
            // and the new status is Standby or Complete.
            var noti = Common.LocalData.NoticeLogic;

            //配信動作、またはMCA再送動作認識
            if (DetectDifferentNotifications(NotifyOperationFlag.Operation | NotifyOperationFlag.MCARetransmission, operatingState, notiType))
            {
                //前回と更新された配信指示情報（配信情報）と時間が異なるか
                if (noti.IsFileMakeDateTimeUpdate(noti.MainUnitStateInfo.fileMakeDateTime))
                {
                    switch (newStatus)
                    {
                        case NotificationStatus.Standby:    // 通知停止（準備中含む）
                        case NotificationStatus.Complete:   // 通知終了
                            // 未実行 ⇒ 準備中 ⇒ 終了 のタイミングでクリア
                            noti.ClearManualData();

                            // Each redraw is Invoked onto the UI thread and runs after
                            // ClearManualData, so the grid and the text boxes show the cleared
                            // state.
                            if (this != null)
                            {
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    // 通知先情報の表示
                                    SetGroupList();
                                }));
                            }

                            if (this != null)
                            {
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    // 通知情報の表示
                                    SetNoticeInfo();
                                }));
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 本体状態受信プロセス
        /// </summary>
        private async void MainUnitStatePrcExec()
        {
            // cnt persists across iterations and is passed by reference, so ResetKeepPrc can
            // update it between calls.
            int cnt = 0;

            // Repeats every 100 ms until FormClosing sets ExitScreen. Started from Shown on the UI
            // thread, the awaits resume there, so Close also runs on the UI thread.
            do
            {
                try
                {
                    // プロセスチェック処理を開始する
                    Common.LocalData.NoticeLogic.ResetKeepPrc(ref cnt);

                    bool result = false;

                    Common.LocalData.NoticeLogic.MainUnitStatePrc(ref result);

                    // A true result from MainUnitStatePrc closes the form and ends the loop at
                    // once.
                    if (result)
                    {
                        Close(); return;
                    }

                    await Task.Delay(100);
                }
                catch (Exception ex)
                {
                    CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                    // Errors are logged, and polling continues after the same delay.
                    await Task.Delay(100);
                }
            }
            while (ExitScreen == false);
        }
        #endregion

        #region 通信処理
        /// <summary>
        /// 通知情報登録時
        /// </summary>
        private bool StartManualTouchPrc()
        {
            // result gates each step: once a send fails, the later steps are skipped and the
            // failure path below runs.
            var result = true;

            // アプリケーション通信クラスのインスタンス取得
            var noti = Common.LocalData.NoticeLogic;
            var tcp = Common.LocalData.NoticeLogic.TcpClient;

            var infoRegisterError = false;

            try
            {
                if (result)
                {
                    // ソフト操作受付開始
                    tcp.WaitTcpSend();
                    {
                        // Every send is bracketed by WaitTcpSend and WaitTcpRelease on the shared
                        // TCP client; this one begins the soft operation that SoftOperationEnd
                        // ends on failure.
                        result = tcp.SoftOperationStart((int)NotifyOperationType.None);
                    }
                    tcp.WaitTcpRelease();
                }

                // 通知情報
                if (result)
                {
                    tcp.WaitTcpSend();
                    {
                        // Sends the limit and the three manual message numbers, each cast to short
                        // with null sent as 0, e.g. ManualPerMsg null, ManualInfoMsg 5 and
                        // ManualMail 2 send 0, 5 and 2.
                        result = tcp.ManualNotiInfo(noti.NoticeNumberLimitValue
                            , (short)noti.ManualPerMsg.GetValueOrDefault()
                            , (short)noti.ManualInfoMsg.GetValueOrDefault()
                            , (short)noti.ManualMail.GetValueOrDefault());
                    }
                    tcp.WaitTcpRelease();

                    // Error code 1210 after this send marks notice info that is not registered:
                    // the local manual data is cleared and, on failure, ManualNotiInfoError is
                    // shown instead of the general start failure.
                    infoRegisterError = (tcp.ErrorCode == 1210);

                    if (infoRegisterError)
                    {
                        // 通知情報が設定されていない場合、ローカルで保持する通知情報をクリアする
                        noti.ClearManualData();
                    }
                }

                // マニュアル通知リスト
                if (result)
                {
                    // Sends one group number per call in list order and stops at the first
                    // failure, e.g. groups 3 and 7 send 3, then 7.
                    foreach (var grp in noti.ManualNoticeGroupList)
                    {
                        tcp.WaitTcpSend();
                        {
                            result = tcp.GrpNumManual(grp.GrpNum);
                        }
                        tcp.WaitTcpRelease();

                        if (!result)
                        {
                            break;
                        }
                    }
                }

                if (result)
                {
                    tcp.WaitTcpSend();
                    {
                        // A group number of 0 follows the list, e.g. 3, 7, then 0; it is not sent
                        // if any group send failed.
                        result = tcp.GrpNumManual(0);
                    }
                    tcp.WaitTcpRelease();
                }

                if (result)
                {
                    // Waits 500 ms after a fully successful sequence before StateCheck reads the
                    // status; because this runs inside Invoke, the UI thread is blocked for that
                    // time.
                    Thread.Sleep(500);
                }

                noti.StateCheck();

                // On failure the soft operation is ended before the error message is shown.
                if (!result)
                {
                    // ソフト操作受付終了
                    tcp.WaitTcpSend();
                    {
                        tcp.SoftOperationEnd();
                    }
                    tcp.WaitTcpRelease();

                    if (infoRegisterError)
                    {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ManualNotiInfoError, CMessageDlg.MsgSubCode.CHECK_DATA, tcp.ErrorMessage);
                    }
                    else
                    {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FailedToStartNotification, CMessageDlg.MsgSubCode.NONE, tcp.ErrorMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                // ソフト操作受付終了
                tcp.WaitTcpSend();
                {
                    tcp.SoftOperationEnd();
                }
                tcp.WaitTcpRelease();

                // An exception at any step also ends the soft operation, shows the exception text
                // and returns false.
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FailedToStartNotification, CMessageDlg.MsgSubCode.NONE, ex.Message);
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                result = false;
            }

            return result;
        }
        #endregion

        #region 表示用ロジック

        /// <summary>
        /// 通知先情報の表示を行います
        /// </summary>
        /// <returns></returns>
        private bool SetGroupList()
        {
            // Returns false if filling the grid throws; the callers in this form ignore the value.
            bool result = true;

            var noti = Common.LocalData.NoticeLogic;

            try
            {
                // 描画除外
                OnSetGroupList = true;
                // DoEvents processes pending window messages before the rows are cleared;
                // OnSetGroupList is already set, so any SelectionChanged raised meanwhile is
                // ignored.
                System.Windows.Forms.Application.DoEvents();

                dgvGrp.SuspendLayout();

                // 画面表示項目クリア
                this.dgvGrp.Rows.Clear();

                // 通知先情報の表示
                foreach (var grp in noti.ManualNoticeGroupList)
                {
                    // Values are added in column order: clmNum, clmGrp, clmNumPeopleGrp,
                    // clmMember.
                    this.dgvGrp.Rows.Add(
                        grp.GrpNum
                        , grp.GrpName
                        , grp.MemberCount
                        , grp.MemberNames
                        );
                }

                // 通知グループ数
                this.lblGrpCnt.Text = noti.ManualNoticeGroupList.Count.ToString();
            }
            catch (Exception ex)
            {
                result = false;
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
            finally
            {
                dgvGrp.ResumeLayout();

                // Reset in finally, so dgvGrp_SelectionChanged works again even when filling
                // failed.
                OnSetGroupList = false;
            }

            return result;
        }

        /// <summary>
        /// 通知情報の表示を行います
        /// </summary>
        private bool SetNoticeInfo()
        {
            bool result = true;

            var noti = Common.LocalData.NoticeLogic;

            // One builder holds the voice text first and, after Clear, the mail text.
            StringBuilder sb = new StringBuilder(256);

            try
            {
                if (noti.ManualPerMsg == null || noti.ManualPerMsg == 0 && noti.ManualInfoMsg == null || noti.ManualInfoMsg == 0)
                {
                    // 通知情報の件数なし
                    this.lblVoice.Text = noti.ManualMail == null || noti.ManualMail == 0 ? "未登録" : "なし";

                    // With no voice content the box is emptied and given the Control color; the
                    // label reads 未登録 when the mail number is also null or 0, otherwise なし.
                    this.txtVoiceInfo.BackColor = System.Drawing.SystemColors.Control;
                    this.txtVoiceInfo.Text = string.Empty;
                }
                else
                {
                    this.lblVoice.Text = "あり";
                    this.txtVoiceInfo.BackColor = System.Drawing.SystemColors.Window;

                    // The identity-check line shows なし for message number 0 and あり otherwise; the
                    // next line is either blank or the number and channel name, so the
                    // info-message header always sits on the third line.
                    sb.AppendLine($"【本人確認】{(noti.ManualPerMsg == 0 ? "なし" : "あり")}");

                    if (noti.ManualPerMsg == 0)
                    {
                        // なし
                        sb.AppendLine();
                    }
                    else
                    {
                        // あり（＋チャンネル名）
                        var perSoundMsg = noti.TableMessage.FirstOrDefault(x => x.MessageNum == noti.ManualPerMsg);

                        // Looks the number up in TableMessage by MessageNum; if no entry matches,
                        // the null-conditionals leave the number and the name blank.
                        sb.AppendLine($"　　　　　　(No.{perSoundMsg?.MessageNum}　{perSoundMsg?.ChannelName})");
                    }

                    sb.AppendLine($"【情報メッセージ】");

                    // The info message's channel name comes from TableMessage the same way and is
                    // blank when no entry matches.
                    var infoSoundMsg = noti.TableMessage.FirstOrDefault(x => x.MessageNum == noti.ManualInfoMsg);

                    sb.AppendLine($"　　　　　　{infoSoundMsg?.ChannelName}");

                    this.txtVoiceInfo.Text = sb.ToString();
                }

                sb.Clear();

                // メール
                if (noti.ManualMail == null || noti.ManualMail == 0)
                {
                    // メールなし
                    this.lblMail.Text = noti.ManualPerMsg == null || noti.ManualPerMsg == 0 && noti.ManualInfoMsg == null || noti.ManualInfoMsg == 0 ? "未登録" : "なし";

                    this.txtMailInfo.BackColor = System.Drawing.SystemColors.Control;
                    this.txtMailInfo.Text = string.Empty;
                }
                else
                {
                    // With a mail number set, the label reads あり and the box gets the Window
                    // color.
                    this.lblMail.Text = "あり";
                    this.txtMailInfo.BackColor = System.Drawing.SystemColors.Window;

                    var ma = noti.TableMail.FirstOrDefault(x => x.MailNum == noti.ManualMail);

                    // Splits on the platform newline and on a bare LF, e.g. "A\r\nB\nC" becomes A,
                    // B and C; on Windows CRLF is listed first, so each CRLF pair makes one split
                    // and no empty piece.
                    var mailContents = ma?.MailContent.Split(new string[] { Environment.NewLine, "\n" }, StringSplitOptions.None);

                    sb.AppendLine($"【メール名】{ma?.MailName}");
                    sb.AppendLine($"【タイトル】{ma?.Subject}");
                    // The first body line goes beside 【メール本文】 and each later line is indented
                    // under it, e.g. A on the header line, then B and C on their own indented
                    // lines.
                    sb.AppendLine($"【メール本文】{mailContents[0]}");
                    for (int k = 1; k < mailContents.Length; k++)
                    {
                        sb.AppendLine($"　　　　　　　{mailContents[k]}");
                    }

                    this.txtMailInfo.Text = sb.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves the controls as set so far, is logged, and returns false.
                result = false;
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }

            return result;
        }
        #endregion

        #region Disposeメソッド
        /// <summary>
        /// アプリケーションによって使用されているリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated calls return here; IsDisposedValue is set only after base.Dispose has run.
            if (IsDisposedValue)
            {
                return;
            }

            if (disposing)
            {
                if (components != null)
                {
                    if (FlashingTimer != null)
                    {
                        FlashingTimer.Stop();
                        FlashingTimer.Dispose();
                        FlashingTimer = null;
                    }

                    if (OsbSem != null)
                    {
                        OsbSem.Dispose();
                        OsbSem = null;
                    }

                    components.Dispose();
                }
            }

            // Runs on the first call whatever the branches above did.
            base.Dispose(disposing);

            // Disposeが呼ばれた
            IsDisposedValue = true;
        }
        #endregion
    }
}
