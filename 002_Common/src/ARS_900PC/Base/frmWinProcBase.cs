/*
 * A Form whose overrides and protected helpers are shared with forms derived from it. Every window
 * message first goes to ProgramBase.LastCtrlTime and then to normal handling. Each of the four
 * owner-draw ComboBox handlers casts the combo's DataSource to one item type, picks the display
 * text and a gray or normal color, and passes both to CbxDrawItemStringGray_Bace, which paints the
 * item. dgvMsg_CellContentClick keeps a check column, gray rows and an external all-select
 * checkbox consistent. Dispose is guarded by IsDisposedBase, so only the first call releases
 * anything. ExportMsg and ErrorMsg are plain field holders.
 */
#pragma warning disable SA1649

namespace ARS_900PC.Base
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// WndProc基底クラス
    /// </summary>
    public partial class frmWinProcBase:Form
    {
        /// <summary>コンテナ</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>セマフォ</summary>
        private Semaphore ImgSem = new Semaphore(1, 1);

        /// <summary>
        /// 初期化<para></para>
        /// </summary>
        public frmWinProcBase()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets a value indicating whether is disposed base.
        /// </summary>
        public bool IsDisposedBase { get; set; }

        #region Method

        /// <summary>
        /// WndProc<para></para>
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // 画面ロック時間をクリアする
            ProgramBase.LastCtrlTime(m);

            // Base handling still runs for every message after the timer call; returning early
            // here would stop the form from painting and handling input.
            base.WndProc(ref m);
        }
        #region EventHandler

        /// <summary>
        /// DataGridViewで選択されたセルの全チェックと解除処理<para></para>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// <param name="MesCheckClear">チェック解除フラグ</param>
        /// <param name="chbMsgAllSelect">チェックボックス</param>
        protected void dgvMsg_CellContentClick(object sender, DataGridViewCellEventArgs e, ref bool MesCheckClear, CheckBox chbMsgAllSelect)
        {
            // The sender must be a DataGridView, or this cast throws.
            DataGridView itpSender = (DataGridView)sender;
            foreach (object itemCell in itpSender.SelectedCells)
            {
                // When the selection touches column 0, the check column, EndEdit commits the
                // pending checkbox edit, so the Value read below reflects this click and not the
                // value from before it.
                if (((DataGridViewCell)itemCell).ColumnIndex == 0)
                {
                    itpSender.EndEdit();
                    itpSender.Refresh();
                }
            }

            // RowIndex is -1 for the header row, so only real rows pass. The cast throws if column
            // 0 holds null. Example: unticking row 3 clears column 0 on every gray row, sets the
            // caller's flag to false through ref, and unticks the all-select box. A tick goes no
            // further than this test.
            if (e.RowIndex >= 0 && !(bool)itpSender.Rows[e.RowIndex].Cells[0].Value)
            {
                foreach (DataGridViewRow itemRowCell in itpSender.Rows)
                {
                    if (itemRowCell.DefaultCellStyle.BackColor == Color.Gray)
                    {
                        itemRowCell.Cells[0].Value = false;
                    }
                }

                MesCheckClear = false;
                chbMsgAllSelect.Checked = false;
            }
        }

        /// <summary>
        /// メッセージ文字色変更処理<para></para>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected void Cbx_DrawItem_Bace(object sender, DrawItemEventArgs e)
        {
            // The DataSource must be a KeyValuePair<int, string> array. An Index of -1 means no
            // list item is being drawn, so the combo's own Text is shown instead.
            KeyValuePair<int, string>[] itp = (KeyValuePair<int, string>[])((ComboBox)sender).DataSource;
            string itemValue = e.Index > -1 ? itp[e.Index].Value : ((ComboBox)sender).Text;
            // && binds tighter than ||. The item is gray when its index is above 0 and its value
            // is empty, or when CheckEnabled reports the control as not enabled. Example: index 2
            // with "" is gray. Index 0 with "" keeps e.ForeColor while the control is enabled.
            this.CbxDrawItemStringGray_Bace(e, itemValue, e.Index > 0 && string.IsNullOrEmpty(itp[e.Index].Value) || !ProgramBase.CheckEnabled((Control)sender) ? Color.Gray : e.ForeColor);
        }

        /// <summary>
        /// 放送選択文字色変更処理<para></para>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected void CbxTabMessage_DrawItem_Bace(object sender, DrawItemEventArgs e)
        {
            List<Common.Database.Entities.TAB_MESSAGE> itp = (List<Common.Database.Entities.TAB_MESSAGE>)((ComboBox)sender).DataSource;
            string itemValue = e.Index > -1 ? itp[e.Index].ChannelName : ((ComboBox)sender).Text;
            // Same rule as the other handlers, but an entry past index 0 is gray when its
            // RecordLength is 0.
            this.CbxDrawItemStringGray_Bace(e, itemValue, e.Index > 0 && itp[e.Index].RecordLength == 0 || !ProgramBase.CheckEnabled((Control)sender) ? Color.Gray : e.ForeColor);
        }

        /// <summary>
        /// メール選択文字色変更処理<para></para>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected void CbxMailData_DrawItem_Bace(object sender, DrawItemEventArgs e)
        {
            List<Common.Database.Entities.TAB_MAIL> itp = (List<Common.Database.Entities.TAB_MAIL>)((ComboBox)sender).DataSource;
            string itemValue = e.Index > -1 ? itp[e.Index].MailName : ((ComboBox)sender).Text;
            // An entry past index 0 is gray when its Subject is null or empty.
            this.CbxDrawItemStringGray_Bace(e, itemValue, e.Index > 0 && string.IsNullOrEmpty(itp[e.Index].Subject) || !ProgramBase.CheckEnabled((Control)sender) ? Color.Gray : e.ForeColor);
        }

        /// <summary>
        /// ワンタッチ選択文字色変更処理<para></para>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected void CbxOneTouch_DrawItem_Bace(object sender, DrawItemEventArgs e)
        {
            List<Common.Database.Entities.TAB_ONETOUCH> itp = (List<Common.Database.Entities.TAB_ONETOUCH>)((ComboBox)sender).DataSource;
            string itemValue = e.Index > -1 ? itp[e.Index].OneTouchName : ((ComboBox)sender).Text;
            // Unlike the other handlers, index 0 can also turn gray (> -1). The rule is a nonzero
            // OneTouchNum with both InfoMessageNum and MailNum equal to 0. Example: 5/0/0 is gray,
            // and 5/2/0 is not.
            this.CbxDrawItemStringGray_Bace(e, itemValue, e.Index > -1 && itp[e.Index].OneTouchNum != 0 && itp[e.Index].InfoMessageNum == 0 && itp[e.Index].MailNum == 0 || !ProgramBase.CheckEnabled((Control)sender) ? Color.Gray : e.ForeColor);
        }

        #endregion EventHandler

        /// <summary>
        /// Comboboxの実行処理<para></para>
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <param name="txt">テキストオブジェクト</param>
        /// <param name="color">オブジェクト色</param>
        protected void CbxDrawItemStringGray_Bace(DrawItemEventArgs e, string txt, Color color)
        {
            e.DrawBackground();
            using (Brush b = new SolidBrush(color))
            {
                // Centers the text vertically. Example: bounds 20 high and text 14 high give y =
                // 3, so the text is drawn 3 pixels below Bounds.Y. It starts flush at Bounds.X
                // with no padding.
                float y = (e.Bounds.Height - e.Graphics.MeasureString(txt, e.Font).Height) / 2;
                e.Graphics.DrawString(txt, e.Font, b, e.Bounds.X, e.Bounds.Y + y);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// マウスが重なっている間、ボタンの背景画像を切り替える（離れると今の画像に戻す）<para></para>
        /// </summary>
        /// <param name="btn">ボタン</param>
        /// <param name="hover">マウスが重なっているときの画像</param>
        protected static void SetHoverImage(Button btn, Image hover)
        {
            // The image is captured at call time, so set the normal image before calling this.
            // MouseLeave later restores that captured image and overwrites any change made in
            // between. Each call adds another pair of handlers.
            Image normal = btn.BackgroundImage;
            btn.MouseEnter += (sender, e) => btn.BackgroundImage = hover;
            btn.MouseLeave += (sender, e) => btn.BackgroundImage = normal;
        }

        /// <summary>
        /// 明示的な Dispose メソッドの呼び出しまたは C# デストラクタの<para></para>
        /// 呼び出しによって、frmWinProcBase の Dispose メソッドを呼びます。<para></para>
        /// </summary>
        /// <param name="disposing">マネージ リソースとアンマネージ リソースの両方を解放する場合は true、マネージ リソースのみを解放する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // A second Dispose returns here without touching components or base.
            if (this.IsDisposedBase)
            {
                return;
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The flag is set only after base.Dispose returns, so an exception there leaves the
            // form open to a later retry.
            base.Dispose(disposing);
            // ここからこのクラスで使用するリソースが解放される
            this.IsDisposedBase = true;
        }

        #endregion Method

        #region Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を<para></para>
        /// コード エディターで変更しないでください。<para></para>
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWinProcBase));
            this.SuspendLayout();
            // 
            // frmWinProcBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(230, 57);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frmWinProcBase";
            this.Text = "frmWinProcBase";
            this.ResumeLayout(false);
        }

        #endregion Designer generated code
    }

    /// <summary>
    ///ExportMsg
    /// </summary>
    public class ExportMsg
    {
        /// <summary>
        ///ExportMsg>
        /// </summary>
        public int Ch;

        /// <summary>
        ///ExportMsg>
        /// </summary>
        public bool Check;
    }

    /// <summary>
    ///ErrorMsg>
    /// </summary>
    public class ErrorMsg
    {
        /// <summary>
        ///ErrorMsg>
        /// </summary>
        public string Type;

        /// <summary>
        ///ErrorMsg>
        /// </summary>
        public string Msg;
    }
}
