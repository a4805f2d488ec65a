/*
 * Drives a wizard step where the user picks a stored channel message of type 2 from a grid, edits
 * its speech text with accent and pause tags, previews it through speech synthesis, and saves the
 * result as message 79's wave file and table row. The constructor builds the controls and the tag
 * and talker combos. Load then fills the grid and starts a background load of the voice library,
 * and the grid, edit box and Next button stay disabled until that load reports success.
 * ChannelSpeechText holds the tagged text as last loaded or saved, and comparing it with the
 * current tagged text decides whether leaving a channel or closing must ask before discarding
 * edits. LoadingFlag is raised around programmatic grid and combo changes so their handlers skip
 * work, and the form ends by setting Environment.ExitCode to 1 for Return, 2 after a successful
 * save or 4 for Cancel.
 */
using Common.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SoundApp
{
    /// <summary>
    /// 通知音ガイド付ワンタッチ音声文章作成フォーム
    /// </summary>
    public class frmWizardVoiceCreate : Form
    {

        #region フィールド
        /// <summary>通知情報管理クラス</summary>
        private SoundApp.SoundLogic.CChannelLogic ChLogic = null;
        /// <summary>チャンネルリストの選択前の行</summary>
        private int SaveSelectedRowIndex;

        /// <summary>チャンネル情報が選択されています</summary>
        protected int SelectedMessageNum = 79;

        /// <summary>初期読み込み中です</summary>
        public bool LoadingFlag = false;
        /// <summary>初期化が完了しました</summary>
        public bool InitComplete = false;

        /// <summary>音声ライブラリ使用可</summary>
        private bool VoiceCreateLibrary;

        /// <summary>
        /// 生成フォーマットフラグ
        /// </summary>
        SoundApp.SoundLogic.CWaveHeader.FormatFlag FormatFlag = SoundApp.SoundLogic.CWaveHeader.FormatFlag.MU_LAW8;

        /// <summary>
        /// 読み込み処理用バックグラウンドワーカ
        /// </summary>
        private BackgroundWorker bgwReadVCLibrary = new BackgroundWorker();

        /// <summary>ポーズ時間小表示</summary>
        private ToolTip tipPause = new ToolTip();

        /// <summary>BGWで作成用に使用したコントロールの次のコントロール</summary>
        private Control SetActiveControl { set; get; }
        
        /// <summary>文章作成ロジック</summary>
        private SoundLogic.CVoiceCreateLogic VCLogic = new SoundLogic.CVoiceCreateLogic();

        /// <summary>チャンネル文章（表示用）</summary>
        private string ChannelSpeechText = string.Empty;

        /// <summary>
        /// 読み上げに使用した話者ID
        /// </summary>
        SoundApp.SoundLogic.CWaveHeader.Talker TalkerID = SoundApp.SoundLogic.CWaveHeader.Talker.Akira;

        #endregion フィールド


        #region コントロール
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Lists the type-2 channel messages in MessageNum order; the hidden colMessageNum column
        /// carries the message number that selection handling and the cell painter read back from a
        /// row.
        /// </summary>
        protected Common.Controls.CDataGridView dgvChannel;
        private System.Windows.Forms.GroupBox gpVoiceCreateEdit;
        /// <summary>
        /// Speech text editor whose SpeechText, CursorIndex and SelectionLength give the character
        /// positions that the accent and pause tags in VCLogic.VtmlTagList are keyed to; its input,
        /// copy and paste events are handled below so those tags keep following the text.
        /// </summary>
        private SoundApp.Controls.CTextBoxForHoyaCmp tbhSpeechText;
        private System.Windows.Forms.ComboBox cboAccent;
        private System.Windows.Forms.ComboBox cboPause;
        private System.Windows.Forms.Label lblAccent;
        private System.Windows.Forms.Label lblPause;
        /// <summary>
        /// Preview player: before playing it raises PlayClick, where this form synthesizes the temp
        /// voice file and can clear e.Continue, and after playback it raises SoundStop, where the
        /// form deletes that file and unlocks editing.
        /// </summary>
        private SoundApp.Controls.CSoundPlayCmp spcVoiceCreate;
        private System.Windows.Forms.Panel pnlVoiceCreate;
        private System.Windows.Forms.GroupBox gbVoiceCreate;
        private System.Windows.Forms.Label lblComment1_2;
        private System.Windows.Forms.Label lblComment1_1;
        private System.Windows.Forms.Label lblComment2_2;
        private System.Windows.Forms.Label lblComment2_1;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Talker selector bound to a DataTable whose Talker column holds CWaveHeader.Talker
        /// values, so SelectedValue is cast straight to that enum in VoiceCreate and in the play
        /// handler.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTalker;
        private System.Windows.Forms.Label lblTalker;
        /// <summary>
        /// Hidden column holding MessageNum; dgvChannel_SelectionChanged and
        /// dgvChannel_CellPainting read it to map a grid row back to its message.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannelNum;
        /// <summary>
        /// Color swatch column: ShowMessageList stores a cell back color here, and
        /// dgvChannel_CellPainting repaints it from ChLogic.GetViewColor for the row's message.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colViewColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDefaultChannelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDispRecordLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHoyaFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWaveFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUseFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExistFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormat;
        /// <summary>
        /// Last of thirteen columns; ShowMessageList adds row values by position, so any change to
        /// the column order in AddRange must be mirrored in that object array.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpeechText;
        #endregion コントロール


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nextMail">メール通知時か</param>
        public frmWizardVoiceCreate(bool nextMail)
        {
            // InitializeComponent must run before InitializeComponent_VoiceCreate, which binds
            // combos and wires the worker to controls the designer code creates. Exceptions from
            // any step are only logged, so a partly built form can still be shown.
            try
            {
                InitializeComponent(); 
                InitializeComponent_VoiceCreate();

                // nextMail only changes the button caption and hint: true shows Next, false shows
                // Finish; btnNext_Click behaves the same either way.
                btnNext.Text = (nextMail == true) ? "次　へ" : "完　了";
                lblComment2_2.Text = (nextMail == true) ? 
                    "（文章の確認後は［次へ］）" : "（文章の確認後は［完了］）";

                // 通知情報初期化
                ChLogic = new SoundApp.SoundLogic.CChannelLogic();

                // ワンタッチ再生の初期化
                this.spcVoiceCreate.SetChLogic = this.ChLogic;

                // Rows alternate between the program's even-row and odd-row list colors.
                dgvChannel.RowsDefaultCellStyle.BackColor = Program.LISTVIEW_EVENROW_COLOR;
                dgvChannel.AlternatingRowsDefaultCellStyle.BackColor = Program.LISTVIEW_ODDROW_COLOR;

            }
            catch (Exception exc)
            {
                // Log line layout used by every handler here: namespace, class and method name,
                // then the exception message only.
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }
        #endregion コンストラクタ

        
        #region チャンネル情報編集処理
        /// <summary>
        /// 通知情報更新
        /// </summary>
        /// <param name="msgNum">通知番号</param>
        /// <returns>true:正常  false:エラー</returns>
        protected bool UpdateMessageTbl(int msgNum)
        {
            // Writes the in-memory channel row for msgNum to storage; on failure shows the
            // write-error dialog and returns false, which VoiceCreate passes on as its own status
            // so the form stays open.
            if (!ChLogic.WriteChannel(msgNum))
            {
                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SetWriteErr, 
                    Common.Logic.CMessageDlg.MsgSubCode.MSG_TBL);
                return false;
            }

            return true;
        }
        #endregion チャンネル情報編集処理


        #region リスト表示制御
        /// <summary>
        /// 通知情報表示
        /// </summary>
        /// <returns>true:正常 false:エラー</returns>
        protected bool GetMessageList()
        {
            // Reads the channel table into ChLogic.MesTbl and rebuilds the grid only on success. A
            // read failure shows ChLogic.ErrorMessage and returns false, and an exception is
            // logged and also gives false; Load then stops before the library load starts.
            try
            {
                if (ChLogic.ReadChannel())
                {
                    ShowMessageList();
                }
                else
                {
                    Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.ListDispErr,
                        Common.Logic.CMessageDlg.MsgSubCode.MSG_TBL, ChLogic.ErrorMessage);
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// 通知情報リスト表示
        /// </summary>
        protected void ShowMessageList()
        {
            try
            {
                //デザイナーで開けなくなるのでこの処理は必要
                if (this.DesignMode)
                {
                    return;
                }

                // LoadingFlag is held true while rows are cleared and re-added, because those
                // changes can raise SelectionChanged, whose handler would otherwise treat them as
                // user picks.
                LoadingFlag = true;
                this.dgvChannel.Rows.Clear();
                try
                {
                    //チャンネル種別2のみを番号順に表示する
                    foreach (Common.Database.Entities.TAB_MESSAGE msg in
                        (from x in ChLogic.MesTbl.Where(x => x.ChannelType == 2)
                         orderby x.MessageNum
                         select x))
                    {
                        // 行追加
                        this.dgvChannel.Rows.Add(new object[] {
                                            msg.MessageNum,                                 // Index
                                            msg.ChannelNum,                                 // チャンネル番号
                                            String.Empty,                                   // 表示色
                                            msg.ChannelName,					            // チャンネル名
                                            msg.DefaultChannelName,                         // 標準チャンネル名
                                            msg.RecordLength,		                        // 録音時間
                                            SoundLogic.CCommonLogic.GetSoundTimeStamp(      // 録音時間（表示用）
                                            msg.RecordLength,
                                            (SoundLogic.CWaveHeader.FormatFlag)msg.Format,
                                            SoundLogic.TimeStampSetting.Floor),
                                            SoundLogic.CCommonLogic.GetTalkerItem((SoundLogic.CWaveHeader.Talker)msg.HoyaFlag),   // 声フラグ（表示用）
                                            msg.WaveFile,                                   // 録音情報ファイル名
                                            msg.UseFlag,                                    // チャンネル使用フラグ
                                            msg.ExistFlag,                                  // 録音存在フラグ
                                            msg.Format,                                     // フォーマット
                                            msg.SpeechText,	                                // 文章
                        });

                        // The row just added is the last one, so its swatch cell takes the
                        // message's ViewColor as converted by IntToColor.
                        this.dgvChannel.Rows[this.dgvChannel.Rows.Count - 1].Cells[colViewColor.Index].Style.BackColor =
                            SoundLogic.CCommonLogic.IntToColor(msg.ViewColor);
                    }
                }
                catch (Exception exc)
                {
                    // A failure part way through leaves the rows added so far in place; the
                    // finally still lowers LoadingFlag so later selections are handled.
                    CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
                }
                finally
                {
                    LoadingFlag = false;
                }
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }
        #endregion リスト表示制御


        #region 画面制御
        /// <summary>
        /// 編集クリック中以外の有効コントロールを設定する
        /// </summary>
        /// <param name="enable">有効</param>
        private void SetControlActive(bool enable)
        {
            try
            {
                // The grid and edit group need both the caller's enable and a loaded voice
                // library; play and Next also need text containing something other than spaces and
                // line ends. Example: with the library loaded and the box holding only a blank
                // line, enable=true turns the grid on but leaves play and Next off.
                dgvChannel.Enabled = gpVoiceCreateEdit.Enabled = enable && this.VoiceCreateLibrary;
                spcVoiceCreate.PlayButtonEnable = this.btnNext.Enabled = enable
                    && string.IsNullOrEmpty(this.tbhSpeechText.SpeechText) == false                   // スピーチテキスト内容あり
                    && SoundApp.SoundLogic.CCommonLogic.IsOnlySpaceAndLineEnd(this.tbhSpeechText.SpeechText) == false   // スペースと改行以外が存在する
                    && this.VoiceCreateLibrary;
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }

        /// <summary>
        /// 文章可変時のチャンネル選択時の情報破棄選択時 True
        /// </summary>
        /// <returns></returns>
        private bool IsCancelEditTextDiscard()
        {
            try
            {
                // Returns true only when the tagged current text differs from ChannelSpeechText
                // and the user answers No to the discard prompt. Unchanged text, a Yes answer or
                // an exception all give false, so closing then proceeds. The text box is disabled
                // during the prompt and re-enabled in finally.
                bool cancel = false;

                // テキストボックス入力禁止
                tbhSpeechText.Enabled = false;

                // 文章に編集が入っていて、通知情報に変更がある場合
                //  ※ 文章に編集が入っているかは、文章にタグを加えてから比較する
                //  　（読み込んだ時のタグを保持していないため）
                if (!ChannelSpeechText.Equals(VCLogic.InsertTag(tbhSpeechText.SpeechText)))
                {
                    // メッセージダイアログ表示
                    if (Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.DiscardInputChanges, Common.Logic.CMessageDlg.MsgSubCode.NONE) == DialogResult.No)
                    {
                        cancel = true;
                    }
                }

                return cancel;
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
                return false;
            }
            finally
            {
                // テキストボックス入力許可
                tbhSpeechText.Enabled = true;
            }
        }
        #endregion 画面制御


        #region イベントハンドラ
        #region フォームイベント
        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSoundBase_Load(object sender, EventArgs e)
        {
            // Order matters here: the grid is filled first, then the talker combo is set from the
            // stored talker, then the library load starts in the background.
            // ChannelListSelectionChanged can only load a sentence after InitComplete is set. If
            // the list cannot be read the method returns early, so the library load never starts
            // and the edit controls stay disabled.
            try
            {
                //デザイナーで開けなくなるのでこの処理は必要
                if (this.DesignMode)
                {
                    return;
                }

                if (!GetMessageList())
                {
                    return;
                }

                // Clears the automatic first-row selection under LoadingFlag so no channel counts
                // as picked and SelectedMessageNum keeps 79.
                LoadingFlag = true;
                dgvChannel.ClearSelection();
                LoadingFlag = false;

                //通知の音声ガイドのselectedvalueを変更する
                if (cmbTalker.Items.Count > 0)
                {
                    // MesTbl[79] is the element at list index 79, not a lookup by MessageNum.
                    // Akira is the first row of the talker table, so selecting it may leave
                    // SelectedIndex unchanged and raise no event; the explicit handler call makes
                    // sure the choice is logged, while selecting Risa changes the index and raises
                    // the event itself.
                    switch (ChLogic.MesTbl[79].HoyaFlag)
                    {
                        case (int)SoundLogic.CWaveHeader.Talker.Risa:
                            cmbTalker.SelectedValue = SoundLogic.CWaveHeader.Talker.Risa;
                            break;
                        case (int)SoundLogic.CWaveHeader.Talker.Akira:
                            cmbTalker.SelectedValue = SoundLogic.CWaveHeader.Talker.Akira;
                            cmbTalker_SelectedIndexChanged(cmbTalker, new EventArgs());
                            break;

                        default:
                            // A stored talker value matching neither case falls back to the first
                            // row.
                            cmbTalker.SelectedIndex = 0;
                            cmbTalker_SelectedIndexChanged(cmbTalker, new EventArgs());
                            break;
                    }
                }

                // The library load runs on the worker thread; its completion handler enables the
                // grid, player and talker combo only when loading succeeded.
                bgwReadVCLibrary.RunWorkerAsync();

                // InitComplete must be set before this call, because ChannelListSelectionChanged
                // returns at once while it is false; with SelectedMessageNum still 79, this loads
                // message 79's saved sentence when that message has a nonzero HoyaFlag.
                InitComplete = true;
                bool cancel = false;
                ChannelListSelectionChanged(ref cancel);

            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }

        /// <summary>
        /// フォームクロージング
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSoundBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close, including the ones from the three buttons, first runs the discard
            // check, and a No answer cancels it. After a successful save ChannelSpeechText already
            // matches the tagged text, so no prompt appears. Otherwise the working record file is
            // deleted, and a delete failure is only logged.
            try
            {
                // 文章可変時の閉じる時の情報破棄処理
                if (IsCancelEditTextDiscard())
                {
                    e.Cancel = true;
                    return;
                }

                // 作業用WAVEファイル削除
                try
                {
                    if (File.Exists(SoundLogic.CDefines.TempRecordFile))
                    {
                        File.Delete(SoundLogic.CDefines.TempRecordFile);
                    }
                }
                catch (Exception exc)
                {
                    CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
                }
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }
        #endregion フォームイベント

        #region コントロールイベント

        #region 文章表示部
        /// <summary>
        /// Turns a grid selection into a channel switch: it keeps the previous message number,
        /// reads the new one from the hidden column and lets ChannelListSelectionChanged load it.
        /// If the user refuses to discard edits, the old number comes back and the old row is
        /// reselected under LoadingFlag so this handler does not run again. A previous number of 79
        /// means no row had been picked, so the selection is only cleared.
        /// </summary>
        protected void dgvChannel_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // 初期表示中は処理しない
                if (LoadingFlag)
                {
                    return;
                }

                if (((DataGridView)sender).Rows.Count == 0)
                {
                    return;
                }

                // The grid can end up with no selected row, for example after ClearSelection; the
                // last saved row is reselected so SelectedRows[0] below has a row.
                if (((DataGridView)sender).SelectedRows.Count == 0)
                {
                    ((DataGridView)sender).Rows[this.SaveSelectedRowIndex].Selected = true;
                }

                // 通知情報リストの選択変更処理
                int selectMessageNum = this.SelectedMessageNum;
                // Example: moving from message 3 to message 5 keeps 3 in selectMessageNum and puts
                // 5 here; if the user then declines to discard edits, SelectedMessageNum goes back
                // to 3.
                this.SelectedMessageNum = Common.Logic.Function.ToInt(dgvChannel.SelectedRows[0].Cells[colMessageNum.Index].Value);

                bool cancelFlag = false;
                ChannelListSelectionChanged(ref cancelFlag);

                // 変更中止
                if (cancelFlag)
                {
                    SelectedMessageNum = selectMessageNum;

                    this.LoadingFlag = true;
                    dgvChannel.ClearSelection();        // 選択行を解除し
                    if (selectMessageNum != 79)
                    {
                        ((DataGridView)sender).Rows[this.SaveSelectedRowIndex].Selected = true;  // 元の選択行に戻す
                    }
                    this.LoadingFlag = false;

                }

                // 保持行更新
                this.SaveSelectedRowIndex = dgvChannel.SelectedRows[0].Index;

                // Repaints the grid and lets pending window messages run, so the new selection is
                // drawn before the handler returns.
                this.dgvChannel.Refresh();

                Application.DoEvents();

            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }
        /// <summary>
        /// Paints only the background of data cells in the color column, taking the color from
        /// ChLogic.GetViewColor for the row's message rather than from the stored row. It then
        /// draws a right and a bottom grid line in ControlDark and sets Handled, so default
        /// painting, cell content included, is skipped. Header cells (RowIndex -1) and other
        /// columns paint normally.
        /// </summary>
        private void dgvChannel_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex == colViewColor.Index)
                {
                    if ((e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                    {
                        // The direct cast expects the hidden column to hold an int, as
                        // ShowMessageList adds MessageNum there.
                        int messageNum = (int)dgvChannel.Rows[e.RowIndex].Cells[colMessageNum.Index].Value;
                        dgvChannel.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = SoundLogic.CCommonLogic.IntToColor(ChLogic.GetViewColor(messageNum));
                        e.Paint(e.ClipBounds, DataGridViewPaintParts.Background);
                        Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                        Pen p = new Pen(SystemColors.ControlDark);
                        e.Graphics.DrawLine(p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                        e.Graphics.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }
        #endregion

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Process exit code 4 marks Cancel; the close still passes through FormClosing's
            // discard check.
            Environment.ExitCode = 4;
            this.Close();
        }

        /// <summary>
        /// 戻るボタンクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Process exit code 1 marks Return.
            Environment.ExitCode = 1;
            this.Close();
        }
        /// <summary>
        /// 次へボタンクリック
        /// 完了ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // status starts true and is replaced by VoiceCreate's result. The window is suspended
            // during synthesis and released in finally, together with the cursor that VoiceCreate
            // sets to wait. Only a true result sets exit code 2 and closes; on false the form
            // stays open.
            bool status = true;
            ARS_900PC.Base.ProgramBase.SuspendWindow(this, true);

            try
            {
                status = VoiceCreate();

            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                ARS_900PC.Base.ProgramBase.SuspendWindow(this, false);
            }
            if (status == true)
            {
                Environment.ExitCode = 2;
                this.Close();    // フォームクローズ
            }

        }
        #endregion コントロールイベント
        #endregion イベントハンドラ


        #region フォームデザイナー
        #region Dispose IDisposableパターン
        /// <summary>
        /// リソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // IsDisposedValue turns repeated Dispose calls into no-ops. Only a disposing call
            // releases the channel logic, worker, tooltip and voice logic, nulling each field
            // afterward, and the flag is set once base.Dispose has run.
            if (IsDisposedValue)
            {
                return;
            }

            if (disposing)
            {
                // マネージドリソースの破棄

                // 通知情報管理クラス
                this.ChLogic?.Dispose();
                this.ChLogic = null;
                // 読み込み処理用バックグラウンドワーカ(BackgroundWorker)
                this.bgwReadVCLibrary?.Dispose();
                this.bgwReadVCLibrary = null;
                // ポーズ時間小表示(ToolTip)
                this.tipPause?.Dispose();
                this.tipPause = null;
                // 文章作成ロジック
                this.VCLogic?.Dispose();
                this.VCLogic = null;

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            this.IsDisposedValue = true;
        }
        #endregion Dispose IDisposableパターン


        #region 独自項目
        #region フォーム初期化
        /// <summary>
        /// フォームのコンポーネントを初期化する
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWizardVoiceCreate));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gpVoiceCreateEdit = new System.Windows.Forms.GroupBox();
            this.cmbTalker = new System.Windows.Forms.ComboBox();
            this.lblTalker = new System.Windows.Forms.Label();
            this.tbhSpeechText = new SoundApp.Controls.CTextBoxForHoyaCmp();
            this.cboAccent = new System.Windows.Forms.ComboBox();
            this.cboPause = new System.Windows.Forms.ComboBox();
            this.lblAccent = new System.Windows.Forms.Label();
            this.lblPause = new System.Windows.Forms.Label();
            this.pnlVoiceCreate = new System.Windows.Forms.Panel();
            this.gbVoiceCreate = new System.Windows.Forms.GroupBox();
            this.spcVoiceCreate = new SoundApp.Controls.CSoundPlayCmp();
            this.dgvChannel = new Common.Controls.CDataGridView();
            this.lblComment1_2 = new System.Windows.Forms.Label();
            this.lblComment1_1 = new System.Windows.Forms.Label();
            this.lblComment2_2 = new System.Windows.Forms.Label();
            this.lblComment2_1 = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.colMessageNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannelNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colViewColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDefaultChannelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecordLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDispRecordLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHoyaFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWaveFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUseFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExistFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpeechText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpVoiceCreateEdit.SuspendLayout();
            this.pnlVoiceCreate.SuspendLayout();
            this.gbVoiceCreate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gpVoiceCreateEdit
            // 
            this.gpVoiceCreateEdit.Controls.Add(this.cmbTalker);
            this.gpVoiceCreateEdit.Controls.Add(this.lblTalker);
            this.gpVoiceCreateEdit.Controls.Add(this.tbhSpeechText);
            this.gpVoiceCreateEdit.Controls.Add(this.cboAccent);
            this.gpVoiceCreateEdit.Controls.Add(this.cboPause);
            this.gpVoiceCreateEdit.Controls.Add(this.lblAccent);
            this.gpVoiceCreateEdit.Controls.Add(this.lblPause);
            this.gpVoiceCreateEdit.Location = new System.Drawing.Point(6, 17);
            this.gpVoiceCreateEdit.Name = "gpVoiceCreateEdit";
            this.gpVoiceCreateEdit.Size = new System.Drawing.Size(353, 231);
            this.gpVoiceCreateEdit.TabIndex = 0;
            this.gpVoiceCreateEdit.TabStop = false;
            this.gpVoiceCreateEdit.Text = "文章編集";
            // 
            // cmbTalker
            // 
            this.cmbTalker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTalker.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbTalker.FormattingEnabled = true;
            this.cmbTalker.Location = new System.Drawing.Point(224, 40);
            this.cmbTalker.Name = "cmbTalker";
            this.cmbTalker.Size = new System.Drawing.Size(121, 21);
            this.cmbTalker.TabIndex = 5;
            // 
            // lblTalker
            // 
            this.lblTalker.AutoSize = true;
            this.lblTalker.Location = new System.Drawing.Point(222, 22);
            this.lblTalker.Name = "lblTalker";
            this.lblTalker.Size = new System.Drawing.Size(53, 12);
            this.lblTalker.TabIndex = 4;
            this.lblTalker.Text = "話者選択";
            // 
            // tbhSpeechText
            // 
            this.tbhSpeechText.CharNumByLine = 25;
            this.tbhSpeechText.CharSize = 12;
            this.tbhSpeechText.Draging = false;
            this.tbhSpeechText.EditEnable = true;
            this.tbhSpeechText.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbhSpeechText.LineNum = 100;
            this.tbhSpeechText.Location = new System.Drawing.Point(17, 66);
            this.tbhSpeechText.Margin = new System.Windows.Forms.Padding(0);
            this.tbhSpeechText.Name = "tbhSpeechText";
            this.tbhSpeechText.Size = new System.Drawing.Size(328, 158);
            this.tbhSpeechText.SpeechText = "";
            this.tbhSpeechText.TabIndex = 6;
            this.tbhSpeechText.SpeechTextInputEH += new System.EventHandler<SoundApp.Controls.TextInputEventArgs>(this.tbhSpeechText_SpeechTextInput);
            this.tbhSpeechText.SpeechTextCopyEH += new System.EventHandler<SoundApp.Controls.TextCopyEventArgs>(this.tbhSpeechText_SpeechTextCopy);
            this.tbhSpeechText.SpeechTextPasteEH += new System.EventHandler<SoundApp.Controls.TextPasteEventArgs>(this.tbhSpeechText_SpeechTextPaste);
            this.tbhSpeechText.SpeechPictureRightClick += new System.EventHandler<System.EventArgs>(this.tbhSpeechText_SpeechPictureRightClick);
            this.tbhSpeechText.SpeechTextSetCursor += new System.EventHandler<System.EventArgs>(this.tbhSpeechText_SpeechTextSetCursor);
            this.tbhSpeechText.SelectionChangedSpeechText += new System.EventHandler<System.EventArgs>(this.tbhSpeechText_SelectionChangedSpeechText);

            // 
            // cboAccent
            // 
            this.cboAccent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccent.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboAccent.FormattingEnabled = true;
            this.cboAccent.Location = new System.Drawing.Point(17, 40);
            this.cboAccent.Name = "cboAccent";
            this.cboAccent.Size = new System.Drawing.Size(73, 21);
            this.cboAccent.TabIndex = 1;
            this.cboAccent.SelectedIndexChanged += new System.EventHandler(this.cmbAccent_SelectedIndexChanged);
            // 
            // cboPause
            // 
            this.cboPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPause.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboPause.FormattingEnabled = true;
            this.cboPause.Location = new System.Drawing.Point(101, 40);
            this.cboPause.Name = "cboPause";
            this.cboPause.Size = new System.Drawing.Size(73, 21);
            this.cboPause.TabIndex = 3;
            this.cboPause.SelectedIndexChanged += new System.EventHandler(this.cmbPause_SelectedIndexChanged);
            // 
            // lblAccent
            // 
            this.lblAccent.AutoSize = true;
            this.lblAccent.Location = new System.Drawing.Point(14, 22);
            this.lblAccent.Name = "lblAccent";
            this.lblAccent.Size = new System.Drawing.Size(73, 12);
            this.lblAccent.TabIndex = 0;
            this.lblAccent.Text = "アクセント強弱";
            // 
            // lblPause
            // 
            this.lblPause.AutoSize = true;
            this.lblPause.Location = new System.Drawing.Point(99, 22);
            this.lblPause.Name = "lblPause";
            this.lblPause.Size = new System.Drawing.Size(59, 12);
            this.lblPause.TabIndex = 2;
            this.lblPause.Text = "ポーズ間隔";
            // 
            // pnlVoiceCreate
            // 
            this.pnlVoiceCreate.Controls.Add(this.gbVoiceCreate);
            this.pnlVoiceCreate.Location = new System.Drawing.Point(447, 43);
            this.pnlVoiceCreate.Name = "pnlVoiceCreate";
            this.pnlVoiceCreate.Size = new System.Drawing.Size(387, 367);
            this.pnlVoiceCreate.TabIndex = 6;
            // 
            // gbVoiceCreate
            // 
            this.gbVoiceCreate.Controls.Add(this.gpVoiceCreateEdit);
            this.gbVoiceCreate.Controls.Add(this.spcVoiceCreate);
            this.gbVoiceCreate.Location = new System.Drawing.Point(8, 18);
            this.gbVoiceCreate.Name = "gbVoiceCreate";
            this.gbVoiceCreate.Size = new System.Drawing.Size(366, 342);
            this.gbVoiceCreate.TabIndex = 0;
            this.gbVoiceCreate.TabStop = false;
            // 
            // spcVoiceCreate
            // 
            this.spcVoiceCreate.BitPerSample = SoundApp.SoundLogic.CWaveHeader.BitPerSample.B8;
            this.spcVoiceCreate.ChannelNum = SoundApp.SoundLogic.CWaveHeader.ChannelNum.MONORAL;
            this.spcVoiceCreate.DisabledImage = global::SoundApp.Properties.Resources.再生アイコン_無効時;
            this.spcVoiceCreate.EnabledImage = global::SoundApp.Properties.Resources.再生アイコン;
            this.spcVoiceCreate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.spcVoiceCreate.FormatId = SoundApp.SoundLogic.CWaveHeader.FormatId.MU_LAW;
            this.spcVoiceCreate.Freaquency = SoundApp.SoundLogic.CWaveHeader.Frequency.F8;
            this.spcVoiceCreate.Location = new System.Drawing.Point(10, 241);
            this.spcVoiceCreate.MessageChannel = 0;
            this.spcVoiceCreate.MinimumSize = new System.Drawing.Size(344, 96);
            this.spcVoiceCreate.Name = "spcVoiceCreate";
            this.spcVoiceCreate.PlayButtonEnable = true;
            this.spcVoiceCreate.PlayMode = SoundApp.Controls.CSoundPlayCmp.PlayTarget.SentenceVoince;
            this.spcVoiceCreate.PlayText = "確認再生";
            this.spcVoiceCreate.Size = new System.Drawing.Size(351, 96);
            this.spcVoiceCreate.StopImage = SoundApp.Properties.Resources.音声操作_停止;
            this.spcVoiceCreate.TabIndex = 1;
            this.spcVoiceCreate.PlayClick += new System.EventHandler<SoundApp.Controls.PlayEventArgs>(this.spcVoiceCreate_PlayClick);
            this.spcVoiceCreate.SoundStop += new System.EventHandler<System.EventArgs>(this.spcVoiceCreate_SoundStop);
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeColumns = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.AlwaysShowVerticalScrollbar = true;
            this.dgvChannel.BackgroundColor = System.Drawing.Color.White;
            this.dgvChannel.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChannel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvChannel.ColumnHeadersHeight = 32;
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMessageNum,
            this.colChannelNum,
            this.colViewColor,
            this.colChannelName,
            this.colDefaultChannelName,
            this.colRecordLength,
            this.colDispRecordLength,
            this.colHoyaFlag,
            this.colWaveFile,
            this.colUseFlag,
            this.colExistFlag,
            this.colFormat,
            this.colSpeechText});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvChannel.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvChannel.EnterTab = false;
            this.dgvChannel.Location = new System.Drawing.Point(24, 67);
            this.dgvChannel.MultiSelect = false;
            this.dgvChannel.Name = "dgvChannel";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.NullValue = null;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChannel.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.RowHeadersWidth = 25;
            dataGridViewCellStyle6.NullValue = null;
            this.dgvChannel.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvChannel.RowTemplate.Height = 21;
            this.dgvChannel.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannel.Size = new System.Drawing.Size(327, 454);
            this.dgvChannel.StandardTab = true;
            this.dgvChannel.TabIndex = 2;
            this.dgvChannel.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvChannel_CellPainting);
            this.dgvChannel.SelectionChanged += new System.EventHandler(this.dgvChannel_SelectionChanged);
            // 
            // lblComment1_2
            // 
            this.lblComment1_2.AutoSize = true;
            this.lblComment1_2.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComment1_2.Location = new System.Drawing.Point(36, 39);
            this.lblComment1_2.Name = "lblComment1_2";
            this.lblComment1_2.Size = new System.Drawing.Size(234, 24);
            this.lblComment1_2.TabIndex = 1;
            this.lblComment1_2.Text = "（新規に作成する場合は②へ）";
            // 
            // lblComment1_1
            // 
            this.lblComment1_1.AutoSize = true;
            this.lblComment1_1.Font = new System.Drawing.Font("メイリオ", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComment1_1.Location = new System.Drawing.Point(19, 11);
            this.lblComment1_1.Name = "lblComment1_1";
            this.lblComment1_1.Size = new System.Drawing.Size(193, 30);
            this.lblComment1_1.TabIndex = 0;
            this.lblComment1_1.Text = "①文章一覧から選択";
            // 
            // lblComment2_2
            // 
            this.lblComment2_2.AutoSize = true;
            this.lblComment2_2.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComment2_2.Location = new System.Drawing.Point(466, 39);
            this.lblComment2_2.Name = "lblComment2_2";
            this.lblComment2_2.Size = new System.Drawing.Size(218, 24);
            this.lblComment2_2.TabIndex = 5;
            this.lblComment2_2.Text = "（文章の確認後は［次へ］）";
            // 
            // lblComment2_1
            // 
            this.lblComment2_1.AutoSize = true;
            this.lblComment2_1.Font = new System.Drawing.Font("メイリオ", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComment2_1.Location = new System.Drawing.Point(449, 11);
            this.lblComment2_1.Name = "lblComment2_1";
            this.lblComment2_1.Size = new System.Drawing.Size(233, 30);
            this.lblComment2_1.TabIndex = 4;
            this.lblComment2_1.Text = "②通知内容の作成・編集";
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.SystemColors.Control;
            this.btnReturn.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnReturn.Location = new System.Drawing.Point(575, 466);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(116, 52);
            this.btnReturn.TabIndex = 9;
            this.btnReturn.Text = "戻　る\r\n";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(447, 466);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 52);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.SystemColors.Control;
            this.btnNext.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNext.Location = new System.Drawing.Point(703, 466);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(116, 52);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "次　へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(366, 248);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "内容表示";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(388, 166);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // colMessageNum
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colMessageNum.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMessageNum.HeaderText = "No";
            this.colMessageNum.Name = "colMessageNum";
            this.colMessageNum.Visible = false;
            this.colMessageNum.Width = 30;
            // 
            // colChannelNum
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colChannelNum.DefaultCellStyle = dataGridViewCellStyle8;
            this.colChannelNum.HeaderText = "ch";
            this.colChannelNum.Name = "colChannelNum";
            this.colChannelNum.ReadOnly = true;
            this.colChannelNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChannelNum.Width = 30;
            // 
            // colViewColor
            // 
            this.colViewColor.HeaderText = "";
            this.colViewColor.Name = "colViewColor";
            this.colViewColor.ReadOnly = true;
            this.colViewColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colViewColor.Visible = false;
            this.colViewColor.Width = 20;
            // 
            // colChannelName
            // 
            this.colChannelName.HeaderText = "メッセージ名";
            this.colChannelName.MaxInputLength = 20;
            this.colChannelName.Name = "colChannelName";
            this.colChannelName.ReadOnly = true;
            this.colChannelName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChannelName.Width = 277;
            // 
            // colDefaultChannelName
            // 
            this.colDefaultChannelName.HeaderText = "DefaultChannelName";
            this.colDefaultChannelName.Name = "colDefaultChannelName";
            this.colDefaultChannelName.ReadOnly = true;
            this.colDefaultChannelName.Visible = false;
            // 
            // colRecordLength
            // 
            this.colRecordLength.HeaderText = "RecordLength";
            this.colRecordLength.Name = "colRecordLength";
            this.colRecordLength.Visible = false;
            // 
            // colDispRecordLength
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colDispRecordLength.DefaultCellStyle = dataGridViewCellStyle9;
            this.colDispRecordLength.HeaderText = "時間";
            this.colDispRecordLength.Name = "colDispRecordLength";
            this.colDispRecordLength.ReadOnly = true;
            this.colDispRecordLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDispRecordLength.Visible = false;
            this.colDispRecordLength.Width = 50;
            // 
            // colHoyaFlag
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colHoyaFlag.DefaultCellStyle = dataGridViewCellStyle2;
            this.colHoyaFlag.HeaderText = "音声合成";
            this.colHoyaFlag.Name = "colHoyaFlag";
            this.colHoyaFlag.ReadOnly = true;
            this.colHoyaFlag.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHoyaFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHoyaFlag.Visible = false;
            this.colHoyaFlag.Width = 40;
            // 
            // colWaveFile
            // 
            this.colWaveFile.HeaderText = "WaveFle";
            this.colWaveFile.Name = "colWaveFile";
            this.colWaveFile.ReadOnly = true;
            this.colWaveFile.Visible = false;
            // 
            // colUseFlag
            // 
            this.colUseFlag.HeaderText = "UseFlag";
            this.colUseFlag.Name = "colUseFlag";
            this.colUseFlag.ReadOnly = true;
            this.colUseFlag.Visible = false;
            // 
            // colExistFlag
            // 
            this.colExistFlag.HeaderText = "ExistFlag";
            this.colExistFlag.Name = "colExistFlag";
            this.colExistFlag.ReadOnly = true;
            this.colExistFlag.Visible = false;
            // 
            // colFormat
            // 
            this.colFormat.HeaderText = "Format";
            this.colFormat.Name = "colFormat";
            this.colFormat.ReadOnly = true;
            this.colFormat.Visible = false;
            // 
            // colSpeechText
            // 
            this.colSpeechText.HeaderText = "SpeechText";
            this.colSpeechText.Name = "colSpeechText";
            this.colSpeechText.ReadOnly = true;
            this.colSpeechText.Visible = false;
            // 
            // frmWizardVoiceCreate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(844, 543);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblComment2_2);
            this.Controls.Add(this.lblComment2_1);
            this.Controls.Add(this.lblComment1_2);
            this.Controls.Add(this.lblComment1_1);
            this.Controls.Add(this.pnlVoiceCreate);
            this.Controls.Add(this.dgvChannel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(860, 582);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(860, 582);
            this.Name = "frmWizardVoiceCreate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知情報作成ウィザード";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSoundBase_FormClosing);
            this.Load += new System.EventHandler(this.frmSoundBase_Load);
            this.gpVoiceCreateEdit.ResumeLayout(false);
            this.gpVoiceCreateEdit.PerformLayout();
            this.pnlVoiceCreate.ResumeLayout(false);
            this.gbVoiceCreate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion フォーム初期化


        #region 音声生成
        /// <summary>
        /// 通知音ガイド付文章作成フォーム初期化
        ///  文章作成ロジック初期化
        ///  アクセント強弱、ポーズ間隔コンボボックス作成
        /// </summary>
        private void InitializeComponent_VoiceCreate()
        {
            // Runs from the constructor before ChLogic exists: wires the worker, binds the accent
            // list, reads the shared settings table, then builds the pause and talker combos and
            // disables the controls that need the voice library.
            try
            {
                //音声生成の読み込み作業
                bgwReadVCLibrary.DoWork += new DoWorkEventHandler(bgwReadVoiceData_DoWork);
                bgwReadVCLibrary.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwReadVoiceData_RunWorkerCompleted);

                // アクセント強弱コンボボックス作成
                KeyValuePair<int, string>[] Zone1 = new KeyValuePair<int, string>[] {
                            new KeyValuePair<int, string>(8, "強い"),
                            new KeyValuePair<int, string>(7, "やや強い"),
                            new KeyValuePair<int, string>(5, "標準"),
                            new KeyValuePair<int, string>(4, "やや弱い"),
                            new KeyValuePair<int, string>(3, "弱い")
                        };
                // Accent strengths are the keys 8, 7, 5, 4 and 3. 5 is the standard value, which
                // cmbAccent_SelectedIndexChanged treats as removing the accent tag instead of
                // adding one. Binding raises that handler, which returns at once because the text
                // box is still empty.
                cboAccent.DataSource = Zone1;
                cboAccent.DisplayMember = "Value";
                cboAccent.ValueMember = "key";


                // 共通設定テーブルのデータを取得する
                if (!this.VCLogic.ReadSetting())
                {
                    Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SoundSetReadErr,
                        Common.Logic.CMessageDlg.MsgSubCode.SET_TBL, this.VCLogic.ErrorMessage);
                    // Returning here leaves the pause and talker combos unbound and skips the
                    // disabling below; Load's check that cmbTalker has items then skips the talker
                    // setup.
                    return;
                }
                // ポーズ間隔コンボボックス作成
                InitCboPause(true);



                // Comes after the pause combo, which needs the settings just read. InitTalkerCombo
                // attaches its handler only after setting DataSource, so binding writes no log
                // line.
                InitTalkerCombo();

                // 標準を選択
                cboAccent.SelectedValue = 5;

                // 選択状態の初期化
                this.spcVoiceCreate.Enabled = false;
                // The player starts disabled and is enabled by SetControlActive_VoiceCreate_lib
                // once the library loads; SetControlActive(false) also turns the grid, edit group,
                // play button and Next off until then.
                this.spcVoiceCreate.TimeBarReset(false);

                // 画面制御
                SetControlActive(false);    // 初期表示時の画面制御（チャンネルリスト変更後に設定が入る）
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }

        /// <summary>
        /// 通知音選択コンボボックスの初期化
        /// </summary>
        private void InitTalkerCombo()
        {
            // Builds a two-row table, Akira then Risa, so row 0 is the fallback used by Load and
            // ChannelListSelectionChanged.
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("Display", typeof(string));
            table.Columns.Add("Talker", typeof(SoundApp.SoundLogic.CWaveHeader.Talker));
            table.Rows.Add(new object[] { "男性", SoundApp.SoundLogic.CWaveHeader.Talker.Akira });
            table.Rows.Add(new object[] { "女性", SoundApp.SoundLogic.CWaveHeader.Talker.Risa });
            this.cmbTalker.Items.Clear();
            this.cmbTalker.DataSource = table;
            this.cmbTalker.DisplayMember = "Display";
            this.cmbTalker.ValueMember = "Talker";

            this.cmbTalker.SelectedIndexChanged += new EventHandler(this.cmbTalker_SelectedIndexChanged);
        }

        /// <summary>
        /// 通知情報リスト選択時処理
        /// </summary>
        private void ChannelListSelectionChanged(ref bool cancel)
        {
            // 初期化終了確認
            if (!InitComplete)
            {
                // Calls made before Load finishes are ignored; Load itself makes the first call
                // once InitComplete is set.
                return;
            }

            // テキストボックス入力禁止
            tbhSpeechText.Enabled = false;

            // Records the control to focus again in finally, using the grid when nothing else was
            // recorded; the grid is disabled during the load, and disabling a focused control
            // moves focus away.
            if (this.SetActiveControl == null)
            {
                this.SetActiveControl = dgvChannel;
            }
            // チャンネルリストの選択は無効にする
            dgvChannel.Enabled = false;

            // The caller has already set SelectedMessageNum to the newly chosen message. The
            // discard prompt is skipped when that number is 79, as it is on the first call from
            // Load.
            try
            {
                // 項目クリック時
                //   文章に編集が入っていて、通知情報に変更がある場合
                //  ※ 文章に編集が入っているかは、文章にタグを加えてから比較する
                //  　（読み込んだ時のタグを保持していないため）
                if (SelectedMessageNum != 79 &&
                    !ChannelSpeechText.Equals(VCLogic.InsertTag(tbhSpeechText.SpeechText)))
                {
                    // メッセージダイアログ表示
                    if (Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.DiscardInputChanges, Common.Logic.CMessageDlg.MsgSubCode.NONE) == DialogResult.No)
                    {
                        // cancel is passed by reference; dgvChannel_SelectionChanged reacts to it
                        // by restoring the previous message and row, and finally here still
                        // re-enables the controls.
                        cancel = true;
                        return;
                    }
                }

                // ワンタッチ項目の操作禁止
                spcVoiceCreate.PlayButtonEnable = false;

                // 通知情報リスト選択変更を反映
                // 選択中のメッセージ番号の HoyaFlag を確認
                if (ChLogic.MesTbl.Any(msg => msg.MessageNum == SelectedMessageNum && msg.HoyaFlag != 0))
                {
                    // 音声合成チャンネルは文章・話者を読み込む
                    // wavメタデータの文章読み込み
                    string filePath = ChLogic.GetWaveFullPath(SelectedMessageNum);
                    // The sentence and its tags come from metadata stored in the message's wave
                    // file. ChannelSpeechText is reset to empty first, so if parsing fails the
                    // baseline is empty and any text still in the box counts as an edit.
                    string sentenceFile = SoundLogic.CSoundFileRead.ReadSentenceARS(filePath);
                    using (SoundLogic.CSentenceFileLogic SentenceFileLogic = new SoundLogic.CSentenceFileLogic())
                    {
                        string sentenceTxt = string.Empty;

                        // 収録文章、タグ情報の初期化
                        VCLogic.VtmlTagList.Clear();
                        ChannelSpeechText = sentenceTxt;

                        // 文章テキストの読み込み
                        if (SentenceFileLogic.ReadFileSentenceText(sentenceFile, ref sentenceTxt))
                        {
                            // テキスト内容設定
                            tbhSpeechText.SpeechText = sentenceTxt;
                            // The plain text is the baseline until the tags are read; after that
                            // ChannelSpeechText becomes the tagged form, so an untouched sentence
                            // compares equal to InsertTag of the box text and raises no discard
                            // prompt.
                            VCLogic.OldSentence = sentenceTxt;
                            ChannelSpeechText = sentenceTxt;

                            // タグ読み込み
                            if (SentenceFileLogic.ReadFileSentenceTag(sentenceFile, ref VCLogic.VtmlTagList))
                            {
                                // タグの描画
                                tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
                                // ポーズ挿入した文章
                                ChannelSpeechText = VCLogic.InsertTag(sentenceTxt);

                                // 状態設定
                                spcVoiceCreate.PlayButtonEnable = btnNext.Enabled = string.IsNullOrEmpty(sentenceTxt) == false   // スピーチテキスト内容あり
                                    && SoundApp.SoundLogic.CCommonLogic.IsOnlySpaceAndLineEnd(sentenceTxt) == false   // スペースと改行以外が存在する
                                     && VoiceCreateLibrary; // 音声ライブラリ―読み込み完了
                            }
                            else
                            {
                                // File.Txtの形式が異常
                                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.TagDevideErr, Common.Logic.CMessageDlg.MsgSubCode.FILE_OPEN);
                            }
                        }
                        else
                        {
                            // File.Txtの形式が異常
                            Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SentDevideErr, Common.Logic.CMessageDlg.MsgSubCode.FILE_OPEN);
                        }
                    }

                    // 話者選択
                    switch (ChLogic.MesTbl.First(a => a.MessageNum == SelectedMessageNum).HoyaFlag)
                    {
                        // Maps the stored HoyaFlag to a talker; any other nonzero value leaves the
                        // current choice in place.
                        case (int)SoundLogic.CWaveHeader.Talker.Risa:
                            cmbTalker.SelectedValue = SoundLogic.CWaveHeader.Talker.Risa;
                            break;
                        case (int)SoundLogic.CWaveHeader.Talker.Akira:
                            cmbTalker.SelectedValue = SoundLogic.CWaveHeader.Talker.Akira;
                            break;
                        default:
                            break;
                    }
                    // When no talker row is selected, the first row is used so later casts of
                    // SelectedValue have a value.
                    if (cmbTalker.SelectedIndex < 0)
                    {
                        cmbTalker.SelectedIndex = 0;
                    }
                }
                else
                {
                    // 音声合成以外のチャンネルは文章を初期化
                    VCLogic.VtmlTagList.Clear();
                    // Messages with HoyaFlag 0 have no synthesized sentence, so the editor, tags
                    // and baseline are cleared together; keeping them in step means the discard
                    // check sees no edit until the user types.
                    tbhSpeechText.SpeechText = "";
                    tbhSpeechText.ClearTagPicture();
                    ChannelSpeechText = "";
                    // Next is turned off directly here, while the play button stays off from the
                    // PlayButtonEnable = false above.
                    btnNext.Enabled = false;
                }

                // 共通処理
                tbhSpeechText.CursorSetTopLine();
                // Both branches end with the cursor on the first line and the player's time bar
                // reset.
                this.spcVoiceCreate.TimeBarReset(false);
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
            finally
            {
                // テキストボックス入力許可
                tbhSpeechText.Enabled = true;

                // チャンネルリストの選択は有効にする
                dgvChannel.Enabled = true;

                // Focus returns to the control recorded at the start and the field is cleared so
                // the next caller records afresh; the worker's completion handler restores focus
                // from the same field.
                if (this.SetActiveControl != null)
                {
                    this.ActiveControl = this.SetActiveControl;
                    this.SetActiveControl = null;
                }

            }
        }

        /// <summary>
        /// 音声文章作成コントロールの有効無効設定
        /// </summary>
        /// <param name="enable">有効</param>
        private void SetControlActive_VoiceCreate(bool enable)
        {
            try
            {

                // Locks or unlocks editing and the Cancel and Return buttons around preview
                // playback, then lets SetControlActive recompute the grid, play button and Next,
                // which still depend on the library flag and the text check.
                this.gpVoiceCreateEdit.Enabled = enable;
                this.btnCancel.Enabled = enable;
                this.btnReturn.Enabled = enable;
                this.SetControlActive(enable);
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }


        /// <summary>
        /// 文章作成コントロールの有効無効設定
        /// </summary>
        /// <param name="enable">有効</param>
        private void SetControlActive_VoiceCreate_lib(bool enable)
        {
            try
            {
                // Records whether the voice library is usable. SetControlActive reads
                // VoiceCreateLibrary, so this must run before it for the new state to take effect;
                // disabling also forces Next off directly.
                this.spcVoiceCreate.Enabled = enable;
                this.cmbTalker.Enabled = enable;
                this.VoiceCreateLibrary = enable;

                if (!enable)
                {
                    this.btnNext.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }

        /// <summary>
        /// 作成処理
        /// </summary>
        /// <returns></returns>
        private bool VoiceCreate()
        {
            // Synthesizes the tagged text into a temp raw file and checks that audio was produced
            // and that the file is at most 4,800,000 bytes. It then copies the file into message
            // 79's wave file with the sentence metadata and writes the channel table. Returns true
            // only when every step succeeds, UpdateMessageTbl included.
            bool status = true;
            // Taken before any work: when the player is in whole-sentence mode and the editor has
            // no partial selection, finally sets that mode again and re-enables the play button.
            bool SentencePartReplayButtonChangeFlg = spcVoiceCreate.PlaySentenceVoinceFlag && !tbhSpeechText.IsSentencePart;

            try
            {

                // 文章作成
                if (String.IsNullOrEmpty(tbhSpeechText.SpeechText) == true || SoundApp.SoundLogic.CCommonLogic.IsOnlySpaceAndLineEnd(tbhSpeechText.SpeechText))       // 空白チェック
                {
                    // Blank or whitespace-only text stops the save with a message; status false
                    // makes every later step skip.
                    Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SentNon, Common.Logic.CMessageDlg.MsgSubCode.NONE);
                    status = false;
                }

                // 話者
                this.TalkerID = (SoundApp.SoundLogic.CWaveHeader.Talker)cmbTalker.SelectedValue;

                // カーソル処理の変更
                if (status == true)
                {
                    // Pause times are refreshed in the voice logic before InsertTag builds the
                    // sentence that gets synthesized.
                    this.Cursor = Cursors.WaitCursor;

                    // 作成するポーズ時間を反映
                    VCLogic.UpdatePauseTime();
                }

                if (status == true)
                {
                    using (SoundApp.SoundLogic.CSentenceFileLogic SentenceFileLogic = new SoundApp.SoundLogic.CSentenceFileLogic())
                    {
                        // The synthesizer receives this tagged text, while the plain text is what
                        // goes into the table row.
                        string strSentence = VCLogic.InsertTag(tbhSpeechText.SpeechText);

                        CLogFile.Info(string.Format("ワンタッチ文章保存チェック TalkerID:{0} {1}", TalkerID, (SoundLogic.CWaveHeader.Talker)cmbTalker.SelectedValue));
                        // When the library is not ready for this talker and format a reload is
                        // tried; only if both fail does the method return false, and the return
                        // inside using still disposes the sentence logic and runs finally.
                        if (!VCLogic.CheckCreateVoice(TalkerID, FormatFlag, this) &&
                            !VCLogic.ReLoadVoiceTextLibraryShowMsg(FormatFlag, this))
                        {
                            return false;
                        }
                        // ボイス作成
                        bool underSec = false;
                        CLogFile.Info(string.Format("ワンタッチ文章保存 TalkerID:{0} {1}", TalkerID, (SoundLogic.CWaveHeader.Talker)cmbTalker.SelectedValue));
                        // underSec is filled in by CreateVoiceToRawFile; false afterward means no
                        // audio was produced.
                        if (!VCLogic.CreateVoiceToRawFile(strSentence, SoundLogic.CDefines.TempVoiceFile, FormatFlag, TalkerID, ref underSec))
                        {
                            Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.CreateSpeechSynthErr, Common.Logic.CMessageDlg.MsgSubCode.COPY_TEMP_FILE, VCLogic.ErrorMessage);
                            status = false;
                        }


                        // FileInfo is created even after a failed synthesis, but Length is read
                        // only while status is still true.
                        FileInfo fileInfo = new FileInfo(SoundLogic.CDefines.TempVoiceFile);

                        // Limit example: a raw file of 4,800,000 bytes passes, and one of
                        // 4,800,001 bytes is rejected as too long.
                        if (status == true)
                        {
                            if (underSec == false)  // 音声が存在しなかった
                            {
                                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.CreateSpeechSynthPronErr, Common.Logic.CMessageDlg.MsgSubCode.NONE);
                                status = false;
                            }
                            else if (fileInfo.Length > 4800000L)  // 音声長超過
                            {
                                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.CreateSpeechSynthLenErr, Common.Logic.CMessageDlg.MsgSubCode.NONE);
                                status = false;
                            }
                        }

                        // 音声作成

                        if (status == true)
                        {
                            // ファイルコピー
                            if (!VCLogic.CopyRawFileToPrivateFile(SoundLogic.CDefines.TempVoiceFile, ChLogic.GetWaveFullPath(79), 7, 79, FormatFlag, TalkerID,
                                    (int)fileInfo.Length, SentenceFileLogic.WriteFileSentence(tbhSpeechText.SpeechText, VCLogic.VtmlTagList)))
                            {
                                // A failed copy reuses the synthesis error dialog with
                                // VCLogic.ErrorMessage and leaves both the table row and the
                                // baseline unchanged.
                                Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.CreateSpeechSynthErr, Common.Logic.CMessageDlg.MsgSubCode.COPY_TEMP_FILE, VCLogic.ErrorMessage);
                                status = false;
                            }
                            else  // 成功時
                            {
                                // Fills message 79's row with the length from
                                // VCLogic.CreateLength, the talker as HoyaFlag, the format and the
                                // plain text; Load and ChannelListSelectionChanged later read that
                                // HoyaFlag back. ChannelSpeechText is then reset to the tagged
                                // text, so FormClosing finds no edit when btnNext_Click closes the
                                // form.
                                this.ChLogic.UpdateChannelList(79, VCLogic.CreateLength, (int)TalkerID,
                                    1, (int)FormatFlag, tbhSpeechText.SpeechText);

                                // チャンネル情報保持テーブルの更新
                                status = UpdateMessageTbl(79);

                                // 文章作成直後状態にする
                                ChannelSpeechText = VCLogic.InsertTag(tbhSpeechText.SpeechText);

                            }
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                // An exception is logged and reported as failure, so btnNext_Click keeps the form
                // open.
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
                status = false;
            }
            finally
            {
                // ワンタッチ再生状態、再生状態復帰
                if (SentencePartReplayButtonChangeFlg)
                {
                    // 状態設定
                    this.spcVoiceCreate.PlaySentenceVoinceFlag = SentencePartReplayButtonChangeFlg;
                    this.spcVoiceCreate.PlayButtonEnable = true;        //ワンタッチ作成の再生ボタン復帰
                }

                // 作業用ファイル削除
                if (File.Exists(SoundLogic.CDefines.TempVoiceFile))
                {
                    // The temp voice file is removed on every path, including the early return
                    // after a failed library check.
                    File.Delete(SoundLogic.CDefines.TempVoiceFile);
                }
            }
            return status;
        }


        /// <summary>
        /// ポーズ間隔コンボボックス作成
        /// </summary>
        /// <param name="initSelect">デフォルト設定しない</param>
        /// <returns></returns>
        private bool InitCboPause(bool initSelect)
        {
            // Rebuilds the pause list from the PouseLong, PouseMiddle and PouseShort settings plus
            // a fixed 0 that stands for delete. LoadingFlag is forced true while rebinding so
            // cmbPause_SelectedIndexChanged ignores the resulting events. The finally restores the
            // caller's value rather than false.
            bool oldFlag = LoadingFlag;
            try
            {
                LoadingFlag = true;
                int selectValue = (cboPause.SelectedValue != null) ? (int)cboPause.SelectedValue : 0;
                int selectIndex = this.cboPause.SelectedIndex;

                // First throws if a key is missing from SetTbl; the catch then logs and returns
                // false, leaving the old list bound.
                int longTime = Common.Logic.Function.ToInt(VCLogic.SetTbl
                    .Where(x => x.KeyName ==
                        "PouseLong")
                    .Select(x => x.KeyValue)
                    .First());
                int middleTime = Common.Logic.Function.ToInt(VCLogic.SetTbl
                    .Where(x => x.KeyName ==
                        "PouseMiddle")
                    .Select(x => x.KeyValue)
                    .First());
                int shortTime = Common.Logic.Function.ToInt(VCLogic.SetTbl
                    .Where(x => x.KeyName ==
                        "PouseShort")
                    .Select(x => x.KeyValue)
                    .First());
                // The entry order fixes the indexes 0 long, 1 middle, 2 short and 3 delete, and
                // cmbPause_SelectedIndexChanged casts the index straight to PauseTypeList.
                int deleteTime = 0;

                //Data for the dropdown list generation
                KeyValuePair<int, string>[] Zone1 = new KeyValuePair<int, string>[] {
                            new KeyValuePair<int, string>(longTime, "大"),
                            new KeyValuePair<int, string>(middleTime, "中"),
                            new KeyValuePair<int, string>(shortTime, "小"),
                            new KeyValuePair<int, string>(deleteTime, "削除"),
                        };
                this.cboPause.DataSource = Zone1;
                this.cboPause.DisplayMember = "Value";
                this.cboPause.ValueMember = "key";

                // The old value is reapplied first and then overridden: initSelect true selects
                // delete (0), while false restores the previous index, which keeps the same
                // position even if the setting values changed.
                cboPause.SelectedValue = selectValue;

                if (initSelect)
                {
                    cboPause.SelectedValue = deleteTime;
                }
                else
                {
                    cboPause.SelectedIndex = selectIndex;
                }

                return true;
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
                return false;
            }
            finally
            {
                LoadingFlag = oldFlag;
            }
        }
        #endregion 音声生成


        #region イベントハンドラ
        #region フォームイベント
        /// <summary>
        /// 音声作成準備開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwReadVoiceData_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread. A talker whose numeric value is 0 skips loading and
                // reports false; otherwise LoadVoiceTextLibrary's result becomes e.Result, and an
                // exception also gives false, so e.Result is a bool on every path.
                if ((int)this.TalkerID == 0)
                {
                    e.Result = false;
                    return;
                }

                //音声ライブラリを読み込み、使用可能にします。
                //読み込みが失敗しても、判定を戻さず、使用不可になるだけ
                e.Result = VCLogic.LoadVoiceTextLibrary(FormatFlag, this, true);
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
                e.Result = false;
            }
        }

        /// <summary>
        /// 音声作成準備終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwReadVoiceData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Runs once the worker finishes. Only a true result marks the library usable and
                // enables the grid. The finally calls SetControlActive(true) either way, but
                // because that ANDs with VoiceCreateLibrary, a failed load still leaves the grid,
                // edit group, play button and Next disabled.
                this.Cursor = Cursors.Default;

                if ((bool)e.Result)
                {
                    // 音声ライブラリ使用可
                    SetControlActive_VoiceCreate_lib(true);

                    // チャンネル選択操作
                    dgvChannel.Enabled = true;  // チャンネル一覧選択操作

                    // 操作ボタン制御
                    SetControlActive(true);
                }
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
            finally
            {
                // Focus is restored from SetActiveControl when ChannelListSelectionChanged left
                // one recorded.
                if (this.SetActiveControl != null)
                {
                    this.ActiveControl = this.SetActiveControl;
                    this.SetActiveControl = null;
                }
                SetControlActive(true);
            }
        }
        #endregion フォームイベント


        #region コントロールイベント
        #region 合成拡張操作
        /// <summary>
        /// アクセント強弱のコンボボックス選択済み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAccent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Applies the chosen strength only to the selected characters; with empty text or
                // no selection nothing changes. Example: cursor 3 with selection length 4 gives
                // the range 3 to 7, where choosing 8 removes the accent tags there and adds one of
                // strength 8, while choosing 5 only removes them.
                if (this.LoadingFlag)
                {
                    return;
                }

                if (String.IsNullOrEmpty(tbhSpeechText.SpeechText))
                {
                    return;
                }

                int startIndex = this.tbhSpeechText.CursorIndex;
                int endIndex = startIndex + this.tbhSpeechText.SelectionLength;

                if (startIndex != endIndex)
                {
                    // 変更設定時は常設定。標準の場合は削除のみ
                    VCLogic.DeleteTag(SoundLogic.CTagListElement.VTML_TagSet.VTML_ACCENT, startIndex, endIndex);
                    if (Common.Logic.Function.ToInt(cboAccent.SelectedValue) != 5)
                    {
                        VCLogic.AddTag(SoundLogic.CTagListElement.VTML_TagSet.VTML_ACCENT, Common.Logic.Function.ToInt(cboAccent.SelectedValue), startIndex,
                            endIndex, SoundLogic.CTagListElement.PauseTypeList.NON);
                    }

                    // The tag marks are redrawn and the time bar reset after any tag change so the
                    // display matches the new tags.
                    this.tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);

                    spcVoiceCreate.TimeBarReset(false);
                }
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }
        /// <summary>
        /// ポーズ間隔のコンボボックス選択済み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPause_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Pause tags sit at single positions, passed with an end index of -1. Choosing
                // delete with a selection removes pause tags at every position from start through
                // end inclusive, so cursor 2 with length 3 clears positions 2, 3, 4 and 5. In
                // every other case the tag at the cursor is removed and, unless the value is 0,
                // replaced by one of the chosen time and type.
                if (LoadingFlag)
                {
                    return;
                }

                if (String.IsNullOrEmpty(tbhSpeechText.SpeechText))
                {
                    return;
                }

                int startIndex = this.tbhSpeechText.CursorIndex;
                int endIndex = startIndex + this.tbhSpeechText.SelectionLength;

                int pauseTime = Common.Logic.Function.ToInt(cboPause.SelectedValue);
                // The combo index becomes the pause type, which relies on InitCboPause's order of
                // long, middle, short, delete.
                SoundLogic.CTagListElement.PauseTypeList pauseType = (SoundLogic.CTagListElement.PauseTypeList)cboPause.SelectedIndex;


                // 変更設定時は常設定。値が０の場合は削除処理
                if (pauseTime == 0 && this.tbhSpeechText.SelectionLength != 0)
                {
                    for (int chCnt = startIndex; chCnt <= endIndex; chCnt++)
                    {
                        VCLogic.DeleteTag(SoundLogic.CTagListElement.VTML_TagSet.VTML_PAUSE, chCnt, -1);
                    }
                }
                else
                {
                    VCLogic.DeleteTag(SoundLogic.CTagListElement.VTML_TagSet.VTML_PAUSE, startIndex, -1);
                    if (pauseTime != 0)
                    {
                        VCLogic.AddTag(SoundLogic.CTagListElement.VTML_TagSet.VTML_PAUSE, pauseTime, startIndex, -1, pauseType);
                    }
                }
                this.tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
                spcVoiceCreate.TimeBarReset(false);
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }

        /// <summary>
        /// Only logs the chosen talker; playing and saving read the value from the combo again. A
        /// negative index means no row is selected and is ignored.
        /// </summary>
        private void cmbTalker_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedIndex < 0)
            {
                return;
            }
            try
            {
                CLogFile.Info(string.Format("話者選択 TalkerID:{0}",
                        (SoundLogic.CWaveHeader.Talker)cmbTalker.SelectedValue));
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }
        #endregion 合成拡張操作

        #region 文章表示部

        /// <summary>
        /// Keeps the tags following the text after each edit. Empty text drops all tags; otherwise
        /// UpdateTag gets the new text and the edit position, which is the cursor index plus the
        /// event's CharOffset. SetControlActive(true) then rechecks play and Next against the new
        /// text.
        /// </summary>
        private void tbhSpeechText_SpeechTextInput(object sender, Controls.TextInputEventArgs e)
        {
            try
            {
                // テキスト変更により、タグ位置を更新する
                if (String.IsNullOrEmpty(this.tbhSpeechText.SpeechText))       // 空白チェック
                {
                    this.VCLogic.ClearTag();
                }
                else
                {
                    VCLogic.UpdateTag(tbhSpeechText.SpeechText, tbhSpeechText.CursorIndex + e.CharOffset);
                }
                this.tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
                this.SetControlActive(true);
                spcVoiceCreate.TimeBarReset(false);
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }

        /// <summary>
        /// Copies the tags covering the copied characters into VCLogic so a later paste can
        /// reproduce them.
        /// </summary>
        private void tbhSpeechText_SpeechTextCopy(object sender, Controls.TextCopyEventArgs e)
        {
            try
            {
                // コピーテキストからタグをコピーしておく
                VCLogic.CopyTag(e.StartIndex, e.CopyCharNum);
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }

        /// <summary>
        /// Inserts the tags held from the last copy at the paste index for the pasted length, then
        /// redraws the marks.
        /// </summary>
        private void tbhSpeechText_SpeechTextPaste(object sender, Controls.TextPasteEventArgs e)
        {
            try
            {
                // ペーストしたインデックスからコピーしているタグを挿入する
                VCLogic.PasteTag(e.InsertIndex, e.InsertCharNum);
                this.tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }

        /// <summary>
        /// Shows the tag details for the right-clicked character for 1500 ms at the mouse position,
        /// converted to form coordinates; no tag is changed.
        /// </summary>
        private void tbhSpeechText_SpeechPictureRightClick(object sender, EventArgs e)
        {
            try
            {
                // ポーズ間隔を一時的に表示するだけ
                tipPause.Show(VCLogic.GetTagInfo(this.tbhSpeechText.RightClickCharIndex), this, this.PointToClient(Control.MousePosition), 1500);
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }
        /// <summary>
        /// 選択範囲を変更した時、再生状態をリセットする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbhSpeechText_SelectionChangedSpeechText(object sender, EventArgs e)
        {
            // Only a nonempty selection resets the time bar; a plain cursor move is handled by
            // tbhSpeechText_SpeechTextSetCursor.
            try
            {
                // 範囲選択時は再生状態をリセット
                if (this.tbhSpeechText.SelectionLength > 0)
                {
                    spcVoiceCreate.TimeBarReset(false);
                }
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }

        #endregion 文章表示部

        // カーソル位置を変更した場合、部分再生モードを解除する
        private void tbhSpeechText_SpeechTextSetCursor(object sender, EventArgs e)
        {
            try
            {
                // 選択再生の状態の場合だけ、状態変更（毎回実行するのを防ぐ）
                if (this.spcVoiceCreate.PlayMode == SoundApp.Controls.CSoundPlayCmp.PlayTarget.SentencePartVoice)
                {
                    this.spcVoiceCreate.TimeBarReset(false);
                    this.spcVoiceCreate.PlayMode = SoundApp.Controls.CSoundPlayCmp.PlayTarget.SentenceVoince;
                }
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }

        #region 再生ボタン関連


        /// <summary>
        /// 再生クリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spcVoiceCreate_PlayClick(object sender, Controls.PlayEventArgs e)
        {
            // Prepares a preview: the tagged sentence, or only the selected span when there is a
            // selection, is synthesized into the temp voice file, and the player's format, channel
            // count, rate and bit depth are set from FormatFlag. Every failure clears e.Continue.
            // On success editing stays locked and the temp file is kept for the player until
            // spcVoiceCreate_SoundStop deletes it.
            try
            {
                this.TalkerID = (SoundApp.SoundLogic.CWaveHeader.Talker)cmbTalker.SelectedValue;

                if (!String.IsNullOrEmpty(tbhSpeechText.SpeechText) &&
                    SoundApp.SoundLogic.CCommonLogic.IsOnlySpaceAndLineEnd(tbhSpeechText.SpeechText) == false)       // 空白チェック
                {
                    // カーソル処理の変更
                    this.Cursor = Cursors.WaitCursor;

                    // 挿入ポーズ処理
                    VCLogic.UpdatePauseTime();                              // 作成するポーズ時間を反映

                    string strSentence;
                    // A selection switches the player to part mode, which
                    // tbhSpeechText_SpeechTextSetCursor undoes on the next cursor move.
                    if (this.tbhSpeechText.SelectionLength != 0)
                    {
                        // 選択範囲
                        strSentence = VCLogic.InsertTag(this.tbhSpeechText.SpeechText, this.tbhSpeechText.CursorIndex, this.tbhSpeechText.SelectionLength);
                        spcVoiceCreate.PlayMode = SoundApp.Controls.CSoundPlayCmp.PlayTarget.SentencePartVoice;
                    }
                    else
                    {
                        // 範囲選択以外
                        strSentence = VCLogic.InsertTag(this.tbhSpeechText.SpeechText);
                        spcVoiceCreate.PlayMode = SoundApp.Controls.CSoundPlayCmp.PlayTarget.SentenceVoince;
                    }

                    CLogFile.Info(string.Format("ワンタッチ再生チェック TalkerID:{0} {1}", TalkerID, (SoundLogic.CWaveHeader.Talker)cmbTalker.SelectedValue));
                    // Same library check and reload as VoiceCreate, but a failure here clears
                    // e.Continue instead of returning a status.
                    if (!VCLogic.CheckCreateVoice(TalkerID, FormatFlag, this) &&
                        !VCLogic.ReLoadVoiceTextLibraryShowMsg(FormatFlag, this))
                    {
                        e.Continue = false;
                        return;
                    }
                    // 検証（生成）
                    bool underSec = false;
                    CLogFile.Info(string.Format("ワンタッチ再生 TalkerID:{0} {1}", TalkerID, (SoundLogic.CWaveHeader.Talker)cmbTalker.SelectedValue));
                    if (!VCLogic.CreateVoiceToRawFile(strSentence, SoundLogic.CDefines.TempVoiceFile, FormatFlag, TalkerID, ref underSec))
                    {
                        Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.CreateSpeechSynthErr, Common.Logic.CMessageDlg.MsgSubCode.COPY_TEMP_FILE, VCLogic.ErrorMessage);
                        e.Continue = false;
                        return;
                    }

                    // The file is opened only to read its length; the limit of 4,800,000 bytes is
                    // the same as when saving, but the message shown differs.
                    using (System.IO.FileStream wavStream = new System.IO.FileStream(SoundLogic.CDefines.TempVoiceFile,
                        System.IO.FileMode.Open))
                    {
                        // 検証（音声長チェック）
                        if (wavStream.Length > 4800000L)  // 音声長超過
                        {
                            Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.RecLenErr, Common.Logic.CMessageDlg.MsgSubCode.NONE);
                            e.Continue = false;
                            return;
                        }
                        // このファイルを再生

                        this.spcVoiceCreate.FormatId = SoundLogic.CWaveHeader.FormatFlagToFormatId(FormatFlag);
                        this.spcVoiceCreate.ChannelNum = SoundLogic.CWaveHeader.ChannelNum.MONORAL;
                        this.spcVoiceCreate.Freaquency = SoundLogic.CWaveHeader.FormatFlagToFs(FormatFlag);
                        this.spcVoiceCreate.BitPerSample = SoundLogic.CWaveHeader.FormatFlagToBPS(FormatFlag);

                        // 画面制御
                        SetControlActive_VoiceCreate(false);    // 再生中はベース編集無効
                    }

                }
                else
                {
                    Common.Logic.CMessageDlg.ShowMessageDialog(this, Common.Logic.CMessageDlg.MsgName.SentNon, Common.Logic.CMessageDlg.MsgSubCode.NONE);
                    e.Continue = false;
                    return;
                }
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
                e.Continue = false;
                return;
            }
            finally
            {
                // カーソル処理の変更
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// When playback stops, the temp voice file from PlayClick is removed and editing, Cancel
        /// and Return are unlocked, with SetControlActive rechecking play and Next.
        /// </summary>
        private void spcVoiceCreate_SoundStop(object sender, EventArgs e)
        {
            try
            {
                // 作業用ファイル削除
                if (File.Exists(SoundLogic.CDefines.TempVoiceFile))
                {
                    File.Delete(SoundLogic.CDefines.TempVoiceFile);
                }

                SetControlActive_VoiceCreate(true);
            }
            catch (Exception exc)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + exc.Message);
            }
        }
        #endregion 再生ボタン関連
        #endregion コントロールイベント
        #endregion イベントハンドラ
        #endregion 独自項目


        /// <summary>オブジェクトの複数回破棄の検知</summary>
        private bool IsDisposedValue { get; set; } = false;
        #endregion フォームデザイナー
    }

}
