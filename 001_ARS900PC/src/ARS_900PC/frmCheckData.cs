/*
 * Shows a numbered list of check results and lets the user continue with OK or back out with
 * Cancel, which closes the form with DialogResult.OK or DialogResult.No. The constructor takes the
 * message list, Load fills the grid from it, and the Shown and SelectionChanged handlers clear the
 * current cell so no row stays highlighted. When the list holds an entry whose Type equals the
 * converted CAUTION label, OK is disabled and only Cancel remains; otherwise focus goes to OK.
 * Both buttons hide the form before setting DialogResult and closing.
 */
namespace ARS_900PC
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using Common;
    using Common.Base;
    using Common.Logic;
    using Common.Controls;
    using ARS_900PC.Base;

    /// <summary>
    /// データ整合性チェック結果表示フォームクラス
    /// </summary>
    public partial class frmCheckData : frmWinProcBase
    {
        #region ▼▼▼ プロパティ ▼▼▼

        #region ========== プライベートプロパティ ==========

        /// <summary>
        /// dispose実行フラグ
        /// </summary>
        private bool IsDisposedValue { get; set; }

        #endregion ==========

        #region ========== 公開プロパティ ==========

        /// <summary>
        /// 表示エラーメッセージテーブル
        /// </summary>
        public List<ErrorMsg> ErrTbl { get; set; } = new List<ErrorMsg>();

        #endregion ==========

        #endregion ▲▲▲ プロパティ ▲▲▲

        #region ▼▼▼ 標準実装 ▼▼▼

        #region ========== IDisposable Support ==========
        /// <summary>
        /// オブジェクスの破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // A second Dispose call returns at once, so components are disposed only once.
            if (this.IsDisposedValue)
            {
                return;
            }

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);

            this.IsDisposedValue = true;
        }

        #endregion ==========
        #endregion ▲▲▲ 標準実装 ▲▲▲

        #region ▼▼▼ 標準イベント関係 ▼▼▼

        #region ========== コンストラクタ ==========
        /// <summary>
        /// データ整合性チェック結果表示フォームを構築する
        /// </summary>
        /// <param name="errTbl">エラーメッセージテーブル</param>
        public frmCheckData(List<ErrorMsg> errTbl)
        {
            // Column styles can be set only after InitializeComponent creates the columns; No and
            // Type are centred in header and cells, while Result keeps its wrapping designer
            // style.
            InitializeComponent();

            dgvCheckList.Columns[this.No.Name].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgvCheckList.Columns[this.Type.Name].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgvCheckList.Columns[this.No.Name].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgvCheckList.Columns[this.Type.Name].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Replaces the empty default list; errTbl must not be null, because Load enumerates
            // it.
            ErrTbl = errTbl;
        }

        #endregion ==========

        #region ========== Loadイベント処理 ==========

        /// <summary>
        /// Loadイベントを処理する
        /// </summary>
        private void frmCheckData_Load(object sender, EventArgs e)
        {
            //リスト奇数行背景色
            dgvCheckList.RowsDefaultCellStyle.BackColor = LocalData.LISTVIEW_EVENROW_COLOR;
            //リスト偶数行背景色
            dgvCheckList.AlternatingRowsDefaultCellStyle.BackColor = LocalData.LISTVIEW_ODDROW_COLOR;

            //リスト表示件数
            dgvCheckList.RowCount = 20;
            dgvCheckList.RowCount = 0;

            //確認カウント用
            int errCount = 1;

            //※。チェック時に発生したエラー等を表示させる
            //リスト情報を表示する
            dgvCheckList.Rows.Clear();
            // Rows follow ErrTbl order and are numbered from 1, so three entries give rows 1, 2
            // and 3, each showing the entry's Type text and Msg.
            foreach (var data in ErrTbl)
            {
                dgvCheckList.Rows.Add(string.Format("{0}", errCount++), data.Type, data.Msg);
            }

            //情報がなければリストに表示内容を出力
            if (ErrTbl.Count() == 0)
            {
                // An empty table still gets one row, numbered 1, with the INFO label and "正常", so
                // the user sees that the check passed.
                dgvCheckList.Rows.Add(string.Format("{0}", errCount++), ProgramBase.LogTypeConv(LogType.INFO), "正常");

                //初期化
                this.btnOk.Focus();
                this.btnOk.Select();
                // Returning here skips the CAUTION test below, so with no entries OK stays
                // enabled.
                return;
            }

            //情報があっても警告がなければ「OK」ボタンにフォーカス
            if (ErrTbl.Where(x => x.Type == ProgramBase.LogTypeConv(LogType.CAUTION)).Count() == 0)
            {
                //初期化
                this.btnOk.Focus();
                // Entries of other types, such as INFO, do not block OK; the match compares each
                // Type string with LogTypeConv(LogType.CAUTION).
                this.btnOk.Select();
                return;
            }

            //エラーが存在するなら、「キャンセル」ボタンフォーカス、OKボタンを無効化する
            this.btnOk.Enabled = false;

            //初期化
            this.btnRerutn.Focus();
            // With OK disabled, the only way out is Cancel, which returns DialogResult.No to the
            // caller.
            this.btnRerutn.Select();
        }
        #endregion ==========

        #region ========== Shownイベント処理 ==========

        /// <summary>
        /// Shownイベントを処理する
        /// </summary>
        private void frmCheckData_Shown(object sender, EventArgs e)
        {
            //現在のセルを未選択とする
            this.dgvCheckList.CurrentCell = null;
        }

        #endregion ==========

        #endregion ▲▲▲ 標準イベント関係 ▲▲▲

        #region ▼▼▼ マネージドイベント関係 ▼▼▼

        #region ========== 画面描画 ==========

        /// <summary>
        /// 一覧の選択状態を解除する
        /// </summary>
        private void dgvCheckList_SelectionChanged(object sender, EventArgs e)
        {
            //現在のセルを未選択とする
            this.dgvCheckList.CurrentCell = null;
        }

        #endregion ==========

        #region ========== ボタン押下 ==========

        /// <summary>
        /// 「OK」ボタン押下時
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //非表示にする
            this.Visible = false;
            // DialogReslut変更
            base.DialogResult = DialogResult.OK;
            // 画面を閉じる
            this.Close();
        }

        /// <summary>
        /// 「キャンセル」ボタン押下時
        /// </summary>
        private void btnRerutn_Click(object sender, EventArgs e)
        {
            //非表示にする
            this.Visible = false;
            // DialogReslut変更
            base.DialogResult = DialogResult.No;
            // 画面を閉じる
            this.Close();
        }

        #endregion ==========

        #endregion ▲▲▲ マネージドイベント関係 ▲▲▲
    }
}
