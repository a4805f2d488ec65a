/*
 * Turns log calls into comma-separated Shift_JIS text lines appended to a log file. The Info,
 * Warning, Error and Dev shortcuts and the public WriteTextLog overloads drop messages above the
 * configured LocalData.DebugLevel. The rest go into an StEventLog for the private WriteTextLog,
 * which calls the instance WriteLog up to three times and tries to record a debug line after each
 * failure. WriteLog holds a named system mutex while it creates the parent folder, rotates the
 * file into up to ten numbered generations once it reaches 1 MiB, and appends the line. The second
 * WriteLog overload does the same for raw text sent to a caller-chosen path, keeping that path's
 * extension on rotated copies.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ARS_900PC.Base;

namespace Common.Base
{
    /// <summary>
    /// ログに書き込むときの折りたたみデータ生成処理
    /// Programに依存しているのでここだけ首都圏主導
    /// </summary>
    /// <remarks>
    /// ログのネーミングルールを見て下さい
    /// </remarks>
    public class CLogFile
    {
        #region 定数定義

        /// <summary> ログファイルのサイズ制限(MAX1M…現行よりちょっと大きくなっている。。。) </summary>
        private const int MAX_FILESIZE              = 1024 * 1024;
        /// <summary> リングバッファ数(10個) </summary>
        private const int MAX_CYCLICNUMBER          = 10;
        /// <summary> ログ書込みセマフォ解除待ち時間 </summary>
        private const int MAX_WAITTIME_LOG          = 2000;            // msec
        /// <summary> ログ書込みセマフォチケット名 </summary>
        private const string NUMBERDED_TICKET_NAME_LOG       = "WriteFileLog";
        #endregion 定数定義

        #region publicな関数
        /// <summary>
        /// イベントログ作成
        /// ※事象発生箇所たる時々で、呼ばれます
        /// </summary>
        /// <param name="type">ログのタイプ</param>
        /// <param name="code">コード</param>
        /// <param name="subCode">サブコード</param>
        /// <param name="msg">ログに記載するメッセージ</param>
        /// <param name="detailMes">ログに記載する詳細メッセージ</param>
        public static void WriteTextLog(LogType type, int code, LogLevel lvl, string msg, int subCode = 0, string detailMes = "")
        {
            // The success flag is taken only to satisfy the out parameter and is then discarded,
            // so callers of this overload cannot tell whether the line reached the file.
            bool logWriteSuccess;
            WriteTextLog(type, code, lvl, msg, out logWriteSuccess, subCode, detailMes);
        }

        /// <summary>
        /// イベントログ作成
        /// </summary>
        /// <param name="type">ログのタイプ</param>
        /// <param name="code">コード</param>
        /// <param name="subCode">サブコード</param>
        /// <param name="msg">ログに記載するメッセージ</param>
        /// <param name="logWriteSuccess">ログの書き込みの成否</param>
        /// <param name="detailMes">ログに記載する詳細メッセージ</param>
        public static void WriteTextLog(LogType type, int code, LogLevel lvl, string msg, out bool logWriteSuccess, int subCode = 0, string detailMes = "")
        {
            // When DebugLevel is LEVEL0, LEVEL1 or LEVEL2, a message whose level compares greater
            // than that setting returns at once and still reports success; any other DebugLevel
            // lets every message through. For example, with DebugLevel LEVEL1 a LEVEL1 call is
            // written and a call at a level greater than LEVEL1 is not.
            if (LocalData.DebugLevel == LogLevel.LEVEL0 && lvl > LogLevel.LEVEL0)  { logWriteSuccess = true; return; }
            if (LocalData.DebugLevel == LogLevel.LEVEL1 && lvl > LogLevel.LEVEL1)  { logWriteSuccess = true; return; }
            if (LocalData.DebugLevel == LogLevel.LEVEL2 && lvl > LogLevel.LEVEL2)  { logWriteSuccess = true; return; }

            // The timestamp is taken once here, so every retry below writes the same time;
            // UserName, Source and HostName are not set here and are left to StEventLog itself.
            StEventLog eventLog = new StEventLog()
            {
                LogDateTime = DateTime.Now,
                Type = (short)type,
                Code = code,
                SubCode = subCode,
                Message = msg,
                Notes = detailMes
            };
            WriteTextLog(eventLog, out logWriteSuccess);
        }

        /// <summary>
        /// イベントログ作成
        /// </summary>
        /// <param name="eventLog">ログ</param>
        /// <param name="logWriteSuccess">ログの書き込みの成否</param>
        /// <remarks>
        /// 事象処理の終わりで呼ばれる
        /// </remarks>
        private static void WriteTextLog(StEventLog eventLog, out bool logWriteSuccess)
        {
            // One instance serves all three attempts; exclusion between threads and processes
            // comes from the named mutex inside WriteLog.
            CLogFile clog = new CLogFile();

            // Each failed WriteLog is followed by Application.DoEvents, which pumps pending window
            // messages, and by an attempt to write a debug line through WriteDebugTextLog. If that
            // debug write throws, its catch calls WriteDebugTextLog with doNotLog true, which
            // returns without writing and so cannot throw.
            try
            {
                /// ログ書き込み
                clog.WriteLog(eventLog);
            }
            catch
            {
                /// Vistaだとこける事があった
                Application.DoEvents();

                try {
                    WriteDebugTextLog(eventLog, "Program->WriteTextLog(): ファイル書込みエラー 1 （{0}）", false);
                }
                catch {
                    /// デバッグ用テキスト出力さえ出来ない
                    WriteDebugTextLog(eventLog, string.Empty, true);
                }

                try
                {
                    clog.WriteLog(eventLog);
                }
                catch
                {
                    /// Vistaだとこける事があった
                    Application.DoEvents();

                    try
                    {
                        WriteDebugTextLog(eventLog, "Program->WriteTextLog(): ファイル書込みエラー 2 （{0}）", false);
                    }
                    catch
                    {
                        /// デバッグ用テキスト出力さえ出来ない
                        WriteDebugTextLog(eventLog, string.Empty, true);
                    }

                    //まずは再度書き込み
                    try
                    {
                        // Third and last attempt; its exception message is put into the debug line
                        // below.
                        clog.WriteLog(eventLog);
                    }
                    catch (Exception ex)
                    {
                        //まだだめ
                        Application.DoEvents();

                        try
                        {
                            // Failure is reported only if this debug write also throws; if the
                            // third attempt fails but this line is written, logWriteSuccess still
                            // ends true.
                            WriteDebugTextLog(eventLog, string.Format("Program->WriteTextLog(): ファイル書込みエラー 3 （{0}）", ex.Message), false);
                        }
                        catch
                        {
                            /// デバッグ用テキスト出力さえ出来ない、
                            /// これ以上は手がない。。。
                            WriteDebugTextLog(eventLog, string.Empty, true);
                            logWriteSuccess = false;

                            return;
                        }
                    }
                }
            }

            // Reached when any of the three attempts succeeds, when the third fails but its debug
            // line is written, and when WriteLog times out on the mutex, since that timeout does
            // not throw.
            logWriteSuccess = true;
        }

        /// <summary>
        /// Writes a diagnostic line about a failed write using the passed StEventLog. With doNotLog
        /// true it does nothing, which makes the last-resort calls in the catch blocks above
        /// harmless; any WriteLog exception is rethrown to the caller.
        /// </summary>
        private static void WriteDebugTextLog(StEventLog eventLog, string debugLog, bool doNotLog = false)
        {
            //ログ出力さえ回避する必要がある緊急時
            if (doNotLog == true)
            {
                return;
            }

            CLogFile clog = new CLogFile();

            // Zeroes the code and type and replaces message and notes, so the written line carries
            // the debug text instead of the original message; the timestamp and the remaining
            // fields stay as passed in.
            eventLog.Code = 0;
            eventLog.Type = 0;
            eventLog.Message = debugLog;
            eventLog.Notes = string.Empty;

            try
            {
                /// デバッグ用ログがとにかく残らねば困る
                /// ファイル書込みエラーログ出力を。。。
                clog.WriteLog(eventLog);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region ログ短縮用メソッド
        /// <summary>
        /// Each shortcut fixes a LogType, a code and a level, with subCode 0 and no detail text.
        /// Info writes code 256, which appears in the file as 0x00000100, at LEVEL0.
        /// </summary>
        public static void Info(string msg)
        {
            WriteTextLog(LogType.INFO, 256, LogLevel.LEVEL0, msg, 0, "");
        }
        /// <summary>
        /// Code 512 appears as 0x00000200, at LEVEL1.
        /// </summary>
        public static void Warning(string msg)
        {
            WriteTextLog(LogType.WARNING, 512, LogLevel.LEVEL1, msg, 0, "");
        }
        /// <summary>
        /// 処理だけが止まるErrorにしておくことで処理を続行させる処理を組み込みやすくする
        /// </summary>
        /// <param name="msg">ログに記載するメッセージ</param>
        public static void Error(string msg)
        {
            // Writes LogType.CAUTION, not LogType.ERROR, so the line gets the CAUTION label; code
            // 768 appears as 0x00000300, at LEVEL2.
            WriteTextLog(LogType.CAUTION, 768, LogLevel.LEVEL2, msg, 0, "");
        }
        //開発用、テスト用にログ印字
        public static void Dev(string msg)
        {
            // Code 2304 appears as 0x00000900, at LEVEL3, and passes through the same level filter
            // as the others.
            WriteTextLog(LogType.DEBUG, 2304, LogLevel.LEVEL3, msg, 0, "");
        }

        #endregion

        #region 具体的な書込処理

        /// <summary>
        /// ログファイル書込
        /// 同一処理かつ同一タイミングで呼ぶと重複してログ処理が走る。
        ///     第三者品質でCheck!
        /// </summary>
        /// <param name="eventLog">ログ情報</param>
        public void WriteLog(StEventLog eventLog)
        {
            // The name is a fixed string, so every thread and process that opens it waits on the
            // same system object, and both WriteLog overloads exclude each other. Passing false
            // means creating the mutex does not take ownership.
            using (System.Threading.Mutex oMutex = new System.Threading.Mutex(false, NUMBERDED_TICKET_NAME_LOG))
            {
                bool bAcquired = false;
                try
                {
                    // Waits at most 2000 ms; on timeout nothing is written and no exception is
                    // raised.
                    bAcquired = oMutex.WaitOne(MAX_WAITTIME_LOG, false);
                    if (bAcquired)
                    {
                        lock (this)
                        {
                            // Folder and name are read from LocalData on every call, so changing
                            // them sends the next line to the new path.
                            string sPath = string.Format(
                                "{0}\\{1}",
                                LocalData.PcLogPath,
                                LocalData.LogName);

                            // 初期処理、先にのみログートを作る
                            MakeParentDirectory(sPath);
                            // Rotation runs before the append, so once the file has reached 1 MiB
                            // it is renamed away and this line starts a new file; because the size
                            // is checked before writing, a file can grow a little past 1 MiB.
                            FileCyclic(sPath);
                            // AppendAllText creates the file if it is missing and closes it after
                            // the call.
                            System.IO.File.AppendAllText(
                                sPath, MakeLogLine(eventLog), System.Text.Encoding.GetEncoding("Shift_JIS"));

                            /* 先にファイル作っておくことで、あとはひたすら書くだけ
                             * こうしないと、先発と後発のUERが作るログにログートが作られる可能性があった
                             */
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // ReleaseMutex may only be called by the owning thread, so it runs only after
                    // a successful WaitOne; doing it in finally means an exception in rotation or
                    // writing does not leave the mutex held.
                    if (bAcquired)
                    {
                        oMutex.ReleaseMutex();
                    }
                    oMutex.Close();
                }
            }
        }


        /// <summary>
        /// ロールパックを行わない形式でファイル書込
        /// 同一処理かつ同一タイミングで呼ぶと重複してログ処理が走る。
        ///     第三者品質でCheck!
        ///     Check!
        /// </summary>
        /// <param name="logDat">ログ情報</param>
        /// <param name="logFile">ログファイルのパス</param>
        public void WriteLog(string logDat, string logFile)
        {
            // Blank or whitespace-only text or path returns without writing and without an error.
            if (string.IsNullOrWhiteSpace(logDat) || string.IsNullOrWhiteSpace(logFile))
            {
                return;
            }

            // アクセス不可パスであればログ出力しない
            if(ProgramBase.IsFolderAccessPermissionCheck(logFile) == false)
            {
                // Also returns without writing, and without logging the skip, when
                // ProgramBase.IsFolderAccessPermissionCheck reports false for the path.
                return;
            }

            // セマフォ確保（並行処理には必須との事）
            using (System.Threading.Mutex oMutex = new System.Threading.Mutex(false, NUMBERDED_TICKET_NAME_LOG))
            {
                bool bAcquired = false;
                try
                {
                    // 呼び出し順守
                    bAcquired = oMutex.WaitOne(MAX_WAITTIME_LOG, false);
                    // Same 2000 ms wait as the other overload; on timeout the text is dropped
                    // without an exception.
                    if (bAcquired)
                    {
                        lock (this)
                        {
                            string sPath = logFile;

                            // 確率的に俺を信用した上で
                            MakeParentDirectory(sPath);
                            // 今までのログに分割保存
                            FileCyclicExt(sPath);

                            // logDat is written exactly as given, with no line ending, timestamp
                            // or fields added, so callers supply their own.
                            System.IO.File.AppendAllText(
                                sPath, logDat, System.Text.Encoding.GetEncoding("Shift_JIS"));
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if (bAcquired)
                    {
                        oMutex.ReleaseMutex();
                    }
                    oMutex.Close();
                }
            }
        }


        /// <summary>
        /// ログファイルに記載する１行を作る
        /// </summary>
        /// <param name="eventLog">記載内容</param>
        /// <returns>生成したログ行</returns>
        private string MakeLogLine(StEventLog eventLog)
        {
            // Builds one record of nine comma-separated fields ending in CRLF: type label, user
            // name, timestamp to the millisecond in 24-hour form, code, sub code, source, message,
            // notes and host name.
            StringBuilder sb = new StringBuilder(256);

            sb.AppendFormat("{0},", LogTypeConv(eventLog.Type));
            sb.AppendFormat("{0},", eventLog.UserName);
            sb.AppendFormat("{0:yyyy/MM/dd HH:mm:ss.fff},", eventLog.LogDateTime);
            // Codes are written as 0x plus eight uppercase hex digits, so Code 768 becomes
            // 0x00000300.
            sb.AppendFormat("0x{0:X8},", eventLog.Code);
            sb.AppendFormat("0x{0:X8},", eventLog.SubCode);
            sb.AppendFormat("{0},", eventLog.Source);
            sb.AppendFormat("{0},", eventLog.Message);
            sb.AppendFormat("{0},", eventLog.Notes);
            sb.AppendFormat("{0}\r\n", eventLog.HostName);

            return sb.ToString();
        }

        /// <summary>
        /// Compares the stored short against each listed LogType cast to short; any value outside
        /// those five, such as the 0 set by WriteDebugTextLog when no listed type has that value,
        /// gets the default label.
        /// </summary>
        private string LogTypeConv(short logType)
        {
            switch (logType)
            {
                case (short)LogType.INFO:
                    return "情報";

                case (short)LogType.WARNING:
                    return "復旧";

                case (short)LogType.CAUTION:
                    return "注意";

                case (short)LogType.ERROR:
                    return "警告";

                case (short)LogType.DEBUG:
                    return "調査";

                default:
                    return "不明";

            }
        }
        #endregion

        #region 書込みサブ処理

        /// <summary>
        /// 指定したファイルの循環処理を判定し、ローテート処理を行う
        /// ファイルサイズを見て、現行のファイルサイズではない 場合は処理しない
        /// </summary>
        /// <param name="FileFullPath">ログファイルの絶対パス</param>
        private void FileCyclic(string FileFullPath)
        {
            // Nothing happens until the file exists and is at least MAX_FILESIZE bytes
            // (1,048,576). Then, with i running from 10 down to 0, generation 10 is deleted, each
            // existing generation from 9 to 1 is renamed to the next number, and last the live
            // file becomes generation 01. Going from the top down frees each target name before it
            // is needed.
            try
            {
                /// 存在確認、サイズ確認
                System.IO.FileInfo FileInfoW = new System.IO.FileInfo(FileFullPath);
                if (!FileInfoW.Exists)
                {
                    return;
                }
                /// サイズ確認
                if (FileInfoW.Length < MAX_FILESIZE)
                {
                    return;
                }
                //パス,ファイル名分解
                string sCyclicPath = System.IO.Path.GetDirectoryName(FileFullPath);
                // Numbered names join the folder, the name without its extension and a two-digit
                // suffix from {0:D2}; for a log named app, the generations are app.01 to app.10.
                string sFileName = System.IO.Path.GetFileNameWithoutExtension(FileFullPath);

                //リングバッファ数ローテート処理
                for (int i = MAX_CYCLICNUMBER; 0 <= i; --i)
                {
                    string sCyc = sCyclicPath + "\\" + sFileName + "." + string.Format("{0:D2}", i);
                    string sCycA = sCyclicPath + "\\" + sFileName + "." + string.Format("{0:D2}", i + 1);

                    if (i == MAX_CYCLICNUMBER)
                    {
                        // 設定数までログが溜まったら前から削除
                        if (System.IO.File.Exists(sCyc))
                        {
                            // Deleting the oldest first keeps at most ten numbered files next to
                            // the live one.
                            System.IO.File.Delete(sCyc);
                        }
                    }
                    else if (i == 0)
                    {
                        // ログファイル本体を循環処理対象ログ名に変更
                        System.IO.File.Move((sCyclicPath + "\\" + sFileName), (sCyclicPath + "\\" + sFileName + "." + string.Format("{0:D2}", i + 1)));
                    }
                    else
                    {
                        // ファイル名の番号を次の順位の番号に変更
                        if (System.IO.File.Exists(sCyc))
                        {
                            // Missing generations are skipped, so gaps in the numbering do not
                            // stop the shift.
                            System.IO.File.Move(sCyc, sCycA);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 指定したファイルの循環処理を判定し、ローテート処理を行う
        /// ルールは通常のCyclicと変わらないが、拡張子を保持する
        /// </summary>
        /// <param name="FileFullPath">ログファイルの絶対パス</param>
        private void FileCyclicExt(string FileFullPath)
        {
            // Same size test and top-down shift as FileCyclic, but the extension is put back after
            // the number: trace.log becomes trace.01.log, trace.01.log becomes trace.02.log, and
            // trace.10.log is deleted.
            try
            {
                /// 存在確認、サイズ確認
                System.IO.FileInfo FileInfoW = new System.IO.FileInfo(FileFullPath);
                if (!FileInfoW.Exists)
                {
                    return;
                }
                /// サイズ確認
                if (FileInfoW.Length < MAX_FILESIZE)
                {
                    return;
                }

                string sCyclicPath = System.IO.Path.GetDirectoryName(FileFullPath);
                string sFileName = System.IO.Path.GetFileNameWithoutExtension(FileFullPath);
                // GetExtension includes the leading dot, so appending it directly yields
                // name.NN.ext.
                string sExtension = System.IO.Path.GetExtension(FileFullPath);

                //リングバッファ数ローテート処理
                for (int i = MAX_CYCLICNUMBER; 0 <= i; --i)
                {
                    string sCyc = sCyclicPath + "\\" + sFileName + "." + string.Format("{0:D2}", i) + sExtension;
                    string sCycA = sCyclicPath + "\\" + sFileName + "." + string.Format("{0:D2}", i + 1) + sExtension;

                    if (i == MAX_CYCLICNUMBER)
                    {
                        if (System.IO.File.Exists(sCyc))
                        {
                            System.IO.File.Delete(sCyc);
                        }
                    }
                    else if (i == 0)
                    {
                        // ログファイル本体を循環処理対象ログ名に変更
                        System.IO.File.Move((sCyclicPath + "\\" + sFileName + sExtension), (sCyclicPath + "\\" + sFileName + "." + string.Format("{0:D2}", i + 1) + sExtension));
                    }
                    else
                    {
                        // ファイル名の番号を次の順位の番号に変更
                        if (System.IO.File.Exists(sCyc))
                        {
                            System.IO.File.Move(sCyc, sCycA);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 上書きしたい新しいディレクトリーの親ディレクトリが存在しない場合に作成する
        /// </summary>
        /// <param name="path">入力ディレクトリー</param>
        private void MakeParentDirectory(string path)
        {
            // Creates the file's parent folder when it is missing; CreateDirectory also builds any
            // missing ancestors. Errors propagate to WriteLog.
            try
            {
                if (!System.IO.Directory.GetParent(path).Exists)
                {
                    System.IO.Directory.CreateDirectory(System.IO.Directory.GetParent(path).FullName);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

    }
}
