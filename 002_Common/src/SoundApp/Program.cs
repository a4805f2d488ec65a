/*
 * Starts the sound application. It installs global exception handlers and validates the per-user
 * settings file. It then fills LocalData with fixed names and with values taken by position from
 * the command line, and falls back to default folders when the given ones are not accessible.
 * After showing the start message it initialises the SQLite connection helper, prepares the sound
 * directory, removes leftover work files and checks the database. Finally it opens one of three
 * forms modally, chosen by the method number. The start and end messages are tied to
 * isInitComplete, so both appear only after the settings check has passed.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Configuration;
using System.Drawing;
using System.IO;

using SoundApp.Properties;
using SoundApp.SoundLogic;

using Common;
using Common.Database;
using ARS_900PC.Base;


namespace SoundApp
{
    public static class Program
    {
        /// <summary>
        /// Defaults to true and is overwritten by the first command-line argument, which yields
        /// true only for the exact string "1".
        /// </summary>
        public static bool NewSet = true;
        /// <summary>
        /// Set from the second argument by the same rule; with a single argument it keeps its
        /// default of true.
        /// </summary>
        public static bool UseSchedule = true;
        /// <summary>
        /// RGB 230,230,230, a light gray, paired with the white even-row colour.
        /// </summary>
        public static Color LISTVIEW_ODDROW_COLOR = Color.FromArgb(230, 230, 230);
        public static Color LISTVIEW_EVENROW_COLOR = Color.White;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Stays false until CheckUserConfig succeeds; the catch and finally blocks test it, so
            // a failure before then produces neither the exception dialog nor the end message.
            bool isInitComplete = false;

			try
            {
                // These must be set before any window is created; CatchException sends exceptions
                // from the UI message loop to ThreadException instead of terminating the process.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += new ThreadExceptionEventHandler(OnGuiUnhandedException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);

                // 設定ファイルのチェック
                if (!CheckUserConfig())
                {
                    return;
                }

                // From here on every exit, including the early returns below, runs the finally
                // block and shows the end message.
                isInitComplete = true;

                // 固有データ設定
                LocalData.MachineName = @"ARS-900";
                LocalData.AppName = @"ARS-900PC";
                LocalData.AppTitle = @"ARS-900 制御用ソフト";
                LocalData.DatabaseName = @"ars-900.db";
                LocalData.LogName = @"ARS900PC";

                // コマンドラインパラメータの解析
                int iMethod = 0;
                bool bForceGoNoNotImport = false;
                // With no arguments the program stops here, after the end message in finally,
                // without touching folders, files or the database.
                if (args.Length == 0)
                {
                    Console.WriteLine(@"コマンドライン引数はありません。");
                    return;
                }

                // Index of the current argument; each case below reads the argument at one fixed
                // position, so values cannot be skipped or reordered. Positions 2 and 3 fall to
                // the default branch and are ignored.
                int Line = 0;
                foreach (string cmdWord in args)
                {
                    switch (Line)
                    {
                        // 0:新規データ
                        case 0:
                            NewSet = (bool)(cmdWord == @"1");
                            break;

                        // 1:スケジュール予約
                        case 1:
                            UseSchedule = (cmdWord == @"1");
                            break;

                        // 2:データソース

                        // 3:コネクション文字列

                        // 4:デバッグレベル
                        case 4:
                            // Matching is exact and case-sensitive, so for example "level1" or an
                            // empty string selects LEVEL3.
                            switch (cmdWord)
                            {
                                case @"LEVEL0":
                                    LocalData.DebugLevel = LogLevel.LEVEL0;
                                    break;

                                case @"LEVEL1":
                                    LocalData.DebugLevel = LogLevel.LEVEL1;
                                    break;

                                case @"LEVEL2":
                                    LocalData.DebugLevel = LogLevel.LEVEL2;
                                    break;

                                default:
                                    LocalData.DebugLevel = LogLevel.LEVEL3;
                                    break;
                            }
                            break;

                        // 5:コールログパス
                        case 5:
                            LocalData.PcLogPath = cmdWord;
                            break;

                        // 6:データフォルダパス
                        case 6:
                            LocalData.DataFolderPath = cmdWord;
                            break;

                        // 7:発信遅延時間
                        case 7:
                            LocalData.PreviousSilenceMilliseconds = Common.Logic.Function.ToInt(cmdWord, 0);
                            break;

                        // 8:起動メソッド
                        case 8:
                            iMethod = Common.Logic.Function.ToInt(cmdWord, 0);
                            break;

                        // 9:定義ファイル取り込み要求無し
                        case 9:
                            bForceGoNoNotImport = Common.Logic.Function.ToBool(cmdWord, false);
                            break;

                        default:
                            break;
                    }
                    Line++;
                }

                // An inaccessible log folder is replaced silently by the initial log folder,
                // whereas the data folder below is replaced only after a dialog showing both the
                // rejected and the replacement path.
                if (!ProgramBase.IsFolderAccessPermissionCheck(LocalData.PcLogPath))
                {
                    LocalData.PcLogPath = LocalData.InitialLogFolderPath;
                }

                if (!ProgramBase.IsFolderAccessPermissionCheck(LocalData.DataFolderPath))
                {
                    Common.Logic.CMessageDlg.ShowMessageDialog((IWin32Window)null, Common.Logic.CMessageDlg.MsgName.InitialSaveFolder, Common.Logic.CMessageDlg.MsgSubCode.DIR, string.Empty, LocalData.DataFolderPath, LocalData.InitialDatabaseFolderPath);
                    LocalData.DataFolderPath = LocalData.InitialDatabaseFolderPath;
                }

                // ローカルデータ及び、録音ファイルデータベースパス読み込みチェック
                if (!string.IsNullOrEmpty(LocalData.FileSavePathHistory))
                {
                    if (!ProgramBase.IsFolderAccessPermissionCheck(LocalData.FileSavePathHistory))
                    {
                        LocalData.FileSavePathHistory = string.Empty;
                    }
                }

                // アプリケーションの開始ログを書き込む
                if (Common.Logic.CMessageDlg.ShowMessageDialog((IWin32Window)null, Common.Logic.CMessageDlg.MsgName.AppStart, Common.Logic.CMessageDlg.MsgSubCode.INFO, Path.GetFileName(Assembly.GetExecutingAssembly().Location), "") == DialogResult.Abort)
                {
                    return;
                }

                // 接続初期化及び、ローカルデータ及び定義ファイル読み込み
                CSqLiteCommandConnectionHelper.Initialise();

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Created up front so later code can rely on the sound directory existing.
                if (!Directory.Exists(CDefines.SoundDirectory))
                {
                    Directory.CreateDirectory(CDefines.SoundDirectory);
                }

                string FileName = string.Empty;

                // 残った合成フォルダーがあったら強制削除
                FileName = CDefines.TempVoiceFile;
                // Leftover temporary files are removed before any form opens, so a previous run
                // that ended abnormally cannot leave stale work data behind.
                if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(FileName))
                {
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(string.Format(FileName));
                }

                // 残った録音フォルダーがあったら強制削除
                FileName = CDefines.TempRecordFile;
                if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(FileName))
                {
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(string.Format(FileName));
                }

                //取引サービスツールの場合は、録音FIFOは消さない
                if ((iMethod != 46) && (iMethod != 47))
                {
                    // 残った録音作業ファイルを強制削除
                    FileName = CDefines.RecordWorkFile;
                    if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(FileName))
                    {
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(string.Format(FileName));
                    }
                }

                // 残った取込作業ファイルを強制削除
                FileName = CDefines.ImportWorkFile;
                if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(FileName))
                {
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(string.Format(FileName));
                }


                // データベースの初期化
                if (!ProgramBase.CheckInitDb())
                {
                    return;
                }

                // 執務編集へ
                if (iMethod == 46)
                {
                    using (frmWizardVoiceCreate frmWiz = new frmWizardVoiceCreate(bForceGoNoNotImport))
                    {
                        frmWiz.ShowDialog();
                    }
                }
                else if (iMethod == 47)
                {
                    using (frmWizardRecord frmWiz = new frmWizardRecord(bForceGoNoNotImport))
                    {
                        frmWiz.ShowDialog();
                    }
                }
                // 通常起動
                else
                {
                    using (SoundApp.frmSoundMain frmMain = new SoundApp.frmSoundMain())
                    {
                        frmMain.ShowDialog();
                    }
                }
            }
            catch (Exception Ex)
            {
                // Exceptions raised before the settings check passed are swallowed without a
                // dialog.
                if (isInitComplete == true)
                {
                    Common.Logic.CMessageDlg.ShowMessageDialog((IWin32Window)null, Common.Logic.CMessageDlg.MsgName.Exception, Common.Logic.CMessageDlg.MsgSubCode.EXCEPT, Ex.Message, "");
                }
            }
            finally
            {
                if (isInitComplete == true)
                {
                    Common.Logic.CMessageDlg.ShowMessageDialog((IWin32Window)null, Common.Logic.CMessageDlg.MsgName.AppEnd, Common.Logic.CMessageDlg.MsgSubCode.INFO, Path.GetFileName(Assembly.GetExecutingAssembly().Location), "");
                }
            }
        }
        /// <summary>
        /// Takes object because AppDomain supplies ExceptionObject as object. Anything that is not
        /// an Exception is ignored without a message.
        /// </summary>
        private static void HandleUnhandledException(object o)
        {
            Exception ex = o as Exception;
            if (ex != null)
            {
                Common.Logic.CMessageDlg.ShowMessageDialog((IWin32Window)null, Common.Logic.CMessageDlg.MsgName.Exception, Common.Logic.CMessageDlg.MsgSubCode.EXCEPT, ex.Message, "");
            }
        }

        // UnhandledExceptionEvent handler on a secondary thread. 
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleUnhandledException(e.ExceptionObject);
        }

        // UnhandledExceptionEvent handler on the GUI thread, e.g., anonymous handler doing UI updates. 
        private static void OnGuiUnhandedException(object sender, ThreadExceptionEventArgs e)
        {
            HandleUnhandledException(e.Exception);
        }

        // システム設定に不具合がある場合は、ユーザー設定を元に戻す
        // Windows Vista/7 に展開すると、C:\Users\(User Account)\AppData\Local\(出力会社名)\(出力製品名)_Url_(アルゴリズム名と連動したハッシュ文字列)\(バージョン)\user.config に出力される
        // プロジェクトを作成し直すとバージョンの値が 1.0.0.0 にリセットされるので、保守をするために Settings.settings の最低限のバージョン番号に注意が必要
        // 運用時のバージョン番号と下位のバージョンでは SettingsLoadError("システムコンフィギュレーションコミュニケーションエラー")が発生するので、
        // インストールし直してもユーザー設定が使えない
        private static bool CheckUserConfig()
        {
            bool IsChecked = true;

            try
            {
                foreach (SettingsProperty Prop in Settings.Default.Properties)
                {
                    // 設定値をメモリ上に保持しているので、この処理でユーザー設定ファイルの値が、ファイルの物理的なプロパティに近い検証用の値に置き換わる
                    Settings.Default[Prop.Name] = Settings.Default[Prop.Name];
                }
                Settings.Default.Save();

                // 運用(システム)を削除するとシステム設定ファイル中のタグ要素は空になるので、運用(システム)の再インストール後には、
                // 不完全なシステム設定ファイルをもう一度削除しても、値の反映はされない
                // 運用(システム)を再インストールしても状態が変わらないことに注意してください
            }
            catch (Exception)
            {
                // Returning false makes Main exit at once; the dialogs below ask the user to
                // restart so that a fresh settings file is created.
                IsChecked = false;

                // インストールしたファイル一式のパスを返す（署名済みのアプリケーションで GetExecutingAssembly().Location を使用すると、一時ファイルの場所が返されることがある）
                // ユーザー単位のアプリケーション設定ファイルのパスを取得する
                // ＞＞＞ "C:\\Users\\(user account)\\AppData\\Local\\(出力会社名)\\(出力製品名)_<アルゴリズム名と連動したハッシュ文字列>\\1.0.0.0\\user.config"
                string UserConfigFilePath = string.Empty;
                try
                {
                    // ＞＞＞ C:/Users/(user account)/AppData/Local/(出力会社名)/ARS900/1.0.0.0/user.config
                    UserConfigFilePath = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                }
                catch (ConfigurationErrorsException CEx)
                {
                    // When opening the configuration itself fails, the exception still carries the
                    // path of the offending file, which is then deleted.
                    UserConfigFilePath = CEx.Filename;
                }

                // ユーザー設定ファイルに不具合があれば、ユーザー設定値を削除するので（新たにユーザー設定ファイルを作成するので）、
                // このアプリケーションを再起動してください
                try
                {
                    // 読み取り専用属性を解除しないとユーザー設定ファイルの削除で、アクセス許可エラーになるので注意してください
                    Common.Logic.Function.RemoveReadonlyAttribute((System.IO.Path.GetDirectoryName(UserConfigFilePath)));
                    // Any failure here, such as a missing path or denied access, is caught below
                    // and shown with the same restart message plus the exception text.
                    System.IO.File.Delete(UserConfigFilePath);

                    //「ローカルユーザの設定ファイルが削除されました。アプリケーションを再起動してください」
                    Common.Logic.CMessageDlg.ShowMessageDialog((IWin32Window)null, Common.Logic.CMessageDlg.MsgName.RebootDueToConfigCorruption, Common.Logic.CMessageDlg.MsgSubCode.SET_FILE, "", "");
                }
                catch (Exception Ex2)
                {
                    Common.Logic.CMessageDlg.ShowMessageDialog((IWin32Window)null, Common.Logic.CMessageDlg.MsgName.RebootDueToConfigCorruption, Common.Logic.CMessageDlg.MsgSubCode.SET_FILE, Ex2.Message, "");
                }
            }
            return IsChecked;
        }
    }
}
