/*
 * A modal dialog that lists stored sentences and either returns the chosen one or, in overwrite
 * mode, replaces it in the sentence file with a new title, text and tag. On load it fills
 * Sentences from the mail table in Mail mode, and from the sentence file's template or user list
 * otherwise. Each entry keeps its zero-based slot number, so a list row and its stored number can
 * differ once empty slots are dropped. Delete removes a user sentence, renumbers, saves and
 * reloads the list. SFLogic stays open for the dialog's life and is disposed with the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Base;
using Common.Database;
using Common.Database.Entities;
using Common.Logic;
using SoundApp.SoundLogic;

namespace Common.Controls
{
    /// <summary>
    /// 文章選択ダイアログ
    /// （文章一覧・テンプレート・メール引用・音声合成から呼出し、文章数が上限の時は上書き先の選択）
    /// </summary>
    public partial class frmDlgSentenceSelect : Form
    {
        /// <summary>
        /// 表示モード
        /// </summary>
        public enum ViewMode
        {
            /// <summary>文章一覧（ユーザ文章）</summary>
            Select,
            /// <summary>テンプレート</summary>
            Template,
            /// <summary>メール引用（t_Mail）</summary>
            Mail,
            /// <summary>ARS_900PCのメール内容設定から（ユーザ文章の本文のみ）</summary>
            SoundApp
        }

        #region プロパティ

        /// <summary>
        /// Fixed at construction. It decides the data source on load, the window title, whether
        /// Delete is shown, and which tag OK reads.
        /// </summary>
        private readonly ViewMode Mode;
        /// <summary>上書き保存する文章（上書き先選択の時のみ）</summary>
        private readonly bool OverWrite;
        /// <summary>
        /// NewTitle, NewText and NewTag are set only by the overwrite constructor, and OK writes
        /// them only when OverWrite is true.
        /// </summary>
        private readonly string NewTitle;
        private readonly string NewText;
        private readonly CTagList NewTag;
        /// <summary>文章ファイル</summary>
        private readonly CSentenceFileLogic SFLogic = new CSentenceFileLogic();
        /// <summary>一覧の行ごとの番号（0始まり）と文章</summary>
        private List<KeyValuePair<int, CSentenceFileLogic.VoiceSentence>> Sentences = new List<KeyValuePair<int, CSentenceFileLogic.VoiceSentence>>();

        /// <summary>選択された文章</summary>
        public string SelectedSentenceText { get; private set; } = string.Empty;
        /// <summary>選択された文章のタグ</summary>
        public CTagList SelectedSentenceTag { get; private set; } = new CTagList();

        #endregion

        /// <summary>
        /// コンストラクタ（一覧から選択）
        /// </summary>
        /// <param name="mode">表示モード</param>
        public frmDlgSentenceSelect(ViewMode mode)
        {
            // The controls must exist before the title and the Delete button can be set below.
            InitializeComponent();
            this.Mode = mode;
            this.Text = mode == ViewMode.Template ? "テンプレート" : mode == ViewMode.Mail ? "メール引用" : mode == ViewMode.SoundApp ? "音声合成から呼出し" : "文章一覧";
            // Delete is offered only for user sentences in Select mode.
            btnDelete.Visible = (mode == ViewMode.Select);
        }

        /// <summary>
        /// コンストラクタ（文章数が上限の時、上書きする文章を選択）
        /// </summary>
        /// <param name="title">保存する文章のタイトル</param>
        /// <param name="text">保存する文章</param>
        /// <param name="tag">保存する文章のタグ</param>
        public frmDlgSentenceSelect(string title, string text, CTagList tag) : this(ViewMode.Select)
        {
            // The chained constructor has already set up Select mode, so the user sentences are
            // listed. This constructor then switches the title and button to overwrite and hides
            // Delete.
            this.OverWrite = true;
            this.NewTitle = title;
            this.NewText = text;
            this.NewTag = tag;
            this.Text = "文章の上書き";
            btnOK.Text = "上書き";
            btnDelete.Visible = false;
        }

        /// <summary>
        /// 画面表示時、一覧を読み込む
        /// </summary>
        private void frmDlgSentenceSelect_Load(object sender, EventArgs e)
        {
            try
            {
                if (Mode == ViewMode.Mail)
                {
                    List<TAB_MAIL> mails = new List<TAB_MAIL>();
                    using (CDbTable_Mail dbMail = new CDbTable_Mail())
                    {
                        // A failed read shows a message but does not stop loading. The list is
                        // built from whatever the read left in mails, which may be empty.
                        if (!dbMail.ReadMailTbl(ref mails))
                        {
                            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ReadErr, CMessageDlg.MsgSubCode.MAIL_TBL, dbMail.ErrorMessage, "");
                        }
                    }
                    // Mails with empty content are skipped. The key is MailNum - 1 so that the
                    // displayed key + 1 equals MailNum, e.g. mail 3 shows as "3：name".
                    Sentences = mails.Where(x => !string.IsNullOrEmpty(x.MailContent)).OrderBy(x => x.MailNum)
                        .Select(x => new KeyValuePair<int, CSentenceFileLogic.VoiceSentence>(x.MailNum - 1, new CSentenceFileLogic.VoiceSentence(x.MailName, x.MailContent))).ToList();
                }
                else
                {
                    if (!SFLogic.OpenSentenceFile(CDefines.SentenceFile))
                    {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentReadErr, CMessageDlg.MsgSubCode.FILE_OPEN, SFLogic.ErrorMessage, "");
                        // When the file cannot be opened, a new one is created so that the list
                        // read and any later save have a file to work on.
                        SFLogic.CreateNewFile(CDefines.SentenceFile);
                    }
                    ReadSentenceList();
                }
                ShowSentenceList();
            }
            catch (Exception ex)
            {
                // Errors are only logged. The dialog stays open with whatever list was built.
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 文章ファイルからテンプレートまたはユーザ文章の一覧を読み込む（空き番号は表示しない）
        /// </summary>
        private void ReadSentenceList()
        {
            List<CSentenceFileLogic.VoiceSentence> list = new List<CSentenceFileLogic.VoiceSentence>();
            // Template mode reads templates. Select and SoundApp modes both read user sentences.
            bool result = (Mode == ViewMode.Template) ? SFLogic.ReadTemplateText(ref list) : SFLogic.ReadUserSentenceText(ref list);
            if (!result)
            {
                // The list is still built from whatever entries came back after a failed read.
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentReadErr, CMessageDlg.MsgSubCode.FILE_READ, SFLogic.ErrorMessage, "");
            }
            // XMLでは改行がLFになるため、テキストボックス用にCRLFへ戻す
            Sentences = list.Select((x, i) => new KeyValuePair<int, CSentenceFileLogic.VoiceSentence>(i, new CSentenceFileLogic.VoiceSentence(x.Title, x.Text.Replace("\n", "\r\n"))))
                .Where(x => !string.IsNullOrEmpty(x.Value.Text)).ToList();
        }

        /// <summary>
        /// 一覧に「番号：タイトル」を表示
        /// </summary>
        private void ShowSentenceList()
        {
            lstSentence.Items.Clear();
            lstSentence.Items.AddRange(Sentences.Select(x => (object)string.Format("{0}：{1}", x.Key + 1, x.Value.Title)).ToArray());
            txtSentence.Text = string.Empty;
        }

        /// <summary>
        /// 一覧の選択が変わった時、文章を表示
        /// </summary>
        private void lstSentence_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected index of -1, as after the list is cleared, empties the preview.
            txtSentence.Text = (lstSentence.SelectedIndex < 0) ? string.Empty : Sentences[lstSentence.SelectedIndex].Value.Text;
        }

        /// <summary>
        /// 選択（上書き）ボタン
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstSentence.SelectedIndex < 0)
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentSelectNon, CMessageDlg.MsgSubCode.NONE, "", "");
                    return;
                }
                // This is the stored slot number from the key, not the list row. It is what the
                // file methods are given.
                int index = Sentences[lstSentence.SelectedIndex].Key;
                if (OverWrite)
                {
                    try
                    {
                        // A failed overwrite or an exception returns early, leaving the dialog
                        // open without an OK result.
                        if (!SFLogic.OverWriteUserSentence(index, NewTitle, NewText, NewTag))
                        {
                            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentSaveErr, CMessageDlg.MsgSubCode.NONE, SFLogic.ErrorMessage, "");
                            return;
                        }
                        SFLogic.SaveFile(CDefines.SentenceFile);
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentSaveSuccess, CMessageDlg.MsgSubCode.NONE, "", "");
                    }
                    catch (Exception ex)
                    {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentSaveErr, CMessageDlg.MsgSubCode.NONE, ex.Message, "");
                        return;
                    }
                }
                else
                {
                    SelectedSentenceText = Sentences[lstSentence.SelectedIndex].Value.Text;
                    CTagList tag = new CTagList();
                    // Only Template and Select modes have tags in the file. Mail and SoundApp
                    // modes return an empty tag list.
                    bool result = (Mode == ViewMode.Template) ? SFLogic.ReadTemplateTag(index, ref tag)
                                : (Mode == ViewMode.Select) ? SFLogic.ReadUserSentenceTag(index, ref tag) : true;
                    // タグが読めない時はタグなしの文章とする
                    SelectedSentenceTag = result ? tag : new CTagList();
                }
                // Reached only after a successful overwrite or a selection. Every failure path
                // returns before this point.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 削除ボタン（ユーザ文章を削除して番号を付け直す）
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstSentence.SelectedIndex < 0)
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentSelectNon, CMessageDlg.MsgSubCode.NONE, "", "");
                    return;
                }
                // The entry is taken before confirmation so that its title can be shown in the
                // question and its key used for the delete.
                var sentence = Sentences[lstSentence.SelectedIndex];
                if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentDelete, CMessageDlg.MsgSubCode.NONE, "", sentence.Value.Title) != DialogResult.Yes)
                {
                    return;
                }
                // DeleteUserSentenceは文章の番号（1始まり）で探す
                if (!SFLogic.DeleteUserSentence(sentence.Key + 1) || !SFLogic.UpdateUserSentenceIndex())
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentSaveErr, CMessageDlg.MsgSubCode.NONE, SFLogic.ErrorMessage, "");
                    return;
                }
                // The list is reloaded after saving so that keys and displayed numbers match the
                // renumbered file.
                SFLogic.SaveFile(CDefines.SentenceFile);
                ReadSentenceList();
                ShowSentenceList();
            }
            catch (Exception ex)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SentSaveErr, CMessageDlg.MsgSubCode.NONE, ex.Message, "");
            }
        }
    }
}
