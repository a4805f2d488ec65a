/*
 * Shows progress in a dialog whose message may be set from any thread, while progress and button
 * state must be set on the UI thread. SetControlProcessing and SetControlFinish switch the single
 * button between cancelling and closing.
 */
using System;
using System.Windows.Forms;

namespace SoundApp
{
    /// <summary>
    /// 処理中の進捗を表示するダイアログの基本クラス（メッセージ、進捗バー、キャンセル／閉じるボタン）
    /// </summary>
    public partial class frmDlgProgress : Form
    {
        public frmDlgProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示するメッセージ（処理スレッドから設定してもよい）
        /// </summary>
        public string Message
        {
            set
            {
                // A worker thread cannot touch the label, so the update is posted to the UI thread
                // without waiting.
                if (InvokeRequired)
                {
                    BeginInvoke((Action)(() => lblMessage.Text = value));
                }
                else
                {
                    lblMessage.Text = value;
                }
            }
        }

        /// <summary>
        /// 進捗（0～100）
        /// </summary>
        public int Progress
        {
            // The value is clamped into the bar's range, so 150 shows as the maximum. Unlike
            // Message, this touches the control directly and needs the UI thread.
            set { prgProgress.Value = Math.Max(prgProgress.Minimum, Math.Min(prgProgress.Maximum, value)); }
        }

        /// <summary>
        /// 処理中の表示（ボタンはキャンセル）
        /// </summary>
        public void SetControlProcessing()
        {
            prgProgress.Value = 0;
            btnCancel.Text = "キャンセル";
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// 処理終了の表示（ボタンは閉じる、OKで閉じる）
        /// </summary>
        public void SetControlFinish()
        {
            btnCancel.Text = "閉じる";
            // Setting DialogResult makes a click close a modal dialog with OK; during processing
            // the designer leaves it unset.
            btnCancel.DialogResult = DialogResult.OK;
            btnCancel.Enabled = true;
            btnCancel.Focus();
        }
    }
}
