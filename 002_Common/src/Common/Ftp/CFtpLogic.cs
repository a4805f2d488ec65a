/*
 * Works as an FTP client for one device. It downloads groups of setting files, logs, aggregate
 * data and notification history into local folders named after the remote directories, and uploads
 * setting and message files back. Each public Ftp* method sets SubCode, prepares the local folder
 * and calls a private helper. The helper checks the remote path with CheckDir, lists it, checks
 * that the required names are present, then fetches each file with WebClient. Uploads run Upload,
 * which calls MakeDir when asked, then Delete, then FtpUploadFile. No method throws to the caller:
 * each returns false and leaves ErrorCode and ErrorMessage for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.FileIO;
using Common.Base;
using Common.Logic;
using Common.Database.Entities;
using SoundApp.SoundLogic;

namespace Common.Ftp
{
    /// <summary>
    /// FTP通信クラス
    /// </summary>
    public class CFtpLogic: IDisposable
    {
        #region 各種ディフォルト値
        /// <summary>
        /// All timeout values are in milliseconds, so 30 * 1000 is 30000 ms. DEFAULT_TIMEOUT is the
        /// CommandTimeout default and is also set directly on the listing requests in the download
        /// helpers.
        /// </summary>
        public const int DEFAULT_TIMEOUT_LONG = 15 * 60 * 1000;       // タイムアウトのディフォルト値（900秒）
        public const int DEFAULT_TIMEOUT = 30 * 1000;               // タイムアウトのディフォルト値（30秒）
        public const int DEFAULT_TIMEOUT_SHORT = 3 * 1000;          // タイムアウトのディフォルト値（3秒）
        /// <summary>
        /// These sleep values are in milliseconds and are meant for FtpSleepTime, which the
        /// transfer loops wait once per chunk. With FTP_SLEEP_TIME_50, a 1024-byte buffer and a
        /// 10240-byte file, the loop runs 10 chunks and adds about 10 × 50 = 500 ms.
        /// </summary>
        public const int FTP_SLEEP_TIME = 0 * 1;                   // ファイル送受信時の休止時間
        public const int FTP_SLEEP_TIME_10 = 10 * 1;               // ファイル送受信時の休止時間
        public const int FTP_SLEEP_TIME_20 = 20 * 1;               // ファイル送受信時の休止時間
        public const int FTP_SLEEP_TIME_50 = 50 * 1;               // ファイル送受信時の休止時間
        public const int FTP_SLEEP_TIME_100 = 100 * 1;             // ファイル送受信時の休止時間
        public const int FTP_SLEEP_TIME_500 = 500 * 1;             // ファイル送受信時の休止時間
        public const int FTP_SLEEP_TIME_1000 = 1000 * 1;           // ファイル送受信時の休止時間
        /// <summary>
        /// The buffer sizes are values for FtpBuffSize. BUFF_SIZE_0 selects each loop's fallback:
        /// 1024 bytes for Download and the whole file length for FtpUploadFile.
        /// </summary>
        public const int BUFF_SIZE_65536 = 65536;                  // バッファーサイズ
        public const int BUFF_SIZE_32768 = 32768;                  // バッファーサイズ
        public const int BUFF_SIZE_16384 = 16384;                  // バッファーサイズ
        public const int BUFF_SIZE_8192 = 8192;                    // バッファーサイズ
        public const int BUFF_SIZE_4096 = 4096;                    // バッファーサイズ
        public const int BUFF_SIZE_2048 = 2048;                    // バッファーサイズ
        public const int BUFF_SIZE = 1024;                         // バッファーサイズ
        public const int BUFF_SIZE_512 = 512;                      // バッファーサイズ
        public const int BUFF_SIZE_256 = 256;                      // バッファーサイズ
        public const int BUFF_SIZE_0 = 0;                          // バッファーサイズ
        #endregion
        #region URL
        private const string BASE_URL = "ftp://{0}";
        /// <summary>
        /// BASE_WORK_URL passes its argument through unchanged, so CheckDir and MakeDir begin their
        /// walk at the server root.
        /// </summary>
        private const string BASE_WORK_URL = "{0}";
        private const string WORK_URL = "{0}/{1}";
        private const string UPLOAD_URL = "{0}/{1}/{2}";
        #endregion
        #region Code
        /// <summary>
        /// On failure these codes are written to ErrorCode. Nothing sets CODE_STATUS_OK back after
        /// a success, so ErrorCode keeps the code of the most recent failure that set one.
        /// </summary>
        public const int CODE_STATUS_OK = 0;                    // 正常
        public const int CODE_MISSING_TARGET_FILE = 0x1001;     // 指定ファイルの存在無し
        public const int CODE_TIMEOUT = 0xF101;
        public const int CODE_CONNECT_ERROR = 0xF102;
        public const int CODE_DISCONNECT_FAILED = 0xF103;       // 切断失敗
        public const int CODE_DIRECTORY_CHECK_FAILED = 0xF201;  // ディレクトリチェック失敗
        public const int CODE_CREATE_DIRECTORY_FAILED = 0XF202; // ディレクトリ作成失敗
        public const int CODE_GET_LIST_FAILED = 0xF301;         // ファイルリスト取得失敗
        public const int CODE_UPLOAD_FAILED = 0xF302;           // アップロード失敗
        public const int CODE_DOWNLOAD_FAILED = 0xF303;         // ダウンロード失敗
        public const int CODE_FILE_DELETE_FAILED = 0xF304;      // ファイル削除失敗
        public const int CODE_STATUS_NG = 0xffff;
        #endregion

        #region 変数
        /// <summary>
        /// disposedValue guards only the log line in Dispose(bool). The Disconnect call in
        /// Dispose() runs again on every call.
        /// </summary>
        private bool disposedValue = false;       // 冗長な呼び出しを検出するには
        #endregion
        #region プロパティ
        /// <summary>接続先IPアドレス</summary>
        public string IpAdr { get; set; } = String.Empty;
        /// <summary> 認証アカウント名 </summary>
        public string AccountName { get; set; } = CCryptography.DecryptBytes(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
        /// <summary> 認証パスワード </summary>
        public string Password { get; set; } = CCryptography.DecryptBytes(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
        /// <summary>パッシブモードで接続するか</summary>
        private bool Passive { get; set; } = true;
        /// <summary>
        /// KeepAlive is applied to the requests in Download, CheckDir, the MakeDir listing,
        /// FtpUploadFile, Delete and GetList. The listing requests inside the *Download helpers,
        /// FtpGetList and Disconnect set KeepAlive to false whatever this holds.
        /// </summary>
        public bool KeepAlive { get; set; }
        /// <summary>送受信時のタイムアウト時間(default:DEFAULT_TIMEOUT)</summary>
        public int CommandTimeout { get; } = DEFAULT_TIMEOUT;

        /// <summary>
        /// ErrorCode can be set only inside the class. It holds the CODE_* value of the last
        /// failure that set one. Some false results change only ErrorMessage or nothing at all: for
        /// example, CheckDir returns false for a missing segment without touching either property.
        /// </summary>
        public int ErrorCode { get; private set; }        // エラーコード
        /// <summary>
        /// ErrorMessage has a public setter. The public wrappers overwrite a helper's detailed text
        /// with a summary for the file group, so the exception text survives only in the log and in
        /// calls that return the helper's result directly.
        /// </summary>
        public string ErrorMessage { get; set; } = String.Empty;      // エラーメッセージ
        /// <summary>
        /// subCode starts at DEVICE. Each public transfer method sets it to its file group before
        /// any request, so after a false return SubCode names the group that was being processed.
        /// Nothing resets it.
        /// </summary>
        private Logic.CMessageDlg.MsgSubCode subCode = Logic.CMessageDlg.MsgSubCode.DEVICE;
        /// <summary>
        /// SubCode exposes subCode read-only to callers; only this class assigns it.
        /// </summary>
        public Logic.CMessageDlg.MsgSubCode SubCode
        {
            get { return subCode; }
            private set { subCode = value; }
        }
        /// <summary>
        /// FtpSleepTime is the timeout passed to WaitOne on an event that is never set, so each
        /// chunk waits the full time. 0 returns at once and -1 waits forever. Values below -1 make
        /// WaitOne throw ArgumentOutOfRangeException, which the transfer method's catch reports as
        /// a failed transfer.
        /// </summary>
        public int FtpSleepTime { get; set; } = 0;
        /// <summary>
        /// FtpBuffSize is the chunk size for Download and FtpUploadFile only. The WebClient
        /// downloads in the helpers do not read it.
        /// </summary>
        public int FtpBuffSize { get; set; } = BUFF_SIZE;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="name"></param>
        /// <param name="pass"></param>
        /// <param name="passive"></param>
        /// <param name="keep"></param>
        public CFtpLogic(string ip, string name, string pass, bool passive, bool keep = false)
        {
            // Only stores settings. No connection is made here: every operation creates its own
            // FtpWebRequest from IpAdr, AccountName and Password as they stand at call time.
            IpAdr = ip;
            AccountName = name;
            Password = pass;
            Passive = passive ? false : true;
            KeepAlive = keep;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="passive"></param>
        /// <param name="keep"></param>
        public CFtpLogic(string ip, bool passive, bool keep = false)
        {
            // This overload leaves AccountName and Password at their property initializers, so
            // callers that need other credentials must set the properties before any transfer.
            IpAdr = ip;
            Passive = passive ? false : true;
            KeepAlive = keep;
        }
        #region ダウンロード
        /// <summary>
        /// ダウンロード処理（本丸）
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="downFile"></param>
        /// <param name="netCred"></param>
        /// <returns></returns>
        private bool Download(string uri, string downFile, NetworkCredential netCred)
        {
            // Copies one remote file into downFile in chunks of FtpBuffSize bytes. It returns true
            // unless the request, the stream copy or the status check below fails.
            bool bRet = true;
            try
            {
                // Unlike the listing requests in the download helpers, this request takes passive
                // mode, keep-alive and timeout from the instance properties.
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(uri);
                reqFTP.Credentials = netCred;                   // FTPパスワード
                reqFTP.KeepAlive = KeepAlive;                   // 接続を継続するか
                reqFTP.UseBinary = true;                        // データ転送タイプ
                reqFTP.UsePassive = Passive;                    // Passive or Active
                reqFTP.Timeout = CommandTimeout;                // タイムアウト
                reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;

                using (FtpWebResponse ftpwebRes = (FtpWebResponse)reqFTP.GetResponse())
                {
                    using (Stream ftpRespStm = ftpwebRes.GetResponseStream())
                    {
                        // FileMode.Create creates or truncates downFile before the first byte
                        // arrives. If the transfer then fails partway, the local file stays behind
                        // truncated or partial.
                        using (FileStream outFileStm = new FileStream(downFile, FileMode.Create, FileAccess.Write))
                        {
                            ManualResetEvent pause = new ManualResetEvent(false);
                            byte[] buff = new byte[0];
                            // When FtpBuffSize is 0 the buffer falls back to BUFF_SIZE, 1024
                            // bytes. A 2500-byte file then arrives in at least three reads, for
                            // example 1024, 1024 and 452 bytes.
                            if (FtpBuffSize == 0)
                            {
                                buff = new byte[BUFF_SIZE];
                            }
                            else
                            {
                                buff = new byte[FtpBuffSize];
                            }
                            // The loop ends only when Read returns 0 at end of stream. A short
                            // read is not the end, which is why each write uses readSize rather
                            // than the buffer length.
                            while (true)
                            {
                                int readSize = ftpRespStm.Read(buff, 0, buff.Length);
                                if (readSize == 0)
                                {
                                    break;
                                }
                                outFileStm.Write(buff, 0, readSize);
                                // Waits FtpSleepTime milliseconds between chunks to slow the
                                // transfer. With the default of 0 the loop continues at once.
                                pause.WaitOne(FtpSleepTime);
                            }
                        }
                    }
                }
                using (FtpWebResponse ftpWebRes = (FtpWebResponse)reqFTP.GetResponse())
                {
                    if (ftpWebRes.StatusCode == FtpStatusCode.ClosingData ||
                        ftpWebRes.StatusCode == FtpStatusCode.CommandOK ||
                        ftpWebRes.StatusCode == FtpStatusCode.FileActionOK)
                    {
                        bRet = true;
                    }
                    else
                    {
                        ErrorCode = CODE_DOWNLOAD_FAILED;
                        ErrorMessage = ftpWebRes.ExitMessage;
                        bRet = false;
                    }
                }
            }
            catch (WebException wex)
            {
                // The server's status description goes both to the log and to ErrorMessage, so the
                // caller sees the FTP reply text.
                FtpWebResponse response = (FtpWebResponse)wex.Response;
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "ファイルダウンロードに失敗しました。" + response.StatusDescription);
                ErrorCode = CODE_DOWNLOAD_FAILED;
                ErrorMessage = "ファイルダウンロードに失敗しました。" + response.StatusDescription;
                bRet = false;
            }
            catch (Exception ex)
            {
                // Other exceptions, such as a local file that cannot be created, are reported
                // under the same download code using the exception message.
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "ファイルダウンロードに失敗しました。" + ex.Message);
                ErrorCode = CODE_DOWNLOAD_FAILED;
                ErrorMessage = "ファイルダウンロードに失敗しました。" + ex.Message;
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// 設定ファイルのダウンロード
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="DirName"></param>
        /// <param name="ExMessage"></param>
        /// <param name="InitSet"></param>
        /// <param name="NotiSet"></param>
        /// <param name="MesSet"></param>
        /// <param name="MailSet"></param>
        /// <param name="MesSetOnly"></param>
        /// <param name="PcSet"></param>
        /// <param name="AggData"></param>
        /// <returns></returns>
        private bool SetDownload(
            string fileName,
            string DirName,
            List<ARS_900PC.Base.ExportMsg> ExMessage,
            bool InitSet,
            bool NotiSet,
            bool MesSet,
            bool MailSet,
            bool MesSetOnly,
            bool PcSet,
            bool AggData)
        {
            // Downloads one remote directory's file group, chosen by the flag arguments, into
            // fileName\DirName. All shown callers set exactly one flag. The steps are: CheckDir, a
            // name listing, the required-name checks for the chosen group, then one WebClient
            // download per matching entry. An empty listing returns true without downloading
            // anything.
            bool bRet = true;
            string allList = String.Empty;
            Uri ftpUri = new Uri(String.Format(BASE_URL, IpAdr));

            Uri dirUri = new Uri(String.Format(WORK_URL, ftpUri.OriginalString, DirName));

            // The credential is built from the current AccountName and Password on each call, so a
            // change to those properties takes effect on the next operation.
            NetworkCredential ftpNetCred = new NetworkCredential(AccountName, Password);

            // If the remote path cannot be walked, the method returns before any listing.
            // ErrorCode is set only when CheckDir hit an exception.
            if (!CheckDir(DirName, ftpNetCred))
            {
                return false;
            }

            try
            {
                // This listing always uses passive mode, no keep-alive and DEFAULT_TIMEOUT,
                // ignoring the Passive, KeepAlive and CommandTimeout properties.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(dirUri);
                request.KeepAlive = false;                  // 接続を継続するか
                request.UseBinary = true;                   // データ転送タイプ
                request.UsePassive = true;                  // Passive or Active
                request.Timeout = DEFAULT_TIMEOUT;          // タイムアウト
                request.Method = WebRequestMethods.Ftp.ListDirectory;   // 対象の取得
                request.Credentials = ftpNetCred;           // FTPパスワード

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        allList = reader.ReadToEnd();
                    }
                }

                // An empty listing skips both the required-file checks and the downloads, and the
                // method returns true.
                if (!String.IsNullOrEmpty(allList))
                {
                    // Line breaks become commas and the text is split on commas. A trailing CRLF
                    // leaves an empty last entry, which the loop skips. A file name that itself
                    // contains a comma would be split into two entries.
                    allList = allList.Replace("\r\n", ",");
                    string[] tmp = allList.Split(new char[] { ',' });
                    // The required-file checks are substring searches over the whole joined
                    // listing, and one absent name fails the group before any file is fetched. The
                    // InitSet group requires four names; ars900rem.bin is downloaded below when
                    // present but is not required.
                    if (InitSet)
                    {
                        if (allList.IndexOf("ars900set.bin") < 0 ||
                            allList.IndexOf("ars900pcset.bin") < 0 ||
                            allList.IndexOf("ars900lin.bin") < 0 ||
                            allList.IndexOf("ars900cnf.bin") < 0)
                        {
                            ErrorCode = CODE_MISSING_TARGET_FILE;
                            ErrorMessage = "指定ファイルがありません。";
                            bRet = false;
                            return bRet;
                        }
                    }
                    if (NotiSet)
                    {
                        if (allList.IndexOf("ars900per.bin") < 0 ||
                            allList.IndexOf("ars900pcper.bin") < 0 ||
                            allList.IndexOf("ars900grp.bin") < 0 ||
                            allList.IndexOf("ars900pcgrp.bin") < 0 ||
                            allList.IndexOf("ars900gpe.bin") < 0 ||
                            allList.IndexOf("ars900ont.bin") < 0 ||
                            allList.IndexOf("ars900pcont.bin") < 0 ||
                            allList.IndexOf("ars900ogr.bin") < 0 ||
                            allList.IndexOf("ars900ope.bin") < 0 ||
                            allList.IndexOf("ars900opeall.bin") < 0)
                        {
                            ErrorCode = CODE_MISSING_TARGET_FILE;
                            ErrorMessage = "指定ファイルがありません。";
                            bRet = false;
                            return bRet;
                        }
                    }
                    // MesSet and MesSetOnly both require only ars900msg.bin. The per-channel .DAT
                    // files are never required.
                    if (MesSet)
                    {
                        if (allList.IndexOf("ars900msg.bin") < 0)
                        {
                            ErrorCode = CODE_MISSING_TARGET_FILE;
                            ErrorMessage = "指定ファイルがありません。";
                            bRet = false;
                            return bRet;
                        }
                    }
                    if (MailSet)
                    {
                        if (allList.IndexOf("ars900mal.bin") < 0)
                        {
                            ErrorCode = CODE_MISSING_TARGET_FILE;
                            ErrorMessage = "指定ファイルがありません。";
                            bRet = false;
                            return bRet;
                        }
                    }
                    if (MesSetOnly)
                    {
                        if (allList.IndexOf("ars900msg.bin") < 0)
                        {
                            ErrorCode = CODE_MISSING_TARGET_FILE;
                            ErrorMessage = "指定ファイルがありません。";
                            bRet = false;
                            return bRet;
                        }
                    }
                    if (AggData)
                    {
                        if (allList.IndexOf("ars900aggset.bin") < 0 ||
                             allList.IndexOf("ars900aggcustom.bin") < 0)
                        {
                            ErrorCode = CODE_MISSING_TARGET_FILE;
                            ErrorMessage = "指定ファイルがありません。";
                            bRet = false;
                            return bRet;
                        }
                    }

                    // One WebClient with the same credential fetches every file of this call.
                    // DownloadFile replaces existing local files. The first failed download throws
                    // to the catch below, and files fetched before it stay on disk.
                    WebClient wc = new WebClient
                    {
                        Credentials = ftpNetCred
                    };
                    int index = 0;
                    // Each listing entry is tested against every name of the selected groups, so
                    // at most one name normally matches per entry.
                    foreach (string str in tmp)
                    {
                        if (!String.IsNullOrEmpty(str))
                        {
                            if (InitSet)
                            {
                                // Requiring 0 < index means the name must appear after the start
                                // of the entry, as in a "dir/name" entry. The tail from index
                                // onward becomes both the remote and local name: entry
                                // "p/ars900set.bin" gives index 2 and tail "ars900set.bin".
                                index = str.IndexOf("ars900set.bin");
                                if (0 < index)
                                {
                                    // The remote address and the local path share the tail. With
                                    // root "R" and DirName "set\SETTING", the local file is
                                    // "R\set\SETTING\ars900set.bin".
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900pcset.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900lin.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900rem.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900cnf.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                            }
                            if (NotiSet)
                            {
                                index = str.IndexOf("ars900per.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900pcper.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900grp.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900pcgrp.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900gpe.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900ont.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900pcont.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900ogr.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900ope.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900opeall.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                            }
                            // MesSet and MesSetOnly share this branch. The split inside it decides
                            // whether .DAT channel files or the settings file are fetched.
                            if (MesSet || MesSetOnly)
                            {
                                // This branch is taken only when DirName is exactly "set\MESSAGE"
                                // and the entry contains "DAT". Under MesSetOnly such entries
                                // download nothing, because the inner MesSet test is false.
                                if (DirName == @"set\MESSAGE" && str.IndexOf("DAT") >= 0)
                                {
                                    if (MesSet)
                                    {
                                        foreach (ARS_900PC.Base.ExportMsg item in ExMessage)
                                        {
                                            // D3 zero-pads the channel number: Ch 7 gives
                                            // "007.DAT", and Ch 1234 gives "1234.DAT". A file is
                                            // fetched only for items whose Check is true, and
                                            // ExMessage is scanned again for every .DAT entry.
                                            index = str.IndexOf(String.Format("{0:D3}.DAT", item.Ch));
                                            if (0 < index && item.Check)
                                            {
                                                Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                                wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Entries without "DAT", or any entry when DirName differs,
                                    // can only yield ars900msg.bin.
                                    index = str.IndexOf("ars900msg.bin");
                                    if (0 < index)
                                    {
                                        Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                        wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                    }
                                }
                            }
                            if (MailSet)
                            {
                                index = str.IndexOf("ars900mal.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                            }
                            // PcSet has no required-file check above. If ars900pcset.bin is not
                            // listed, the method returns true having downloaded nothing.
                            if (PcSet)
                            {
                                index = str.IndexOf("ars900pcset.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                            }
                            // AggData downloads both aggregate files. Their presence was checked
                            // above, so reaching this loop means both names occur in the listing.
                            if (AggData)
                            {
                                index = str.IndexOf("ars900aggset.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                                index = str.IndexOf("ars900aggcustom.bin");
                                if (0 < index)
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the listing or from a download is reported as
                // CODE_DOWNLOAD_FAILED with the raw exception message.
                ErrorCode = CODE_DOWNLOAD_FAILED;
                ErrorMessage = ex.Message;
                bRet = false;
                return bRet;
            }
            return bRet;
        }
        /// <summary>
        /// ログファイルのダウンロード
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="DirName"></param>
        /// <returns></returns>
        private bool LogDownload(string fileName, string DirName)
        {
            // Downloads log files from DirName into fileName\DirName. FtpLogDownload passes
            // "tklog\log". The method requires ars900act.log and fetches four exact names when
            // they are listed.
            bool bRet = true;
            string allList = String.Empty;
            Uri ftpUri = new Uri(String.Format(BASE_URL, IpAdr));

            Uri dirUri = new Uri(String.Format(WORK_URL, ftpUri.OriginalString, DirName));

            NetworkCredential ftpNetCred = new NetworkCredential(AccountName, Password);

            if (!CheckDir(DirName, ftpNetCred))
            {
                return false;
            }

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(dirUri);
                request.KeepAlive = false;                  // 接続を継続するか
                request.UseBinary = true;                   // データ転送タイプ
                request.UsePassive = true;                  // Passive or Active
                request.Timeout = DEFAULT_TIMEOUT;          // タイムアウト
                request.Method = WebRequestMethods.Ftp.ListDirectory;   // 対象の取得
                request.Credentials = ftpNetCred;           // FTPパスワード

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        allList = reader.ReadToEnd();
                    }
                }

                if (!String.IsNullOrEmpty(allList))
                {
                    allList = allList.Replace("\r\n", ",");
                    string[] tmp = allList.Split(new char[] { ',' });
                    // IndexOf returns -1 when the name is absent. A match at position 0 is also
                    // treated as missing, so the name must follow a prefix in the joined listing.
                    if (0 >= allList.IndexOf(@"ars900act.log"))
                    {
                        ErrorCode = CODE_MISSING_TARGET_FILE;
                        ErrorMessage = "指定ファイルがありません。";
                        bRet = false;
                        return bRet;
                    }

                    WebClient wc = new WebClient
                    {
                        Credentials = ftpNetCred
                    };
                    foreach (string str in tmp)
                    {
                        if (!String.IsNullOrEmpty(str))
                        {
                            // Each entry is split on '/' and only the second part is examined:
                            // "log/ars900act.log" gives "ars900act.log". Entries without '/' are
                            // skipped, and for longer paths the third and later parts are ignored.
                            string[] strTmp = str.Split(new char[] { '/' });
                            if (2 <= strTmp.Length)
                            {
                                string strFile = strTmp[1];

                                // The comparisons are exact, so ars900act.log.01 is fetched as its
                                // own file, not through a match on ars900act.log. The mail and tel
                                // logs are fetched only when present.
                                if (strFile == @"ars900act.log.01" ||
                                    strFile == @"ars900act.log" ||
                                    strFile == @"ars900mal.log"||
                                    strFile == @"ars900tel.log")
                                {
                                    Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, strFile));
                                    wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, strFile));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the listing or from a download ends the method with
                // CODE_DOWNLOAD_FAILED. Files fetched earlier stay in place.
                ErrorCode = CODE_DOWNLOAD_FAILED;
                ErrorMessage = ex.Message;
                bRet = false;
                return bRet;
            }
            finally
            {
                // Disconnect runs only after a successful download. Its result is ignored,
                // although a failed disconnect still writes ErrorCode and ErrorMessage while this
                // method returns true.
                if (bRet)
                {
                    Disconnect();
                }
            }
            return bRet;
        }
        /// <summary>
        /// 集計設定情報のデータを取得する
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="DirName"></param>
        /// <param name="ExMessage"></param>
        /// <returns></returns>
        private bool AggSetDownload(
            string fileName,
            string DirName,
            List<ARS_900PC.Base.ExportMsg> ExMessage)
        {
            // Downloads the two aggregate setting files from DirName. Both must be listed, or no
            // file is fetched. ExMessage is accepted but not read.
            bool bRet = true;
            string allList = String.Empty;
            Uri ftpUri = new Uri(String.Format(BASE_URL, IpAdr));

            Uri dirUri = new Uri(String.Format(WORK_URL, ftpUri.OriginalString, DirName));

            NetworkCredential ftpNetCred = new NetworkCredential(AccountName, Password);

            if (!CheckDir(DirName, ftpNetCred))
            {
                return false;
            }

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(dirUri);
                request.KeepAlive = false;                  // 接続を継続するか
                request.UseBinary = true;                   // データ転送タイプ
                request.UsePassive = true;                  // Passive or Active
                request.Timeout = DEFAULT_TIMEOUT;          // タイムアウト
                request.Method = WebRequestMethods.Ftp.ListDirectory;   // 対象の取得
                request.Credentials = ftpNetCred;           // FTPパスワード

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        allList = reader.ReadToEnd();
                    }
                }

                if (!String.IsNullOrEmpty(allList))
                {
                    allList = allList.Replace("\r\n", ",");
                    string[] tmp = allList.Split(new char[] { ',' });
                    if (allList.IndexOf("ars900aggset.bin") < 0 ||
                          allList.IndexOf("ars900aggcustom.bin") < 0)
                    {
                        ErrorCode = CODE_MISSING_TARGET_FILE;
                        ErrorMessage = "指定ファイルがありません。";
                        bRet = false;
                        return bRet;
                    }

                    WebClient wc = new WebClient
                    {
                        Credentials = ftpNetCred
                    };
                    int index = 0;

                    foreach (string str in tmp)
                    {
                        if (!String.IsNullOrEmpty(str))
                        {
                            index = str.IndexOf("ars900aggset.bin");
                            if (0 < index)
                            {
                                Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                // These files are saved directly under the fileName root without
                                // DirName. Root "R" gives "R\ars900aggset.bin", unlike
                                // SetDownload's "R\set\NOTICE\…".
                                wc.DownloadFile(uri, String.Format(@"{0}\{1}", fileName, str.Substring(index, str.Length - index)));
                            }
                            index = str.IndexOf("ars900aggcustom.bin");
                            if (0 < index)
                            {
                                Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                wc.DownloadFile(uri, String.Format(@"{0}\{1}", fileName, str.Substring(index, str.Length - index)));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorCode = CODE_DOWNLOAD_FAILED;
                ErrorMessage = ex.Message;
                bRet = false;
                return bRet;
            }
            return bRet;
        }
        /// <summary>
        /// 通知履歴のデータを取得する
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="DirName"></param>
        /// <param name="ExMessage"></param>
        /// <param name="historyDirList"></param>
        /// <returns></returns>
        private bool NotiHistDownload(
            string fileName,
            string DirName,
            List<ARS_900PC.Base.ExportMsg> ExMessage,
            ref List<string> historyDirList)
        {
            // Lists DirName and selects its timestamp-named subdirectories. For each one it lists
            // the contents, requires three aggregate files and downloads them into
            // fileName\DirName\<subdir>. historyDirList returns the names of the selected
            // subdirectories.
            bool bRet = true;
            string allList = String.Empty;
            string allList_dataList = String.Empty;
            Uri ftpUri = new Uri(String.Format(BASE_URL, IpAdr));

            Uri dirUri = new Uri(String.Format(WORK_URL, ftpUri.OriginalString, DirName));

            NetworkCredential ftpNetCred = new NetworkCredential(AccountName, Password);

            // historyDirList is cleared first, so it is null after an early failure or when no
            // subdirectory matched. It is filled only once matches are found.
            historyDirList = null;
            if (!CheckDir(DirName, ftpNetCred))
            {
                return false;
            }

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(dirUri);
                request.KeepAlive = false;                  // 接続を継続するか
                request.UseBinary = true;                   // データ転送タイプ
                request.UsePassive = true;                  // Passive or Active
                request.Timeout = DEFAULT_TIMEOUT;          // タイムアウト
                request.Method = WebRequestMethods.Ftp.ListDirectory;   // 対象の取得
                request.Credentials = ftpNetCred;           // FTPパスワード

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        allList = reader.ReadToEnd();
                    }
                }

                if (!String.IsNullOrEmpty(allList))
                {
                    allList = allList.Replace("\r\n", ",");
                    string[] tmp = allList.Split(new char[] { ',' });

                    // GetNotiHistDir keeps only entries of the form "x/<timestamp>" and returns
                    // them sorted, so subdirectories are processed in name order.
                    List<string> fileTmp = GetNotiHistDir(tmp);
                    if (null != fileTmp &&
                        0 < fileTmp.Count)
                    {
                        // The full list is handed back before any download. After a mid-way
                        // failure it still names directories whose files were never fetched.
                        historyDirList = fileTmp;
                        foreach (string HistDir in fileTmp)
                        {
                            // The address is built from dirUri.ToString() plus "/" and the
                            // subdirectory name. The request uses the same fixed passive,
                            // no-keep-alive settings as the top-level listing.
                            FtpWebRequest request_dataList = (FtpWebRequest)WebRequest.Create($"{dirUri}/{HistDir}");
                            request_dataList.KeepAlive = false;                  // 接続を継続するか
                            request_dataList.UseBinary = true;                   // データ転送タイプ
                            request_dataList.UsePassive = true;                  // Passive or Active
                            request_dataList.Timeout = DEFAULT_TIMEOUT;          // タイムアウト
                            request_dataList.Method = WebRequestMethods.Ftp.ListDirectory;   // 対象の取得
                            request_dataList.Credentials = ftpNetCred;           // FTPパスワード

                            using (WebResponse response = request_dataList.GetResponse())
                            {
                                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                                {
                                    allList_dataList = reader.ReadToEnd();
                                }
                            }

                            // A subdirectory with an empty listing is skipped silently and does
                            // not fail the call.
                            if (!String.IsNullOrEmpty(allList_dataList))
                            {
                                allList_dataList= allList_dataList.Replace("\r\n", ",");
                                string[] tmp_dataList = allList_dataList.Split(new char[] { ',' });
                                // Every subdirectory must hold all three files. The first one
                                // lacking any of them ends the call with CODE_MISSING_TARGET_FILE,
                                // and files downloaded from earlier subdirectories remain.
                                if (allList_dataList.IndexOf("ars900aggset.bin") < 0 ||
                                      allList_dataList.IndexOf("ars900aggcustom.bin") < 0 ||
                                      allList_dataList.IndexOf("ars900aggrslt.bin") < 0)
                                {
                                    ErrorCode = CODE_MISSING_TARGET_FILE;
                                    ErrorMessage = "指定ファイルがありません。";
                                    bRet = false;
                                    return bRet;
                                }

                                WebClient wc = new WebClient
                                {
                                    Credentials = ftpNetCred
                                };
                                int index = 0;
                                // The local folder fileName\DirName\HistDir is prepared before the
                                // downloads below write into it.
                                Common.Logic.Function.CreateDir($@"{fileName}\{DirName}", HistDir);

                                foreach (string str in tmp_dataList)
                                {
                                    if (!String.IsNullOrEmpty(str))
                                    {
                                        index = str.IndexOf("ars900aggset.bin");
                                        if (0 < index)
                                        {
                                            Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, String.Format(WORK_URL, DirName, HistDir), str.Substring(index, str.Length - index)));
                                            wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, $@"{DirName}\{HistDir}", str.Substring(index, str.Length - index)));
                                        }
                                        index = str.IndexOf("ars900aggcustom.bin");
                                        if (0 < index)
                                        {
                                            Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, String.Format(WORK_URL, DirName, HistDir), str.Substring(index, str.Length - index)));
                                            wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, $@"{DirName}\{HistDir}", str.Substring(index, str.Length - index)));
                                        }
                                        index = str.IndexOf("ars900aggrslt.bin");
                                        if (0 < index)
                                        {
                                            Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, String.Format(WORK_URL, DirName, HistDir), str.Substring(index, str.Length - index)));
                                            wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, $@"{DirName}\{HistDir}", str.Substring(index, str.Length - index)));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorCode = CODE_DOWNLOAD_FAILED;
                ErrorMessage = ex.Message;
                bRet = false;
                return bRet;
            }
            return bRet;
        }
        /// <summary>
        /// 日付と時間のディレクトリのみを取り出す
        /// </summary>
        /// <param name="dirList"></param>
        /// <returns></returns>
        private List<string> GetNotiHistDir(string[] dirList)
        {
            // Filters listing entries down to timestamp-named subdirectories. It never returns
            // null.
            List<string> retList = new List<string>();

            // A null or empty input yields an empty list, not null, so callers can test Count
            // directly.
            if (null==dirList || 0 == dirList.Length)
            {
                return retList;
            }

            foreach (var item in dirList)
            {
                // Only entries that split into exactly two parts on '/' are considered. "lst/X"
                // passes, while a bare "X" or "a/b/c" is dropped.
                string[] dirArr = item.Split(new char[] { '/' });
                if (null != dirArr && 2 == dirArr.Length)
                {
                    string fileName = dirArr[1];

                    // The pattern reads 12 digits as a two-digit year, month 01–12, day 01–31,
                    // hour 00–23, minute and second 00–59. The match is not anchored, so a longer
                    // name containing such a run also passes. Days are not checked against the
                    // month.
                    MatchCollection match= Regex.Matches(fileName, @"[0-9]{2}(0[1-9]|1[0-2])(0[1-9]|[12][0-9]|3[01])([01][0-9]|2[0-3])[0-5][0-9][0-5][0-9]");
                    if (0 < match.Count)
                    {
                        retList.Add(fileName);
                    }
                }
            }
            // Sort uses the default string comparer. For names made of equal-width digits this
            // puts them in oldest-to-newest order within one two-digit year.
            retList.Sort();
            return retList;
        }
        /// <summary>
        /// 集計結果のダウンロード
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="DirName"></param>
        /// <returns></returns>
        private bool SyuDownload(string fileName, string DirName)
        {
            // Downloads ars900syu.bin from DirName into fileName\DirName. There is no CheckDir
            // step here, so a missing remote directory shows up as a listing exception with
            // CODE_DOWNLOAD_FAILED.
            bool bRet = true;
            string allList = String.Empty;
            Uri ftpUri = new Uri(String.Format(BASE_URL, IpAdr));

            Uri dirUri = new Uri(String.Format(WORK_URL, ftpUri.OriginalString, DirName));

            NetworkCredential ftpNetCred = new NetworkCredential(AccountName, Password);

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(dirUri);
                request.KeepAlive = false;                  // 接続を継続するか
                request.UseBinary = true;                   // データ転送タイプ
                request.UsePassive = true;                  // Passive or Active
                request.Timeout = DEFAULT_TIMEOUT;          // タイムアウト
                request.Method = WebRequestMethods.Ftp.ListDirectory;   // 対象の取得
                request.Credentials = ftpNetCred;           // FTPパスワード

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        allList = reader.ReadToEnd();
                        response.Close();
                    }
                }

                if (!String.IsNullOrEmpty(allList))
                {
                    allList = allList.Replace("\r\n", ",");
                    string[] tmp = allList.Split(new char[] { ',' });
                    // The call fails before any download when the name is absent from the listing.
                    if (allList.IndexOf("ars900syu.bin") < 0)
                    {
                        ErrorCode = CODE_MISSING_TARGET_FILE;
                        ErrorMessage = "指定ファイルがありません。";
                        bRet = false;
                        return bRet;
                    }

                    WebClient wc = new WebClient
                    {
                        Credentials = ftpNetCred
                    };

                    foreach (string str in tmp)
                    {
                        if (!String.IsNullOrEmpty(str))
                        {
                            int index = str.IndexOf("ars900syu.bin");
                            if (0 < index)
                            {
                                Uri uri = new Uri(String.Format(UPLOAD_URL, ftpUri.OriginalString, DirName, str.Substring(index, str.Length - index)));
                                wc.DownloadFile(uri, String.Format(@"{0}\{1}\{2}", fileName, DirName, str.Substring(index, str.Length - index)));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorCode = CODE_DOWNLOAD_FAILED;
                ErrorMessage = ex.Message;
                bRet = false;
                return bRet;
            }
            finally
            {
                // The finally block also runs after the early returns, but bRet is false on those
                // paths, so Disconnect runs only after a success.
                if (bRet)
                {
                    Disconnect();
                }
            }
            return bRet;
        }
        #endregion

        #region アップロード
        /// <summary>
        /// 設定ファイルのアップロード
        /// </summary>
        /// <param name="LocalPath"></param>
        /// <param name="MesTbl"></param>
        /// <param name="MesCheck"></param>
        /// <param name="InitSet"></param>
        /// <param name="NotiSet"></param>
        /// <param name="MesSet"></param>
        /// <param name="MailSet"></param>
        /// <returns></returns>
        public bool FtpSetUpload(string LocalPath,
            List<TAB_MESSAGE> MesTbl,
            List<ARS_900PC.Base.ExportMsg> MesCheck,
            bool InitSet,
            bool NotiSet,
            bool MesSet,
            bool MailSet)
        {
            // Uploads, for each selected group, the known file names that exist under
            // LocalPath\<dir>. It stops at the first failed upload. Missing local files are
            // skipped silently, so the method can return true having uploaded nothing.
            bool updFile = true;
            string updFileName = String.Empty;
            // updFile is true until the first existing file of a group uploads, so Upload runs
            // MakeDir once per group. If ars900set.bin is absent and ars900pcset.bin exists, the
            // pcset upload is the one that creates the directories.
            if (InitSet)
            {
                SubCode = CMessageDlg.MsgSubCode.SET_FILE;
                updFile = true;
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\SETTING", @"ars900set.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\SETTING", updFile))
                    {
                        // Only ErrorMessage is replaced with the group text. ErrorCode keeps the
                        // value set by the failing step inside Upload.
                        ErrorMessage = "アップロードに失敗しました。（初期設定）";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\SETTING", @"ars900pcset.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\SETTING", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（初期設定（PC））";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\SETTING", @"ars900lin.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\SETTING", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（回線設定）";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\SETTING", @"ars900rem.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\SETTING", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（リモコン設定）";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\SETTING", @"ars900cnf.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\SETTING", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（本体コンフィグ情報）";
                        return false;
                    }
                    updFile = false;
                }
            }
            if (NotiSet)
            {
                // Each group sets its own SubCode and restarts updFile. The notice group therefore
                // checks its remote directory independently of the settings group.
                SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
                updFile = true;
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\NOTICE", @"ars900per.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\NOTICE", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（個人設定）";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\NOTICE", @"ars900pcper.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\NOTICE", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（個人設定（PC））";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\NOTICE", @"ars900grp.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\NOTICE", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（グループ設定）";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\NOTICE", @"ars900pcgrp.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\NOTICE", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（グループ設定（PC））";
                        return false;
                    }
                    updFile = false; 
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\NOTICE", @"ars900gpe.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\NOTICE", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（グループ個人設定）";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\NOTICE", @"ars900ont.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\NOTICE", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（ワンタッチ設定）";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\NOTICE", @"ars900pcont.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\NOTICE", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（ワンタッチ設定（PC））";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\NOTICE", @"ars900ogr.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\NOTICE", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（ワンタッチグループ設定）";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\NOTICE", @"ars900ope.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\NOTICE", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（ワンタッチ個人設定）";
                        return false;
                    }
                    updFile = false;
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\NOTICE", @"ars900opeall.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\NOTICE", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（ワンタッチ個人設定）";
                        return false;
                    }
                    updFile = false;
                }
            }
            if (MesSet)
            {
                // SubCode is set to CNT_FILE for messages. The MailSet group below sets the same
                // value.
                SubCode = CMessageDlg.MsgSubCode.CNT_FILE;

                updFile = true;
                // cChannelLogic is given MesTbl so that GetWaveFile can turn each channel number
                // into the local file name to upload.
                CChannelLogic cChannelLogic = new CChannelLogic()
                {
                    MesTbl = MesTbl
                };
                // Only items with a positive Ch and Check set are uploaded. updFile is not changed
                // inside this loop, so when it starts true every message file upload and the
                // following ars900msg.bin upload each call MakeDir.
                foreach (ARS_900PC.Base.ExportMsg item in MesCheck)
                {
                    if (0 < item.Ch &&
                        item.Check)
                    {
                        updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\MESSAGE", cChannelLogic.GetWaveFile(item.Ch));
                        if (File.Exists(updFileName))
                        {
                            if (!Upload(updFileName, @"set\MESSAGE", updFile))
                            {
                                ErrorMessage = "アップロードに失敗しました。（メッセージファイル）";
                                return false;
                            }
                        }
                    }
                }
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\MESSAGE", @"ars900msg.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\MESSAGE", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（メッセージ設定）";
                        return false;
                    }
                    updFile = false;
                }
            }
            if (MailSet)
            {
                SubCode = CMessageDlg.MsgSubCode.CNT_FILE;
                updFile = true;
                updFileName = String.Format(@"{0}\{1}\{2}", LocalPath, @"set\MAIL", @"ars900mal.bin");
                if (File.Exists(updFileName))
                {
                    if (!Upload(updFileName, @"set\MAIL", updFile))
                    {
                        ErrorMessage = "アップロードに失敗しました。（メール設定）";
                        return false;
                    }
                    updFile = false;
                }
            }
            return true;
        }
        #endregion
        #region ダウンロードに関する処理
        /// <summary>
        /// 設定ファイルのダウンロード
        /// </summary>
        /// <param name="LocalPath"></param>
        /// <param name="MesCheck"></param>
        /// <param name="InitSet"></param>
        /// <param name="NotiSet"></param>
        /// <param name="MesSet"></param>
        /// <param name="MailSet"></param>
        /// <param name="AggData"></param>
        /// <returns></returns>
        public bool FtpSetDownload(string LocalPath,
            List<ARS_900PC.Base.ExportMsg> MesCheck,
            bool InitSet,
            bool NotiSet,
            bool MesSet,
            bool MailSet,
            bool AggData)
        {
            // Downloads the selected groups in a fixed order: settings, notice, message, mail,
            // aggregate. Each later group runs only if every earlier one succeeded. downFileName
            // holds the last group attempted, so the error text names the group that failed. With
            // no flags set the method returns true.
            bool downFile = true;
            string downFileName = String.Empty;
            if (InitSet)
            {
                downFileName = "初期設定";
                SubCode = CMessageDlg.MsgSubCode.SET_FILE;
                // The local folder is prepared before SetDownload writes into
                // LocalPath\set\SETTING.
                Function.CreateDir(LocalPath, @"set\SETTING");
                // The flag arguments follow SetDownload's parameter order: InitSet, NotiSet,
                // MesSet, MailSet, MesSetOnly, PcSet, AggData. Only the first is true here.
                downFile = SetDownload(LocalPath, @"set\SETTING", MesCheck,
                            true, false, false, false,false, false, false);
            }
            if (NotiSet)
            {
                if (downFile)
                {
                    downFileName = "通知先設定";
                    SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
                    Function.CreateDir(LocalPath, @"set\NOTICE");
                    downFile = SetDownload(LocalPath, @"set\NOTICE", MesCheck,
                                false, true, false, false, false, false, false);
                }
            }
            if (MesSet)
            {
                if (downFile)
                {
                    downFileName = "メッセージ設定";
                    SubCode = CMessageDlg.MsgSubCode.CNT_FILE;
                    Function.CreateDir(LocalPath, @"set\MESSAGE");
                    downFile = SetDownload(LocalPath, @"set\MESSAGE", MesCheck,
                                false, false, true, false, false, false, false);
                }
            }
            if (MailSet)
            {
                if (downFile)
                {
                    downFileName = "メール設定";
                    SubCode = CMessageDlg.MsgSubCode.CNT_FILE;
                    Function.CreateDir(LocalPath, @"set\MAIL");
                    downFile = SetDownload(LocalPath, @"set\MAIL", MesCheck,
                                false, false, false, true, false, false, false);
                }
            }
            if (AggData)
            {
                if (downFile)
                {
                    downFileName = "集計";
                    SubCode = CMessageDlg.MsgSubCode.AGG_FILE;
                    Function.CreateDir(LocalPath, @"set\NOTICE");
                    // The aggregate group reads remote set\NOTICE and saves under local
                    // set\NOTICE, the same folders the notice group uses.
                    downFile = SetDownload(LocalPath, @"set\NOTICE", MesCheck,
                                false, false, false, false, false, false, true);
                }
            }
            if (!downFile)
            {
                ErrorMessage = "ダウンロードに失敗しました。（" + downFileName + "）";
            }
            return downFile;
        }
        /// <summary>
        /// PC設定ファイルのダウンロード
        /// </summary>
        /// <param name="LocalPath"></param>
        /// <returns></returns>
        public bool FtpDownloadPcSet(string LocalPath)
        {
            // The channel list is empty because the PcSet path never reads it. The sixth flag,
            // PcSet, is the only one set.
            List<ARS_900PC.Base.ExportMsg> MesCheck = new List<ARS_900PC.Base.ExportMsg>();
            SubCode = CMessageDlg.MsgSubCode.SET_FILE;
            Function.CreateDir(LocalPath, @"set\SETTING");
            if (!SetDownload(LocalPath, @"set\SETTING", MesCheck,
                        false, false, false, false,false, true, false))
            {
                ErrorMessage = "ダウンロードに失敗しました。（初期名称）";
                return false;
            }
            return true;
        }
        /// <summary>
        /// メッセージ設定ファイルのダウンロード
        /// </summary>
        /// <param name="LocalPath"></param>
        /// <returns></returns>
        public bool FtpDownloadMesSet(string LocalPath)
        {
            List<ARS_900PC.Base.ExportMsg> MesCheck = new List<ARS_900PC.Base.ExportMsg>();
            SubCode = CMessageDlg.MsgSubCode.CNT_FILE;
            Function.CreateDir(LocalPath, @"set\MESSAGE");
            // The fifth flag is MesSetOnly. Only ars900msg.bin is fetched, and .DAT entries in
            // set\MESSAGE are skipped.
            if (!SetDownload(LocalPath, @"set\MESSAGE", MesCheck,
                        false, false, false, false, true, false, false))
            {
                ErrorMessage = "ダウンロードに失敗しました。（メッセージ設定）";
                return false;
            }
            return true;
        }
        #endregion
        #region ファイルリスト取得
        public bool FtpGetList(string FileName, ref string List)
        {
            // Fills List with the raw name listing of the remote path FileName and disconnects
            // after a success.
            bool bRet = true;
            Uri ftpUri = new Uri(String.Format(BASE_URL, IpAdr));
            // FileName is appended after "/" as given, while CheckDir below splits the same value
            // on backslashes.
            Uri uri = new Uri(ftpUri.OriginalString + @"/" + FileName);
            NetworkCredential netCred = new NetworkCredential(AccountName, Password);

            try
            {
                // The result of CheckDir is discarded, so the listing is attempted even when the
                // check failed. A failed check can still leave ErrorCode or ErrorMessage set while
                // this method returns true.
                CheckDir(FileName, netCred);
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(uri);
                reqFTP.KeepAlive = false;                   // 接続を継続するか
                reqFTP.UseBinary = true;                    // データ転送タイプ
                reqFTP.UsePassive = true;                   // Passive or Active
                reqFTP.Timeout = DEFAULT_TIMEOUT;           // タイムアウト
                reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;    // 対象の取得
                reqFTP.Credentials = netCred;               // FTPパスワード
                using (WebResponse response = reqFTP.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        // List receives the listing text with its CRLF separators unchanged. On
                        // failure it keeps the caller's value.
                        List = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "リスト取得に失敗しました。" + ex.Message);
                ErrorCode = CODE_GET_LIST_FAILED;
                ErrorMessage = "リスト取得に失敗しました。";
                bRet = false;
            }
            finally
            {
                if (bRet)
                {
                    Disconnect();
                }
            }
            return bRet;
        }
        /// <summary>
        /// ログのダウンロード
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public bool FtpLogDownload(string FileName)
        {
            // The local FileName\tklog\log folder is created if absent. LogDownload is then called
            // with the remote path "tklog\log".
            if (!FileSystem.DirectoryExists(String.Format(@"{0}\{1}\{2}", FileName, @"tklog", "log")))
            {
                FileSystem.CreateDirectory(String.Format(@"{0}\{1}\{2}", FileName, @"tklog", "log"));
            }
            if (!LogDownload(FileName, String.Format(@"{0}\{1}", @"tklog", "log")))
            {
                ErrorMessage = "ダウンロードに失敗しました。（ログ）";
                return false;
            }
            return true;
        }
        /// <summary>
        /// 集計通知設定情報をFTP経由取得
        /// </summary>
        /// <param name="LocalPath"></param>
        /// <param name="MesCheck"></param>
        /// <returns></returns>
        public bool FtpAggSetDownload(string LocalPath,
            List<ARS_900PC.Base.ExportMsg> MesCheck)
        {
            string downFileName = String.Empty;
            downFileName = "集計データ通知設定情報";
            // SubCode AGG_FILE is set before the call, so it identifies the aggregate group if the
            // download fails.
            SubCode = CMessageDlg.MsgSubCode.AGG_FILE;
            Function.CreateDir(LocalPath, @"set\NOTICE");
            bool downFile = AggSetDownload(LocalPath, @"set\NOTICE", MesCheck);
            if (!downFile)
            {
                ErrorMessage = "ダウンロードに失敗しました。（" + downFileName + "）";
            }
            return downFile;
        }
        /// <summary>
        /// 通知履歴をFTP経由取得
        /// </summary>
        /// <param name="LocalPath"></param>
        /// <param name="MesCheck"></param>
        /// <param name="historyDirList"></param>
        /// <returns></returns>
        public bool FtpNotiHistDownload(string LocalPath,
            List<ARS_900PC.Base.ExportMsg> MesCheck, ref List<string> historyDirList)
        {
            string downFileName = String.Empty;
            downFileName = "通知履歴";

            //ダウンロード先のフォルダはいったん削除する
            Function.DeleteDir(String.Format(@"{0}\{1}", LocalPath, "lst"));
            // After the old local lst folder is removed, it is recreated empty, so history folders
            // from a previous run do not mix with the new download.
            Function.CreateDir(LocalPath, @"lst");
            // historyDirList passes straight through. It is null when the check fails, when the
            // listing is empty or when no timestamp folder matched.
            bool downFile = NotiHistDownload(LocalPath, @"lst", MesCheck, ref historyDirList);
            if (!downFile)
            {
                ErrorMessage = "ダウンロードに失敗しました。（" + downFileName + "）";
            }
            return downFile;
        }

        /// <summary>
        /// 集計ファイルのダウンロード
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public bool FtpSyuDownload(string FileName)
        {
            // The local FileName\SYUKEI folder is created if absent before SyuDownload writes into
            // it.
            if (!FileSystem.DirectoryExists(String.Format(@"{0}\{1}", FileName, "SYUKEI")))
            {
                FileSystem.CreateDirectory(String.Format(@"{0}\{1}", FileName, "SYUKEI"));
            }
            if (!SyuDownload(FileName, "SYUKEI"))
            {
                ErrorMessage = "ダウンロードに失敗しました。（集計）";
                return false;
            }
            return true;
        }

        public bool GetMsgList(ref string list)
        {
            bool bRet = true;
            Uri ftpUri = new Uri(String.Format(BASE_URL, IpAdr));
            NetworkCredential ftpNetCred = new NetworkCredential(AccountName, Password);
            try
            {
                bRet = GetList(ftpUri, ftpNetCred, @"MESSAGE", ref list);
            }
            catch (Exception ex)
            {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "音声リスト取得に失敗しました。" + ex.Message);
                ErrorMessage = "ダウンロードに失敗しました。（メッセージリスト）" + ex.Message;
                bRet = false;
            }
            return bRet;
        }
        #endregion
        #region 実動処理
        #region ディレクトリ操作
        /// <summary>
        /// ディレクトリのチェック
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="netCred"></param>
        /// <returns></returns>
        private bool CheckDir(string dirName, NetworkCredential netCred)
        {
            // Walks dirName one backslash-separated segment at a time, checking that each listing
            // of the parent contains the expected entry. For "set\SETTING" it lists the root and
            // expects "set", lists set and expects "set/SETTING", then lists set/SETTING and
            // stops: three requests in total.
            bool bRet = true;
            Uri ftpUri = new Uri(String.Format(BASE_URL, IpAdr));
            string[] aDirTree = dirName.Split(new char[] { '\\' });
            Uri curDirUri = new Uri(String.Format(BASE_WORK_URL, ftpUri.OriginalString));
            string chkPath = String.Empty;

            try
            {
                // The loop runs one more time than there are segments. The extra pass only lists
                // the innermost directory, so a path that exists but cannot be listed still fails
                // through the catch.
                for (int i = 0; i < (aDirTree.Length + 1); i++)
                {
                    FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(curDirUri);
                    {
                        reqFTP.KeepAlive = KeepAlive;                   // 接続を継続するか
                        reqFTP.UseBinary = true;                        // データ転送タイプ
                        reqFTP.UsePassive = Passive;                    // Passive or Active
                        reqFTP.Timeout = CommandTimeout;                // タイムアウト
                        reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;     // 対象の取得
                        reqFTP.Credentials = netCred;                   // FTPパスワード
                    }
                    List<string> dirList;
                    using (WebResponse response = reqFTP.GetResponse())
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            // Splits on "\r\n", the line end of the FTP listing, as the download
                            // code does.
                            dirList = reader.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
                        }
                    }
                    // On that final pass the method stops after the listing, with no segment left
                    // to compare.
                    if (!(i < aDirTree.Length))
                    {
                        break;
                    }
                    curDirUri = new Uri(String.Format(WORK_URL, curDirUri.OriginalString, aDirTree[i]));
                    // chkPath joins only the previous segment and the current one. For "a\b\c",
                    // the third comparison looks for "b/c", not "a/b/c". The comparison with
                    // listing entries is exact and case-sensitive.
                    chkPath = (i == 0) ? aDirTree[i] : String.Format(WORK_URL, aDirTree[i - 1], aDirTree[i]);
                    // A missing segment returns false without setting ErrorCode or ErrorMessage,
                    // so a caller's error text may still show an earlier failure.
                    if (!dirList.Any(x => x == chkPath))
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a listing the server refuses, are logged and reported as
                // CODE_DIRECTORY_CHECK_FAILED.
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "ディレクトリチェックに失敗しました。" + ex.Message);
                ErrorCode = CODE_DIRECTORY_CHECK_FAILED;
                ErrorMessage = "ディレクトリチェックに失敗しました。" + ex.Message;
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// ディレクトリ作成
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="netCred"></param>
        /// <returns></returns>
        private bool MakeDir(string dirName, NetworkCredential netCred)
        {
            // Walks dirName the same way as CheckDir, but sends MKD for each segment missing from
            // its parent's listing. It makes no final listing pass, so it issues one listing per
            // segment.
            bool bRet = true;
            Uri ftpUri = new Uri(String.Format(BASE_URL, IpAdr));
            string[] aDirTree = dirName.Split(new char[] { '\\' });
            Uri curDirUri = new Uri(String.Format(BASE_WORK_URL, ftpUri.OriginalString));
            string chkPath = String.Empty;

            try
            {
                for (int i = 0; i < aDirTree.Length; i++)
                {
                    FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(curDirUri);
                    reqFTP.KeepAlive = KeepAlive;                   // 接続を継続するか
                    reqFTP.UseBinary = true;                        // データ転送タイプ
                    reqFTP.UsePassive = Passive;                    // Passive or Active
                    reqFTP.Timeout = CommandTimeout;                // タイムアウト
                    reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;     // 対象の取得
                    reqFTP.Credentials = netCred;                   // FTPパスワード
                    List<string> dirList;
                    using (WebResponse response = reqFTP.GetResponse())
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            dirList = reader.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
                        }
                    }
                    // curDirUri already includes the current segment before the comparison, so the
                    // MKD request below targets exactly the missing directory.
                    curDirUri = new Uri(String.Format(WORK_URL, curDirUri.OriginalString, aDirTree[i]));
                    chkPath = (i == 0) ? aDirTree[i] : String.Format(WORK_URL, aDirTree[i - 1], aDirTree[i]);
                    if (!dirList.Any(x => x == chkPath))
                    {
                        FtpWebRequest reqFTPMake = (FtpWebRequest)WebRequest.Create(curDirUri);
                        reqFTPMake.UseBinary = true;                        // データ転送タイプ
                        reqFTPMake.UsePassive = Passive;                    // Passive or Active
                        reqFTPMake.Timeout = CommandTimeout;                // タイムアウト
                        reqFTPMake.Method = WebRequestMethods.Ftp.MakeDirectory;
                        reqFTPMake.Credentials = netCred;                   // FTPパスワード
                        using (FtpWebResponse ftpWebRes = (FtpWebResponse)reqFTPMake.GetResponse())
                        {
                            // The reply status is written only to the console. Any reply that does
                            // not throw is taken as success and the walk continues into the new
                            // directory.
                            Console.WriteLine("{0} ({1})", ftpWebRes.StatusCode, curDirUri);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed listing or MKD ends the walk. Directories created before it stay on the
                // server.
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "ディレクトリ作成に失敗しました。" + ex.Message);
                ErrorCode = CODE_CREATE_DIRECTORY_FAILED;
                ErrorMessage = "ディレクトリ作成に失敗しました。" + ex.Message;
                bRet = false;
            }
            return bRet;
        }
        #endregion

        #region ファイル操作
        #region アップロード
        /// <summary>
        /// FTPアップロード（指定したファイルを転送する）
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="uri"></param>
        /// <param name="netCred"></param>
        /// <returns></returns>
        private bool FtpUploadFile(string fileName, Uri uri, NetworkCredential netCred)
        {
            // Sends a local file to uri in FtpBuffSize chunks through the request stream, then
            // reads the final reply to decide success.
            bool bRet = true;
            try
            {
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(uri);
                reqFTP.KeepAlive = KeepAlive;                   // 接続を継続するか
                reqFTP.UseBinary = true;                        // データ転送タイプ
                reqFTP.UsePassive = Passive;                    // Passive or Active
                reqFTP.Timeout = CommandTimeout;                // タイムアウト
                reqFTP.Credentials = netCred;                   // FTPパスワード
                reqFTP.Method = WebRequestMethods.Ftp.UploadFile;   // Commandを送信
                using (Stream ftpRequestStm = reqFTP.GetRequestStream())
                {
                    using (FileStream inFileStm = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        ManualResetEvent pause = new ManualResetEvent(false);
                        byte[] buff = new byte[0];
                        // With FtpBuffSize 0 the buffer is the whole file, so a 5000-byte file
                        // goes in one read. An empty file gets a zero-length buffer, Read returns
                        // 0 at once, and an empty file is uploaded.
                        if (FtpBuffSize == 0)
                        {
                            buff = new byte[inFileStm.Length];
                        }
                        else
                        {
                            buff = new byte[FtpBuffSize];
                        }
                        while (true)
                        {
                            int readSize = inFileStm.Read(buff, 0, buff.Length);
                            if (readSize == 0)
                            {
                                break;
                            }
                            ftpRequestStm.Write(buff, 0, readSize);
                            // Waits FtpSleepTime milliseconds between chunks, as in Download.
                            pause.WaitOne(FtpSleepTime);
                        }
                    }
                }
                // The final status is only available after the request stream has been disposed.
                // Only ClosingData, CommandOK and FileActionOK count as success.
                using (FtpWebResponse ftpWebRes = (FtpWebResponse)reqFTP.GetResponse())
                {
                    if (ftpWebRes.StatusCode == FtpStatusCode.ClosingData ||
                        ftpWebRes.StatusCode == FtpStatusCode.CommandOK ||
                        ftpWebRes.StatusCode == FtpStatusCode.FileActionOK)
                    {
                        bRet = true;
                    }
                    else
                    {
                        ErrorCode = CODE_UPLOAD_FAILED;
                        ErrorMessage = ftpWebRes.ExitMessage;
                        bRet = false;
                    }
                }
            }
            catch (WebException wex)
            {
                // The server's reply text goes to the log and to ErrorMessage, as in Download.
                FtpWebResponse response = (FtpWebResponse)wex.Response;
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "アップロードに失敗しました。" + response.StatusDescription);
                ErrorCode = CODE_UPLOAD_FAILED;
                ErrorMessage = "アップロードに失敗しました。" + response.StatusDescription;
                bRet = false;
            }
            catch (Exception ex)
            {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "アップロードに失敗しました。" + ex.Message);
                ErrorCode = CODE_UPLOAD_FAILED;
                ErrorMessage = "アップロードに失敗しました。" + ex.Message;
                bRet = false;
            }
            return bRet;
        }
        #endregion
        #region 共通（アップロード・ダウンロード）
        /// <summary>
        /// ファイルアップロード
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dirName"></param>
        /// <param name="makeDir"></param>
        /// <returns></returns>
        private bool Upload(string fileName, string dirName, bool makeDir)
        {
            // Runs the upload steps in order: MakeDir when makeDir is true, then Delete of any
            // same-named remote file, then FtpUploadFile. Each step runs only if the one before it
            // succeeded.
            bool bRet = true;
            Uri ftpUri = new Uri(String.Format(BASE_URL, IpAdr));
            NetworkCredential netCred = new NetworkCredential(AccountName, Password);
            try
            {
                if (makeDir)
                {
                    bRet = MakeDir(dirName, netCred);
                }
                if (bRet)
                {
                    Uri uri = (string.IsNullOrWhiteSpace(dirName)) ? new Uri(ftpUri.OriginalString + @"/" + Path.GetFileName(fileName)) : new Uri(ftpUri.OriginalString + @"/" + dirName + @"/" + Path.GetFileName(fileName));
                    Uri dirUri = (string.IsNullOrWhiteSpace(dirName)) ? new Uri(ftpUri.OriginalString ?? "") : new Uri(ftpUri.OriginalString + @"/" + dirName);
                    // Any same-named remote file is removed first, so the upload always writes a
                    // fresh file.
                    bRet = Delete(dirUri, uri, netCred, Path.GetFileName(fileName));
                    if (bRet)
                    {
                        bRet = FtpUploadFile(fileName, uri, netCred);
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "アップロードに失敗しました。" + ex.Message);
                ErrorCode = CODE_UPLOAD_FAILED;
                ErrorMessage = "アップロードに失敗しました。" + ex.Message;
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// ファイルの削除
        /// </summary>
        /// <param name="dirUri"></param>
        /// <param name="uri"></param>
        /// <param name="netCred"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool Delete(Uri dirUri, Uri uri, NetworkCredential netCred, string fileName)
        {
            // Deletes fileName at uri when the listing of dirUri contains it, and returns true
            // when it is not listed.
            bool bRet = true;
            try
            {
                string list = String.Empty;
                // GetList with an empty path lists dirUri plus a trailing "/".
                bRet = GetList(dirUri, netCred, String.Empty, ref list);
                // The test is a substring search, so a listed name that contains fileName also
                // leads to a delete request on uri. If GetList failed, list stays empty and bRet
                // is set back to true, while the ErrorCode from GetList remains.
                if (list.IndexOf(fileName) < 0)
                {
                    bRet = true;
                }
                else
                {
                    FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(uri);
                    reqFTP.KeepAlive = KeepAlive;                   // 接続を継続するか
                    reqFTP.UseBinary = true;                        // データ転送タイプ
                    reqFTP.UsePassive = Passive;                    // Passive or Active
                    reqFTP.Timeout = CommandTimeout;                // タイムアウト
                    reqFTP.Method = WebRequestMethods.Ftp.DeleteFile;
                    reqFTP.Credentials = netCred;                   // FTPパスワード
                    using (FtpWebResponse ftpWebRes = (FtpWebResponse)reqFTP.GetResponse())
                    {
                        // The delete counts as done only for ClosingData, CommandOK or
                        // FileActionOK. Any other reply fails Upload before the file is sent.
                        if (ftpWebRes.StatusCode == FtpStatusCode.ClosingData ||
                                ftpWebRes.StatusCode == FtpStatusCode.CommandOK ||
                                ftpWebRes.StatusCode == FtpStatusCode.FileActionOK)
                        {
                            bRet = true;
                        }
                        else
                        {
                            ErrorCode = CODE_FILE_DELETE_FAILED;
                            ErrorMessage = ftpWebRes.ExitMessage;
                            bRet = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "ファイル削除に失敗しました。" + ex.Message);
                ErrorCode = CODE_FILE_DELETE_FAILED;
                ErrorMessage = "ファイル削除に失敗しました。" + ex.Message;
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// ファイルリストの取得
        /// </summary>
        /// <param name="baseUri"></param>
        /// <param name="netCred"></param>
        /// <param name="path"></param>
        /// <param name="list"></param>
        /// <param name="getDetailsFlg"></param>
        /// <returns></returns>
        private bool GetList(Uri baseUri, NetworkCredential netCred, string path, ref string list, bool getDetailsFlg = false)
        {
            // Lists baseUri/path, giving bare names by default or detailed lines when
            // getDetailsFlg is true. list receives the whole reply as one string.
            bool bRet = true;
            // The URI is built outside the try block, so a malformed address throws to the caller
            // instead of returning false.
            Uri uri = new Uri(String.Format(WORK_URL, baseUri.OriginalString, path));
            try
            {
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(uri);
                reqFTP.KeepAlive = KeepAlive;                   // 接続を継続するか
                reqFTP.UseBinary = true;                        // データ転送タイプ
                reqFTP.UsePassive = Passive;                    // Passive or Active
                reqFTP.Timeout = CommandTimeout;                // タイムアウト
                if (getDetailsFlg == false)
                {
                    reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;     // 対象の取得 ファイル名のみ
                }
                else
                {
                    reqFTP.Method = WebRequestMethods.Ftp.ListDirectoryDetails; // 対象の取得 詳細情報付き
                }
                reqFTP.Credentials = netCred;               // FTPパスワード
                using (WebResponse response = reqFTP.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        // list is assigned only on success. After a failure it keeps whatever the
                        // caller passed in.
                        list = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "リスト取得に失敗しました。" + ex.Message);
                ErrorCode = CODE_GET_LIST_FAILED;
                ErrorMessage = "リスト取得に失敗しました。" + ex.Message;
                bRet = false;
            }
            return bRet;
        }
        #endregion
        #endregion
        #endregion
        #region 切断
        /// <summary>
        /// 切断
        /// </summary>
        /// <returns></returns>
        public bool Disconnect()
        {
            // Sends PWD on a request with KeepAlive false. A request with keep-alive off closes
            // its control connection when it completes, so this ends the session. Success means
            // one of the three accepted status codes.
            bool bRet = false;
            Uri ftpUri = new Uri(String.Format(BASE_URL, IpAdr));
            NetworkCredential netCred = new NetworkCredential(AccountName, Password);
            try
            {
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(ftpUri);
                reqFTP.KeepAlive = false;
                reqFTP.UseBinary = true;
                reqFTP.UsePassive = Passive;
                reqFTP.Timeout = CommandTimeout;
                reqFTP.Credentials = netCred;
                reqFTP.Method = WebRequestMethods.Ftp.PrintWorkingDirectory;  // Commandを送信
                FtpStatusCode code = FtpStatusCode.CommandOK;
                string exitMsg = String.Empty;
                using (FtpWebResponse ftpWebRes = (FtpWebResponse)reqFTP.GetResponse())
                {
                    code = ftpWebRes.StatusCode;
                    exitMsg = ftpWebRes.ExitMessage;
                }
                // Any other status is reported as CODE_DISCONNECT_FAILED with the server's exit
                // message.
                if (code == FtpStatusCode.ClosingData ||
                        code == FtpStatusCode.CommandOK ||
                        code == FtpStatusCode.FileActionOK)
                {
                    bRet = true;
                }
                else
                {
                    ErrorCode = CODE_DISCONNECT_FAILED;
                    ErrorMessage = exitMsg;
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported under the same code. Callers that invoke
                // Disconnect from a finally block ignore the returned value.
                CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + "切断に失敗しました。" + ex.Message);
                ErrorCode = CODE_DISCONNECT_FAILED;
                ErrorMessage = "切断に失敗しました。" + ex.Message;
                bRet = false;
            }
            return bRet;
        }
        #endregion
        #region Dispose 
        /// <summary>
        /// Disposeの呼び出し
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call with disposing true logs and sets disposedValue. A call with
            // disposing false does nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    CLogFile.Info(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():");
                    disposedValue = true;
                }
            }
        }
        /// <summary>
        /// Dispose 
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) runs first, then Disconnect. A second Dispose skips the log but still
            // sends the disconnect request.
            Dispose(true);
            Disconnect();
        }
        #endregion
    }
}
