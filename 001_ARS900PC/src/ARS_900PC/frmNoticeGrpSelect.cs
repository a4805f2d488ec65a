/*
 * Lists every group in NoticeLogic.TableGroup with a check box, pre-ticking the groups already in
 * ManualNoticeGroupList. On 登録 it rebuilds that list from the ticked rows, reading the number and
 * name back from the cells and recomputing the members for each group. It then sets UpdManualInfo
 * and DialogResult OK. Cancel closes without touching the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AppCommon.Logic;
using ARS_900PC.Base;
using Common;

namespace ARS_900PC
{
    /// <summary>
    /// 通知先登録画面
    /// グループ一覧から通知するグループを選び、マニュアル通知の通知先に登録する。
    /// </summary>
    public partial class frmNoticeGrpSelect : frmWinProcBase
    {
        /// <summary>
        /// 通知先登録画面
        /// </summary>
        public frmNoticeGrpSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// グループ一覧を表示し、登録済みの通知先を選択状態にする
        /// </summary>
        private void FrmNoticeGrpSelect_Load(object sender, EventArgs e)
        {
            var noti = LocalData.NoticeLogic;
            foreach (var grp in noti.TableGroup)
            {
                // The cell order must follow the column order: select, number, name, people.
                // BtnOk_Click casts these cells back to bool, int and string. The tick is true
                // when any existing entry has this group number.
                this.dgvGrp.Rows.Add(
                    noti.ManualNoticeGroupList.Any(x => x.GrpNum == grp.GroupNum)
                    , grp.GroupNum
                    , grp.GroupName
                    , noti.GroupMembers(new[] { grp.GroupNum }).Count);
            }
        }

        /// <summary>
        /// 「登録」ボタン：選択したグループを一覧の順に通知先にする
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            var noti = LocalData.NoticeLogic;
            // Commits a check box that is still being edited, so the last click is present in
            // Value.
            this.dgvGrp.EndEdit();

            // Clearing and then appending stores the groups in grid row order. For example, if the
            // grid lists 1 then 3, ticking 3 and then 1 still stores 1 then 3.
            noti.ManualNoticeGroupList.Clear();
            foreach (DataGridViewRow row in this.dgvGrp.Rows)
            {
                // This cast relies on Load having put a bool into every select cell.
                if (!(bool)row.Cells[this.clmSelect.Index].Value)
                {
                    continue;
                }
                int grpNum = (int)row.Cells[this.clmNum.Index].Value;
                var members = noti.GroupMembers(new[] { grpNum });
                noti.ManualNoticeGroupList.Add(new CNoticeLogic.ManualNoticeGroup
                {
                    GrpNum = grpNum,
                    GrpName = (string)row.Cells[this.clmGrp.Index].Value,
                    MemberCount = members.Count,
                    MemberNames = string.Join("、", members.Select(x => x.Name)),
                });
            }
            // When the form is shown modally, setting DialogResult also closes it.
            noti.UpdManualInfo = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 「キャンセル」ボタン
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Leaves ManualNoticeGroupList and UpdManualInfo untouched.
            Close();
        }
    }
}
