/*
 * Edits the 60 one-touch slots: a read-only grid lists every slot, and selecting a row loads that
 * slot into the edit panel below it. Load reads messages and mails once to fill the three combo
 * boxes, then DispList rereads one-touches, one-touch groups and groups from the database and
 * rebuilds the grid. SelectionChanged fills the panel from those cached lists and sets SelGroups,
 * the working ordered group list that Add and Remove edit and DispGroups shows. Register and
 * delete write through WriteDbInTransaction and then call DispList again, so the grid and panel
 * reflect what was stored.
 */
namespace ARS_900PC
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using ARS_900PC.Base;
    using Common.Base;
    using Common.Database;
    using Common.Database.Entities;
    using Common.Logic;

    /// <summary>
    /// ワンタッチ設定画面クラス
    /// ワンタッチ1～60ごとに、名前・使うメッセージとメール・通知するグループ（順番付き）を登録する。
    /// </summary>
    public partial class frmSetOneTouch : frmWinProcBase
    {
        #region ▼▼▼ プロパティ ▼▼▼

        /// <summary>ワンタッチの数</summary>
        private const int ONETOUCH_MAX_COUNT = 60;

        /// <summary>本人確認メッセージのチャンネル種別</summary>
        private const int CHANNEL_TYPE_ID_CHECK = 1;

        /// <summary>情報メッセージのチャンネル種別</summary>
        private const int CHANNEL_TYPE_INFO = 2;

        /// <summary>登録済みのワンタッチ</summary>
        private List<TAB_ONETOUCH> OneTouches = new List<TAB_ONETOUCH>();

        /// <summary>登録済みのワンタッチのグループ</summary>
        private List<TAB_ONETOUCH_GROUP> OneTouchGroups = new List<TAB_ONETOUCH_GROUP>();

        /// <summary>全メッセージ</summary>
        private List<TAB_MESSAGE> Messages = new List<TAB_MESSAGE>();

        /// <summary>全メール内容</summary>
        private List<TAB_MAIL> Mails = new List<TAB_MAIL>();

        /// <summary>全グループ</summary>
        private List<TAB_GROUP> Groups = new List<TAB_GROUP>();

        /// <summary>編集中のワンタッチに選んだグループ（通知する順）</summary>
        private List<TAB_GROUP> SelGroups = new List<TAB_GROUP>();

        #endregion ▲▲▲ プロパティ ▲▲▲

        #region ▼▼▼ 標準イベント関係 ▼▼▼

        /// <summary>
        /// ワンタッチ設定画面を構築する
        /// </summary>
        public frmSetOneTouch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loadイベントを処理する（メッセージ・メールの選択肢を作り、一覧を表示する）
        /// </summary>
        private void frmSetOneTouch_Load(object sender, EventArgs e)
        {
            using (CDbTable_Message tblMsg = new CDbTable_Message())
            using (CDbTable_Mail tblMal = new CDbTable_Mail())
            {
                // Because of ||, a failed message read skips the mail read; the dialog joins both
                // ErrorMessage texts and loading still continues with whatever the lists hold.
                if (!tblMsg.ReadMessageTbl(ref Messages) || !tblMal.ReadMailTbl(ref Mails))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ListDispErr, CMessageDlg.MsgSubCode.MSG_TBL, tblMsg.ErrorMessage + tblMal.ErrorMessage);
                }
            }

            // 先頭は「なし」（番号0）
            TAB_MESSAGE noMessage = new TAB_MESSAGE() { MessageNum = 0, ChannelName = "なし" };
            cbxPreMessage.DisplayMember = "ChannelName";
            cbxPreMessage.ValueMember = "MessageNum";
            // The same "none" object with number 0 heads both message lists, so SelectedValue 0
            // means no message, which SaveOneTouch checks; the rest are filtered by channel type
            // and ordered by number.
            cbxPreMessage.DataSource = new[] { noMessage }.Concat(Messages.Where(x => x.ChannelType == CHANNEL_TYPE_ID_CHECK).OrderBy(x => x.MessageNum)).ToList();
            cbxInfoMessage.DisplayMember = "ChannelName";
            cbxInfoMessage.ValueMember = "MessageNum";
            cbxInfoMessage.DataSource = new[] { noMessage }.Concat(Messages.Where(x => x.ChannelType == CHANNEL_TYPE_INFO).OrderBy(x => x.MessageNum)).ToList();
            cbxMail.DisplayMember = "MailName";
            // Items are new TAB_MAIL copies, so Mails keeps its plain names, which the grid shows;
            // {x.MailNum,2} right-aligns the number to width 2, so mail 3 named A shows as " 3：A".
            cbxMail.ValueMember = "MailNum";
            // メールは番号を付けて表示する（名前の無い空きのメールもあるため）
            cbxMail.DataSource = new[] { new TAB_MAIL() { MailNum = 0, MailName = "なし" } }
                .Concat(Mails.OrderBy(x => x.MailNum).Select(x => new TAB_MAIL() { MailNum = x.MailNum, MailName = $"{x.MailNum,2}：{x.MailName}" })).ToList();

            // Must run after the combos are bound: selecting row 1 raises SelectionChanged, which
            // calls SelectValue on them.
            DispList(1);
        }

        #endregion ▲▲▲ 標準イベント関係 ▲▲▲

        #region ▼▼▼ 画面操作 ▼▼▼

        /// <summary>
        /// 一覧の選択ワンタッチを編集欄に表示する（未登録の番号は空で表示）
        /// </summary>
        private void dgvOneTouch_SelectionChanged(object sender, EventArgs e)
        {
            // SelectionChanged also fires while DispList clears rows and selection, when no row is
            // selected.
            if (dgvOneTouch.SelectedRows.Count == 0)
            {
                return;
            }

            // Rows are added in slot order 1 to 60, so row index 0 is slot 1; a slot with no
            // stored row gets a placeholder with an empty name.
            int num = dgvOneTouch.SelectedRows[0].Index + 1;
            TAB_ONETOUCH ont = OneTouches.FirstOrDefault(x => x.OneTouchNum == num) ?? new TAB_ONETOUCH() { OneTouchNum = num, OneTouchName = string.Empty };
            gbxOneTouch.Text = string.Format("ワンタッチ番号：{0}", num);
            txtName.Text = ont.OneTouchName;
            SelectValue(cbxPreMessage, ont.PreMessageNum);
            SelectValue(cbxInfoMessage, ont.InfoMessageNum);
            SelectValue(cbxMail, ont.MailNum);
            // Group rows for this slot are ordered by SeqNum and mapped to the TAB_GROUP instances
            // in Groups, so group numbers missing from Groups are dropped and
            // Groups.Except(SelGroups) in DispGroups can match them by reference.
            SelGroups = OneTouchGroups.Where(x => x.OneTouchNum == num).OrderBy(x => x.SeqNum)
                .Select(x => Groups.FirstOrDefault(y => y.GroupNum == x.GroupNum)).Where(x => x != null).ToList();
            DispGroups();
        }

        /// <summary>
        /// 「追加」ボタン押下時：選択したグループを最後に加える
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Chosen groups go to the end of the notify order; lstGroup only offers groups not
            // already in SelGroups, so this path adds no duplicates.
            SelGroups.AddRange(lstGroup.SelectedItems.Cast<TAB_GROUP>());
            DispGroups();
        }

        /// <summary>
        /// 「外す」ボタン押下時：選択したグループを外す
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Except keeps the remaining groups in their existing order.
            SelGroups = SelGroups.Except(lstSelGroup.SelectedItems.Cast<TAB_GROUP>()).ToList();
            DispGroups();
        }

        /// <summary>
        /// 「登録」ボタン押下時
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            if (dgvOneTouch.SelectedRows.Count == 0)
            {
                return;
            }

            // The slot number comes from the row index in the same way as in SelectionChanged.
            TAB_ONETOUCH ont = new TAB_ONETOUCH()
            {
                OneTouchNum = dgvOneTouch.SelectedRows[0].Index + 1,
                OneTouchName = txtName.Text,
                PreMessageNum = (int)cbxPreMessage.SelectedValue,
                InfoMessageNum = (int)cbxInfoMessage.SelectedValue,
                MailNum = (int)cbxMail.SelectedValue
            };

            CResult res = new CResult();
            // The group order in SelGroups becomes SeqNum 1, 2, … in SaveOneTouch.
            if (!SaveOneTouch(ont, SelGroups.Select(x => x.GroupNum).ToList(), res))
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }

            // Rereads the database and reselects the saved slot, so the panel is reloaded from
            // stored data.
            DispList(ont.OneTouchNum);
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.RegSuccess, CMessageDlg.MsgSubCode.ONT_TBL);
        }

        /// <summary>
        /// 「削除」ボタン押下時
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvOneTouch.SelectedRows.Count == 0)
            {
                return;
            }

            // Answering No to the confirmation leaves the database untouched.
            if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DeleteCheck, CMessageDlg.MsgSubCode.NONE) == DialogResult.No)
            {
                return;
            }

            int num = dgvOneTouch.SelectedRows[0].Index + 1;
            CResult res = new CResult();
            if (!DeleteOneTouch(num, res))
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }

            // The same row stays selected and now shows as an empty slot.
            DispList(num);
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.DeleteSuccess, CMessageDlg.MsgSubCode.ONT_TBL);
        }

        /// <summary>
        /// 「閉じる」ボタン押下時
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ワンタッチ1～60の一覧を表示する
        /// </summary>
        /// <param name="selectNum">表示後に選択するワンタッチ番号</param>
        private void DispList(int selectNum)
        {
            // Reads go into local lists that then replace the cached ones; after an error dialog
            // the method still goes on with whatever was read.
            List<TAB_ONETOUCH> oneTouches = new List<TAB_ONETOUCH>();
            List<TAB_ONETOUCH_GROUP> oneTouchGroups = new List<TAB_ONETOUCH_GROUP>();
            List<TAB_GROUP> groups = new List<TAB_GROUP>();
            using (CDbTable_OneTouch tblOnt = new CDbTable_OneTouch())
            using (CDbTable_OneTouchGroup tblOgr = new CDbTable_OneTouchGroup())
            using (CDbTable_Group tblGrp = new CDbTable_Group())
            {
                if (!tblOnt.ReadOneTouchTbl(ref oneTouches) || !tblOgr.ReadOneTouchGroupTbl(ref oneTouchGroups) || !tblGrp.ReadGroupTbl(ref groups))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ListDispErr, CMessageDlg.MsgSubCode.ONT_TBL,
                        tblOnt.ErrorMessage + tblOgr.ErrorMessage + tblGrp.ErrorMessage);
                }
            }

            OneTouches = oneTouches;
            OneTouchGroups = oneTouchGroups;
            // This number order is the order lstGroup shows.
            Groups = groups.OrderBy(x => x.GroupNum).ToList();
            dgvOneTouch.Rows.Clear();
            // All 60 rows are always added, registered or not, so row index is num - 1.
            for (int num = 1; num <= ONETOUCH_MAX_COUNT; num++)
            {
                TAB_ONETOUCH ont = OneTouches.FirstOrDefault(x => x.OneTouchNum == num);
                // For an empty slot ont is null, so the number comparisons are false and the cells
                // stay blank; MessageNum > 0 and MailNum > 0 keep 0 ("none") blank too. Groups 5
                // then 2 named B and A join as "B、A".
                dgvOneTouch.Rows.Add(num, ont?.OneTouchName,
                    Messages.FirstOrDefault(x => x.MessageNum > 0 && x.MessageNum == ont?.PreMessageNum)?.ChannelName,
                    Messages.FirstOrDefault(x => x.MessageNum > 0 && x.MessageNum == ont?.InfoMessageNum)?.ChannelName,
                    Mails.FirstOrDefault(x => x.MailNum > 0 && x.MailNum == ont?.MailNum)?.MailName,
                    string.Join("、", OneTouchGroups.Where(x => x.OneTouchNum == num).OrderBy(x => x.SeqNum)
                        .Select(x => Groups.FirstOrDefault(y => y.GroupNum == x.GroupNum)?.GroupName)));
            }
            dgvOneTouch.ClearSelection();
            // selectNum must be 1 to 60; selecting the row raises SelectionChanged, which refills
            // the panel.
            dgvOneTouch.Rows[selectNum - 1].Selected = true;
        }

        /// <summary>
        /// 選んだグループと選べるグループを表示する
        /// </summary>
        private void DispGroups()
        {
            // Each call binds a new list copy, so the list boxes show the current SelGroups
            // contents.
            lstSelGroup.DisplayMember = "GroupName";
            lstSelGroup.DataSource = SelGroups.ToList();
            lstGroup.DisplayMember = "GroupName";
            lstGroup.DataSource = Groups.Except(SelGroups).ToList();
            // Binding selects the first item, so selection is cleared to make Add and Remove act
            // only on what the user picks.
            lstSelGroup.ClearSelected();
            lstGroup.ClearSelected();
        }

        /// <summary>
        /// 選択肢から番号の項目を選ぶ（無い番号は「なし」）
        /// </summary>
        private static void SelectValue(ComboBox cbx, int value)
        {
            // A number not in the list, such as a deleted mail, leaves SelectedIndex at -1, so
            // index 0, the "none" item, is chosen.
            cbx.SelectedValue = value;
            if (cbx.SelectedIndex < 0)
            {
                cbx.SelectedIndex = 0;
            }
        }

        #endregion ▲▲▲ 画面操作 ▲▲▲

        #region ▼▼▼ データ処理 ▼▼▼

        /// <summary>
        /// ワンタッチを、そのグループと通知先とともに登録する
        /// </summary>
        /// <param name="ont">ワンタッチ</param>
        /// <param name="groupNums">通知するグループ（通知する順）</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:登録した</returns>
        public static bool SaveOneTouch(TAB_ONETOUCH ont, List<int> groupNums, CResult res)
        {
            // Checks run in order: name, then at least one notice, then the id-check rule; Pre 0,
            // Info 0, Mail 2 passes, while Pre 3, Info 0 stops with NoInfoMessage.
            if (string.IsNullOrEmpty(ont.OneTouchName))
            {
                res.Set(CMessageDlg.MsgName.NoOneTouchName, CMessageDlg.MsgSubCode.NONE, 0, string.Empty);
                return false;
            }
            if (ont.PreMessageNum == 0 && ont.InfoMessageNum == 0 && ont.MailNum == 0)
            {
                res.Set(CMessageDlg.MsgName.NoNoticeSet, CMessageDlg.MsgSubCode.NONE, 0, string.Empty);
                return false;
            }
            // 本人確認の後に流す情報メッセージが要る
            if (ont.PreMessageNum > 0 && ont.InfoMessageNum == 0)
            {
                res.Set(CMessageDlg.MsgName.NoInfoMessage, CMessageDlg.MsgSubCode.NONE, 0, string.Empty);
                return false;
            }

            // The zero-based index gives SeqNum from 1: group numbers [5, 2] become (1, 5) and (2,
            // 2).
            List<TAB_ONETOUCH_GROUP> oneTouchGroups = groupNums.Select((x, i) => new TAB_ONETOUCH_GROUP()
            {
                SeqNum = i + 1,
                OneTouchNum = ont.OneTouchNum,
                GroupNum = x
            }).ToList();

            // Each failing step fills res with its table's sub code and returns false from the
            // delegate, so the later writes are skipped.
            return WriteDbInTransaction(CMessageDlg.MsgName.SetWriteErr, res, db =>
            {
                using (CDbTable_OneTouch tblOnt = new CDbTable_OneTouch(db))
                using (CDbTable_OneTouchGroup tblOgr = new CDbTable_OneTouchGroup(db))
                {
                    bool update = false;
                    // The one-touch and group rows are written before the person rebuild, because
                    // WriteOneTouchPersons reads the group table through the same db and must see
                    // the new rows.
                    if (!tblOnt.WriteOneTouchTbl(new List<TAB_ONETOUCH>() { ont }))
                    {
                        res.Set(CMessageDlg.MsgName.SetWriteErr, CMessageDlg.MsgSubCode.ONT_TBL, 0, tblOnt.ErrorMessage);
                        return false;
                    }
                    // ワンタッチ番号を指定すると、そのワンタッチのグループを入れ替える
                    if (!tblOgr.WriteOneTouchGroupTbl(oneTouchGroups, ont.OneTouchNum, ref update))
                    {
                        res.Set(CMessageDlg.MsgName.SetWriteErr, CMessageDlg.MsgSubCode.ONT_GRP_TBL, 0, tblOgr.ErrorMessage);
                        return false;
                    }
                    // A positive one-touch number with group 0 rebuilds only this slot.
                    if (!WriteOneTouchPersons(db, ont.OneTouchNum, 0, res))
                    {
                        return false;
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// ワンタッチを、そのグループと通知先とともに削除する
        /// </summary>
        /// <param name="oneTouchNum">ワンタッチ番号</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:削除した</returns>
        public static bool DeleteOneTouch(int oneTouchNum, CResult res)
        {
            return WriteDbInTransaction(CMessageDlg.MsgName.DeleteErr, res, db =>
            {
                using (CDbTable_OneTouchPerson tblOpe = new CDbTable_OneTouchPerson(db))
                using (CDbTable_OneTouchGroup tblOgr = new CDbTable_OneTouchGroup(db))
                using (CDbTable_OneTouch tblOnt = new CDbTable_OneTouch(db))
                {
                    // Rows carrying this one-touch number are removed from the person and group
                    // tables before the one-touch row itself.
                    if (!tblOpe.DeleteOneTouchPersonTbl(oneTouchNum))
                    {
                        res.Set(CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.ONT_PER_TBL, 0, tblOpe.ErrorMessage);
                        return false;
                    }
                    // Only OneTouchNum is set on the key object passed in.
                    if (!tblOgr.DeleteOneGroupTbl(new List<TAB_ONETOUCH_GROUP>() { new TAB_ONETOUCH_GROUP() { OneTouchNum = oneTouchNum } }))
                    {
                        res.Set(CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.ONT_GRP_TBL, 0, tblOgr.ErrorMessage);
                        return false;
                    }
                    if (!tblOnt.DeleteOneTouchTbl(new List<TAB_ONETOUCH>() { new TAB_ONETOUCH() { OneTouchNum = oneTouchNum } }))
                    {
                        res.Set(CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.ONT_TBL, 0, tblOnt.ErrorMessage);
                        return false;
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// ワンタッチの通知先（t_OneTouchPerson）を、そのグループのメンバーから作り直す
        /// </summary>
        /// <param name="db">接続中のDB（呼び出し側のトランザクション内で書き込む）</param>
        /// <param name="oneTouchNum">ワンタッチ番号（0のときはgroupNumのグループを使う全ワンタッチ）</param>
        /// <param name="groupNum">グループ番号</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:書き込んだ</returns>
        internal static bool WriteOneTouchPersons(CSqLite db, int oneTouchNum, int groupNum, CResult res)
        {
            // All one-touch group and group member rows are read through the given db.
            List<TAB_ONETOUCH_GROUP> oneTouchGroups = new List<TAB_ONETOUCH_GROUP>();
            List<TAB_GROUP_PERSON> groupPersons = new List<TAB_GROUP_PERSON>();
            using (CDbTable_OneTouchGroup tblOgr = new CDbTable_OneTouchGroup(db))
            using (CDbTable_GroupPerson tblGpe = new CDbTable_GroupPerson(db))
            using (CDbTable_OneTouchPerson tblOpe = new CDbTable_OneTouchPerson(db))
            {
                if (!tblOgr.ReadOneTouchGroupTbl(ref oneTouchGroups) || !tblGpe.ReadGroupPersonTbl(ref groupPersons))
                {
                    res.Set(CMessageDlg.MsgName.SetWriteErr, CMessageDlg.MsgSubCode.ONT_PER_TBL, 0, tblOgr.ErrorMessage + tblGpe.ErrorMessage);
                    return false;
                }

                // A positive number rebuilds just that slot; otherwise every slot using groupNum
                // is rebuilt, with Distinct so a slot listing the group twice is done once. If
                // group 4 is used by slots 2 and 9, both are rebuilt; if no slot uses it, nothing
                // is written and true is returned.
                List<int> oneTouchNums = oneTouchNum > 0
                    ? new List<int>() { oneTouchNum }
                    : oneTouchGroups.Where(x => x.GroupNum == groupNum).Select(x => x.OneTouchNum).Distinct().ToList();
                foreach (int num in oneTouchNums)
                {
                    // グループの順、グループ内はメンバーの順に並べる
                    List<TAB_ONETOUCH_PERSON> oneTouchPersons = new List<TAB_ONETOUCH_PERSON>();
                    bool update = false;
                    // A failure in building or writing stops at that slot and reports
                    // tblOpe.ErrorMessage; slots later in the list are not written.
                    if (!tblOpe.UpdateOneTouchPersonList(ref oneTouchPersons, oneTouchGroups.Where(x => x.OneTouchNum == num).ToList(), groupPersons)
                        || !tblOpe.WriteOneTouchPersonTbl(oneTouchPersons, num, ref update))
                    {
                        res.Set(CMessageDlg.MsgName.SetWriteErr, CMessageDlg.MsgSubCode.ONT_PER_TBL, 0, tblOpe.ErrorMessage);
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion ▲▲▲ データ処理 ▲▲▲
    }
}
