/*
 * Static helpers shared by the screens of a Windows Forms program: a loop that opens screens one
 * after another as each sets LocalData.NextChangeScreen, starting external programs, resetting the
 * SQLite database file, moving, copying and deleting files, checking paths and folder permissions,
 * padding and cutting text by its Shift-JIS byte width, and turning stored setting codes into
 * Japanese display labels. The screen loop depends on DisplayScreenChange clearing the request
 * before ShowScreen runs, so a screen that sets a new request before closing hands control to the
 * next one. The file and database helpers mostly catch their own exceptions, log them through
 * CLogFile and return false, and some also show a CMessageDlg dialog. The text helpers all measure
 * length with LocalData.EncodeSJIS, so a full-width character counts as two units and a half-width
 * one as one. Two lookups open the database themselves and return an empty string when it cannot
 * be read or the code is not found.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using Common;
using Common.Base;
using Common.Logic;
using Common.Database;
using Common.Database.Entities;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.FileIO;
using System.Security;
using static Common.LocalData;

namespace ARS_900PC.Base
{
    public partial class ProgramBase
    {
        #region SendMessage
        /// <summary>
        /// Declared with int wParam and lParam; SuspendWindow sends WM_SETREDRAW through it, with
        /// the window handle taken from a Control.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        #endregion
        #region GetWindowThreadProcessId
        /// <summary>
        /// Takes the window handle as an int and writes the id of the process that owns that window
        /// into lpdwprocessid; the return value is the id of the thread that created the window.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetWindowThreadProcessId")]
        public static extern int GetWindowThreadProcessId(int hwnd, out int lpdwprocessid);

        /// <summary>
        /// メッセージに対応する 
        /// </summary>
        /// <param name="m">メッセージ</param>
        public static void LastCtrlTime(Message m)
        {
            switch (m.Msg)
            {
                //キー操作の通知
                case 0x0100://WM_KEYDOWN
                case 0x0101://WM_KEYUP
                case 0x0104://WM_SYSKEYDOWN
                case 0x0105://WM_SYSKEYUP
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region DispForm

        /// <summary>
        /// 画面表示判定
        /// </summary>
        /// <param name="WinObj">対象オブジェクト</param>
        /// <returns>結果表示</returns>
        public static DialogResult DispForm(IWin32Window WinObj)
        {
            // If no screen request is pending on entry, the loop body never runs and OK comes back
            // without any screen being shown, so callers can call this whether or not a request
            // was set.
            DialogResult ret = DialogResult.OK;
            // Loops while the screen just closed asked for a next one: DisplayScreenChange clears
            // the request, opens the requested screen and returns its result.
            while (LocalData.NextChangeScreen != ScreenName.None)
            {
                ret = DisplayScreenChange(WinObj);
                // Lets queued window messages run between one screen closing and the next one
                // opening.
                Application.DoEvents();
            }
            return ret;
        }

        /// <summary>
        /// 画面表示変更処理
        /// </summary>
        /// <param name="WinObj">対象オブジェクト</param>
        /// <returns>結果表示</returns>
        public static DialogResult DisplayScreenChange(IWin32Window WinObj)
        {
            // The request is cleared before the screen opens, so a screen that sets the next one
            // and closes leads DispForm on to it.
            ScreenName screen = LocalData.NextChangeScreen;
            LocalData.NextChangeScreen = ScreenName.None;
            DialogResult ret = DialogResult.OK;
            // ShowScreen is a partial method, so in a build where no part implements it the call
            // is dropped by the compiler and ret stays OK. The request has already been cleared,
            // so DispForm still ends.
            ShowScreen(WinObj, screen, ref ret);
            return ret;
        }

        /// <summary>
        /// 画面を開く（画面を持つプログラムが実装する）
        /// </summary>
        static partial void ShowScreen(IWin32Window WinObj, ScreenName screen, ref DialogResult ret);
        #endregion

        #region ExecuteOtherApplication

        /// <summary>
        ///  外部アプリケーション実行
        /// </summary>
        /// <param name="ExitCode">戻り値　0:外部アプリケーションを起動していない。　1:外部アプリケーション起動済み プログラム起動不可　2:終了コードとして使用する。</param>
        /// <param name="IsWaitClose">終了を待つかどうか true:終了を待つ　false:終了を待たない</param>
        /// <param name="appPath">パス</param>
        /// <param name="arguments">引数</param>
        /// <param name="appName">アプリケーション名</param>
        /// <returns></returns>
        public static bool ExecuteOtherApplication(IWin32Window obj, ref int ExitCode, bool isWaitClose, string appName, string appPath, string arguments)
        {
            // Checked here as well as in the inner overload so that a missing executable gets its
            // own SoundAppNon message rather than the generic SoundAppErr one.
            if (!File.Exists(appPath))
            {
                CMessageDlg.ShowMessageDialog(obj
                                , CMessageDlg.MsgName.SoundAppNon
                                , CMessageDlg.MsgSubCode.APP_START
                                );
                return false;
            }

            // The inner overload also returns false when a process with the same name is already
            // running, so that case shows SoundAppErr too; ExitCode then tells the two cases apart
            // (0 for already running, -1 for a failure).
            bool ret = ExecuteOtherApplication(ref ExitCode, isWaitClose, appPath, arguments);
            if (!ret)
            {
                CMessageDlg.ShowMessageDialog(obj
                                , CMessageDlg.MsgName.SoundAppErr
                                , CMessageDlg.MsgSubCode.APP_START
                                );
            }

            return ret;
        }

        // -------------------------------------------------------------------------
        // 機　　能：音声センター情報編集プログラムの起動
        // 返 り 値：true:正常終了 false:エラー発生
        // 引　　数：ExitCode  終了値を返すところ
        //           isWaitClose正常終了 true:終了を待つ false:終了を待たない
        //           appPath パス
        //           arguments
        // 機能説明：
        //          1.音声センター情報編集プログラムが起動されていない場合
        //            ①外部アプリケーションの起動
        //            　外部アプリケーションの起動ができないとreturn false
        //              起動できた場合は②へ続く
        //            ②終了を待つ
        // 　　　　 　isWaitClose true:終了を待ち、終了コードをセットしてreturn true;
        //            isWaitClose false:ExitCode１をセットしてreturn true;
        // -------------------------------------------------------------------------
        public static bool ExecuteOtherApplication(ref int ExitCode, bool isWaitClose, string appPath, string arguments)
        {
            // ExitCode values this overload leaves: -1 when the file is missing or an exception
            // occurs, 0 when a process of that name is already running, 1 when the program was
            // started without waiting, and otherwise the child's own exit code.
            ExitCode = 0;

            try
            {
                // 起動しようとしているアプリケーションが存在するか
                if (!File.Exists(appPath))
                {
                    ExitCode = -1;
                    return false;
                }

                // 外部アプリケーションの起動判定
                Process[] p = Process.GetProcesses();
                bool flag = false;
                // Compared against Process.ProcessName below, so the folder and extension are
                // removed first to leave the bare process name.
                string arrSplitProcessName = Path.GetFileNameWithoutExtension(appPath);
                // String equality is case-sensitive. With appPath C:\Apps\Editor.exe, any running
                // process named exactly Editor makes the method return false with ExitCode 0, and
                // nothing is started.
                foreach (Process clsProcess in p)
                {
                    if (clsProcess.ProcessName == arrSplitProcessName)
                    {
                        ExitCode = 0;    //良音編集起動アプリケーションプロセス存在中
                        return false;
                    }
                }

                if (!flag)      //無条件に起動する。
                {
                    // 外部アプリケーションの起動
                    using (Process MyProcess = new Process())
                    {
                        //起動するプロセスのファイル名を設定
                        MyProcess.StartInfo.FileName = appPath;
                        //起動するプロセスの引数を設定
                        MyProcess.StartInfo.Arguments = arguments;
                        //起動ウィンドウを標準ではなく、非表示で起動するように指定
                        MyProcess.StartInfo.CreateNoWindow = true;
                        // シェル機能を使用しないように設定
                        MyProcess.StartInfo.UseShellExecute = false;
                        //プロセスを開始
                        MyProcess.Start();

                        // 終了を待つのかどうか
                        if (isWaitClose)
                        {
                            // Blocks the calling thread until the child exits. ExitCode can only
                            // be read after that, so the wait has to come before the read.
                            MyProcess.WaitForExit();
                            ExitCode = MyProcess.ExitCode;
                            MyProcess.Close();
                        }
                        else
                        {
                            ExitCode = 1;	// 起動に成功したのでアプリケーション呼び出し成功時の戻り値をセット
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Failures in GetProcesses, Start or WaitForExit all end here with ExitCode -1 and
                // a log line. This overload shows no dialog; the overload that takes a window does
                // that.
                ExitCode = -1;
                CLogFile.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        #endregion

        public static string MakeFullPath(string appName)
        {
            // Resolves appName against the folder of the running executable; if appName is already
            // a rooted path, Path.Combine returns it unchanged.
            return Path.Combine(Application.StartupPath, appName);
        }

        /// <summary>
        /// 履歴画面のログ種別変換
        /// </summary>
        /// <param name="Ly">履歴画面に送られてくる値</param>
        /// <returns>変換した文字列</returns>
        public static string LogTypeConv(LogType Ly)
        {
            // The enum value is used directly as an array index, so LogType must number its
            // members 0 to 4 in this order. Any other value throws IndexOutOfRangeException.
            string[] names = { "情報", "復旧", "注意", "警告", "不明" };

            return names[(int)Ly];
        }

        /// <summary>
        /// DB初期化処理
        /// WEB設定初期化ときに必要
        /// </summary>
        /// <returns>成功/失敗</returns>
        public static bool InitDb()
        {
            bool ret;
            try
            {
                // Resets the database by deleting the current file and letting CheckInitDb copy a
                // fresh template over it. The delete has to come first, because CheckInitDb only
                // copies when the file is absent.
                if (File.Exists(LocalData.DatabaseFilePath))
                {
                    // ファイルが存在している場合削除
                    FileSystem.DeleteFile(LocalData.DatabaseFilePath);

                    // CheckInitDb now finds no file, copies the template and sets its password;
                    // its result becomes the result of InitDb.
                    if (CheckInitDb())
                    {
                        return true;
                    }
                   return false;
                }
                else
                {
                    // When there is no database file to begin with, nothing is created and false
                    // is returned.
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions from the delete, and from CheckInitDb's file copy (which has no try
                // block of its own), land here. They are logged and shown as DbInitErr.
                ret = false;
                CLogFile.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + e.Message);
                CMessageDlg.ShowMessageDialog(
                      null
                    , CMessageDlg.MsgName.DbInitErr
                    , CMessageDlg.MsgSubCode.PASS_CHANGE
                    );
            }
            return ret;

        }

        public static bool CheckInitDb()
        {
            // Returns true without doing anything when the database file already exists.
            bool ret = true;
            // A missing ars-900.db in the startup folder makes CopyFile throw, and that exception
            // goes to the caller because nothing here catches it.
            if (!File.Exists(LocalData.DatabaseFilePath))
            {
                // ファイルが存在しない場合はコピー
                FileSystem.CopyFile(string.Format(@"{0}\{1}", Application.StartupPath, "ars-900.db"),
                                    LocalData.DatabaseFilePath, true);

                // If setting the password fails, the copied file stays in place, but false is
                // returned and the error text from CSqLite is shown in the dialog.
                using (CSqLite cSqlite = new CSqLite())
                {
                    if (!cSqlite.SqlitePassSet(false))
                    {
                        CMessageDlg.ShowMessageDialog(null
                                                    , CMessageDlg.MsgName.DbPassChangeErr
                                                    , CMessageDlg.MsgSubCode.PASS_CHANGE
                                                    , cSqlite.ErrorMessage);
                        ret = false;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Moves src to dst with overwrite set to true, so files already in dst with the same names
        /// are replaced. A missing src returns false without a log line; any exception returns
        /// false with one.
        /// </summary>
        public static bool MoveFolder(string src, string dst)
        {
            bool ret;
            try
            {
                if (Directory.Exists(src))
                {
                    FileSystem.MoveDirectory(src, dst, true);
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                ret = false;
                CLogFile.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Works as a copy followed by a delete, so if the delete throws, both files exist and
        /// false is returned. Overwrite is true, so an existing dst is replaced.
        /// </summary>
        public static bool MoveFile(string src, string dst)
        {
            bool ret;
            try
            {
                if (FileSystem.FileExists(src))
                {
                    FileSystem.CopyFile(src, dst, true);
                    FileSystem.DeleteFile(src);
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                ret = false;
                CLogFile.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// Overwrites dst when it exists. A missing source returns false without logging; only
        /// exceptions are logged.
        /// </summary>
        public static bool CopyFile(string src, string dst)
        {
            bool ret;
            try
            {
                if (FileSystem.FileExists(src))
                {
                    FileSystem.CopyFile(src, dst, true);
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                ret = false;
                CLogFile.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// A false result means either that the file was absent or that the delete threw; only the
        /// second case is logged.
        /// </summary>
        public static bool DeleteFile(string fPath)
        {
            bool ret;
            try
            {
                if (FileSystem.FileExists(fPath))
                {
                    FileSystem.DeleteFile(fPath);
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                ret = false;
                CLogFile.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 安全なパス名とファイル名かの判定
        /// </summary>
        /// <param name="path">パス名またはファイル名</param>
        /// <param name="isFileName">ファイル名or パス名</param>
        /// <returns></returns>
        public static bool IsSafePath(string path, bool isFileName)
        {
            // Null or empty input counts as rejected.
            if (string.IsNullOrEmpty(path))
                return false;

            char[] invalidPathChars;
            // The file-name set is stricter: on Windows it also contains the path separators and
            // ':', so a name such as a\b.txt fails when isFileName is true but passes the
            // character check as a path.
            if (isFileName)
                invalidPathChars = Path.GetInvalidFileNameChars();
            else
                invalidPathChars = Path.GetInvalidPathChars();
            if (path.IndexOfAny(invalidPathChars) >= 0)
                return false;

            // Rejects reserved device names when they start the text or follow a separator, and
            // are followed by a dot, a separator or the end, ignoring case. For example, CON,
            // logs\con.txt and D:\LPT1 are rejected, while CONFIG and myCON.txt pass because of
            // the characters that follow or come before the name. COM and LPT accept any single
            // digit, 0 included.
            string forbidden = @"(^|\\|/)(CON|PRN|AUX|NUL|CLOCK\$|COM[0-9]|LPT[0-9])(\.|\\|/|$)";
            if (Regex.IsMatch(path, forbidden, RegexOptions.IgnoreCase))
                return false;

            return true;
        }

        //pbdpステータス表示用文字変換
        public static string ConvertLineTypeStr(int lineType)
        {
            string str;
            // Only 1 shows as 内線; every other value, including 0 and negative numbers, shows as
            // 外線. ConvertStrToLineType reverses these two labels.
            switch (lineType)
            {
                case 1:
                    str = "内線";
                    break;
                default:
                    str = "外線";
                    break;
            }

            return str;
        }

        public static int ConvertStrToLineType(string telType)
        {
            int type;
            // Only the exact text 内線 gives 1; any other text, including null, gives 0, so a label
            // round-trips only for the two values 0 and 1.
            switch (telType)
            {
                case "内線":
                    type = 1;
                    break;
                default:
                    type = 0;
                    break;
            }

            return type;
        }

        //通知電話・メール停止表示用文字変換
        public static string ConvertNoticeStopStr(int Stop)
        {
            // Values other than 0 and 1 keep the default "―" and so look the same as 1 (no
            // notice).
            string str = "―";
            switch (Stop)
            {
                case 0://通知する
                    str = "○";
                    break;
                case 1://通知しない
                    str = "―";
                    break;
            }
            return str;
        }

        //表示用On/Off文字変換
        public static string ConvertOnOffStr(int Mode)
        {

            // The meaning here is reversed compared with ConvertNoticeStopStr: 0 shows "―" and 1
            // shows "○". Any other value also shows "―".
            string str = "―";
            switch (Mode)
            {
                case 0://Off
                    str = "―";
                    break;

                case 1://On
                    str = "○";
                    break;
            }
            return str;
        }


        /// <summary>
        /// 機能：外線/内線変換
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string ConvertTelType(int type)
        {
            // The int is cast to TelType, so the result depends on that enum's numbers. Unlike
            // ConvertLineTypeStr, values that match no member fall through to 内線.
            switch ((TelType)type)
            {
                case TelType.OutLine:
                    return "外線";
                case TelType.InLine:
                default:
                    return "内線";
            }
        }

        /// <summary>
        /// チャンネルの種別変換
        /// </summary>
        /// <param name="type">int</param>
        /// <returns>種別文字</returns>
        public static string ConvertChannelType(int type)
        {
            // Only codes 1 to 8 have labels; 0 and every other value give an empty string, not
            // null.
            switch (type)
            {
                case 1:
                    return "本人確認メッセージ";
                case 2:
                    return "情報メッセージ";
                case 3:
                    return "ガイダンス";
                case 4:
                    return "共通メッセージ";
                case 5:
                    return "回答メッセージ";
                case 6:
                    return "テストメッセージ";
                case 7:
                    return "ワンタッチ録音";
                case 8:
                    return "テレガイド";
                default:
                    return string.Empty;
            }
        }

        #region メッセージ文字調整

        /// <summary>
        /// 文字列長取得(LPAD)
        /// </summary>
        /// <param name="val">対象文字</param>
        /// <param name="length">長さ</param>
        /// <param name="addVal">余りに追加する文字</param>
        /// <returns></returns>
        public static string LPad(string val, int length, char addVal = ' ')
        {
            // Pads on the left up to a width counted in Shift-JIS bytes. Null is returned as null,
            // and text already at or over the width is returned unchanged, not cut.
            string str = val;
            if (val != null)
            {
                int CharNum = LocalData.EncodeSJIS.GetByteCount(val);
                // Example: "ab" with length 5 counts 2 bytes, so 3 fill characters are added,
                // giving "   ab". "あ" with length 4 counts 2 bytes and gets 2 fill characters.
                if (CharNum < length)
                {
                    str = string.Format("{0}{1}", new string(addVal, length - CharNum), val);
                }
            }

            return str;
        }

        /// <summary>
        /// 文字列長取得(RPAD)
        /// </summary>
        /// <param name="val">対象文字</param>
        /// <param name="length">長さ</param>
        /// <param name="addVal">余りに追加する文字</param>
        /// <returns></returns>
        public static string RPad(string val, int length, char addVal = ' ')
        {
            // Pads on the right in the same way as LPad. For example, "あい" with length 6 counts 4
            // bytes and becomes "あい" followed by two fill characters. The fill character is
            // counted as one unit whatever its real byte width.
            string str = val;
            if (val != null)
            {
                int CharNum = LocalData.EncodeSJIS.GetByteCount(val);
                if (CharNum < length)
                {
                    str = string.Format("{0}{1}", val, new string(addVal, length - CharNum));
                }
            }

            return str;
        }

        /// <summary>
        /// サブストリング拡張
        /// </summary>
        /// <param name="vals"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string SubStr(string vals, int length)
        {
            // Returns the longest leading part of the text that fits within length Shift-JIS
            // bytes. Null or empty input gives an empty string, never null.
            string strVal = string.Empty;
            if (!string.IsNullOrEmpty(vals))
            {
                int charNum = 0;
                foreach (char val in vals)
                {
                    // Each character is measured on its own. Characters that count as neither 1
                    // nor 2 bytes add nothing to the running total.
                    int i = LocalData.EncodeSJIS.GetByteCount(val.ToString());
                    if (i == 1)
                    {
                        charNum++;
                    }
                    else if (i == 2)
                    {
                        charNum += 2;
                    }

                    // The character that would go past the limit is dropped, together with
                    // everything after it. Example with length 2 and "aあb": a brings the total to
                    // 1 and is kept, あ brings it to 3, which is over 2, so the loop stops and the
                    // result is "a".
                    if (length < charNum)
                    {
                        break;
                    }

                    strVal = string.Format("{0}{1}", strVal, val);
                }
            }

            return strVal;
        }

        public static List<string> SplitStr(string vals, int length)
        {
            // Cuts the text into consecutive pieces, each no longer than length Shift-JIS bytes,
            // without splitting a character. Null or empty input gives an empty list.
            List<string> strVal = new List<string>();
            string AddVal = string.Empty;

            if (!string.IsNullOrEmpty(vals))
            {
                int charNum = 0;

                foreach (char val in vals)
                {
                    int i = LocalData.EncodeSJIS.GetByteCount(val.ToString());
                    if (i == 1)
                    {
                        charNum++;
                    }
                    else if (i == 2)
                    {
                        charNum += 2;
                    }

                    // When a character overflows, the piece built so far is stored and a new piece
                    // starts with that character, whose width becomes the new total. Example with
                    // length 3 and "abあc": a and b reach 2, あ would make 4, so "ab" is stored and
                    // "あ" begins the next piece; c brings it to 3, and the final piece is "あc". If
                    // the very first character is already wider than length, an empty string is
                    // stored first.
                    if (length < charNum)
                    {
                        strVal.Add(AddVal);
                        AddVal = val.ToString();
                        charNum = i;
                    }
                    else
                    {
                        AddVal = string.Format("{0}{1}", AddVal, val);
                    }
                }

                // The last piece is only added when it is not empty, which is always the case
                // after at least one character has been read.
                if (!string.IsNullOrEmpty(AddVal))
                {
                    strVal.Add(AddVal);
                }
            }

            return strVal;
        }
        #endregion

        #region GroupCompare Function

        public static bool CheckNotice(TAB_ONETOUCH oneTouch, string telNum1, string telNum2, string mail1, string mail2)
        {
            bool flag = false;
            // A phone notice counts only when a pre-message or info-message number is set and at
            // least one phone number is non-empty. A mail notice counts when a mail number is set
            // and at least one address is non-empty. Either one makes the result true.
            if (oneTouch.PreMessageNum > 0 || oneTouch.InfoMessageNum > 0)
            {
                if (!string.IsNullOrEmpty(telNum1) || !string.IsNullOrEmpty(telNum2))
                {
                    flag = true;
                }
            }

            if (oneTouch.MailNum > 0)
            {
                if (!string.IsNullOrEmpty(mail1) || !string.IsNullOrEmpty(mail2))
                {
                    flag = true;
                }
            }

            // Whatever the phone and mail fields hold, the result is false when all three numbers
            // are zero.
            if (oneTouch.PreMessageNum == 0 && oneTouch.InfoMessageNum == 0 && oneTouch.MailNum == 0)
            {
                flag = false;
            }
            return flag;
        }
        #endregion

        /// <summary>
        /// TAB_MESSAGEの初期化設定
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="defTab"></param>
        /// <param name="msgNum"></param>
        public static void InitialMessageTbl(ref List<TAB_MESSAGE> tab, List<TAB_MESSAGE> defTab, int msgNum)
        {
            // The queries below assign values inside select, and ToArray forces each one to run,
            // because a LINQ query does nothing until it is enumerated. The arrays themselves are
            // thrown away; only the changes to the elements of tab remain.
            if (msgNum == 0)
            {
                // With msgNum 0 every row gets its recording length, color, flags and format
                // reset. Names are copied only for rows whose MessageNum is nonzero and appears in
                // defTab; other rows keep their names. With any other msgNum, only the matching
                // rows change, and if defTab has no such row, FirstOrDefault sets both names to
                // null.
                foreach (TAB_MESSAGE li in defTab)
                {
                    (from x in tab where x.MessageNum != 0 && x.MessageNum == li.MessageNum select x.ChannelName = li.DefaultChannelName).ToArray();
                    (from x in tab where x.MessageNum != 0 && x.MessageNum == li.MessageNum select x.DefaultChannelName = li.DefaultChannelName).ToArray();
                }

                (from x in tab select x.RecordLength = 0).ToArray();   //録音時間は0をセット
                (from x in tab select x.ViewColor = 16777215).ToArray();   //ライブラリ表示色白をセット
                (from x in tab select x.HoyaFlag = 0).ToArray();           //デフォルトは音声
                (from x in tab select x.ExistFlag = 0).ToArray();          //メッセージ存在フラグ
                (from x in tab select x.Format = 0).ToArray();             //デフォルトは3x2tel
            }
            else
            {
                (from x in tab where x.MessageNum == msgNum select x.ChannelName = (from y in defTab where y.MessageNum == msgNum select y.DefaultChannelName).FirstOrDefault()).ToArray();
                (from x in tab where x.MessageNum == msgNum select x.DefaultChannelName = (from y in defTab where y.MessageNum == msgNum select y.DefaultChannelName).FirstOrDefault()).ToArray();
                (from x in tab where x.MessageNum == msgNum select x.RecordLength = 0).ToArray();   //録音時間は0をセット
                (from x in tab where x.MessageNum == msgNum select x.ViewColor = 16777215).ToArray();   //ライブラリ表示色白をセット
                (from x in tab where x.MessageNum == msgNum select x.HoyaFlag = 0).ToArray();           //デフォルトは音声
                (from x in tab where x.MessageNum == msgNum select x.ExistFlag = 0).ToArray();          //メッセージ存在フラグ
                (from x in tab where x.MessageNum == msgNum select x.Format = 0).ToArray();             //デフォルトは3x2tel

            }
        }

        /// <summary>
        /// 文字バージョンチェック 
        /// </summary>
        /// <param name="target"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool VerCheck(string target, string version)
        {
            bool flag = true;
            // Both strings must contain at least one dot, otherwise reading index 1 throws
            // IndexOutOfRangeException. A null argument throws NullReferenceException.
            string[] tgAY = target.Split('.');
            string[] verAY = version.Split('.');

            // Only the first two fields are compared, as text. "1.2.3" against "1.2.9" gives true,
            // while "1.02" against "1.2" gives false because the strings differ.
            if (tgAY[0] != verAY[0] || tgAY[1] != verAY[1])
            {
                flag = false;
            }

            return flag;
        }

        // Folder Check
        public static bool IsLocalPath(ref string path)
        {
            try
            {
                // Called first so that malformed paths throw and reach the catch blocks below. The
                // result is only written back to the caller once every check has passed.
                string FullPath = Path.GetFullPath(path);
                //\\server\share\...等を排除
                if (path.IndexOf(@"\") == 0 || path.IndexOf("/") == 0)
                {
                    return false;
                }

                //無効なドライブ文字はArgumentExceptionが発生する
                //パス名に不正な文字が含まれている場合は、ArgumentExceptionが発生します。GetPathRootの戻り値の末端に".."がある場合は、
                //GetFullPathはArgumentExceptionを返します。たとえば、"C:..."という形式はArgumentExceptionをスローします。
                if (!Path.IsPathRooted(path))
                {
                    return false;
                }

                //Pathの指定が間違っている場合はSecurityExceptionが発生する
                //呼び出し元に、パス名にアクセスするためのアクセス許可がない場合、例外がスローされます
                List<string> drives = Environment.GetLogicalDrives().ToList<string>();
                // The root is compared, ignoring case, with the drive list entries, which have the
                // form C:\. A drive-relative path such as C:foo is rooted but has the root C:, so
                // it matches no drive and is rejected. d:\data\..\logs passes when drive D exists
                // and becomes d:\logs.
                string root = Path.GetPathRoot(path).ToUpper();
                if (!drives.Any(a => a.ToUpper() == root))
                {
                    return (false);
                }
                // The caller's string is replaced with the normalized full path only on this path
                // through the method; on every false return it stays as it was.
                path = FullPath;
            }
            catch (ArgumentException)
            {
                // Each exception type has its own message, and all the dialogs are shown without
                // an owner window.
                CMessageDlg.ShowMessageDialog(null
                                            , CMessageDlg.MsgName.IllegalCharacterError
                                            , CMessageDlg.MsgSubCode.DIR
                                            , "");
                return (false);
            }
            catch (SecurityException)
            {
                CMessageDlg.ShowMessageDialog(null
                                            , CMessageDlg.MsgName.FolderAccessError
                                            , CMessageDlg.MsgSubCode.DIR
                                            , "");
                return (false);
            }
            catch (NotSupportedException)
            {
                CMessageDlg.ShowMessageDialog(null
                                            , CMessageDlg.MsgName.VolumeIdentifierError
                                            , CMessageDlg.MsgSubCode.DIR
                                            , "");
                return (false);
            }
            catch (PathTooLongException)
            {
                CMessageDlg.ShowMessageDialog(null
                                            , CMessageDlg.MsgName.LongPathNameError
                                            , CMessageDlg.MsgSubCode.DIR
                                            , "");
                return (false);
            }
            // The pattern has no anchors, so it only needs a drive letter, a colon and a backslash
            // somewhere in the normalized path, and a path that has reached this point always has
            // one at its start.
            return Regex.IsMatch(path, @"[a-zA-Z]:\\[\w\\\.]*");
        }

        /// <summary>
        /// フォルダアクセスアクセス権限のチェック
        /// </summary>
        /// <param name="path">対象フォルダパス</param>
        /// <returns></returns>
        public static bool IsFolderAccessPermissionCheck(string path)
        {
            // The result stays true unless a matching Deny rule is found, so Allow rules never
            // change it, and a folder with no rules for the current user passes.
            bool ret = true;
            try
            {
                WindowsPrincipal windowsPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                string fullPath = path;
                // Climbs from path up through its parents until it finds a folder that exists, so
                // a folder that has not been created yet is judged by its nearest existing parent.
                while (true)
                {
                    if (Directory.Exists(fullPath))
                    {
                        // ACLを扱えない環境（Mono）では、フォルダに書き込めるか（書けなければ例外）で判定する
                        if (Environment.OSVersion.Platform == PlatformID.Unix)
                        {
                            // On Unix the test is to write a file: a file with a random name is
                            // created with DeleteOnClose, and any failure to create it throws to
                            // the catch block, which gives false.
                            using (File.Create(Path.Combine(fullPath, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose)) { }
                            break;
                        }
                        // Reads both explicit and inherited rules, with identities resolved to
                        // account names, so IsInRole can be given the name as a string.
                        foreach (AuthorizationRule authorizationRule in Directory.GetAccessControl(fullPath).GetAccessRules(true, true, typeof(NTAccount)))
                        {
                            if (windowsPrincipal.IsInRole(authorizationRule.IdentityReference.Value))
                            {
                                FileSystemAccessRule fileSystemAccessRule = (FileSystemAccessRule)authorizationRule;
                                // The cast is valid because Directory.GetAccessControl returns
                                // file system rules. Any overlap between the rule's rights and the
                                // mask constant, together with Deny, gives false, and the first
                                // such rule ends the loop.
                                if ((fileSystemAccessRule.FileSystemRights & (FileSystemRights)2032127) > (FileSystemRights)0 && fileSystemAccessRule.AccessControlType == AccessControlType.Deny)
                                {
                                    ret = false;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                    else
                    {
                        fullPath = Path.GetDirectoryName(fullPath);
                        if (fullPath == null)
                        {
                            // Reaching the root without finding any existing folder makes
                            // GetDirectoryName return null, and false is returned without logging.
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors reading the access rules or creating the test file are logged and count
                // as no permission.
                ret = false;
                CLogFile.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 画面描写更新の抑止指示
        /// </summary>
        /// <param name="sender">更新するコンポーネントオブジェクト</param>
        /// <param name="Suspend">更新抑止指示フラグ</param>
        public static void SuspendWindow(Control sender, bool Suspend)
        {
            // Calls must come in pairs: true stops painting of sender and its children until a
            // later call with false. Reading sender.Handle creates the window handle if it does
            // not exist yet.
            if (Suspend)
            {
                //コンポーネントの更新を停止
                SendMessage(sender.Handle, 0x000B /*WM_SETREDRAW*/, 0 /*false*/, 0);
            }
            else
            {
                //コンポーネントの更新を再開
                SendMessage(sender.Handle, 0x000B /*WM_SETREDRAW*/, 1 /*true*/, 0);
                // Turning redraw back on does not repaint what changed in the meantime, so Refresh
                // forces a repaint of the control and its children.
                sender.Refresh();
            }
        }

        /// <summary>
        /// Both ends are included: 0 and 65535 pass, while -1 and 65536 fail.
        /// </summary>
        public static bool PortNumberRangeCheck(int portNum)
        {
            // 0 ~ 65535 の範囲か
            if (portNum < 0 || portNum > 65535)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static string GetNoticeStatus(NOTICE_STATUS code)
        {
            string Val = string.Empty;

            // NOTICE_STATUS values other than these three give an empty string.
            switch ((NOTICE_STATUS)code)
            {
                case NOTICE_STATUS.INIT:
                    Val = "通知結果なし";
                    break;
                case NOTICE_STATUS.NOTICE:
                    Val = "通知中";
                    break;
                case NOTICE_STATUS.COMPLETE:
                    Val = "完了";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }
            return Val;
        }

        public static string GetLineTypeName(int useFlag,int code)
        {
            string Val = string.Empty;

            // A useFlag of 0 shows "未" whatever the code is; the line kind is only looked at when
            // the line is in use, and unknown kinds give an empty string.
            if (useFlag == 0)
            {
                Val = "未";
            }
            else 
            {
                switch ((LINE_KIND)code)
                {
                    case LINE_KIND.OUTLINE_DP:
                        Val = "外線DP";
                        break;
                    case LINE_KIND.OUTLINE_PB:
                        Val = "外線PB";
                        break;
                    case LINE_KIND.INLINE_DP:
                        Val = "内線DP";
                        break;
                    case LINE_KIND.INLINE_PB:
                        Val = "内線PB";
                        break;
                    default:
                        Val = string.Empty;
                        break;
                }
            }
            return Val;
        }

        public static string GetCheckDialToneName(int code)
        {
            string Val = string.Empty;

            // The int is cast to CheckDialTone, so the labels follow that enum's numbers; anything
            // else gives an empty string.
            switch ((CheckDialTone)code)
            {
                case CheckDialTone.None:
                    Val = "ダイヤルトーン";
                    break;
                case CheckDialTone.Pause:
                    Val = "3.5秒ポーズ";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }
            return Val;
        }

        public static string GetRadioButtonName(int value)
        {
            string Val = string.Empty;

            // The label for 0 is しない and for 1 is する; any other value gives an empty string.
            switch (value)
            {
                case 0:
                    Val = "しない";
                    break;
                case 1:
                    Val = "する";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        public static string GetOpponentResponseName(int code)
        {
            string Val = string.Empty;

            // Codes 0 to 3 have labels; any other value gives an empty string.
            switch (code)
            {
                case 0:
                    Val = "回線リバース";
                    break;
                case 1:
                    Val = "自動音声出力";
                    break;
                case 2:
                    Val = "音声検出";
                    break;
                case 3:
                    Val = "プッシュ信号応答";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        public static string GetOneTouchIdCheckMsgName(int code)
        {

            // Opens its own connection for each call and gives an empty string when the database
            // cannot be opened, the table read fails, or no channel matches.
            List<TAB_MESSAGE> TabMessage = new List<TAB_MESSAGE>();
            string ChannelName = string.Empty;
            using (CSqLite cSqlite = new CSqLite())
            using (CDbTable_Message msg = new CDbTable_Message(cSqlite))
            {
                if (cSqlite.Open(false, true))
                {
                    bool result = msg.ReadMessageTbl(ref TabMessage, false);
                    if (result)
                    {
                        List<TAB_MESSAGE> Message2 = new List<TAB_MESSAGE>();

                        // Rows of ChannelType 0 are put before rows of ChannelType 1, and rows of
                        // other types are dropped. If both types use the same ChannelNum, the
                        // ChannelType 0 row comes first and its name wins.
                        Message2.AddRange(TabMessage.Where(x => x.ChannelType == 0).ToArray());
                        Message2.AddRange(TabMessage.Where(x => x.ChannelType == 1).ToArray());

                        // Only the first match is used; later rows with the same ChannelNum are
                        // ignored.
                        TAB_MESSAGE[] channelName = Message2.Where(x => x.ChannelNum == code).ToArray();

                        if (channelName.Length > 0)
                        {
                            ChannelName = channelName[0].ChannelName;
                        }
                    }
                }
            }
            return ChannelName;
        }
        public static string GetOneTouchMailDataName(int code)
        {

            // Like GetOneTouchIdCheckMsgName, this opens its own connection and returns an empty
            // string on any failure to open or read, or when nothing matches.
            List<TAB_MAIL> TabMail = new List<TAB_MAIL>();
            string MailName = string.Empty;
            using (CSqLite cSqlite = new CSqLite())
            using (CDbTable_Mail msg = new CDbTable_Mail(cSqlite))
            {
                if (cSqlite.Open(false, true))
                {
                    bool result = msg.ReadMailTbl(ref TabMail, false);
                    if (result)
                    {
                        TAB_MAIL blank = new TAB_MAIL()
                        {
                            MailNum = 0,
                            MailName = "停止",
                            Subject = string.Empty,
                            MailContent = string.Empty,
                            NoticeTime = 0
                        };
                        // Inserted at the front so that code 0 resolves to 停止. Because the first
                        // match wins, a stored mail with MailNum 0 can never be returned.
                        TabMail.Insert(0, blank);

                        TAB_MAIL[] mailName = TabMail.Where(x => x.MailNum == code).ToArray();

                        if (mailName.Length > 0)
                        {
                            MailName = mailName[0].MailName;
                        }
                    }
                }
            }
            return MailName;
        }

        public static string GetSendServerCrypto(int code)
        {
            string Val = string.Empty;

            // Codes 0 to 3 have labels; any other value gives an empty string.
            switch (code)
            {
                case 0:
                    Val = "なし";
                    break;
                case 1:
                    Val = "SSL/TLS";
                    break;
                case 2:
                    Val = "STARTTLS";
                    break;
                case 3:
                    Val = "自動";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        public static string GetRcvListenTime(int code)
        {
            string Val = string.Empty;

            // Codes 0 to 5 run from no time through fixed times to no limit; any other value gives
            // an empty string.
            switch (code)
            {
                case 0:
                    Val = "なし";
                    break;
                case 1:
                    Val = "10分";
                    break;
                case 2:
                    Val = "30分";
                    break;
                case 3:
                    Val = "1時間";
                    break;
                case 4:
                    Val = "2時間";
                    break;
                case 5:
                    Val = "無制限";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        public static string GetNoticeTypeName(NOTICE_TYPE code)
        {
            string Val = string.Empty;

            // Unknown NOTICE_TYPE values show "－" rather than an empty string, unlike the other
            // lookups in this class.
            switch ((NOTICE_TYPE)code)
            {
                case NOTICE_TYPE.TEL1:
                    Val = "電話番号１";
                    break;
                case NOTICE_TYPE.TEL2:
                    Val = "電話番号２";
                    break;
                case NOTICE_TYPE.MAIL1:
                    Val = "メール１";
                    break;
                case NOTICE_TYPE.MAIL2:
                    Val = "メール２";
                    break;
                default:
                    Val = "－";
                    break;
            }

            return Val;
        }

        public static string GetNoticeKindName(NOTICE_KIND code)
        {
            string Val = string.Empty;

            // The LAN kinds get the same labels as their non-LAN counterparts, so the text alone
            // cannot tell the two apart; unknown kinds give an empty string.
            switch ((NOTICE_KIND)code)
            {
                case NOTICE_KIND.ONETOUCH_NOTICE:
                    Val = "ワンタッチ通知";
                    break;
                case NOTICE_KIND.MANUAL_NOTICE:
                    Val = "マニュアル通知";
                    break;
                case NOTICE_KIND.REMOTE_ONETOUCH_NOTICE:
                    Val = "リモコンワンタッチ通知";
                    break;
                case NOTICE_KIND.ONETOUCH_REC_NOTICE:
                    Val = "ワンタッチ通知(カスタム)";
                    break;
                case NOTICE_KIND.TEST_CALL:
                    Val = "テスト発信";
                    break;
                case NOTICE_KIND.DIRECT_NOTICE:
                    Val = "ダイレクト通知";
                    break;
                case NOTICE_KIND.REMOTE_DIRECT_REC:
                    Val = "リモコンワンタッチ録音";
                    break;
                //LAN発信
                case NOTICE_KIND.ONETOUCH_NOTICE_LAN:
                    Val = "ワンタッチ通知";
                    break;
                case NOTICE_KIND.MANUAL_NOTICE_LAN:
                    Val = "マニュアル通知";
                    break;
                case NOTICE_KIND.ONETOUCH_REC_LAN:
                    Val = "ワンタッチ通知(カスタム)";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        public static string GetRemoconModeName(int code)
        {
            string Val = string.Empty;

            // 0 is the normal mode and 1 the short mode; any other value gives an empty string.
            switch (code)
            {
                case 0:
                    Val = "通常";
                    break;
                case 1:
                    Val = "短縮";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        public static string GetRemoconMethodName(int code)
        {
            string Val = string.Empty;

            // Codes 0 to 2 have labels; any other value gives an empty string.
            switch (code)
            {
                case 0:
                    Val = "ワンタッチ通知";
                    break;
                case 1:
                    Val = "ワンタッチ録音通知";
                    break;
                case 2:
                    Val = "選択";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        public static string GetDoAuthName(int code)
        {
            string Val = string.Empty;

            // 0 means no authentication and 1 means authentication; any other value gives an empty
            // string.
            switch (code)
            {
                case 0:
                    Val = "認証しない";
                    break;
                case 1:
                    Val = "認証する";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        public static string GetRemoconValidDigitsName(int code)
        {
            string Val = string.Empty;

            // Only the values 0, 4 and 8 have labels, where 0 means all digits and the others are
            // digit counts; values such as 6 give an empty string.
            switch (code)
            {
                case 0:
                    Val = "全て";
                    break;
                case 4:
                    Val = "下４桁";
                    break;
                case 8:
                    Val = "下８桁";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        //停止方法停止方法の取得
        public static string GetStopMethodName(int code)
        {
            string Val = string.Empty;

            // 0 stops after the call ends and 1 stops at once; any other value gives an empty
            // string.
            switch (code)
            {
                case 0:
                    Val = "通話終了後に停止";
                    break;
                case 1:
                    Val = "即時停止";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        // 回線種別
        public static string GetLineTypeName(int code)
        {
            string Val = string.Empty;

            // Unlike the overload that takes two arguments, this one maps only codes 0 and 17;
            // everything else gives an empty string.
            switch (code)
            {
                case 0:
                    Val = "通常回線";
                    break;
                case 17:
                    Val = "ナンバーディスプレイ回線";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }
        // 回線切断検出アラーム
        public static string GetLineDisconnectAlarmName(int code)
        {
            string Val = string.Empty;
            // The order is reversed compared with GetRadioButtonName: here 0 shows する and 1 shows
            // しない.
            switch (code)
            {
                case 0:
                    Val = "する";
                    break;
                case 1:
                    Val = "しない";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        // 電話応答機器を検出
        public static string GeParaTelName(int code)
        {
            string Val = string.Empty;
            // The value stored for "on" is 8, not 1, so a code of 1 gives an empty string.
            switch (code)
            {
                case 0:
                    Val = "しない";
                    break;
                case 8:
                    Val = "する";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        // 話中音検出方式
        public static string GetBusyToneDetectMethodName(int code)
        {
            string Val = string.Empty;
            switch (code)
            {
                case 0:
                    Val = "1秒周期";
                    break;
                case 1:
                    Val = "周期性";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        // 話中音エコーキャンセラー
        public static string GetBusyEchoCancelName(int code)
        {
            string Val = string.Empty;
            switch (code)
            {
                case 0:
                    Val = "無効";
                    break;
                case 1:
                    Val = "有効";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        // ONフック検出
        public static string GetOnHookDetectName(int code)
        {
            string Val = string.Empty;
            // Every nonzero code, negative ones included, shows する.
            if (code == 0)
            {
                Val = "しない";
            }
            else
            {
                Val = "する";
            }

            return Val;
        }


        // 回線レベル
        public static string GetLineLevelName(int code)
        {
            string Val = string.Empty;
            // 0 is the standard level and 1 and 2 are the two boosted levels; any other value
            // gives an empty string.
            switch (code)
            {
                case 0:
                    Val = "標準";
                    break;
                case 1:
                    Val = "+6dB";
                    break;
                case 2:
                    Val = "+12dB";
                    break;
                default:
                    Val = string.Empty;
                    break;
            }

            return Val;
        }

        /// <summary>
        /// Stopwatch:
        /// </summary>
        /// <param name="sw"></param>
        /// <returns>
        /// x時間 x分 x秒 xxx
        /// </returns>
        public static string SwToString(Stopwatch sw)
        {
            // Uses only the hour component of Elapsed, so whole days are dropped: 25 hours shows
            // as 1時間. For example, 3,723,456 ms gives 1時間 2分 3秒 456ミリ秒. With a null stopwatch,
            // each value is null and formats as empty text, leaving only the unit labels.
            return string.Format("{0}時間 {1}分 {2}秒 {3:000}ミリ秒"
                , sw?.Elapsed.Hours
                , sw?.Elapsed.Minutes
                , sw?.Elapsed.Seconds
                , sw?.Elapsed.Milliseconds
                );
        }

        /// <summary>
        /// BoxFormで削除に利用
        /// NOTE 電話機器登録画面デザイン変更前の、削除ボタンの有効化判定
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool CheckEnabled(Control control)
        {
            // A disabled control gives false at once, without looking at its parents.
            if (!control.Enabled)
            {
                return false;
            }

            // Walks up through the parents, so the result is true only when the control and every
            // container above it are enabled; reaching a control with no parent ends the walk with
            // true.
            return control.Parent == null || CheckEnabled(control.Parent);
        }
    }
}
