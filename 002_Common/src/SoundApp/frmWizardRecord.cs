/*
 * Runs the recording step of a wizard. The user can monitor microphone level, record into a shared
 * work wave file, play it back, and then register that file as a message with the next button.
 * Each button click starts or stops the Recorder or Player, switches the controls through
 * SetControlActive_Record, and starts tmrSound. Each tick updates the time and level displays;
 * once nothing is active, it stops the timer and returns the form to the stopped state.
 * SetChannelInfo reloads the work file into Player after every change, and Record relies on that
 * loaded state. The closing buttons set Environment.ExitCode (4 cancel, 1 back, 2 next) before
 * calling Close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoundApp
{
    /// <summary>
    /// 録音設定フォームクラス (ウィザード用)
    /// </summary>
    public class frmWizardRecord : Form
    {
        /// <summary>
        /// DataBase共通ﾛｼﾞｯｸ
        /// </summary>
        SoundLogic.CChannelLogic ChLogic;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nextMail">次に実行する処理がメール作成か</param>
        public frmWizardRecord(bool nextMail)
        {
            // InitializeComponent must run before InitializeComponent_Record and the button text
            // change, because both use controls it creates. An exception is only logged, so
            // ChLogic stays null if an earlier step throws.
            try
            {
                InitializeComponent();
                InitializeComponent_Record();

                // With nextMail false, the same button finishes the wizard instead. Its click
                // handler is the same either way and sets exit code 2.
                btnNext.Text = nextMail ? "次　へ" : "完　了";

                ChLogic = new SoundLogic.CChannelLogic();
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }
        /// <summary>
        /// SoundEditTblの保存
        /// </summary>
        /// <param name="msgNum">メッセージ番号</param>
        /// <returns>true:登録成功 false:登録失敗</returns>
        protected bool UpdateMessageTbl(int msgNum)
        {
            // SoundEditTblの更新
            if (!ChLogic.WriteChannel(msgNum)) { Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SetWriteErr, Common.Logic.CMessageDlg.MsgSubCode.MSG_TBL); return false; }

            // Reached only when WriteChannel succeeds. On failure the error dialog has already
            // been shown, so callers only need to act on the false result.
            return true;
        }
        /// <summary>
        /// SoundEditTblの取得
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        protected bool GetMessageList()
        {
            try
            {
                // ReadChannel loads the table into ChLogic. On a false result, Load stops early:
                // InitComplete stays false and the controls keep their designer state, with the
                // next button disabled.
                if (!ChLogic.ReadChannel())
                {
                    Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.ListDispErr, Common.Logic.CMessageDlg.MsgSubCode.MSG_TBL, ChLogic.ErrorMessage);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 処理中の場合のボタン制御
        /// </summary>
        /// <param name="enable">false:処理中 true:処理無し</param>
        private void SetControlActive(bool enable)
        {
            try
            {
                // Cancel and back follow the idle flag. Next also needs the work file on disk, so
                // the wizard cannot advance until something has been recorded.
                btnCancel.Enabled = enable;
                btnReturn.Enabled = enable;
                btnNext.Enabled = enable && System.IO.File.Exists(SoundLogic.CDefines.RecordWorkFile);

                // This replaces the btnRecPlay image chosen by SetControlActive_Record. Playing
                // passes false, so next is disabled; lblPlayTitle already reads 停止, so the stop
                // icon is kept. Stopped without a work file, Recording and Monitoring all end with
                // the disabled play icon. Stopped with a file keeps the normal play icon.
                if (btnNext.Enabled)
                {
                    btnRecPlay.BackgroundImage = SoundApp.Properties.Resources.再生アイコン;
                }
                else
                {
                    if (lblPlayTitle.Text == "停止") { btnRecPlay.BackgroundImage = SoundApp.Properties.Resources.音声操作_停止; }
                    else btnRecPlay.BackgroundImage = SoundApp.Properties.Resources.再生アイコン_無効時;
                }
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }


        /// <summary>
        /// ARS_900AFrmSoundBase.Load
        /// フォームロード時
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void frmSoundBase_Load(object sender, EventArgs e)
        {
            try
            {
                // In the designer, neither the devices nor the table are touched.
                if (DesignMode) { return; }

                // データの取得
                if (!GetMessageList()) { return; }
                Activate();

                // SetChannelInfo runs first so the play controls match the work file.
                // SetControlActive then decides the next button from the same file check.
                SetChannelInfo();
                SetControlActive(true);

                // Set only after a full successful load; it stays false after any early return or
                // logged exception above.
                InitComplete = true;
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// ARS_900AFrmSoundBase.FormClosing
        /// フォームクローズ時
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void frmSoundBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each activity is ended before the form closes. A recording still running is saved to
            // the work file, while monitoring is stopped with null so nothing is written.
            try
            {
                // 再生停止、ファイルクローズ
                if (Player.Playing) { Player.Stop(); Player.Close(); }

                // 保存中は、waveファイルの保存を待つ
                if (Recorder.Recording) { Recorder.Stop(SoundLogic.CDefines.RecordWorkFile); }

                // モニター中 は、モニターをやめる
                if (Recorder.Monitoring) { Recorder.Stop(null); }
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        #region ボタンイベント

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Environment.ExitCode becomes the process exit code. Close then raises FormClosing,
            // which ends any playback, recording or monitoring.
            Environment.ExitCode = 4;
            Close();
        }

        /// <summary>
        /// 戻る押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            Environment.ExitCode = 1;
            Close();
        }

        /// <summary>
        /// 次へボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Called before the try so that the finally can always undo it.
            ARS_900PC.Base.ProgramBase.SuspendWindow(this, true);
            try
            {
                // Record shows its own error dialogs and catches its own exceptions, so control
                // reaches the finally whether or not registration succeeded.
                Record();
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
            finally
            {
                SetControlActive(true);
                Cursor = Cursors.Default;
                ARS_900PC.Base.ProgramBase.SuspendWindow(this, false);
                // Exit code 2 and Close happen even when Record returned early because the work
                // file was missing, or when its save failed.
                Environment.ExitCode = 2;
                Close();
            }
        }
        #endregion

        #region 録音処理

        /// <summary>
        /// 録音関連の初期化
        /// </summary>
        private void InitializeComponent_Record()
        {
            try
            {
                // tmrSound is created by its field initializer, which runs before the constructor
                // body, so it already exists here. Its Interval is left at the WinForms Timer
                // default of 100 ms.
                tmrSound.Tick += new EventHandler(tmrSound_Tick);
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 録音ファイルの情報を画面に表示する
        /// </summary>
        private void SetChannelInfo()
        {
            try
            {
                // All display state comes from the work file. When present it is loaded into
                // Player, whose TotalTime sizes the track bar and total label, and whose
                // FormatInfo Record reads later.
                if (System.IO.File.Exists(SoundLogic.CDefines.RecordWorkFile))
                {
                    if (!Player.SetData(SoundLogic.CDefines.RecordWorkFile))
                    {
                        // On a load failure the error is shown and ErrorMessage is cleared, so the
                        // tick handler does not report it a second time. The controls are then
                        // reset as if no file existed.
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SoundInfoReadErr, Common.Logic.CMessageDlg.MsgSubCode.FILE_READ, Player.ErrorMessage);
                        Player.ErrorMessage = string.Empty;
                        tbTime.Maximum = 0;
                        lblRecTotalTime.Text = "  00:00";
                        btnRecPlay.Enabled = false;
                        btnRecPlay.BackgroundImage = SoundApp.Properties.Resources.再生アイコン_無効時;
                        tbTime.Enabled = false;
                    }
                    else
                    {
                        // Floor keeps the total from rounding up past the real length. The tick
                        // handler uses the same floored total when comparing the play position.
                        lblRecTotalTime.Text = SoundLogic.CCommonLogic.GetSoundTimeStamp(Player.TotalTime, SoundLogic.TimeStampSetting.Floor);
                        tbTime.Maximum = Player.TotalTime;
                        btnRecPlay.Enabled = true;
                        btnRecPlay.BackgroundImage = SoundApp.Properties.Resources.再生アイコン;
                        tbTime.Enabled = true;
                    }
                }
                else
                {
                    // 録音ファイル無し
                    tbTime.Maximum = 0;
                    lblRecTotalTime.Text = "  00:00";
                    btnRecPlay.Enabled = false;
                    btnRecPlay.BackgroundImage = SoundApp.Properties.Resources.再生アイコン_無効時;
                    tbTime.Enabled = false;
                }
                // Resetting the position. When the value actually changes, this raises
                // tbTime_ValueChanged, which updates the play time label and Player.StartTime
                // while nothing is active.
                tbTime.Value = 0;
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 録音・再生・モニターの状態に応じたボタン制御
        /// </summary>
        /// <param name="mode">動作モード</param>
        private void SetControlActive_Record(RecActiveMode mode)
        {
            try
            {
                // モニターボタン
                btnMonitor.Enabled = mode == RecActiveMode.Stopped;
                // Monitor is enabled only when Stopped, so in Monitoring the stop icon shows on a
                // disabled button. btnMonitor_Click re-enables it after calling this method, which
                // is what lets the user stop monitoring.
                switch (mode)
                {
                    case RecActiveMode.Monitoring:
                        btnMonitor.BackgroundImage = SoundApp.Properties.Resources.音声操作_停止;
                        break;
                    case RecActiveMode.Stopped:
                        btnMonitor.BackgroundImage = SoundApp.Properties.Resources.音声操作_モニタ;
                        break;
                    default:
                        btnMonitor.BackgroundImage = SoundApp.Properties.Resources.音声操作_モニタ不可;
                        break;
                }
                lblMonitorTitle.Text = mode == RecActiveMode.Monitoring ? "停止" : "モニター";

                // 録音ボタン
                btnRecording.Enabled = mode == RecActiveMode.Monitoring || mode == RecActiveMode.Stopped;
                // Recording may start from Monitoring as well as Stopped. In Recording the button
                // is disabled here, but btnRecording_Click re-enables it in its finally so the
                // stop click works.
                switch (mode)
                {
                    case RecActiveMode.Recording:
                        btnRecording.BackgroundImage = SoundApp.Properties.Resources.音声操作_停止;
                        break;
                    case RecActiveMode.Playing:
                        btnRecording.BackgroundImage = SoundApp.Properties.Resources.音声操作_録音不可;
                        break;
                    default:
                        btnRecording.BackgroundImage = SoundApp.Properties.Resources.音声操作_録音;
                        break;
                }
                lblRecordTitle.Text = mode == RecActiveMode.Recording ? "停止" : "録音";

                // 再生ボタン
                btnRecPlay.Enabled = mode == RecActiveMode.Stopped;
                // Play is enabled only when Stopped; btnRecPlay_Click re-enables it after starting
                // playback so it can act as stop.
                switch (mode)
                {
                    case RecActiveMode.Playing:
                        btnRecPlay.BackgroundImage = SoundApp.Properties.Resources.音声操作_停止;
                        break;
                    case RecActiveMode.Stopped:
                        btnRecPlay.BackgroundImage = SoundApp.Properties.Resources.再生アイコン;
                        break;
                    default:
                        btnRecPlay.BackgroundImage = SoundApp.Properties.Resources.再生アイコン_無効時;
                        break;
                }
                lblPlayTitle.Text = mode == RecActiveMode.Playing ? "停止" : "確認再生";

                // Device settings are reachable in Monitoring and Stopped. The seek bar is
                // reachable only in Stopped, so it cannot be dragged while the timer is moving it
                // during playback.
                btnVolumeCtrl.Enabled = mode == RecActiveMode.Monitoring || mode == RecActiveMode.Stopped;
                tbTime.Enabled = mode == RecActiveMode.Stopped;

                // Applies the shared cancel/back/next rules last, so the play icon chosen above
                // may be replaced there.
                SetControlActive(mode == RecActiveMode.Stopped);
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 録音ファイルの登録
        /// </summary>
        private void Record()
        {
            try
            {
                // Without a work file nothing is written, but the finally still refreshes the
                // display.
                if (!System.IO.File.Exists(SoundLogic.CDefines.RecordWorkFile)) { return; }

                // ヘッダーにメッセージ番号を書き込む
                using (System.IO.FileStream stream = new System.IO.FileStream(SoundLogic.CDefines.RecordWorkFile, System.IO.FileMode.Open))
                {
                    // Three bytes are written in place at offset 45. The first is the first byte
                    // of the int 7; the next two are SelectedMessageNum as a ushort in
                    // BitConverter's machine byte order. With the default 79 on a little-endian
                    // machine, the bytes are 07 4F 00.
                    byte[] header = new byte[3];
                    Array.Copy(BitConverter.GetBytes(7), 0, header, 0, 1);
                    Array.Copy(BitConverter.GetBytes((ushort)SelectedMessageNum), 0, header, 1, 2);
                    stream.Seek(45, System.IO.SeekOrigin.Begin);
                    stream.Write(header, 0, 3);
                    stream.Flush();
                }

                // The target path is deleted first because File.Copy without the overwrite flag
                // throws when the destination already exists.
                ARS_900PC.Base.ProgramBase.DeleteFile(ChLogic.GetWaveFullPath(SelectedMessageNum));
                System.IO.File.Copy(SoundLogic.CDefines.RecordWorkFile, ChLogic.GetWaveFullPath(SelectedMessageNum));

                // The data length is taken from what SetChannelInfo last loaded into Player, so
                // the display must have been refreshed after the last recording. FormatFlag is
                // MU_LAW8, the same format the Recorder was built with.
                ChLogic.UpdateChannelList(SelectedMessageNum, (int)Player.FormatInfo.SoundDataLength, 0, 1, (int)FormatFlag, string.Empty);

                // The table is written only after the file copy and the list update. Refresh
                // repaints on success, and any exception in these steps ends in the SaveErr
                // dialog.
                if (UpdateMessageTbl(SelectedMessageNum)) { Refresh(); }
            }
            catch (Exception ex)
            {
                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SaveErr, Common.Logic.CMessageDlg.MsgSubCode.MSG_TBL, ex.Message);
            }
            finally
            {
                SetChannelInfo();
            }
        }

        /// <summary>
        /// トラックバー値変更時
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void tbTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // During playback the timer sets tbTime.Value on every tick; skipping here stops
                // that from rewriting Player.StartTime or the label mid-play. When idle, moving
                // the bar sets where the next playback starts.
                if (!Player.Playing && !Recorder.Recording && !Recorder.Monitoring)
                {
                    lblPlayTime.Text = SoundLogic.CCommonLogic.GetSoundTimeStamp(tbTime.Value, SoundLogic.TimeStampSetting.Floor);
                    Player.StartTime = tbTime.Value;
                }
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 録音ボタン押下時の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void btnRecording_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled first so a quick second click cannot start or stop twice. The finally
                // always re-enables it, which also undoes the disable that
                // SetControlActive_Record(Recording) applies.
                btnRecording.Enabled = false;
                // When already recording, the stop is taken only once RecordTime is above zero. A
                // click at zero just re-enables the button, and recording continues.
                if (!Recorder.Recording)
                {
                    // 録音開始
                    SetControlActive_Record(RecActiveMode.Recording);
                    // Set before Recorder.Record, so tbTime_ValueChanged still sees an idle
                    // recorder and also resets Player.StartTime to 0.
                    tbTime.Value = 0;
                    // On failure the recorder is stopped without saving and the form returns to
                    // Stopped. On success the timer drives the level and time display.
                    if (!Recorder.Record())
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.RecErr, Common.Logic.CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage);
                        Recorder.Stop(null);
                        SetControlActive_Record(RecActiveMode.Stopped);
                        SetChannelInfo();
                    }
                    else
                    {
                        tmrSound.Start();
                    }
                }
                else if (Recorder.RecordTime > 0)
                {
                    // 録音停止
                    if (!Recorder.Stop(SoundLogic.CDefines.RecordWorkFile))
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.CreateSoundErr, Common.Logic.CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage);
                    }
                    // The timer keeps running here. Its next tick finds nothing active and runs
                    // the final branch, which stops the timer and resets the display again.
                    SetControlActive_Record(RecActiveMode.Stopped);
                    SetChannelInfo();
                }
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
            finally
            {
                btnRecording.Enabled = true;
            }
        }

        /// <summary>
        /// 確認再生ボタン押下時の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void btnRecPlay_Click(object sender, EventArgs e)
        {
            try
            {
                // Playback needs the work file; when it is missing the click does nothing.
                if (!Player.Playing)
                {
                    if (!System.IO.File.Exists(SoundLogic.CDefines.RecordWorkFile)) { return; }

                    btnRecPlay.Enabled = false;
                    SetControlActive_Record(RecActiveMode.Playing);
                    // Even when Play fails the timer is started. The next tick sees Playing false,
                    // and its final branch closes the player and restores Stopped, so the controls
                    // do not stay in Playing.
                    if (!Player.Play())
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.PlayErr, Common.Logic.CMessageDlg.MsgSubCode.DEVICE, Player.ErrorMessage);
                        Player.ErrorMessage = string.Empty;
                    }
                    lblRecTotalTime.Text = SoundLogic.CCommonLogic.GetSoundTimeStamp(Player.TotalTime, SoundLogic.TimeStampSetting.Floor);
                    tmrSound.Start();
                    btnRecPlay.Enabled = true;
                }
                else
                {
                    // Only stops; the tick handler notices that Playing is false and does the
                    // cleanup.
                    Player.Stop();
                }
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// モニターボタン押下時の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void btnMonitor_Click(object sender, EventArgs e)
        {
            try
            {
                // Works like playback: SetControlActive_Record(Monitoring) disables the button,
                // and the re-enable afterwards lets the same button stop monitoring.
                if (!Recorder.Monitoring)
                {
                    btnMonitor.Enabled = false;
                    SetControlActive_Record(RecActiveMode.Monitoring);
                    if (!Recorder.Monitor())
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.RecMonitorErr, Common.Logic.CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage);
                        Recorder.Stop(null);
                        SetControlActive_Record(RecActiveMode.Stopped);
                        SetChannelInfo();
                    }
                    else
                    {
                        tmrSound.Start();
                    }
                    btnMonitor.Enabled = true;
                }
                else
                {
                    // Stop with null writes nothing. The next tick finds no activity and restores
                    // Stopped through its final branch.
                    Recorder.Stop(null);
                }
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// デバイス設定ボタン押下時の処理 (サウンドの録音タブを開く)
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void btnVolumeCtrl_Click(object sender, EventArgs e)
        {
            // Uses the control.exe applet syntax: the applet file, an empty name, then the
            // zero-based tab index 1.
            System.Diagnostics.Process.Start("control.exe", "mmsys.cpl,,1");
        }

        /// <summary>
        /// タイマー処理 (時間・レベル表示の更新と終了検知)
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void tmrSound_Tick(object sender, EventArgs e)
        {
            try
            {
                // Exactly one branch runs per tick, checked in this order: playing, recording or
                // monitoring, length overrun, monitoring error, recording error, otherwise cleanup
                // after whatever ended.
                if (Player.Playing)
                {
                    string playTime = SoundLogic.CCommonLogic.GetSoundTimeStamp(Player.PlayTime, SoundLogic.TimeStampSetting.Floor);
                    string totalTime = SoundLogic.CCommonLogic.GetSoundTimeStamp(Player.TotalTime, SoundLogic.TimeStampSetting.Floor);
                    // Both values are floored to compare whole displayed seconds. Inside the last
                    // displayed second, floor is used so that rounding cannot show more than the
                    // total. Example: the total floors to 00:05 and the position would round to
                    // 00:06, so 00:05 is shown.
                    if (playTime == totalTime)
                    {
                        lblPlayTime.Text = playTime;
                    }
                    else
                    {
                        lblPlayTime.Text = SoundLogic.CCommonLogic.GetSoundTimeStamp(Player.PlayTime, SoundLogic.TimeStampSetting.Round);
                    }
                    slcLevel.Value = Player.Level;
                    // tbTime_ValueChanged ignores this set because Playing is true.
                    tbTime.Value = Player.PlayTime;
                }
                else if (Recorder.Recording || Recorder.Monitoring)
                {
                    // While recording or monitoring, the total label shows the elapsed recording
                    // time instead of the file length.
                    lblRecTotalTime.Text = SoundLogic.CCommonLogic.GetSoundTimeStamp(Recorder.RecordTime, SoundLogic.TimeStampSetting.Round);
                    slcLevel.Value = Recorder.Level;
                }
                else if (Recorder.StopLengthOver)
                {
                    // 録音時間超過
                    tmrSound.Stop();
                    // Reached only when Recording is false and StopLengthOver is set. The captured
                    // audio is still saved; then the length message is shown, followed by a save
                    // error if the save failed.
                    bool stopResult = Recorder.Stop(SoundLogic.CDefines.RecordWorkFile);
                    Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.RecLenErr, Common.Logic.CMessageDlg.MsgSubCode.NONE, Recorder.ErrorMessage);
                    if (!stopResult)
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.CreateSoundErr, Common.Logic.CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage);
                    }
                    slcLevel.Value = 0;
                    SetControlActive_Record(RecActiveMode.Stopped);
                    SetChannelInfo();
                }
                else if (Recorder.MonitoringError)
                {
                    tmrSound.Stop();
                    // Monitoring and recording errors both stop with null, so nothing is written
                    // to the work file.
                    Recorder.Stop(null);
                    Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.RecMonitorErr, Common.Logic.CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage);
                    slcLevel.Value = 0;
                    SetControlActive_Record(RecActiveMode.Stopped);
                    SetChannelInfo();
                }
                else if (Recorder.RecordingError)
                {
                    tmrSound.Stop();
                    Recorder.Stop(null);
                    Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.RecErr, Common.Logic.CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage);
                    slcLevel.Value = 0;
                    SetControlActive_Record(RecActiveMode.Stopped);
                    SetChannelInfo();
                }
                else
                {
                    // 再生終了
                    Player.Stop();
                    // Stopping a recording or monitoring also ends up in this branch, so
                    // Player.Stop and Close run even when nothing was played. An error that
                    // playback left in ErrorMessage is shown once and then cleared.
                    Player.Close();
                    tmrSound.Stop();
                    if (!string.IsNullOrWhiteSpace(Player.ErrorMessage))
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.PlayErr, Common.Logic.CMessageDlg.MsgSubCode.DEVICE, Player.ErrorMessage);
                        Player.ErrorMessage = string.Empty;
                    }
                    // The bar and level are zeroed before returning to Stopped, and SetChannelInfo
                    // reloads whatever work file now exists.
                    tbTime.Value = 0;
                    slcLevel.Value = 0;
                    SetControlActive_Record(RecActiveMode.Stopped);
                    SetChannelInfo();
                }
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }
        #endregion

        #region リソース解放

        /// <summary>
        /// コンポーネントを使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // IsDisposedValue makes repeated Dispose calls do nothing. The timer, Player, Recorder
            // and ChLogic are released only when disposing is true and components is non-null. The
            // timer is stopped before it is disposed.
            if (!IsDisposedValue)
            {
                if (disposing)
                {
                    //マネージリソース解放処理
                    if (disposing && (components != null))
                    {
                        ChLogic?.Dispose();
                        ChLogic = null;
                        tmrSound?.Stop();
                        tmrSound?.Dispose();
                        tmrSound = null;
                        Player?.Dispose();
                        Player = null;
                        Recorder?.Dispose();
                        Recorder = null;
                        components.Dispose();
                    }
                }

                // 基底クラスの破棄処理を呼び出す
                base.Dispose(disposing);
                // Set after base.Dispose, so the guard covers only fully completed disposal.
                IsDisposedValue = true;
            }
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWizardRecord));
            this.gbRecord = new System.Windows.Forms.GroupBox();
            this.gbRecordTime = new System.Windows.Forms.GroupBox();
            this.lblPlayTimeTitle = new System.Windows.Forms.Label();
            this.tbTime = new System.Windows.Forms.TrackBar();
            this.lblRecTotalTime = new System.Windows.Forms.Label();
            this.lblPlayTime = new System.Windows.Forms.Label();
            this.lblRecTotalTimeTitle = new System.Windows.Forms.Label();
            this.lblRecordTitle = new System.Windows.Forms.Label();
            this.lblPlayTitle = new System.Windows.Forms.Label();
            this.btnRecPlay = new System.Windows.Forms.Button();
            this.btnRecording = new System.Windows.Forms.Button();
            this.slcLevel = new SoundApp.Controls.CSoundLevelCmp();
            this.lblMonitorTitle = new System.Windows.Forms.Label();
            this.btnMonitor = new System.Windows.Forms.Button();
            this.btnVolumeCtrl = new System.Windows.Forms.Button();
            this.lblMikeInput = new System.Windows.Forms.Label();
            this.lblMikeLevel = new System.Windows.Forms.Label();
            this.lblLevel = new System.Windows.Forms.Label();
            this.lblHide = new System.Windows.Forms.Label();
            this.lblMikeCheck = new System.Windows.Forms.Label();
            this.lblConfirmationCompleted = new System.Windows.Forms.Label();
            this.lblRec = new System.Windows.Forms.Label();
            this.lblRecBtn = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pctConfirmationCompleted = new System.Windows.Forms.PictureBox();
            this.btnReturn = new System.Windows.Forms.Button();
            this.gbRecord.SuspendLayout();
            this.gbRecordTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctConfirmationCompleted)).BeginInit();
            this.SuspendLayout();
            // 
            // gbRecord
            // 
            this.gbRecord.Controls.Add(this.gbRecordTime);
            this.gbRecord.Controls.Add(this.lblRecordTitle);
            this.gbRecord.Controls.Add(this.lblPlayTitle);
            this.gbRecord.Controls.Add(this.btnRecPlay);
            this.gbRecord.Controls.Add(this.btnRecording);
            this.gbRecord.Location = new System.Drawing.Point(28, 295);
            this.gbRecord.Name = "gbRecord";
            this.gbRecord.Size = new System.Drawing.Size(371, 147);
            this.gbRecord.TabIndex = 12;
            this.gbRecord.TabStop = false;
            // 
            // gbRecordTime
            // 
            this.gbRecordTime.Controls.Add(this.lblPlayTimeTitle);
            this.gbRecordTime.Controls.Add(this.tbTime);
            this.gbRecordTime.Controls.Add(this.lblRecTotalTime);
            this.gbRecordTime.Controls.Add(this.lblPlayTime);
            this.gbRecordTime.Controls.Add(this.lblRecTotalTimeTitle);
            this.gbRecordTime.Location = new System.Drawing.Point(69, 10);
            this.gbRecordTime.Name = "gbRecordTime";
            this.gbRecordTime.Size = new System.Drawing.Size(290, 130);
            this.gbRecordTime.TabIndex = 4;
            this.gbRecordTime.TabStop = false;
            // 
            // lblPlayTimeTitle
            // 
            this.lblPlayTimeTitle.AutoSize = true;
            this.lblPlayTimeTitle.Location = new System.Drawing.Point(12, 52);
            this.lblPlayTimeTitle.Name = "lblPlayTimeTitle";
            this.lblPlayTimeTitle.Size = new System.Drawing.Size(53, 12);
            this.lblPlayTimeTitle.TabIndex = 2;
            this.lblPlayTimeTitle.Text = "再生時間";
            // 
            // tbTime
            // 
            this.tbTime.AutoSize = false;
            this.tbTime.LargeChange = 500;
            this.tbTime.Location = new System.Drawing.Point(7, 79);
            this.tbTime.Maximum = 10000;
            this.tbTime.Name = "tbTime";
            this.tbTime.Size = new System.Drawing.Size(270, 25);
            this.tbTime.SmallChange = 100;
            this.tbTime.TabIndex = 4;
            this.tbTime.TickFrequency = 1000;
            this.tbTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbTime.ValueChanged += new System.EventHandler(this.tbTime_ValueChanged);
            // 
            // lblRecTotalTime
            // 
            this.lblRecTotalTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRecTotalTime.Location = new System.Drawing.Point(72, 25);
            this.lblRecTotalTime.Name = "lblRecTotalTime";
            this.lblRecTotalTime.Size = new System.Drawing.Size(63, 18);
            this.lblRecTotalTime.TabIndex = 1;
            this.lblRecTotalTime.Text = "  00:00";
            this.lblRecTotalTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPlayTime
            // 
            this.lblPlayTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPlayTime.Location = new System.Drawing.Point(72, 50);
            this.lblPlayTime.Name = "lblPlayTime";
            this.lblPlayTime.Size = new System.Drawing.Size(63, 18);
            this.lblPlayTime.TabIndex = 3;
            this.lblPlayTime.Text = "  00:00";
            this.lblPlayTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRecTotalTimeTitle
            // 
            this.lblRecTotalTimeTitle.AutoSize = true;
            this.lblRecTotalTimeTitle.Location = new System.Drawing.Point(12, 27);
            this.lblRecTotalTimeTitle.Name = "lblRecTotalTimeTitle";
            this.lblRecTotalTimeTitle.Size = new System.Drawing.Size(53, 12);
            this.lblRecTotalTimeTitle.TabIndex = 0;
            this.lblRecTotalTimeTitle.Text = "録音時間";
            // 
            // lblRecordTitle
            // 
            this.lblRecordTitle.Location = new System.Drawing.Point(6, 61);
            this.lblRecordTitle.Name = "lblRecordTitle";
            this.lblRecordTitle.Size = new System.Drawing.Size(60, 16);
            this.lblRecordTitle.TabIndex = 1;
            this.lblRecordTitle.Text = "録音";
            this.lblRecordTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPlayTitle
            // 
            this.lblPlayTitle.Location = new System.Drawing.Point(6, 125);
            this.lblPlayTitle.Name = "lblPlayTitle";
            this.lblPlayTitle.Size = new System.Drawing.Size(60, 16);
            this.lblPlayTitle.TabIndex = 3;
            this.lblPlayTitle.Text = "確認再生";
            this.lblPlayTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnRecPlay
            // 
            this.btnRecPlay.BackgroundImage = SoundApp.Properties.Resources.再生アイコン;
            this.btnRecPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRecPlay.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnRecPlay.FlatAppearance.BorderSize = 0;
            this.btnRecPlay.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnRecPlay.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnRecPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecPlay.Location = new System.Drawing.Point(15, 83);
            this.btnRecPlay.Name = "btnRecPlay";
            this.btnRecPlay.Size = new System.Drawing.Size(40, 40);
            this.btnRecPlay.TabIndex = 2;
            this.btnRecPlay.UseVisualStyleBackColor = true;
            this.btnRecPlay.Click += new System.EventHandler(this.btnRecPlay_Click);
            // 
            // btnRecording
            // 
            this.btnRecording.BackgroundImage = SoundApp.Properties.Resources.音声操作_録音;
            this.btnRecording.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRecording.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnRecording.FlatAppearance.BorderSize = 0;
            this.btnRecording.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnRecording.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnRecording.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecording.Location = new System.Drawing.Point(15, 19);
            this.btnRecording.Name = "btnRecording";
            this.btnRecording.Size = new System.Drawing.Size(40, 40);
            this.btnRecording.TabIndex = 0;
            this.btnRecording.UseVisualStyleBackColor = true;
            this.btnRecording.Click += new System.EventHandler(this.btnRecording_Click);
            // 
            // slcLevel
            // 
            this.slcLevel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.slcLevel.Level = 0;
            this.slcLevel.Location = new System.Drawing.Point(152, 60);
            this.slcLevel.Name = "slcLevel";
            this.slcLevel.Size = new System.Drawing.Size(240, 60);
            this.slcLevel.TabIndex = 4;
            this.slcLevel.Value = ((byte)(75));
            // 
            // lblMonitorTitle
            // 
            this.lblMonitorTitle.Location = new System.Drawing.Point(34, 117);
            this.lblMonitorTitle.Name = "lblMonitorTitle";
            this.lblMonitorTitle.Size = new System.Drawing.Size(60, 16);
            this.lblMonitorTitle.TabIndex = 3;
            this.lblMonitorTitle.Text = "モニター";
            this.lblMonitorTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnMonitor
            // 
            this.btnMonitor.BackgroundImage = SoundApp.Properties.Resources.音声操作_モニタ;
            this.btnMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMonitor.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnMonitor.FlatAppearance.BorderSize = 0;
            this.btnMonitor.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnMonitor.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonitor.Location = new System.Drawing.Point(43, 75);
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.Size = new System.Drawing.Size(40, 40);
            this.btnMonitor.TabIndex = 2;
            this.btnMonitor.UseVisualStyleBackColor = true;
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            // 
            // btnVolumeCtrl
            // 
            this.btnVolumeCtrl.Location = new System.Drawing.Point(325, 147);
            this.btnVolumeCtrl.Name = "btnVolumeCtrl";
            this.btnVolumeCtrl.Size = new System.Drawing.Size(82, 23);
            this.btnVolumeCtrl.TabIndex = 8;
            this.btnVolumeCtrl.Text = "デバイス設定";
            this.btnVolumeCtrl.UseVisualStyleBackColor = true;
            this.btnVolumeCtrl.Click += new System.EventHandler(this.btnVolumeCtrl_Click);
            // 
            // lblMikeInput
            // 
            this.lblMikeInput.AutoSize = true;
            this.lblMikeInput.Font = new System.Drawing.Font("メイリオ", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMikeInput.Location = new System.Drawing.Point(21, 12);
            this.lblMikeInput.Name = "lblMikeInput";
            this.lblMikeInput.Size = new System.Drawing.Size(193, 30);
            this.lblMikeInput.TabIndex = 0;
            this.lblMikeInput.Text = "①マイクの入力確認";
            // 
            // lblMikeLevel
            // 
            this.lblMikeLevel.AutoSize = true;
            this.lblMikeLevel.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMikeLevel.Location = new System.Drawing.Point(38, 37);
            this.lblMikeLevel.Name = "lblMikeLevel";
            this.lblMikeLevel.Size = new System.Drawing.Size(218, 24);
            this.lblMikeLevel.TabIndex = 1;
            this.lblMikeLevel.Text = "（音声の入力レベルを確認）";
            // 
            // lblLevel
            // 
            this.lblLevel.AutoSize = true;
            this.lblLevel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLevel.Location = new System.Drawing.Point(106, 92);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(44, 18);
            this.lblLevel.TabIndex = 6;
            this.lblLevel.Text = "レベル";
            // 
            // lblHide
            // 
            this.lblHide.AutoSize = true;
            this.lblHide.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHide.Location = new System.Drawing.Point(131, 62);
            this.lblHide.Name = "lblHide";
            this.lblHide.Size = new System.Drawing.Size(128, 18);
            this.lblHide.TabIndex = 5;
            this.lblHide.Text = "　　　　　　　　　　";
            // 
            // lblMikeCheck
            // 
            this.lblMikeCheck.AutoSize = true;
            this.lblMikeCheck.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMikeCheck.Location = new System.Drawing.Point(44, 135);
            this.lblMikeCheck.Name = "lblMikeCheck";
            this.lblMikeCheck.Size = new System.Drawing.Size(284, 36);
            this.lblMikeCheck.TabIndex = 7;
            this.lblMikeCheck.Text = "【検出できない場合】\r\n　右のボタンよりデバイス設定を行ってください。";
            // 
            // lblConfirmationCompleted
            // 
            this.lblConfirmationCompleted.AutoSize = true;
            this.lblConfirmationCompleted.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblConfirmationCompleted.Location = new System.Drawing.Point(270, 200);
            this.lblConfirmationCompleted.Name = "lblConfirmationCompleted";
            this.lblConfirmationCompleted.Size = new System.Drawing.Size(74, 24);
            this.lblConfirmationCompleted.TabIndex = 9;
            this.lblConfirmationCompleted.Text = "確認完了";
            // 
            // lblRec
            // 
            this.lblRec.AutoSize = true;
            this.lblRec.Font = new System.Drawing.Font("メイリオ", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRec.Location = new System.Drawing.Point(21, 242);
            this.lblRec.Name = "lblRec";
            this.lblRec.Size = new System.Drawing.Size(173, 30);
            this.lblRec.TabIndex = 10;
            this.lblRec.Text = "②通知音声の録音";
            // 
            // lblRecBtn
            // 
            this.lblRecBtn.AutoSize = true;
            this.lblRecBtn.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRecBtn.Location = new System.Drawing.Point(38, 268);
            this.lblRecBtn.Name = "lblRecBtn";
            this.lblRecBtn.Size = new System.Drawing.Size(330, 24);
            this.lblRecBtn.TabIndex = 11;
            this.lblRecBtn.Text = "（録音ボタンを押して通知する音声を録音）";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(25, 507);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 52);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.SystemColors.Control;
            this.btnNext.Enabled = false;
            this.btnNext.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNext.Location = new System.Drawing.Point(291, 507);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(116, 52);
            this.btnNext.TabIndex = 16;
            this.btnNext.Text = "次　へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pctConfirmationCompleted
            // 
            this.pctConfirmationCompleted.Image = ((System.Drawing.Image)(resources.GetObject("pctConfirmationCompleted.Image")));
            this.pctConfirmationCompleted.Location = new System.Drawing.Point(179, 195);
            this.pctConfirmationCompleted.Name = "pctConfirmationCompleted";
            this.pctConfirmationCompleted.Size = new System.Drawing.Size(74, 34);
            this.pctConfirmationCompleted.TabIndex = 18;
            this.pctConfirmationCompleted.TabStop = false;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.SystemColors.Control;
            this.btnReturn.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnReturn.Location = new System.Drawing.Point(158, 507);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(116, 52);
            this.btnReturn.TabIndex = 15;
            this.btnReturn.Text = "戻　る\r\n";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // frmWizardRecord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 584);
            this.Controls.Add(this.btnVolumeCtrl);
            this.Controls.Add(this.pctConfirmationCompleted);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.gbRecord);
            this.Controls.Add(this.lblMikeCheck);
            this.Controls.Add(this.lblMonitorTitle);
            this.Controls.Add(this.lblHide);
            this.Controls.Add(this.btnMonitor);
            this.Controls.Add(this.lblLevel);
            this.Controls.Add(this.lblConfirmationCompleted);
            this.Controls.Add(this.lblRecBtn);
            this.Controls.Add(this.lblMikeLevel);
            this.Controls.Add(this.lblRec);
            this.Controls.Add(this.lblMikeInput);
            this.Controls.Add(this.slcLevel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(449, 623);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(449, 623);
            this.Name = "frmWizardRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知情報作成ウィザード";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSoundBase_FormClosing);
            this.Load += new System.EventHandler(this.frmSoundBase_Load);
            this.gbRecord.ResumeLayout(false);
            this.gbRecordTime.ResumeLayout(false);
            this.gbRecordTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctConfirmationCompleted)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Guard checked and set by Dispose.
        /// </summary>
        private bool IsDisposedValue { get; set; } = false;
        /// <summary>
        /// Its being non-null is the condition under which Dispose releases the timer, player,
        /// recorder and ChLogic.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>再生タイトル</summary>
        private Label lblPlayTitle;
        /// <summary>録音タイトル</summary>
        private Label lblRecordTitle;
        /// <summary>モニタータイトル</summary>
        private Label lblMonitorTitle;
        /// <summary>時間表示グループ</summary>
        private GroupBox gbRecordTime;
        /// <summary>トラックバー</summary>
        private TrackBar tbTime;
        /// <summary>音声レベルコントロール</summary>
        private Controls.CSoundLevelCmp slcLevel;
        /// <summary>録音時間</summary>
        private Label lblRecTotalTime;
        /// <summary>再生時間</summary>
        private Label lblPlayTime;
        /// <summary>録音時間名</summary>
        private Label lblRecTotalTimeTitle;
        /// <summary>モニターボタン</summary>
        private Button btnMonitor;
        /// <summary>
        /// Opens the system sound device settings; enabled only in Monitoring and Stopped.
        /// </summary>
        private Button btnVolumeCtrl;
        /// <summary>再生ボタン</summary>
        private Button btnRecPlay;
        /// <summary>録音ボタン</summary>
        private Button btnRecording;
        /// <summary>録音グループ</summary>
        private GroupBox gbRecord;
        /// <summary>再生時間名</summary>
        private Label lblPlayTimeTitle;
        /// <summary>録音動作モード</summary>
        private enum RecActiveMode
        {
            /// <summary>録音の状態</summary>
            Recording,
            /// <summary>再生状態</summary>
            Playing,
            /// <summary>ﾓﾆﾀ-状態</summary>
            Monitoring,
            /// <summary>停止状態</summary>
            Stopped
        }
        /// <summary>キャンセルボタン</summary>
        private Button btnCancel;

        /// <summary>
        /// Message number used in the header bytes Record writes, and as the key for ChLogic's
        /// target path, list entry and table write. Being protected, a derived class can change the
        /// default of 79.
        /// </summary>
        protected int SelectedMessageNum = 79;

        /// <summary>初期化終了か</summary>
        public bool InitComplete = false;

        /// <summary>VOXフォーマット</summary>
        private SoundLogic.CWaveHeader.FormatFlag FormatFlag = SoundLogic.CWaveHeader.FormatFlag.MU_LAW8;
        /// <summary>タイマー</summary>
        System.Windows.Forms.Timer tmrSound = new System.Windows.Forms.Timer();

        /// <summary>通話再生</summary>
        SoundLogic.CSoundPlay Player = new SoundLogic.CSoundPlay();
        /// <summary>通話録音</summary>
        SoundLogic.CSoundRecord Recorder = new SoundLogic.CSoundRecord(SoundLogic.CWaveHeader.FormatFlag.MU_LAW8, SoundLogic.CWaveHeader.ChannelNum.MONORAL);

        /// <summary>
        /// These captions and guide labels are only laid out in InitializeComponent; no other code
        /// here reads or changes them.
        /// </summary>
        Label lblMikeInput;
        Label lblMikeLevel;
        Label lblLevel;
        Label lblHide;
        Label lblMikeCheck;
        Label lblConfirmationCompleted;
        Label lblRec;
        Label lblRecBtn;
        /// <summary>
        /// Enabled by SetControlActive only when idle and the work file exists; its text is set in
        /// the constructor.
        /// </summary>
        Button btnNext;
        /// <summary>
        /// Shown as laid out; no other code here changes it.
        /// </summary>
        PictureBox pctConfirmationCompleted;
        /// <summary>
        /// Sets exit code 1 and closes the form.
        /// </summary>
        Button btnReturn;
    }
}
