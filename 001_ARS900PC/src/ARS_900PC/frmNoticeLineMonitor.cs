/*
 * Shows the aggregation result screen. It restores the last result text from the shared
 * NoticeLogic, fetches a fresh detailed result from the device over the shared TCP client when
 * Update is pressed, and writes the shown text to a file. While open, it blinks the status picture
 * on a 100 ms timer and polls the main unit every 100 ms; both loops stop once FormClosing sets
 * ExitScreen. It subscribes to NoticeLogic.OnChangeStatus on Load and unsubscribes on close, and
 * the tab buttons leave by setting NextChangeScreen and closing the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ARS_900PC.Base;
using ARS_900PC.Properties;
using AppCommon.Logic;
using Common.Tcp;
using Common.Base;
using Common.Logic;
using Common;

namespace ARS_900PC
{
    public class frmNoticeLineMonitor : frmWinProcBase
    {
        /// <summary>
        /// Set only by FormClosing; both the flash timer handler and the main unit polling loop
        /// check it to stop.
        /// </summary>
        bool ExitScreen = false;
        System.Timers.Timer FlashingTimer;
        /// <summary>
        /// Counts flash ticks from 0 to 19, then wraps to 0; OnElapsed_FlashingTimer derives
        /// OsbSwOn from it.
        /// </summary>
        int FlashCounter = 0;
        private bool _mIsDisposedValue = false;
        /// <summary>
        /// Blink phase passed to SetOperatingStateImage: false for counter values 0 to 9, true for
        /// 10 to 19.
        /// </summary>
        bool OsbSwOn = false;

        private static readonly Encoding Enc = Encoding.GetEncoding("Shift_JIS");
        /// <summary>
        /// Guards Dispose so that a second call returns at once instead of disposing the timer and
        /// components again.
        /// </summary>
        private bool IsDisposedValue { get => _mIsDisposedValue; set => _mIsDisposedValue = value; }

        public frmNoticeLineMonitor()
        {
            InitializeComponent();
            // Records this screen in the shared NoticeLogic before anything else reads
            // NowNotiScreen.
            Common.LocalData.NoticeLogic.NowNotiScreen = ScreenName.NoticeLineMonitor;

            // Exactly one of the two mode tabs stays visible: one-touch mode keeps btnOsb, and any
            // other mode hides it and moves btnManual into its slot at (40, 8).
            if (Common.LocalData.NoticeLogic.WizardMode == CNoticeLogic.WIZARD_MODE.OneTouch)
            {
                this.btnManual.Visible = false;
            }
            else
            {
                this.btnOsb.Visible = false;
                this.btnManual.Location = this.btnOsb.Location;
            }

            // タイマーの準備
            this.FlashingTimer = new System.Timers.Timer();
            // The timer is only configured here; it is first started by the finally block of the
            // direct call made in the Shown handler.
            this.FlashingTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnElapsed_FlashingTimer);
            this.FlashingTimer.Interval = 100.0;
        }

        #region --- frm_Load ---
        private void frmNoticeLineMonitor_Load(object sender, EventArgs e)
        {
            // 前回の集計結果表示
            if (!string.IsNullOrEmpty(Common.LocalData.NoticeLogic.AggResult))
            {
                // Restores the text built by an earlier Update, which is saved in AggResult so it
                // survives closing and reopening this screen.
                this.rtbCalcResult.Text = Common.LocalData.NoticeLogic.AggResult;
            }

            // 状態変化時の処理を設定
            Common.LocalData.NoticeLogic.OnChangeStatus += StateChangeAction;

            // ボタン活性化状態
            if (Common.LocalData.NoticeLogic.AggSetting == null || Common.LocalData.NoticeLogic.AggCustom == null)
            {
                // Update needs both AggSetting and AggCustom, because the result text is built
                // from them together with the received detail.
                this.btnUpdate.Enabled = false;
            }
            else
            {
                this.btnUpdate.Enabled = true;

            }
            if (string.IsNullOrEmpty(Common.LocalData.NoticeLogic.AggResult))
            {
                // Output is allowed only when there is result text to write.
                this.btnPutFile.Enabled = false;
            }
            else
            {
                this.btnPutFile.Enabled = true;

            }
        }
        #endregion

        #region --- frm_Shown ---
        private void frmNoticeLineMonitor_Shown(object sender, EventArgs e)
        {
            // イベント起動(起動時のみ実行したいが実装が面倒な為)
            this.OnElapsed_FlashingTimer(null, null);

            // MainUnitStatePrcExec is async void, so it returns at its first await and the loop
            // keeps running on the UI thread while the form is shown.
            MainUnitStatePrcExec();
        }
        #endregion

        #region --- frm_FormClosing ---
        private void frmNoticeLineMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting ExitScreen first makes any later timer tick return without restarting the
            // timer, and makes the polling loop end after its current wait.
            this.ExitScreen = true;
            FlashingTimer.Stop();
            FlashingTimer = null;
            // Unsubscribing stops the shared NoticeLogic from calling StateChangeAction on this
            // closed form.
            Common.LocalData.NoticeLogic.OnChangeStatus -= StateChangeAction;
        }
        #endregion

        #region --- ワンタッチ通知設定へボタン ---
        private void BtnOsb_Click(object sender, EventArgs e)
        {
            // ワンタッチ通知設定画面へ遷移
            Common.LocalData.NextChangeScreen = ScreenName.NoticeOsb;
            this.Close();
        }
        #endregion

        #region --- マニュアル通知設定へボタン ---
        private void btnManual_Click(object sender, EventArgs e)
        {
            // 通知種類選択画面へ遷移
            Common.LocalData.NextChangeScreen = ScreenName.ManualSelect;
            this.Close();
        }
        #endregion

        #region --- 通知状況ボタン ---
        private void BtnNoticeMonitor_Click(object sender, EventArgs e)
        {
            // 通知モニター画面へ遷移
            Common.LocalData.NextChangeScreen = ScreenName.NoticeDashboard;
            this.Close();
        }
        #endregion

        #region --- 更新ボタン ---
        /// <summary>
        /// Requests the aggregation detail repeatedly and, if the last request succeeded, rebuilds
        /// the result text. The work is marshalled back onto the form's thread by Invoke, so
        /// controls are set directly.
        /// </summary>
        private void btnUpdate_Click(Object sender, EventArgs e)
        {
            CTcpLogic _Tcp = Common.LocalData.NoticeLogic.TcpClient;

            //セマフォ取ってから処理
            bool _AggResRes = false;
            ProgramBase.ShowProcessingMessage(() =>
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        bool KeepPrc = true;
                        int cnt = 0;

                        int waitcnt = 0;

                        // cnt and KeepPrc are passed by ref, so AggResDetailRep may also change
                        // them. Each success adds 1 to cnt and the loop stops after the 20th
                        // success. For example, 20 successes in a row leave cnt at 20 with KeepPrc
                        // false.
                        do
                        {
                            CLogFile.Info(string.Format("集計結果詳細要求回数：{0}回目", cnt));
                            // Each request is bracketed by WaitTcpSend and WaitTcpRelease, and
                            // ErrorCode is read before the release.
                            _Tcp.WaitTcpSend();
                            _AggResRes = _Tcp.AggResDetailRep(ref KeepPrc, ref cnt);
                            int _ErrorCode = _Tcp.ErrorCode;
                            _Tcp.WaitTcpRelease();
                            if (_AggResRes)
                            {
                                cnt++;
                                if (20 <= cnt)
                                {
                                    KeepPrc = false;
                                }
                            }
                            else
                            {
                                // 集計中
                                if (_ErrorCode == 1221)
                                {
                                    // 一回だけコマンド再送
                                    if (waitcnt == 0)
                                    {
                                        cnt = 0;
                                        Common.LocalData.NoticeLogic.AggDetailRcvRep = null;
                                        waitcnt++;
                                        continue;
                                    }
                                    // 集計中はALMも含めてクリア
                                    else if (waitcnt >= 1)
                                    {
                                        Common.LocalData.NoticeLogic.AggDetailRcvRep = null;
                                        CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.FrequencyAggUpdate, CMessageDlg.MsgSubCode.DEVICE);
                                        break;
                                    }
                                }
                                CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.GetAggResDetailError, CMessageDlg.MsgSubCode.DEVICE);
                                break;
                            }
                        } while (KeepPrc);  // 集計中でないかぎり終わらない

                        // _AggResRes holds only the outcome of the last request, so a loop that
                        // ended in failure never rebuilds the text.
                        if (_AggResRes)
                        {
                            using (CNoticeResultLogic obj = new CNoticeResultLogic())
                            {
                                if (Common.LocalData.NoticeLogic.AggSetting != null
                                    && Common.LocalData.NoticeLogic.AggCustom != null
                                    && Common.LocalData.NoticeLogic.AggDetailRcvRep != null)
                                {
                                    // Mode 0 and the notice kind taken from the received detail
                                    // select how CreateCalcResult formats the text. The result is
                                    // copied to AggResult so that Load can show it next time.
                                    obj.Mode = 0;
                                    obj.AggSetting = Common.LocalData.NoticeLogic.AggSetting;
                                    obj.AggCustom = Common.LocalData.NoticeLogic.AggCustom;
                                    obj.AggDetailRcvRep = Common.LocalData.NoticeLogic.AggDetailRcvRep;
                                    obj.NoticeKind = obj.AggDetailRcvRep.AggRcvRepInfo.NoticeKind;
                                    this.rtbCalcResult.Text = obj.CreateCalcResult();
                                    Common.LocalData.NoticeLogic.AggResult = this.rtbCalcResult.Text;

                                    // 出力ボタンを活性化
                                    this.btnPutFile.Enabled = true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.UpdateDispAggResDetailError, CMessageDlg.MsgSubCode.DEVICE, ex.Message);
                        CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                    }

                }));
            });
        }
        #endregion

        #region --- 結果出力ボタン ---
        /// --------------------------------------------
        /// <summary>
        /// 結果出力ボタンの押下げ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// --------------------------------------------
        private void btnPutFile_Click(Object sender, EventArgs e)
        {
            // The folder dialog starts from the last folder that was written successfully.
            string _FolderPath = LocalData.AggFilePathHistory;

            try
            {
                ProgramBase.ShowProcessingMessage(() =>
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // フォルダパス選択(キャンセルなら記録をしない521）
                        if (ProgramBase.SetFolderSelect(ref _FolderPath, true) != DialogResult.OK)
                        {
                            return;
                        }

                        // フォルダパスのアクセス権限をチェックします。
                        if (!ProgramBase.IsFolderAccessPermissionCheck(_FolderPath))
                        {
                            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileSaveErr, CMessageDlg.MsgSubCode.DIR_ACCESS,
                                System.Reflection.MethodBase.GetCurrentMethod().Name + ":() _Reason => フォルダのアクセス権限なし");
                            return;
                        }

                        using (CNoticeResultLogic obj = new CNoticeResultLogic())
                        {
                            obj.AggDetailRcvRep = LocalData.NoticeLogic.AggDetailRcvRep;

                            // ファイル出力
                            string _OutFilePath;

                            // RichTextBox text separates lines with \n alone, so each one is
                            // widened to \r\n before writing. The {0} in the name pattern is
                            // filled in by CreateFile, which returns the full path through
                            // _OutFilePath.
                            if (obj.CreateFile(_FolderPath, "通知集計結果_{0}.txt", rtbCalcResult.Text.Replace("\n", "\r\n"), out _OutFilePath))
                            {
                                // 次回時にフォルダパスを表示させる
                                LocalData.AggFilePathHistory = _FolderPath;

                                // 正常終了時にファイルを開き閉じます。
                                if (!obj.OpenFile(_OutFilePath))
                                {
                                    // On either failure path, the message details come from the
                                    // fields that CreateFile or OpenFile set on obj.
                                    CMessageDlg.ShowMessageDialog(this, obj.MsgName, obj.MsgSubCode, obj.DetailMes, obj.ArgMes);
                                }
                            }
                            else
                            {
                                CMessageDlg.ShowMessageDialog(this, obj.MsgName, obj.MsgSubCode, obj.DetailMes, obj.ArgMes);
                            }
                        }
                    }));
                });
            }
            catch (Exception ex)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileSaveErr, CMessageDlg.MsgSubCode.EXCEPT, this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }
        #endregion

        #region --- 閉じるボタン ---
        private void BtnClose_Click(object sender, EventArgs e)
        {
            //この画面を閉じる
            this.Close();
        }
        #endregion

        #region --- フラッシュタイマー ---
        /// <summary>
        /// The timer is stopped at entry and restarted in finally, so ticks never overlap. At 100
        /// ms per tick, the picture holds each blink state for about ten ticks, roughly one second.
        /// </summary>
        private void OnElapsed_FlashingTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                FlashingTimer.Stop();

                // 廃棄待ちましたか
                if (ExitScreen) { return; }

                // Wrapping at 20 keeps the counter within 0 to 19; for example, the 21st tick sees
                // 20, resets it to 0 and shows the false phase again.
                if (this.FlashCounter >= 20)
                {
                    this.FlashCounter = 0;
                }

                if (this.FlashCounter < 10)
                {
                    OsbSwOn = false;
                }
                else
                {
                    OsbSwOn = true;
                }

                this.FlashCounter++;

                SetOperatingStateImage(pctMainUnitStatus, OsbSwOn);
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
            finally
            {
                // When the screen is closing, the timer is left stopped, which ends the blinking
                // for good.
                if (!ExitScreen) { FlashingTimer.Start(); }
            }
        }
        #endregion

        #region --- ボタンマウス操作 ---
        /// <summary>
        /// Each hover pair swaps a tab button between its _02 image on enter and its _03 image on
        /// leave; _03 is also the image set at design time.
        /// </summary>
        private void btnOsb_MouseLeave(object sender, EventArgs e)
        {
            btnOsb.BackgroundImage = Resources.ARS900_タブ_ワンタッチ通知_03;
        }

        private void btnOsb_MouseEnter(object sender, EventArgs e)
        {
            btnOsb.BackgroundImage = Resources.ARS900_タブ_ワンタッチ通知_02;
        }

        private void btnManual_MouseLeave(object sender, EventArgs e)
        {
            btnManual.BackgroundImage = Resources.ARS900_タブ_マニュアル通知_03;
        }

        private void btnManual_MouseEnter(object sender, EventArgs e)
        {
            btnManual.BackgroundImage = Resources.ARS900_タブ_マニュアル通知_02;
        }

        private void btnNoticeMonitor_MouseLeave(object sender, EventArgs e)
        {
            btnNoticeMonitor.BackgroundImage = Resources.ARS900_タブ_通知状況_03;
        }

        private void btnNoticeMonitor_MouseEnter(object sender, EventArgs e)
        {
            btnNoticeMonitor.BackgroundImage = Resources.ARS900_タブ_通知状況_02;
        }
        #endregion

        #region --- パブリック メソッド ---

        #region --- 通知状態変更 ---
        /// <summary>
        /// 通知状態変更
        /// </summary>
        /// <param name="oldStatus"></param>
        /// <param name="newStatus"></param>
        /// <param name="operatingState"></param>
        /// <param name="notiType"></param>
        private void StateChangeAction(NotificationStatus oldStatus, NotificationStatus newStatus, byte operatingState, byte notiType)
        {
            // シーケンス表①以外の状態になっているとき
            ClereResultDetail(oldStatus, newStatus);

            if (DetectDifferentNotifications(LocalData.NoticeLogic.IsOneTouchPrc ? (byte)1 : (byte)3, operatingState, notiType))
            {
                // ChangeTab is marshalled onto the form's thread with Invoke because it shows a
                // dialog and closes the form.
                this.Invoke(new CNoticeLogic.ChangeStatusEventHdr(this.ChangeTab), new object[] { oldStatus, newStatus, operatingState, notiType });
            }
        }
        #endregion

        #region --- 本体状態確認 ---
        /// <summary>
        /// Polls the main unit state until ExitScreen is set, waiting 100 ms between rounds. An
        /// error reported through _IsError closes the form and ends the loop. An exception is
        /// logged and the loop keeps going after the same 100 ms wait.
        /// </summary>
        private async void MainUnitStatePrcExec()
        {
            int cnt = 0;

            do
            {
                try
                {
                    // 本体と状態確認
                    Common.LocalData.NoticeLogic.ResetKeepPrc(ref cnt);
                    bool _IsError = false;
                    Common.LocalData.NoticeLogic.MainUnitStatePrc(ref _IsError);
                    if (_IsError)
                    {
                        this.Close();
                        break;

                    }

                    // 次の処理回数までウエイト
                    await System.Threading.Tasks.Task.Delay(100);
                }
                catch (Exception ex)
                {
                    Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                    await System.Threading.Tasks.Task.Delay(100);
                }
            }
            while (!ExitScreen);
        }
        #endregion

        #region --- 集計結果詳細クリア ---
        /// <summary>
        /// A stored detail belongs to the previous notice run; when the status newly becomes Notice
        /// it is dropped. Staying in Notice leaves it in place.
        /// </summary>
        private void ClereResultDetail(NotificationStatus oldStatus, NotificationStatus newStatus)
        {
            // 自動通知状態が①通知待ちへ遷移した場合
            if (NotificationStatus.Notice == newStatus && oldStatus != newStatus)
            {
                // 通知先の集計結果詳細応答受信をクリア
                Common.LocalData.NoticeLogic.AggDetailRcvRep = null;
            }
        }
        #endregion

        #region --- 状態からタブ変更 ---
        /// <summary>
        /// 状態からタブ変更
        /// </summary>
        /// <param name="oldStatus"></param>
        /// <param name="newStatus"></param>
        /// <param name="operatingState"></param>
        /// <param name="notiType"></param>
        private void ChangeTab(NotificationStatus oldStatus, NotificationStatus newStatus, byte operatingState, byte notiType)
        {
            // シーケンス表①以外の状態になっているとき
            if (NotificationStatus.Notice == newStatus && oldStatus != newStatus && oldStatus != 0)
            {
                // メッセージ表示
                if (Common.LocalData.NoticeLogic.WizardMode == CNoticeLogic.WIZARD_MODE.OneTouch)
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ReturnOnetouchNoticeTab);
                    // NextChangeScreen is set before Close, which leaves to the tab that matches
                    // the wizard mode.
                    Common.LocalData.NextChangeScreen = ScreenName.NoticeOsb;
                }
                else
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ReturnManualNoticeTab);
                    Common.LocalData.NextChangeScreen = ScreenName.ManualSelect;
                }
                this.Close();
            }
        }
        #endregion

        #region --- 状態から更新ボタン活性変更 ---
        /// <summary>
        /// 状態から更新ボタン活性変更
        /// </summary>
        private void ChangDispEnabled()
        {
            // Only Notice enables Update; Complete and every other status disable it.
            switch (Common.LocalData.NoticeLogic.StateChange)
            {
                // 通知待ち → 更新可
                case NotificationStatus.Notice:
                    this.btnUpdate.Enabled = true;
                    break;

                // 通知完了
                case NotificationStatus.Complete:
                    this.btnUpdate.Enabled = false;
                    break;

                // 通知終了・障害によるエラー終了・通知不可能
                default:
                    this.btnUpdate.Enabled = false;
                    break;
            }
        }
        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (IsDisposedValue)
            {
                return;
            }
            // The timer is stopped and disposed only when disposing and components is non-null;
            // IsDisposedValue is set after the base call in every case.
            if (disposing && components != null)
            {
                if (FlashingTimer != null)
                {
                    FlashingTimer.Stop();
                    FlashingTimer.Dispose();
                    FlashingTimer = null;
                }

                components.Dispose();
            }
            base.Dispose(disposing);
            IsDisposedValue = true;
        }

        #region --- 画面レイアウト ---
        /// <summary>
        /// Designer container handed to Dispose; the layout code below never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnPutFile;
        private System.Windows.Forms.RichTextBox rtbCalcResult;
        private System.Windows.Forms.Button btnLineMonitor;
        private System.Windows.Forms.Button btnNoticeMonitor;
        private System.Windows.Forms.Button btnOsb;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pctMainUnitStatus;
        private System.Windows.Forms.Button btnManual;

        /// <summary>
        /// Builds the fixed 1024 x 687 layout. btnLineMonitor is disabled and has no Click handler,
        /// so it only marks the current tab. btnOsb and btnManual share TabIndex 7, and the
        /// constructor shows only one of them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNoticeLineMonitor));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPutFile = new System.Windows.Forms.Button();
            this.rtbCalcResult = new System.Windows.Forms.RichTextBox();
            this.btnLineMonitor = new System.Windows.Forms.Button();
            this.btnNoticeMonitor = new System.Windows.Forms.Button();
            this.btnOsb = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.pctMainUnitStatus = new System.Windows.Forms.PictureBox();
            this.btnManual = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pctMainUnitStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(896, 590);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 46);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "戻る";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnPutFile
            // 
            this.btnPutFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnPutFile.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPutFile.Location = new System.Drawing.Point(16, 590);
            this.btnPutFile.Name = "btnPutFile";
            this.btnPutFile.Size = new System.Drawing.Size(100, 46);
            this.btnPutFile.TabIndex = 4;
            this.btnPutFile.Text = "結果出力";
            this.btnPutFile.UseVisualStyleBackColor = false;
            this.btnPutFile.Click += new System.EventHandler(this.btnPutFile_Click);
            // 
            // rtbCalcResult
            // 
            this.rtbCalcResult.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rtbCalcResult.Location = new System.Drawing.Point(16, 100);
            this.rtbCalcResult.Name = "rtbCalcResult";
            this.rtbCalcResult.ReadOnly = true;
            this.rtbCalcResult.Size = new System.Drawing.Size(980, 475);
            this.rtbCalcResult.TabIndex = 3;
            this.rtbCalcResult.TabStop = false;
            this.rtbCalcResult.Text = "";
            // 
            // btnLineMonitor
            // 
            this.btnLineMonitor.BackgroundImage = Resources.ARS900_タブ_集計結果_01;
            this.btnLineMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLineMonitor.Enabled = false;
            this.btnLineMonitor.FlatAppearance.BorderSize = 0;
            this.btnLineMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineMonitor.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnLineMonitor.ForeColor = System.Drawing.SystemColors.Control;
            this.btnLineMonitor.Location = new System.Drawing.Point(360, 8);
            this.btnLineMonitor.Margin = new System.Windows.Forms.Padding(0);
            this.btnLineMonitor.Name = "btnLineMonitor";
            this.btnLineMonitor.Size = new System.Drawing.Size(150, 35);
            this.btnLineMonitor.TabIndex = 9;
            this.btnLineMonitor.UseVisualStyleBackColor = false;
            // 
            // btnNoticeMonitor
            // 
            this.btnNoticeMonitor.BackgroundImage = Resources.ARS900_タブ_通知状況_03;
            this.btnNoticeMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeMonitor.FlatAppearance.BorderSize = 0;
            this.btnNoticeMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeMonitor.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnNoticeMonitor.ForeColor = System.Drawing.SystemColors.Control;
            this.btnNoticeMonitor.Location = new System.Drawing.Point(200, 8);
            this.btnNoticeMonitor.Margin = new System.Windows.Forms.Padding(0);
            this.btnNoticeMonitor.Name = "btnNoticeMonitor";
            this.btnNoticeMonitor.Size = new System.Drawing.Size(150, 35);
            this.btnNoticeMonitor.TabIndex = 8;
            this.btnNoticeMonitor.UseVisualStyleBackColor = false;
            this.btnNoticeMonitor.Click += new System.EventHandler(this.BtnNoticeMonitor_Click);
            this.btnNoticeMonitor.MouseEnter += new System.EventHandler(this.btnNoticeMonitor_MouseEnter);
            this.btnNoticeMonitor.MouseLeave += new System.EventHandler(this.btnNoticeMonitor_MouseLeave);
            // 
            // btnOsb
            // 
            this.btnOsb.BackgroundImage = Resources.ARS900_タブ_ワンタッチ通知_03;
            this.btnOsb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOsb.FlatAppearance.BorderSize = 0;
            this.btnOsb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOsb.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnOsb.ForeColor = System.Drawing.SystemColors.Control;
            this.btnOsb.Location = new System.Drawing.Point(40, 8);
            this.btnOsb.Margin = new System.Windows.Forms.Padding(0);
            this.btnOsb.Name = "btnOsb";
            this.btnOsb.Size = new System.Drawing.Size(150, 35);
            this.btnOsb.TabIndex = 7;
            this.btnOsb.UseVisualStyleBackColor = false;
            this.btnOsb.Click += new System.EventHandler(this.BtnOsb_Click);
            this.btnOsb.MouseEnter += new System.EventHandler(this.btnOsb_MouseEnter);
            this.btnOsb.MouseLeave += new System.EventHandler(this.btnOsb_MouseLeave);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpdate.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnUpdate.Location = new System.Drawing.Point(913, 67);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(82, 27);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(832, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 73;
            this.label5.Text = "通知状態";
            // 
            // pctMainUnitStatus
            // 
            this.pctMainUnitStatus.Image = Resources.ARS900_通知アイコン_未接続;
            this.pctMainUnitStatus.Location = new System.Drawing.Point(891, 16);
            this.pctMainUnitStatus.Name = "pctMainUnitStatus";
            this.pctMainUnitStatus.Size = new System.Drawing.Size(98, 34);
            this.pctMainUnitStatus.TabIndex = 72;
            this.pctMainUnitStatus.TabStop = false;
            // 
            // btnManual
            // 
            this.btnManual.BackColor = System.Drawing.SystemColors.Control;
            this.btnManual.BackgroundImage = Resources.ARS900_タブ_マニュアル通知_03;
            this.btnManual.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnManual.FlatAppearance.BorderSize = 0;
            this.btnManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManual.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnManual.ForeColor = System.Drawing.Color.Transparent;
            this.btnManual.Location = new System.Drawing.Point(520, 8);
            this.btnManual.Margin = new System.Windows.Forms.Padding(0);
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(150, 35);
            this.btnManual.TabIndex = 7;
            this.btnManual.UseVisualStyleBackColor = true;
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            this.btnManual.MouseEnter += new System.EventHandler(this.btnManual_MouseEnter);
            this.btnManual.MouseLeave += new System.EventHandler(this.btnManual_MouseLeave);
            // 
            // frmNoticeLineMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Resources.タブ紺帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1008, 648);
            this.Controls.Add(this.btnManual);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pctMainUnitStatus);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.rtbCalcResult);
            this.Controls.Add(this.btnOsb);
            this.Controls.Add(this.btnNoticeMonitor);
            this.Controls.Add(this.btnLineMonitor);
            this.Controls.Add(this.btnPutFile);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 687);
            this.Name = "frmNoticeLineMonitor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "集計結果";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNoticeLineMonitor_FormClosing);
            this.Load += new System.EventHandler(this.frmNoticeLineMonitor_Load);
            this.Shown += new System.EventHandler(this.frmNoticeLineMonitor_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pctMainUnitStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
