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
                default: return;
            }
            using (frm)
            {
                ret = frm.ShowDialog(WinObj);
            }
        }

        /// <summary>
        /// 処理中メッセージを表示して、処理を別スレッドで実行する（終わるまで画面の更新は続ける）
        /// </summary>
        /// <param name="action">処理（画面の操作はInvokeで行う）</param>
        /// <param name="message">表示するメッセージ（nullは既定のメッセージ）</param>
        public static void ShowProcessingMessage(Action action, string message = null)
        {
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
                frm.Show();
                frm.Refresh();
                if (owner != null)
                {
                    owner.Enabled = false;
                }
                try
                {
                    Task task = Task.Run(action);
                    while (!task.Wait(10))
                    {
                        Application.DoEvents();
                    }
                    // 処理の例外は呼び出し元へ
                    task.GetAwaiter().GetResult();
                }
                finally
                {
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
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                {
                    dialog.SelectedPath = folder;
                }

                DialogResult ret = dialog.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    folder = dialog.SelectedPath;
                }
                return ret;
            }
        }
    }
}
