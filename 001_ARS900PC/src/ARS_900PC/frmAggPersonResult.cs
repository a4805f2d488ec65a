/*
 * Lists the per-person results of the notice chosen in frmAggSelect, whose SelectNotice stores the
 * aggregate setting and detailed result on LocalData.NoticeLogic. The constructor takes a mode
 * (telephone, mail, or all results), sets the window title and drops the columns that mode does
 * not show. Load then adds one row per person, and it adds subitems under the same mode conditions
 * so that each row lines up with the remaining columns. The column removal and the subitem
 * conditions must be changed together.
 */
namespace ARS_900PC
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    using Common;
    using Common.Logic;
    using AppCommon.Logic;
    using ARS_900PC.Base;

    /// <summary>
    /// 個人結果フォームクラス
    /// </summary>
    public partial class frmAggPersonResult : frmWinProcBase
    {
        #region ========== プロパティ ==========

        /// <summary>表示する結果の種類</summary>
        private NoticeResultMode Mode { get; set; }

        #endregion ==========

        #region ========== コンストラクタ ==========

        /// <summary>
        /// 個人結果フォームのコンストラクタ
        /// </summary>
        /// <param name="mode">電話・メール・全通知の別</param>
        public frmAggPersonResult(NoticeResultMode mode)
        {
            InitializeComponent();

            this.Mode = mode;
            // Any mode other than TelResult or MailResult gets the generic title.
            this.Text = mode == NoticeResultMode.TelResult ? "電話通知結果" : mode == NoticeResultMode.MailResult ? "メール通知結果" : "通知結果";

            // 電話結果・回答はメール通知結果では、メール結果は電話通知結果では表示しない
            if (mode == NoticeResultMode.MailResult)
            {
                // Removal is by object, so it does not depend on column positions.
                this.lvwPersonResult.Columns.Remove(this.clmTelResult);
                this.lvwPersonResult.Columns.Remove(this.clmAnswer);
            }
            if (mode == NoticeResultMode.TelResult)
            {
                this.lvwPersonResult.Columns.Remove(this.clmMailResult);
            }
        }

        #endregion ==========

        #region ========== イベント処理 ==========

        /// <summary>
        /// Load処理：選択中の通知の個人結果を一覧に表示する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void frmAggPersonResult_Load(object sender, EventArgs e)
        {
            var aggSet = LocalData.NoticeLogic.AggSetting;
            var aggRes = LocalData.NoticeLogic.AggDetailRcvRep;
            // With no notice selected, the list stays empty and the label keeps its designer text
            // "0件".
            if (aggSet == null || aggRes == null)
            {
                return;
            }

            // ResultName turns a status code into display text using the selected notice's
            // aggregate setting.
            string Result(int status) => CNoticeResultLogic.ResultName(status, aggSet);
            // Only the NOTSUBJECT status counts as "not a target".
            bool IsTarget(int status) => status != (int)LocalData.NOTICE_RESULT_SUMMARY.NOTSUBJECT;

            this.lvwPersonResult.BeginUpdate();
            foreach (var per in aggRes.PerRcvRepInfo)
            {
                // 電話・メールの通知対象でない人は、それぞれの結果一覧に出さない
                if ((this.Mode == NoticeResultMode.TelResult && !IsTarget(per.TelStatus)) || (this.Mode == NoticeResultMode.MailResult && !IsTarget(per.MailStatus)))
                {
                    continue;
                }
                // If the person number is not found, the ID column falls back to the raw IdNum and
                // the name and affiliation stay blank. An unknown group likewise leaves its column
                // blank.
                var person = aggSet.PersonList.FirstOrDefault(x => x.PersonNo == per.IdNum);
                var group = aggSet.GroupList.FirstOrDefault(x => x.GroupNo == per.GroupNum);

                var item = new ListViewItem(person?.IdNo ?? per.IdNum.ToString());
                item.SubItems.Add(person?.Name ?? string.Empty);
                item.SubItems.Add(person?.Ident ?? string.Empty);
                item.SubItems.Add(group?.GroupName ?? string.Empty);
                // The subitem order is telephone, mail, answer, matching the column order. Mail
                // mode adds only the mail result, telephone mode adds the telephone result and the
                // answer, and all mode adds all three.
                if (this.Mode != NoticeResultMode.MailResult)
                {
                    item.SubItems.Add(Result(per.TelStatus));
                }
                if (this.Mode != NoticeResultMode.TelResult)
                {
                    item.SubItems.Add(Result(per.MailStatus));
                }
                if (this.Mode != NoticeResultMode.MailResult)
                {
                    item.SubItems.Add(CNoticeResultLogic.AnswerName(per.Answer, aggSet));
                }
                // The count taken before Add is the new row's index, so the first row uses the
                // even colour and the second the odd one.
                item.BackColor = this.lvwPersonResult.Items.Count % 2 == 0 ? LocalData.LISTVIEW_EVENROW_COLOR : LocalData.LISTVIEW_ODDROW_COLOR;
                this.lvwPersonResult.Items.Add(item);
            }
            this.lvwPersonResult.EndUpdate();

            // The count reflects only the rows that passed the target filter.
            this.lblCount.Text = string.Format("{0}件", this.lvwPersonResult.Items.Count);
        }

        /// <summary>
        /// 「閉じる」ボタン押下時
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion ==========
    }
}
