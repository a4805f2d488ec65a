/*
 * Moves up to four data groups between the database and setting files: initial settings,
 * notification destinations, messages and mail content. Files go to or come from a chosen folder,
 * a removable drive or the device, and registered values can also be exported as CSV files. Button
 * handlers pass a mode to WriteData or ReadData, which check that at least one box is ticked,
 * choose a folder or the device, and call FileExport, FileImport, MachineWrite or MachineRead.
 * Each of those configures a CFileLogic through SetTarget first and fills a CResult on failure for
 * the dialog. Device work runs inside DeviceSession, which wraps it in connect, login, operation
 * start, operation end and logout, while the files travel by FTP through the set subfolder of the
 * work path. Folder histories in LocalData change only after a transfer succeeds.
 */
namespace ARS_900PC
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using AppCommon.Logic;
    using ARS_900PC.Base;
    using ARS_900PC.Properties;
    using Common;
    using Common.Base;
    using Common.Database;
    using Common.Database.Entities;
    using Common.Ftp;
    using Common.Logic;
    using Common.Tcp;

    /// <summary>
    /// ファイル管理画面クラス
    /// 作成したデータを装置の設定ファイルとしてフォルダ・USB・装置に書き込み、またそこから読み込む。
    /// 登録値の一覧（CSV）もここから出力する。
    /// </summary>
    public partial class frmFileWriteSelect : frmWinProcBase
    {
        #region ▼▼▼ プロパティ ▼▼▼

        /// <summary>装置とやり取りする設定ファイルの作業フォルダ名</summary>
        private const string DIR_NAME_SET = "set";

        #endregion ▲▲▲ プロパティ ▲▲▲

        #region ▼▼▼ 標準イベント関係 ▼▼▼

        /// <summary>
        /// ファイル管理画面を構築する
        /// </summary>
        public frmFileWriteSelect()
        {
            // The designer gives each button its 01 image as background; each call below passes
            // the matching 02 image.
            InitializeComponent();
            SetHoverImage(btnFileWrite, Resources.ARS900データ書込みアイコン_ファイル02);
            SetHoverImage(btnUsbWrite, Resources.ARS900データ書込みアイコン_USB02);
            SetHoverImage(btnMachineWrite, Resources.ARS900データ書込みアイコン_装置02);
            SetHoverImage(btnFileRead, Resources.ARS900新規アイコン_ファイル02);
            SetHoverImage(btnUsbRead, Resources.ARS900新規アイコン_USBから02);
            SetHoverImage(btnMachineRead, Resources.ARS900新規アイコン_装置から02);
            SetHoverImage(btnReport, Resources.ARS900_ボタン_登録値出力02);
        }

        #endregion ▲▲▲ 標準イベント関係 ▲▲▲

        #region ▼▼▼ 画面操作 ▼▼▼

        /// <summary>
        /// 「ファイル書込み」ボタン押下時
        /// </summary>
        private void btnFileWrite_Click(object sender, EventArgs e)
        {
            // All three write buttons share WriteData, and the mode alone chooses folder,
            // removable drive or device.
            WriteData(FileOperatMode.FileWrite);
        }

        /// <summary>
        /// 「USB書込み」ボタン押下時
        /// </summary>
        private void btnUsbWrite_Click(object sender, EventArgs e)
        {
            WriteData(FileOperatMode.UsbWrite);
        }

        /// <summary>
        /// 「装置書込み」ボタン押下時
        /// </summary>
        private void btnMachineWrite_Click(object sender, EventArgs e)
        {
            WriteData(FileOperatMode.MachineWrite);
        }

        /// <summary>
        /// 「ファイル読込み」ボタン押下時
        /// </summary>
        private void btnFileRead_Click(object sender, EventArgs e)
        {
            // All three read buttons share ReadData, and the mode alone chooses the source.
            ReadData(FileOperatMode.FileRead);
        }

        /// <summary>
        /// 「USB読込み」ボタン押下時
        /// </summary>
        private void btnUsbRead_Click(object sender, EventArgs e)
        {
            ReadData(FileOperatMode.UsbRead);
        }

        /// <summary>
        /// 「装置読込み」ボタン押下時
        /// </summary>
        private void btnMachineRead_Click(object sender, EventArgs e)
        {
            ReadData(FileOperatMode.MachineRead);
        }

        /// <summary>
        /// 「登録値出力」ボタン押下時：登録値の一覧をCSVでフォルダに出力する
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            // The CSV report keeps its own folder history, separate from the FileExImPathHistory
            // used by file and USB transfers.
            string folder = LocalData.SettingExportPathHistory;
            // Passing false starts browsing at the history folder rather than a removable drive;
            // cancelling returns without any message.
            if (!SelectFolder(ref folder, false))
            {
                return;
            }

            CResult res = new CResult();
            // ExportReports stops at the first failing report, so files written before it stay in
            // the folder.
            if (!ExportReports(folder, res))
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }

            // The history is saved only after every report was written.
            LocalData.SettingExportPathHistory = folder;
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.FileSaveSuccess, CMessageDlg.MsgSubCode.FILE);
        }

        /// <summary>
        /// 「閉じる」ボタン押下時
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 選択したデータをフォルダ・USB・装置に書き込む
        /// </summary>
        private void WriteData(FileOperatMode mode)
        {
            // Rejects the request when no checkbox is ticked.
            if (!chkInitSet.Checked && !chkNoticeSet.Checked && !chkMessageSet.Checked && !chkMailSet.Checked)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotWriteErr, CMessageDlg.MsgSubCode.NONE);
                return;
            }

            CResult res = new CResult();
            bool ret;
            // The device path ignores the folder history and uses FileDownloadPathHistory as its
            // work path.
            if (mode == FileOperatMode.MachineWrite)
            {
                Cursor = Cursors.WaitCursor;
                ret = MachineWrite(LocalData.FileDownloadPathHistory, chkInitSet.Checked, chkNoticeSet.Checked, chkMessageSet.Checked, chkMailSet.Checked, res);
                Cursor = Cursors.Default;
            }
            else
            {
                string folder = LocalData.FileExImPathHistory;
                // For USB writes the dialog starts at the first ready removable drive.
                if (!SelectFolder(ref folder, mode == FileOperatMode.UsbWrite))
                {
                    return;
                }
                ret = FileExport(folder, chkInitSet.Checked, chkNoticeSet.Checked, chkMessageSet.Checked, chkMailSet.Checked, res);
                if (ret)
                {
                    // The history is updated only on success, so a failed export keeps the
                    // previous folder.
                    LocalData.FileExImPathHistory = folder;
                }
            }

            if (!ret)
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }
            // A device write reports SetWriteSuccess; folder and USB writes report
            // FileSaveSuccess.
            CMessageDlg.ShowMessageDialog(this, mode == FileOperatMode.MachineWrite ? CMessageDlg.MsgName.SetWriteSuccess : CMessageDlg.MsgName.FileSaveSuccess, CMessageDlg.MsgSubCode.NONE);
        }

        /// <summary>
        /// 選択したデータをフォルダ・USB・装置から読み込んでデータベースに登録する
        /// </summary>
        private void ReadData(FileOperatMode mode)
        {
            if (!chkInitSet.Checked && !chkNoticeSet.Checked && !chkMessageSet.Checked && !chkMailSet.Checked)
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.NotReadErr, CMessageDlg.MsgSubCode.NONE);
                return;
            }

            // The folder is read for every mode but used only for file and USB reads.
            string folder = LocalData.FileExImPathHistory;
            // The && short-circuit skips the folder dialog entirely for MachineRead.
            if (mode != FileOperatMode.MachineRead && !SelectFolder(ref folder, mode == FileOperatMode.UsbRead))
            {
                return;
            }

            // The confirmation comes after folder selection; only a No answer stops the import,
            // and any other result goes on.
            if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ImportCheck, CMessageDlg.MsgSubCode.NONE) == DialogResult.No)
            {
                return;
            }

            CResult res = new CResult();
            bool ret;
            if (mode == FileOperatMode.MachineRead)
            {
                Cursor = Cursors.WaitCursor;
                // Same work path and flags as MachineWrite, so both directions share one set
                // folder.
                ret = MachineRead(LocalData.FileDownloadPathHistory, chkInitSet.Checked, chkNoticeSet.Checked, chkMessageSet.Checked, chkMailSet.Checked, res);
                Cursor = Cursors.Default;
            }
            else
            {
                ret = FileImport(folder, chkInitSet.Checked, chkNoticeSet.Checked, chkMessageSet.Checked, chkMailSet.Checked, res);
                if (ret)
                {
                    // The read folder becomes the shared history for later writes as well, since
                    // both use FileExImPathHistory.
                    LocalData.FileExImPathHistory = folder;
                }
            }

            if (!ret)
            {
                CMessageDlg.ShowMessageDialog(this, res.Name, res.SubCode, res.DetailMsg, res.ArgMsg);
                return;
            }
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.ReadSuccess, CMessageDlg.MsgSubCode.NONE);
        }

        /// <summary>
        /// フォルダを選ぶ（USBのときは最初のリムーバブルドライブから）
        /// </summary>
        private bool SelectFolder(ref string folder, bool usb)
        {
            // The using block disposes the dialog whether or not a folder was chosen.
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // FirstOrDefault gives null when no removable drive is ready, for example an empty
                // card reader, and the dialog then starts at the passed folder.
                DriveInfo drive = usb ? DriveInfo.GetDrives().FirstOrDefault(x => x.DriveType == DriveType.Removable && x.IsReady) : null;
                // With a ready removable drive at E:, SelectedPath becomes E:\ whatever the
                // history holds.
                dlg.SelectedPath = drive != null ? drive.RootDirectory.FullName : folder;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                // The folder is overwritten only on OK, so a cancelled dialog leaves the caller's
                // value unchanged.
                folder = dlg.SelectedPath;
            }
            return true;
        }

        #endregion ▲▲▲ 画面操作 ▲▲▲

        #region ▼▼▼ データ処理 ▼▼▼

        /// <summary>
        /// 選択したデータをフォルダに設定ファイルとして書き込む
        /// </summary>
        /// <param name="folder">書込み先フォルダ（SETTING・NOTICE・MESSAGE・MAILフォルダを作る）</param>
        /// <param name="initSet">初期設定</param>
        /// <param name="noticeSet">通知先設定</param>
        /// <param name="messageSet">メッセージ</param>
        /// <param name="mailSet">メール内容</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:書き込んだ</returns>
        public static bool FileExport(string folder, bool initSet, bool noticeSet, bool messageSet, bool mailSet, CResult res)
        {
            using (CFileLogic fileLogic = new CFileLogic())
            {
                // No work path is passed here, so SetTarget deletes nothing.
                if (!SetTarget(fileLogic, initSet, noticeSet, messageSet, mailSet, res))
                {
                    return false;
                }
                // The data name from LocalData._stInitSelect is passed to Export along with the
                // folder.
                if (!fileLogic.Export(folder, LocalData._stInitSelect.DataName))
                {
                    // The FileSaveErr title carries the file logic's own subcode and message; the
                    // error code is fixed at 0.
                    res.Set(CMessageDlg.MsgName.FileSaveErr, fileLogic.SubCode, 0, fileLogic.ErrorMessage);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// フォルダの設定ファイルを読み込んでデータベースに登録する
        /// </summary>
        /// <param name="folder">読込み元フォルダ</param>
        /// <param name="initSet">初期設定</param>
        /// <param name="noticeSet">通知先設定</param>
        /// <param name="messageSet">メッセージ</param>
        /// <param name="mailSet">メール内容</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:登録した</returns>
        public static bool FileImport(string folder, bool initSet, bool noticeSet, bool messageSet, bool mailSet, CResult res)
        {
            using (CFileLogic fileLogic = new CFileLogic())
            {
                if (!SetTarget(fileLogic, initSet, noticeSet, messageSet, mailSet, res))
                {
                    return false;
                }
                if (!fileLogic.Import(folder))
                {
                    // A NO_FILE subcode becomes ReadFileLoss so a missing file gets its own
                    // message; any other failure becomes FileReadError.
                    res.Set(fileLogic.SubCode == CMessageDlg.MsgSubCode.NO_FILE ? CMessageDlg.MsgName.ReadFileLoss : CMessageDlg.MsgName.FileReadError,
                        fileLogic.SubCode, 0, fileLogic.ErrorMessage);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 選択したデータを装置に書き込む（作業フォルダに書き出してFTPで送り、装置に更新を要求する）
        /// </summary>
        /// <param name="workPath">作業フォルダ（この下のsetフォルダを使う）</param>
        /// <param name="initSet">初期設定</param>
        /// <param name="noticeSet">通知先設定</param>
        /// <param name="messageSet">メッセージ</param>
        /// <param name="mailSet">メール内容</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:書き込んだ</returns>
        public static bool MachineWrite(string workPath, bool initSet, bool noticeSet, bool messageSet, bool mailSet, CResult res)
        {
            using (CFileLogic fileLogic = new CFileLogic())
            {
                // 前回の作業ファイルを残さない
                if (!SetTarget(fileLogic, initSet, noticeSet, messageSet, mailSet, res, $@"{workPath}\{DIR_NAME_SET}"))
                {
                    // A failed delete or message-table read has already filled res inside
                    // SetTarget.
                    return false;
                }
                // The export goes into workPath\set, which SetTarget emptied just before.
                if (!fileLogic.Export($@"{workPath}\{DIR_NAME_SET}", LocalData._stInitSelect.DataName))
                {
                    // The file logic's message is passed as both detail and argument.
                    res.Set(CMessageDlg.MsgName.MainUnitSetWriteErr, fileLogic.SubCode, 0, fileLogic.ErrorMessage, fileLogic.ErrorMessage);
                    return false;
                }

                // The export runs before any connection, so a file error never opens a device
                // session; the session result becomes this method's result.
                return DeviceSession(CMessageDlg.MsgName.MainUnitSetWriteErr, res, tcp =>
                {
                    using (CFtpLogic ftp = new CFtpLogic(LocalData._stInitSelect.IpAdr, LocalData._stInitSelect.FtpMode, false))
                    {
                        // The same four flags that configured SetTarget choose which groups are
                        // uploaded, together with the file logic's TableMessage and ExpMsg.
                        if (!ftp.FtpSetUpload(workPath, fileLogic.TableMessage, fileLogic.ExpMsg, initSet, noticeSet, messageSet, mailSet))
                        {
                            res.Set(CMessageDlg.MsgName.MainUnitSetWriteErr, ftp.SubCode, ftp.ErrorCode, ftp.ErrorMessage, ftp.ErrorMessage);
                            return false;
                        }
                    }
                    // 送ったファイルの種別ごとに更新を要求し、最後に転送完了を知らせる
                    foreach (FileCategory category in Categories(initSet, noticeSet, messageSet, mailSet))
                    {
                        // Requests run in the order Categories yields and stop at the first
                        // refusal. With only initSet and mailSet ticked, the device gets
                        // InitialSetting, then NotificationContent_Mail, then FtpDataTransComp.
                        if (!tcp.FileUpdateReq((int)category))
                        {
                            return DeviceError(CMessageDlg.MsgName.MainUnitSetWriteErr, res, tcp);
                        }
                    }
                    // Because of the || short-circuit, DeviceError runs only when the completion
                    // notice fails, and its false becomes the job's result.
                    return tcp.FtpDataTransComp() || DeviceError(CMessageDlg.MsgName.MainUnitSetWriteErr, res, tcp);
                });
            }
        }

        /// <summary>
        /// 選択したデータを装置から読み込んでデータベースに登録する（装置に取得を要求し、FTPで受け取る）
        /// </summary>
        /// <param name="workPath">作業フォルダ（この下のsetフォルダを使う）</param>
        /// <param name="initSet">初期設定</param>
        /// <param name="noticeSet">通知先設定</param>
        /// <param name="messageSet">メッセージ</param>
        /// <param name="mailSet">メール内容</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:登録した</returns>
        public static bool MachineRead(string workPath, bool initSet, bool noticeSet, bool messageSet, bool mailSet, CResult res)
        {
            using (CFileLogic fileLogic = new CFileLogic())
            {
                // 前回の作業ファイルを読み込まない
                if (!SetTarget(fileLogic, initSet, noticeSet, messageSet, mailSet, res, $@"{workPath}\{DIR_NAME_SET}"))
                {
                    return false;
                }

                // The order is the reverse of writing: the device is first asked for each
                // category, and the files are downloaded afterwards.
                bool ret = DeviceSession(CMessageDlg.MsgName.MainUnitSetReadErr, res, tcp =>
                {
                    foreach (FileCategory category in Categories(initSet, noticeSet, messageSet, mailSet))
                    {
                        if (!tcp.FileGetReq((int)category))
                        {
                            return DeviceError(CMessageDlg.MsgName.MainUnitSetReadErr, res, tcp);
                        }
                    }
                    using (CFtpLogic ftp = new CFtpLogic(LocalData._stInitSelect.IpAdr, LocalData._stInitSelect.FtpMode, false))
                    {
                        // Downloads into the work path for the same four flags; the last argument
                        // is false.
                        if (!ftp.FtpSetDownload(workPath, fileLogic.ExpMsg, initSet, noticeSet, messageSet, mailSet, false))
                        {
                            res.Set(CMessageDlg.MsgName.MainUnitSetReadErr, ftp.SubCode, ftp.ErrorCode, ftp.ErrorMessage, ftp.ErrorMessage);
                            return false;
                        }
                    }
                    return true;
                });

                // Import runs only after the whole session succeeded. It reads from workPath\set,
                // which SetTarget emptied beforehand, so files left from an earlier transfer are
                // not imported.
                if (ret && !fileLogic.Import($@"{workPath}\{DIR_NAME_SET}"))
                {
                    res.Set(CMessageDlg.MsgName.MainUnitSetReadErr, fileLogic.SubCode, 0, fileLogic.ErrorMessage, fileLogic.ErrorMessage);
                    return false;
                }
                // When ret is false, res was already filled by DeviceSession or by the job.
                return ret;
            }
        }

        /// <summary>
        /// 登録値の一覧（回線・通知・回答・メール・ブラウザ・リモコン・共通・個人・グループ・メッセージ・メール内容・ワンタッチ）をCSVでフォルダに出力する
        /// </summary>
        /// <param name="folder">出力先フォルダ</param>
        /// <param name="res">エラー時の表示メッセージ</param>
        /// <returns>true:出力した</returns>
        public static bool ExportReports(string folder, CResult res)
        {
            // The lists start empty and are filled by the ref reads below.
            List<TAB_LINE> lines = new List<TAB_LINE>();
            List<TAB_REMOCON> remocons = new List<TAB_REMOCON>();
            List<TAB_PERSON> persons = new List<TAB_PERSON>();
            List<TAB_GROUP> groups = new List<TAB_GROUP>();
            List<TAB_GROUP_PERSON> groupPersons = new List<TAB_GROUP_PERSON>();
            List<TAB_ONETOUCH> oneTouches = new List<TAB_ONETOUCH>();
            List<TAB_ONETOUCH_GROUP> oneTouchGroups = new List<TAB_ONETOUCH_GROUP>();
            List<TAB_MESSAGE> messages = new List<TAB_MESSAGE>();
            List<TAB_MAIL> mails = new List<TAB_MAIL>();
            List<TAB_SETTING> notice, answer, mail, web, share;
            using (CDbTable_Setting tblSet = new CDbTable_Setting())
            using (CDbTable_Line tblLine = new CDbTable_Line())
            using (CDbTable_Remocon tblRem = new CDbTable_Remocon())
            using (CDbTable_Person tblPer = new CDbTable_Person())
            using (CDbTable_Group tblGrp = new CDbTable_Group())
            using (CDbTable_GroupPerson tblGpe = new CDbTable_GroupPerson())
            using (CDbTable_OneTouch tblOnt = new CDbTable_OneTouch())
            using (CDbTable_OneTouchGroup tblOgr = new CDbTable_OneTouchGroup())
            using (CDbTable_Message tblMsg = new CDbTable_Message())
            using (CDbTable_Mail tblMal = new CDbTable_Mail())
            {
                // Each settings list starts as a copy of its READ_LIST_SETTING_ property and is
                // then passed by ref to ReadSystemSetting.
                notice = new List<TAB_SETTING>(tblSet.READ_LIST_SETTING_NOTICE);
                answer = new List<TAB_SETTING>(tblSet.READ_LIST_SETTING_ANSWER);
                mail = new List<TAB_SETTING>(tblSet.READ_LIST_SETTING_MAIL);
                web = new List<TAB_SETTING>(tblSet.READ_LIST_SETTING_WEB);
                share = new List<TAB_SETTING>(tblSet.READ_LIST_SETTING_SHARE);
                // The || chain stops at the first failing read, and the tables after it are not
                // read.
                if (!tblSet.ReadSystemSetting(ref notice) || !tblSet.ReadSystemSetting(ref answer) || !tblSet.ReadSystemSetting(ref mail)
                    || !tblSet.ReadSystemSetting(ref web) || !tblSet.ReadSystemSetting(ref share)
                    || !tblLine.ReadTable(ref lines) || !tblRem.ReadTable(ref remocons) || !tblPer.ReadPersonTbl(ref persons)
                    || !tblGrp.ReadGroupTbl(ref groups) || !tblGpe.ReadGroupPersonTbl(ref groupPersons)
                    || !tblOnt.ReadOneTouchTbl(ref oneTouches) || !tblOgr.ReadOneTouchGroupTbl(ref oneTouchGroups)
                    || !tblMsg.ReadMessageTbl(ref messages) || !tblMal.ReadMailTbl(ref mails))
                {
                    // The failing table is not tracked, so the ErrorMessage of all ten tables is
                    // joined into one detail text.
                    res.Set(CMessageDlg.MsgName.SetReadErr, CMessageDlg.MsgSubCode.DB, 0, tblSet.ErrorMessage + tblLine.ErrorMessage + tblRem.ErrorMessage
                        + tblPer.ErrorMessage + tblGrp.ErrorMessage + tblGpe.ErrorMessage + tblOnt.ErrorMessage + tblOgr.ErrorMessage + tblMsg.ErrorMessage + tblMal.ErrorMessage);
                    return false;
                }
            }

            // Each entry pairs a CSV file name with its writer. Lines are sorted by LineNum and
            // persons by IdNum; every other list keeps its database order.
            var reports = new List<(string FileName, Func<CCsvLogic, bool> Write)>()
            {
                (CCsvLogic.INITIAL_CSV_REPORTNAME_LINE, x => x.ExportCSVReportLine(lines.OrderBy(y => y.LineNum).ToList())),
                (CCsvLogic.INITIAL_CSV_REPORTNAME_SETNOTICE, x => x.ExportCSVReportNotice(notice)),
                (CCsvLogic.INITIAL_CSV_REPORTNAME_ANSWER, x => x.ExportCSVReportAnswer(answer)),
                (CCsvLogic.INITIAL_CSV_REPORTNAME_MAIL, x => x.ExportCSVReportMail(mail)),
                (CCsvLogic.INITIAL_CSV_REPORTNAME_WEB, x => x.ExportCSVReportWeb(web)),
                (CCsvLogic.INITIAL_CSV_REPORTNAME_REMOTE, x => x.ExportCSVReportRemote(remocons, oneTouches, messages)),
                (CCsvLogic.INITIAL_CSV_REPORTNAME_SHARE, x => x.ExportCSVReportShare(share)),
                (CCsvLogic.INITIAL_CSV_REPORTNAME_PERSON, x => x.ExportCSVReportPerson(persons.OrderBy(y => y.IdNum).ToList())),
                (CCsvLogic.INITIAL_CSV_REPORTNAME_GROUP, x => x.ExportCSVReportGroup(groups, groupPersons, persons)),
                (CCsvLogic.INITIAL_CSV_REPORTNAME_MESSAGE, x => x.ExportCSVReportMessage(messages)),
                (CCsvLogic.INITIAL_CSV_REPORTNAME_MAILCONTENT, x => x.ExportCSVReportMailContent(mails)),
                (CCsvLogic.INITIAL_CSV_REPORTNAME_ONETOUCH, x => x.ExportCSVReportOneTouch(oneTouches, oneTouchGroups, groups, groupPersons, messages, mails)),
            };
            // Reports are written in list order, and the first failure stops the loop.
            foreach (var report in reports)
            {
                // Each report gets its own CCsvLogic on folder\FileName, disposed before the next
                // report starts.
                using (CCsvLogic csv = new CCsvLogic($@"{folder}\{report.FileName}"))
                {
                    if (!report.Write(csv))
                    {
                        // The CSV writer supplies its own message name, subcode, detail and
                        // argument.
                        res.Set(csv.MsgName, csv.MsgSubCode, 0, csv.DetailMes, csv.ArgMes);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 書込み・読込みの対象を設定する（メッセージは全チャンネルを対象にする）
        /// </summary>
        /// <param name="workPath">空にしておく装置用の作業フォルダ（null:なし）</param>
        private static bool SetTarget(CFileLogic fileLogic, bool initSet, bool noticeSet, bool messageSet, bool mailSet, CResult res, string workPath = null)
        {
            // Only the device operations pass a work path; a failed delete is reported as
            // DeleteErr with the SET_FILE subcode.
            if (workPath != null && !fileLogic.DeleteSetPath(workPath))
            {
                res.Set(CMessageDlg.MsgName.DeleteErr, CMessageDlg.MsgSubCode.SET_FILE, 0, string.Empty);
                return false;
            }

            fileLogic.FlagClear();
            // The initial settings tick drives five flags, and the notification destination tick
            // drives nine flags across this line and the next.
            fileLogic.Set = fileLogic.PcSet = fileLogic.Line = fileLogic.Remocon = fileLogic.MuCnf = initSet;
            fileLogic.Per = fileLogic.PcPer = fileLogic.Grp = fileLogic.PcGrp = fileLogic.Gpe = noticeSet;
            fileLogic.Ont = fileLogic.PcOnt = fileLogic.Ogr = fileLogic.Ope = noticeSet;
            fileLogic.Msg = messageSet;
            fileLogic.Mal = mailSet;

            // When messageSet is false the table is not read, so ExpMsg ends up as an empty list.
            List<TAB_MESSAGE> messages = new List<TAB_MESSAGE>();
            using (CDbTable_Message tblMsg = new CDbTable_Message())
            {
                if (messageSet && !tblMsg.ReadMessageTbl(ref messages))
                {
                    res.Set(CMessageDlg.MsgName.SetReadErr, CMessageDlg.MsgSubCode.MSG_TBL, 0, tblMsg.ErrorMessage);
                    return false;
                }
            }
            // Every message row becomes one entry, with MessageNum as Ch and Check true. Rows
            // numbered 1, 2 and 5 give three checked channels: 1, 2 and 5.
            fileLogic.ExpMsg = messages.Select(x => new ExportMsg() { Ch = x.MessageNum, Check = true }).ToList();
            return true;
        }

        /// <summary>
        /// 装置に送る・装置から取るファイルの種別
        /// </summary>
        private static IEnumerable<FileCategory> Categories(bool initSet, bool noticeSet, bool messageSet, bool mailSet)
        {
            // The order is fixed whatever order the boxes were ticked in: initial, notification
            // destination, message, mail. The sequence is evaluated lazily on each foreach.
            if (initSet) yield return FileCategory.InitialSetting;
            if (noticeSet) yield return FileCategory.NotificationDestinationSetting;
            if (messageSet) yield return FileCategory.NotificationContent_Msg;
            if (mailSet) yield return FileCategory.NotificationContent_Mail;
        }

        /// <summary>
        /// 装置に接続・ログインして操作を開始し、jobを行って終了・ログアウトする
        /// </summary>
        /// <param name="errName">失敗時のメッセージ</param>
        /// <param name="res">エラー時の表示メッセージ（jobの失敗はjobが設定する）</param>
        /// <param name="job">装置との処理</param>
        /// <returns>true:jobまで成功</returns>
        internal static bool DeviceSession(CMessageDlg.MsgName errName, CResult res, Func<CTcpLogic, bool> job)
        {
            // Address and port come from LocalData._stInitSelect; the connection is disposed when
            // the session ends.
            using (CTcpLogic tcp = new CTcpLogic(LocalData._stInitSelect.IpAdr, LocalData._stInitSelect.TcpPort, 10000, 0))
            {
                // A failed connect returns at once, without Login or Logout.
                if (!tcp.Connect())
                {
                    return DeviceError(errName, res, tcp);
                }

                // バージョン情報(4Byte)の先頭1Byteを送る
                byte[] reqVersion = Function.IpToBinary(Assembly.GetExecutingAssembly().GetName().Version.ToString());
                // The && means SoftOperationStart is sent only after a successful login.
                bool ret = tcp.Login("ARS-900", 0, reqVersion[0]) && tcp.SoftOperationStart(0);
                if (ret)
                {
                    // SoftOperationEnd follows the job whether the job succeeded or failed, and
                    // the job's result is what the method returns.
                    ret = job(tcp);
                    tcp.SoftOperationEnd();
                }
                else
                {
                    // シリアル通信中はログインできない
                    DeviceError(tcp.ErrorCode == CTcpLogic.SOC_LAN_ERR_SERIAL_IN_USE_LAN_UNAVAILABLE ? CMessageDlg.MsgName.SerialMode : errName, res, tcp);
                }
                // Logout is sent after both a successful and a failed login.
                tcp.Logout();
                return ret;
            }
        }

        /// <summary>
        /// 装置との通信の失敗を表示メッセージに設定する
        /// </summary>
        /// <returns>常にfalse</returns>
        private static bool DeviceError(CMessageDlg.MsgName errName, CResult res, CTcpLogic tcp)
        {
            // The DEVICE subcode carries the TCP error code, and its message is used as both
            // detail and argument.
            res.Set(errName, CMessageDlg.MsgSubCode.DEVICE, tcp.ErrorCode, tcp.ErrorMessage, tcp.ErrorMessage);
            // Returning false lets callers write return DeviceError(...) or chain it after ||.
            return false;
        }

        #endregion ▲▲▲ データ処理 ▲▲▲
    }
}
