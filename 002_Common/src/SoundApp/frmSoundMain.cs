using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common.Base;
using Common.Database;
using Common.Logic;
using Common.Database.Entities;
using System.Data;
using System.IO;
using SoundApp.SoundLogic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ARS_900PC.Base;
using Common.Controls;
using SoundApp.Controls;
using ARS_900PC.Controls;

namespace SoundApp {
    public class frmSoundMain : Form {

        /// <summary>
        /// Owns the message table shown in the grid. The three player controls receive the same
        /// instance in the constructor, and every read and write of entries goes through it.
        /// </summary>
        CChannelLogic ChLogic = null;
        CColorDialog ColorDialog = null;
        /// <summary>
        /// Message number of the selected grid row, taken from the hidden colMessageNum cell. It
        /// identifies the entry that the save, import and synthesis code writes to, so it must be
        /// current before btnChannelSave_Click runs.
        /// </summary>
        protected int SelectedMessageNum = 1;
        /// <summary>
        /// Grid row index of the last accepted selection. It is used to restore the selection after
        /// the list is reloaded, after a cancelled row change, and when the grid is left with no
        /// selection.
        /// </summary>
        private int SaveSelectedRowIndex = 0;
        /// <summary>
        /// Index of the first visible row, saved together with the selection, so that a reload can
        /// scroll back to the same place.
        /// </summary>
        private int SaveTopRowIndex = 0;
        /// <summary>
        /// While true, the grid and combo handlers return at once, so that filling rows or binding
        /// data from code is not taken as a user edit or a selection change. Code that sets it must
        /// reset it, usually in a finally block.
        /// </summary>
        public bool LoadingFlag = false;
        /// <summary>
        /// Set by dgvChannel_CellValidating when a name edit fails the length check. The next
        /// FormClosing cancels once, and its finally clears the flag.
        /// </summary>
        private bool FormClosingCancelFlag = false;
        /// <summary>
        /// Stays false until the Load handler finishes, and until then ChannelListSelectionChanged
        /// does nothing. This keeps selection events raised during construction from prompting or
        /// loading text.
        /// </summary>
        public bool InitComplete = false;
        /// <summary>
        /// Index of the channel type whose rows are shown now. It is the value the combo is put
        /// back to when the user keeps unsaved text.
        /// </summary>
        private int SelectedCboChannelIdx = 0;
        /// <summary>
        /// The designer lays the form out 1370 wide and places the three mode panels side by side.
        /// At this width only one panel area fits, and the constructor moves all three panels onto
        /// that area.
        /// </summary>
        private const int FORM_WIDTH = 786;


        /// <summary>
        /// Builds the form in a fixed order. The panels are stacked and the initial mode is
        /// applied, then the mode parts are set up, then the channel type list is bound, then the
        /// channel logic is created and passed to the players, and finally the list is read.
        /// TabModeChange runs before any rows exist, so its call to the selection handler returns
        /// right away.
        /// </summary>
        public frmSoundMain () {
            try {
                InitializeComponent();
                Text = "メッセージ作成";
                Width = FORM_WIDTH;              
                pnlVoiceCreate.Location = pnlPos;
                pnlRecord.Location = pnlPos;
                pnlSoundImport.Location = pnlPos;
                // Synthesis is the mode shown first. TabModeChange then shows only pnlVoiceCreate,
                // because all three panels now share one location.
                smSettingMode.SelectedButton = SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate;
                TabModeChange();
                btnChannelSave.Location = btnChannelSavePos;
                InitializeComponent_VoiceCreate();
                InitializeComponent_SoundImport();
                InitializeComponent_Record();
                // Binding a DataSource raises SelectedValueChanged. The flag makes that handler
                // return, which matters because ChLogic does not exist yet.
                LoadingFlag = true;
                // The keys are stored as the ChannelType of each TAB_MESSAGE, and ShowMessageList
                // filters on SelectedValue, so each key must match a stored channel type.
                cboChannelType.DataSource = new KeyValuePair<int, string>[] {
                    new KeyValuePair<int, string>(1, "本人確認メッセージ"),
                    new KeyValuePair<int, string>(2, "情報メッセージ"),
                    new KeyValuePair<int, string>(3, "ガイダンス"),
                    new KeyValuePair<int, string>(4, "共通メッセージ"),
                    new KeyValuePair<int, string>(5, "回答メッセージ"),
                };
                cboChannelType.DisplayMember = "Value";
                cboChannelType.ValueMember = "key";
                LoadingFlag = false;
                // The three players get the same channel logic, so playing an entry by number uses
                // the same table that this form edits.
                ChLogic = new CChannelLogic();
                spChannelPlay.SetChLogic = ChLogic;
                spcVoiceCreate.SetChLogic = ChLogic;
                spcImportFile.SetChLogic = ChLogic;
                ColorDialog = new CColorDialog();
                dgvChannel.RowsDefaultCellStyle.BackColor = Program.LISTVIEW_EVENROW_COLOR;
                dgvChannel.AlternatingRowsDefaultCellStyle.BackColor = Program.LISTVIEW_ODDROW_COLOR;
                // Fills the grid for the first channel type. The index of that type is 0, which
                // matches the starting value of SelectedCboChannelIdx.
                GetMessageList();
            } catch (Exception ex) {
                // Any exception during construction is logged only, so the form can still open
                // with some parts not set up.
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }        

        /// <summary>
        /// メッセージテーブル更新(画面上の全メッセージ)
        /// </summary>
        /// <returns></returns>
        protected bool UpdateMessageTbl() {
            // Writes every entry held in ChLogic. A failure shows the write error dialog, and the
            // caller gets false.
            if (!ChLogic.WriteChannel()) {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetWriteErr, CMessageDlg.MsgSubCode.MSG_TBL, "", "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// メッセージテーブル更新(指定メッセージ)
        /// </summary>
        /// <returns></returns>
        protected bool UpdateMessageTbl ( int msgNum ) {
            // Writes only the entry with this message number. Record, SoundImport and VoiceCreate
            // refresh the list only when this returns true.
            if (!ChLogic.WriteChannel(msgNum)) {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SetWriteErr, CMessageDlg.MsgSubCode.MSG_TBL, "", "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 上書き確認メッセージダイアログを表示
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        protected DialogResult ShowDialogChannelOverwrite() {
            // Reads the flags from the first selected row, so at least one row must be selected.
            // With no selection, SelectedRows[0] throws.
            int UseFlag = Function.ToInt(dgvChannel.Rows[dgvChannel.SelectedRows[0].Index].Cells[colUseFlag.Index].Value);
            int ExistFlag = Function.ToInt(dgvChannel.Rows[dgvChannel.SelectedRows[0].Index].Cells[colExistFlag.Index].Value);
            CMessageDlg.MsgName msgName;

            // Picks the confirmation text from the two flags. For example, UseFlag 1 with
            // ExistFlag 0 gives MsgOverwriteConf_2, and both 0 returns Yes without asking, so a
            // save into an empty, unused entry goes ahead at once.
            if (UseFlag == 1 && ExistFlag == 1) {
                msgName = CMessageDlg.MsgName.MsgOverwriteConf_3;
            } else if (UseFlag == 1) {
                msgName = CMessageDlg.MsgName.MsgOverwriteConf_2;
            } else if (ExistFlag == 1) {
                msgName = CMessageDlg.MsgName.MsgOverwriteConf_1;
            } else {
                return DialogResult.Yes;
            } 
            return CMessageDlg.ShowMessageDialog(this, msgName, CMessageDlg.MsgSubCode.NONE, "", "");
        }

        /// <summary>
        /// メッセージ一覧を画面に表示
        /// </summary>
        /// <returns>true:データ取得成功 false:データ取得失敗</returns>
        /// <remarks></remarks>
        protected bool GetMessageList() {
            try {
                // ReadChannel loads the table into ChLogic.MesTbl. Only after it succeeds are the
                // rows and the total time rebuilt from that table.
                if (ChLogic.ReadChannel()) {
                    ShowMessageList();
                    // The total adds RecordLength over the whole table, not just the channel type
                    // on screen. It is formatted with the form's FormatFlag and rounded down.
                    lblTotalTime.Text = CCommonLogic.GetSoundTimeStamp(ChLogic.MesTbl.Sum(x => x.RecordLength), FormatFlag, TimeStampSetting.Floor);                    
                } else {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ListDispErr, CMessageDlg.MsgSubCode.MSG_TBL, ChLogic.ErrorMessage, "");
                    return false;
                }
                return true;
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// メッセージ一覧を画面に表示
        /// </summary>
        /// <remarks></remarks>
        protected void ShowMessageList() {
            try {
                // Skipped in the designer, because there the channel logic and combo data do not
                // exist.
                if (this.DesignMode) return;
                // Rows.Add raises SelectionChanged and CellValueChanged. With the flag set,
                // filling the grid does not run row switching or write names back.
                LoadingFlag = true;
                dgvChannel.Rows.Clear();
                try {
                    // Shows only entries of the selected channel type, in ChannelNum order.
                    // SelectedValue is cast straight to int, so the combo must already be bound.
                    foreach (TAB_MESSAGE tbl in ChLogic.MesTbl.Where(x => x.ChannelType == (int)cboChannelType.SelectedValue).ToArray().ToList<TAB_MESSAGE>().OrderBy(x => x.ChannelNum)) {
                        // The values follow the column order: message number, channel number,
                        // empty color cell, name, default name, raw length, formatted length,
                        // talker text, wave file, use flag, exist flag, format and speech text.
                        // Adding or moving a column means changing this call to match.
                        dgvChannel.Rows.Add(tbl.MessageNum, tbl.ChannelNum, string.Empty, tbl.ChannelName, tbl.DefaultChannelName, tbl.RecordLength, CCommonLogic.GetSoundTimeStamp(tbl.RecordLength, (CWaveHeader.FormatFlag)tbl.Format, TimeStampSetting.Floor),
                            CCommonLogic.GetTalkerItem((CWaveHeader.Talker)tbl.HoyaFlag), tbl.WaveFile, tbl.UseFlag, tbl.ExistFlag, tbl.Format, tbl.SpeechText);
                        // Sets the color cell from the stored color. dgvChannel_CellPainting
                        // repaints it from ChLogic each time, so this is the first value shown.
                        dgvChannel.Rows[dgvChannel.Rows.Count - 1].Cells[colViewColor.Index].Style.BackColor = CCommonLogic.IntToColor(tbl.ViewColor);
                    }
                } catch (Exception ex) {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                }finally {
                    // The inner finally clears the flag even when one row fails. Otherwise every
                    // later selection event would be ignored.
                    LoadingFlag = false;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        ///  セルの選択　セル再描画
        /// </summary>
        protected void SetChannelSelectedIndex() {
            try {
                // Restores the selection only if the saved index still exists after the reload. If
                // the list got shorter, nothing is selected here.
                if (dgvChannel.Rows.Count - 1 >= SaveSelectedRowIndex) {
                    dgvChannel.ClearSelection();
                    dgvChannel.Rows[SaveSelectedRowIndex].Selected = true;
                    // Scrolls back to the saved top row. An exception from an index that is out of
                    // range is caught and logged below.
                    dgvChannel.FirstDisplayedScrollingRowIndex = SaveTopRowIndex;
                    // Called by hand so the selection handler runs again for the restored row,
                    // even if it has the same index and the grid might not raise the event.
                    dgvChannel_SelectionChanged(dgvChannel, new EventArgs());                    
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 番号選択情報を保存
        /// </summary>
        protected void SaveChannelSelectedIndex() {
            try {
                // Starts at 0, so the top index stays 0 when no row is on screen.
                SaveTopRowIndex = 0;
                // SaveSelectedRowIndex keeps its old value when nothing is selected, so a later
                // restore goes back to the last real selection.
                if (dgvChannel.SelectedRows.Count > 0) {
                    SaveSelectedRowIndex = dgvChannel.SelectedRows[0].Index;
                }
                // The first row with Displayed true is the topmost visible row. Its index is what
                // SetChannelSelectedIndex scrolls back to.
                foreach (DataGridViewRow row in dgvChannel.Rows) {
                    if (row.Displayed) {
                        SaveTopRowIndex = row.Index;
                        break;
                    }
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 機能メニューボタンの処理
        /// </summary>
        /// <param name="tab"></param>
        private void TabSelect ( SoundApp.Controls.CSoundMenu.SoundFunc tab ) {
            try {
                // Pressing the mode that is already active does nothing, so the text is not
                // checked again.
                if (smSettingMode.SelectedButton == tab) return;
                // Leaving synthesis mode runs the unsaved text check. If the user keeps the text,
                // the mode does not change.
                if (smSettingMode.SelectedButton == SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate) {
                    bool cancel = false;
                    ChannelListSelectionChanged(ref cancel);
                    if (cancel) return;
                }
                // Clears the part-sentence play flag of the synthesis player before the mode
                // changes. VoiceCreate reads the same flag.
                spcVoiceCreate.PlaySentenceVoinceFlag = false;
                smSettingMode.SelectedButton = tab;
                TabModeChange();
                
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 機能表示切り替え
        /// </summary>
        private void TabModeChange () {
            try {
                // Each panel is shown and enabled only for its own mode. Because the panels
                // overlap, exactly one is visible for any of the three modes.
                pnlVoiceCreate.Enabled = pnlVoiceCreate.Visible = (smSettingMode.SelectedButton == SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate);
                pnlRecord.Enabled = pnlRecord.Visible = (smSettingMode.SelectedButton == SoundApp.Controls.CSoundMenu.SoundFunc.Record);
                pnlSoundImport.Enabled = pnlSoundImport.Visible = (smSettingMode.SelectedButton == SoundApp.Controls.CSoundMenu.SoundFunc.SoundImport);
                // Runs the selection handler again so the state of the new mode matches the
                // selected row.
                dgvChannel_SelectionChanged(dgvChannel, new EventArgs());                
                if (smSettingMode.SelectedButton == SoundApp.Controls.CSoundMenu.SoundFunc.Record) {
                    // Record mode loads the recording work file into the player, so a recording
                    // that is still there can be played again and saved.
                    SetChannelInfo();
                }
                SetControlActive(true);
                if (smSettingMode.SelectedButton == SoundApp.Controls.CSoundMenu.SoundFunc.SoundImport) {
                    // Import mode reloads the file information shown by the import player.
                    spcImportFile.SetFileInfo(true, true);
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 各機能のボタンアクティブ制御
        /// </summary>
        /// <param name="enable"></param>
        private void SetControlActive ( bool enable ) {
            try {
                // The channel type combo, Close, the grid and the mode menu are all turned on or
                // off together. During playback or recording the user cannot change the entry or
                // the mode.
                cboChannelType.Enabled = btnClose.Enabled = dgvChannel.Enabled = smSettingMode.Enabled = enable;
                switch (smSettingMode.SelectedButton) {
                    case SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate:
                    // In synthesis mode, play and save need text that is not only spaces and line
                    // ends, and also need a loaded library. VoiceCreateLibrary becomes true only
                    // after the background load succeeds.
                    spcVoiceCreate.PlayButtonEnable = btnChannelSave.Enabled = (enable && !(string.IsNullOrEmpty(tbhSpeechText.SpeechText))
                        && !CCommonLogic.IsOnlySpaceAndLineEnd(tbhSpeechText.SpeechText) && VoiceCreateLibrary);
                        break;
                    case SoundApp.Controls.CSoundMenu.SoundFunc.Record:
                        // In record mode, save needs the recording work file, which exists after a
                        // recording stops and is moved away when it is saved.
                        btnChannelSave.Enabled = (enable && System.IO.File.Exists(CDefines.RecordWorkFile));
                        if (btnChannelSave.Enabled) {
                            btnRecPlay.BackgroundImage = Properties.Resources.再生アイコン;
                        } else {
                            // A disabled state while the play title reads "停止" means playback is
                            // running, so the stop image is shown instead of the disabled play
                            // image.
                            if (lblPlayTitle.Text == "停止") {
                                btnRecPlay.BackgroundImage = Properties.Resources.音声操作_停止;
                            } else {
                                btnRecPlay.BackgroundImage = Properties.Resources.再生アイコン_無効時;
                            }
                        }
                        break;
                    case SoundApp.Controls.CSoundMenu.SoundFunc.SoundImport:
                        // In import mode, save needs the converted work file, and the import
                        // player must point at that file and not at the source file the user
                        // picked.
                        spcImportFile.PlayButtonEnable = btnChannelSave.Enabled = (enable && System.IO.File.Exists(CDefines.ImportWorkFile)
                            && spcImportFile.WaveFile == CDefines.ImportWorkFile);
                        spcImportFile.SetFileInfo(false, enable);
                        break;
                    default:
                        break;
                }
                spChannelPlay.Enabled = enable;
                if (enable) {
                    // Delete and play are on only if a selected row has ExistFlag 1, that is, a
                    // sound file is stored for it.
                    btnDelete.Enabled = spChannelPlay.PlayButtonEnable= dgvChannel.SelectedRows.Cast<DataGridViewRow>().Any(x => (int)x.Cells[colExistFlag.Index].Value == 1);
                } else {
                    btnDelete.Enabled= spChannelPlay.PlayButtonEnable = false;
                }

            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 入力途中の文章を破棄するか確認処理
        /// </summary>
        /// <returns></returns>
        private bool IsCancelEditTextDiscard () {
            try {
                // Only synthesis mode has text that can be lost. True means the user chose to keep
                // the text, so the caller must stop what it was doing.
                if (smSettingMode.SelectedButton == SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate) {
                    bool cancel = false;
                    ChannelListSelectionChanged(ref cancel);
                    return cancel;
                }
                return false;
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                // On an exception the caller goes ahead as if the user agreed to discard.
                return false;
            }
        }

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSoundBase_Load(object sender, EventArgs e) {
            try {
                if (this.DesignMode) return;
                // Selects the first talker and calls the handler by hand. The handler was attached
                // after the combo was bound and only logs the talker. If the settings failed to
                // load, the talker combo was never filled.
                if (cmbTalker.Items.Count > 0) {
                    cmbTalker.SelectedIndex = 0;
                    cmbTalker_SelectedIndexChanged(cmbTalker, new EventArgs());
                }
                // Loads the synthesis library in the background. Until it completes, the library
                // controls that InitializeComponent_VoiceCreate disabled stay off.
                bgwReadVCLibrary.RunWorkerAsync();
                // Clears the grid selection without running the selection handler. The background
                // completion later selects the saved row.
                LoadingFlag = true;      
                dgvChannel.ClearSelection();
                LoadingFlag = false;
                Activate();

                // Set last, so row switching only starts to check text and load sentences once the
                // form is fully loaded.
                InitComplete = true;
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// フォームクローズ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSoundBase_FormClosing ( object sender, FormClosingEventArgs e ) {
            try {
                if (!FormClosingCancelFlag) {
                    // Moving focus to Close makes the grid validate a pending name edit. That
                    // validation may set FormClosingCancelFlag, which is checked next.
                    btnClose.Focus(); //フォーカスをフォークローズが起きたコントロールから外す
                }
                // A failed name edit cancels this close once. The finally below clears the flag,
                // so the next close attempt is not blocked.
                if (FormClosingCancelFlag) {
                    e.Cancel = true;
                    return;
                }
                if (this.IsCancelEditTextDiscard()) {
                    e.Cancel = true;
                    return;
                }
                // Writes every entry before closing, so changes kept only in ChLogic are saved.
                UpdateMessageTbl();
                if (Player.Playing) {
                    Player.Stop();
                    Player.Close();
                }
                // A running recording is stopped and saved to the work file, while monitoring is
                // stopped without saving, since it passes null.
                if (Recorder.Recording) {
                    Recorder.Stop(CDefines.RecordWorkFile);
                }
                if (Recorder.Monitoring) {
                    Recorder.Stop(null);
                }
                // Failing to delete the temporary recording is logged and does not stop the form
                // from closing.
                try {
                    if (System.IO.File.Exists(CDefines.TempRecordFile)) {
                        System.IO.File.Delete(CDefines.TempRecordFile);
                    }
                } catch (Exception ex) {
                    CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }finally {
                FormClosingCancelFlag = false;
            }
        }

        /// <summary>
        /// 音声作成タブクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVoiceCreate_Click ( object sender, EventArgs e ) {
            TabSelect(SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate);
        }

        /// <summary>
        /// 録音タブクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecord_Click (object sender, EventArgs e ) {
            TabSelect(SoundApp.Controls.CSoundMenu.SoundFunc.Record);
        }

        /// <summary>
        /// 音声取込みタブクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSoundImport_Click ( object sender, EventArgs e ) {
            TabSelect(SoundApp.Controls.CSoundMenu.SoundFunc.SoundImport);

        }

        /// <summary>
        /// チャネル種別選択時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cboChannelType_SelectedValueChanged ( object sender, EventArgs e ) {
            // Ignores the moment when the combo has no selection, changes made by code, and
            // choosing the type that is already shown.
            if (((ComboBox)sender).SelectedIndex < 0) return;
            if (LoadingFlag) return;
            if(cboChannelType.SelectedIndex == SelectedCboChannelIdx) { return; }
            // If the user keeps the unsaved text, the combo goes back to the previous type. The
            // flag stops that change from running this handler again.
            if (IsCancelEditTextDiscard()) {
                LoadingFlag = true;
                cboChannelType.SelectedIndex = SelectedCboChannelIdx;
                LoadingFlag = false;
                return;
            }
            if(smSettingMode.SelectedButton == SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate) {
                // ChannelListSelectionChanged focuses SetActiveControl in its finally and enables
                // the combo again, so focus comes back here after the check.
                SetActiveControl = cboChannelType;
                cboChannelType.Enabled = false;
            }
            // Stored before the list is rebuilt, so later calls treat this type as the current
            // one.
            SelectedCboChannelIdx = cboChannelType.SelectedIndex;
            ShowMessageList();
            
            // Called by hand because the rows were rebuilt while LoadingFlag was set, so the
            // handler ignored the selection events at that time.
            dgvChannel_SelectionChanged(dgvChannel, new EventArgs());
        }

        /// <summary>
        /// メッセージ一覧行選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dgvChannel_SelectionChanged ( object sender, EventArgs e ) {
            try {
                if (LoadingFlag) return;
                var dgv = (DataGridView)sender;
                if (dgv.Rows.Count == 0) {
                    return;
                }
                // When nothing is selected, the last saved row is selected again, which raises
                // this event with SelectedRows[0] set. It is done after the current event: a
                // click may first clear the selection and then select the clicked row, and
                // selecting the saved row in between would leave both selected.
                if (dgv.SelectedRows.Count == 0) {
                    if (!IsHandleCreated) return;
                    BeginInvoke((Action)(() => {
                        if (dgv.SelectedRows.Count == 0 && SaveSelectedRowIndex < dgv.Rows.Count) {
                            dgv.Rows[SaveSelectedRowIndex].Selected = true;
                        }
                    }));
                    return;
                }
                // The old number and label are kept, so that if the user keeps unsaved text the
                // previous row can be put back.
                var saveSelNum = SelectedMessageNum;
                var saveSelId = lblSelectedChannelId.Text;
                // The new entry is set before ChannelListSelectionChanged runs, because that
                // method loads the sentence of SelectedMessageNum.
                SelectedMessageNum = Function.ToInt(dgvChannel.SelectedRows[0].Cells[colMessageNum.Index].Value);
                lblSelectedChannelId.Text = SelectedMessageNum.ToString();

                switch (smSettingMode.SelectedButton) {
                    case SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate:
                        bool cancel = false;
                        ChannelListSelectionChanged(ref cancel);
                        // When the change is refused, the old number, label and row come back.
                        // LoadingFlag keeps the selection change made by code from coming back
                        // into this handler.
                        if (cancel) {
                            SelectedMessageNum = saveSelNum;
                            lblSelectedChannelId.Text = saveSelId;
                            LoadingFlag = true;
                            dgvChannel.ClearSelection();
                            dgv.Rows[SaveSelectedRowIndex].Selected = true;
                            LoadingFlag = false;
                        }
                        break;
                    case SoundApp.Controls.CSoundMenu.SoundFunc.Record:
                        break;
                        
                    case SoundApp.Controls.CSoundMenu.SoundFunc.SoundImport:
                        break;
                    default:
                        break;
                }
                // The channel player plays by message number, so it must follow the selected
                // entry.
                spChannelPlay.MessageChannel = SelectedMessageNum;                
                btnDelete.Enabled = dgvChannel.SelectedRows.Cast<DataGridViewRow>().Any(x => (int)x.Cells[colExistFlag.Index].Value == 1);
                // After a refused change, the restored row is selected, so this index stays as it
                // was.
                SaveSelectedRowIndex = dgvChannel.SelectedRows[0].Index;
                // Refresh and DoEvents repaint the grid at once, before any slow work that
                // follows.
                dgvChannel.Refresh();
                Application.DoEvents();
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }

        }

        /// <summary>
        /// メッセージ一覧行ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvChannel_CellDoubleClick ( object sender, DataGridViewCellEventArgs e ) {
            var dgv = (DataGridView)sender;
            // Only the color column of a data row reacts; the header row has index -1. The dialog
            // opens on the cell's current color.
            if (e.ColumnIndex == colViewColor.Index && e.RowIndex != -1) {
                ColorDialog.SelectedColor = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor;
                if (ColorDialog.ShowDialog() == DialogResult.OK) {
                    int messageNum = (int)dgvChannel.Rows[e.RowIndex].Cells[colMessageNum.Index].Value;
                    // The new color is stored in the channel logic and written for that one entry
                    // at once, so it does not depend on the write at close.
                    ChLogic.UpdateChannelList(messageNum, CCommonLogic.ColorToInt(ColorDialog.SelectedColor));
                    ChLogic.WriteChannel(messageNum);
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = ColorDialog.SelectedColor;
                }
            }
        }

        /// <summary>
        /// メッセージ一覧メッセージ名変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvChannel_CellValueChanged ( object sender, DataGridViewCellEventArgs e ) {
            try {
                // Rows added by ShowMessageList can raise this event too; they are not edits.
                if (LoadingFlag) return;
                var dgv = (DataGridView)sender;
                // Only the name column is saved. The entry is written and the channel list file is
                // built again, so that file shows the new name right away.
                if (e.ColumnIndex == colChannelName.Index && e.RowIndex >= 0) {
                    // The name is stored for the message of the edited row.
                    int messageNum = (int)dgv.Rows[e.RowIndex].Cells[colMessageNum.Index].Value;
                    ChLogic.UpdateChannelList(messageNum, dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    ChLogic.WriteChannel(messageNum);
                    ChLogic.CreateChannelListFile();
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// メッセージ一覧カラー列描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvChannel_CellPainting ( object sender, DataGridViewCellPaintingEventArgs e ) {
            try {
                // Handles only the background of color cells in data rows. All other cells and
                // parts are painted as usual.
                if (e.RowIndex != -1 && e.ColumnIndex == colViewColor.Index && (e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background) {
                    int messageNum = (int)dgvChannel.Rows[e.RowIndex].Cells[colMessageNum.Index].Value;
                    // Takes the color from the channel logic on each paint, so the cell follows
                    // the stored value even if the style was changed elsewhere.
                    dgvChannel.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = CCommonLogic.IntToColor(ChLogic.GetViewColor(messageNum));
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.Background);

                    // Setting Handled stops the default painting, and with it the cell borders.
                    // The right and bottom grid lines are drawn here by hand, at Right - 1 and
                    // Bottom - 1 inside the cell bounds.
                    Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                    Pen gridLinePen = new Pen(SystemColors.ControlDark);
                    e.Graphics.DrawLine(gridLinePen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                    e.Graphics.DrawLine(gridLinePen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);

                    e.Handled = true;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// メッセージ一覧編集確定時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvChannel_CellValidating ( object sender, DataGridViewCellValidatingEventArgs e ) {
            try {
                DataGridView dgv = (DataGridView)sender;
                // Only real edits are checked. New rows and cells that are neither dirty nor being
                // edited pass without a length check (Mono does not mark an edited text cell dirty).
                if (e.RowIndex == dgv.NewRowIndex || !(dgv.IsCurrentCellDirty || dgv.IsCurrentCellInEditMode)) {
                    return;
                }                
                string strErrorMessage = string.Empty;
                // Checks the name against the column limit of 20 characters with
                // CFunc.LengthCheck, which also fills the error text.
                if (dgv.CurrentCell.OwningColumn.Index == colChannelName.Index && !(CFunc.LengthCheck(colChannelName.HeaderText, e.FormattedValue.ToString(), colChannelName.MaxInputLength, ref strErrorMessage))) {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.MstStrErr, CMessageDlg.MsgSubCode.NONE, strErrorMessage, colChannelName.HeaderText);
                    // CancelEdit puts back the old value and e.Cancel keeps the cell focused. The
                    // flag also blocks a close that this failed edit started.
                    dgv.CancelEdit();
                    e.Cancel = true;
                    FormClosingCancelFlag = true;
                } else {
                    // A valid edit, or one in another column, clears the flag, so an earlier
                    // failure does not block closing.
                    FormClosingCancelFlag = false;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// メッセージ一覧フォーカスが外れたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvChannel_Leave ( object sender, EventArgs e ) {
            try {
                BeginInvoke((MethodInvoker)(() => {
                    // This runs on the UI thread after the focus change. It clears a
                    // multi-selection when focus leaves, unless focus went to Delete, which needs
                    // the selected rows.
                    if (dgvChannel.SelectedRows.Count > 1 && this.ActiveControl.Name != btnDelete.Name) {
                        dgvChannel.ClearSelection();
                        // Goes back to the last single selection that the selection handler saved.
                        dgvChannel.Rows[SaveSelectedRowIndex].Selected = true;
                    }
                }));
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// チャネル一覧　再生開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spChannelPlay_PlayClick ( object sender, Controls.PlayEventArgs e ) {
            // Disables the form while an entry plays, then enables the channel player again, since
            // SetControlActive turned it off too and its stop button must still work.
            try {
                SetControlActive(false);
                spChannelPlay.Enabled = true;
                switch (smSettingMode.SelectedButton) {
                    case SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate:
                        pnlVoiceCreate.Enabled = false;
                        break;
                    case SoundApp.Controls.CSoundMenu.SoundFunc.Record:
                        pnlRecord.Enabled = false;
                        // In record mode the monitor and record buttons get their disabled images,
                        // because their panel is disabled.
                        btnMonitor.BackgroundImage = Properties.Resources.音声操作_モニタ不可;
                        btnRecording.BackgroundImage = Properties.Resources.音声操作_録音不可;
                        break;
                    case SoundApp.Controls.CSoundMenu.SoundFunc.SoundImport:
                        pnlSoundImport.Enabled = false;
                        break;
                    default:
                        break;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// チャネル一覧　再生停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spChannelPlay_SoundStop ( object sender, EventArgs e ) {
            try {
                // Undoes the play-start handler: the shared controls are enabled again and the
                // mode panel is unlocked.
                SetControlActive(true);
                switch (smSettingMode.SelectedButton) {
                    case SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate:
                        pnlVoiceCreate.Enabled = true;
                        break;
                    case SoundApp.Controls.CSoundMenu.SoundFunc.Record:
                        pnlRecord.Enabled = true;
                        btnMonitor.BackgroundImage = Properties.Resources.音声操作_モニタ;
                        btnRecording.BackgroundImage = Properties.Resources.音声操作_録音;
                        break;
                    case SoundApp.Controls.CSoundMenu.SoundFunc.SoundImport:
                        pnlSoundImport.Enabled = true;
                        break;
                    default:
                        break;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 音声保存ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChannelSave_Click ( object sender, EventArgs e ) {
            // The window stays suspended while the save of the current mode runs. The finally
            // resumes it even when the save throws.
            ProgramBase.SuspendWindow(this, true);
            try {
                switch (smSettingMode.SelectedButton) {
                    case SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate:
                        VoiceCreate();
                        break;
                    case SoundApp.Controls.CSoundMenu.SoundFunc.Record:
                        Record();
                        break;
                    case SoundApp.Controls.CSoundMenu.SoundFunc.SoundImport:
                        SoundImport();
                        break;
                    default:
                        break;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
            finally {
                // The save buttons are set again from the new state, and the wait cursor that
                // VoiceCreate sets is cleared.
                SetControlActive(true);
                this.Cursor = Cursors.Default;
                ProgramBase.SuspendWindow(this, false);
            }
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click ( object sender, EventArgs e ) {
            try {
                // The checks run in order: a row is selected, the unsaved text is handled, and a
                // selected row has a stored file. Only then is the user asked.
                if (dgvChannel.SelectedRows.Count == 0) {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.MsgSelectNon, CMessageDlg.MsgSubCode.NONE, "", "");
                    return;
                }
                if (IsCancelEditTextDiscard()) {
                    return;
                }

                DataGridViewSelectedRowCollection rows = dgvChannel.SelectedRows;
                CMessageDlg.MsgName msgName = CMessageDlg.MsgName.MsgDelConf;

                if (!rows.Cast<DataGridViewRow>().Any(a => Function.ToInt(a.Cells[colExistFlag.Index].Value) == 1)) {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.MsgSelectNon, CMessageDlg.MsgSubCode.NONE, "", "");
                    return;
                }

                // If any selected entry has UseFlag 1, the stronger confirmation text is used.
                if (rows.Cast<DataGridViewRow>().Any(a => Function.ToInt(a.Cells[colUseFlag.Index].Value) == 1)) {
                    msgName = CMessageDlg.MsgName.MsgUseDelConf;
                }

                if (CMessageDlg.ShowMessageDialog(this, msgName, CMessageDlg.MsgSubCode.NONE, "", "") == DialogResult.Yes) {
                    // The selection is copied to a list first, because the later reload changes
                    // the grid's selected rows.
                    var rowList = rows.Cast<DataGridViewRow>().ToList();
                    bool blErr = true;
                    foreach (DataGridViewRow row in rowList) {
                        // blErr stays true unless a delete fails. Every other row, including rows
                        // without a file, gets its default name and the fixed color value back.
                        if (Function.ToInt(row.Cells[colExistFlag.Index].Value) == 1 && !(ChLogic.DeleteChannelList((int)row.Cells[colMessageNum.Index].Value))) {
                            blErr = false;
                        } else {
                            ChLogic.UpdateChannelList((int)row.Cells[colMessageNum.Index].Value, row.Cells[colDefaultChannelName.Index].Value.ToString());
                            ChLogic.UpdateChannelList((int)row.Cells[colMessageNum.Index].Value, 16777215);
                        }
                    }
                    if (!blErr) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.NONE, "", "");
                    }
                    // After all rows are handled, the whole table is written, the list reloaded
                    // with the same selection and scroll, and the channel list file built again.
                    UpdateMessageTbl();
                    SaveChannelSelectedIndex();
                    GetMessageList();
                    SetChannelSelectedIndex();
                    ChLogic.CreateChannelListFile();
                    // Runs the selection handler again, so Delete and play follow the new exist
                    // flags of the selected row.
                    dgvChannel_SelectionChanged(dgvChannel, e);
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click ( object sender, EventArgs e ) {
            Close();
        }

        /// <summary>
        /// チャンネルクリアダブルクリック（Debug用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSelectedChannelId_DoubleClick (object sender, EventArgs e ) {
            // Writes a line of 50 hyphens to the console and does nothing else.
            Console.WriteLine(String.Empty.PadRight(50, '-'));
        }

        #region  Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// Dispose メソッドは、破棄を行うコードの一覧に置き換えないでください。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // IsDisposedValue makes a second call return at once, so the parts are not disposed
            // twice.
            if (IsDisposedValue) return;

            if (disposing) {
                ChLogic?.Dispose();
                ChLogic = null;
                bgwReadVCLibrary?.Dispose();
                bgwReadVCLibrary = null;
                tipPause?.Dispose();
                tipPause = null;
                VCLogic?.Dispose();
                VCLogic = null;
                // The timer is stopped before it is disposed, so no tick runs against a player or
                // recorder that is already disposed.
                tmrSound?.Stop();
                tmrSound?.Dispose();
                tmrSound = null;
                Player?.Dispose();
                Player = null;
                Recorder?.Dispose();
                Recorder = null;
                components?.Dispose();
            }

            base.Dispose(disposing);
            IsDisposedValue = true;
        }

        // メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        // 変更するには、Windows フォーム デザイナを使用してください。  
        // コード エディタでは、変更しないでください。
        private void InitializeComponent() {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSoundMain));
            this.lblTotalTimeTitle = new Label();
            this.lblTotalTime = new Label();
            this.btnClose = new Button();
            this.cboChannelType = new ComboBox();
            this.lblChannelType = new Label();
            this.pnlTotalTime = new Panel();
            this.lblSelectedChannelId = new Label();
            this.pnlRecord = new Panel();
            this.gbRecord = new GroupBox();
            this.gbRecordTime = new GroupBox();
            this.lblPlayTimeTitle = new Label();
            this.tbTime = new TrackBar();
            this.slcLevel = new SoundApp.Controls.CSoundLevelCmp();
            this.lblRecTotalTime = new Label();
            this.lblPlayTime = new Label();
            this.lblRecTotalTimeTitle = new Label();
            this.lblMonitorTitle = new Label();
            this.btnMonitor = new Button();
            this.lblRecordTitle = new Label();
            this.btnVolumeCtrl = new Button();
            this.lblPlayTitle = new Label();
            this.btnRecPlay = new Button();
            this.btnRecording = new Button();
            this.pnlSoundImport = new Panel();
            this.gbSoundImport = new GroupBox();
            this.txtFilePath = new TextBox();
            this.spcImportFile = new SoundApp.Controls.CSoundPlayCmp();
            this.btnSoundOpen = new Button();
            this.gbVoiceCreateSetting = new GroupBox();
            this.btnSettingSave = new Button();
            this.btnSettingRead = new Button();
            this.lblChannelSelectedValue = new Label();
            this.gpVoiceCreateEdit = new GroupBox();
            this.cmbTalker = new ComboBox();
            this.tbhSpeechText = new SoundApp.Controls.CTextBoxForHoyaCmp();
            this.cboAccent = new ComboBox();
            this.cboPause = new ComboBox();
            this.btnLoadMail = new Button();
            this.btnSaveSentence = new Button();
            this.lblAccent = new Label();
            this.lblTalker = new Label();
            this.lblPause = new Label();
            this.btnSetting = new Button();
            this.btnReadSentence = new Button();
            this.btnReadTemplate = new Button();
            this.btnDictionary = new Button();
            this.btnChannelSave = new Button();
            this.btnDelete = new Button();
            this.pnlVoiceCreate = new Panel();
            this.gbVoiceCreate = new GroupBox();
            this.spcVoiceCreate = new SoundApp.Controls.CSoundPlayCmp();
            this.spChannelPlay = new SoundApp.Controls.CSoundPlayCmp();
            this.smSettingMode = new SoundApp.Controls.CSoundMenu();
            this.dgvChannel = new CDataGridView();
            this.colMessageNum = new DataGridViewTextBoxColumn();
            this.colChannelNum = new DataGridViewTextBoxColumn();
            this.colViewColor = new DataGridViewTextBoxColumn();
            this.colChannelName = new DataGridViewTextBoxColumn();
            this.colDefaultChannelName = new DataGridViewTextBoxColumn();
            this.colRecordLength = new DataGridViewTextBoxColumn();
            this.colDispRecordLength = new DataGridViewTextBoxColumn();
            this.colHoyaFlag = new DataGridViewTextBoxColumn();
            this.colWaveFile = new DataGridViewTextBoxColumn();
            this.colUseFlag = new DataGridViewTextBoxColumn();
            this.colExistFlag = new DataGridViewTextBoxColumn();
            this.colFormat = new DataGridViewTextBoxColumn();
            this.colSpeechText = new DataGridViewTextBoxColumn();
            this.pnlTotalTime.SuspendLayout();
            this.pnlRecord.SuspendLayout();
            this.gbRecord.SuspendLayout();
            this.gbRecordTime.SuspendLayout();
            ((ISupportInitialize)(this.tbTime)).BeginInit();
            this.pnlSoundImport.SuspendLayout();
            this.gbSoundImport.SuspendLayout();
            this.gbVoiceCreateSetting.SuspendLayout();
            this.gpVoiceCreateEdit.SuspendLayout();
            this.pnlVoiceCreate.SuspendLayout();
            this.gbVoiceCreate.SuspendLayout();
            ((ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTotalTimeTitle
            // 
            this.lblTotalTimeTitle.AutoSize = true;
            this.lblTotalTimeTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblTotalTimeTitle.Location = new Point(1, 2);
            this.lblTotalTimeTitle.Name = "lblTotalTimeTitle";
            this.lblTotalTimeTitle.Size = new Size(65, 12);
            this.lblTotalTimeTitle.TabIndex = 0;
            this.lblTotalTimeTitle.Text = "総録音時間";
            // 
            // lblTotalTime
            // 
            this.lblTotalTime.AutoSize = true;
            this.lblTotalTime.Font = new Font("ＭＳ ゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblTotalTime.Location = new Point(72, 0);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Size = new Size(71, 15);
            this.lblTotalTime.TabIndex = 1;
            this.lblTotalTime.Text = "00:00:00";
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(656, 608);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(104, 32);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // cboChannelType
            // 
            this.cboChannelType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboChannelType.FormattingEnabled = true;
            this.cboChannelType.ImeMode = ImeMode.Disable;
            this.cboChannelType.Location = new Point(112, 16);
            this.cboChannelType.Name = "cboChannelType";
            this.cboChannelType.Size = new Size(176, 20);
            this.cboChannelType.TabIndex = 1;
            this.cboChannelType.SelectedValueChanged += new EventHandler(this.cboChannelType_SelectedValueChanged);
            // 
            // lblChannelType
            // 
            this.lblChannelType.AutoSize = true;
            this.lblChannelType.Location = new Point(24, 20);
            this.lblChannelType.Name = "lblChannelType";
            this.lblChannelType.Size = new Size(66, 12);
            this.lblChannelType.TabIndex = 0;
            this.lblChannelType.Text = "チャネル種別";
            // 
            // pnlTotalTime
            // 
            this.pnlTotalTime.Controls.Add(this.lblTotalTimeTitle);
            this.pnlTotalTime.Controls.Add(this.lblTotalTime);
            this.pnlTotalTime.Location = new Point(66, 514);
            this.pnlTotalTime.Name = "pnlTotalTime";
            this.pnlTotalTime.Size = new Size(144, 16);
            this.pnlTotalTime.TabIndex = 3;
            // 
            // lblSelectedChannelId
            // 
            this.lblSelectedChannelId.Location = new Point(258, 543);
            this.lblSelectedChannelId.Name = "lblSelectedChannelId";
            this.lblSelectedChannelId.Size = new Size(40, 12);
            this.lblSelectedChannelId.TabIndex = 12;
            this.lblSelectedChannelId.TextAlign = ContentAlignment.TopRight;
            this.lblSelectedChannelId.Visible = false;
            this.lblSelectedChannelId.DoubleClick += new EventHandler(this.lblSelectedChannelId_DoubleClick);
            // 
            // pnlRecord
            // 
            this.pnlRecord.Controls.Add(this.gbRecord);
            this.pnlRecord.Location = new Point(754, 46);
            this.pnlRecord.Name = "pnlRecord";
            this.pnlRecord.Size = new Size(387, 528);
            this.pnlRecord.TabIndex = 7;
            // 
            // gbRecord
            // 
            this.gbRecord.Controls.Add(this.gbRecordTime);
            this.gbRecord.Controls.Add(this.lblMonitorTitle);
            this.gbRecord.Controls.Add(this.btnMonitor);
            this.gbRecord.Controls.Add(this.lblRecordTitle);
            this.gbRecord.Controls.Add(this.btnVolumeCtrl);
            this.gbRecord.Controls.Add(this.lblPlayTitle);
            this.gbRecord.Controls.Add(this.btnRecPlay);
            this.gbRecord.Controls.Add(this.btnRecording);
            this.gbRecord.Location = new Point(8, 3);
            this.gbRecord.Name = "gbRecord";
            this.gbRecord.Size = new Size(371, 516);
            this.gbRecord.TabIndex = 8;
            this.gbRecord.TabStop = false;
            // 
            // gbRecordTime
            // 
            this.gbRecordTime.Controls.Add(this.lblPlayTimeTitle);
            this.gbRecordTime.Controls.Add(this.tbTime);
            this.gbRecordTime.Controls.Add(this.slcLevel);
            this.gbRecordTime.Controls.Add(this.lblRecTotalTime);
            this.gbRecordTime.Controls.Add(this.lblPlayTime);
            this.gbRecordTime.Controls.Add(this.lblRecTotalTimeTitle);
            this.gbRecordTime.Location = new Point(72, 9);
            this.gbRecordTime.Name = "gbRecordTime";
            this.gbRecordTime.Size = new Size(290, 189);
            this.gbRecordTime.TabIndex = 6;
            this.gbRecordTime.TabStop = false;
            // 
            // lblPlayTimeTitle
            // 
            this.lblPlayTimeTitle.AutoSize = true;
            this.lblPlayTimeTitle.Location = new Point(12, 129);
            this.lblPlayTimeTitle.Name = "lblPlayTimeTitle";
            this.lblPlayTimeTitle.Size = new Size(53, 12);
            this.lblPlayTimeTitle.TabIndex = 3;
            this.lblPlayTimeTitle.Text = "再生時間";
            // 
            // tbTime
            // 
            this.tbTime.AutoSize = false;
            this.tbTime.LargeChange = 500;
            this.tbTime.Location = new Point(7, 153);
            this.tbTime.Maximum = 10000;
            this.tbTime.Name = "tbTime";
            this.tbTime.Size = new Size(270, 25);
            this.tbTime.SmallChange = 100;
            this.tbTime.TabIndex = 5;
            this.tbTime.TickFrequency = 1000;
            this.tbTime.TickStyle = TickStyle.None;
            this.tbTime.ValueChanged += new EventHandler(this.tbTime_ValueChanged);
            // 
            // slcLevel
            // 
            this.slcLevel.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.slcLevel.Level = 0;
            this.slcLevel.Location = new Point(6, 29);
            this.slcLevel.Name = "slcLevel";
            this.slcLevel.Size = new Size(240, 60);
            this.slcLevel.TabIndex = 0;
            this.slcLevel.Value = 75;
            // 
            // lblRecTotalTime
            // 
            this.lblRecTotalTime.Font = new Font("ＭＳ ゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblRecTotalTime.Location = new Point(72, 104);
            this.lblRecTotalTime.Name = "lblRecTotalTime";
            this.lblRecTotalTime.Size = new Size(63, 18);
            this.lblRecTotalTime.TabIndex = 2;
            this.lblRecTotalTime.Text = "  00:00";
            this.lblRecTotalTime.TextAlign = ContentAlignment.TopRight;
            // 
            // lblPlayTime
            // 
            this.lblPlayTime.Font = new Font("ＭＳ ゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblPlayTime.Location = new Point(72, 127);
            this.lblPlayTime.Name = "lblPlayTime";
            this.lblPlayTime.Size = new Size(63, 18);
            this.lblPlayTime.TabIndex = 4;
            this.lblPlayTime.Text = "  00:00";
            this.lblPlayTime.TextAlign = ContentAlignment.TopRight;
            // 
            // lblRecTotalTimeTitle
            // 
            this.lblRecTotalTimeTitle.AutoSize = true;
            this.lblRecTotalTimeTitle.Location = new Point(12, 106);
            this.lblRecTotalTimeTitle.Name = "lblRecTotalTimeTitle";
            this.lblRecTotalTimeTitle.Size = new Size(53, 12);
            this.lblRecTotalTimeTitle.TabIndex = 1;
            this.lblRecTotalTimeTitle.Text = "録音時間";
            // 
            // lblMonitorTitle
            // 
            this.lblMonitorTitle.Location = new Point(9, 59);
            this.lblMonitorTitle.Name = "lblMonitorTitle";
            this.lblMonitorTitle.Size = new Size(60, 16);
            this.lblMonitorTitle.TabIndex = 1;
            this.lblMonitorTitle.Text = "モニター";
            this.lblMonitorTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnMonitor
            // 
            this.btnMonitor.BackgroundImage = Properties.Resources.音声操作_モニタ;
            this.btnMonitor.BackgroundImageLayout = ImageLayout.None;
            this.btnMonitor.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnMonitor.FlatAppearance.BorderSize = 0;
            this.btnMonitor.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            this.btnMonitor.FlatAppearance.MouseOverBackColor = SystemColors.Control;
            this.btnMonitor.FlatStyle = FlatStyle.Flat;
            this.btnMonitor.Location = new Point(18, 17);
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.Size = new Size(40, 40);
            this.btnMonitor.TabIndex = 0;
            this.btnMonitor.UseVisualStyleBackColor = true;
            this.btnMonitor.Click += new EventHandler(this.btnMonitor_Click);
            // 
            // lblRecordTitle
            // 
            this.lblRecordTitle.Location = new Point(9, 123);
            this.lblRecordTitle.Name = "lblRecordTitle";
            this.lblRecordTitle.Size = new Size(60, 16);
            this.lblRecordTitle.TabIndex = 3;
            this.lblRecordTitle.Text = "録音";
            this.lblRecordTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnVolumeCtrl
            // 
            this.btnVolumeCtrl.Location = new Point(257, 201);
            this.btnVolumeCtrl.Name = "btnVolumeCtrl";
            this.btnVolumeCtrl.Size = new Size(100, 23);
            this.btnVolumeCtrl.TabIndex = 7;
            this.btnVolumeCtrl.Text = "録音デバイス設定";
            this.btnVolumeCtrl.UseVisualStyleBackColor = true;
            this.btnVolumeCtrl.Click += new EventHandler(this.btnVolumeCtrl_Click);
            // 
            // lblPlayTitle
            // 
            this.lblPlayTitle.Location = new Point(9, 187);
            this.lblPlayTitle.Name = "lblPlayTitle";
            this.lblPlayTitle.Size = new Size(60, 16);
            this.lblPlayTitle.TabIndex = 5;
            this.lblPlayTitle.Text = "確認再生";
            this.lblPlayTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnRecPlay
            // 
            this.btnRecPlay.BackgroundImage = Properties.Resources.再生アイコン;
            this.btnRecPlay.BackgroundImageLayout = ImageLayout.None;
            this.btnRecPlay.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnRecPlay.FlatAppearance.BorderSize = 0;
            this.btnRecPlay.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            this.btnRecPlay.FlatAppearance.MouseOverBackColor = SystemColors.Control;
            this.btnRecPlay.FlatStyle = FlatStyle.Flat;
            this.btnRecPlay.Location = new Point(18, 145);
            this.btnRecPlay.Name = "btnRecPlay";
            this.btnRecPlay.Size = new Size(40, 40);
            this.btnRecPlay.TabIndex = 4;
            this.btnRecPlay.UseVisualStyleBackColor = true;
            this.btnRecPlay.Click += new EventHandler(this.btnRecPlay_Click);
            // 
            // btnRecording
            // 
            this.btnRecording.BackgroundImage = Properties.Resources.音声操作_録音;
            this.btnRecording.BackgroundImageLayout = ImageLayout.None;
            this.btnRecording.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnRecording.FlatAppearance.BorderSize = 0;
            this.btnRecording.FlatAppearance.MouseDownBackColor = SystemColors.Control;
            this.btnRecording.FlatAppearance.MouseOverBackColor = SystemColors.Control;
            this.btnRecording.FlatStyle = FlatStyle.Flat;
            this.btnRecording.Location = new Point(18, 81);
            this.btnRecording.Name = "btnRecording";
            this.btnRecording.Size = new Size(40, 40);
            this.btnRecording.TabIndex = 2;
            this.btnRecording.UseVisualStyleBackColor = true;
            this.btnRecording.Click += new EventHandler(this.btnRecording_Click);
            // 
            // pnlSoundImport
            // 
            this.pnlSoundImport.Controls.Add(this.gbSoundImport);
            this.pnlSoundImport.Location = new Point(1149, 46);
            this.pnlSoundImport.Name = "pnlSoundImport";
            this.pnlSoundImport.Size = new Size(387, 528);
            this.pnlSoundImport.TabIndex = 8;
            // 
            // gbSoundImport
            // 
            this.gbSoundImport.Controls.Add(this.txtFilePath);
            this.gbSoundImport.Controls.Add(this.spcImportFile);
            this.gbSoundImport.Controls.Add(this.btnSoundOpen);
            this.gbSoundImport.Location = new Point(8, 3);
            this.gbSoundImport.Name = "gbSoundImport";
            this.gbSoundImport.Size = new Size(371, 516);
            this.gbSoundImport.TabIndex = 3;
            this.gbSoundImport.TabStop = false;
            // 
            // txtFilePath
            // 
            this.txtFilePath.BackColor = SystemColors.Control;
            this.txtFilePath.Location = new Point(17, 29);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new Size(257, 19);
            this.txtFilePath.TabIndex = 0;
            this.txtFilePath.Text = "ファイルを選択してください。";
            // 
            // spcImportFile
            // 
            this.spcImportFile.BitPerSample = CWaveHeader.BitPerSample.B8;
            this.spcImportFile.ChannelNum = CWaveHeader.ChannelNum.MONORAL;
            this.spcImportFile.DisabledImage = Properties.Resources.再生アイコン_無効時;
            this.spcImportFile.EnabledImage = Properties.Resources.再生アイコン;
            this.spcImportFile.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.spcImportFile.FormatId = CWaveHeader.FormatId.MU_LAW;
            this.spcImportFile.Freaquency = CWaveHeader.Frequency.F8;
            this.spcImportFile.Location = new Point(10, 62);
            this.spcImportFile.MessageChannel = 0;
            this.spcImportFile.MinimumSize = new Size(344, 96);
            this.spcImportFile.Name = "spcImportFile";
            this.spcImportFile.PlayButtonEnable = true;
            this.spcImportFile.PlayMode = SoundApp.Controls.CSoundPlayCmp.PlayTarget.SoundFile;
            this.spcImportFile.PlayText = "確認再生";
            this.spcImportFile.Size = new Size(354, 96);
            this.spcImportFile.StopImage = Properties.Resources.音声操作_停止;
            this.spcImportFile.TabIndex = 2;
            this.spcImportFile.PlayClick += new EventHandler<SoundApp.Controls.PlayEventArgs>(this.spcImportFile_PlayClick);
            this.spcImportFile.SoundStop += new EventHandler<EventArgs>(this.spcImportFile_SoundStop);
            // 
            // btnSoundOpen
            // 
            this.btnSoundOpen.Location = new Point(274, 27);
            this.btnSoundOpen.Name = "btnSoundOpen";
            this.btnSoundOpen.Size = new Size(75, 23);
            this.btnSoundOpen.TabIndex = 1;
            this.btnSoundOpen.Text = "参照";
            this.btnSoundOpen.UseVisualStyleBackColor = true;
            this.btnSoundOpen.Click += new EventHandler(this.btnSoundOpen_Click);
            // 
            // gbVoiceCreateSetting
            // 
            this.gbVoiceCreateSetting.Controls.Add(this.btnSettingSave);
            this.gbVoiceCreateSetting.Controls.Add(this.btnSettingRead);
            this.gbVoiceCreateSetting.Location = new Point(9, 454);
            this.gbVoiceCreateSetting.Name = "gbVoiceCreateSetting";
            this.gbVoiceCreateSetting.Size = new Size(187, 53);
            this.gbVoiceCreateSetting.TabIndex = 2;
            this.gbVoiceCreateSetting.TabStop = false;
            this.gbVoiceCreateSetting.Text = "文章一覧/辞書/詳細設定";
            // 
            // btnSettingSave
            // 
            this.btnSettingSave.Location = new Point(97, 18);
            this.btnSettingSave.Name = "btnSettingSave";
            this.btnSettingSave.Size = new Size(75, 23);
            this.btnSettingSave.TabIndex = 1;
            this.btnSettingSave.Text = "保存";
            this.btnSettingSave.UseVisualStyleBackColor = true;
            this.btnSettingSave.Click += new EventHandler(this.btnSettingSave_Click);
            // 
            // btnSettingRead
            // 
            this.btnSettingRead.Location = new Point(13, 18);
            this.btnSettingRead.Name = "btnSettingRead";
            this.btnSettingRead.Size = new Size(75, 23);
            this.btnSettingRead.TabIndex = 0;
            this.btnSettingRead.Text = "読込";
            this.btnSettingRead.UseVisualStyleBackColor = true;
            this.btnSettingRead.Click += new EventHandler(this.btnSettingRead_Click);
            // 
            // lblChannelSelectedValue
            // 
            this.lblChannelSelectedValue.Location = new Point(258, 526);
            this.lblChannelSelectedValue.Name = "lblChannelSelectedValue";
            this.lblChannelSelectedValue.Size = new Size(40, 12);
            this.lblChannelSelectedValue.TabIndex = 3;
            this.lblChannelSelectedValue.TextAlign = ContentAlignment.TopRight;
            // 
            // gpVoiceCreateEdit
            // 
            this.gpVoiceCreateEdit.Controls.Add(this.cmbTalker);
            this.gpVoiceCreateEdit.Controls.Add(this.tbhSpeechText);
            this.gpVoiceCreateEdit.Controls.Add(this.cboAccent);
            this.gpVoiceCreateEdit.Controls.Add(this.cboPause);
            this.gpVoiceCreateEdit.Controls.Add(this.btnLoadMail);
            this.gpVoiceCreateEdit.Controls.Add(this.btnSaveSentence);
            this.gpVoiceCreateEdit.Controls.Add(this.lblAccent);
            this.gpVoiceCreateEdit.Controls.Add(this.lblTalker);
            this.gpVoiceCreateEdit.Controls.Add(this.lblPause);
            this.gpVoiceCreateEdit.Controls.Add(this.btnSetting);
            this.gpVoiceCreateEdit.Controls.Add(this.btnReadSentence);
            this.gpVoiceCreateEdit.Controls.Add(this.btnReadTemplate);
            this.gpVoiceCreateEdit.Controls.Add(this.btnDictionary);
            this.gpVoiceCreateEdit.Location = new Point(9, 9);
            this.gpVoiceCreateEdit.Name = "gpVoiceCreateEdit";
            this.gpVoiceCreateEdit.Size = new Size(353, 297);
            this.gpVoiceCreateEdit.TabIndex = 0;
            this.gpVoiceCreateEdit.TabStop = false;
            this.gpVoiceCreateEdit.Text = "文章編集";
            // 
            // cmbTalker
            // 
            this.cmbTalker.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTalker.Font = new Font("MS UI Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.cmbTalker.FormattingEnabled = true;
            this.cmbTalker.Location = new Point(216, 81);
            this.cmbTalker.Name = "cmbTalker";
            this.cmbTalker.Size = new Size(121, 21);
            this.cmbTalker.TabIndex = 9;
            // 
            // tbhSpeechText
            // 
            this.tbhSpeechText.CharNumByLine = 25;
            this.tbhSpeechText.CharSize = 12;
            this.tbhSpeechText.Draging = false;
            this.tbhSpeechText.EditEnable = true;
            this.tbhSpeechText.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.tbhSpeechText.LineNum = 100;
            this.tbhSpeechText.Location = new Point(14, 107);
            this.tbhSpeechText.Margin = new Padding(0);
            this.tbhSpeechText.Name = "tbhSpeechText";
            this.tbhSpeechText.Size = new Size(328, 158);
            this.tbhSpeechText.SpeechText = "";
            this.tbhSpeechText.TabIndex = 10;
            this.tbhSpeechText.SpeechTextInputEH += new EventHandler<SoundApp.Controls.TextInputEventArgs>(this.tbhSpeechText_SpeechTextInput);
            this.tbhSpeechText.SpeechTextCopyEH += new EventHandler<SoundApp.Controls.TextCopyEventArgs>(this.tbhSpeechText_SpeechTextCopy);
            this.tbhSpeechText.SpeechTextPasteEH += new EventHandler<SoundApp.Controls.TextPasteEventArgs>(this.tbhSpeechText_SpeechTextPaste);
            this.tbhSpeechText.SpeechPictureRightClick += new EventHandler<EventArgs>(this.tbhSpeechText_SpeechPictureRightClick);
            this.tbhSpeechText.SpeechTextSetCursor += new EventHandler<EventArgs>(this.tbhSpeechText_SpeechTextSetCursor);
            this.tbhSpeechText.SelectionChangedSpeechText += new EventHandler<EventArgs>(this.tbhSpeechText_SelectionChangedSpeechText);
            // 
            // cboAccent
            // 
            this.cboAccent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAccent.Font = new Font("MS UI Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.cboAccent.FormattingEnabled = true;
            this.cboAccent.Location = new Point(14, 81);
            this.cboAccent.Name = "cboAccent";
            this.cboAccent.Size = new Size(73, 21);
            this.cboAccent.TabIndex = 5;
            this.cboAccent.SelectedIndexChanged += new EventHandler(this.cmbAccent_SelectedIndexChanged);
            // 
            // cboPause
            // 
            this.cboPause.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPause.Font = new Font("MS UI Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.cboPause.FormattingEnabled = true;
            this.cboPause.Location = new Point(98, 81);
            this.cboPause.Name = "cboPause";
            this.cboPause.Size = new Size(73, 21);
            this.cboPause.TabIndex = 7;
            this.cboPause.SelectedIndexChanged += new EventHandler(this.cmbPause_SelectedIndexChanged);
            // 
            // btnLoadMail
            // 
            this.btnLoadMail.Location = new Point(168, 268);
            this.btnLoadMail.Name = "btnLoadMail";
            this.btnLoadMail.Size = new Size(75, 23);
            this.btnLoadMail.TabIndex = 11;
            this.btnLoadMail.Text = "メール引用";
            this.btnLoadMail.UseVisualStyleBackColor = true;
            this.btnLoadMail.Click += new EventHandler(this.btnLoadMail_Click);
            // 
            // btnSaveSentence
            // 
            this.btnSaveSentence.Location = new Point(267, 268);
            this.btnSaveSentence.Name = "btnSaveSentence";
            this.btnSaveSentence.Size = new Size(75, 23);
            this.btnSaveSentence.TabIndex = 12;
            this.btnSaveSentence.Text = "文章保存";
            this.btnSaveSentence.UseVisualStyleBackColor = true;
            this.btnSaveSentence.Click += new EventHandler(this.btnSaveSentence_Click);
            // 
            // lblAccent
            // 
            this.lblAccent.AutoSize = true;
            this.lblAccent.Location = new Point(11, 63);
            this.lblAccent.Name = "lblAccent";
            this.lblAccent.Size = new Size(73, 12);
            this.lblAccent.TabIndex = 4;
            this.lblAccent.Text = "アクセント強弱";
            // 
            // lblTalker
            // 
            this.lblTalker.AutoSize = true;
            this.lblTalker.Location = new Point(214, 63);
            this.lblTalker.Name = "lblTalker";
            this.lblTalker.Size = new Size(53, 12);
            this.lblTalker.TabIndex = 8;
            this.lblTalker.Text = "話者選択";
            // 
            // lblPause
            // 
            this.lblPause.AutoSize = true;
            this.lblPause.Location = new Point(96, 63);
            this.lblPause.Name = "lblPause";
            this.lblPause.Size = new Size(59, 12);
            this.lblPause.TabIndex = 6;
            this.lblPause.Text = "ポーズ間隔";
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new Point(265, 18);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new Size(75, 23);
            this.btnSetting.TabIndex = 3;
            this.btnSetting.Text = "詳細設定";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new EventHandler(this.btnSetting_Click);
            // 
            // btnReadSentence
            // 
            this.btnReadSentence.Location = new Point(13, 18);
            this.btnReadSentence.Name = "btnReadSentence";
            this.btnReadSentence.Size = new Size(75, 23);
            this.btnReadSentence.TabIndex = 0;
            this.btnReadSentence.Text = "文章一覧";
            this.btnReadSentence.UseVisualStyleBackColor = true;
            this.btnReadSentence.Click += new EventHandler(this.btnReadSentence_Click);
            // 
            // btnReadTemplate
            // 
            this.btnReadTemplate.Location = new Point(97, 18);
            this.btnReadTemplate.Name = "btnReadTemplate";
            this.btnReadTemplate.Size = new Size(75, 23);
            this.btnReadTemplate.TabIndex = 1;
            this.btnReadTemplate.Text = "テンプレート";
            this.btnReadTemplate.UseVisualStyleBackColor = true;
            this.btnReadTemplate.Click += new EventHandler(this.btnReadTemplate_Click);
            // 
            // btnDictionary
            // 
            this.btnDictionary.Location = new Point(181, 18);
            this.btnDictionary.Name = "btnDictionary";
            this.btnDictionary.Size = new Size(75, 23);
            this.btnDictionary.TabIndex = 2;
            this.btnDictionary.Text = "辞書";
            this.btnDictionary.UseVisualStyleBackColor = true;
            this.btnDictionary.Click += new EventHandler(this.btnDictionary_Click);
            // 
            // btnChannelSave
            // 
            this.btnChannelSave.Location = new Point(528, 600);
            this.btnChannelSave.Name = "btnChannelSave";
            this.btnChannelSave.Size = new Size(104, 40);
            this.btnChannelSave.TabIndex = 9;
            this.btnChannelSave.Text = "音声保存";
            this.btnChannelSave.UseVisualStyleBackColor = true;
            this.btnChannelSave.Click += new EventHandler(this.btnChannelSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(276, 511);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // pnlVoiceCreate
            // 
            this.pnlVoiceCreate.Controls.Add(this.gbVoiceCreate);
            this.pnlVoiceCreate.Location = new Point(361, 46);
            this.pnlVoiceCreate.Name = "pnlVoiceCreate";
            this.pnlVoiceCreate.Size = new Size(387, 528);
            this.pnlVoiceCreate.TabIndex = 6;
            // 
            // gbVoiceCreate
            // 
            this.gbVoiceCreate.Controls.Add(this.gpVoiceCreateEdit);
            this.gbVoiceCreate.Controls.Add(this.gbVoiceCreateSetting);
            this.gbVoiceCreate.Controls.Add(this.spcVoiceCreate);
            this.gbVoiceCreate.Location = new Point(8, 3);
            this.gbVoiceCreate.Name = "gbVoiceCreate";
            this.gbVoiceCreate.Size = new Size(371, 516);
            this.gbVoiceCreate.TabIndex = 0;
            this.gbVoiceCreate.TabStop = false;
            // 
            // spcVoiceCreate
            // 
            this.spcVoiceCreate.BitPerSample = CWaveHeader.BitPerSample.B8;
            this.spcVoiceCreate.ChannelNum = CWaveHeader.ChannelNum.MONORAL;
            this.spcVoiceCreate.DisabledImage = Properties.Resources.再生アイコン_無効時;
            this.spcVoiceCreate.EnabledImage = Properties.Resources.再生アイコン;
            this.spcVoiceCreate.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.spcVoiceCreate.FormatId = CWaveHeader.FormatId.MU_LAW;
            this.spcVoiceCreate.Freaquency = CWaveHeader.Frequency.F8;
            this.spcVoiceCreate.Location = new Point(10, 306);
            this.spcVoiceCreate.MessageChannel = 0;
            this.spcVoiceCreate.MinimumSize = new Size(344, 96);
            this.spcVoiceCreate.Name = "spcVoiceCreate";
            this.spcVoiceCreate.PlayButtonEnable = true;
            this.spcVoiceCreate.PlayMode = SoundApp.Controls.CSoundPlayCmp.PlayTarget.SentenceVoince;
            this.spcVoiceCreate.PlayText = "確認再生";
            this.spcVoiceCreate.Size = new Size(354, 96);
            this.spcVoiceCreate.StopImage = Properties.Resources.音声操作_停止;
            this.spcVoiceCreate.TabIndex = 1;
            this.spcVoiceCreate.PlayClick += new EventHandler<SoundApp.Controls.PlayEventArgs>(this.spcVoiceCreate_PlayClick);
            this.spcVoiceCreate.SoundStop += new EventHandler<EventArgs>(this.spcVoiceCreate_SoundStop);
            // 
            // spChannelPlay
            // 
            this.spChannelPlay.BitPerSample = CWaveHeader.BitPerSample.NON;
            this.spChannelPlay.ChannelNum = CWaveHeader.ChannelNum.NON;
            this.spChannelPlay.DisabledImage = Properties.Resources.音声確認_再生不可;
            this.spChannelPlay.EnabledImage = Properties.Resources.音声確認_再生;
            this.spChannelPlay.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.spChannelPlay.FormatId = CWaveHeader.FormatId.NON;
            this.spChannelPlay.Freaquency = CWaveHeader.Frequency.NON;
            this.spChannelPlay.Location = new Point(11, 536);
            this.spChannelPlay.MessageChannel = 0;
            this.spChannelPlay.MinimumSize = new Size(300, 100);
            this.spChannelPlay.Name = "spChannelPlay";
            this.spChannelPlay.PlayButtonEnable = true;
            this.spChannelPlay.PlayMode = SoundApp.Controls.CSoundPlayCmp.PlayTarget.SoundFileFromChannelID;
            this.spChannelPlay.PlayText = "再生";
            this.spChannelPlay.Size = new Size(342, 100);
            this.spChannelPlay.StopImage = Properties.Resources.音声操作_停止;
            this.spChannelPlay.TabIndex = 5;
            this.spChannelPlay.PlayClick += new EventHandler<SoundApp.Controls.PlayEventArgs>(this.spChannelPlay_PlayClick);
            this.spChannelPlay.SoundStop += new EventHandler<EventArgs>(this.spChannelPlay_SoundStop);
            // 
            // smSettingMode
            // 
            this.smSettingMode.BackColor = SystemColors.Control;
            this.smSettingMode.BackgroundImageLayout = ImageLayout.None;
            this.smSettingMode.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.smSettingMode.Location = new Point(350, 0);
            this.smSettingMode.Margin = new Padding(0);
            this.smSettingMode.Name = "smSettingMode";
            this.smSettingMode.SelectedButton = SoundApp.Controls.CSoundMenu.SoundFunc.VoiceCreate;
            this.smSettingMode.Size = new Size(440, 43);
            this.smSettingMode.TabIndex = 11;
            this.smSettingMode.VoiceCreateClick += new EventHandler<EventArgs>(this.btnVoiceCreate_Click);
            this.smSettingMode.RecordClick += new EventHandler<EventArgs>(this.btnRecord_Click);
            this.smSettingMode.SoundImportClick += new EventHandler<EventArgs>(this.btnSoundImport_Click);
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeColumns = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.AlwaysShowVerticalScrollbar = true;
            this.dgvChannel.BackgroundColor = Color.White;
            this.dgvChannel.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvChannel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvChannel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannel.Columns.AddRange(new DataGridViewColumn[] {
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
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvChannel.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvChannel.EnterTab = false;
            this.dgvChannel.Location = new Point(24, 48);
            this.dgvChannel.Name = "dgvChannel";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvChannel.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.RowHeadersWidth = 25;
            dataGridViewCellStyle4.NullValue = null;
            this.dgvChannel.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvChannel.RowTemplate.Height = 21;
            this.dgvChannel.ScrollBars = ScrollBars.Vertical;
            this.dgvChannel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannel.Size = new Size(327, 454);
            this.dgvChannel.StandardTab = true;
            this.dgvChannel.TabIndex = 2;
            this.dgvChannel.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvChannel_CellDoubleClick);
            this.dgvChannel.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvChannel_CellPainting);
            this.dgvChannel.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvChannel_CellValidating);
            this.dgvChannel.CellValueChanged += new DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannel.SelectionChanged += new EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannel.Leave += new EventHandler(this.dgvChannel_Leave);
            // 
            // colMessageNum
            // 
            this.colMessageNum.HeaderText = "MessageNum";
            this.colMessageNum.Name = "colMessageNum";
            this.colMessageNum.Visible = false;
            // 
            // colChannelNum
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.colChannelNum.DefaultCellStyle = dataGridViewCellStyle5;
            this.colChannelNum.HeaderText = "ch";
            this.colChannelNum.Name = "colChannelNum";
            this.colChannelNum.ReadOnly = true;
            this.colChannelNum.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colChannelNum.Width = 25;
            // 
            // colViewColor
            // 
            this.colViewColor.HeaderText = "";
            this.colViewColor.Name = "colViewColor";
            this.colViewColor.ReadOnly = true;
            this.colViewColor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colViewColor.Width = 20;
            // 
            // colChannelName
            // 
            this.colChannelName.HeaderText = "メッセージ名";
            this.colChannelName.MaxInputLength = 20;
            this.colChannelName.Name = "colChannelName";
            this.colChannelName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colChannelName.Width = 172;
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
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.colDispRecordLength.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDispRecordLength.HeaderText = "時間";
            this.colDispRecordLength.Name = "colDispRecordLength";
            this.colDispRecordLength.ReadOnly = true;
            this.colDispRecordLength.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colDispRecordLength.Width = 50;
            // 
            // colHoyaFlag
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colHoyaFlag.DefaultCellStyle = dataGridViewCellStyle7;
            this.colHoyaFlag.HeaderText = "音声合成";
            this.colHoyaFlag.Name = "colHoyaFlag";
            this.colHoyaFlag.ReadOnly = true;
            this.colHoyaFlag.Resizable = DataGridViewTriState.False;
            this.colHoyaFlag.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            // frmSoundMain
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(1370, 649);
            this.Controls.Add(this.btnChannelSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.spChannelPlay);
            this.Controls.Add(this.pnlRecord);
            this.Controls.Add(this.lblChannelSelectedValue);
            this.Controls.Add(this.pnlSoundImport);
            this.Controls.Add(this.smSettingMode);
            this.Controls.Add(this.pnlVoiceCreate);
            this.Controls.Add(this.lblSelectedChannelId);
            this.Controls.Add(this.pnlTotalTime);
            this.Controls.Add(this.lblChannelType);
            this.Controls.Add(this.cboChannelType);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvChannel);
            this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(FORM_WIDTH, 688);
            this.Name = "frmSoundMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "メッセージ作成";
            this.FormClosing += new FormClosingEventHandler(this.frmSoundBase_FormClosing);
            this.Load += new EventHandler(this.frmSoundBase_Load);
            this.pnlTotalTime.ResumeLayout(false);
            this.pnlTotalTime.PerformLayout();
            this.pnlRecord.ResumeLayout(false);
            this.gbRecord.ResumeLayout(false);
            this.gbRecordTime.ResumeLayout(false);
            this.gbRecordTime.PerformLayout();
            ((ISupportInitialize)(this.tbTime)).EndInit();
            this.pnlSoundImport.ResumeLayout(false);
            this.gbSoundImport.ResumeLayout(false);
            this.gbSoundImport.PerformLayout();
            this.gbVoiceCreateSetting.ResumeLayout(false);
            this.gpVoiceCreateEdit.ResumeLayout(false);
            this.gpVoiceCreateEdit.PerformLayout();
            this.pnlVoiceCreate.ResumeLayout(false);
            this.gbVoiceCreate.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvChannel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;

        /// <summary>
        /// Protected together with the channel type combo, so code with access can work on the list
        /// and the filter.
        /// </summary>
        protected CDataGridView dgvChannel;
        private Label lblTotalTimeTitle;
        private Label lblTotalTime;
        private Button btnClose;
        
        private Label lblChannelType;
        protected ComboBox cboChannelType;
        private Panel pnlTotalTime;
        /// <summary>
        /// This hidden column holds the message number of each row. The handlers use it to find the
        /// entry for a row.
        /// </summary>
        private DataGridViewTextBoxColumn colMessageNum;
        private DataGridViewTextBoxColumn colChannelNum;
        /// <summary>
        /// A color swatch column that dgvChannel_CellPainting paints and that a double click edits.
        /// </summary>
        private DataGridViewTextBoxColumn colViewColor;
        private DataGridViewTextBoxColumn colChannelName;
        private DataGridViewTextBoxColumn colDefaultChannelName;
        private DataGridViewTextBoxColumn colRecordLength;
        private DataGridViewTextBoxColumn colDispRecordLength;
        private DataGridViewTextBoxColumn colHoyaFlag;
        private DataGridViewTextBoxColumn colWaveFile;
        /// <summary>
        /// Hidden flag columns used by the overwrite dialog, the Delete rules and the play button
        /// state. Only the value 1 is tested.
        /// </summary>
        private DataGridViewTextBoxColumn colUseFlag;
        private DataGridViewTextBoxColumn colExistFlag;
        private DataGridViewTextBoxColumn colFormat;
        private DataGridViewTextBoxColumn colSpeechText;
        private Label lblSelectedChannelId;
        private CSoundPlayCmp spChannelPlay;
        private Panel pnlRecord;
        private Label lblChannelSelectedValue;
        private ComboBox cmbTalker;
        private Label lblTalker;
        private System.Windows.Forms.GroupBox gpVoiceCreateEdit;
        private System.Windows.Forms.Label lblAccent;
        private System.Windows.Forms.Label lblPause;
        private System.Windows.Forms.Label lblPlayTitle;
        private System.Windows.Forms.Label lblPlayTime;
        private System.Windows.Forms.Label lblRecordTitle;
        private System.Windows.Forms.Label lblRecTotalTime;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnChannelSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ComboBox cboAccent;
        private System.Windows.Forms.ComboBox cboPause;
        private SoundApp.Controls.CTextBoxForHoyaCmp tbhSpeechText;
        private System.Windows.Forms.Button btnReadSentence;
        private System.Windows.Forms.Button btnReadTemplate;
        private System.Windows.Forms.Button btnDictionary;
        private System.Windows.Forms.Panel pnlVoiceCreate;
        private System.Windows.Forms.GroupBox gbVoiceCreateSetting;
        private System.Windows.Forms.Button btnSaveSentence;
        private System.Windows.Forms.Button btnLoadMail;
        private System.Windows.Forms.Button btnSettingSave;
        private System.Windows.Forms.Button btnSettingRead;
        private System.Windows.Forms.GroupBox gbRecordTime;
        private System.Windows.Forms.Label lblRecTotalTimeTitle;
        private System.Windows.Forms.Label lblPlayTimeTitle;
        private SoundApp.Controls.CSoundLevelCmp slcLevel;
        private SoundApp.Controls.CSoundPlayCmp spcVoiceCreate;
        private System.Windows.Forms.TrackBar tbTime;
        private System.Windows.Forms.Panel pnlSoundImport;
        private System.Windows.Forms.GroupBox gbSoundImport;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnSoundOpen;
        private SoundApp.Controls.CSoundPlayCmp spcImportFile;
        private SoundApp.Controls.CSoundMenu smSettingMode;
        private Label lblMonitorTitle;
        private Button btnMonitor;
        private Button btnVolumeCtrl;
        private Button btnRecPlay;
        private Button btnRecording;
        private GroupBox gbRecord;
        private GroupBox gbVoiceCreate;
        #endregion

        #region Property

        /// <summary>
        /// Set at the end of Dispose, so a repeated dispose returns early.
        /// </summary>
        private bool IsDisposedValue {
            get; set;
        }

        /// <summary>
        /// The control to focus after ChannelListSelectionChanged or the background library load
        /// finishes. Null means no focus change is waiting, and it is cleared after use.
        /// </summary>
        private Control SetActiveControl {
            get;
            set;
        }

        #endregion Property

        /// <summary>
        /// The one format used for list totals, synthesis output, the player controls and import
        /// conversion.
        /// </summary>
        private SoundApp.SoundLogic.CWaveHeader.FormatFlag FormatFlag = CWaveHeader.FormatFlag.MU_LAW8;

        /// <summary>
        /// The shared location of the three mode panels. It is applied in the constructor in place
        /// of the designer positions.
        /// </summary>
        private Point pnlPos = new Point(359, 34);
        /// <summary>
        /// Applied to the save button in the constructor in place of the designer location.
        /// </summary>
        private Point btnChannelSavePos = new Point(622, 502);

        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread. It polls playback, recording
        /// and monitoring and is started by their buttons.
        /// </summary>
        private Timer tmrSound = new Timer();
        private CSoundPlay Player = new CSoundPlay();
        /// <summary>
        /// Records in the same format as FormatFlag, in mono.
        /// </summary>
        private CSoundRecord Recorder = new CSoundRecord(CWaveHeader.FormatFlag.MU_LAW8, CWaveHeader.ChannelNum.MONORAL);

        /// <summary>
        /// Filled from FormatFlag before each conversion dialog, so the source file and the saved
        /// file are converted to the same format.
        /// </summary>
        private CDefines.FORMAT_INFO ConvertFormat;

        #region 音声合成
        /// <summary>
        /// True only when the synthesis library is loaded. Synthesis save and play are allowed only
        /// while it is true.
        /// </summary>
        private bool VoiceCreateLibrary = false;
        private BackgroundWorker bgwReadVCLibrary = new BackgroundWorker();
        private ToolTip tipPause = new ToolTip();

        /// <summary>
        /// The talker passed to synthesis. It is read from the talker combo just before each
        /// synthesis, and the background load gives up when its value is 0.
        /// </summary>
        private CWaveHeader.Talker TalkerID = CWaveHeader.Talker.Akira;

        private CVoiceCreateLogic VCLogic = new CVoiceCreateLogic();
        /// <summary>
        /// The tagged text loaded from or saved for the current entry. It is the baseline that
        /// ChannelListSelectionChanged compares with the editor to find unsaved changes.
        /// </summary>
        private string ChannelSpeechText = string.Empty;
        
        #endregion

        /// <summary>
        /// 録音タブ用　コントロール初期化
        /// </summary>
        private void InitializeComponent_Record () {
            try {
                // The timer is attached once, here. Each start of recording, monitoring or
                // playback only calls Start.
                tmrSound.Tick += new EventHandler(tmrSound_Tick);                
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }
        /// <summary>
        /// 選択されているチャネルの音声情報を設定
        /// </summary>
        private void SetChannelInfo () {
            try {
                // Loads the work file into the player so its length sets the seek bar range.
                // Without a readable work file, the bar and play button are turned off.
                if (System.IO.File.Exists(CDefines.RecordWorkFile)) {
                    if (!this.Player.SetData(CDefines.RecordWorkFile)) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SoundInfoReadErr, CMessageDlg.MsgSubCode.FILE_READ, Player.ErrorMessage, "");
                        // Clears the player error after it is shown, so a later tick does not show
                        // it again.
                        Player.ErrorMessage = string.Empty;
                        tbTime.Maximum = 0;
                        lblRecTotalTime.Text = "  00:00";
                        btnRecPlay.Enabled = false;
                        btnRecPlay.BackgroundImage = Properties.Resources.再生アイコン_無効時;
                        tbTime.Enabled = false;                        
                    } else {
                        lblRecTotalTime.Text = CCommonLogic.GetSoundTimeStamp(Player.TotalTime, TimeStampSetting.Floor);
                        // The bar range is the player's total time. tbTime_ValueChanged passes the
                        // position straight to Player.StartTime.
                        tbTime.Maximum = Player.TotalTime;
                        btnRecPlay.Enabled = true;
                        btnRecPlay.BackgroundImage = Properties.Resources.再生アイコン;
                        tbTime.Enabled = true;
                    }
                } else {
                    tbTime.Maximum = 0;
                    lblRecTotalTime.Text = "  00:00";
                    btnRecPlay.Enabled = false;
                    btnRecPlay.BackgroundImage = Properties.Resources.再生アイコン_無効時;
                    tbTime.Enabled = false;
                }
                // Going back to 0 raises tbTime_ValueChanged. When idle, that sets the play start
                // to the beginning.
                tbTime.Value = 0;
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 録音用音声ボタン設定処理
        /// </summary>
        /// <param name="mode"></param>
        /// <remarks></remarks>
        private void SetControlActive_Record ( RecActiveMode mode ) {
            try {
                switch (mode) {
                    // Monitoring leaves only the record and device buttons usable, so the user can
                    // start a recording from a monitor. The monitor button is enabled again by its
                    // click handler.
                    case RecActiveMode.Monitoring:
                        btnMonitor.Enabled = false;
                        btnMonitor.BackgroundImage = Properties.Resources.音声操作_停止;
                        btnRecording.Enabled = true;
                        btnRecording.BackgroundImage = Properties.Resources.音声操作_録音;
                        btnRecPlay.Enabled = false;
                        btnRecPlay.BackgroundImage = Properties.Resources.再生アイコン_無効時;
                        btnVolumeCtrl.Enabled = true;
                        tbTime.Enabled = false;
                        lblMonitorTitle.Text = "停止";
                        
                        lblRecordTitle.Text = "録音";
                        
                        lblPlayTitle.Text = "確認再生";                        
                        SetControlActive(false);                        
                        break;
                    // While recording, the record button is disabled here, but the finally in
                    // btnRecording_Click enables it again, so the same button can stop the
                    // recording.
                    case RecActiveMode.Recording:
                        btnMonitor.Enabled = false;
                        btnMonitor.BackgroundImage = Properties.Resources.音声操作_モニタ不可;
                        btnRecording.Enabled = false;
                        btnRecording.BackgroundImage = Properties.Resources.音声操作_停止;
                        btnRecPlay.Enabled = false;
                        btnRecPlay.BackgroundImage = Properties.Resources.再生アイコン_無効時;
                        btnVolumeCtrl.Enabled = false;
                        tbTime.Enabled = false;
                        lblMonitorTitle.Text = "モニター";
                        
                        lblRecordTitle.Text = "停止";
                        
                        lblPlayTitle.Text = "確認再生";                        
                        SetControlActive(false);                        
                        break;
                    case RecActiveMode.Playing:
                        btnMonitor.Enabled = false;
                        btnMonitor.BackgroundImage = Properties.Resources.音声操作_モニタ不可;
                        btnRecording.Enabled = false;
                        btnRecording.BackgroundImage = Properties.Resources.音声操作_録音不可;
                        btnRecPlay.Enabled = false;
                        btnRecPlay.BackgroundImage = Properties.Resources.音声操作_停止;
                        btnVolumeCtrl.Enabled = false;
                        tbTime.Enabled = false;
                        
                        lblMonitorTitle.Text = "モニター";
                        
                        lblRecordTitle.Text = "録音";
                        
                        lblPlayTitle.Text = "停止";
                        SetControlActive(false);
                        break;
                    // Stopped is the only state that enables the shared list controls again. Every
                    // end of playback or recording must pass through it.
                    case RecActiveMode.Stopped:
                        btnMonitor.Enabled = true;
                        btnMonitor.BackgroundImage = Properties.Resources.音声操作_モニタ;
                        btnRecording.Enabled = true;
                        btnRecording.BackgroundImage = Properties.Resources.音声操作_録音;
                        btnRecPlay.Enabled = true;
                        btnRecPlay.BackgroundImage = Properties.Resources.再生アイコン;
                        btnVolumeCtrl.Enabled = true;
                        tbTime.Enabled = true;
                        
                        lblMonitorTitle.Text = "モニター";
                        
                        lblRecordTitle.Text = "録音";
                        
                        lblPlayTitle.Text = "確認再生";
                        SetControlActive(true);
                        break;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 音声保存
        /// </summary>
        /// <remarks></remarks>
        private void Record () {
            try {
                // Needs the recording that btnRecording_Click wrote when it stopped. Without it
                // there is nothing to save.
                if (!System.IO.File.Exists(CDefines.RecordWorkFile)) {
                    return;
                }
                if (ShowDialogChannelOverwrite() == DialogResult.Yes) {
                    using (FileStream fs = new FileStream(CDefines.RecordWorkFile, FileMode.Open)) {
                        byte[] b = new byte[3];
                        // Writes 3 bytes at byte offset 45 of the work file: the low byte of the
                        // channel type, then the message number as an unsigned 16-bit value in
                        // BitConverter byte order. For type 2 and message 300 on a little-endian
                        // machine the bytes are 02, 2C, 01.
                        Array.Copy(BitConverter.GetBytes((int)cboChannelType.SelectedValue), 0, b, 0, 1);
                        Array.Copy(BitConverter.GetBytes((ushort)SelectedMessageNum), 0, b, 1, 2);
                        fs.Seek(45, SeekOrigin.Begin);
                        fs.Write(b, 0, 3);
                        fs.Flush();
                    }
                    // The old file of the entry is deleted and the work file is moved into its
                    // place, so after a save the work file is gone and record mode has nothing
                    // left to play.
                    ProgramBase.DeleteFile(ChLogic.GetWaveFullPath(SelectedMessageNum));
                    System.IO.File.Move(CDefines.RecordWorkFile, ChLogic.GetWaveFullPath(SelectedMessageNum));
                    // The length comes from Player.FormatInfo, which SetChannelInfo filled from
                    // the work file. The position where VoiceCreate passes the talker gets 0 here,
                    // and the speech text is empty.
                    ChLogic.UpdateChannelList(SelectedMessageNum, (int)this.Player.FormatInfo.SoundDataLength, 0, 1, (int)FormatFlag, string.Empty);
                    if (this.UpdateMessageTbl(SelectedMessageNum)) {
                        SaveChannelSelectedIndex();
                        GetMessageList();
                        SetChannelSelectedIndex();
                        Refresh();
                    }
                }
            } catch (Exception ex) {
                // Exceptions while saving are shown to the user, not just logged. The finally then
                // sets the record panel from the work file again.
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SaveErr, CMessageDlg.MsgSubCode.MSG_TBL, ex.Message, "");
            } finally {
                SetChannelInfo();
            }
        }

        /// <summary>
        /// 確認再生時間バーをクリックしたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbTime_ValueChanged ( object sender, EventArgs e ) {
            try {
                // Reacts only when idle, that is, when the user moves the bar. Values the timer
                // sets during playback are left alone.
                if (!Player.Playing && !Recorder.Recording && !Recorder.Monitoring) {
                    lblPlayTime.Text = CCommonLogic.GetSoundTimeStamp(tbTime.Value, TimeStampSetting.Floor);
                    Player.StartTime = tbTime.Value;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 録る・録るストップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecording_Click ( object sender, EventArgs e ) {
            try {
                btnRecording.Enabled = false;
                // The same button starts and stops. Recording starts from the beginning of the
                // bar, and if the device fails, the recorder is stopped without saving and the
                // buttons go back to stopped.
                if (!Recorder.Recording) {
                    SetControlActive_Record(RecActiveMode.Recording);
                    tbTime.Value = 0;
                    if (!Recorder.Record()) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.RecErr, CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage, "");
                        Recorder.Stop(null);
                        SetControlActive_Record(RecActiveMode.Stopped);
                        SetChannelInfo();
                    } else {
                        tmrSound.Start();
                    }
                } else {
                    // A stop press is ignored while RecordTime is still 0, so recording goes on
                    // until time has been recorded.
                    if (Recorder.RecordTime > 0) {
                        // The recording is written to the work file. Even if writing fails, the
                        // buttons go back to stopped and the panel reads the work file again.
                        if (!Recorder.Stop(CDefines.RecordWorkFile)) {
                            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.CreateSoundErr, CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage, "");
                        }
                        SetControlActive_Record(RecActiveMode.Stopped);
                        SetChannelInfo();
                    }
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }finally {
                
                btnRecording.Enabled = true;
            }
        }

        /// <summary>
        /// 確認再生ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecPlay_Click ( object sender, EventArgs e ) {
            try {
                // Playback needs the work file. The timer follows the position and handles the end
                // of playback.
                if (!Player.Playing) {
                    if (!System.IO.File.Exists(CDefines.RecordWorkFile)) {
                        return;
                    }
                    btnRecPlay.Enabled = false;
                    SetControlActive_Record(RecActiveMode.Playing);
                    if (!Player.Play()) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.PlayErr, CMessageDlg.MsgSubCode.DEVICE, Player.ErrorMessage, "");
                        Player.ErrorMessage = string.Empty;
                    }
                    lblRecTotalTime.Text = CCommonLogic.GetSoundTimeStamp(Player.TotalTime, TimeStampSetting.Floor);
                    tmrSound.Start();
                    btnRecPlay.Enabled = true;
                } else {
                    // Stopping here only stops the player. The next tick sees that nothing is
                    // running and resets the bar, the level and the buttons.
                    Player.Stop();
                }                
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// モニターボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMonitor_Click ( object sender, EventArgs e ) {
            try {
                // Monitoring listens without saving. A stop goes through the timer's final branch,
                // as with playback.
                if (!Recorder.Monitoring) {
                    btnMonitor.Enabled = false;
                    SetControlActive_Record(RecActiveMode.Monitoring);
                    if (!Recorder.Monitor()) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.RecMonitorErr, CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage, "");
                        Recorder.Stop(null);
                        SetControlActive_Record(RecActiveMode.Stopped);
                        SetChannelInfo();
                    } else {
                        tmrSound.Start();
                    }
                    btnMonitor.Enabled = true;
                } else {
                    Recorder.Stop(null);
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 録音デバイス設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVolumeCtrl_Click ( object sender, EventArgs e ) {
            // Opens the Windows Sound control panel, with tab index 1 chosen by the argument after
            // the two commas.
            System.Diagnostics.Process.Start("control.exe", "mmsys.cpl,,1");
        }

        /// <summary>
        /// 録音・再生中に伴う処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrSound_Tick ( object sender, EventArgs e ) {
            try {
                // The order of the checks matters. Playback is checked first, then active
                // recording or monitoring, then the recorder's length and error states. The last
                // branch covers any activity that has just ended.
                if (Player.Playing) {
                    string strCurPlayTime = CCommonLogic.GetSoundTimeStamp(Player.PlayTime, TimeStampSetting.Floor);
                    string strTotalTime = CCommonLogic.GetSoundTimeStamp(Player.TotalTime, TimeStampSetting.Floor);

                    // If the floored position equals the floored total, that value is shown. This
                    // keeps the display from rounding past the total: with a total that floors to
                    // 00:12, a position that would round to 00:13 still shows 00:12.
                    if (strCurPlayTime == strTotalTime) {
                        lblPlayTime.Text = strCurPlayTime;                        
                    } else {
                        lblPlayTime.Text = CCommonLogic.GetSoundTimeStamp(Player.PlayTime, TimeStampSetting.Round);
                    }
                    slcLevel.Value = Convert.ToInt32(Player.Level);
                    tbTime.Value = Convert.ToInt32(Player.PlayTime);
                } else if (Recorder.Recording || Recorder.Monitoring) {
                    lblRecTotalTime.Text = CCommonLogic.GetSoundTimeStamp((int)Recorder.RecordTime, TimeStampSetting.Round);
                    slcLevel.Value = (int)Recorder.Level;
                } else if (Recorder.StopLengthOver) {
                    tmrSound.Stop();
                    bool blVal = Recorder.Stop(CDefines.RecordWorkFile);
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.RecLenErr, CMessageDlg.MsgSubCode.NONE, Recorder.ErrorMessage, "");
                    
                    if (!blVal) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.CreateSoundErr, CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage, "");
                    }
                    slcLevel.Value = 0;
                    SetControlActive_Record(RecActiveMode.Stopped);
                    SetChannelInfo();
                } else if (Recorder.MonitoringError) {
                    tmrSound.Stop();
                    Recorder.Stop(null);
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.RecMonitorErr, CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage, "");
                    slcLevel.Value = 0;
                    SetControlActive_Record(RecActiveMode.Stopped);
                    SetChannelInfo();
                } else if (Recorder.RecordingError) {
                    tmrSound.Stop();
                    Recorder.Stop(null);
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.RecErr, CMessageDlg.MsgSubCode.DEVICE, Recorder.ErrorMessage, "");
                    slcLevel.Value = 0;
                    SetControlActive_Record(RecActiveMode.Stopped);
                    SetChannelInfo();
                } else {
                    // Nothing is running any more: the player is closed, the timer stops, any
                    // player error is shown once, and the panel goes back to stopped with the work
                    // file read again.
                    Player.Stop();
                    Player.Close();
                    tmrSound.Stop();

                    if (!string.IsNullOrWhiteSpace(Player.ErrorMessage)) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.PlayErr, CMessageDlg.MsgSubCode.DEVICE, Player.ErrorMessage, "");
                        Player.ErrorMessage = string.Empty;
                    }
                    tbTime.Value = 0;
                    slcLevel.Value = 0;
                    SetControlActive_Record(RecActiveMode.Stopped);
                    SetChannelInfo();
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        enum RecActiveMode {
            Recording,
            Playing,
            Monitoring,
            Stopped
        }

        /// <summary>
        /// 音声取込タブ用初期化処理
        /// </summary>
        private void InitializeComponent_SoundImport () {
            try {
                // Starts with no file, so import save stays off until a file is picked and
                // converted.
                spcImportFile.WaveFile = string.Empty;
                spcImportFile.SetFileInfo(true, true);                
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 音声取込　登録処理
        /// </summary>
        /// <remarks></remarks>
        private void SoundImport () {
            try {
                // txtFilePath holds the source path picked in btnSoundOpen_Click. Its prompt text
                // is not a file, so this check fails until a file is picked.
                if (!File.Exists(txtFilePath.Text)) {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SoundInfoReadErr, CMessageDlg.MsgSubCode.NONE, "", "");
                    return;
                }
                // Importing the entry's own sound file into itself is refused.
                if (txtFilePath.Text == ChLogic.GetWaveFullPath(SelectedMessageNum)) {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SameFile, CMessageDlg.MsgSubCode.NONE, "", "");
                    return;
                }
                if (ShowDialogChannelOverwrite() != DialogResult.Yes) {
                    return;
                }

                this.btnChannelSave.Enabled = false;
                // ConvertFormat is filled again from FormatFlag, the same target format that
                // ShowDlgConvert used for the work file.
                this.ConvertFormat.FormatId = CWaveHeader.FormatFlagToFormatId(this.FormatFlag);
                this.ConvertFormat.ChannelNum = CWaveHeader.ChannelNum.MONORAL;
                this.ConvertFormat.Frequency = CWaveHeader.FormatFlagToFs(this.FormatFlag);
                this.ConvertFormat.BitPerSample = CWaveHeader.FormatFlagToBPS(this.FormatFlag);
                // Copies the converted work file into the entry's sound file with the channel type
                // and message number, with a silence value of 0 and the last flag false, unlike
                // the first conversion in ShowDlgConvert.
                using (var dlgConvert = new frmDlgConvert(CDefines.ImportWorkFile, this.ConvertFormat, ChLogic.GetWaveFullPath(SelectedMessageNum), (int)cboChannelType.SelectedValue, SelectedMessageNum, 0, false)) {
                    if (dlgConvert.ShowDialog(this) == DialogResult.Abort) {
                        // On abort, the entry's stored sound is deleted and the user is told that
                        // the conversion stopped.
                        ChLogic.DeleteChannelList(SelectedMessageNum);
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ConvStop, CMessageDlg.MsgSubCode.NONE, "", "");
                    } else {
                        // The stored format is rebuilt from the format id and frequency that were
                        // used for the conversion.
                        ChLogic.UpdateChannelList(SelectedMessageNum, dlgConvert.OutputLength, 0, 1, (int)CWaveHeader.GetFormatFlag(this.ConvertFormat.FormatId, this.ConvertFormat.Frequency), string.Empty);
                    }
                }
                if (this.UpdateMessageTbl(SelectedMessageNum)) {
                    SaveChannelSelectedIndex();
                    GetMessageList();
                    SetChannelSelectedIndex();
                    this.Refresh();
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            } finally {
                this.btnChannelSave.Enabled = true;
                this.btnChannelSave.Focus();
            }
        }


        /// <summary>
        /// 変換表示
        /// </summary>
        /// <returns>true:変換OK false:変換中止</returns>
        /// <remarks></remarks>
        private bool ShowDlgConvert () {
            try {
                //前回の一時ファイルを削除
                if (System.IO.File.Exists(CDefines.ImportWorkFile)) {
                    System.IO.File.Delete(CDefines.ImportWorkFile);
                };
                // The work file is converted to the form's fixed format, mono, using the silence
                // setting in LocalData.
                ConvertFormat.FormatId = CWaveHeader.FormatFlagToFormatId(FormatFlag);
                ConvertFormat.ChannelNum = CWaveHeader.ChannelNum.MONORAL;
                ConvertFormat.Frequency = CWaveHeader.FormatFlagToFs(FormatFlag);
                ConvertFormat.BitPerSample = CWaveHeader.FormatFlagToBPS(FormatFlag);
                using (frmDlgConvert frmConv = new frmDlgConvert(txtFilePath.Text, ConvertFormat, CDefines.ImportWorkFile, (int)cboChannelType.SelectedValue, SelectedMessageNum, Common.LocalData.PreviousSilenceMilliseconds, true)) {
                    // An aborted conversion deletes any partial work file and returns false, so
                    // nothing half written is left to import.
                    if (frmConv.ShowDialog(this) == DialogResult.Abort) {
                        if (System.IO.File.Exists(CDefines.ImportWorkFile)) {
                            System.IO.File.Delete(CDefines.ImportWorkFile);
                        };
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ConvStopTemp, CMessageDlg.MsgSubCode.NONE, "", "");
                        return false;
                    } else {
                        return true;
                    }
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 音声取込　ボタンアクティブ制御
        /// </summary>
        /// <param name="enable"></param>
        private void SetControlActive_SoundImport ( bool enable ) {
            try {
                txtFilePath.Enabled = btnSoundOpen.Enabled = enable;
                SetControlActive(enable);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 音声取込　ファイル選択ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSoundOpen_Click ( object sender, EventArgs e ) {
            try {
                string strDlgMes = string.Empty;
                // The whole form is disabled while the file dialog and the conversion run. The
                // finally enables it again, also when the dialog is cancelled.
                this.Enabled = false;
                
                using (OpenFileDialog dlg = new OpenFileDialog()) {
                    if (dlg.ShowDialog(this) == DialogResult.OK) {
                        txtFilePath.Text = dlg.FileName;
                    } else {
                        return;
                    }
                }
                
                //前回の一時ファイルを削除
                if (System.IO.File.Exists(CDefines.ImportWorkFile)) {
                    System.IO.File.Delete(CDefines.ImportWorkFile);
                };
                spcImportFile.WaveFile = txtFilePath.Text;
                // The source file is checked first. Only if it passes is it converted, and then
                // the converted work file is checked, so the result of the second check decides
                // what happens.
                CSoundPlayCmp.ImportCheckResult blRet = spcImportFile.SetImportFileInfo();
                if (blRet == CSoundPlayCmp.ImportCheckResult.NoError) {
                    ShowDlgConvert();
                    spcImportFile.WaveFile = CDefines.ImportWorkFile;
                    blRet = spcImportFile.SetImportFileInfo();
                    // Sets the prefix for error texts from here on, so a later error names the
                    // converted work file and not the source.
                    strDlgMes = "変換後の音声取込み一時ファイル：";
                }

                switch (blRet) {
                    // Only NoError enables save. Every other result shows a message when it has
                    // one, puts back the prompt text and clears the player's file, which keeps
                    // SetControlActive from enabling save again.
                    case CSoundPlayCmp.ImportCheckResult.NoError:                        
                        btnChannelSave.Enabled = true;
                        break;
                    case CSoundPlayCmp.ImportCheckResult.FormatError:  
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileImportTypeErr, CMessageDlg.MsgSubCode.NONE, string.Empty, strDlgMes + spcImportFile.WaveFile);
                        txtFilePath.Text = "ファイルを選択してください。";                        
                        btnChannelSave.Enabled = false;
                        spcImportFile.WaveFile = string.Empty;
                        break;
                    case CSoundPlayCmp.ImportCheckResult.LengthError:
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileImportLenErr, CMessageDlg.MsgSubCode.NONE, string.Empty, strDlgMes + spcImportFile.WaveFile);
                        txtFilePath.Text = "ファイルを選択してください。";
                        btnChannelSave.Enabled = false;
                        spcImportFile.WaveFile = string.Empty;
                        break;
                    default:
                        txtFilePath.Text = "ファイルを選択してください。";
                        btnChannelSave.Enabled = false;
                        spcImportFile.WaveFile = string.Empty;
                        break;
                }

            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }finally {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// 音声取込　再生開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spcImportFile_PlayClick ( object sender, Controls.PlayEventArgs e ) {
            try {
                // While the import player plays, the file controls and the shared list controls
                // are disabled. The stop handler enables them again.
                SetControlActive_SoundImport(false);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 音声取込　再生停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spcImportFile_SoundStop ( object sender, EventArgs e ) {
            try {
                SetControlActive_SoundImport(true);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }
        /// <summary>
        /// 音声作成タブ用初期化
        /// </summary>
        private void InitializeComponent_VoiceCreate () {
            try {
                // The background load started in the Load handler is attached to these two
                // handlers here, once.
                bgwReadVCLibrary.DoWork += new DoWorkEventHandler(bgwReadVoiceData_DoWork);
                bgwReadVCLibrary.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwReadVoiceData_RunWorkerCompleted);
                // Accent strength values. 5 is the standard; cmbAccent_SelectedIndexChanged
                // removes accent tags for 5 and adds no new one.
                this.cboAccent.DataSource = new KeyValuePair<int, string>[] {
                    new KeyValuePair<int, string>(8, "強い"),
                    new KeyValuePair<int, string>(7, "やや強い"),
                    new KeyValuePair<int, string>(5, "標準"),
                    new KeyValuePair<int, string>(4, "やや弱い"),
                    new KeyValuePair<int, string>(3, "弱い")
                };
                cboAccent.DisplayMember = "Value";
                cboAccent.ValueMember = "key";

                // If the settings cannot be read, setup stops here, so the pause and talker combos
                // stay empty. The Load handler checks the talker item count for that reason.
                if (!VCLogic.ReadSetting()) {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SoundSetReadErr, CMessageDlg.MsgSubCode.SET_TBL, VCLogic.ErrorMessage, "");
                    return;
                }
                // Pause values come from the settings, so this runs only after ReadSetting has
                // succeeded.
                InitCboPause(true);
                InitTalkerCombo();
                cboAccent.SelectedValue = 5;
                // The library-dependent controls stay off until the background load succeeds and
                // enables them.
                spcVoiceCreate.Enabled = false;
                btnDictionary.Enabled = false;
                btnSetting.Enabled = false;
                spcVoiceCreate.TimeBarReset(false);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 話者コンボボックス初期化処理
        /// </summary>
        private void InitTalkerCombo () {
            var talkerTable = new System.Data.DataTable();
            talkerTable.Columns.Add("Display", typeof(string));
            talkerTable.Columns.Add("Talker", typeof(CWaveHeader.Talker));
            // Each talker row pairs the text shown with its CWaveHeader.Talker value.
            // SelectedValue is cast back to that enum before synthesis.
            talkerTable.Rows.Add("男性", CWaveHeader.Talker.Akira);
            talkerTable.Rows.Add("女性", CWaveHeader.Talker.Risa);

            cmbTalker.Items.Clear();
            cmbTalker.DataSource = talkerTable;
            cmbTalker.DisplayMember = "Display";
            cmbTalker.ValueMember = "Talker";
            // Attached after binding, so the binding does not run the logging handler. The Load
            // handler calls it once by hand instead.
            cmbTalker.SelectedIndexChanged += new EventHandler(cmbTalker_SelectedIndexChanged);
            
        }

        /// <summary>
        /// 音声作成設定最新化
        /// </summary>
        /// <returns></returns>
        public bool VoiceCreateSettingWrite () {
            try {
                // The talker settings are applied only after the write succeeds, and the result is
                // true only if both talkers accept them. The library controls are enabled whatever
                // the result.
                bool blRet = VCLogic.WriteSetting();
                if (!blRet) {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SoundSetWriteErr, CMessageDlg.MsgSubCode.SET_TBL, VCLogic.ErrorMessage, "");
                } else {
                    blRet = VCLogic.SetVoiceTextParam(CWaveHeader.Talker.Akira) && VCLogic.SetVoiceTextParam(CWaveHeader.Talker.Risa);
                }
                SetControlActive_VoiceCreate_lib(true);
                return blRet;
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// チャンネル一覧の行が切り替わったときの音声作成部分の更新処理
        /// </summary>
        /// <param name="cancel">行が切り替わらなかった場合はtrue、おおむねfalse</param>
        /// <remarks></remarks>
        private void ChannelListSelectionChanged ( ref bool cancel ) {
            // Does nothing during construction and loading, and leaves cancel false.
            if (!InitComplete) {
                return;
            }
            // The editor, grid and combo are disabled while the check and the load run, so they
            // cannot be changed. The finally enables them again and puts focus back.
            tbhSpeechText.Enabled = false;
            if (this.SetActiveControl == null) {
                this.SetActiveControl = dgvChannel;
            }
            cboChannelType.Enabled = false;
            dgvChannel.Enabled = false;
            try {
                // The editor text is tagged the same way as the baseline before they are compared.
                // A difference means unsaved edits, and answering No sets cancel, so the caller
                // keeps the current row, type or mode.
                if (!ChannelSpeechText.Equals(VCLogic.InsertTag(tbhSpeechText.SpeechText))) {
                    if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentDestConf, CMessageDlg.MsgSubCode.NONE, "", "") == DialogResult.No) {
                        cancel = true;
                        return;
                    }
                }
                spcVoiceCreate.PlayButtonEnable = false;
                // Only entries with a nonzero HoyaFlag have a saved sentence to load. Recorded and
                // imported entries take the else branch and leave the editor empty.
                if (ChLogic.MesTbl.Any(a => a.MessageNum == SelectedMessageNum && a.HoyaFlag != 0)) {
                    string SentenceFilePath = CSoundFileRead.ReadSentenceARS(ChLogic.GetWaveFullPath(SelectedMessageNum));
                    using (CSentenceFileLogic SFLogic = new CSentenceFileLogic()) {
                        string ChannelSentence = string.Empty;
                        VCLogic.VtmlTagList.Clear();
                        // The baseline is cleared before the read, so if reading the sentence
                        // fails the baseline stays empty.
                        ChannelSpeechText = ChannelSentence;
                        if (SFLogic.ReadFileSentenceText(SentenceFilePath, ref ChannelSentence)) {
                            tbhSpeechText.SpeechText = ChannelSentence;
                            VCLogic.OldSentence = ChannelSentence;
                            // After a good read, the baseline is the sentence text, and after a
                            // good tag read it is the tagged text. Loading an entry and leaving it
                            // without edits then asks nothing.
                            ChannelSpeechText = ChannelSentence;
                            if (SFLogic.ReadFileSentenceTag(SentenceFilePath, ref VCLogic.VtmlTagList)) {
                                tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
                                ChannelSpeechText = VCLogic.InsertTag(ChannelSentence);
                                // Save and play are set again from the loaded sentence and the
                                // library state, because the entry being edited has just changed.
                                spcVoiceCreate.PlayButtonEnable = btnChannelSave.Enabled = (!string.IsNullOrEmpty(ChannelSentence) && !CCommonLogic.IsOnlySpaceAndLineEnd(ChannelSentence) && VoiceCreateLibrary);
                            } else {
                                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.TagDevideErr, CMessageDlg.MsgSubCode.FILE_OPEN, "", "");
                            }
                        } else {
                            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentDevideErr, CMessageDlg.MsgSubCode.FILE_OPEN, "", "");
                        }
                    }
                    // The entry is looked up by its MessageNum field, the same match as the Any
                    // above.
                    switch ((CWaveHeader.Talker)ChLogic.MesTbl.First(a => a.MessageNum == SelectedMessageNum).HoyaFlag) {
                        case SoundApp.SoundLogic.CWaveHeader.Talker.Akira:
                            if ((CWaveHeader.Talker)cmbTalker.SelectedValue != CWaveHeader.Talker.Akira) {
                                cmbTalker.SelectedValue = CWaveHeader.Talker.Akira;
                            }
                            break;
                        case SoundApp.SoundLogic.CWaveHeader.Talker.Risa:
                            if ((CWaveHeader.Talker)cmbTalker.SelectedValue != CWaveHeader.Talker.Risa) {
                                cmbTalker.SelectedValue = CWaveHeader.Talker.Risa;
                            }
                            break;
                    }
                    // A HoyaFlag that is neither talker leaves the combo as it was. If the combo
                    // has no selection, it is reset to the first talker.
                    if (cmbTalker.SelectedIndex < 0) {
                        cmbTalker.SelectedIndex = 0;
                    }
                } else {
                    VCLogic.VtmlTagList.Clear();
                    tbhSpeechText.SpeechText = string.Empty;
                    tbhSpeechText.ClearTagPicture();
                    ChannelSpeechText = string.Empty;
                    btnChannelSave.Enabled = false;
                }
                tbhSpeechText.CursorSetTopLine();
                spcVoiceCreate.TimeBarReset(false);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            } finally {
                tbhSpeechText.Enabled = true;
                dgvChannel.Enabled = true;
                cboChannelType.Enabled = true;
                // Focus goes to the control that asked for it, or to the grid by default, and the
                // request is then cleared.
                if (this.SetActiveControl != null) {
                    this.ActiveControl = SetActiveControl;
                    this.SetActiveControl = null;
                }
            }
        }

        /// <summary>
        /// 音声作成のボタンのアクティブ設定
        /// </summary>
        /// <param name="enable"></param>
        private void SetControlActive_VoiceCreate ( bool enable ) {
            try {
                // Enables or disables the edit and settings groups together with the shared
                // controls. It is used around synthesis playback.
                gbVoiceCreateSetting.Enabled = gpVoiceCreateEdit.Enabled = enable;
                SetControlActive(enable);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }

        }

        /// <summary>
        /// 音声作成のライブラリ依存のボタンのアクティブ設定
        /// </summary>
        /// <param name="enable"></param>
        private void SetControlActive_VoiceCreate_lib ( bool enable ) {
            try {
                // Every library-dependent control follows one flag. VoiceCreateLibrary is kept in
                // the same state, and a disabled library also turns save off.
                spcVoiceCreate.Enabled = enable;
                btnDictionary.Enabled = enable;
                btnSetting.Enabled = enable;
                cmbTalker.Enabled = enable;
                VoiceCreateLibrary = enable;
                if (!enable) {
                    this.btnChannelSave.Enabled = false;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }


        #region 設定の保存・読込
        /// <summary>
        /// フォルダーを選択して、attributeでその結果(OK or CANCEL)を取得
        /// </summary>
        /// <param name="path"></param>
        /// <param name="modeRead"></param>
        /// <returns></returns>
        private DialogResult FolderSelect ( ref string path, bool modeRead ) {
            // Abort is the default result, so an exception, or a folder without write permission
            // when saving, counts as not chosen.
            DialogResult RetVal = DialogResult.Abort;
            try {
                this.Enabled = false;
                using (FolderBrowserDialog browser = new FolderBrowserDialog()) {
                    browser.Description = string.Format("{0}先フォルダを指定してください。", modeRead ? "読込" : "保存");
                    // Starts from the last folder used for saving. btnSettingSave_Click updates
                    // that history after a good save.
                    browser.SelectedPath = Common.LocalData.FileSavePathHistory;
                    browser.ShowNewFolderButton = !modeRead;
                    RetVal = browser.ShowDialog(this);
                    if (RetVal == DialogResult.OK) {
                        path = browser.SelectedPath;
                        // Write permission is checked only when saving. Reading needs only an
                        // existing folder.
                        if (!modeRead && !ProgramBase.IsFolderAccessPermissionCheck(path)) {
                            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FolderPermissionError, CMessageDlg.MsgSubCode.DIR, "", path);
                            RetVal = DialogResult.Abort;
                        }
                        return RetVal;
                    }
                }
                return RetVal;
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return RetVal;
            } finally {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// 読み込んだデータを規定フォルダに保存
        /// </summary>
        private bool SettingCopy ( string path ) {
            try {
                SetControlActive_VoiceCreate_lib(true);
                using (var sqLite = new CSqLite()) {
                    // Opens the chosen database with a connection string made from its path and a
                    // fixed password. A failure shows the error and ends the read.
                    if (!sqLite.Open(string.Format("Data Source={0};password={1}", path, "DB_PASSWORD_PLACEHOLDER"), true)) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SoundSetOpenErr, CMessageDlg.MsgSubCode.SET_TBL, sqLite.ErrorMessage, "");
                        return false;
                    }
                    // The folder's settings are read into a separate logic object first. The live
                    // settings stay unchanged if that read fails.
                    using (CVoiceCreateLogic tmpVCLogic = new CVoiceCreateLogic(sqLite)) { //読み込みデータ一時領域
                        if (!tmpVCLogic.ReadSetting()) {
                            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SoundSetReadErr, CMessageDlg.MsgSubCode.SET_TBL, tmpVCLogic.ErrorMessage, "");
                            return false;
                        }
                        // A copy of the live settings is kept, so a failed write can put them back
                        // and leave memory matching what is stored.
                        var backSetTbl = new List<TAB_SETTING>(VCLogic.SetTbl); //書き込みエラー時バックアップ                
                        VCLogic.SetTbl.Clear();
                        VCLogic.SetTbl.AddRange(tmpVCLogic.SetTbl);
                        if (!VCLogic.WriteSetting()) {
                            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SoundSetWriteErr, CMessageDlg.MsgSubCode.SET_TBL, VCLogic.ErrorMessage, "");
                            VCLogic.SetTbl = backSetTbl;
                            return false;
                        }
                    }
                    // The new settings go to both talkers, and either failure ends the read. After
                    // that, the pause times, the pause combo and the time bar are refreshed.
                    if (!VCLogic.SetVoiceTextParam(CWaveHeader.Talker.Akira) || !VCLogic.SetVoiceTextParam(CWaveHeader.Talker.Risa)) {
                        return false;
                    }
                }
                VCLogic.UpdatePauseTime();

                InitCboPause(false);

                spcVoiceCreate.TimeBarReset(false);
                SetControlActive_VoiceCreate_lib(true);
                return true;
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }

        }
        #endregion

        #region 文章編集タブの独自コーディング

        /// <summary>
        /// 音声作成　音声保存
        /// </summary>
        private void VoiceCreate () {
            // Takes the part-sentence play state before saving, so the finally can put it back
            // after the save.
            bool isSentecePart = this.spcVoiceCreate.PlaySentenceVoinceFlag && !(tbhSpeechText.IsSentencePart);
            try {
                if (ShowDialogChannelOverwrite() != DialogResult.Yes) {
                    return;
                }
                // Blank text, or text that is only spaces and line ends, is refused before any
                // synthesis.
                if (string.IsNullOrEmpty(tbhSpeechText.SpeechText) || CCommonLogic.IsOnlySpaceAndLineEnd(tbhSpeechText.SpeechText)) {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentNon, CMessageDlg.MsgSubCode.NONE, "", "");
                    return;
                }
                // The talker is taken from the combo now, so the saved file uses the voice shown
                // on screen.
                TalkerID = (CWaveHeader.Talker)cmbTalker.SelectedValue;
                this.Cursor = Cursors.WaitCursor;
                VCLogic.UpdatePauseTime();

                using (CSentenceFileLogic SFLogic = new CSentenceFileLogic()) {
                    string oriSpeechText = VCLogic.InsertTag(tbhSpeechText.SpeechText);

                    CLogFile.Info(string.Format("音声保存チェック TalkerID:{0} {1}", TalkerID, (CWaveHeader.Talker)cmbTalker.SelectedValue));
                    // If the library does not pass the check for this talker and format, it is
                    // reloaded with messages. Only when both fail does the save stop.
                    if (!VCLogic.CheckCreateVoice(TalkerID, FormatFlag, this) && !VCLogic.ReLoadVoiceTextLibraryShowMsg(FormatFlag, this)) {
                        // 音声作成ライブラリをロードできない時
                        return;
                    }

                    bool pronChanged = false;

                    CLogFile.Info(string.Format("音声保存 TalkerID:{0} {1}", TalkerID, (CWaveHeader.Talker)cmbTalker.SelectedValue));
                    // Synthesizes the tagged text into the temporary voice file. The same flow is
                    // used for playback in spcVoiceCreate_PlayClick.
                    if (!VCLogic.CreateVoiceToRawFile(oriSpeechText, CDefines.TempVoiceFile, FormatFlag, TalkerID, ref pronChanged)) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.CreateSpeechSynthErr, CMessageDlg.MsgSubCode.COPY_TEMP_FILE, VCLogic.ErrorMessage, "");
                        return;
                    }
                    System.IO.FileInfo info = new System.IO.FileInfo(CDefines.TempVoiceFile);

                    // The save stops with a pronunciation error when synthesis leaves pronChanged
                    // false.
                    if(!pronChanged) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.CreateSpeechSynthPronErr, CMessageDlg.MsgSubCode.NONE, "", "");
                        return;
                    }
                    // The raw output is limited to 4800000 bytes, the same limit that synthesis
                    // playback checks.
                    if (info.Length > 4800000) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.CreateSpeechSynthLenErr, CMessageDlg.MsgSubCode.NONE, "", "");
                        return;
                    }
                    // Writes the entry's sound file from the temporary raw file, with the channel
                    // type, the message number, the talker and the sentence data that SFLogic
                    // builds from the text and the tags.
                    if (!VCLogic.CopyRawFileToPrivateFile(CDefines.TempVoiceFile, ChLogic.GetWaveFullPath(SelectedMessageNum), (int)cboChannelType.SelectedValue, SelectedMessageNum, FormatFlag, TalkerID, (int)info.Length, SFLogic.WriteFileSentence(tbhSpeechText.SpeechText, VCLogic.VtmlTagList))) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.CreateSpeechSynthErr, CMessageDlg.MsgSubCode.COPY_TEMP_FILE, VCLogic.ErrorMessage, "");
                        return;
                    }
                    // Stores the created length, the talker, the format and the plain editor text
                    // for the entry. Only the in-memory table changes until UpdateMessageTbl
                    // writes it.
                    ChLogic.UpdateChannelList(SelectedMessageNum, VCLogic.CreateLength, (int)TalkerID, 1, (int)FormatFlag, tbhSpeechText.SpeechText);
                    if (this.UpdateMessageTbl(SelectedMessageNum)) {
                        SaveChannelSelectedIndex();
                        GetMessageList();
                        // The editor and the baseline are both emptied before the selection is
                        // restored. Restoring it runs ChannelListSelectionChanged, which compares
                        // the two and then loads the sentence just saved from the entry's file.
                        tbhSpeechText.SpeechText = string.Empty;
                        ChannelSpeechText = string.Empty;

                        SetChannelSelectedIndex();
                        Refresh();
                        // The baseline is set to the tagged text that was saved, so the entry
                        // counts as unchanged.
                        ChannelSpeechText = oriSpeechText;
                    }
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            } finally {
                if(isSentecePart) {
                    //一文確認再生時だけスルー
                    spcVoiceCreate.PlaySentenceVoinceFlag = isSentecePart;
                    spcVoiceCreate.PlayButtonEnable = true;
                }
                // The temporary raw file is deleted on every path, including failures and early
                // returns.
                if (System.IO.File.Exists(CDefines.TempVoiceFile)) {
                    System.IO.File.Delete(CDefines.TempVoiceFile);
                }
            }
        }


        /// <summary>
        /// 間コンボコントロールの初期化
        /// </summary>
        /// <param name="initSelect"></param>
        private bool InitCboPause ( bool initSelect ) {
            // Keeps the caller's LoadingFlag and puts it back in the finally, so that calling this
            // inside another update does not clear that caller's flag.
            bool loadingFlag = LoadingFlag;
            try {
                LoadingFlag = true;
                int oldIndex = cboPause.SelectedValue == null ? 0 : (int)cboPause.SelectedValue;
                int oldSelect = cboPause.SelectedIndex;
                // Each pause value is read from its settings key. A missing key makes First throw,
                // which is logged and returns false.
                int longVal = Function.ToInt(VCLogic.SetTbl.Where(x => x.KeyName == "PouseLong").Select(x => x.KeyValue).First());
                int middleVal = Function.ToInt(VCLogic.SetTbl.Where(x => x.KeyName == "PouseMiddle").Select(x => x.KeyValue).First());
                int shortVal = Function.ToInt(VCLogic.SetTbl.Where(x => x.KeyName == "PouseShort").Select(x => x.KeyValue).First());
                int noneVal = 0;
                cboPause.DataSource = new KeyValuePair<int, string>[] {
                    new KeyValuePair<int, string>(longVal, "大"),
                    new KeyValuePair<int, string>(middleVal, "中"),
                    new KeyValuePair<int, string>(shortVal, "小"),
                    new KeyValuePair<int, string>(noneVal, "削除")
                };
                cboPause.DisplayMember = "Value";
                cboPause.ValueMember = "key";
                cboPause.SelectedValue = oldIndex;
                // On the first call, 削除 (value 0) is selected. Later calls restore the old index
                // and not the old value, because two pause sizes may share a value: if 中 and 小
                // were both 300, a restore by value would pick 中.
                if (initSelect) {
                    cboPause.SelectedValue = noneVal;
                } else {
                    cboPause.SelectedIndex = oldSelect;
                }
                return true;
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            } finally {
                LoadingFlag = loadingFlag;
            }
        }


        /// <summary>
        /// 音声合成ライブラリの初回ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwReadVoiceData_DoWork ( object sender, DoWorkEventArgs e ) {
            try {
                // Runs on a worker thread. A TalkerID of 0 counts as a failed load without calling
                // the library.
                if ((int)TalkerID == 0) {
                    e.Result = false;
                    return;
                }
                e.Result = VCLogic.LoadVoiceTextLibrary(FormatFlag, this, true);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                e.Result = false;
            }
        }

        /// <summary>
        /// 音声合成ライブラリの初回ロード後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwReadVoiceData_RunWorkerCompleted ( object sender, RunWorkerCompletedEventArgs e ) {
            try {
                this.Cursor = Cursors.Default;
                // Runs on the UI thread after the Load handler has finished. When the load worked,
                // the library controls are enabled and the saved row is selected again, which now
                // runs the full row handling because InitComplete is true.
                if ((bool)e.Result) {
                    SetControlActive_VoiceCreate_lib(true);
                    dgvChannel.Enabled = true;
                    cboChannelType.Enabled = true;
                    dgvChannel.Rows[SaveSelectedRowIndex].Selected = true;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            } finally {
                if (SetActiveControl != null) {
                    this.ActiveControl = SetActiveControl;
                    SetActiveControl = null;
                }
                // Runs whether or not the load worked, so the shared controls are always enabled
                // once the background load ends.
                SetControlActive(true);
            }
        }

        /// <summary>
        /// 文章一覧ボタンを押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadSentence_Click ( object sender, EventArgs e ) {
            try {
                using (frmDlgSentenceSelect frmInput = new frmDlgSentenceSelect(frmDlgSentenceSelect.ViewMode.Select)) {
                    frmInput.ShowDialog(this);
                    if (frmInput.DialogResult == DialogResult.OK) {
                        // Loads the chosen sentence and its tags into the editor. The baseline is
                        // not updated, so leaving the entry afterwards asks before the loaded text
                        // is dropped.
                        tbhSpeechText.SpeechText = frmInput.SelectedSentenceText;
                        VCLogic.OldSentence = frmInput.SelectedSentenceText;
                        VCLogic.VtmlTagList = frmInput.SelectedSentenceTag;
                        tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
                        tbhSpeechText.CursorSetTopLine();
                        SetControlActive(true);
                        spcVoiceCreate.TimeBarReset(false);
                    }
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// テンプレートボタンを押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadTemplate_Click ( object sender, EventArgs e ) {
            try {
                using (frmDlgSentenceSelect frmInput = new frmDlgSentenceSelect(frmDlgSentenceSelect.ViewMode.Template)) {
                    frmInput.ShowDialog(this);
                    if (frmInput.DialogResult == DialogResult.OK) {
                        tbhSpeechText.SpeechText = frmInput.SelectedSentenceText;
                        VCLogic.OldSentence = frmInput.SelectedSentenceText;
                        VCLogic.VtmlTagList = frmInput.SelectedSentenceTag;
                        tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
                        tbhSpeechText.CursorSetTopLine();
                        SetControlActive(true);
                        spcVoiceCreate.TimeBarReset(false);
                    }
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 辞書ボタンを押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDictionary_Click ( object sender, EventArgs e ) {
            try {
                TalkerID = (CWaveHeader.Talker)cmbTalker.SelectedValue;
                // The dictionary dialog works on the shared synthesis logic for the talker in the
                // combo. If it reports changes, the user dictionary is reloaded so the next
                // synthesis uses them.
                using (frmDlgDictionary frmInput = new frmDlgDictionary(VCLogic,TalkerID,FormatFlag)) {
                    frmInput.ShowDialog(this);
                    if (frmInput.Updated) {
                        VCLogic.UnloadUserDictionary();
                        if (!VCLogic.LoadUserDictionary()) {
                            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SoundLlbraryLoadErr, CMessageDlg.MsgSubCode.LOAD, VCLogic.ErrorMessage, "");
                        }
                        spcVoiceCreate.TimeBarReset(false);
                    }
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 詳細設定ボタンを押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetting_Click ( object sender, EventArgs e ) {
            try {
                // The settings dialog gets the live settings list. If it reports changes, the
                // pause times and the pause combo are rebuilt from that list.
                using (frmDlgVoiceCreateSetting frmInput = new frmDlgVoiceCreateSetting(this, VCLogic.SetTbl)) {
                    frmInput.ShowDialog(this);
                    if (frmInput.Updated) {
                        VCLogic.UpdatePauseTime();
                        InitCboPause(false);
                        spcVoiceCreate.TimeBarReset(false);
                    }
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// メール引用を押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadMail_Click ( object sender, EventArgs e ) {
            try {
                using (frmDlgSentenceSelect frmInput = new frmDlgSentenceSelect(frmDlgSentenceSelect.ViewMode.Mail)) {
                    frmInput.ShowDialog(this);
                    if (frmInput.DialogResult == DialogResult.OK) {
                        // The mail text is converted to full-width characters. Each character that
                        // ContainSpecialChar reports is then removed everywhere, one at a time.
                        string cnvData = Strings.StrConv(frmInput.SelectedSentenceText, VbStrConv.Wide, 0);
                        string changeCodeStr = string.Empty;
                        if (CCommonLogic.ContainSpecialChar(cnvData, ref changeCodeStr)) {
                            for (int cnt = 0; cnt < changeCodeStr.Length; cnt++) {
                                cnvData = cnvData.Replace(changeCodeStr.Substring(cnt, 1), "");
                            }
                        }
                        tbhSpeechText.SpeechText = cnvData;
                        VCLogic.OldSentence = cnvData;
                        // Mail text has no tags, so a new empty tag list replaces the old one and
                        // the editor draws no tag marks.
                        VCLogic.VtmlTagList = new CTagList();
                        tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
                        tbhSpeechText.CursorSetTopLine();
                        SetControlActive(true);
                        spcVoiceCreate.TimeBarReset(false);
                    }
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 文章保存ボタンを押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveSentence_Click ( object sender, EventArgs e ) {
            try {
                if (!string.IsNullOrEmpty(tbhSpeechText.SpeechText) && !CCommonLogic.IsOnlySpaceAndLineEnd(tbhSpeechText.SpeechText)) {
                    using (frmDlgSentenceTitle frmInput = new frmDlgSentenceTitle()) {
                        if (frmInput.ShowDialog(this) == DialogResult.OK) {
                            using (CSentenceFileLogic SFLogic = new CSentenceFileLogic()) {
                                // If the sentence file cannot be opened, the user is told and a
                                // new empty file is created, so the save can still go on.
                                if (!SFLogic.OpenSentenceFile(CDefines.SentenceFile)) {
                                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentReadErr, CMessageDlg.MsgSubCode.FILE_OPEN, "", "");
                                    SFLogic.CreateNewFile(CDefines.SentenceFile);
                                }
                                // When WriteUserSentence refuses the sentence, a limit message is
                                // shown and then the selection dialog opens with the pending
                                // title, text and tags.
                                if (!SFLogic.WriteUserSentence(frmInput.SentenceTitle, tbhSpeechText.SpeechText, VCLogic.VtmlTagList)) {
                                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentMax, CMessageDlg.MsgSubCode.NONE, "", "");
                                    using (frmDlgSentenceSelect frmSel = new frmDlgSentenceSelect(frmInput.SentenceTitle, tbhSpeechText.SpeechText, VCLogic.VtmlTagList)) {
                                        frmSel.ShowDialog(this);
                                    }
                                } else {
                                    try {
                                        // Exceptions while saving the file are shown to the user
                                        // here, not left to the outer log handler.
                                        SFLogic.SaveFile(CDefines.SentenceFile);
                                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentSaveSuccess, CMessageDlg.MsgSubCode.NONE, "", "");
                                    } catch (Exception ex) {
                                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentSaveErr, CMessageDlg.MsgSubCode.NONE, ex.Message, "");
                                    }
                                }
                            }
                        }
                    }
                } else {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentNon, CMessageDlg.MsgSubCode.NONE, "", "");                    
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// アクセント間のコンボボックスの選択値が変わった時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAccent_SelectedIndexChanged ( object sender, EventArgs e ) {
            try {
                if (LoadingFlag) return;
                if (string.IsNullOrEmpty(tbhSpeechText.SpeechText)) return;
                int start = tbhSpeechText.CursorIndex; //選択開始位置を取得
                // The range runs from the cursor to the end of the selection. For example, cursor
                // 3 with length 5 gives 3 to 8.
                int end = start + tbhSpeechText.SelectionLength; //選択終了位置を取得
                // Without a selection, nothing changes. With one, accent tags in the range are
                // removed and a new one is added unless the value is 5, so choosing the standard
                // only clears accents.
                if (start != end) {//テキストが選択されたのならば、選択されているアクセントタグを消去する
                    VCLogic.DeleteTag(CTagListElement.VTML_TagSet.VTML_ACCENT, start, end);
                    if (Function.ToInt(cboAccent.SelectedValue) != 5) {//選択したアクセントの強弱のタグを追加
                        VCLogic.AddTag(CTagListElement.VTML_TagSet.VTML_ACCENT, Function.ToInt(cboAccent.SelectedValue), start, end, CTagListElement.PauseTypeList.NON);
                    }
                    tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
                    spcVoiceCreate.TimeBarReset(false);
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 間間のコンボボックスの選択値が変わった時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPause_SelectedIndexChanged ( object sender, EventArgs e ) {
            try {
                if (LoadingFlag) return;
                if (string.IsNullOrEmpty(tbhSpeechText.SpeechText)) return;
                int start = tbhSpeechText.CursorIndex; //選択開始位置を取得
                int end = start + tbhSpeechText.SelectionLength; //選択終了位置を取得
                int pause = Function.ToInt(cboPause.SelectedValue);
                // The pause type is the combo index cast to the tag enum, so the order of the
                // combo items must match that enum.
                CTagListElement.PauseTypeList PauseType = (CTagListElement.PauseTypeList)cboPause.SelectedIndex;
                // 削除 with a selection removes pause tags at every index from start to end,
                // including end. Otherwise the pause at the cursor is replaced, or only removed
                // when the value is 0. For example, choosing 中 at cursor 4 removes the pause at 4
                // and adds the middle pause value there.
                if (pause == 0 && tbhSpeechText.SelectionLength != 0) {
                    for (int index = start; index <= end; index++) {
                        VCLogic.DeleteTag(CTagListElement.VTML_TagSet.VTML_PAUSE, index, -1);
                    }
                } else {
                    VCLogic.DeleteTag(CTagListElement.VTML_TagSet.VTML_PAUSE, start, -1);
                    if (pause != 0) {//選択したポーズのタグを追加
                        VCLogic.AddTag(CTagListElement.VTML_TagSet.VTML_PAUSE, pause, start, -1, PauseType);
                    }
                }
                tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
                spcVoiceCreate.TimeBarReset(false);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 話者選択コンボボックスの選択値が変わった時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTalker_SelectedIndexChanged ( object sender, EventArgs e ) {
            // Only logs the chosen talker. The value is used when TalkerID is read before
            // synthesis or opening the dictionary.
            if (((ComboBox)sender).SelectedIndex < 0) return;
            try {
                CLogFile.Info(string.Format("話者選択 TalkerID:{0}", ((CWaveHeader.Talker)cmbTalker.SelectedValue).ToString()));
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return;
            }
        }

        #endregion

        #region 音声作成での制御

        #region テキストボックスイベント

        /// <summary>
        /// TextBoxForHOYAの文章入力時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbhSpeechText_SpeechTextInput ( object sender, TextInputEventArgs e ) {
            try {
                // An empty editor clears every tag. Otherwise the tag positions are moved to
                // follow the edit at the cursor plus the offset from the event.
                if (string.IsNullOrEmpty(tbhSpeechText.SpeechText)) {
                    VCLogic.ClearTag();
                } else {
                    // Tags are redrawn and the buttons set again after each input, so save and
                    // play follow whether the text is blank.
                    VCLogic.UpdateTag(tbhSpeechText.SpeechText, tbhSpeechText.CursorIndex + e.CharOffset);
                }
                tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
                SetControlActive(true);
                spcVoiceCreate.TimeBarReset(false);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        private void tbhSpeechText_SpeechTextCopy ( object sender, TextCopyEventArgs e ) {
            try {
                // Copies the tags of the copied text range, so a later paste can bring them back.
                VCLogic.CopyTag(e.StartIndex, e.CopyCharNum);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        private void tbhSpeechText_SpeechTextPaste ( object sender, TextPasteEventArgs e ) {
            try {
                // Puts the copied tags in at the paste position and redraws them.
                VCLogic.PasteTag(e.InsertIndex, e.InsertCharNum);
                tbhSpeechText.DrawTagPicture(VCLogic.VtmlTagList);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        private void tbhSpeechText_SpeechPictureRightClick ( object sender, EventArgs e ) {
            try {
                // Shows the tag under the right-clicked character in a tooltip at the mouse for
                // 1500 milliseconds.
                tipPause.Show(VCLogic.GetTagInfo(tbhSpeechText.RightClickCharIndex), this, this.PointToClient(Control.MousePosition), 1500);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        private void tbhSpeechText_SelectionChangedSpeechText ( object sender, EventArgs e ) {
            try {
                // A new selection resets the time bar, since playing now covers only the selected
                // part.
                if (tbhSpeechText.SelectionLength > 0) {
                    spcVoiceCreate.TimeBarReset(false);
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        private void tbhSpeechText_SpeechTextSetCursor ( object sender, EventArgs e ) {
            try {
                // Moving the cursor after a part playback puts the player back to whole-sentence
                // mode.
                if (spcVoiceCreate.PlayMode == SoundApp.Controls.CSoundPlayCmp.PlayTarget.SentencePartVoice) {
                    spcVoiceCreate.TimeBarReset(false);
                    spcVoiceCreate.PlayMode = SoundApp.Controls.CSoundPlayCmp.PlayTarget.SentenceVoince;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }
        #endregion

        #region CSoundPlayCmpイベント

        /// <summary>
        /// 音声作成再生開始処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spcVoiceCreate_PlayClick ( object sender, Controls.PlayEventArgs e ) {
            try {
                // Takes the talker from the combo, as VoiceCreate does, so what is played matches
                // what would be saved.
                TalkerID = (CWaveHeader.Talker)cmbTalker.SelectedValue;

                if (!string.IsNullOrEmpty(tbhSpeechText.SpeechText) && !CCommonLogic.IsOnlySpaceAndLineEnd(tbhSpeechText.SpeechText)) {

                    this.Cursor = Cursors.WaitCursor;
                    VCLogic.UpdatePauseTime();
                    string outputStr;
                    // With a selection, only the selected text is tagged and played in part mode.
                    // Without one, the whole text is played.
                    if (tbhSpeechText.SelectionLength != 0) {
                        outputStr = VCLogic.InsertTag(tbhSpeechText.SpeechText, tbhSpeechText.CursorIndex, tbhSpeechText.SelectionLength);
                        spcVoiceCreate.PlayMode = SoundApp.Controls.CSoundPlayCmp.PlayTarget.SentencePartVoice;
                    } else {
                        outputStr = VCLogic.InsertTag(tbhSpeechText.SpeechText);
                        spcVoiceCreate.PlayMode = SoundApp.Controls.CSoundPlayCmp.PlayTarget.SentenceVoince;
                    }

                    CLogFile.Info(string.Format("再生チェック TalkerID:{0} {1}", TalkerID, (CWaveHeader.Talker)cmbTalker.SelectedValue));
                    // Setting e.Continue to false tells the player control not to start. Every
                    // failure path below sets it.
                    if (!(VCLogic.CheckCreateVoice(TalkerID, FormatFlag, this)) && !(VCLogic.ReLoadVoiceTextLibraryShowMsg(FormatFlag, this))) {
                        e.Continue = false;
                        return;
                    }
                    bool pronChanged = false;
                    CLogFile.Info(string.Format("再生 TalkerID:{0} {1}", TalkerID, (CWaveHeader.Talker)cmbTalker.SelectedValue));
                    if (!(VCLogic.CreateVoiceToRawFile(outputStr, CDefines.TempVoiceFile, FormatFlag, TalkerID, ref pronChanged))) {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.CreateSpeechSynthErr, CMessageDlg.MsgSubCode.COPY_TEMP_FILE, VCLogic.ErrorMessage, "");
                        e.Continue = false;
                        return;
                    }
                    // The output limit is checked on the temporary file, which the player control
                    // then plays. spcVoiceCreate_SoundStop deletes that file.
                    using (System.IO.FileStream tmpFs = new System.IO.FileStream(CDefines.TempVoiceFile, System.IO.FileMode.Open)) {
                        if (tmpFs.Length > 4800000) {
                            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.RecLenErr, CMessageDlg.MsgSubCode.NONE, "", "");
                            e.Continue = false;
                            return;
                        }
                        // The player control is given the format of the raw output, so it can play
                        // the file that has no header.
                        spcVoiceCreate.FormatId = CWaveHeader.FormatFlagToFormatId(FormatFlag);
                        spcVoiceCreate.ChannelNum = CWaveHeader.ChannelNum.MONORAL;
                        spcVoiceCreate.Freaquency = CWaveHeader.FormatFlagToFs(FormatFlag);
                        spcVoiceCreate.BitPerSample = CWaveHeader.FormatFlagToBPS(FormatFlag);
                        SetControlActive_VoiceCreate(false);
                    }
                } else {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentNon, CMessageDlg.MsgSubCode.NONE, "", "");
                    e.Continue = false;
                    return;
                }
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                e.Continue = false;
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 音声作成再生終了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spcVoiceCreate_SoundStop ( object sender, EventArgs e ) {
            try {
                // The temporary synthesis file is deleted once playback stops. The edit and
                // settings groups are enabled again.
                if (System.IO.File.Exists(CDefines.TempVoiceFile)) {
                    System.IO.File.Delete(CDefines.TempVoiceFile);
                }
                SetControlActive_VoiceCreate(true);
            } catch (Exception ex) {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }
        #endregion

        private void btnSettingSave_Click ( object sender, EventArgs e ) {
            string path = string.Empty;
            try {
                // Only a folder with write permission is used. The three target names are fixed,
                // so the user is asked before any of them is overwritten.
                if (FolderSelect(ref path, false) != DialogResult.OK) {
                    return;
                }
                if (System.IO.File.Exists(string.Format("{0}\\{1}", path, "ars-900_voice.db")) || System.IO.File.Exists(string.Format("{0}\\{1}", path, "VoiceCreateDic.csv")) || System.IO.File.Exists(string.Format("{0}\\{1}", path, "VoiceSentence.xml"))) {
                    if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.OverwriteConf, CMessageDlg.MsgSubCode.NONE, "", "") != DialogResult.Yes) {
                        return;
                    }
                }
                // Copies the database, the dictionary and the sentence file when each one exists,
                // overwriting files that are there.
                if (System.IO.File.Exists(Common.LocalData.DatabaseFilePath)) {
                    System.IO.File.Copy(Common.LocalData.DatabaseFilePath, string.Format("{0}\\{1}", path, "ars-900_voice.db"), true);
                }
                if (System.IO.File.Exists(CDefines.DictionaryFile)) {
                    System.IO.File.Copy(CDefines.DictionaryFile, string.Format("{0}\\{1}", path, "VoiceCreateDic.csv"), true);
                }
                if (System.IO.File.Exists(CDefines.SentenceFile)) {
                    System.IO.File.Copy(CDefines.SentenceFile, string.Format("{0}\\{1}", path, "VoiceSentence.xml"), true);
                }
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SaveSuccess, CMessageDlg.MsgSubCode.NONE, "", "");
                // The history is not changed when it is empty and the path is the initial folder,
                // or when it already holds this path. Otherwise the folder becomes the new
                // default.
                if (string.IsNullOrWhiteSpace(Common.LocalData.FileSavePathHistory) && path == Common.LocalData.InitialFileSaveFolderPath) {
                    return;
                }
                if(Common.LocalData.FileSavePathHistory == path) {
                    return;
                }
                Common.LocalData.FileSavePathHistory = path;

            } catch (Exception) {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SaveErr, CMessageDlg.MsgSubCode.EXCEPT, "", "");
            }
        }

        /// <summary>
        /// 読込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSettingRead_Click ( object sender, EventArgs e ) {
            string path = string.Empty;
            try {
                if (FolderSelect(ref path, true) != DialogResult.OK) {
                    return;
                }
                // The folder must contain the settings database. The dictionary and sentence files
                // are optional.
                if (!System.IO.File.Exists(string.Format("{0}\\{1}", path, "ars-900_voice.db"))) {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ReadFileLoss, CMessageDlg.MsgSubCode.NONE, "", "");
                    return;
                }
                // The settings are applied before any file is copied, so a failed settings read
                // leaves the dictionary and sentences as they were.
                if (!SettingCopy(string.Format("{0}\\{1}", path, "ars-900_voice.db"))) {
                    return;
                }
                // The local dictionary and sentence file are made to match the folder: files
                // present there are copied, and files missing there are deleted locally.
                if (System.IO.File.Exists(string.Format("{0}\\{1}", path, "VoiceCreateDic.csv"))) {
                    System.IO.File.Copy(string.Format("{0}\\{1}", path, "VoiceCreateDic.csv"), CDefines.DictionaryFile, true);
                } else if (System.IO.File.Exists(CDefines.DictionaryFile)) {
                    System.IO.File.Delete(CDefines.DictionaryFile);
                }
                if (System.IO.File.Exists(string.Format("{0}\\{1}", path, "VoiceSentence.xml"))) {
                    System.IO.File.Copy(string.Format("{0}\\{1}", path, "VoiceSentence.xml"), CDefines.SentenceFile, true);
                } else if (System.IO.File.Exists(CDefines.SentenceFile)) {
                    System.IO.File.Delete(CDefines.SentenceFile);
                }
                // The user dictionary is unloaded and then loaded again from the new file. If
                // loading fails, the local dictionary file is deleted.
                if (!VCLogic.UnloadUserDictionary()) {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DicReadErr, CMessageDlg.MsgSubCode.UNLOAD, VCLogic.ErrorMessage, "");
                }
                if (!VCLogic.LoadUserDictionary()) {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DicReadErr, CMessageDlg.MsgSubCode.LOAD, VCLogic.ErrorMessage, "");
                    if (System.IO.File.Exists(CDefines.DictionaryFile)) {
                        System.IO.File.Delete(CDefines.DictionaryFile);
                    }
                }
                // Shown even after a dictionary error, since the settings and sentence files were
                // read.
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ReadSuccess, CMessageDlg.MsgSubCode.NONE, "", "");

            } catch (Exception) {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ReadErr, CMessageDlg.MsgSubCode.EXCEPT, "", "");
            }
        }

        #endregion


    }

}
