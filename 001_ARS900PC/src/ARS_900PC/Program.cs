/*
 * Starts the application in a fixed order, each step able to end the run with a dialog. It first
 * installs exception handlers and repairs unreadable user settings. It then fills LocalData from
 * settings and constants, clears read-only attributes, and claims a machine-wide mutex so that
 * only one instance runs. Next it falls back to the initial folders when saved ones lack access,
 * shows a start notice, and deletes temporary folders. Finally it opens the database behind a
 * splash form and shows the main menu modally. The flgStart flag, set once settings are valid,
 * decides whether the catch block and the finally block show their exception and
 * end-of-application dialogs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Common;
using Common.Logic;
using Common.Database;

using ARS_900PC.Base;

namespace ARS_900PC
{
    /// <summary>
    /// メインプログラム。
    /// </summary>
    static class Program
    {
        #region Fields
        // 多重起動防止用の Mutex。
        private static Mutex _mutex = null;
        #endregion

        #region Methods
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Until this becomes true, exceptions are swallowed and no end notice is shown; once
            // it is true, every later return still passes through finally and shows the end
            // notice.
            bool flgStart = false;

            try
            {
                // Exceptionのハンドル
                System.Windows.Forms.Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                // With CatchException mode set just before, exceptions on the UI thread raise
                // ThreadException, while the AppDomain event covers other threads; both go to
                // HandleUnhandledException.
                System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler( OnGuiUnhandedException );
                System.AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler( OnUnhandledException );

                // Settingsのバージョンアップによる不整合有無のチェック
                if(!CheckUserConfig())
                {
                    // Returns before flgStart is set, so only CheckUserConfig's own dialog is
                    // shown.
                    return;
                }
                // Settings値をセット
                flgStart = true;
                // The log level is read from settings here and copied to LocalData.DebugLevel
                // below, so this assignment must come first.
                LocalData.GlobalData.DebugLevel = global::ARS_900PC.Properties.Settings.Default.LogLevel;
                LocalData.MachineName = "ARS-900";
                LocalData.AppName = "ARS-900PC";
                LocalData.AppTitle = "ARS-900 制御用ソフト";
                LocalData.DatabaseName = "ars-900.db";
                LocalData.LogName = "ARS900PC";

                LocalData.DebugLevel = LocalData.GlobalData.DebugLevel;
                // 装置からのダウンロード先は起動時に空にするFTP一時フォルダ
                LocalData.FileDownloadPathHistory = LocalData.FtpWorkPath;


                //Local Dataのセット
                LocalData.MailAddrInputLimit = global::ARS_900PC.Properties.Settings.Default.MailAddrInputLimit;
                // An empty saved path selects the initial folder, in the next two lines as well.
                LocalData.StandardInputLimit = global::ARS_900PC.Properties.Settings.Default.StandardInputLimit;
                // データフォルダとログフォルダは保存された選択先、未選択なら初期フォルダ
                LocalData.DataFolderPath = string.IsNullOrEmpty(global::ARS_900PC.Properties.Settings.Default.DataFolderPathHistory) ? LocalData.InitialDatabaseFolderPath : global::ARS_900PC.Properties.Settings.Default.DataFolderPathHistory;
                LocalData.PcLogPath = string.IsNullOrEmpty(global::ARS_900PC.Properties.Settings.Default.LogFilePathHistory) ? LocalData.InitialLogFolderPath : global::ARS_900PC.Properties.Settings.Default.LogFilePathHistory;

                // 起動時のLogファイル及びフォルダのReadonlyAttributeを削除
                try
                {
                    // Any failure here shows a message and ends the run; finally still shows the
                    // end notice because flgStart is already true.
                    Function.RemoveReadonlyAttribute(LocalData.RegPath);
                    Function.RemoveReadonlyAttribute(LocalData.PcLogPath);
                    Function.RemoveReadonlyAttribute(LocalData.InitialDatabaseFolderPath);
                }
                catch(Exception ex)
                {
                    CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.LogWriteFailureAppEnd, CMessageDlg.MsgSubCode.APP_START, ex.Message);
                    return;
                }
                // 多重起動は不許可
                try
                {
                    // The Global\ prefix makes the name machine-wide. The constructor throws
                    // UnauthorizedAccessException when an existing mutex of that name cannot be
                    // opened by this user, which is reported as a start by another user.
                    _mutex = new Mutex(false, @"Global\ARS_900PC");
                }
                catch(UnauthorizedAccessException ex)
                {
                    CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.AnothreUserStart, CMessageDlg.MsgSubCode.APP_START, ex.Message);
                    return;
                }
                catch(Exception ex)
                {
                    CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.Exception, CMessageDlg.MsgSubCode.APP_START, ex.Message);
                    return;
                }
                // A zero timeout tests ownership without blocking; false means another process
                // holds the mutex. The static field keeps the mutex referenced while this process
                // runs.
                if(!_mutex.WaitOne(0, false))
                {
                    CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.ArreadtStart, CMessageDlg.MsgSubCode.APP_START);
                    return;
                }
                // フォルダのアクセス権限があるかチェック
                if(!ProgramBase.IsFolderAccessPermissionCheck(LocalData.PcLogPath))
                {
                    // アクセス権限がなければログの保存先を使用できなくする。
                    global::ARS_900PC.Properties.Settings.Default.LogFilePathHistory = string.Empty;
                    // The log folder falls back silently, while the data folder below shows a
                    // dialog with the old and new paths.
                    LocalData.PcLogPath = LocalData.InitialLogFolderPath;
                }
                if(!ProgramBase.IsFolderAccessPermissionCheck(LocalData.DataFolderPath))
                {
                    // アクセス権限がなければ処理を停止させないよう保存先を変更する
                    CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.InitialSaveFolder, CMessageDlg.MsgSubCode.DIR, string.Empty, LocalData.DataFolderPath, LocalData.InitialDatabaseFolderPath);
                    global::ARS_900PC.Properties.Settings.Default.DataFolderPathHistory = string.Empty;
                    LocalData.DataFolderPath = LocalData.InitialDatabaseFolderPath;
                }

                // アプリケーション起動の通知
                if(CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.AppStart, CMessageDlg.MsgSubCode.INFO, Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location)) == DialogResult.Abort)
                {
                    // Abort from the start notice ends the run before any temporary folder is
                    // deleted.
                    return;
                }
                // テンポラリフォルダの削除
                try
                {
                    // FtpWorkPath is also the download history folder set above, so downloads from
                    // the device always begin in an empty folder.
                    Function.DeleteDir(Path.GetDirectoryName(LocalData.DatabaseTempFilePath));
                    Function.DeleteDir(LocalData.FtpWorkPath);
                }
                catch(Exception ex)
                {
                    CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.LogWriteFailureAppEnd, CMessageDlg.MsgSubCode.APP_START, ex.Message);
                    return;
                }
                // Initialised before CheckInitDb, which opens the database.
                CSqLiteCommandConnectionHelper.Initialise();

                // Both calls must run before the first form, the splash, is created.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                using (frmSplash splForm = new frmSplash())
                {
                    splForm.Show();
                    // Timed from the moment the splash appears; each wait loop below runs until
                    // LocalData.SplashWindowWait is reached on Elapsed.Seconds or until the splash
                    // reports Cancel.
                    Stopwatch timeout = new Stopwatch();
                    timeout.Start();
                    // データベースファイルの読み込み
                    if (!ProgramBase.CheckInitDb())
                    {
                        splForm.SetStatus("データベースファイルの初期化に失敗しました。");
                        // 起動タイムアウト秒までウェイト
                        while (timeout.Elapsed.Seconds < LocalData.SplashWindowWait)
                        {
                            // Pumping messages keeps the splash responsive, so that a cancel on it
                            // can end the wait.
                            Application.DoEvents();
                            if (splForm.DialogResult == DialogResult.Cancel)
                            {
                                break;
                            }
                        }
                        timeout.Stop();
                        return;
                    }
                    using (CFileLogic logic = new CFileLogic())
                    {
                        bool flgInit;
                        try
                        {
                            // The || short-circuits, so Sequrity.Init runs only after
                            // SetInitialData succeeds; a false from either, or an exception, marks
                            // initialisation as failed.
                            flgInit = !logic.SetInitialData() || !LocalData.Sequrity.Init();
                        }
                        catch (Exception)
                        {
                            flgInit = true;
                        }
                        if (flgInit)
                        {
                            splForm.SetStatus("データベースファイルの初期化に失敗しました。");
                            // 起動タイムアウト秒までウェイト
                            while (timeout.Elapsed.Seconds < LocalData.SplashWindowWait)
                            {
                                Application.DoEvents();
                                if (splForm.DialogResult == DialogResult.Cancel)
                                {
                                    break;
                                }
                            }
                            // After the wait, the database file is deleted and the user is asked
                            // about a restart; Yes calls Application.Restart, and either way this
                            // run returns through finally.
                            timeout.Stop();
                            // データベースファイルの削除
                            Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(LocalData.DatabaseFilePath);
                            //  DB初期化ｴﾗｰ、機械を再起動します。（ｱﾌﾟﾘｹｰｼｮﾝ名[%s]）
                            if (DialogResult.Yes == CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.DbInitErrReboot, CMessageDlg.MsgSubCode.DB, Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location)))
                            {
                                // 再起動
                                Application.Restart();
                            }
                            return;
                        }
                    }

                    // The main form is built while the splash is still shown, and the splash's
                    // DialogResult is checked again both before and after the remaining wait.
                    using (frmMainMenu frm = new frmMainMenu(splForm))
                    {
                        if (splForm.DialogResult != DialogResult.Cancel)
                        {
                            while (timeout.Elapsed.Seconds < LocalData.SplashWindowWait)
                            {
                                Application.DoEvents();
                                if (splForm.DialogResult == DialogResult.Cancel)
                                {
                                    break;
                                }
                            }
                            timeout.Stop();
                            if (splForm.DialogResult != DialogResult.Cancel)
                            {
                                // Blocks until the main menu closes, and then the run continues
                                // through finally.
                                frm.ShowDialog();
                            }
                            else
                            {
                                // 強制終了の場合は何もせず閉じる。
                                splForm.Hide();
                            }
                        }
                        else
                        {
                            timeout.Stop();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Exceptions raised before flgStart is set end the run without any dialog.
                if(flgStart)
                {
                    CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.Exception, CMessageDlg.MsgSubCode.EXCEPT, ex.Message);
                }
            }
            finally
            {
                if(flgStart)
                {
                    // アプリケーション終了
                    CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.AppEnd, CMessageDlg.MsgSubCode.INFO, Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location));
                }
            }
        }

        /// <summary>
        /// UnhandledExceptionのハンドラ。
        /// </summary>
        /// <param name="o">obj</param>
        private static void HandleUnhandledException(object o)
        {
            // ExceptionObject is typed as object, so a thrown value that is not an Exception shows
            // nothing.
            Exception ex = o as Exception;
            if (ex != null)
            {
                CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.Exception, CMessageDlg.MsgSubCode.EXCEPT, ex.Message);
            }
        }

        /// <summary>
        /// UnhandledExceptionのevent。
        /// </summary>
        /// <param name="sender">send</param>
        /// <param name="e">e</param>
        private static void OnUnhandledException( object sender, UnhandledExceptionEventArgs e )
        {
            HandleUnhandledException( e.ExceptionObject );
        }

        /// <summary>
        /// ThreadException のevent。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private static void OnGuiUnhandedException( object sender, ThreadExceptionEventArgs e )
        {
            HandleUnhandledException( e.Exception );
        }

        /// <summary>
        /// 現行Settingsとバージョンアップ前のSettingsの不整合を解消する。
        /// </summary>
        private static bool CheckUserConfig()
        {
            bool flgResult = true;
            try
            {
                // 全Settings値を読み込んで書き戻し、不整合があれば例外とする
                foreach(System.Configuration.SettingsProperty sp in global::ARS_900PC.Properties.Settings.Default.Properties)
                {
                    // Assigning each value to itself forces every setting to be loaded and
                    // converted, and Save writes them back; any exception here means the user
                    // settings cannot be used.
                    global::ARS_900PC.Properties.Settings.Default[sp.Name] = global::ARS_900PC.Properties.Settings.Default[sp.Name];
                }
                global::ARS_900PC.Properties.Settings.Default.Save();
            }
            catch(Exception)
            {
                flgResult = false;
                string configPath = string.Empty;
                try
                {
                    // OpenExeConfiguration may itself fail on the damaged file, and the
                    // exception's Filename then supplies the path to delete.
                    configPath = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                }
                catch(System.Configuration.ConfigurationErrorsException cex)
                {
                    configPath = cex.Filename;
                }
                try
                {
                    // The folder's read-only attribute is cleared first so that File.Delete can
                    // remove the damaged file.
                    Function.RemoveReadonlyAttribute(Path.GetDirectoryName(configPath));
                    File.Delete(configPath);
                    // MessageDlgのShowMsgBox()ではなく、CMessageDlgのShowMessageDialog()を使用しないとSettings.SettingsValue()で呼び出したときにループする。
                    CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.RebootDueToConfigCorruption, CMessageDlg.MsgSubCode.SET_FILE);
                }
                catch(Exception cex)
                {
                    // The same message is shown with the exception text when removing the file
                    // fails.
                    CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.RebootDueToConfigCorruption, CMessageDlg.MsgSubCode.SET_FILE, cex.Message);
                }
            }
            // False makes Main return before flgStart is set.
            return flgResult;
        }
        #endregion
    }
}
