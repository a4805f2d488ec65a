/*
 * Opens the screen chosen by a ScreenName value and reports its result to the caller. The
 * message-edit screens are not forms here: they start the separate SoundApp program with arguments
 * built from Common.LocalData, and only its wizard modes turn the exit code into OK or Cancel.
 * ShowProcessingMessage shows a small modeless notice, runs an action on a worker thread and keeps
 * the UI thread pumping messages until the action finishes. SetFolderSelect wraps a folder browser
 * and updates the caller's path only on OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ARS_900PC.Base
{
    public partial class ProgramBase
    {
        /// <summary>
        /// 画面名の画面をダイアログで開き、その結果を返す
        /// </summary>
        static partial void ShowScreen(IWin32Window WinObj, ScreenName screen, ref DialogResult ret)
        {
            // Every case that reaches the using block below assigns frm; the cases that do not
            // create a form return before it.
            Form frm;
            switch (screen)
            {
                case ScreenName.EditMenu: frm = new frmEditMenu(); break;
                case ScreenName.SetLine: frm = new frmSetLine(); break;
                case ScreenName.SetNotice: frm = new frmSetNotice(); break;
                case ScreenName.SetCommon: frm = new frmSetCommon(); break;
                case ScreenName.SetMail: frm = new frmSetMail(); break;
                case ScreenName.SetWeb: frm = new frmSetWeb(); break;
                case ScreenName.SetOther: frm = new frmSetOther(); break;
                case ScreenName.SetRemote: frm = new frmSetRemote(); break;
                case ScreenName.SetMailContent: frm = new frmSetMailContent(); break;
                case ScreenName.SetPerson: frm = new frmSetPerson(); break;
                case ScreenName.SetGroup: frm = new frmSetGroup(); break;
                case ScreenName.SetOneTouch: frm = new frmSetOneTouch(); break;
                case ScreenName.NoticeContentSelect: frm = new frmNoticeContentSelect(); break;
                case ScreenName.FileWriteSelect: frm = new frmFileWriteSelect(); break;
                case ScreenName.ManualSelect: frm = new frmManualSelect(); break;
                case ScreenName.NoticeLineMonitor: frm = new frmNoticeLineMonitor(); break;
                case ScreenName.NoticeWizard: frm = new frmNoticeWizard(); break;
                case ScreenName.AggDashboard: frm = new frmAggDashboard(); break;
                case ScreenName.AggSelect: frm = new frmAggSelect(); break;
                // The notice comes from the static frmAggSelect.SelectedNotice, so AggSelect has
                // to have chosen a notice before AggResult is requested. The aggregate settings,
                // custom data and reply details are taken from the current NoticeLogic at the
                // moment the screen opens.
                case ScreenName.AggResult:
                    // 結果集計で選択した通知の集計結果
                    var notice = frmAggSelect.SelectedNotice;
                    frm = new frmAggResult(notice.NoticeNo, notice.StartTime, notice.EndTime, notice.NoticeType, notice.NoticeCount,
                        new Common.Logic.CFileLogic.NoticeHistoryInfo { AggSet = Common.LocalData.NoticeLogic.AggSetting, AggCus = Common.LocalData.NoticeLogic.AggCustom, AggRes = Common.LocalData.NoticeLogic.AggDetailRcvRep });
                    break;
                case ScreenName.LogViewer: frm = new frmLogViewer(); break;
                case ScreenName.SystemInfo: frm = new frmSystemInfo(false); break;
                case ScreenName.NoticeOsb: frm = new frmNoticeOsb(); break;
                case ScreenName.NoticeDashboard: frm = new frmNoticeDashboard(); break;
                case ScreenName.WizardNoticeVoiceAndMail: frm = new frmWizardNoticeVoiceAndMail(); break;
                case ScreenName.OtWizardNoticeVoiceAndMailPonCall: frm = new frmOtWizardNoticeVoiceAndMailPonCall(); break;
                case ScreenName.WizardNoticeInfoMail: frm = new frmWizardNoticeInfoMail(); break;
                case ScreenName.OtWizardNoticeInfoMailPonCall: frm = new frmWizardNoticeInfoMail(); break;
                case ScreenName.Mainte: frm = new frmMainte(); break;
                // These four screens open no form: each one starts SoundApp with the screen value
                // as its start mode, and ret becomes the OK/Cancel that StartSoundApp derives.
                case ScreenName.SoundApp:
                case ScreenName.SoundAppContect:
                case ScreenName.SoundAppWizardVoiceCreate:
                case ScreenName.SoundAppWizardRecord:
                    ret = StartSoundApp(WinObj, screen, MakeFullPath(Common.LocalData.APP_MESSAGE_EDIT));
                    return;
                // A screen not listed here opens nothing and leaves ret as the caller passed it
                // in.
                default: return;
            }
            // ShowDialog does not dispose a form when it closes, so the using block releases it
            // once the dialog's result has been read.
            using (frm)
            {
                ret = frm.ShowDialog(WinObj);
            }
        }

        /// <summary>
        /// メッセージ編集（SoundApp）を同じデータフォルダで起動する。ウィザードは終了を待ち、「次へ」で終わった場合にOKを返す
        /// </summary>
        /// <param name="WinObj">呼び出し元</param>
        /// <param name="screen">起動メソッド（SoundApp～SoundAppWizardRecord）</param>
        /// <param name="appPath">SoundApp.exeのパス</param>
        public static DialogResult StartSoundApp(IWin32Window WinObj, ScreenName screen, string appPath)
        {
            // Only the two wizard modes make the exit code count toward the result; SoundApp and
            // SoundAppContect count as OK as soon as the program starts.
            bool wizard = screen == ScreenName.SoundAppWizardVoiceCreate || screen == ScreenName.SoundAppWizardRecord;
            // 0:新規データ 1:スケジュール予約 2,3:未使用 4:デバッグレベル 5:ログフォルダ 6:データフォルダ 7:前部無鳴動時間 8:起動メソッド 9:次にメールを作成するか
            string arguments = string.Format("1 1 - - {0} \"{1}\" \"{2}\" {3} {4} {5}",
                Common.LocalData.DebugLevel, Common.LocalData.PcLogPath, Common.LocalData.DataFolderPath,
                Common.LocalData.PreviousSilenceMilliseconds, (int)screen, Common.LocalData.NoticeLogic?.WizardTargetMail == true);
            // exitCode stays 0 unless ExecuteOtherApplication sets it through the ref parameter.
            int exitCode = 0;
            bool started = ExecuteOtherApplication(WinObj, ref exitCode, wizard, Common.LocalData.APP_MESSAGE_EDIT_NAME, appPath, arguments);
            // Trace: a wizard that starts and exits with APP_EXIT_CODE_NEXT gives OK, and any
            // other exit code gives Cancel. A non-wizard mode gives OK whenever started is true,
            // whatever the exit code. A launch that fails always gives Cancel.
            return started && (!wizard || exitCode == Common.LocalData.APP_EXIT_CODE_NEXT) ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// 処理中メッセージを表示して、処理を別スレッドで実行する（終わるまで画面の更新は続ける）
        /// </summary>
        /// <param name="action">処理（画面の操作はInvokeで行う）</param>
        /// <param name="message">表示するメッセージ（nullは既定のメッセージ）</param>
        public static void ShowProcessingMessage(Action action, string message = null)
        {
            // The active form is captured before frm is shown, because the new form would
            // otherwise become the active one. It may be null when no form of this application has
            // focus.
            Form owner = Form.ActiveForm;
            using (Form frm = new Form())
            {
                frm.FormBorderStyle = FormBorderStyle.FixedSingle;
                frm.ControlBox = false;
                frm.ShowInTaskbar = false;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ClientSize = new Size(300, 60);
                frm.Text = Common.LocalData.AppTitle;
                frm.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = message ?? "処理中です。しばらくお待ちください。" });
                // Show is modeless so this method keeps running. Refresh paints the label right
                // away, since the UI thread is about to be busy in the wait loop below.
                frm.Show();
                frm.Refresh();
                if (owner != null)
                {
                    // The owner is disabled because DoEvents below still delivers clicks and key
                    // presses, which could otherwise start other work on the owner while the
                    // action runs.
                    owner.Enabled = false;
                }
                try
                {
                    // The action runs on a thread-pool thread, so it must reach controls through
                    // Invoke. Those Invoke calls can complete because the loop below keeps
                    // processing the UI message queue.
                    Task task = Task.Run(action);
                    // Each Wait(10) blocks for at most 10 ms. Between waits DoEvents repaints this
                    // notice and runs any queued Invoke calls, until the task ends by finishing or
                    // throwing.
                    while (!task.Wait(10))
                    {
                        Application.DoEvents();
                    }
                    // 処理の例外は呼び出し元へ
                    task.GetAwaiter().GetResult();
                }
                finally
                {
                    // The owner is re-enabled and the notice closed on both success and failure,
                    // so an exception in the action cannot leave the owner locked.
                    if (owner != null)
                    {
                        owner.Enabled = true;
                    }
                    frm.Close();
                }
            }
        }

        /// <summary>
        /// フォルダ選択ダイアログを表示する
        /// </summary>
        /// <param name="folder">初期フォルダ。OKの場合は選択したフォルダ</param>
        /// <param name="showNewFolderButton">新しいフォルダの作成を許可する</param>
        public static DialogResult SetFolderSelect(ref string folder, bool showNewFolderButton)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = "保存するフォルダを指定してください。";
                dialog.ShowNewFolderButton = showNewFolderButton;
                // A null, empty or nonexistent path is not passed on, so the dialog then opens at
                // its own default location.
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                {
                    dialog.SelectedPath = folder;
                }

                DialogResult ret = dialog.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    // folder changes only on OK; on Cancel the caller's value stays exactly as it
                    // was passed in.
                    folder = dialog.SelectedPath;
                }
                return ret;
            }
        }
    }
}
