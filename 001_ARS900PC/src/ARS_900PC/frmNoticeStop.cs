/*
 * Lets the user choose between stopping the notice after the current call ends (the default) and
 * stopping immediately, and sends that request through the shared NoticeLogic TCP client. The send
 * sits between WaitTcpSend and WaitTcpRelease. StateCheck then runs whether or not the request
 * succeeded, and only success sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using ARS_900PC.Base;
using Common;
using Common.Logic;

namespace ARS_900PC
{
    /// <summary>
    /// 通知停止画面
    /// 電話終了後に停止するか、すぐに停止するかを選んで本体に要求する。
    /// </summary>
    public partial class frmNoticeStop : frmWinProcBase
    {
        /// <summary>
        /// 通知停止画面
        /// </summary>
        public frmNoticeStop()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 「停止」ボタン
        /// </summary>
        private void BtnStop_Click(object sender, EventArgs e)
        {
            var noti = LocalData.NoticeLogic;
            var tcp = noti.TcpClient;
            bool result;

            tcp.WaitTcpSend();
            {
                result = this.rdoAfterCall.Checked ? tcp.EndCallAfterStop() : tcp.ImmediateStop();
            }
            tcp.WaitTcpRelease();

            // 停止後の状態を画面に反映する
            noti.StateCheck();

            // On failure the dialog stays open with the device error, so the user can retry or
            // cancel.
            if (!result)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NoticeStopErr, CMessageDlg.MsgSubCode.DEVICE, tcp.ErrorMessage);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 「キャンセル」ボタン
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
