/*
 * Lets the user pick one past notice for aggregation, reading histories either from the device
 * (downloaded into a work folder) or from a folder the user chooses. ShowNoticeHistory rebuilds
 * Histories, Rows and the list items in the same order, so one list index points at the same
 * notice in all three. SelectNotice relies on this to copy the chosen history onto
 * LocalData.NoticeLogic and keep its row in the static SelectedNotice. OK then sets
 * NextChangeScreen and closes. CSV export writes Rows, so the file matches what the list shows.
 */
namespace ARS_900PC
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using Common;
    using Common.Base;
    using Common.Ftp;
    using Common.Logic;
    using AppCommon.Logic;
    using ARS_900PC.Base;

    /// <summary>
    /// 通知履歴選択フォームクラス
    /// </summary>
    public partial class frmAggSelect : frmWinProcBase
    {
        #region ========== プロパティ ==========

        /// <summary>選択された通知の一覧表示内容（集計結果詳細画面のタイトルに使う）</summary>
        internal static CCsvLogic.NoticeHistoryCsvInfo SelectedNotice { get; private set; }

        /// <summary>読み込んだ通知履歴</summary>
        private List<CFileLogic.NoticeHistoryInfo> Histories { get; } = new List<CFileLogic.NoticeHistoryInfo>();

        /// <summary>通知履歴の一覧表示内容（CSV出力の内容と同じ）</summary>
        private List<CCsvLogic.NoticeHistoryCsvInfo> Rows { get; } = new List<CCsvLogic.NoticeHistoryCsvInfo>();

        #endregion ==========

        #region ========== コンストラクタ ==========

        /// <summary>
        /// 通知履歴選択フォームのコンストラクタ
        /// </summary>
        public frmAggSelect()
        {
            InitializeComponent();
        }

        #endregion ==========

        #region ========== イベント処理 ==========

        /// <summary>
        /// 「装置読込」ボタン押下時：本体装置から通知履歴をダウンロードして一覧に表示する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BtnReadMachine_Click(object sender, EventArgs e)
        {
            // The download target is a fixed work folder, and ShowNoticeHistory reads that same
            // folder right afterwards.
            var workPath = LocalData.FileDownloadPathHistory;
            var cRes = new CResult();
            var res = false;

            // The download runs on a worker task while the processing message waits up to 60000
            // ms. The task writes res and cRes, which are captured locals.
            var task = Task.Run(() => res = this.DownloadNoticeHistory(workPath, out cRes));
            ShowProcessingMessage(() => { task.Wait(60000); });

            if (!res)
            {
                // The dialog shows the failure details from cRes, with the code appended in
                // parentheses after the detail text.
                CMessageDlg.ShowMessageDialog(this, cRes.Name, cRes.SubCode, $"{cRes.DetailMsg}({cRes.Code})", cRes.ArgMsg);
                return;
            }
            // ShowNoticeHistory has already shown its own read-error message, so this only
            // returns.
            if (!this.ShowNoticeHistory(workPath))
            {
                return;
            }
            // An empty result is reported to the user but is not treated as a read failure.
            if (this.Rows.Count == 0)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotiHistoryNotFoundErr);
            }
        }

        /// <summary>
        /// 「フォルダ読込」ボタン押下時：選択したフォルダの通知履歴を一覧に表示する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BtnReadFolder_Click(object sender, EventArgs e)
        {
            string folderPath;
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = "通知履歴のフォルダを指定してください。";
                // The dialog starts in the last folder remembered, which is stored only after a
                // read that produced at least one row.
                dialog.SelectedPath = LocalData.AggListInPathHistory;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                folderPath = dialog.SelectedPath;
            }

            if (!this.ShowNoticeHistory(folderPath))
            {
                return;
            }
            if (this.Rows.Count == 0)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotiHistoryNotFoundErrFromDir);
                return;
            }
            // A folder that yields no rows is not remembered, so the next dialog still opens in
            // the last useful folder.
            LocalData.AggListInPathHistory = folderPath;
        }

        /// <summary>
        /// 「CSV出力」ボタン押下時：一覧の内容をCSVファイルに保存する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BtnCsvOut_Click(object sender, EventArgs e)
        {
            // Exporting an empty list is refused with the same not-found message used by the
            // device read.
            if (this.Rows.Count == 0)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotiHistoryNotFoundErr);
                return;
            }
            string filePath;
            using (var dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = LocalData.AggListOutPathHistory;
                dialog.Filter = "CSVファイル (*.csv)|*.csv";
                // The default file name carries the current time formatted as yyyyMMddHHmmss, so
                // repeated exports get distinct names.
                dialog.FileName = string.Format("通知履歴_{0:yyyyMMddHHmmss}.csv", DateTime.Now);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                filePath = dialog.FileName;
            }

            if (!this.ExportNoticeHistory(filePath))
            {
                return;
            }
            // The output directory is remembered only after a successful export.
            LocalData.AggListOutPathHistory = Path.GetDirectoryName(filePath);
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileSaveSuccess);
        }

        /// <summary>
        /// 「OK」ボタン押下時：選択した通知の集計・結果画面を開く
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one index is selected. That index is valid for
            // Histories and Rows too because all three are built in the same order.
            if (this.lvwHistory.SelectedIndices.Count == 0)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotiHistoryNotFoundErr);
                return;
            }
            this.SelectNotice(this.lvwHistory.SelectedIndices[0]);
            // Closing through this path records the next screen, while the close button leaves
            // NextChangeScreen unchanged.
            LocalData.NextChangeScreen = ScreenName.AggDashboard;
            Close();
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

        #region ========== 公開処理 ==========

        /// <summary>
        /// フォルダの通知履歴を読み込んで一覧に表示する。
        /// 履歴はフォルダ直下（lstフォルダがあればその下）の日時フォルダごとの集計ファイル、
        /// 本体装置から取得した現在の通知（集計設定とSYUKEIの集計ファイル）も一覧の最後に加える。
        /// </summary>
        /// <param name="folderPath">読み込むフォルダ</param>
        /// <returns>読み込みできたか（読み込めなかった場合はメッセージを表示済み）</returns>
        public bool ShowNoticeHistory(string folderPath)
        {
            // Clearing first means a reload never mixes old and new entries. On a read error the
            // method returns before any rows are built, so the list stays empty.
            this.Histories.Clear();
            this.Rows.Clear();
            this.lvwHistory.Items.Clear();

            using (var fileLogic = new CFileLogic())
            {
                var lstPath = folderPath + "\\" + LocalData.DIR_NAME_LST;
                // If an "lst" subfolder exists, its subfolders are scanned; otherwise the
                // subfolders of folderPath are scanned. A missing folderPath gives no history
                // folders. Sorting by path string makes folder-name order the row order, so the
                // last row has the greatest name.
                var histDirs = Directory.Exists(folderPath) ? Directory.GetDirectories(Directory.Exists(lstPath) ? lstPath : folderPath).OrderBy(x => x).ToList() : new List<string>();
                CFileLogic.NoticeHistoryInfo history;
                // Only subfolders containing the result file count. A single unreadable folder
                // aborts the whole load with a message and false.
                foreach (var dir in histDirs.Where(x => File.Exists(x + "\\" + CFileLogic.DEFAULT_FILE_NAME_AGG_RES)))
                {
                    if (!fileLogic.ReadNoticeHistory(dir + "\\" + CFileLogic.DEFAULT_FILE_NAME_AGG_SET, dir + "\\" + CFileLogic.DEFAULT_FILE_NAME_AGG_CUS, dir + "\\" + CFileLogic.DEFAULT_FILE_NAME_AGG_RES, out history))
                    {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotiHistoryReadErr, CMessageDlg.MsgSubCode.AGG_FILE, fileLogic.ErrorMessage);
                        return false;
                    }
                    this.Histories.Add(history);
                }

                // 現在の通知（履歴に同じ開始日時のものがあれば加えない）
                var syuPath = folderPath + "\\" + LocalData.DIR_NAME_SYUKEI + "\\" + CFileLogic.DEFAULT_FILE_NAME_DOWNLOAD;
                var setPath = folderPath + "\\" + CFileLogic.DEFAULT_FILE_NAME_AGG_SET;
                var cusPath = folderPath + "\\" + CFileLogic.DEFAULT_FILE_NAME_AGG_CUS;
                // The current notice needs all three files. Its result file is the download file
                // in the SYUKEI subfolder rather than AGG_RES.
                if (File.Exists(syuPath) && File.Exists(setPath) && File.Exists(cusPath))
                {
                    if (!fileLogic.ReadNoticeHistory(setPath, cusPath, syuPath, out history))
                    {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotiHistoryReadErr, CMessageDlg.MsgSubCode.AGG_FILE, fileLogic.ErrorMessage);
                        return false;
                    }
                    // A duplicate is detected by equal NoticeStartTime. In that case the folder
                    // copy is kept and the current one is dropped; otherwise the current notice is
                    // appended after the sorted folders, as the last row.
                    if (!this.Histories.Any(x => x.AggRes.AggRcvRepInfo.NoticeStartTime == history.AggRes.AggRcvRepInfo.NoticeStartTime))
                    {
                        this.Histories.Add(history);
                    }
                }
            }

            foreach (var history in this.Histories)
            {
                var sum = history.AggRes.AggRcvRepInfo;
                // NoticeNo is the 1-based position, so the third history becomes "3". Numbering
                // restarts on every reload.
                var row = new CCsvLogic.NoticeHistoryCsvInfo
                {
                    NoticeNo = (this.Rows.Count + 1).ToString(),
                    StartTime = CNoticeResultLogic.TimeText(sum.NoticeStartTime),
                    EndTime = CNoticeResultLogic.TimeText(sum.NoticeFinTime),
                    NoticeType = ProgramBase.GetNoticeKindName((LocalData.NOTICE_KIND)sum.NoticeKind),
                    NoticeCount = sum.AllNum.ToString(),
                };
                this.Rows.Add(row);
                var item = new ListViewItem(new[] { row.NoticeNo, row.StartTime, row.EndTime, row.NoticeType, row.NoticeCount });
                item.BackColor = this.lvwHistory.Items.Count % 2 == 0 ? LocalData.LISTVIEW_EVENROW_COLOR : LocalData.LISTVIEW_ODDROW_COLOR;
                this.lvwHistory.Items.Add(item);
            }

            // 最新の通知を選択しておく
            if (this.lvwHistory.Items.Count > 0)
            {
                // Preselecting the last row lets OK work without a click.
                this.lvwHistory.Items[this.lvwHistory.Items.Count - 1].Selected = true;
            }
            return true;
        }

        /// <summary>
        /// 一覧の通知を選択し、その通知履歴を通知ロジックに渡す
        /// </summary>
        /// <param name="index">一覧の行</param>
        public void SelectNotice(int index)
        {
            // The index must be within Histories. It maps to Rows by the parallel order described
            // above.
            var history = this.Histories[index];
            LocalData.NoticeLogic.AggSetting = history.AggSet;
            LocalData.NoticeLogic.AggCustom = history.AggCus;
            LocalData.NoticeLogic.AggDetailRcvRep = history.AggRes;
            // SelectedNotice is static, so the chosen row stays available after this form closes.
            SelectedNotice = this.Rows[index];
        }

        /// <summary>
        /// 一覧の内容をCSVファイルに出力する
        /// </summary>
        /// <param name="filePath">出力するファイル</param>
        /// <returns>出力できたか（できなかった場合はメッセージを表示済み）</returns>
        public bool ExportNoticeHistory(string filePath)
        {
            using (var csv = new CCsvLogic(filePath))
            {
                if (!csv.NoticeHistoryCsvExport(this.Rows))
                {
                    // A null ArgMes is replaced by an empty array before being passed to the
                    // dialog.
                    CMessageDlg.ShowMessageDialog(this, csv.MsgName, csv.MsgSubCode, csv.DetailMes, csv.ArgMes ?? new string[0]);
                    return false;
                }
            }
            return true;
        }

        #endregion ==========

        #region ========== プライベート処理 ==========

        /// <summary>
        /// 本体装置から通知履歴・集計設定・集計ファイルをダウンロードする（操作開始～操作終了の間に行う）
        /// </summary>
        /// <param name="workPath">ダウンロード先</param>
        /// <param name="cRes">失敗時のメッセージ情報</param>
        private bool DownloadNoticeHistory(string workPath, out CResult cRes)
        {
            // res and cRes are the same object, so the lambda's res.Set fills the caller's out
            // value.
            var res = cRes = new CResult();
            return frmFileWriteSelect.DeviceSession(CMessageDlg.MsgName.FileDownloadError, res, tcp =>
            {
                using (var ftp = new CFtpLogic(LocalData._stInitSelect.IpAdr, LocalData._stInitSelect.FtpMode, false))
                {
                    var mesCheck = new List<ExportMsg>();
                    var historyDirList = new List<string>();
                    // The three downloads run in order and short-circuit, so a failure skips the
                    // rest; success requires all three.
                    if (ftp.FtpNotiHistDownload(workPath, mesCheck, ref historyDirList) && ftp.FtpAggSetDownload(workPath, mesCheck) && ftp.FtpSyuDownload(workPath))
                    {
                        return true;
                    }
                    // The error code and message come from the FTP object after the first download
                    // that failed.
                    res.Set(CMessageDlg.MsgName.FileDownloadError, CMessageDlg.MsgSubCode.DEVICE, ftp.ErrorCode, ftp.ErrorMessage);
                    return false;
                }
            });
        }

        #endregion ==========
    }
}
