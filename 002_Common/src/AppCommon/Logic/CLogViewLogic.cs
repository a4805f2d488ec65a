/*
 * Reads the device's activity log files into display rows, saves rows as a CSV file, downloads the
 * log from the device, and masks bracketed text in log messages. The download runs a TCP session
 * (connect, login, start, file request) and then an FTP transfer, stopping at the first failed
 * step. Failures are reported through return values plus ErrorCode/ErrorMessage or a CResult, and
 * exceptions are logged rather than rethrown. TcpIp, TcpPort and TcpConnDeley must be set before
 * FtpFileDownload is called, and Dispose releases the CSqLite instance created by the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DisplayInterface = ARS_900PC.DisplayInterface;
using Common.Base;
using Common.Ftp;
using Common.Logic;
using Common.Tcp;
using Microsoft.VisualBasic.FileIO;
using Common.Database;


namespace AppCommon.Logic
{
    public class CLogViewLogic : IDisposable
    {

        /// <summary>
        /// The lazy quantifier ends each match at the first closing bracket, so "[a][b]" gives two
        /// matches; "[]" never matches because at least one character is required.
        /// </summary>
        const string REGEX_OTHER = @"\[(.+?)\]";
        /// <summary>
        /// Every match becomes this same fixed text, so the masked message no longer shows how long
        /// the hidden value was.
        /// </summary>
        const string MASK_OTHER = "[*****]";

        private Common.Database.CSqLite Db;
        /// <summary>
        /// Set by Dispose(bool) so that later calls do nothing.
        /// </summary>
        private bool IsDisposedValue;       // 重複する呼び出しを検出するには

        /// <summary>
        /// IP
        /// </summary>
        public string TcpIp { get; set; }

        /// <summary>
        /// PORT
        /// </summary>
        public int TcpPort { get; set; }

        /// <summary>
        /// TCP接続リトライ間隔（秒）
        /// </summary>
        public int TcpConnDeley { private get; set; }

        /// <summary>
        /// エラーコード
        /// </summary>
        public int ErrorCode { get; private set; }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; private set; } = string.Empty;

        /// <summary>
        /// イニシャライザ
        /// </summary>
        public CLogViewLogic() {

            // Owned by this instance and released in Dispose.
            Db = new Common.Database.CSqLite();
        }


        /// <summary>
        /// ログファイル読み込み(UTF-8)
        /// </summary>
        /// <param name="filePath">パス</param>
        /// <param name="hasHeader">ヘッダー有無</param>
        /// <param name="list">ログビュー</param>
        /// <returns></returns>
        public bool GetLogViewList(string filePath, bool hasHeader, out List<DisplayInterface.DgvLogView> list) {

            // 処理行
            int iRow = 0;

            bool bRes = true;

            // Assigned before the try block, so rows added before a failure stay in the list the
            // caller receives.
            list = new List<DisplayInterface.DgvLogView>();

            // 対象ログファイルの配列
            string[] LogFileArray = new string[]{
                // ローテートされた方のファイル名
                filePath + "\\ars900act.log.01",
                // 通常ファイル名
                filePath + "\\ars900act.log"
            };

            try {

                // Rows from the ".01" file come before rows from the plain file; a missing file is
                // skipped silently, so if both are absent the method returns true with an empty
                // list.
                foreach(string LogFile in LogFileArray) {

                    // ファイルあり
                    if(File.Exists(LogFile)) {

                        // ファイル読み込み
                        var StrSeq = File.ReadAllLines(LogFile, System.Text.Encoding.UTF8);

                        // 出力文にDGV読み込み
                        for(int i = iRow; i < StrSeq.Length; i++) {

                            // ヘッダー行をスキップ
                            if(!hasHeader || i != 0) {

                                // 1行を"," 区切りの文字列にする
                                using(var ms = new MemoryStream(Encoding.UTF8.GetBytes(StrSeq[i] + ",")))
                                using(var tfp = new TextFieldParser(ms, Encoding.UTF8)) {

                                    // 区切りの形式
                                    tfp.TextFieldType = FieldType.Delimited;

                                    // カンマ区切りの場合
                                    tfp.Delimiters = new string[] { "," };

                                    // separatorで”で囲まれている場合は”を無くします。
                                    tfp.HasFieldsEnclosedInQuotes = true;

                                    // 項目の前後の半角スペースをトリムする場合は true 。
                                    tfp.TrimWhiteSpace = false;

                                    // "," 区切りの文字列を配列tokにセットする
                                    string[] tok = tfp.ReadFields();

                                    // 配列数合わせ
                                    if(tok.Length != 2) {

                                        // The comma appended to each line makes a line without a
                                        // comma parse as two fields, so Message is "" rather than
                                        // null; for "t,msg" the parser yields "t", "msg", "" and
                                        // the resize drops the extra empty field. An unquoted
                                        // comma inside the message splits it, and only the text
                                        // before that comma is kept.
                                        Array.Resize<string>(ref tok, 2);
                                    }

                                    // 表示用リスト作成
                                    DisplayInterface.DgvLogView logView =
                                        new DisplayInterface.DgvLogView {

                                            Datetime = tok[0],
                                            Message = tok[1]
                                        };

                                    // A ReadFields failure, such as a malformed quoted field, goes
                                    // to the catch block below and makes the method return false.
                                    list.Add(logView);
                                }
                            }
                        }
                    }
                }

            }
            catch(Exception ex) {
                bRes = false;

                // ErrorMessage receives the folder path, not the exception text; the exception
                // text goes only to the log file.
                this.ErrorMessage = filePath;
                this.ErrorCode = 54;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():"
                    + ex.Message);
            }

            return bRes;
        }


        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool SaveLogView(string filePath, List<DisplayInterface.DgvLogView> list) {
            bool bRes = true;

            try {
                // The "false" argument overwrites any existing file, and the text is written in
                // Shift_JIS rather than the UTF-8 used for reading.
                using(StreamWriter sw = new StreamWriter(
                    filePath,
                    false /* 上書き */,
                    Encoding.GetEncoding("Shift_JIS"))) {

                    // ヘッダ
                    var strLabel = "日時,内容";
                    sw.WriteLine(strLabel);

                    // データ行
                    var strData = string.Join(Environment.NewLine, list.Select(s => s.Datetime + "," + s.Message));
                    // Rows are joined and then written with WriteLine, so an empty list produces
                    // the header line followed by one empty line.
                    sw.WriteLine(strData);
                }
            }
            catch(Exception ex) {
                bRes = false;

                this.ErrorMessage = filePath;
                this.ErrorCode = 54;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():"
                    + ex.Message);
            }

            return bRes;
        }


        /// <summary>
        /// ログファイルダウンロード
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="cRes"></param>
        /// <returns></returns>
        public bool FtpFileDownload(string fileName, out CResult cRes) {
            bool bRet = true;
            cRes = new CResult();

            try {
                // Disposing cTcp at the end of this block also covers the path where an exception
                // skips SoftOperationEnd and Logout.
                using(CTcpLogic cTcp = new CTcpLogic(this.TcpIp, this.TcpPort, 10000, 0)) {
                    //Deley
                    cTcp.ConnectDeley = TcpConnDeley;

                    ///TCP リトライ=>コネクト
                    bRet = cTcp.Connect();
                    // When a step fails, its error goes into cRes and the later steps are skipped
                    // because each is guarded by bRet. A TCP error code of 0 is reported as 65535,
                    // so cRes never carries 0 for a device-side failure.
                    if(bRet == false) {
                        cRes.Set(
                            CMessageDlg.MsgName.FileDownloadError,
                            CMessageDlg.MsgSubCode.DEVICE,
                            (cTcp.ErrorCode == 0 ? 65535 : cTcp.ErrorCode),
                            cTcp.ErrorMessage
                            );
                    }

                    if(bRet) {
                        //バージョン情報(4Byte)を1Byteづつで送る。
                        byte[] reqVersion = Function.IpToBinary(Assembly.GetExecutingAssembly().GetName().Version.ToString());

                        //ログイン
                        bRet = cTcp.Login("ARS-900", 0, reqVersion[0]);
                        if(bRet == true) {

                            //START
                            bRet = cTcp.SoftOperationStart(0);
                            if(bRet == false) {
                                cRes.Set(
                                    CMessageDlg.MsgName.FileDownloadError,
                                    CMessageDlg.MsgSubCode.DEVICE,
                                    (cTcp.ErrorCode == 0 ? 65535 : cTcp.ErrorCode),
                                    cTcp.ErrorMessage
                                    );
                            }
                        }
                        else {
                            // Login error 1018 gets the SerialMode message instead of the generic
                            // download error; the ternary cannot produce 65535 here because the
                            // code is known to be 1018.
                            if(cTcp.ErrorCode == 1018) {
                                cRes.Set(
                                    CMessageDlg.MsgName.SerialMode,
                                    CMessageDlg.MsgSubCode.DEVICE,
                                    (cTcp.ErrorCode == 0 ? 65535 : cTcp.ErrorCode),
                                    cTcp.ErrorMessage
                                    );
                            }
                            else {
                                cRes.Set(
                                    CMessageDlg.MsgName.FileDownloadError,
                                    CMessageDlg.MsgSubCode.DEVICE,
                                    (cTcp.ErrorCode == 0 ? 65535 : cTcp.ErrorCode),
                                    cTcp.ErrorMessage
                                    );
                            }
                        }

                        if(bRet) {
                            //LOG取得要求
                            bRet = cTcp.FileGetReq(6);
                            if(bRet == false) {
                                cRes.Set(
                                    CMessageDlg.MsgName.FileDownloadError,
                                    CMessageDlg.MsgSubCode.DEVICE,
                                    (cTcp.ErrorCode == 0 ? 65535 : cTcp.ErrorCode),
                                    cTcp.ErrorMessage
                                    );
                            }
                        }

                        if(bRet) {
                            // Uses the same host as the TCP session, with the FTP mode taken from
                            // the shared initial settings.
                            using(CFtpLogic ftp = new CFtpLogic(TcpIp, Common.LocalData._stInitSelect.FtpMode, false)) {
                                //パスワードなし:anonymous, パスワードあり"user"固定
                                //USBモード : ERR_CODE.NO_ERR
                                bRet = ftp.FtpLogDownload(fileName);
                                if(bRet == false) {
                                    cRes.Set(
                                        CMessageDlg.MsgName.FileDownloadError,
                                        CMessageDlg.MsgSubCode.DEVICE,
                                        ftp.ErrorCode,
                                        ftp.ErrorMessage
                                    );
                                }
                            }
                        }

                        //エンド
                        cTcp.SoftOperationEnd();

                        //ログアウト
                        cTcp.Logout();
                    }
                }
            }
            catch(Exception ex) {

                // An exception is reported with code 0, which separates it from device-side
                // failures that map 0 to 65535.
                cRes.Set(CMessageDlg.MsgName.FileDownloadError,
                    CMessageDlg.MsgSubCode.DEVICE,
                    0,
                    ex.Message);

                bRet = false;
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():"
                    + ex.Message);
            }

            return bRet;
        }


        /// <summary>
        /// データマスキング実施
        /// </summary>
        /// <param name="logList">マスキング前の一覧</param>
        /// <returns>マスキング済みログデータ</returns>
        public List<DisplayInterface.DgvLogView> Masking(List<DisplayInterface.DgvLogView> logList) {

            // Each row is copied into a new object so masking never changes the caller's list; any
            // property not listed in the copy keeps its default value.
            List<DisplayInterface.DgvLogView> maskList = new List<DisplayInterface.DgvLogView>();

            // 値渡し
            foreach(var Src in logList) {
                var Dest =
                new DisplayInterface.DgvLogView {
                    Type = Src.Type,
                    UserId = Src.UserId,
                    Datetime = Src.Datetime,
                    Code = Src.Code,
                    CodeDet = Src.CodeDet,
                    Process = Src.Process,
                    Message = Src.Message,
                    Notes = Src.Notes,
                    Machine = Src.Machine,
                };
                maskList.Add(Dest);
            }

            // 要素数分ループ
            foreach(var log in maskList) {

                // For example, "login [taro] ok" has one match and becomes "login [*****] ok".
                MatchCollection mc = Regex.Matches(log.Message, REGEX_OTHER);

                // [] で囲まれた部分をすべてマスキング
                if(0 < mc.Count) {

                    Regex r = new Regex(REGEX_OTHER);

                    log.Message = r.Replace(log.Message, MASK_OTHER);
                }

                // [ を検索
                var tmpIndex = log.Message.Replace(MASK_OTHER, new string(' ', MASK_OTHER.Length)).IndexOf('[');

                // [ 検索有り
                if(-1 < tmpIndex)
                    //【[】を残して後ろ部分をマスキング
                    log.Message = 
                        log.Message.Substring(0, tmpIndex + 1) + 
                        new string('*', log.Message.Length - (tmpIndex + 1));
            }
            // Returns a list with the same count and order as logList.
            return maskList;

        }


        #region IDisposable Support

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing) {
            // The guard makes repeated Dispose calls harmless; Db is released only when disposing
            // is true.
            if(!IsDisposedValue) {
                if(disposing) {
                    Db?.Dispose();
                    Db = null;
                }

                IsDisposedValue = true;
            }
        }

        /// <summary>
        /// Calls Dispose(true) so the managed CSqLite instance is released.
        /// </summary>
        public void Dispose() {
            // このコードは変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
        }
        #endregion

    }
}
