/*
 * Shared helpers for the notice screens, kept in fields on the form. A periodic tick blinks the
 * notice-state icon from NoticeLogic.StateChange and keeps the main-unit monitoring running,
 * returning false when the link is lost. The last icon key and tab look are cached, so repeated
 * calls redraw only on a change. Other helpers match a notice type against NotifyOperationFlag
 * values and fill the wizard mail list with a leading "なし" entry. They also handle the wizard Back
 * and Cancel buttons by setting NextChangeScreen, and wrap database writes in a single transaction
 * that is committed only on success.
 */
namespace ARS_900PC.Base
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using ARS_900PC.Properties;
    using Common;
    using Common.Base;
    using Common.Database;
    using Common.Database.Entities;
    using Common.Logic;
    using Common.Tcp;

    /// <summary>
    /// WndProc基底クラス（通知画面の共通処理）
    /// </summary>
    public partial class frmWinProcBase
    {
        /// <summary>表示中の状態アイコン（状態＋点滅）</summary>
        private string OperatingStateImageKey;

        /// <summary>タブを読み込み中の外観にしている</summary>
        private bool TabDownloadLook;

        /// <summary>状態アイコンの点滅カウンター</summary>
        private int FlashCounter;

        /// <summary>監視タスク確認カウンター</summary>
        private int KeepCounter;

        /// <summary>
        /// 通知状態に応じて状態アイコンを表示する（通知中・停止中は点滅）
        /// </summary>
        /// <param name="pct">状態アイコン</param>
        /// <param name="flashOn">点滅の点灯側</param>
        protected void SetOperatingStateImage(PictureBox pct, bool flashOn)
        {
            // Calls from another thread are sent to the PictureBox's UI thread and re-enter this
            // method there, so the fields and the image are only touched on that thread.
            if (pct.InvokeRequired)
            {
                pct.Invoke((MethodInvoker)(() => this.SetOperatingStateImage(pct, flashOn)));
                return;
            }

            NotificationStatus status = LocalData.NoticeLogic.StateChange;
            // The key joins the state name and the blink phase, for example "NoticeTrue". It
            // includes flashOn for every state, so even states with a single image are assigned
            // again when the blink phase changes.
            string key = status.ToString() + flashOn;
            if (key == this.OperatingStateImageKey)
            {
                // An unchanged key skips loading and assigning an image, so most 100 ms ticks do
                // no drawing work.
                return;
            }
            this.OperatingStateImageKey = key;

            Image img;
            switch (status)
            {
                case NotificationStatus.Standby:
                    img = Resources.ARS900_通知アイコン_待機中;
                    break;
                case NotificationStatus.Notice:
                case NotificationStatus.DirectNotice:
                    img = flashOn ? Resources.ARS900_通知アイコン_通知中02 : Resources.ARS900_通知アイコン_通知中01;
                    break;
                case NotificationStatus.Stop:
                    img = flashOn ? Resources.ARS900_通知アイコン_停止中02 : Resources.ARS900_通知アイコン_停止中01;
                    break;
                case NotificationStatus.Complete:
                    img = Resources.ARS900_通知アイコン_完了;
                    break;
                case NotificationStatus.Operation:
                    img = Resources.ARS900_通知アイコン_操作中;
                    break;
                default:
                    img = Resources.ARS900_通知アイコン_未接続;
                    break;
            }
            // The previous image is disposed only after the new one is assigned, so the PictureBox
            // never holds a disposed image.
            Image old = pct.Image;
            pct.Image = img;
            old?.Dispose();
        }

        /// <summary>
        /// 通知画面の100ms周期の処理：状態アイコンを点滅させ、本体状態の監視を続ける
        /// </summary>
        /// <returns>本体との接続が切れたため画面を閉じる場合false</returns>
        protected bool NoticeStateTick(PictureBox pct)
        {
            var noti = LocalData.NoticeLogic;
            // The counter cycles from 0 to 19, and values 10 to 19 are the lit phase. At 100 ms
            // per tick the icon is off for 1 s and lit for 1 s.
            this.FlashCounter = (this.FlashCounter + 1) % 20;
            this.SetOperatingStateImage(pct, this.FlashCounter >= 10);

            // KeepCounter is passed by ref so NoticeLogic can keep its own count across ticks in
            // this form's field.
            noti.ResetKeepPrc(ref this.KeepCounter);
            bool isError = false;
            // isError starts false and is changed only by MainUnitStatePrc. A true value makes
            // this tick return false, telling the caller to close the screen.
            noti.MainUnitStatePrc(ref isError);
            return !isError;
        }

        /// <summary>
        /// 通知状況・集計結果タブの外観を変える（最新の通知情報を読み込み中は選択できない外観）
        /// </summary>
        protected void SetTabButtonImage(Button btnNoticeMonitor, Button btnLineMonitor, bool download)
        {
            // A repeated call with the same download state changes nothing, so the background
            // images are not reloaded on every call.
            if (download == this.TabDownloadLook)
            {
                return;
            }
            this.TabDownloadLook = download;
            btnNoticeMonitor.BackgroundImage = download ? Resources.ARS900_タブ_通知状況_04 : Resources.ARS900_タブ_通知状況_03;
            btnLineMonitor.BackgroundImage = download ? Resources.ARS900_タブ_集計結果_04 : Resources.ARS900_タブ_集計結果_03;
        }

        /// <summary>
        /// 通知状態の変化が、指定した動作の通知によるものかを判別する
        /// </summary>
        /// <param name="flag">受け取る動作</param>
        /// <param name="operatingState">本体の動作状態</param>
        /// <param name="notiType">通知種別</param>
        /// <returns>指定した動作の通知であればtrue</returns>
        protected bool DetectDifferentNotifications(NotifyOperationFlag flag, byte operatingState, byte notiType)
        {
            // The type byte is cast to CTcpLogic.NOTI_TYPE. Any value not named in a case,
            // including unknown numbers, goes to the default branch.
            switch ((CTcpLogic.NOTI_TYPE)notiType)
            {
                case CTcpLogic.NOTI_TYPE.OneTouch:
                case CTcpLogic.NOTI_TYPE.OneTouchRec:
                case CTcpLogic.NOTI_TYPE.Manual:
                    // One-touch, one-touch recording and manual notices match only when the
                    // Operation flag is set. HasFlag also accepts a combined flag that includes
                    // Operation.
                    return flag.HasFlag(NotifyOperationFlag.Operation);
                case CTcpLogic.NOTI_TYPE.Direct:
                    return flag.HasFlag(NotifyOperationFlag.MCARetransmission);
                default:
                    // For any other type, the notice matches only when the main unit reports
                    // DirectNotiOperation and the flag includes MCARetransmission; both conditions
                    // are required.
                    return operatingState == (byte)CTcpLogic.OPERATING_STATE.DirectNotiOperation && flag.HasFlag(NotifyOperationFlag.MCARetransmission);
            }
        }

        /// <summary>
        /// 通知状態の変化が、指定した動作（NotifyOperationFlagの値）の通知によるものかを判別する
        /// </summary>
        protected bool DetectDifferentNotifications(byte flag, byte operatingState, byte notiType)
        {
            return this.DetectDifferentNotifications((NotifyOperationFlag)flag, operatingState, notiType);
        }

        /// <summary>
        /// 通知ウィザードのメール一覧（先頭は「なし」）を設定する
        /// </summary>
        protected void SetMailList(ComboBox cbx, int? selected)
        {
            // The "なし" entry with MailNum 0 is placed first, so a null selection, which becomes 0,
            // selects it.
            var mails = new List<TAB_MAIL> { new TAB_MAIL { MailNum = 0, MailName = "なし" } };
            mails.AddRange(LocalData.NoticeLogic.TableMail);
            // DisplayMember and ValueMember are set before DataSource, so the list binds with
            // these names from the start. SelectedValue is then matched against MailNum.
            cbx.DisplayMember = nameof(TAB_MAIL.MailName);
            cbx.ValueMember = nameof(TAB_MAIL.MailNum);
            cbx.DataSource = mails;
            cbx.SelectedValue = selected ?? 0;
        }

        /// <summary>
        /// 通知ウィザードの「戻る」ボタン：通知情報の選択へ戻る
        /// </summary>
        protected void BtnWizardBack_Click(object sender, EventArgs e)
        {
            // The next screen is recorded before Close, so the screen that appears after this one
            // closes is the notice wizard.
            LocalData.NextChangeScreen = ScreenName.NoticeWizard;
            this.Close();
        }

        /// <summary>
        /// 通知ウィザードの「キャンセル」ボタン
        /// </summary>
        protected void BtnWizardCancel_Click(object sender, EventArgs e)
        {
            // Only Yes closes the wizard and clears the next screen. Any other answer keeps the
            // form open and leaves NextChangeScreen unchanged.
            if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotiInfoEditCancel) == DialogResult.Yes)
            {
                LocalData.NextChangeScreen = ScreenName.None;
                this.Close();
            }
        }

        /// <summary>
        /// 通知ウィザードのメール一覧の描画
        /// </summary>
        protected void CbxMail_DrawItem(object sender, DrawItemEventArgs e)
        {
            this.CbxMailData_DrawItem_Bace(sender, e);
        }

        /// <summary>
        /// 処理中メッセージを表示して処理を実行する
        /// </summary>
        protected void ShowProcessingMessage(Action action)
        {
            ProgramBase.ShowProcessingMessage(action);
        }

        /// <summary>
        /// データベースを開き、1つのトランザクションで書き込む（書き込み処理が成功したときだけ確定する）
        /// </summary>
        /// <param name="msgName">データベースを開けないときのメッセージ</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <param name="write">書き込み処理（失敗時は res を設定して false を返す）</param>
        /// <returns>true:書き込んだ</returns>
        protected static bool WriteDbInTransaction(CMessageDlg.MsgName msgName, CResult res, Func<CSqLite, bool> write)
        {
            using (CSqLite db = new CSqLite())
            {
                // When the database cannot be opened, the message is stored in res with the DB
                // sub-code and no transaction is started.
                if (!db.Open(false, true))
                {
                    res.Set(msgName, CMessageDlg.MsgSubCode.DB, 0, db.ErrorMessage);
                    return false;
                }

                using (var tran = db.Conn.BeginTransaction())
                {
                    // When write returns false, the method returns before Commit. Disposing an
                    // uncommitted ADO.NET transaction rolls back whatever write had changed, and
                    // write is expected to have set res itself.
                    if (!write(db))
                    {
                        return false;
                    }
                    // Commit runs only after write succeeds. An exception thrown by write skips
                    // the commit and passes to the caller once the transaction and database are
                    // disposed.
                    tran.Commit();
                }
            }

            return true;
        }
    }
}
