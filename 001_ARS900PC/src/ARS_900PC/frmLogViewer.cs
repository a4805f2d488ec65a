/*
 * Loads activity-log entries from a folder and shows them in a grid 1000 rows at a time, with
 * pager buttons and CSV export. The folder comes either from an FTP download from the device into
 * a fixed local folder or from a folder the user picks. Both paths go through ListDisplay, which
 * first resets the grid, pager, count label and save button, then parses, reverses and caps the
 * entries, stores them in LogViewList and shows page 1 through SetPagedDataSource. The current
 * page is not kept in a field: SetPagerButton writes it into txbLogPage as "current/max", and
 * GetPageIndex reads it back for paging and for saving only the shown page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;
using AppCommon.Logic;
using Common;
using Common.Base;
using Common.Logic;
using ARS_900PC.Base;
using ARS_900PC.DisplayInterface;

namespace ARS_900PC
{
    /// <summary>
    /// ログビューア
    /// </summary>
    public partial class frmLogViewer : frmWinProcBase
    {
        #region 定義

        /// <summary>
        /// Does the download, parsing, masking and saving, and reports failures through ErrorCode
        /// and ErrorMessage. Dispose disposes it and sets it to null.
        /// </summary>
        CLogViewLogic Logic;

        /// <summary>
        /// The most recent download task. It is kept after a timeout, so a later click can see that
        /// the task is still running.
        /// </summary>
        Task DownloadTask;

        #endregion

        #region プロパティ
        /// <summary>
        /// The loaded entries, at most 10000. The grid only ever binds a 1000-row slice of this
        /// list. Null until the first load; Dispose clears it.
        /// </summary>
        private List<DgvLogView> LogViewList { get; set; }
        /// <summary>
        /// Number of 1000-row pages in LogViewList. It is 0 when nothing is loaded.
        /// </summary>
        private int MaxPageNum { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmLogViewer()
        {
            InitializeComponent();

            Logic = new CLogViewLogic();

            // The connection delay must be set before any download runs.
            Logic.TcpConnDeley = Properties.Settings.Default.TcpConnectDeley;

            lblCountDispComment.Text = "表示件数:0件";

            dgvLogList.RowsDefaultCellStyle.BackColor = LocalData.LISTVIEW_EVENROW_COLOR;
            dgvLogList.AlternatingRowsDefaultCellStyle.BackColor = LocalData.LISTVIEW_ODDROW_COLOR;
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLogViewer_Load(object sender, EventArgs e)
        {
            // Turning off auto-generation keeps only the two designer columns, bound to the row
            // properties named Datetime and Message.
            dgvLogList.AutoGenerateColumns = false;
            Datetime.DataPropertyName = "Datetime";
            Message.DataPropertyName = "Message";

            // An empty path only resets the view, so the form opens with an empty grid and
            // disabled pager and save buttons.
            ListDisplay(string.Empty);
        }

        #region ボタン制御

        /// <summary>
        /// 装置読み込みボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadMachine_Click(object sender, EventArgs e)
        {
            // A download that timed out may still be running and writing into the same folder, so
            // a new one is refused until it finishes.
            if (DownloadTask != null && !DownloadTask.IsCompleted)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileDownloadError, CMessageDlg.MsgSubCode.NONE);
                ListDisplay(string.Empty);
                return;
            }

            // The device address and port come from the current selection in LocalData.
            Logic.TcpIp = LocalData._stInitSelect.IpAdr;
            Logic.TcpPort = LocalData._stInitSelect.TcpPort;

            // The old log folder is deleted first. If the folder exists after the download, it
            // must have come from this run.
            var logFolder = LocalData.FileDownloadPathHistory + "\\tklog\\log";
            if (System.IO.Directory.Exists(logFolder))
            {
                System.IO.Directory.Delete(logFolder, true);
            }


            var res = true;
            CResult cRes = new CResult();

            try
            {
                if (res)
                {
                    // The lambda assigns res and cRes from a worker thread. They are read only
                    // after the task is known to have completed.
                    var task = Task.Run(() =>
                    {
                        return res = Logic.FtpFileDownload(LocalData.FileDownloadPathHistory, out cRes);
                    });
                    DownloadTask = task;
                    // Waits at most 60 seconds. After a timeout an error is shown and the
                    // unfinished folder is not displayed.
                    ShowProcessingMessage(() => { task.Wait(60000); });
                    // After a timeout the task keeps running; DownloadTask still refers to it, so
                    // the check at the top blocks the next attempt.
                    if (!task.IsCompleted)
                    {
                        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileDownloadError, CMessageDlg.MsgSubCode.NONE);
                        ListDisplay(string.Empty);
                        return;
                    }
                }

                // The detail text is shown as "DetailMsg(Code)".
                if (!res)
                {
                    // The task has completed here, so cRes holds its result.
                    CMessageDlg.ShowMessageDialog(this, cRes.Name, cRes.SubCode, $"{cRes.DetailMsg}({cRes.Code})", cRes.ArgMsg);
                    ListDisplay(string.Empty);
                    return;
                }
            }

            catch (Exception ex)
            {
                // An exception from any step in the try block ends here with the EXCEPT subcode,
                // and the view is reset.
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileDownloadError, CMessageDlg.MsgSubCode.EXCEPT, ex.Message);
                ListDisplay(string.Empty);
                return;
            }

            // The download reported success but produced no log folder, so this is shown as
            // NO_FILE.
            if (!System.IO.Directory.Exists(logFolder))
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileDownloadError, CMessageDlg.MsgSubCode.NO_FILE);
                ListDisplay(string.Empty);
                return;
            }

            // ListDisplay still requires ars900act.log inside the downloaded folder.
            ListDisplay(logFolder);
        }

        /// <summary>
        /// USB読み込みボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadUsb_Click(object sender, EventArgs e)
        {
            // The form stays disabled while the folder dialog is open and while the log loads. It
            // is re-enabled on both the cancel path and the normal path.
            this.Enabled = false;
            var filePath = string.Empty;
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = "読み込みするフォルダを指定してください。";
                // The dialog starts at the last folder that loaded successfully.
                dialog.SelectedPath = LocalData.LogFileInPathHistory;
                dialog.ShowNewFolderButton = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = dialog.SelectedPath;
                }
                else
                {
                    this.Enabled = true;
                    return;
                }
            }

            // The history is updated only when the folder loaded, so a folder without a readable
            // log is not remembered.
            if (this.ListDisplay(filePath))
            {
                if (LocalData.LogFileInPathHistory != filePath)
                {
                    LocalData.LogFileInPathHistory = filePath;
                }
            }
            this.Enabled = true;
        }

        /// <summary>
        /// 先頭ページボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogFirst_Click(object sender, EventArgs e)
        {
            // SetPagedDataSource clamps the index, so this also works when MaxPageNum is 0.
            this.SetPagedDataSource(1, MaxPageNum);
        }

        /// <summary>
        /// 末尾ページボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogLast_Click(object sender, EventArgs e)
        {
            this.SetPagedDataSource(MaxPageNum, MaxPageNum);
        }

        /// <summary>
        /// 戻るページボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogBack_Click(object sender, EventArgs e)
        {
            // The current page is read back from the pager text, e.g. "3/7" gives 3 and this shows
            // page 2. Empty text gives 0, and -1 is clamped to 1.
            var pageIndex = this.GetPageIndex();
            this.SetPagedDataSource(pageIndex - 1, MaxPageNum);
        }

        /// <summary>
        /// 次ページボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogNext_Click(object sender, EventArgs e)
        {
            // Going past the last page is clamped to MaxPageNum.
            var pageIndex = this.GetPageIndex();
            this.SetPagedDataSource(pageIndex + 1, MaxPageNum);
        }

        /// <summary>
        /// 保存ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The form is re-enabled in finally, and also explicitly on cancel before returning.
            this.Enabled = false;

            var fileName = string.Empty;
            try
            {
                using (var dialog = new SaveFileDialog())
                {
                    // Starts in the folder of the last saved file, or wherever the dialog defaults
                    // if that folder no longer exists.
                    dialog.InitialDirectory = this.GetFolderByFilePath(LocalData.LogFileOutPathHistory);
                    dialog.Filter = "CSVファイル (*.csv)|*.csv";
                    dialog.FileName = "ars900log.csv";
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        fileName = dialog.FileName;
                    }
                    else
                    {
                        this.Enabled = true;
                        return;
                    }
                }

                var saveLogList = new List<DgvLogView>();
                // When checked, only the page shown in the grid is saved. For page 3 this skips
                // 2000 rows and takes up to 1000, i.e. entries 2000–2999 counted from 0.
                if (this.cbxSaveDisp.Checked)
                {
                    var pageIndex = this.GetPageIndex();
                    saveLogList.AddRange((new List<DgvLogView>(LogViewList)).Skip(1000 * (pageIndex - 1)).Take(1000));
                }
                else
                {
                    saveLogList.AddRange(new List<DgvLogView>(LogViewList));
                }

                var res = true;

                // Masking runs before saving, both inside the processing message; res carries the
                // save result out of the lambda.
                ShowProcessingMessage(() =>
                {
                    saveLogList =  Logic.Masking(saveLogList);
                    res = Logic.SaveLogView(fileName, saveLogList);
                });


                if (res)
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileSaveSuccess, CMessageDlg.MsgSubCode.NONE);
                }
                else
                {
                    // The failure subcode is Logic.ErrorCode cast to MsgSubCode.
                    CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.FileSaveErr, (CMessageDlg.MsgSubCode)Logic.ErrorCode, string.Empty, Logic.ErrorMessage);
                }

                // The chosen file name is remembered after the dialog was confirmed, whether or
                // not the save succeeded.
                if (LocalData.LogFileOutPathHistory != fileName)
                {
                    LocalData.LogFileOutPathHistory = fileName;
                }
            }
            catch (Exception ex)
            {
                CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.FileSaveErr, CMessageDlg.MsgSubCode.EXCEPT, ex.Message);

                // Logged as "Namespace->Class->Method():message".
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
            finally
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// 閉じるボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


        #region メソッド

        /// <summary>
        /// 一覧表示。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool ListDisplay(string filePath, bool hasHeader = false)
        {
            // Everything is reset first, so every early return leaves an empty grid, cleared pager
            // text, all four pager buttons disabled and saving disabled.
            this.SetPagerButton(0, 0);
            btnSave.Enabled = false;
            lblCountDispComment.Text = "表示件数:0件";
            this.dgvLogList.DataSource = null;
            MaxPageNum = 0;

            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }
            // The folder must contain ars900act.log; otherwise a read error is shown and nothing
            // is loaded.
            if (!System.IO.File.Exists(filePath + "\\ars900act.log"))
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileReadError);
                return false;
            }

            List<DgvLogView> logViewList;

            // A parse failure shows FileFormatCheck with Logic's error code and message.
            if (!this.Logic.GetLogViewList(filePath, hasHeader, out logViewList))
            {
                CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.FileFormatCheck, (CMessageDlg.MsgSubCode)Logic.ErrorCode, string.Empty, Logic.ErrorMessage);
                return false;
            }
            // An empty log stays as the reset view, without a message.
            if (logViewList.Count == 0)
            {
                return false;
            }
            // The order returned by GetLogViewList is reversed. The cap below therefore keeps the
            // last 10000 entries of that order.
            logViewList.Reverse();
            if (logViewList.Count > 10000)
            {
                //メモリ使用量削減のため表示件数を最大1万件とする
                LogViewList = logViewList.Take(10000).ToList();
            }
            else
            {
                LogViewList = logViewList;
            }


            // This rounds up: 2500 entries give 2 + 1 = 3 pages; 10000 entries give 10 + 0 = 10.
            MaxPageNum = (LogViewList.Count / 1000) + (LogViewList.Count % 1000 > 0 ? 1 : 0);
            this.SetPagedDataSource(1, MaxPageNum);

            // Uses thousands separators, e.g. 2500 entries show as "2,500".
            lblCountDispComment.Text = string.Format("表示件数:{0:#,0}件", LogViewList.Count);

            btnSave.Enabled = true;
            return true;
        }

        /// <summary>
        /// ページングによる DataGridView への表示
        /// </summary>
        /// <param name="pageIndex">ページインデックス</param>
        /// <param name="maxPageIndex">最大ページインデックス</param>
        private void SetPagedDataSource(int pageIndex, int maxPageIndex)
        {
            // With nothing loaded, an empty list is bound. With maxPageIndex 0 the index ends up
            // 0, the slice is empty and SetPagerButton clears the pager.
            if (LogViewList == null || LogViewList.Count == 0)
            {
                LogViewList = new List<DgvLogView>();
                this.dgvLogList.DataSource = new BindingSource(LogViewList, string.Empty);
            }
            var setIndex = pageIndex;
            // Below 1 becomes 1; above the maximum becomes the maximum. The upper check runs last,
            // so when the maximum is 0 the result is 0.
            if (setIndex < 1)
            {
                setIndex = 1;
            }
            if (pageIndex > maxPageIndex)
            {
                setIndex = maxPageIndex;
            }
            // Each page binds a new list holding at most 1000 rows: Skip(1000*(p-1)).Take(1000).
            var bSource = new BindingSource(LogViewList.Skip(1000 * (setIndex - 1)).Take(1000).ToList(), string.Empty);
            this.dgvLogList.DataSource = bSource;
            this.SetPagerButton(setIndex, maxPageIndex);
        }

        /// <summary>
        /// ページャーボタン設定
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="maxPageIndex"></param>
        private void SetPagerButton(int pageIndex, int maxPageIndex)
        {
            // First and back are disabled on page 1 or below; next and last are disabled on the
            // last page. With (0, 0) all four are disabled.
            if (pageIndex <= 1)
            {
                this.btnLogFirst.Enabled = false;
                this.btnLogBack.Enabled = false;
            }
            else
            {
                this.btnLogFirst.Enabled = true;
                this.btnLogBack.Enabled = true;
            }

            if (pageIndex >= maxPageIndex)
            {
                this.btnLogNext.Enabled = false;
                this.btnLogLast.Enabled = false;
            }
            else
            {
                this.btnLogNext.Enabled = true;
                this.btnLogLast.Enabled = true;
            }

            // ページャー文字列設定
            if (pageIndex >= 1 && maxPageIndex >= 1)
            {
                // 現在のページインデックスが1以上で、総ページ数が1ページ以上。
                this.txbLogPage.Text = pageIndex.ToString() + "/" + maxPageIndex.ToString();
            }
            else
            {
                // 現在のページインデックスが0以下、もしくは、総ページ数が0ページ以下。
                this.txbLogPage.Text = string.Empty;
            }
        }

        /// <summary>
        /// フォルダパス取得
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string GetFolderByFilePath(string filePath)
        {
            // Returns the path itself if it is a folder, otherwise its parent if that exists,
            // otherwise an empty string. For example, "C:\out\a.csv" gives "C:\out".
            if (string.IsNullOrEmpty(filePath))
            {
                return string.Empty;
            }

            if (System.IO.Directory.Exists(filePath))
            {
                return filePath;
            }

            var dir = System.IO.Path.GetDirectoryName(filePath);
            if (System.IO.Directory.Exists(dir))
            {
                return dir;
            }
            return string.Empty;
        }

        /// <summary>
        /// ページャーのインデックスを取得
        /// </summary>
        /// <returns></returns>
        private int GetPageIndex()
        {
            // Reads the "current/max" text written by SetPagerButton: "3/7" gives 3. Empty or
            // unparsable text gives 0. A '/' at position 0 is not treated as a separator.
            var pageText = this.txbLogPage.Text;

            if (string.IsNullOrEmpty(pageText))
            {
                return 0;
            }

            if (pageText.IndexOf('/') > 0)
            {
                pageText = pageText.Substring(0, pageText.IndexOf('/'));
            }

            int pageIndex;
            if (Int32.TryParse(pageText, out pageIndex))
            {
                return pageIndex;
            }
            else
            {
                return 0;
            }
        }
        #endregion
    }
}
