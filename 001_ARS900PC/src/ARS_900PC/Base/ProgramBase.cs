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
                case ScreenName.AggResult: frm = new frmAggResult(); break;
                case ScreenName.LogViewer: frm = new frmLogViewer(); break;
                case ScreenName.SystemInfo: frm = new frmSystemInfo(false); break;
                default: return;
            }
            using (frm)
            {
                ret = frm.ShowDialog(WinObj);
            }
        }
    }
}
