/*
 * Edits the word dictionary in memory and writes it back only on save. On load it reads the
 * dictionary file into DicLogic. Every change rebuilds the list view from DicLogic.WordList, so a
 * row index always equals the WordList index that the select, change and delete handlers pass
 * back. Add, change and delete each check input and ask for confirmation through CMessageDlg
 * before changing the list. Cancel closes without writing and leaves Updated false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common.Logic;
using SoundApp.SoundLogic;

namespace SoundApp
{
    /// <summary>
    /// 辞書ダイアログ（VoiceCreateDic.csv の単語の追加・変更・削除、最大300件）
    /// </summary>
    public partial class frmDlgDictionary : Form
    {
        /// <summary>辞書</summary>
        private readonly CDictionaryLogic DicLogic = new CDictionaryLogic();

        /// <summary>辞書ファイルを書き込んだ時true（呼出し元が音声ライブラリに辞書を読み込み直す）</summary>
        public bool Updated { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vcLogic">音声作成ロジック</param>
        /// <param name="talker">話者</param>
        /// <param name="format">音声フォーマット</param>
        /// <remarks>音声作成ロジック・話者・フォーマットは呼出し元の音声作成の状態で、単語の編集には使わない</remarks>
        public frmDlgDictionary(CVoiceCreateLogic vcLogic, CWaveHeader.Talker talker, CWaveHeader.FormatFlag format)
        {
            // InitializeComponent wires Load and the button handlers; DicLogic is first filled in
            // frmDlgDictionary_Load, not here.
            InitializeComponent();
        }

        /// <summary>
        /// 画面表示時、辞書ファイルを読み込む
        /// </summary>
        private void frmDlgDictionary_Load(object sender, EventArgs e)
        {
            // A read failure is reported, but the dialog still opens and shows whatever WordList
            // then holds.
            if (!DicLogic.ReadDictionaryFile(CDefines.DictionaryFile))
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DicReadErr, CMessageDlg.MsgSubCode.FILE_READ, DicLogic.ErrorMessage, "");
            }
            ShowWordList();
        }

        /// <summary>
        /// 単語一覧を表示（300件で追加不可）
        /// </summary>
        private void ShowWordList()
        {
            // Clearing and rebuilding keeps row order the same as WordList, which the index-based
            // handlers rely on; it also clears any selection.
            lvwWord.Items.Clear();
            lvwWord.Items.AddRange(DicLogic.WordList.Select(x => new ListViewItem(new string[] { x.Word, x.Pronunciation, x.Part })).ToArray());
            lblCount.Text = string.Format("登録数：{0}／{1}", DicLogic.WordList.Count, CDefines.DictionaryWordNum);
            // Within this dialog the limit is kept by disabling the add button: when the count
            // reaches the limit, adding stops, while change and delete still work.
            btnAdd.Enabled = DicLogic.WordList.Count < CDefines.DictionaryWordNum;
        }

        /// <summary>
        /// 一覧で選んだ単語を入力欄へ
        /// </summary>
        private void lvwWord_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared, for example by ShowWordList; the
            // input boxes then keep their last text.
            if (lvwWord.SelectedIndices.Count == 0) return;
            CDictionaryElement element = DicLogic.WordList[lvwWord.SelectedIndices[0]];
            txtWord.Text = element.Word;
            txtPronunciation.Text = element.Pronunciation;
            txtPart.Text = element.Part;
        }

        /// <summary>
        /// 単語と読み方が入力されているか
        /// </summary>
        private bool CheckInput()
        {
            if (string.IsNullOrWhiteSpace(txtWord.Text))
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.WordNon, CMessageDlg.MsgSubCode.NONE, "", "");
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtPronunciation.Text))
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.HowToRead, CMessageDlg.MsgSubCode.NONE, "", "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 追加ボタン（登録済みの単語は上書き確認）
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CheckInput()) return;
            // A word already in the list is replaced by matching its text, not its row. Declining
            // the prompt leaves the list unchanged.
            if (DicLogic.ExsitSameWord(txtWord.Text))
            {
                if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.AlreadyWord, CMessageDlg.MsgSubCode.NONE, "", txtWord.Text) != DialogResult.Yes) return;
                DicLogic.UpdateWord(txtWord.Text, txtPronunciation.Text, txtPart.Text);
            }
            else
            {
                DicLogic.AddWord(txtWord.Text, txtPronunciation.Text, txtPart.Text);
            }
            ShowWordList();
        }

        /// <summary>
        /// 変更ボタン（選んだ単語を入力内容で上書き）
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Checks run in order: selection, then input, then confirmation. An empty input is
            // therefore reported only after a row has been chosen.
            if (lvwWord.SelectedIndices.Count == 0)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.WordListNoSelect, CMessageDlg.MsgSubCode.NONE, "", "");
                return;
            }
            if (!CheckInput()) return;
            if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.WordOverwriteConf, CMessageDlg.MsgSubCode.NONE, "", "") != DialogResult.Yes) return;
            // The selected row index matches the WordList index because the list is always rebuilt
            // from WordList.
            DicLogic.UpdateWord(lvwWord.SelectedIndices[0], txtWord.Text, txtPronunciation.Text, txtPart.Text);
            ShowWordList();
        }

        /// <summary>
        /// 削除ボタン
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvwWord.SelectedIndices.Count == 0)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.WordListNoSelect, CMessageDlg.MsgSubCode.NONE, "", "");
                return;
            }
            // Deleting needs no input check, only a selected row and a Yes answer.
            if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.WordDelConf, CMessageDlg.MsgSubCode.NONE, "", "") != DialogResult.Yes) return;
            DicLogic.DeleteWord(lvwWord.SelectedIndices[0]);
            ShowWordList();
        }

        /// <summary>
        /// 保存ボタン（辞書ファイルに書き込んで閉じる）
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // If the write fails, the dialog stays open with the edits still in memory and Updated
            // false, so the user can retry or cancel.
            if (!DicLogic.WriteDictionaryFile(CDefines.DictionaryFile))
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SaveErr, CMessageDlg.MsgSubCode.FILE, "", "");
                return;
            }
            // Updated is set only after a successful write, so the caller reloads the dictionary
            // only when the file was written.
            Updated = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
