/*
 * Edits a table of mail entries. On load, every TAB_MAIL record read through CDbTable_Mail is
 * listed in a read-only grid, one row per mail number. Selecting a row copies its cells into the
 * name, subject, body and notice-time inputs. The OK and delete buttons then build TAB_MAIL
 * entries from the selected rows' numbers plus those inputs, write them through WriteMailTbl and
 * refresh the grid. Delete clears the inputs first and then uses the same write path. The
 * EditedValue flag is raised by any input change and cleared after a selection or a successful
 * write; it decides whether closing asks for confirmation.
 */
using ARS_900PC.Base;
using Common.Controls;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ARS_900PC
{
    /// <summary>
    /// A fixed-size dialog whose behaviour is driven entirely by the events wired in
    /// InitializeComponent: Load, FormClosing, the grid's SelectionChanged, the button clicks and
    /// the input change events.
    /// </summary>
    public class frmSetMailContent : frmWinProcBase
    {
        #region ↓↓↓ ====== Private Fields ====== ↓↓↓
        /// <summary>
        /// Dirty flag for the inputs. Setting any input's text, even from code, raises it through
        /// Controls_ValueChanged. Code that fills the inputs must therefore clear it afterwards, as
        /// the selection handler and both successful-write paths do.
        /// </summary>
        bool EditedValue;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnMessageContent;
        private System.Windows.Forms.Button btnMainContent;
        private System.Windows.Forms.GroupBox gbxMail;
        private System.Windows.Forms.Label lblMailName;
        private System.Windows.Forms.Label lblMailContent;
        private System.Windows.Forms.Label lblSubject;
        /// <summary>
        /// Read-only with full-row selection. Each row's mail number cell is the only link between
        /// the row and its TAB_MAIL entry.
        /// </summary>
        private Common.Controls.CDataGridView dgvMailContent;
        private Common.Controls.CTextBox tbxMailName;
        private Common.Controls.CTextBox tbxSubject;
        private Common.Controls.CTextBox tbxMailContent;
        private System.Windows.Forms.Label lblNoticeTime;
        private Common.Controls.UCRadioCheckBox rbxNoticeTime;
        private System.Windows.Forms.Button btnReadSentence;
        /// <summary>
        /// Its Name is the cell key in every lookup. The number written back to the table is parsed
        /// from this cell's text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMailNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMailName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMailContent;
        /// <summary>
        /// Holds the on/off text from ProgramBase.ConvertOnOffStr rather than the number.
        /// DispListSelectItem turns it back into 0 or 1 by comparing it with the circle mark.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNoticeTime;
        #endregion ↑↑↑ ====== Private Fields ====== ↑↑↑

        #region ↓↓↓ ====== プロパティ ====== ↓↓↓
        /// <summary>
        /// Guards Dispose so its body, including base.Dispose, runs only on the first call.
        /// </summary>
        private bool IsDisposedValue { get; set; } = false;

        #endregion ↑↑↑ ====== プロパティ ====== ↑↑↑

        #region ↓↓↓ ====== Constructer ====== ↓↓↓

        public frmSetMailContent()
        {
            this.InitializeComponent();

            // Set after InitializeComponent because the designer sets each MaxLength to 0. These
            // values (20, 30 and 510) are also the limits BtnSetting_Click passes to LengthCheck,
            // so changing one changes both the control's limit and the save check.
            this.tbxMailName.MaxLength = 20;
            this.tbxSubject.MaxLength = 30;
            this.tbxMailContent.MaxLength = 510;
        } // frmSetMailContent()

        #endregion ↑↑↑ ====== Constructer ====== ↑↑↑

        #region ↓↓↓ ====== イベントメソッド ====== ↓↓↓

        /// <summary>
        /// 画面表示時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSetMailContent_Load(object sender, EventArgs e)
        {
            Common.Database.CDbTable_Mail CDbTableMail = new Common.Database.CDbTable_Mail();
            System.Collections.Generic.List<Common.Database.Entities.TAB_MAIL> MailTbl = new System.Collections.Generic.List<Common.Database.Entities.TAB_MAIL>();
            
            // The inputs are cleared before the read, so they start empty even when the read
            // fails. When rows are added, the grid's selection refills them through
            // DgvMailContent_SelectionChanged.
            this.DispClear();

            // ReadMailTbl fills MailTbl through the ref argument and reports success. A read
            // failure shows the table read error; a failure while filling the grid shows the list
            // display error instead.
            if (CDbTableMail.ReadMailTbl(ref MailTbl))
            {
                if (!DispMailList(MailTbl))
                {
                    Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.ListDispErr, Common.Logic.CMessageDlg.MsgSubCode.LOAD);
                    return;
                }
            }
            else
            {
                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SetReadErr, Common.Logic.CMessageDlg.MsgSubCode.MAIL_TBL);
            }
        } // FrmSetMailContent_Load()


        /// <summary>
        /// メッセージ内容ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnMessageContent_Click(object sender, EventArgs e)
        {
            // The next screen is recorded before Close, so it stays set even if FormClosing
            // cancels the close because of unsaved edits.
            Common.LocalData.NextChangeScreen = ScreenName.SoundAppContect;
            Close();
        } // BtnMessageContent_Click()


        /// <summary>
        /// グリッドビュー　行選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvMailContent_SelectionChanged(object sender, EventArgs e)
        {
            this.DispListSelectItem();

            // Cleared after the inputs are filled, because filling them fires the change handlers
            // that set the flag. Without this, every selection would count as an unsaved edit.
            EditedValue = false;
        } // DgvMailContent_SelectionChanged()


        /// <summary>
        /// 読み上げ文章呼出し追加ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadSentence_Click(object sender, EventArgs e)
        {
            // An exception from the dialog is only logged, in the
            // Namespace->Class->Method():message form used throughout this form. The user sees no
            // message.
            try
            {
                // 選択ダイアログ画面へ
                using (frmDlgSentenceSelect winForm = new frmDlgSentenceSelect(frmDlgSentenceSelect.ViewMode.SoundApp))
                {
                    winForm.ShowDialog(this);
                    if (winForm.DialogResult == DialogResult.OK)
                    {
                        // Replaces the whole body rather than appending to it. The TextChanged
                        // that follows marks the form as edited.
                        tbxMailContent.Text = winForm.SelectedSentenceText;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        } // btnReadSentence_Click()


        /// <summary>
        /// 設定ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSetting_Click(object sender, EventArgs e)
        {
            bool UpdateResult = false;

            string StrChackResult = string.Empty;
            
            Common.Database.CDbTable_Mail CdbTableMail = new Common.Database.CDbTable_Mail();
            System.Collections.Generic.List<Common.Database.Entities.TAB_MAIL> MailTbl = new System.Collections.Generic.List<Common.Database.Entities.TAB_MAIL>();

            // 必須チェック
            if (string.IsNullOrEmpty(this.tbxMailName.Text))
            {
                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.NoMailName, Common.Logic.CMessageDlg.MsgSubCode.NONE);
                return;
            }

            if (string.IsNullOrEmpty(this.tbxSubject.Text))
            {
                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.NoMailTitle, Common.Logic.CMessageDlg.MsgSubCode.NONE);
                return;
            }

            // バイト数チェック
            if (!Common.Logic.Function.LengthCheck(lblMailName.Text, this.tbxMailName.Text, this.tbxMailName.MaxLength, ref StrChackResult))
            {
                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.MstStrErr, Common.Logic.CMessageDlg.MsgSubCode.NONE, StrChackResult, lblMailName.Text);
                return;
            }

            if (!Common.Logic.Function.LengthCheck(lblSubject.Text, this.tbxSubject.Text, this.tbxSubject.MaxLength, ref StrChackResult))
            {
                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.MstStrErr, Common.Logic.CMessageDlg.MsgSubCode.NONE, StrChackResult, lblSubject.Text);
                return;
            }

            if (!Common.Logic.Function.LengthCheck(lblMailContent.Text, this.tbxMailContent.Text, this.tbxMailContent.MaxLength, ref StrChackResult))
            {
                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.MstStrErr, Common.Logic.CMessageDlg.MsgSubCode.NONE, StrChackResult, lblMailContent.Text);
                return;
            }

            // BtnEnableChange enables this button only for zero or one selected row. So MailTbl
            // gets one entry numbered from the selected row, or stays empty when nothing is
            // selected.
            this.UpdateMailDataList(ref MailTbl);

            // 更新
            if (CdbTableMail.WriteMailTbl(MailTbl, ref UpdateResult))
            {
                // Cleared only on success. After a failed write the flag stays set, so closing
                // still asks before the edits are dropped.
                this.EditedValue = false;

                this.UpdateListSelectItem(MailTbl, UpdateResult);

                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.RegSuccess, Common.Logic.CMessageDlg.MsgSubCode.MAIL_TBL);
            }
            else
            {
                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SetWriteErr, Common.Logic.CMessageDlg.MsgSubCode.MAIL_TBL, CdbTableMail.ErrorMessage);
            }
        } // BtnSetting_Click()


        /// <summary>
        /// 削除ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            // Only an explicit No stops here; any other dialog result goes on to the delete.
            if (Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.DeleteCheck, Common.Logic.CMessageDlg.MsgSubCode.NONE) == DialogResult.No)
            {
                return;
            }

            bool UpdateResult = false;

            Common.Database.CDbTable_Mail CDbTableMail = new Common.Database.CDbTable_Mail();
            System.Collections.Generic.List<Common.Database.Entities.TAB_MAIL> MailTbl = new System.Collections.Generic.List<Common.Database.Entities.TAB_MAIL>();

            // 画面初期化
            this.DispClear();

            // 更新
            this.UpdateMailDataList(ref MailTbl);

            if (CDbTableMail.WriteMailTbl(MailTbl, ref UpdateResult))
            {
                // On failure the inputs stay cleared and the flag stays set, because DispClear's
                // text changes raised it. Closing therefore still asks.
                this.EditedValue = false;

                this.UpdateListSelectItem(MailTbl, UpdateResult);

                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.DeleteSuccess, Common.Logic.CMessageDlg.MsgSubCode.MAIL_TBL);
            }
            else
            {
                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.DeleteErr, Common.Logic.CMessageDlg.MsgSubCode.MAIL_TBL, CDbTableMail.ErrorMessage);
            }
        } // BtnClear_Click()


        /// <summary>
        /// 閉じるボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        } // BtnClose_Click()


        /// <summary>
        /// フォームクローズ前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSetMailContent_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when EditedValue is set. Answering No keeps the form open. Any other
            // answer lets it close, and unsaved input is lost.
            if (this.EditedValue)
            {
                // 変更確認メッセージ
                if (Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SetDestConf, Common.Logic.CMessageDlg.MsgSubCode.MAIL_TBL) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        } // FrmSetMailContent_FormClosing()


        /// <summary>
        /// 入力変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Controls_ValueChanged(object sender, EventArgs e)
        {
            // 編集が発生したら
            System.Console.WriteLine("{0} : {1}", sender.GetType(), EditedValue);
            // Wired to the TextChanged of the three text boxes and the ValueChanged of
            // rbxNoticeTime, so changes made from code count too. The console line prints the
            // sender type and the flag's value before it is set.
            this.EditedValue = true;
        } // Controls_ValueChanged()

        #endregion ↑↑↑ ====== イベントメソッド ====== ↑↑↑


        #region ↓↓↓ ====== 定義メソッド ====== ↓↓↓
        /// <summary>
        /// 入力欄初期化
        /// </summary>
        private void DispClear()
        {
            // Only the inputs are reset. The grid, its selection and gbxMail's caption with the
            // last mail number are left as they are.
            this.tbxMailName.Text = string.Empty;
            this.tbxSubject.Text = string.Empty;
            this.tbxMailContent.Text = string.Empty;
            this.rbxNoticeTime.Checked = false;
        } // DispClear()


        /// <summary>
        /// データグリッドビューに一覧表示
        /// </summary>
        /// <returns>true:一覧表示、false:一覧表示失敗</returns>
        private bool DispMailList(System.Collections.Generic.List<Common.Database.Entities.TAB_MAIL> mailTbl)
        {
            bool Result = true;

            try
            {
                // Sorted by MailNum. UpdateListSelectItem finds each row's entry by the number in
                // its mail number cell, so gaps in the numbers do not matter.
                foreach (var t in mailTbl.OrderBy(x => x.MailNum))
                {
                    // Rows.Add appends and never clears existing rows. The cells are filled before the
                    // row is added, because adding the first row selects it and the selection
                    // handler reads its cells.
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(this.dgvMailContent, t.MailNum, t.MailName, t.Subject, t.MailContent, ProgramBase.ConvertOnOffStr(t.NoticeTime));
                    this.dgvMailContent.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop. Rows added before it stay in the grid, and false is
                // returned to the caller.
                Result = false;
                Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }

            return Result;
        } // DispMailList()


        /// <summary>
        /// 選択行と入力欄の内容をメールデータのリストに格納する
        /// </summary>
        /// <param name="mailTbl">格納先のリスト</param>
        private void UpdateMailDataList(ref System.Collections.Generic.List<Common.Database.Entities.TAB_MAIL> mailTbl)
        {
            // Appends one entry per selected row to whatever mailTbl already holds. Each entry
            // takes its number from the row's mail number cell and everything else from the same
            // inputs, so all selected rows get identical content. Each mail number cell must hold
            // a value, since ToString is called on it directly. An exception here is not caught in
            // this method and reaches the click handler.
            foreach (DataGridViewRow row in dgvMailContent.SelectedRows)
            {
                mailTbl.Add(new Common.Database.Entities.TAB_MAIL());

                mailTbl[mailTbl.Count - 1].MailNum = Common.Logic.Function.ToInt(row.Cells[clmMailNum.Name].Value.ToString(), 1);
                mailTbl[mailTbl.Count - 1].MailName = this.tbxMailName.Text;
                mailTbl[mailTbl.Count - 1].Subject = this.tbxSubject.Text;
                mailTbl[mailTbl.Count - 1].MailContent = this.tbxMailContent.Text;
                mailTbl[mailTbl.Count - 1].NoticeTime = this.rbxNoticeTime.Checked ? 1 : 0;
            }
        } // UpdateMailDataList()


        /// <summary>
        /// メールデータで変更された値で、グリッドビューを更新する
        /// </summary>
        /// <returns>一覧表示登録できたらTrue、できなかったらFalse</returns>
        private bool UpdateListSelectItem(System.Collections.Generic.List<Common.Database.Entities.TAB_MAIL> mailTbl, bool update)
        {
            bool Result = true;

            try
            {
                // When update is true, the selected rows are patched in place from mailTbl. When
                // it is false, mailTbl goes to DispMailList, which adds its entries as grid rows.
                if (update)
                {
                    // The sort is on the cell text, so "9" comes before "10". The order does not
                    // change the outcome, because each row is matched to its entry on its own.
                    foreach (DataGridViewRow row in dgvMailContent.SelectedRows.Cast<DataGridViewRow>().OrderByDescending(x => x.Cells[clmMailNum.Name].Value.ToString()))
                    {
                        // Each row takes the entry whose MailNum equals the number in its mail
                        // number cell, read the same way as in UpdateMailDataList. A row with no
                        // match gets 0, null, or the off text from FirstOrDefault.
                        int RowMailNum = Common.Logic.Function.ToInt(row.Cells[clmMailNum.Name].Value.ToString(), 1);
                        row.Cells[clmMailNum.Name].Value = mailTbl.Where(x => x.MailNum == RowMailNum).Select(x => x.MailNum).FirstOrDefault();
                        row.Cells[clmMailName.Name].Value = mailTbl.Where(x => x.MailNum == RowMailNum).Select(x => x.MailName).FirstOrDefault();
                        row.Cells[clmSubject.Name].Value = mailTbl.Where(x => x.MailNum == RowMailNum).Select(x => x.Subject).FirstOrDefault();
                        row.Cells[clmMailContent.Name].Value = mailTbl.Where(x => x.MailNum == RowMailNum).Select(x => x.MailContent).FirstOrDefault();
                        row.Cells[clmNoticeTime.Name].Value = ProgramBase.ConvertOnOffStr(mailTbl.Where(x => x.MailNum == RowMailNum).Select(x => x.NoticeTime).FirstOrDefault());
                    }
                }
                else
                {
                    Result = this.DispMailList(mailTbl);
                }
            }
            catch (Exception ex)
            {
                // Any exception while patching is logged and returns false. Rows patched before it
                // keep their new values.
                Result = false;
                Common.Base.CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }

            return Result;
        } // UpdateListSelectItem()


        /// <summary>
        /// 選択行のメール情報をフォームに表示する
        /// </summary>
        private void DispListSelectItem()
        {
            // With several rows selected, each pass overwrites the inputs, so they end up showing
            // the last row in SelectedRows order. With none selected, the inputs keep their
            // previous values and only the buttons change.
            foreach (DataGridViewRow row in dgvMailContent.SelectedRows)
            {
                this.gbxMail.Text = string.Format("メール番号：{0}", Common.Logic.Function.ToInt(row.Cells[clmMailNum.Name].Value.ToString(), 1));
                this.tbxMailName.Text = row.Cells[clmMailName.Name].Value.ToString();
                this.tbxSubject.Text = row.Cells[clmSubject.Name].Value.ToString();
                this.tbxMailContent.Text = row.Cells[clmMailContent.Name].Value.ToString();
                // Only the exact circle mark counts as on. Any other text, including a null cell,
                // gives 0.
                this.rbxNoticeTime.SelectedValue = ((string)row.Cells[clmNoticeTime.Name].Value == "○") ? 1 : 0;
            }

            // Runs after every selection change, including a change to no selection, so the
            // buttons always match the current selection count.
            this.BtnEnableChange();
        } // DispListSelectItem()


        /// <summary>
        /// ボタンの有効状態を変更する
        /// </summary>
        private void BtnEnableChange()
        {
            // Several rows selected: delete only, which keeps OK from writing one set of inputs to
            // several numbers. No row: OK only. Exactly one row: both buttons.
            if (dgvMailContent.SelectedRows.Count > 1)
            {
                btnDelete.Enabled = true;
                btnSetting.Enabled = false;
            }
            else if (dgvMailContent.SelectedRows.Count == 0)
            {
                btnDelete.Enabled = false;
                btnSetting.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = true;
                btnSetting.Enabled = true;
            }
        } // BtnEnableChange()
        #endregion ↑↑↑ ====== 定義メソッド ====== ↑↑↑

        #region ↓↓↓ ====== IDisposable Support ====== ↓↓↓

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true. base.Dispose runs in both cases,
            // and the flag set afterwards makes any later call do nothing.
            if (!IsDisposedValue)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);

                IsDisposedValue = true;
            }
        } // Dispose()

        #endregion ↑↑↑ ====== IDisposable Support ====== ↑↑↑

        #region ↓↓↓ ====== コンポーネント デザイナーで生成されたコード ====== ↓↓↓
        /// <summary>
        /// 必要なメソッドです。
        /// このメソッドの内容はコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetMailContent));
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnMessageContent = new System.Windows.Forms.Button();
            this.btnMainContent = new System.Windows.Forms.Button();
            this.gbxMail = new System.Windows.Forms.GroupBox();
            this.btnReadSentence = new System.Windows.Forms.Button();
            this.lblNoticeTime = new System.Windows.Forms.Label();
            this.rbxNoticeTime = new Common.Controls.UCRadioCheckBox();
            this.tbxMailContent = new Common.Controls.CTextBox();
            this.tbxSubject = new Common.Controls.CTextBox();
            this.tbxMailName = new Common.Controls.CTextBox();
            this.lblMailName = new System.Windows.Forms.Label();
            this.lblMailContent = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.dgvMailContent = new Common.Controls.CDataGridView();
            this.clmMailNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMailName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMailContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNoticeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbxMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailContent)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.White;
            this.btnSetting.Location = new System.Drawing.Point(663, 590);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(100, 46);
            this.btnSetting.TabIndex = 2;
            this.btnSetting.Text = "OK";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.BtnSetting_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(769, 590);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 46);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(875, 590);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 46);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnMessageContent
            // 
            this.btnMessageContent.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnMessageContent.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnMessageContent.ForeColor = System.Drawing.SystemColors.Control;
            this.btnMessageContent.Location = new System.Drawing.Point(100, 0);
            this.btnMessageContent.Name = "btnMessageContent";
            this.btnMessageContent.Size = new System.Drawing.Size(131, 47);
            this.btnMessageContent.TabIndex = 5;
            this.btnMessageContent.Text = "メッセージ内容";
            this.btnMessageContent.UseVisualStyleBackColor = false;
            this.btnMessageContent.Visible = false;
            this.btnMessageContent.Click += new System.EventHandler(this.BtnMessageContent_Click);
            // 
            // btnMainContent
            // 
            this.btnMainContent.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnMainContent.Enabled = false;
            this.btnMainContent.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.btnMainContent.ForeColor = System.Drawing.SystemColors.Control;
            this.btnMainContent.Location = new System.Drawing.Point(230, 0);
            this.btnMainContent.Name = "btnMainContent";
            this.btnMainContent.Size = new System.Drawing.Size(131, 47);
            this.btnMainContent.TabIndex = 6;
            this.btnMainContent.Text = "メール内容";
            this.btnMainContent.UseVisualStyleBackColor = false;
            this.btnMainContent.Visible = false;
            // 
            // gbxMail
            // 
            this.gbxMail.Controls.Add(this.btnReadSentence);
            this.gbxMail.Controls.Add(this.lblNoticeTime);
            this.gbxMail.Controls.Add(this.rbxNoticeTime);
            this.gbxMail.Controls.Add(this.tbxMailContent);
            this.gbxMail.Controls.Add(this.tbxSubject);
            this.gbxMail.Controls.Add(this.tbxMailName);
            this.gbxMail.Controls.Add(this.lblMailName);
            this.gbxMail.Controls.Add(this.lblMailContent);
            this.gbxMail.Controls.Add(this.lblSubject);
            this.gbxMail.Location = new System.Drawing.Point(35, 304);
            this.gbxMail.Name = "gbxMail";
            this.gbxMail.Size = new System.Drawing.Size(940, 280);
            this.gbxMail.TabIndex = 1;
            this.gbxMail.TabStop = false;
            this.gbxMail.Text = "メール番号：";
            // 
            // btnReadSentence
            // 
            this.btnReadSentence.BackColor = System.Drawing.SystemColors.Control;
            this.btnReadSentence.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnReadSentence.Location = new System.Drawing.Point(771, 219);
            this.btnReadSentence.Name = "btnReadSentence";
            this.btnReadSentence.Size = new System.Drawing.Size(132, 45);
            this.btnReadSentence.TabIndex = 8;
            this.btnReadSentence.Text = "音声合成から呼出し";
            this.btnReadSentence.UseVisualStyleBackColor = false;
            this.btnReadSentence.Click += new System.EventHandler(this.btnReadSentence_Click);
            // 
            // lblNoticeTime
            // 
            this.lblNoticeTime.AutoSize = true;
            this.lblNoticeTime.Location = new System.Drawing.Point(31, 221);
            this.lblNoticeTime.Name = "lblNoticeTime";
            this.lblNoticeTime.Size = new System.Drawing.Size(53, 12);
            this.lblNoticeTime.TabIndex = 6;
            this.lblNoticeTime.Text = "通知時刻";
            // 
            // rbxNoticeTime
            // 
            this.rbxNoticeTime.CheckedText = "付加する";
            this.rbxNoticeTime.DefaultValue = ((object)(0));
            this.rbxNoticeTime.Location = new System.Drawing.Point(116, 219);
            this.rbxNoticeTime.MaximumSize = new System.Drawing.Size(150, 16);
            this.rbxNoticeTime.MinimumSize = new System.Drawing.Size(150, 16);
            this.rbxNoticeTime.Name = "rbxNoticeTime";
            this.rbxNoticeTime.SelectedValue = ((object)(0));
            this.rbxNoticeTime.Size = new System.Drawing.Size(150, 16);
            this.rbxNoticeTime.TabIndex = 7;
            this.rbxNoticeTime.UncheckedText = "付加しない";
            this.rbxNoticeTime.ValueChanged += new System.EventHandler(this.Controls_ValueChanged);
            // 
            // tbxMailContent
            // 
            this.tbxMailContent.Location = new System.Drawing.Point(116, 74);
            this.tbxMailContent.MaxLength = 0;
            this.tbxMailContent.Multiline = true;
            this.tbxMailContent.Name = "tbxMailContent";
            this.tbxMailContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxMailContent.Size = new System.Drawing.Size(787, 139);
            this.tbxMailContent.TabIndex = 5;
            this.tbxMailContent.TextChanged += new System.EventHandler(this.Controls_ValueChanged);
            // 
            // tbxSubject
            // 
            this.tbxSubject.Location = new System.Drawing.Point(116, 48);
            this.tbxSubject.MaxLength = 0;
            this.tbxSubject.Name = "tbxSubject";
            this.tbxSubject.Size = new System.Drawing.Size(280, 19);
            this.tbxSubject.TabIndex = 3;
            this.tbxSubject.TextChanged += new System.EventHandler(this.Controls_ValueChanged);
            // 
            // tbxMailName
            // 
            this.tbxMailName.Location = new System.Drawing.Point(116, 23);
            this.tbxMailName.MaxLength = 0;
            this.tbxMailName.Name = "tbxMailName";
            this.tbxMailName.Size = new System.Drawing.Size(280, 19);
            this.tbxMailName.TabIndex = 1;
            this.tbxMailName.TextChanged += new System.EventHandler(this.Controls_ValueChanged);
            // 
            // lblMailName
            // 
            this.lblMailName.AutoSize = true;
            this.lblMailName.Location = new System.Drawing.Point(31, 26);
            this.lblMailName.Name = "lblMailName";
            this.lblMailName.Size = new System.Drawing.Size(45, 12);
            this.lblMailName.TabIndex = 0;
            this.lblMailName.Text = "メール名";
            // 
            // lblMailContent
            // 
            this.lblMailContent.AutoSize = true;
            this.lblMailContent.Location = new System.Drawing.Point(31, 74);
            this.lblMailContent.Name = "lblMailContent";
            this.lblMailContent.Size = new System.Drawing.Size(57, 12);
            this.lblMailContent.TabIndex = 4;
            this.lblMailContent.Text = "メール本文";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(31, 52);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(40, 12);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.Text = "タイトル";
            // 
            // dgvMailContent
            // 
            this.dgvMailContent.AllowUserToAddRows = false;
            this.dgvMailContent.AllowUserToDeleteRows = false;
            this.dgvMailContent.AllowUserToResizeColumns = false;
            this.dgvMailContent.AllowUserToResizeRows = false;
            this.dgvMailContent.AlwaysShowVerticalScrollbar = true;
            this.dgvMailContent.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvMailContent.ColumnHeadersHeight = 36;
            this.dgvMailContent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMailContent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmMailNum,
            this.clmMailName,
            this.clmSubject,
            this.clmMailContent,
            this.clmNoticeTime});
            this.dgvMailContent.EnterTab = false;
            this.dgvMailContent.Location = new System.Drawing.Point(35, 21);
            this.dgvMailContent.Name = "dgvMailContent";
            this.dgvMailContent.ReadOnly = true;
            this.dgvMailContent.RowHeadersVisible = false;
            this.dgvMailContent.RowTemplate.Height = 21;
            this.dgvMailContent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMailContent.Size = new System.Drawing.Size(940, 266);
            this.dgvMailContent.TabIndex = 0;
            this.dgvMailContent.SelectionChanged += new System.EventHandler(this.DgvMailContent_SelectionChanged);
            // 
            // clmMailNum
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmMailNum.DefaultCellStyle = dataGridViewCellStyle1;
            this.clmMailNum.HeaderText = "   メール番号";
            this.clmMailNum.Name = "clmMailNum";
            this.clmMailNum.ReadOnly = true;
            this.clmMailNum.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmMailNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmMailNum.Width = 90;
            // 
            // clmMailName
            // 
            this.clmMailName.HeaderText = "メール名";
            this.clmMailName.Name = "clmMailName";
            this.clmMailName.ReadOnly = true;
            this.clmMailName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmMailName.Width = 150;
            // 
            // clmSubject
            // 
            this.clmSubject.HeaderText = "タイトル";
            this.clmSubject.Name = "clmSubject";
            this.clmSubject.ReadOnly = true;
            this.clmSubject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmSubject.Width = 150;
            // 
            // clmMailContent
            // 
            this.clmMailContent.HeaderText = "メール本文";
            this.clmMailContent.Name = "clmMailContent";
            this.clmMailContent.ReadOnly = true;
            this.clmMailContent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmMailContent.Width = 450;
            // 
            // clmNoticeTime
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmNoticeTime.DefaultCellStyle = dataGridViewCellStyle2;
            this.clmNoticeTime.HeaderText = "通知時刻";
            this.clmNoticeTime.Name = "clmNoticeTime";
            this.clmNoticeTime.ReadOnly = true;
            this.clmNoticeTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmNoticeTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmNoticeTime.Width = 80;
            // 
            // frmSetMailContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 648);
            this.Controls.Add(this.dgvMailContent);
            this.Controls.Add(this.gbxMail);
            this.Controls.Add(this.btnMessageContent);
            this.Controls.Add(this.btnMainContent);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 687);
            this.Name = "frmSetMailContent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "メール内容";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSetMailContent_FormClosing);
            this.Load += new System.EventHandler(this.FrmSetMailContent_Load);
            this.gbxMail.ResumeLayout(false);
            this.gbxMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailContent)).EndInit();
            this.ResumeLayout(false);

        } // InitializeComponent()
        #endregion ↑↑↑ ====== コンポーネント デザイナーで生成されたコード ====== ↑↑↑
    }
}
