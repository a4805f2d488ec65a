/*
 * Edits notification groups: each group has a number, a name and its members in notification
 * order. DispList reads the group, group-member and person tables into Groups, GroupPersons and
 * Persons, fills the left grid and selects a group, or starts a new one. Selecting a group copies
 * it into GroupNum, txtGroupName and Members, and DispMembers redraws the member and non-member
 * grids from those fields. Add, remove and register change Members only in memory, and each first
 * calls SaveCheckState so the priority checks are not lost when the grids are rebuilt. The static
 * SaveGroup and DeleteGroup do all writes inside WriteDbInTransaction, and also rebuild one-touch
 * recipients through frmSetOneTouch.WriteOneTouchPersons.
 */
namespace ARS_900PC
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using ARS_900PC.Base;
    using ARS_900PC.Properties;
    using Common;
    using Common.Base;
    using Common.Database;
    using Common.Database.Entities;
    using Common.Logic;

    /// <summary>
    /// 通知先設定（グループ）画面クラス
    /// グループ名と、通知する順に並べたメンバーを登録する。
    /// </summary>
    public partial class frmSetGroup : frmWinProcBase
    {
        #region ▼▼▼ プロパティ ▼▼▼

        /// <summary>グループの最大登録数</summary>
        private const int GROUP_MAX_COUNT = 300;

        /// <summary>一覧に表示しているグループ（一覧の行と同じ並び）</summary>
        private List<TAB_GROUP> Groups = new List<TAB_GROUP>();

        /// <summary>登録済みのグループメンバー</summary>
        private List<TAB_GROUP_PERSON> GroupPersons = new List<TAB_GROUP_PERSON>();

        /// <summary>全個人情報</summary>
        private List<TAB_PERSON> Persons = new List<TAB_PERSON>();

        /// <summary>編集中のグループ番号</summary>
        private int GroupNum;

        /// <summary>編集中のメンバー（通知する順）</summary>
        private List<TAB_GROUP_PERSON> Members = new List<TAB_GROUP_PERSON>();

        /// <summary>メンバー外の個人（個人一覧の行と同じ並び）</summary>
        private List<TAB_PERSON> NonMembers = new List<TAB_PERSON>();

        #endregion ▲▲▲ プロパティ ▲▲▲

        #region ▼▼▼ 標準イベント関係 ▼▼▼

        /// <summary>
        /// グループ設定画面を構築する
        /// </summary>
        public frmSetGroup()
        {
            InitializeComponent();
            SetHoverImage(btnPersonTab, Resources.ARS900_タブ_個人情報設定02);
        }

        /// <summary>
        /// Loadイベントを処理する
        /// </summary>
        private void frmSetGroup_Load(object sender, EventArgs e)
        {
            // Group number 0 is never in the list, because new numbers start at 1, so the form
            // opens with an empty new group.
            DispList(0);
        }

        #endregion ▲▲▲ 標準イベント関係 ▲▲▲

        #region ▼▼▼ 画面操作 ▼▼▼

        /// <summary>
        /// 一覧の選択グループを編集欄に表示する
        /// </summary>
        private void dgvGroup_SelectionChanged(object sender, EventArgs e)
        {
            // Rows.Clear in DispList also raises this event, with no row selected; returning here
            // keeps Groups from being indexed.
            if (dgvGroup.SelectedRows.Count == 0)
            {
                return;
            }

            // The row index is used as an index into Groups, which works because DispList adds one
            // row per group in Groups order.
            TAB_GROUP group = Groups[dgvGroup.SelectedRows[0].Index];
            GroupNum = group.GroupNum;
            txtGroupName.Text = group.GroupName;
            // These are the same objects held in GroupPersons, so priority changes written by
            // SaveCheckState also show there until DispList reloads.
            Members = GroupPersons.Where(x => x.GroupNum == group.GroupNum).OrderBy(x => x.SeqNum).ToList();
            DispMembers();
        }

        /// <summary>
        /// 「新規」ボタン押下時：空いているグループ番号で編集を始める
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            dgvGroup.ClearSelection();
            // Picks the lowest number from 1 to 300 that no group uses. For groups 1, 2 and 4 this
            // gives 3. If all 300 are used, FirstOrDefault gives 0.
            GroupNum = Enumerable.Range(1, GROUP_MAX_COUNT).FirstOrDefault(x => !Groups.Any(y => y.GroupNum == x));
            txtGroupName.Text = string.Empty;
            Members = new List<TAB_GROUP_PERSON>();
            DispMembers();
            txtGroupName.Focus();
        }

        /// <summary>
        /// 「追加」ボタン押下時：選択した個人をメンバーの最後に加える
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            SaveCheckState();
            // Rows are added in grid order, not in click order. Index is valid in NonMembers
            // because DispMembers builds that list and dgvPerson's rows together.
            foreach (DataGridViewRow row in dgvPerson.SelectedRows.Cast<DataGridViewRow>().OrderBy(x => x.Index))
            {
                // New members start with the default Priority and take the current GroupNum.
                Members.Add(new TAB_GROUP_PERSON() { IdNum = NonMembers[row.Index].IdNum, GroupNum = GroupNum });
            }
            DispMembers();
        }

        /// <summary>
        /// 「外す」ボタン押下時：選択したメンバーを外す
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            SaveCheckState();
            // The selected rows are mapped to Members by row index, and Except leaves the
            // remaining members in their old order.
            List<TAB_GROUP_PERSON> removeList = dgvMember.SelectedRows.Cast<DataGridViewRow>().Select(x => Members[x.Index]).ToList();
            Members = Members.Except(removeList).ToList();
            DispMembers();
        }

        /// <summary>
        /// 「登録」ボタン押下時
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            SaveCheckState();

            // 優先のメンバーを先頭に寄せる（順序はそのまま）
            List<TAB_GROUP_PERSON> ordered = Members.OrderByDescending(x => x.Priority).ToList();
            // OrderByDescending is stable. For members A, B (priority), C the result is B, A, C,
            // the order differs from Members, and the user is told that priority members were
            // moved up.
            if (!ordered.SequenceEqual(Members))
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.PriorityPersonUp, CMessageDlg.MsgSubCode.NONE);
                Members = ordered;
            }

            CResult res = new CResult();
            TAB_GROUP group = new TAB_GROUP() { GroupNum = GroupNum, GroupName = txtGroupName.Text };
            // SaveGroup also sets SeqNum and GroupNum on the Members objects before writing.
            if (!SaveGroup(group, Members, res))
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }

            // Reloads all three tables and selects the saved group again, which refreshes the
            // member count column.
            DispList(group.GroupNum);
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.RegSuccess, CMessageDlg.MsgSubCode.GRP_TBL);
        }

        /// <summary>
        /// 「削除」ボタン押下時
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvGroup.SelectedRows.Count == 0)
            {
                return;
            }

            if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DeleteCheck, CMessageDlg.MsgSubCode.NONE) == DialogResult.No)
            {
                return;
            }

            CResult res = new CResult();
            // GroupNum was set when the row was selected, so the selected group is the one
            // deleted.
            if (!DeleteGroup(GroupNum, res))
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }

            // Number 0 is never found, so after deletion the editor switches to a new group.
            DispList(0);
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DeleteSuccess, CMessageDlg.MsgSubCode.GRP_TBL);
        }

        /// <summary>
        /// 「個人情報設定」タブ押下時
        /// </summary>
        private void btnPersonTab_Click(object sender, EventArgs e)
        {
            // 次画面情報
            LocalData.NextChangeScreen = ScreenName.SetPerson;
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
        /// グループの一覧を表示する
        /// </summary>
        /// <param name="selectGroupNum">表示後に選択するグループ番号（0:新規）</param>
        private void DispList(int selectGroupNum)
        {
            List<TAB_GROUP> groups = new List<TAB_GROUP>();
            List<TAB_GROUP_PERSON> groupPersons = new List<TAB_GROUP_PERSON>();
            List<TAB_PERSON> persons = new List<TAB_PERSON>();
            using (CDbTable_Group tblGrp = new CDbTable_Group())
            using (CDbTable_GroupPerson tblGpe = new CDbTable_GroupPerson())
            using (CDbTable_Person tblPer = new CDbTable_Person())
            {
                // The || chain stops at the first failed read. The message joins all three
                // ErrorMessage texts, and the grid is still rebuilt from whatever the lists hold.
                if (!tblGrp.ReadGroupTbl(ref groups) || !tblGpe.ReadGroupPersonTbl(ref groupPersons) || !tblPer.ReadPersonTbl(ref persons))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ListDispErr, CMessageDlg.MsgSubCode.GRP_TBL,
                        tblGrp.ErrorMessage + tblGpe.ErrorMessage + tblPer.ErrorMessage);
                }
            }

            // Sorting by GroupNum sets the row order that dgvGroup_SelectionChanged depends on.
            Groups = groups.OrderBy(x => x.GroupNum).ToList();
            GroupPersons = groupPersons;
            Persons = persons.OrderBy(x => x.IdNum).ToList();
            dgvGroup.Rows.Clear();
            foreach (TAB_GROUP g in Groups)
            {
                // The member count is the number of GroupPersons entries with this group number.
                dgvGroup.Rows.Add(g.GroupNum, g.GroupName, GroupPersons.Count(x => x.GroupNum == g.GroupNum));
            }

            int index = Groups.FindIndex(x => x.GroupNum == selectGroupNum);
            if (index < 0)
            {
                // No group has that number, for example 0, so the editor starts a new group.
                btnNew_Click(this, EventArgs.Empty);
                return;
            }
            dgvGroup.ClearSelection();
            // Selecting the row raises SelectionChanged, which loads the group into the editor.
            dgvGroup.Rows[index].Selected = true;
        }

        /// <summary>
        /// メンバーとメンバー外の個人を表示する
        /// </summary>
        private void DispMembers()
        {
            lblGroupNum.Text = string.Format("グループ番号：{0}", GroupNum);
            dgvMember.Rows.Clear();
            foreach (TAB_GROUP_PERSON m in Members)
            {
                TAB_PERSON p = Persons.FirstOrDefault(x => x.IdNum == m.IdNum);
                // If no person has the member's IdNum, p is null and the ID and name cells stay
                // empty.
                dgvMember.Rows.Add(m.Priority, p?.IdNumDisp, p?.Name);
            }

            // Non-members are the persons, in IdNum order, whose IdNum is not in Members;
            // NonMembers is in the same order as the dgvPerson rows.
            NonMembers = Persons.Where(x => !Members.Any(y => y.IdNum == x.IdNum)).ToList();
            dgvPerson.Rows.Clear();
            foreach (TAB_PERSON p in NonMembers)
            {
                dgvPerson.Rows.Add(p.IdNumDisp, p.Name);
            }
            // Clearing the selection means add and remove act only on rows the user picks
            // afterwards.
            dgvMember.ClearSelection();
            dgvPerson.ClearSelection();
        }

        /// <summary>
        /// メンバー一覧の優先チェックを編集中のメンバーに反映する
        /// </summary>
        private void SaveCheckState()
        {
            // EndEdit commits a check box that is still being edited, so its new value is read
            // below.
            dgvMember.EndEdit();
            foreach (DataGridViewRow row in dgvMember.Rows)
            {
                // Row index matches the Members index, because DispMembers adds one row per member
                // in order.
                Members[row.Index].Priority = (bool)row.Cells[clmPriority.Name].Value;
            }
        }

        #endregion ▲▲▲ 画面操作 ▲▲▲

        #region ▼▼▼ データ処理 ▼▼▼

        /// <summary>
        /// グループとそのメンバーを登録し、グループを使うワンタッチの通知先を作り直す
        /// </summary>
        /// <param name="group">グループ</param>
        /// <param name="members">メンバー（通知する順、個人IDと優先）</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:登録した</returns>
        public static bool SaveGroup(TAB_GROUP group, List<TAB_GROUP_PERSON> members, CResult res)
        {
            // An empty name stops the save before the database is opened, and sets the NoGroupName
            // message.
            if (string.IsNullOrEmpty(group.GroupName))
            {
                res.Set(CMessageDlg.MsgName.NoGroupName, CMessageDlg.MsgSubCode.NONE, 0, string.Empty);
                return false;
            }

            // 並び順を通知順（SeqNum）にする
            for (int i = 0; i < members.Count; i++)
            {
                // SeqNum is 1-based list position: three members get 1, 2 and 3, so the order
                // after priority sorting becomes the stored notification order.
                members[i].SeqNum = i + 1;
                members[i].GroupNum = group.GroupNum;
            }

            // Each step returns false as soon as it fails, with its message left in res, and the
            // later steps are skipped.
            return WriteDbInTransaction(CMessageDlg.MsgName.SetWriteErr, res, db =>
            {
                using (CDbTable_Group tblGrp = new CDbTable_Group(db))
                using (CDbTable_GroupPerson tblGpe = new CDbTable_GroupPerson(db))
                {
                    bool update = false;
                    if (!tblGrp.WriteGroupTbl(new List<TAB_GROUP>() { group }))
                    {
                        res.Set(CMessageDlg.MsgName.SetWriteErr, CMessageDlg.MsgSubCode.GRP_TBL, 0, tblGrp.ErrorMessage);
                        return false;
                    }
                    // グループ番号を指定すると、そのグループのメンバーを入れ替える
                    if (!tblGpe.WriteGroupPersonTbl(members, group.GroupNum, ref update))
                    {
                        res.Set(CMessageDlg.MsgName.SetWriteErr, CMessageDlg.MsgSubCode.GRP_PER_TBL, 0, tblGpe.ErrorMessage);
                        return false;
                    }
                    // Called after the member write so that one-touch recipients built from this
                    // group use the new members.
                    if (!frmSetOneTouch.WriteOneTouchPersons(db, 0, group.GroupNum, res))
                    {
                        return false;
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// グループを、そのメンバーとワンタッチへの登録とともに削除する
        /// </summary>
        /// <param name="groupNum">グループ番号</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:削除した</returns>
        public static bool DeleteGroup(int groupNum, CResult res)
        {
            return WriteDbInTransaction(CMessageDlg.MsgName.DeleteErr, res, db =>
            {
                using (CDbTable_GroupPerson tblGpe = new CDbTable_GroupPerson(db))
                using (CDbTable_Group tblGrp = new CDbTable_Group(db))
                {
                    // Only GroupNum is set, and this entry is used to delete the members of that
                    // group.
                    if (!tblGpe.DeleteGroupPersonTbl(new List<TAB_GROUP_PERSON>() { new TAB_GROUP_PERSON() { GroupNum = groupNum } }))
                    {
                        res.Set(CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.GRP_PER_TBL, 0, tblGpe.ErrorMessage);
                        return false;
                    }
                    // メンバーがいなくなったので、このグループを使うワンタッチの通知先から外れる
                    if (!frmSetOneTouch.WriteOneTouchPersons(db, 0, groupNum, res))
                    {
                        return false;
                    }
                    using (CDbTable_OneTouchGroup tblOgr = new CDbTable_OneTouchGroup(db))
                    {
                        if (!tblOgr.DeleteOneGroupTbl(groupNum))
                        {
                            res.Set(CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.ONT_GRP_TBL, 0, tblOgr.ErrorMessage);
                            return false;
                        }
                    }
                    // The group row is deleted last, after its members and one-touch entries.
                    if (!tblGrp.DeleteGroupTbl(new List<TAB_GROUP>() { new TAB_GROUP() { GroupNum = groupNum } }))
                    {
                        res.Set(CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.GRP_TBL, 0, tblGrp.ErrorMessage);
                        return false;
                    }
                }
                return true;
            });
        }

        #endregion ▲▲▲ データ処理 ▲▲▲
    }
}
