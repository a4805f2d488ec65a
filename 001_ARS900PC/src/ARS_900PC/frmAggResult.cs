/*
 * Shows the detailed aggregation result for one notice in a read-only rich text box and lets the
 * user save that text to a file. The six-argument constructor copies the settings, district
 * grouping and detail lists from the notice history into public fields. Load hands them to a
 * CNoticeResultLogic instance, whose CreateCalcResult output fills the box. The result-output
 * button asks for a folder, checks access, writes the displayed text through a second
 * CNoticeResultLogic instance and then opens the file. With the parameterless constructor the
 * three fields stay null unless the caller sets them before the form loads, and the box then stays
 * empty.
 */
namespace ARS_900PC
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    using Common;
    using Common.Base;
    using Common.Logic;
    using Common.Controls;
    using AppCommon.Logic;
    using ARS_900PC.Base;

    /// <summary>
    /// 集計結果詳細フォームクラス
    /// </summary>
    public partial class frmAggResult : frmWinProcBase
    {
        #region ========== プロパティ ==========

        /// <summary>集計設定情報</summary>
        public CFileLogic.AggSetInfo AggSet;
        /// <summary>地区集約情報</summary>
        public CFileLogic.AggCusInfo AggCus;
        /// <summary>詳細集計一覧情報</summary>
        public CNoticeLogic.AggDetailRcvRepInfo AggRes;

        /// <summary>dispose実行フラグ</summary>
        private bool IsDisposedValue { get; set; }

        #endregion ==========

        #region ========== コンストラクタ ==========

        /// <summary>
        /// 集計結果詳細表示フォームのコンストラクタ
        /// </summary>
        public frmAggResult()
        {
            // Leaves AggSet, AggCus and AggRes null; a caller using this constructor must assign
            // them before Load runs, or the result box stays empty.
            InitializeComponent();
        }

        /// <summary>
        /// 集計結果詳細表示フォームのコンストラクタ
        /// </summary>
        /// <param name="noticeNum">通知No</param>
        /// <param name="startTime">開始日時</param>
        /// <param name="endTime">終了日時</param>
        /// <param name="noticeKind">通知区分</param>
        /// <param name="noticeCount">発信件数</param>
        /// <param name="noticeHistory">詳細集計一覧情報</param>
        public frmAggResult(string noticeNum, string startTime, string endTime, string noticeKind, string noticeCount, CFileLogic.NoticeHistoryInfo noticeHistory)
        {
            // The controls must exist before the label text is set, so this call comes first; the
            // title becomes "通知No." followed by noticeNum, for example "通知No.12" for "12".
            InitializeComponent();

            // 画面に表示する詳細集計項目の設定
            this.lblNoticeTitle.Text = this.CreateNoticeInfoTitol(noticeNum, startTime, endTime, noticeKind, noticeCount);

            // Stored for Load, which needs all three; a null in any of them makes Load return
            // without filling the result box.
            this.AggSet = noticeHistory.AggSet;
            this.AggCus = noticeHistory.AggCus;
            this.AggRes = noticeHistory.AggRes;
        }

        #endregion ==========

        #region ▼▼▼ 標準実装 ▼▼▼

        #region ========== IDisposable Support ==========
        /// <summary>
        /// オブジェクスの破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // A repeated call returns at once, so components and the base form are disposed only
            // once.
            if (this.IsDisposedValue)
            {
                return;
            }

            // The designer components are released only on an explicit Dispose, not when called
            // from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);

            // The flag is set after base.Dispose, so an exception thrown there leaves it false.
            this.IsDisposedValue = true;
        }
        #endregion ==========

        #endregion ▲▲▲ 標準実装 ▲▲▲

        #region ▼▼▼ マネージドイベント関係の関数 ▼▼▼

        #region ========== イベント処理 ==========

        /// <summary>
        /// Load処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void frmAggResult_Load(object sender, EventArgs e)
        {
            // The logic object is disposed when the block ends, including on the early return just
            // below.
            using (var noticelogic = new CNoticeResultLogic())
            {
                // 引き渡し情報が取得できていなかったらデータ取得しない
                if (this.AggSet == null || this.AggCus == null || this.AggRes == null)
                {
                    return;
                }
                // 集計情報の設定
                noticelogic.Mode = 1;
                // The mode, the three inputs and the notice kind are all set on the logic object
                // before CreateCalcResult is called.
                noticelogic.AggSetting = this.AggSet;
                noticelogic.AggCustom = this.AggCus;
                noticelogic.AggDetailRcvRep = this.AggRes;

                // 集計結果の表示
                noticelogic.NoticeKind = noticelogic.AggDetailRcvRep.AggRcvRepInfo.NoticeKind;
                // The notice kind was taken from AggRes.AggRcvRepInfo rather than from the
                // constructor's noticeKind argument; the generated text replaces whatever the box
                // held.
                rtbCalcResult.Text = noticelogic.CreateCalcResult();
            }
        }

        /// <summary>
        /// 結果出力ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnPutFile_Click(object sender, EventArgs e)
        {
            // Starts from the last folder used for output so the dialog opens there; the stored
            // history is updated only after a file is written.
            var folderPath = LocalData.AggOldFilePathHistory;

            try
            {
                // 処理中画面を表示して出力処理を実行
                ProgramBase.ShowProcessingMessage(() =>
                {
                    // Invoke runs the dialogs and the file work on the thread that owns the form,
                    // which the dialogs and the read of the text box need.
                    this.Invoke
                    (
                        new MethodInvoker
                        (
                            delegate
                            {
                                // フォルダ選択ダイアログの表示
                                if (ProgramBase.SetFolderSelect(ref folderPath, true) != DialogResult.OK)
                                {
                                    // Cancelling the folder dialog ends the work silently and
                                    // leaves the folder history unchanged.
                                    return;
                                }

                                // アクセス権限確認
                                if (ProgramBase.IsFolderAccessPermissionCheck(folderPath) == false)
                                {
                                    // A folder without access permission shows a save error and
                                    // nothing is written.
                                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileSaveErr, CMessageDlg.MsgSubCode.DIR_ACCESS
                                        , MethodInfo.GetCurrentMethod().Name + ":() _Reason => フォルダのアクセス権限なし", "");
                                    return;
                                }

                                using (var noticeResulLogic = new CNoticeResultLogic())
                                {
                                    // Only the detail list is handed to this instance; the file
                                    // content is the text already displayed, not a new
                                    // calculation.
                                    noticeResulLogic.AggDetailRcvRep = this.AggRes;

                                    string createFilePath;
                                    // CreateFile fills {0} in the name pattern and reports the
                                    // full path through createFilePath; each LF in the RichTextBox
                                    // text becomes CRLF so the file has Windows line breaks.
                                    if (noticeResulLogic.CreateFile(folderPath, "通知結果_{0}.txt", this.rtbCalcResult.Text.Replace("\n", "\r\n"), out createFilePath) == true)
                                    {
                                        // テキストファイルを開く
                                        LocalData.AggOldFilePathHistory = folderPath;

                                        // The folder is remembered even if opening the file then
                                        // fails, because the file has already been written.
                                        if (noticeResulLogic.OpenFile(createFilePath) == false)
                                        {
                                            CMessageDlg.ShowMessageDialog(this, noticeResulLogic.MsgName, noticeResulLogic.MsgSubCode, noticeResulLogic.DetailMes, noticeResulLogic.ArgMes);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // On a write failure the logic object supplies the message
                                        // name, sub code, detail and argument text shown here.
                                        CMessageDlg.ShowMessageDialog(this, noticeResulLogic.MsgName, noticeResulLogic.MsgSubCode, noticeResulLogic.DetailMes, noticeResulLogic.ArgMes);
                                    }
                                }
                            }
                        )
                    );
                }, null);
            }
            catch (Exception ex)
            {
                // Any exception reaching this handler is shown as a save error and also logged
                // with namespace, class and method name.
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileSaveErr, CMessageDlg.MsgSubCode.EXCEPT, this.GetType().Namespace + "->" + this.GetType().Name + "->"
                    + MethodInfo.GetCurrentMethod().Name + "()" + ":" + ex.Message, "");

                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->"
                    + MethodInfo.GetCurrentMethod().Name + "()" + ":" + ex.Message);
            }
        }

        /// <summary>
        /// 「閉じる」ボタン押下時
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            // この画面を閉じる
            Close();
        }

        #endregion ==========

        #region ========== プライベート処理 ==========

        /// <summary>
        /// 「通知結果詳細」のタイトルを生成
        /// </summary>
        /// <param name="noticeNum">通知No</param>
        /// <param name="startTime">開始日時</param>
        /// <param name="endTime">終了日時</param>
        /// <param name="noticeKind">通知区分</param>
        /// <param name="noticeCount">発信件数</param>
        private string CreateNoticeInfoTitol(string noticeNum, string startTime, string endTime, string noticeKind, string noticeCount)
        {
            // 「通知NO:番号」表示
            return string.Format("通知No.{0}", noticeNum);
        }

        #endregion ==========
        #endregion ▲▲▲ マネージドイベント関係 ▲▲▲
    }
}
