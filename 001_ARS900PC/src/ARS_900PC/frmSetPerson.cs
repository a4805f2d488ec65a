/*
 * Lets the user edit notification contacts (persons) in a grid plus input fields, and load or save
 * them as CSV. DispList reloads every person from the table, sorts them by IdNum into Persons, and
 * fills the grid in that same order, so a grid row index is also a Persons index. Selecting a row
 * copies that person into the fields and locks the ID. "New" clears the fields and unlocks it, so
 * txtId.ReadOnly serves as the update-or-add flag when saving. The static Save, Delete, Import and
 * Export methods each open their own table objects and report failure through a CResult, which the
 * button handlers show as a message dialog.
 */
namespace ARS_900PC
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using AppCommon.Logic;
    using ARS_900PC.Base;
    using ARS_900PC.Properties;
    using Common;
    using Common.Base;
    using Common.Database;
    using Common.Database.Entities;
    using Common.Logic;

    /// <summary>
    /// 通知先設定（個人情報）画面クラス
    /// 一覧で選んだ個人を入力欄で編集して登録する。CSVの読込・出力もここで行う。
    /// </summary>
    public partial class frmSetPerson : frmWinProcBase
    {
        #region ▼▼▼ プロパティ ▼▼▼

        /// <summary>CSVファイルの選択フィルタ</summary>
        private const string CSV_FILTER = "CSVファイル (*.csv)|*.csv";

        /// <summary>個人情報の最大登録数</summary>
        private const int PERSON_MAX_COUNT = 2000;

        /// <summary>
        /// 一覧に表示している個人情報（一覧の行と同じ並び）
        /// </summary>
        private List<TAB_PERSON> Persons = new List<TAB_PERSON>();

        #endregion ▲▲▲ プロパティ ▲▲▲

        #region ▼▼▼ 標準イベント関係 ▼▼▼

        /// <summary>
        /// 通知先設定画面を構築する
        /// </summary>
        public frmSetPerson()
        {
            // InitializeComponent has to run first, because it creates btnGroupTab, which
            // SetHoverImage then uses.
            InitializeComponent();
            SetHoverImage(btnGroupTab, Resources.ARS900_タブ_グループ設定02);
        }

        /// <summary>
        /// Loadイベントを処理する
        /// </summary>
        private void frmSetPerson_Load(object sender, EventArgs e)
        {
            // メールアドレスの入力可能文字を設定
            txtMail1.Init();
            txtMail2.Init();
            // Passing 0 asks DispList to select nobody. Unless a stored person has ID 0, DispList
            // then calls btnNew_Click, so the screen opens ready for a new entry.
            DispList(0);
        }

        #endregion ▲▲▲ 標準イベント関係 ▲▲▲

        #region ▼▼▼ 画面操作 ▼▼▼

        /// <summary>
        /// 一覧の選択行を入力欄に表示する
        /// </summary>
        private void dgvPerson_SelectionChanged(object sender, EventArgs e)
        {
            // Rows.Clear and ClearSelection in this form also raise this event with no row
            // selected. Returning here leaves the fields as they are, so btnNew_Click's cleared
            // fields are not overwritten.
            if (dgvPerson.SelectedRows.Count == 0)
            {
                return;
            }

            // This index lookup works because DispList adds one grid row per Persons entry in the
            // same order.
            TAB_PERSON person = Persons[dgvPerson.SelectedRows[0].Index];
            txtId.Text = person.IdNumDisp;
            // 登録済みの個人はIDを変えない（グループ・ワンタッチの登録がIDで結び付いているため）
            txtId.ReadOnly = true;
            txtName.Text = person.Name;
            txtIdent.Text = person.Ident;
            // NoticeStop 0 means notices are on. Any other value leaves the box unchecked, and
            // saving writes 1.
            chkNotice.Checked = person.NoticeStop == 0;
            txtTel1.Text = person.TelNum1;
            // Type 0 maps to index 0 and every other type to index 1. A stored type 2 would
            // therefore show as index 1 and be saved back as 1.
            cbxTel1Type.SelectedIndex = person.Tel1Type == 0 ? 0 : 1;
            txtTel2.Text = person.TelNum2;
            cbxTel2Type.SelectedIndex = person.Tel2Type == 0 ? 0 : 1;
            txtMail1.Text = person.Mail1;
            txtMail2.Text = person.Mail2;
            txtWebPassword.Text = person.WebPassword;
            txtMemo.Text = person.Memo;
        }

        /// <summary>
        /// 「新規」ボタン押下時：入力欄を空にして次の空きIDを表示する
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            int nextId = 0;
            using (CDbTable_Person tblPer = new CDbTable_Person())
            {
                // nextId stays 0 unless the reader sets it. A value of 0 or below leaves the ID
                // box empty, so the user must type an ID.
                tblPer.ReadNextIdPersonTbl(ref nextId);
            }

            // Clearing the selection raises SelectionChanged with no rows, which returns early and
            // so does not refill the fields.
            dgvPerson.ClearSelection();
            txtId.ReadOnly = false;
            txtId.Text = nextId > 0 ? nextId.ToString() : string.Empty;
            txtName.Text = string.Empty;
            txtIdent.Text = string.Empty;
            // A new person starts with notices on, which is stored as NoticeStop 0.
            chkNotice.Checked = true;
            txtTel1.Text = string.Empty;
            cbxTel1Type.SelectedIndex = 0;
            txtTel2.Text = string.Empty;
            cbxTel2Type.SelectedIndex = 0;
            txtMail1.Text = string.Empty;
            txtMail2.Text = string.Empty;
            txtWebPassword.Text = string.Empty;
            txtMemo.Text = string.Empty;
            txtId.Focus();
        }

        /// <summary>
        /// 「登録」ボタン押下時
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // 0 is passed to Function.ToInt as the fallback. CheckPerson rejects any IdNum of 0 or
            // below, while IdNumDisp keeps the typed text as entered.
            TAB_PERSON person = new TAB_PERSON()
            {
                IdNum = Function.ToInt(txtId.Text, 0),
                IdNumDisp = txtId.Text,
                NoticeStop = chkNotice.Checked ? 0 : 1,
                Name = txtName.Text,
                Ident = txtIdent.Text,
                TelNum1 = txtTel1.Text,
                Tel1Type = cbxTel1Type.SelectedIndex,
                TelNum2 = txtTel2.Text,
                Tel2Type = cbxTel2Type.SelectedIndex,
                Mail1 = txtMail1.Text,
                Mail2 = txtMail2.Text,
                Memo = txtMemo.Text,
                WebPassword = txtWebPassword.Text
            };

            CResult res = new CResult();
            // The ID box is editable only after "New", so !ReadOnly is true for an add and false
            // for an update of the selected row.
            if (!SavePerson(person, !txtId.ReadOnly, res))
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }

            // Reloading and selecting the saved ID raises SelectionChanged, which refills the
            // fields from the stored data and locks the ID.
            DispList(person.IdNum);
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.RegSuccess, CMessageDlg.MsgSubCode.PER_TBL);
        }

        /// <summary>
        /// 「削除」ボタン押下時
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvPerson.SelectedRows.Count == 0)
            {
                return;
            }

            if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DeleteCheck, CMessageDlg.MsgSubCode.NONE) == DialogResult.No)
            {
                return;
            }

            CResult res = new CResult();
            // Every selected row is deleted, not only the first, and each row index is mapped to
            // its person through Persons.
            List<TAB_PERSON> delList = dgvPerson.SelectedRows.Cast<DataGridViewRow>().Select(x => Persons[x.Index]).ToList();
            if (!DeletePersons(delList, res))
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }

            // After a delete no row is selected, so the form switches to the new-entry state.
            DispList(0);
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DeleteSuccess, CMessageDlg.MsgSubCode.PER_TBL);
        }

        /// <summary>
        /// 「CSV読込」ボタン押下時
        /// </summary>
        private void btnCsvImport_Click(object sender, EventArgs e)
        {
            string filePath;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.InitialDirectory = LocalData.FileExImPathHistory;
                dlg.Filter = CSV_FILTER;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Only the path is kept. The dialog is disposed before the confirmation question
                // and the import.
                filePath = dlg.FileName;
            }

            if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ImportCheck, CMessageDlg.MsgSubCode.NONE) == DialogResult.No)
            {
                return;
            }

            CResult res = new CResult();
            if (!ImportPersonCsv(filePath, res))
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }

            // The folder is remembered only after a successful import, so a failed file does not
            // change the next dialog's start folder.
            LocalData.FileExImPathHistory = Path.GetDirectoryName(filePath);
            DispList(0);
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ReadSuccess, CMessageDlg.MsgSubCode.PER_TBL);
        }

        /// <summary>
        /// 「CSV出力」ボタン押下時
        /// </summary>
        private void btnCsvExport_Click(object sender, EventArgs e)
        {
            string filePath;
            if (CCsvLogic.ShowFileSaveDialog(out filePath, LocalData.FileExImPathHistory, CSV_FILTER, CCsvLogic.INITIAL_CSV_FILENAME_PERSON) != DialogResult.OK)
            {
                return;
            }

            CResult res = new CResult();
            if (!ExportPersonCsv(filePath, res))
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }

            // As with import, the export folder is stored only when writing succeeded.
            LocalData.FileExImPathHistory = Path.GetDirectoryName(filePath);
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileSaveSuccess, CMessageDlg.MsgSubCode.PER_TBL);
        }

        /// <summary>
        /// 「グループ設定」タブ押下時
        /// </summary>
        private void btnGroupTab_Click(object sender, EventArgs e)
        {
            // 次画面情報
            LocalData.NextChangeScreen = ScreenName.SetGroup;
            // 画面を閉じる
            this.Close();
        }

        /// <summary>
        /// 「閉じる」ボタン押下時
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 個人情報の一覧を表示する
        /// </summary>
        /// <param name="selectIdNum">表示後に選択する個人のID（0:選択しない）</param>
        private void DispList(int selectIdNum)
        {
            List<TAB_PERSON> persons = new List<TAB_PERSON>();
            using (CDbTable_Person tblPer = new CDbTable_Person())
            {
                if (!tblPer.ReadPersonTbl(ref persons))
                {
                    // A read failure is shown but not returned. The empty list then clears the
                    // grid and leaves the form in the new-entry state.
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ListDispErr, CMessageDlg.MsgSubCode.PER_TBL, tblPer.ErrorMessage);
                }
            }

            // Persons is replaced as a whole, ordered by IdNum. SelectionChanged and
            // btnDelete_Click both index into this order.
            Persons = persons.OrderBy(x => x.IdNum).ToList();
            dgvPerson.Rows.Clear();
            foreach (TAB_PERSON p in Persons)
            {
                dgvPerson.Rows.Add(p.IdNumDisp, ProgramBase.ConvertNoticeStopStr(p.NoticeStop), p.Name, p.Ident,
                    p.TelNum1, ProgramBase.ConvertTelType(p.Tel1Type), p.TelNum2, ProgramBase.ConvertTelType(p.Tel2Type), p.Mail1, p.Mail2);
            }

            // FindIndex returns -1 when no person has the ID. Example: after a delete, DispList(0)
            // finds no row and calls btnNew_Click.
            int index = Persons.FindIndex(x => x.IdNum == selectIdNum);
            if (index < 0)
            {
                btnNew_Click(this, EventArgs.Empty);
                return;
            }
            // Clearing first leaves only the one row selected. Selecting it raises
            // SelectionChanged, which fills the fields.
            dgvPerson.ClearSelection();
            dgvPerson.Rows[index].Selected = true;
        }

        #endregion ▲▲▲ 画面操作 ▲▲▲

        #region ▼▼▼ データ処理 ▼▼▼

        /// <summary>
        /// 個人情報の入力チェック
        /// </summary>
        /// <param name="person">登録する個人情報</param>
        /// <param name="isNew">新規登録か</param>
        /// <param name="persons">登録済みの個人情報</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:登録可</returns>
        private static bool CheckPerson(TAB_PERSON person, bool isNew, List<TAB_PERSON> persons, CResult res)
        {
            // Each check sets res and returns at the first failure, so only one message is ever
            // shown.
            if (person.IdNum <= 0)
            {
                res.Set(CMessageDlg.MsgName.NoId, CMessageDlg.MsgSubCode.NONE, 0, string.Empty);
                return false;
            }
            // Only an add checks for an ID clash. An update's own ID is always in the list and
            // must be allowed.
            if (isNew && persons.Any(x => x.IdNum == person.IdNum))
            {
                res.Set(CMessageDlg.MsgName.CtrlNoDistinct, CMessageDlg.MsgSubCode.NONE, 0, string.Empty);
                return false;
            }
            if (string.IsNullOrEmpty(person.Name))
            {
                res.Set(CMessageDlg.MsgName.NoName, CMessageDlg.MsgSubCode.NONE, 0, string.Empty);
                return false;
            }

            // 2番目は1番目が入力されているときだけ使える
            if (string.IsNullOrEmpty(person.TelNum1) && !string.IsNullOrEmpty(person.TelNum2))
            {
                // The last argument names the field that must be filled first in the message.
                res.Set(CMessageDlg.MsgName.PriorityError, CMessageDlg.MsgSubCode.NONE, 0, string.Empty, "電話番号1");
                return false;
            }
            if (string.IsNullOrEmpty(person.Mail1) && !string.IsNullOrEmpty(person.Mail2))
            {
                res.Set(CMessageDlg.MsgName.PriorityError, CMessageDlg.MsgSubCode.NONE, 0, string.Empty, "メール1");
                return false;
            }
            // 電話かメールのどちらかで通知できること
            if (string.IsNullOrEmpty(person.TelNum1) && string.IsNullOrEmpty(person.Mail1))
            {
                // Because of the two checks above, passing this check means that at least TelNum1
                // or Mail1 holds the first number or address.
                res.Set(CMessageDlg.MsgName.ErrorPleaseEnter, CMessageDlg.MsgSubCode.NONE, 0, string.Empty, "電話番号1、メール1");
                return false;
            }
            // TelNum1 is non-empty here, because an empty TelNum1 with a filled TelNum2 was
            // rejected above. Slashes are removed before comparing, so "03/1234" and "031234"
            // count as the same.
            if (!string.IsNullOrEmpty(person.TelNum2) && person.TelNum1.Replace("/", string.Empty) == person.TelNum2.Replace("/", string.Empty))
            {
                res.Set(CMessageDlg.MsgName.CtrlTelNumDuplicate, CMessageDlg.MsgSubCode.NONE, 0, string.Empty);
                return false;
            }
            // The comparison is exact, so addresses that differ only in letter case are not
            // duplicates.
            if (!string.IsNullOrEmpty(person.Mail2) && person.Mail1 == person.Mail2)
            {
                res.Set(CMessageDlg.MsgName.CtrlMailAddressDuplicate, CMessageDlg.MsgSubCode.NONE, 0, string.Empty);
                return false;
            }

            // The person's own stored row is left out, so an update never clashes with its own old
            // numbers or mails.
            List<TAB_PERSON> others = persons.Where(x => x.IdNum != person.IdNum).ToList();
            foreach (var (label, tel, type) in new[] { ("電話番号1", person.TelNum1, person.Tel1Type), ("電話番号2", person.TelNum2, person.Tel2Type) })
            {
                if (string.IsNullOrEmpty(tel))
                {
                    continue;
                }
                // 外線の緊急番号等は登録できない
                if (type == 0 && LocalData.EXCLUDE_TEL_NUMBER.Contains(new Regex(LocalData.TEL_NUMBER_SIGN).Replace(tel, string.Empty)))
                {
                    res.Set(CMessageDlg.MsgName.ExcludeTelNumberErr, CMessageDlg.MsgSubCode.NONE, 0, string.Empty, label, tel);
                    return false;
                }
                string digits = tel.Replace("/", string.Empty);
                // Each number is compared with both phone numbers of every other person, with
                // slashes removed on both sides.
                TAB_PERSON dup = others.FirstOrDefault(x => x.TelNum1.Replace("/", string.Empty) == digits || x.TelNum2.Replace("/", string.Empty) == digits);
                if (dup != null)
                {
                    // The message names the field, then the ID and name of the person who already
                    // holds the number.
                    res.Set(CMessageDlg.MsgName.CtrlTelNumDistinct, CMessageDlg.MsgSubCode.NONE, 0, string.Empty, label, dup.IdNumDisp, dup.Name);
                    return false;
                }
            }

            foreach (var (label, mail) in new[] { ("メール1", person.Mail1), ("メール2", person.Mail2) })
            {
                // An empty mail makes the predicate false for every person, so dup is null and
                // that field is skipped.
                TAB_PERSON dup = others.FirstOrDefault(x => !string.IsNullOrEmpty(mail) && (x.Mail1 == mail || x.Mail2 == mail));
                if (dup != null)
                {
                    res.Set(CMessageDlg.MsgName.CtrlMailAddressDistinct, CMessageDlg.MsgSubCode.NONE, 0, string.Empty, label, dup.IdNumDisp, dup.Name);
                    return false;
                }
            }

            // メールアドレスとパスワードは半角文字のみ
            foreach (var (label, text) in new[] { ("メール1", person.Mail1), ("メール2", person.Mail2), ("パスワード", person.WebPassword) })
            {
                // In Shift-JIS a half-width character takes one byte and a full-width one takes
                // two. Example: "ａb" has 2 characters and 3 bytes, so it fails, while "ab" passes.
                if (LocalData.EncodeSJIS.GetByteCount(text) != text.Length)
                {
                    res.Set(CMessageDlg.MsgName.MstStrErr, CMessageDlg.MsgSubCode.NONE, 0, string.Empty, label);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 個人情報を登録する
        /// </summary>
        /// <param name="person">登録する個人情報</param>
        /// <param name="isNew">true:新規追加　false:登録済みの個人を更新</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:登録した</returns>
        public static bool SavePerson(TAB_PERSON person, bool isNew, CResult res)
        {
            // Validation uses the table as it is now stored, not the form's Persons list, so this
            // static method needs no form state.
            List<TAB_PERSON> persons = new List<TAB_PERSON>();
            using (CDbTable_Person tblPer = new CDbTable_Person())
            {
                if (!tblPer.ReadPersonTbl(ref persons))
                {
                    res.Set(CMessageDlg.MsgName.SetReadErr, CMessageDlg.MsgSubCode.PER_TBL, 0, tblPer.ErrorMessage);
                    return false;
                }

                // The table object stays open through validation, so the same instance is used for
                // the write.
                if (!CheckPerson(person, isNew, persons, res))
                {
                    return false;
                }

                // 登録済みの個人は行を更新する（削除して追加するとグループ等の登録が外れるため）。
                bool update = isNew;
                // For an add, update starts true and only ret decides success. The update overload
                // reports through ref update, and false there counts as a write error even when
                // ret is true.
                bool ret = isNew
                    ? tblPer.WritePersonTbl(new List<TAB_PERSON>() { person })
                    : tblPer.WritePersonTbl(new List<TAB_PERSON>() { person }, ref update, person.IdNum);
                if (!ret || !update)
                {
                    res.Set(CMessageDlg.MsgName.SetWriteErr, CMessageDlg.MsgSubCode.PER_TBL, 0, tblPer.ErrorMessage);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 個人情報を、そのグループ・ワンタッチの登録とともに削除する
        /// </summary>
        /// <param name="persons">削除する個人情報</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:削除した</returns>
        public static bool DeletePersons(List<TAB_PERSON> persons, CResult res)
        {
            // Each step sets res with the subcode of the table that failed before returning false,
            // so the caller shows that table in the message.
            return WriteDbInTransaction(CMessageDlg.MsgName.DeleteErr, res, db =>
            {
                using (CDbTable_GroupPerson tblGpe = new CDbTable_GroupPerson(db))
                using (CDbTable_OneTouchPerson tblOpe = new CDbTable_OneTouchPerson(db))
                using (CDbTable_Person tblPer = new CDbTable_Person(db))
                {
                    // Group and one-touch links are deleted before the person rows, in the order
                    // group, one-touch, then person.
                    if (!tblGpe.DeleteGroupPersonTbl(persons))
                    {
                        res.Set(CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.GRP_PER_TBL, 0, tblGpe.ErrorMessage);
                        return false;
                    }
                    if (!tblOpe.DeleteOneTouchPersonTbl(persons))
                    {
                        res.Set(CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.ONT_PER_TBL, 0, tblOpe.ErrorMessage);
                        return false;
                    }
                    if (!tblPer.DeletePersonTbl(persons))
                    {
                        res.Set(CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.PER_TBL, 0, tblPer.ErrorMessage);
                        return false;
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// CSVファイルの個人情報を登録する（同じIDの個人は上書き）
        /// </summary>
        /// <param name="filePath">CSVファイル</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:登録した</returns>
        public static bool ImportPersonCsv(string filePath, CResult res)
        {
            List<TAB_PERSON> importList;
            using (CCsvLogic csv = new CCsvLogic(filePath))
            {
                // Parse errors from the CSV reader are copied into res unchanged, including its
                // message name and subcode.
                if (!csv.GetPersonImportData(out importList))
                {
                    res.Set(csv.MsgName, csv.MsgSubCode, 0, csv.DetailMes, csv.ArgMes);
                    return false;
                }
            }

            // A file that parses but holds no rows is reported as having nothing to import.
            if (importList.Count == 0)
            {
                res.Set(CMessageDlg.MsgName.ImportNon, CMessageDlg.MsgSubCode.NONE, 0, string.Empty);
                return false;
            }

            List<TAB_PERSON> persons = new List<TAB_PERSON>();
            using (CDbTable_Person tblPer = new CDbTable_Person())
            {
                if (!tblPer.ReadPersonTbl(ref persons))
                {
                    res.Set(CMessageDlg.MsgName.ImportError, CMessageDlg.MsgSubCode.PER_TBL, 0, tblPer.ErrorMessage);
                    return false;
                }

                // Only IDs not already stored add to the count. Example: 1990 stored and 20
                // imported, 5 of them with stored IDs, gives 1990+15=2005 > 2000, so the import is
                // rejected. Two imported rows with the same new ID both count.
                if (persons.Count + importList.Count(x => !persons.Any(y => y.IdNum == x.IdNum)) > PERSON_MAX_COUNT)
                {
                    res.Set(CMessageDlg.MsgName.ImportErrorPersonalInfoOverLimit, CMessageDlg.MsgSubCode.NONE, 0, string.Empty);
                    return false;
                }

                // Imported rows are written in bulk without going through CheckPerson.
                if (!tblPer.WritePersonAtBulk(importList))
                {
                    res.Set(CMessageDlg.MsgName.ImportError, CMessageDlg.MsgSubCode.PER_TBL, 0, tblPer.ErrorMessage);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 個人情報をCSVファイルに出力する
        /// </summary>
        /// <param name="filePath">CSVファイル</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:出力した</returns>
        public static bool ExportPersonCsv(string filePath, CResult res)
        {
            List<TAB_PERSON> persons = new List<TAB_PERSON>();
            using (CDbTable_Person tblPer = new CDbTable_Person())
            {
                if (!tblPer.ReadPersonTbl(ref persons))
                {
                    res.Set(CMessageDlg.MsgName.ExportError, CMessageDlg.MsgSubCode.PER_TBL, 0, tblPer.ErrorMessage);
                    return false;
                }
            }

            using (CCsvLogic csv = new CCsvLogic(filePath))
            {
                // The export is sorted by IdNum, which is the same order the grid shows.
                if (!csv.PersonCsvExport(persons.OrderBy(x => x.IdNum).ToList()))
                {
                    res.Set(csv.MsgName, csv.MsgSubCode, 0, csv.DetailMes, csv.ArgMes);
                    return false;
                }
            }

            return true;
        }

        #endregion ▲▲▲ データ処理 ▲▲▲
    }
}
