/*
 * Central message-box service. Each MsgName key picks a row of the static _MesInfo table, which
 * holds the text, icon, buttons, default button, numeric code, log suffix and log level. Every
 * public ShowMessageDialog overload passes LocalData.AppTitle as the caption and ends in one
 * private worker. That worker fills placeholders with caller arguments, writes a log record
 * through CLogFile.WriteTextLog, shows a MessageBox unless the sub-code is INFO, and counts open
 * dialogs in MsgBoxCnt. If the log call reports failure through its out flag, the worker calls
 * itself to show a log-failure message, with a guard that keeps those failure messages from
 * recursing again.
 */
using System.Linq;
using Common.Base;
using System.Windows.Forms;

namespace Common.Logic
{
    /// <summary>
    /// 共通メッセージダイアログ
    /// </summary>
    public class CMessageDlg
    {
        #region "メッセージダイアログ管理情報"
        /// <summary>メッセージダイアログ管理情報</summary>
        public struct MESSAGE_INFO
        {
            /// <summary>
            /// The constructor arguments follow the column order of the table rows: key, text,
            /// icon, buttons, default button, code, log suffix, level. Because MESSAGE_INFO is a
            /// struct, each row is held by value inside _MesInfo. The worker's LINQ projections
            /// therefore read copies of the row and cannot change the table through them.
            /// </summary>
            public MESSAGE_INFO(MsgName name, string mes, MessageBoxIcon icon, MessageBoxButtons btn, MessageBoxDefaultButton defaultBtn, int code, string logMes, LogLevel lvl)
            {
                Name = name;
                Mes = mes;
                Icon = icon;
                Btn = btn;
                DefaultBtn = defaultBtn;
                Code = code;
                LogMes = "";
                Lvl = lvl;
            }
            /// <summary>
            /// Name is the lookup key for the worker's seven Where/FirstOrDefault scans. If two
            /// rows shared a Name, only the earlier row would ever be read. A name with no row
            /// makes every scan return the default of its field type instead of failing.
            /// </summary>
            public MsgName Name;
            /// <summary>
            /// Mes is composite format text for string.Format. The placeholders {0}, {1} and so on
            /// are filled from the caller's argMes. When the caller passes no arguments, the text
            /// is used exactly as written, braces included. An embedded \r\n becomes a line break
            /// both in the dialog and in the log text.
            /// </summary>
            public string Mes;
            /// <summary>
            /// The icon controls more than the picture. Error adds the hexadecimal code suffix to
            /// the dialog text and maps to LogType.CAUTION. Warning maps to LogType.WARNING. None,
            /// Question and Information map to LogType.INFO. Choosing a different icon for a row
            /// therefore also changes how it is logged.
            /// </summary>
            public MessageBoxIcon Icon;
            /// <summary>
            /// Btn is passed straight to MessageBox.Show, so it decides which DialogResult values a
            /// caller can receive. OK rows return OK. YesNo rows return Yes or No, unless the
            /// log-failure path replaces the result with Abort.
            /// </summary>
            public MessageBoxButtons Btn;
            /// <summary>
            /// On YesNo rows, Button2 makes No the preselected answer, so pressing Enter declines.
            /// A few YesNo rows, such as ImportCheck and DbInitErrReboot, use Button1 instead, so
            /// Enter accepts.
            /// </summary>
            public MessageBoxDefaultButton DefaultBtn;
            /// <summary>
            /// Code appears as four uppercase hexadecimal digits, followed by the sub-code, at the
            /// end of Error-icon dialogs, and it is also passed to the log writer. The value 0x0500
            /// (1280 decimal) makes the worker skip logging entirely. Codes are not required to be
            /// unique, and two rows both use 1280.
            /// </summary>
            public int Code;
            /// <summary>
            /// LogMes is appended directly after the formatted text to build the log line. It never
            /// appears in the dialog.
            /// </summary>
            public string LogMes;
            /// <summary>
            /// Lvl is passed unchanged as the level argument of CLogFile.WriteTextLog. The worker
            /// never branches on it.
            /// </summary>
            public LogLevel Lvl;
        }
        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="name">メッセージ名</param>
        /// <param name="subCode">枝番</param>
        /// <param name="detailMes">補足事項</param>
        /// <param name="argMes">引数</param>
		/// <returns>メッセージ表示結果</returns>
        public static DialogResult ShowMessageDialog(IWin32Window obj, MsgName name, MsgSubCode subCode = MsgSubCode.NONE, string detailMes = "", string argMes = "") => ShowMessageDialog(obj, name, subCode, LocalData.AppTitle, detailMes, argMes);
        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="name">メッセージ名</param>
        /// <param name="subCode">枝番</param>
        /// <param name="title">タイトル</param>
        /// <param name="detailMes">補足事項</param>
        /// <param name="argMes">引数</param>
        /// <returns>メッセージ表示結果</returns>
        private static DialogResult ShowMessageDialog(IWin32Window obj, MsgName name, MsgSubCode subCode, string title, string detailMes, string argMes)
            => ShowMessageDialog(obj, name, subCode, LocalData.AppTitle, detailMes, string.IsNullOrWhiteSpace(argMes) ? new string[0] : new string[] { argMes });

        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="name">メッセージ名</param>
        /// <param name="subCode">枝番</param>
        /// <param name="detailMes">補足事項</param>
        /// <param name="argMes">引数</param>
        /// <returns>メッセージ表示結果</returns>
        public static DialogResult ShowMessageDialog(IWin32Window obj, MsgName name, MsgSubCode subCode, string detailMes, params string[] argMes) => ShowMessageDialog(obj, name, subCode, LocalData.AppTitle, detailMes, argMes);
        // メッセージダイアログ管理情報
        private static MESSAGE_INFO[] _MesInfo = new MESSAGE_INFO[] {
            new MESSAGE_INFO( MsgName.AppStart                              ,"アプリケーション起動"                                                                                                                                                                        ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,1   ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.AppEnd                                ,"アプリケーション終了"                                                                                                                                                                 ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,2   ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ArreadtStart                          ,"既に起動しています。"                                                                                                                                                                ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,3   ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.AnothreUserStart                      ,"別のユーザーで実行されている可能性があります。"                                                                                                                                      ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,4   ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.Exception                             ,"例外が発生しました。"                                                                                                                                                                ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,5   ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DbPassChangeErr                       ,"例外1が発生しました。"                                                                                                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,6   ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DbVerErr                              ,"例外2が発生しました。\r\n設定値を初期化してよろしいですか？"                                                                                                                         ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,7   ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DbVerErrFileRead                      ,"例外3が発生しました。"                                                                                                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,8   ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DbInitErr                             ,"例外4が発生しました。"                                                                                                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,9   ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SetReadErr                            ,"読み込みできません。\r\nしばらくしてから操作してください。"                                                                                                                           ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,10  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.PortNumOutOfRange                     ,"{0} ポート番号が有効範囲外です。\r\n有効範囲は{1}～{2}です。"                                                                                                                        ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,11  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.PasswordShort                         ,"パスワードは4～8桁で入力してください。"                                                                                                                                              ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,12  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.PasswordMismatch                      ,"入力したパスワードが一致しません。"                                                                                                                                                  ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,13  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SoundAppNon                           ,"例外5が発生しました。"                                                                                                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,14  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SoundAppErr                           ,"例外6が発生しました。"                                                                                                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,15  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DataConf                              ,"データの書き込み等が必要な場合は「ファイル管理」処理を行ってください。\r\n編集を終了してよろしいですか？"                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,16  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.PriorityPersonUp                      ,"優先チェック設定がされている個人をリストの上に変更します。"                                                                                                                          ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,17  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ListDispErr                           ,"リスト表示できません。"                                                                                                                                                              ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,18  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.CtrlNoDistinct                        ,"このIDは登録済みです。"                                                                                                                                                              ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,19  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NoId                                  ,"有効なIDが入力されていません。"                                                                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,20  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NoName                                ,"名前が入力されていません。"                                                                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,21  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NoGroupName                           ,"グループ名が入力されていません。"                                                                                                                                                    ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,22  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NoOneTouchName                        ,"ワンタッチ名が入力されていません。"                                                                                                                                                  ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,23  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NoNoticeSet                           ,"本人確認メッセージ、情報メッセージ、メール内容の内、\r\n１つは設定が必要です。"                                                                                                        ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,24  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NoMailName                            ,"メール名が入力されていません。"                                                                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,25  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NoMailTitle                           ,"メールタイトルが入力されていません。"                                                                                                                                                ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,26  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.MstStrErr                             ,"{0}に使用できない文字が含まれています。"                                                                                                                                            ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,27  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FileReadSuccess                       ,"読み込みしました。"                                                                                                                                                                  ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,28  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DeleteCheck                           ,"削除しますか？"                                                                                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,29  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DeleteSuccess                         ,"削除しました。"                                                                                                                                                                      ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,30  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DeleteErr                             ,"例外7が発生しました。"                                                                                                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,31  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.RegSuccess                            ,"設定しました。"                                                                                                                                                                      ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,32  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SetWriteErr                           ,"書き込みできません。\r\nしばらくしてから操作してください。"                                                                                                                           ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,33  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.CreateChannelListFileErr              ,"メッセージ名の変更ができません。\r\nしばらくしてから操作してください。"                                                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,34  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.LogWriteFailureAppEnd                 ,"例外８が発生しました。\r\nアプリケーションを終了します。"                                                                                                                            ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,35  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.LogWriteFailure                       ,"例外８が発生しました。"                                                                                                                                                              ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,36  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SetDestConf                           ,"設定は登録されていません。\r\n編集を取り消しますか？"                                                                                                                                 ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,37  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NotReadErr                            ,"読み込む項目が選択されていません。"                                                                                                                                                  ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,38  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NotWriteErr                           ,"書き込む項目が選択されていません。"                                                                                                                                                  ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,39  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SetWriteSuccess                       ,"設定しました。"                                                                                                                                                                      ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,40  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FileSaveSuccess                       ,"ファイル保存しました。"                                                                                                                                                              ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,41  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FileSaveErr                           ,"ファイル保存できません。\r\n保存先を確認してください。"                                                                                                                                ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,42  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.OverwriteConf                         ,"上書きしますか？"                                                                                                                                                                    ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,43  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SaveSuccess                           ,"保存しました。"                                                                                                                                                                      ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,44  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SaveErr                               ,"保存できません。\r\nしばらくしてから操作してください。"                                                                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,45  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ReadFileLoss                          ,"読み込みできません。\r\n対象のファイルが不足しています。"                                                                                                                             ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,46  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ReadSuccess                           ,"読み込みました。"                                                                                                                                                                    ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,47  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ReadErr                               ,"読み込みできません。\r\nしばらくしてから操作してください。"                                                                                                                           ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,48  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.PlayErr                               ,"再生できません。\r\nスピーカーの接続、再生デバイスを確認してください。"                                                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,49  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SoundInfoReadErr                      ,"再生できません。\r\n音声ファイルが見つからないか、音声フォーマットが違います。"                                                                                                     ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,50  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.RecErr                                ,"録音できません。\r\nマイクの接続、録音デバイスを確認してください。"                                                                                                                  ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,51  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.CreateSoundErr                        ,"音声が作成できません。\r\nしばらくしてから操作してください。"                                                                                                                        ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,52  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.RecMonitorErr                         ,"モニターできません。\r\nマイクの接続、録音デバイスを確認してください。"                                                                                                             ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,53  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.RecLenErr                             ,"1チャネルあたりの録音可能時間を超えたため、録音を停止しました。"                                                                                                                     ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,54  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SoundSetOpenErr                       ,"音声合成詳細設定を読み込みできません。\r\nしばらくしてから操作してください。"                                                                                                       ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,55  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SoundSetReadErr                       ,"音声合成詳細設定を読み込みできません。\r\nしばらくしてから操作してください。"                                                                                                       ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,56  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SoundSetWriteErr                      ,"音声合成詳細設定を書き込みできません。\r\nしばらくしてから操作してください。"                                                                                                       ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,57  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SoundLlbraryReadErr                   ,"音声合成ライブラリを読み込みできません。\r\n再インストールしてください。"                                                                                                            ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,58  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SoundLlbraryInitialSettingsErr        ,"音声合成の初期設定ができません。\r\nしばらくしてから操作してください。"                                                                                                             ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,59  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.BanSentUse                            ,"文章に「{0}」は使用できません。"                                                                                                                                                    ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,60  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.InputSentErr                          ,"文章に使用できる文字は、全角文字のみです。"                                                                                                                                           ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,61  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.InputStrCountOver                     ,"入力できる文字数を{0}文字オーバーしています。"                                                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,62  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SentNon                               ,"文章を入力してください。"                                                                                                                                                            ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,63  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SentSelectNon                         ,"文章を選択してください。"                                                                                                                                                            ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,64  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DicReadErr                            ,"辞書ファイルを読み込みできなかったため、初期化しました。"                                                                                                                            ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,65  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DicMaxOver                            ,"辞書の最大登録件数は３００件です。\r\n辞書ファイルの単号が最大登録件数を超えているため、先頭の３００件を表示します。"                                                                 ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,66  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.CreateSpeechSynthErr                  ,"音声を作成できません。"                                                                                                                                                              ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,67  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.BanSentTitleUse                       ,"文章タイトルに使用できない文字が含まれています。"                                                                                                                                    ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,68  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SentMax                               ,"文章が既に100件保存されています。\r\n上書きする文章を選択してください。"                                                                                                             ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,69  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SentSaveSuccess                       ,"文章を保存しました。"                                                                                                                                                                ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,70  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SentSaveErr                           ,"文章を保存できません。\r\nしばらくしてから操作してください。"                                                                                                                        ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,71  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SentDelete                            ,"次の文章を削除しますか？\r\n{0}"                                                                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,72  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SentDestConf                          ,"入力された文章は音声保存されていません。\r\n編集を取り消しますか？"                                                                                                                 ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,73  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.CreateSpeechSynthLenErr               ,"1チャネルあたりの録音可能時間を超えるため、音声を作成できません。"                                                                                                                 ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,74  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.CreateSpeechSynthPronErr              ,"発音できない文章のため、音声を作成できません。"                                                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,75  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SoundInitConf                         ,"音声合成詳細設定を初期値に戻しますか？"                                                                                                                                              ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,76  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SentReadErr                           ,"文章ファイルを読み込みできなかったため、初期化しました。"                                                                                                                            ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,77  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SentDevideErr                         ,"音声ファイルから文章が取得できません。"                                                                                                                                              ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,78  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.TagDevideErr                          ,"音声ファイルからアクセント、ポーズが取得できません。"                                                                                                                                ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,79  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.WordNon                               ,"単語を入力してください。"                                                                                                                                                            ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,80  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.InputWordErr                          ,"単語に使用できる文字は、全角文字のみです。"                                                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,81  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.BanWordUse                            ,"単語に「{0}」は使用できません。"                                                                                                                                                    ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,82  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.BanSpaceUse                           ,"単語にスペースは使用できません。"                                                                                                                                                    ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,83  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.HowToRead                             ,"読み方を入力してください。"                                                                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,84  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.HowToReadErr_1                        ,"読み方に使用できる文字は、全角カタカナ、アクセント「＾」、区切り「/」です。"                                                                                                         ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,85  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.HowToReadErr_2                        ,"読み方の区切り「/」は1単語に9個までです。"                                                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,86  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.HowToReadErr_3                        ,"読み方の区切り「/」は連続して入力できません。"                                                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,87  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.HowToReadErr_4                        ,"読み方の区切り「/」は末尾に入力できません。"                                                                                                                                        ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,88  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.HowToReadErr_5                        ,"読み方のアクセント「＾」は区切り「/」ごとに1個までです。"                                                                                                                            ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,89  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.HowToReadErr_6                        ,"読み方の先頭にアクセント「＾」、区切り「/」は使用できません。"                                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,90  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.HowToReadErr_7                        ,"読み方の区切り「/」の直後にアクセント「＾」は使用できません。"                                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,91  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.AlreadyWord                           ,"「{0}」は既に登録されています。\r\n読み方と品詞を上書きしますか？"                                                                                                                 ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,92  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.WordOverwriteConf                     ,"単語を上書きしますか？"                                                                                                                                                              ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,93  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.WordListNoSelect                      ,"単語リストを選択してください。"                                                                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,94  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.WordDelConf                           ,"単語を削除しますか？"                                                                                                                                                                ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,95  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FileImportTypeErr                     ,"{0}はファイル形式が違うため取り込みできません。\r\n有効なファイル形式：\r\nu-Law 8,000Hz 8ビット モノラル\r\nPCM 22,050Hz 16ビット モノラル、ステレオ\r\nPCM 44,100Hz 16ビット モノラル、ステレオ" ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,96  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FileImportLenErr                      ,"{0}は1チャネルあたりの録音可能時間を超えているため取り込みできません。"                                                                                                           ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,97  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ConvStop                              ,"変換を中止しました。\r\n保存されていた音声は削除されました。"                                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,98  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ConvStopTemp                          ,"変換を中止しました。"                                                                                                                                                                ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,99  ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SameFile                              ,"取り込み先のメッセージチャネルと同じファイルを取り込むことはできません。"                                                                                                            ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,100 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.MsgSelectNon                          ,"メッセージチャネルを選択してください。"                                                                                                                                              ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,101 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.MsgOverwriteConf_1                    ,"選択されたメッセージチャネルには音声が保存されています。\r\n上書きしますか？"                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,102 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.MsgOverwriteConf_2                    ,"選択されたメッセージチャネルはスケジュールで使用されています。\r\n上書きしますか？"                                                                                               ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,103 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.MsgOverwriteConf_3                    ,"選択されたメッセージチャネルは音声が保存されており、スケジュールで使用されています。\r\n上書きしますか？"                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,104 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.MsgDelConf                            ,"選択されたメッセージチャネルを削除しますか？"                                                                                                                                        ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,105 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.MsgUseDelConf                         ,"選択されたメッセージチャネルはスケジュールで使用されています。\r\n削除しますか？"                                                                                                   ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,106 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NoInputError                          ,"{0} が、入力されていません。"                                                                                                                                                        ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,107 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.IllegalCharacterError                 ,"パスに使用できない文字が含まれています。"                                                                                                                                            ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,108 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FolderAccessError                     ,"パスにアクセスできません。"                                                                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,109 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.VolumeIdentifierError                 ,"入力したパスに、ボリューム識別子以外の「:」があります。"                                                                                                                             ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,110 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.LongPathNameError                     ,"パス名が長すぎます。"                                                                                                                                                                ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,111 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FolderPermissionError                 ,"フォルダーにアクセス権がありません。\r\n{0}"                                                                                                                                         ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,112 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.InitialSaveFolder                     ,"保存先に設定していた「{0}」が存在しません。\r\n保存先を「{1}」に変更します。"                                                                                                         ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,113 ,"○" ,LogLevel.LEVEL0)   
            ,new MESSAGE_INFO( MsgName.InitLineConf                          ,"回線設定を初期化しますか？"                                                                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,114 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.IllegalPositionTagDelete              ,"文章の範囲外にアクセント、ポーズ、速さ、大きさ、ピッチに関する情報があります。\r\n該当箇所の情報を削除しました。"                                                                     ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,115 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.IllegalPositionTag                    ,"文章の範囲外にアクセント、ポーズ、速さ、大きさ、ピッチに関する情報があります。\r\n該当箇所の情報は音声に使用されません。"                                                             ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,116 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportCheck                           ,"インポートしますか？"                                                                                                                                                                ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button1 ,117 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportErrorFormat                     ,"インポートできません。\r\nファイルフォーマットが違います。"                                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,118 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportError                           ,"例外9が発生しました。"                                                                                                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,119 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportNon                             ,"ファイルに個人情報がありません。"                                                                                                                                                    ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,120 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportErrorInputValueNon              ,"インポートできません。\r\n{0}列が入力されていません({1}人目)。"                                                                                                                      ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,121 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportErrorHalfWidthNum               ,"インポートできません。\r\n{0}列には半角数字を入力してください({1}人目)。"                                                                                                           ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,122 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportErrorHalfWidthStrNum            ,"インポートできません。\r\n{0}列には半角英数字を入力してください({1}人目)。"                                                                                                          ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,123 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportErrorDup                        ,"インポートできません。\r\n{0}列に重複した値が入力されています({1},{2}人目)。"                                                                                                         ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,124 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportErrorStringRange                ,"インポートできません。\r\n{0}列の文字数がオーバーしています({1}人目)。\r\n{2}文字以内で文字列を入力してください。"                                                              ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,125 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportErrorNumRange                   ,"インポートできません。\r\n{0}列に有効範囲外の値が入力されています({1}人目)。\r\n有効範囲は{2}～{3}です。"                                                                        ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,126 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ExportError                           ,"エクスポートできません。\r\n保存先を確認してください。"                                                                                                                                ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,127 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ExportSettingValues                   ,"登録値を出力できません。\r\n保存先を確認してください。"                                                                                                                              ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,128 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.CommonInputCheck                      ,"{0}"                                                                                                                                                                                 ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,129 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DupInputError                         ,"{0}に重複した値が入力されています。"                                                                                                                                                ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,130 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DialLenError                          ,"ダイヤルの入力桁数は、{0}桁で入力してください。"                                                                                                                                    ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,131 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.MainUnitNotiOperation                 ,"本体装置が通知動作中のため、設定を変更することはできません。"                                                                                                                      ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,132 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.TcpTestErr                            ,"接続できません。\r\n接続を確認してください。"                                                                                                                                        ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,133 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FtpTestErr                            ,"接続できません。\r\n接続を確認してください。"                                                                                                                                        ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,134 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.TimeElapsedProcessingInterruption     ,"一定時間が経過したため、処理を中断しました。"                                                                                                                                        ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,135 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.MainUnitSetWriteErr                   ,"{0}、設定の書き込みができません。\r\nしばらくしてから操作してください。"                                                                                                              ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,136 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.MainUnitSetReadErr                    ,"{0}、設定の読み込みができません。\r\nしばらくしてから操作してください。"                                                                                                              ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,137 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ExcludeTelNumberErr                   ,"{0}に登録できない電話番号（{1}）が\r\n入力されています。"                                                                                                                            ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,138 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.CtrlTelNumDuplicate                   ,"電話番号1と電話番号2は異なる電話番号を入力してください。"                                                                                                                            ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,139 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.CtrlMailAddressDuplicate              ,"メール1とメール2は異なるメールアドレスを入力してください。"                                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,140 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.CtrlTelNumDistinct                    ,"{0}に入力した番号は登録済みです。\r\nID：{1}　名前：{2}"                                                                                                                             ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,141 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.CtrlMailAddressDistinct               ,"{0}に入力したメールアドレスは登録済みです。\r\nID：{1}　名前：{2}"                                                                                                                   ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,142 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportErrorTelNumDuplicate            ,"インポートできません。\r\n電話番号1と電話番号2に同じ電話番号が入力されています。({0}人目)。"                                                                                        ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,143 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportErrorMailAddressDuplicate       ,"インポートできません。\r\nメール1とメール2に同じメールアドレスが入力されています。({0}人目)。"                                                                                    ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,144 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NoInfoMessage                         ,"情報メッセージを設定してください。"                                                                                                                                                  ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,145 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportErrorExcludeTelNumber           ,"インポートできません。\r\n{0}に使用できない電話番号（{1}）が入力されています。({2}人目)。"                                                                                          ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,146 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DiscardInputChanges                   ,"入力内容は登録されていません。\r\n編集を取り消しますか？"                                                                                                                              ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,147 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.MainUnitOperating                     ,"本体操作中です。\r\nしばらくお待ちください。"                                                                                                                                        ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,148 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NotiStopSelect                        ,"-"                                                                                                                                                                                   ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button1 ,1280 ,"-"  ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SerialMode                            ,"シリアル通信が有効のため、接続できません。\r\n本体装置のシリアル通信設定を解除してください。"                                                                                                     ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,150 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NotiInfoEditCancel                    ,"通知情報は登録されていません。\r\n編集を取り消しますか？"                                                                                                                            ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,151 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NoticeStopErr                         ,"通知停止できません。\r\nしばらくしてから操作してください。"                                                                                                                              ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,152 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DetectDifferentNotice                 ,"{0}が開始されたため、メイン画面に戻ります。"                                                                                                                                         ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,153 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NotifyingNow                          ,"{0}中です。\r\nしばらくしてから操作してください。"                                                                                                                                    ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,154 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.AggResFileOpenErr                     ,"例外10が発生しました。"                                                                                                                                                              ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,155 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FileReadError                         ,"ファイルを読み込みできません。\r\nフォルダーを確認してください。"                                                                                                                    ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,156 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FileFormatCheck                       ,"ファイルの読み込みができません。\r\nファイルフォーマットが違います。\r\nファイルパス：{0}"                                                                                           ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,157 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FileDownloadError                     ,"装置から読み込みできません。\r\nしばらくしてから操作してください。"                                                                                                                   ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,158 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.OneTouchRelease                       ,"選択しているワンタッチボタンを解除しますか？"                                                                                                                                        ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button2 ,159 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ReadsSettingValuesFromDevice          ,"通知が開始されたため最新の情報を読み込んでいます。\r\nしばらくお待ちください。"                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button2 ,160 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ReturnOnetouchNoticeTab               ,"通知が開始したため、ワンタッチ通知画面を表示します。"                                                                                                                                ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button2 ,161 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ReturnManualNoticeTab                 ,"通知が開始したため、マニュアル通知画面を表示します。"                                                                                                                                ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button2 ,162 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.GetAggResDetailError                  ,"本体装置から集計結果（詳細情報）を取得することができません。\r\nしばらくしてから操作してください。"                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,163 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.UpdateDispAggResDetailError           ,"集計結果を更新することができません。\r\nしばらくしてから操作してください。"                                                                                                           ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,164 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.RebootDueToConfigCorruption           ,"起動エラーが発生したためアプリケーションを終了します。\r\n再度アプリケーションを起動してください。"                                                                                    ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,1280  ,"-" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FailedToStartOperation                ,"操作開始できません。\r\nしばらくしてから操作してください。"                                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,166 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FailedToAddOneTouch                   ,"ワンタッチ追加できません。\r\nしばらくしてから操作してください。"                                                                                                                     ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,167 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FailedToStartGettingNotiInfo          ,"通知情報取得開始できません。\r\nしばらくしてから操作してください。"                                                                                                                  ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,168 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FailedToStartNotification             ,"通知開始できません。\r\nしばらくしてから操作してください。"                                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,169 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.FrequencyAggUpdate                    ,"本体装置の通知結果を更新しています。\r\nしばらくしてから操作してください。"                                                                                                          ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,170 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NotiHistoryNotFoundErr                ,"表示可能な通知履歴がありません。"                                                                                                                                                   ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,171 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NotiHistoryNotFoundErrFromDir         ,"表示可能な通知履歴がありません。\r\nフォルダーを確認してください。"                                                                                                                   ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,172 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NotiHistoryReadErr                    ,"通知履歴の読み込みができません。\r\nしばらくしてから操作してください。"                                                                                                               ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,173 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.PriorityError                         ,"「{0}」を優先して入力してください。"                                                                                                                                                 ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,174 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportPriorityError                   ,"インポートできません。\r\n「{0}」を優先して入力してください。({1}人目)。"                                                                                                           ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,175 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ErrorPleaseEnter                      ,"{0}を入力してください。"                                                                                                                                                             ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,176 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ProcSuccess                           ,"{0}に成功しました。"                                                                                                                                                                 ,MessageBoxIcon.None        ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,177 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NotificationStartOverLimit            ,"通知先総人数が2,000人を超えたため、ワンタッチの選択を解除します。\r\n通知先総人数が2,000人以下になるようにワンタッチを選択してください。"                           ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,178 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.NotificationAddedOverLimit            ,"通知先総人数が2,000人を超えるため、\r\n最後に追加したワンタッチを解除します。\r\n解除されたワンタッチは通知されません。"                                                       ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,179 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ImportErrorPersonalInfoOverLimit      ,"インポートできません。\r\n個人情報の合計が、最大登録数の2,000人を超えています。"                                                                                                      ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,180 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.SoundLlbraryLoadErr                   ,"音声合成ライブラリを読み込みできません。\r\nアプリケーションを再起動してください。\r\nアプリケーションを再起動しても復旧しない場合は、\r\nアプリケーションを再インストールしてください。" ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,181 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.DbInitErrReboot                       ,"データを更新します。アプリケーションを再起動しますか？"                                                                                                                              ,MessageBoxIcon.Warning     ,MessageBoxButtons.YesNo   ,MessageBoxDefaultButton.Button1 ,182 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.LessThanDigits                        ,"電話番号に{0}桁未満の値が入力されています。"                                                                                                                                        ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,183 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.InputLenError                         ,"{0}の入力桁数は、{1}桁以下で入力してください。"                                                                                                                                     ,MessageBoxIcon.Warning     ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,184 ,"○" ,LogLevel.LEVEL0)
            ,new MESSAGE_INFO( MsgName.ManualNotiInfoError                   ,"通知情報が本体装置に登録されていません。\r\n通知情報を登録し直してください。"                                                                                                                       ,MessageBoxIcon.Error       ,MessageBoxButtons.OK      ,MessageBoxDefaultButton.Button1 ,185 ,"○" ,LogLevel.LEVEL0)
        };
        #endregion "メッセージダイアログ管理情報"
        #region "メッセージコンボボックスID"
        /// <summary>メッセージコンボボックスID</summary>
        public enum MsgName : int
        {
            /// <summary>
            /// Numbering starts at 0 and each later member is one higher. The worker never uses the
            /// numeric value as an index into _MesInfo; it matches rows by Name, so a new member
            /// only needs a row with the same Name. AppStart is also the only name for which a
            /// failed log write makes the worker show LogWriteFailureAppEnd and return
            /// DialogResult.Abort, whatever the user clicked.
            /// </summary>
            AppStart = 0,
            /// <summary>
            /// AppEnd is the only name other than the two log-failure names for which a failed log
            /// write adds no follow-up dialog. Unlike those two, it returns the normal dialog
            /// result rather than Abort.
            /// </summary>
            AppEnd,
            ArreadtStart,
            AnothreUserStart,
            /// <summary>
            /// Exception is an Error-icon row with code 5, so its dialog text gets a code suffix.
            /// For example, shown with MsgSubCode.EXCEPT (0x0099), the text ends with a new line
            /// and "(00050099)": first the code as 0005, then the sub-code as 0099.
            /// </summary>
            Exception,
            DbPassChangeErr,
            /// <summary>
            /// DbVerErr is a YesNo row whose default is Button2, so Enter returns DialogResult.No.
            /// Its Warning icon means no hexadecimal suffix is added and the record is logged as
            /// LogType.WARNING.
            /// </summary>
            DbVerErr,
            DbVerErrFileRead,
            DbInitErr,
            SetReadErr,
            /// <summary>
            /// PortNumOutOfRange has three placeholders. Passing three arguments fills all of them.
            /// Passing only one fills {0}, and the worker substitutes the literal text "{1}" and
            /// "{2}" for the other two, so they appear unchanged in the dialog.
            /// </summary>
            PortNumOutOfRange,
            PasswordShort,
            PasswordMismatch,
            SoundAppNon,
            SoundAppErr,
            DataConf,
            PriorityPersonUp,
            ListDispErr,
            CtrlNoDistinct,
            NoId,
            NoName,
            NoGroupName,
            NoOneTouchName,
            NoNoticeSet,
            NoMailName,
            NoMailTitle,
            MstStrErr,
            FileReadSuccess,
            DeleteCheck,
            DeleteSuccess,
            DeleteErr,
            RegSuccess,
            SetWriteErr,
            CreateChannelListFileErr,
            /// <summary>
            /// LogWriteFailureAppEnd is the follow-up message for AppStart. When this message's own
            /// log write fails, the worker returns Abort at once instead of calling itself again,
            /// which ends the recursion.
            /// </summary>
            LogWriteFailureAppEnd,
            /// <summary>
            /// LogWriteFailure is the follow-up message for every name except AppStart, AppEnd and
            /// the two log-failure names. It is guarded the same way: its own failed log write
            /// returns Abort without showing anything further.
            /// </summary>
            LogWriteFailure,
            SetDestConf,
            NotReadErr,
            NotWriteErr,
            SetWriteSuccess,
            FileSaveSuccess,
            FileSaveErr,
            OverwriteConf,
            SaveSuccess,
            SaveErr,
            ReadFileLoss,
            ReadSuccess,
            ReadErr,
            PlayErr,
            SoundInfoReadErr,
            RecErr,
            CreateSoundErr,
            RecMonitorErr,
            RecLenErr,
            SoundSetOpenErr,
            SoundSetReadErr,
            SoundSetWriteErr,
            SoundLlbraryReadErr,
            SoundLlbraryInitialSettingsErr,
            BanSentUse,
            InputSentErr,
            InputStrCountOver,
            SentNon,
            SentSelectNon,
            DicReadErr,
            DicMaxOver,
            CreateSpeechSynthErr,
            BanSentTitleUse,
            SentMax,
            SentSaveSuccess,
            SentSaveErr,
            SentDelete,
            SentDestConf,
            CreateSpeechSynthLenErr,
            CreateSpeechSynthPronErr,
            SoundInitConf,
            SentReadErr,
            SentDevideErr,
            TagDevideErr,
            WordNon,
            InputWordErr,
            BanWordUse,
            BanSpaceUse,
            HowToRead,
            HowToReadErr_1,
            HowToReadErr_2,
            HowToReadErr_3,
            HowToReadErr_4,
            HowToReadErr_5,
            HowToReadErr_6,
            HowToReadErr_7,
            AlreadyWord,
            WordOverwriteConf,
            WordListNoSelect,
            WordDelConf,
            FileImportTypeErr,
            FileImportLenErr,
            ConvStop,
            ConvStopTemp,
            SameFile,
            MsgSelectNon,
            MsgOverwriteConf_1,
            MsgOverwriteConf_2,
            MsgOverwriteConf_3,
            MsgDelConf,
            MsgUseDelConf,
            NoInputError,
            IllegalCharacterError,
            FolderAccessError,
            VolumeIdentifierError,
            LongPathNameError,
            FolderPermissionError,
            InitialSaveFolder,
            InitLineConf,
            IllegalPositionTagDelete,
            IllegalPositionTag,
            /// <summary>
            /// ImportCheck is one of the YesNo rows with Button1 as the default. Here Enter answers
            /// Yes, unlike the Button2 confirmations such as DeleteCheck.
            /// </summary>
            ImportCheck,
            ImportErrorFormat,
            ImportError,
            ImportNon,
            ImportErrorInputValueNon,
            ImportErrorHalfWidthNum,
            ImportErrorHalfWidthStrNum,
            ImportErrorDup,
            ImportErrorStringRange,
            /// <summary>
            /// ImportErrorNumRange has four placeholders, {0} to {3}, the most of any row, so
            /// callers normally pass four arguments. Its icon is None, so the record is logged as
            /// LogType.INFO and the dialog shows no code suffix.
            /// </summary>
            ImportErrorNumRange,
            ExportError,
            ExportSettingValues,
            /// <summary>
            /// CommonInputCheck uses "{0}" as its entire text, so the caller's first argument
            /// becomes the whole dialog body. Called without arguments, the dialog shows the
            /// literal text {0}.
            /// </summary>
            CommonInputCheck,
            DupInputError,
            DialLenError,
            MainUnitNotiOperation,
            TcpTestErr,
            FtpTestErr,
            TimeElapsedProcessingInterruption,
            MainUnitSetWriteErr,
            MainUnitSetReadErr,
            ExcludeTelNumberErr,
            CtrlTelNumDuplicate,
            CtrlMailAddressDuplicate,
            CtrlTelNumDistinct,
            CtrlMailAddressDistinct,
            ImportErrorTelNumDuplicate,
            ImportErrorMailAddressDuplicate,
            NoInfoMessage,
            ImportErrorExcludeTelNumber,
            DiscardInputChanges,
            MainUnitOperating,
            /// <summary>
            /// NotiStopSelect has code 1280, which equals 0x0500, so the worker writes no log
            /// record for it. The out flag therefore keeps its initial true value and no
            /// log-failure dialog can follow. The row is YesNo with Button1 as the default.
            /// </summary>
            NotiStopSelect,
            SerialMode,
            NotiInfoEditCancel,
            NoticeStopErr,
            DetectDifferentNotice,
            NotifyingNow,
            AggResFileOpenErr,
            FileReadError,
            FileFormatCheck,
            FileDownloadError,
            OneTouchRelease,
            ReadsSettingValuesFromDevice,
            ReturnOnetouchNoticeTab,
            ReturnManualNoticeTab,
            GetAggResDetailError,
            UpdateDispAggResDetailError,
            /// <summary>
            /// RebootDueToConfigCorruption also has code 1280 (0x0500), so it is shown without any
            /// log write and cannot trigger the log-failure follow-up. That matters for a message
            /// shown while the application is shutting down.
            /// </summary>
            RebootDueToConfigCorruption,
            FailedToStartOperation,
            FailedToAddOneTouch,
            FailedToStartGettingNotiInfo,
            FailedToStartNotification,
            FrequencyAggUpdate,
            NotiHistoryNotFoundErr,
            NotiHistoryNotFoundErrFromDir,
            NotiHistoryReadErr,
            PriorityError,
            ImportPriorityError,
            ErrorPleaseEnter,
            ProcSuccess,
            NotificationStartOverLimit,
            NotificationAddedOverLimit,
            ImportErrorPersonalInfoOverLimit,
            SoundLlbraryLoadErr,
            /// <summary>
            /// DbInitErrReboot is a YesNo row with Button1 as the default, so Enter returns
            /// DialogResult.Yes. A Warning icon means the dialog text carries no code suffix.
            /// </summary>
            DbInitErrReboot,
            LessThanDigits,
            InputLenError,
            /// <summary>
            /// ManualNotiInfoError is the last member. A member added after it must also get a
            /// _MesInfo row. Otherwise every lookup returns defaults: an empty message with icon
            /// None, OK only, and code 0, which is still logged.
            /// </summary>
            ManualNotiInfoError,
        }

        /// <summary>メッセージの枝番</summary>
        public enum MsgSubCode
        {
            /// <summary>
            /// INFO is the only sub-code with the value zero, and the worker skips the MessageBox
            /// when subCode equals zero. A call with INFO therefore only logs and returns
            /// DialogResult.OK, unless the log-failure path turns the result into Abort.
            /// </summary>
            INFO = 0,
            /// <summary>
            /// Every sub-code is formatted as four hexadecimal digits after the message code in
            /// Error-icon dialogs, and it is also passed to the log writer as an int. SET_FILE, for
            /// example, appears as 0001 and DB (0x0010) as 0010.
            /// </summary>
            SET_FILE = 0x0001,
            NTC_FILE = 0x0002,
            CNT_FILE = 0x0003,
            OUTOU_FILE = 0x0004,
            TIMESTAMP_FILE = 0x0005,
            /// <summary>
            /// SYS_FILE is the sub-code the worker itself uses when it shows LogWriteFailureAppEnd
            /// or LogWriteFailure after a failed log write. Those rows have the Error icon, so
            /// their dialogs end with the code followed by 0006.
            /// </summary>
            SYS_FILE = 0x0006,
            AGG_FILE = 0x0007,
            DB = 0x0010,
            DB_TRAN = 0x0011,
            LINE_TBL = 0x0012,
            PER_TBL = 0x0013,
            GRP_TBL = 0x0014,
            GRP_PER_TBL = 0x0015,
            ONT_TBL = 0x0016,
            ONT_GRP_TBL = 0x0017,
            ONT_PER_TBL = 0x0018,
            MSG_TBL = 0x0019,
            MAIL_TBL = 0x001A,
            SET_TBL = 0x001B,
            REMOCON_TBL = 0x001C,
            COPY_TEMP_DB = 0x0030,
            COPY_TEMP_FILE = 0x0031,
            FILE = 0x0032,
            DIR = 0x0033,
            FILE_TYPE = 0x0034,
            FILE_OPEN = 0x0035,
            FILE_READ = 0x0036,
            NO_FILE = 0x0037,
            DELETE = 0x0039,
            LOAD = 0x0040,
            UNLOAD = 0x0041,
            UPDATE = 0x0042,
            PASS_CHANGE = 0x0043,
            VERSION = 0x0044,
            CHECK_DATA = 0x0045,
            DEVICE = 0x0046,
            LIBRARY = 0x0047,
            APP_START = 0x0048,
            DIR_PATH = 0x0050,
            DIR_ACCESS = 0x0051,
            DIR_NOEXIST = 0x0052,
            DIR_TIMEOUT = 0x0053,
            CSV_HEADER = 0x0060,
            CSV_FORMAT = 0x0061,
            /// <summary>
            /// EXCEPT formats as 0099. Paired with an Error row it appears last in the bracketed
            /// suffix, as in "(00050099)" for the Exception row.
            /// </summary>
            EXCEPT = 0x0099,
            /// <summary>
            /// NONE is the default sub-code of the shortest public overload. Because it is nonzero,
            /// it does not suppress the dialog the way INFO does. In Error-icon dialogs it appears
            /// as 0100, so a code suffix is still shown.
            /// </summary>
            NONE = 0x0100,
        }
        #endregion "メッセージコンボボックスID"
        /// <summary>
        /// メッセージダイアログ表示中呼び出しカウンター
        /// </summary>
        public static int MsgBoxCnt { get; private set; }
        ///<summary>
        ///メッセージ表示
        ///</summary>
        ///<param name = "name">メッセージ名</param>
        ///<param name = "subCode">枝番</param>
        ///<param name = "title">タイトル</param>
        ///<param name = "detailMes">補足事項</param>
        ///<param name = "argMes">引数</param>
        ///<returns>メッセージ表示結果</returns>
        private static DialogResult ShowMessageDialog(IWin32Window obj, MsgName name, MsgSubCode subCode, string title, string detailMes, string[] argMes)
        {
            // msgResult starts as OK and is only replaced when a MessageBox is actually shown. If
            // subCode is INFO, or MessageBox.Show throws, the caller sees this OK value, or Abort
            // if the log-failure path overrides it.
            var msgResult = DialogResult.OK;
            // These defaults only last until the switch on icon below, which assigns both logType
            // and message in every branch. The initial values are never used.
            var logType = LogType.UNKNOWN;
            var logMessage = string.Empty;
            var message = string.Empty;
            // Each of these seven lines scans _MesInfo separately for the first row whose Name
            // matches, then projects one field from it. If no row matches, FirstOrDefault gives
            // the field type's default: icon None, buttons OK, Button1, a null format, code 0, and
            // the default of LogMes and Lvl. With a null format and at least one argument, the
            // string.Format call below would throw ArgumentNullException.
            var icon = _MesInfo.Where(x => x.Name == name).Select(x => x.Icon).FirstOrDefault();
            var buttons = _MesInfo.Where(x => x.Name == name).Select(x => x.Btn).FirstOrDefault();
            var defaultButton = _MesInfo.Where(x => x.Name == name).Select(x => x.DefaultBtn).FirstOrDefault();
            var format = _MesInfo.Where(x => x.Name == name).Select(x => x.Mes).FirstOrDefault();
            var errorCode = _MesInfo.Where(x => x.Name == name).Select(x => x.Code).FirstOrDefault();
            var errorLog = _MesInfo.Where(x => x.Name == name).Select(x => x.LogMes).FirstOrDefault();
            var errorLevel = _MesInfo.Where(x => x.Name == name).Select(x => x.Lvl).FirstOrDefault();
            // メッセージ本文作成
            if (argMes.Length > 0)
            {
                // The caller's arguments are followed by ten placeholder strings, "{n}" for n from
                // argMes.Length up to argMes.Length + 9, so placeholders the caller did not supply
                // are rewritten as themselves instead of throwing FormatException. Example: format
                // "{0} is {1}~{2}" with argMes {"A"} receives {"A", "{1}", ..., "{10}"} and yields
                // "A is {1}~{2}". A placeholder ten or more beyond the supplied arguments still
                // throws. When argMes is empty, this step is skipped, so doubled braces such as {{
                // stay doubled.
                format = string.Format(format, argMes.Concat(Enumerable.Range(argMes.Length, 10).Select(x => "{" + x.ToString() + "}")).ToArray());
            }
            // ログ用のメッセージ本文作成
            logMessage = string.Format("{0}{1}", format, errorLog);

            // MessageBoxIcon's other names, Hand and Stop, Exclamation, and Asterisk, share
            // numeric values with Error, Warning and Information. They land in the same cases.
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    logType = LogType.CAUTION;
                    // For Error rows, the dialog text gets a new line and a bracketed suffix: the
                    // code as four uppercase hex digits, then the sub-code the same way, with no
                    // separator. Example: FileSaveErr (code 42) with MsgSubCode.FILE (0x0032) ends
                    // with "(002A0032)". Codes above 0xFFFF would print more digits, which would
                    // break the fixed-width look.
                    message = string.Format("{0}\r\n({1:X4}{2:X4})", format, errorCode, (int)subCode);
                    break;
                case MessageBoxIcon.Warning:
                    logType = LogType.WARNING;
                    // Warning rows show the formatted text unchanged. If the row lookup failed and
                    // format is null, string.Format("{0}", null) produces an empty string rather
                    // than throwing.
                    message = string.Format("{0}", format);
                    break;
                case MessageBoxIcon.None:
                case MessageBoxIcon.Question:
                case MessageBoxIcon.Information:
                    // Question and Information are handled like None: logged as INFO with no code
                    // suffix. Rows that report a failure with icon None, such as the import
                    // errors, are therefore logged at INFO.
                    logType = LogType.INFO;
                    message = string.Format("{0}", format);
                    break;
                default:
                    // This branch is reached only by a MessageBoxIcon value outside the named
                    // members, since every named value matches an earlier case. Such a value is
                    // logged as UNKNOWN and the text is shown without a suffix.
                    logType = LogType.UNKNOWN;
                    message = string.Format("{0}", format);
                    break;
            }

            // isHikitugisyori starts as true so that, when logging is skipped for code 0x0500, the
            // follow-up block at the end does nothing. Only the out argument of
            // CLogFile.WriteTextLog can set it to false.
            var isHikitugisyori = true;
            // ログ出力
			if (errorCode != 0x0500)
			{
				// The log call runs before the dialog is shown, so the record exists even while
				// the user has not yet responded. detailMes and the sub-code go only to the log;
				// detailMes never appears in the dialog. Rows with code 0x0500 (1280) bypass this
				// call.
				CLogFile.WriteTextLog(logType, errorCode, errorLevel, logMessage, out isHikitugisyori, (int)subCode, detailMes);
			}

            // subCode is compared with the literal 0, which is MsgSubCode.INFO. Every other
            // sub-code, including the default NONE, shows the dialog.
            if (subCode != 0)
            {
                // メッセージ表示
                try
                {
                    // MsgBoxCnt rises before the modal MessageBox.Show and falls after it returns,
                    // so other code can read it to tell whether a dialog from this class is open.
                    // Nested dialogs, such as the log-failure follow-ups shown below, are counted
                    // separately while both are on screen.
                    CMessageDlg.MsgBoxCnt++;
                    // With a null owner, the parameterless-owner MessageBox.Show overload is used.
                    // Otherwise the dialog is modal to obj. Either way the call blocks until the
                    // user clicks a button. The row's buttons, icon and default button all come
                    // from the table.
                    msgResult = (obj == null) ? MessageBox.Show(message, title, buttons, icon, defaultButton) : MessageBox.Show(obj, message, title, buttons, icon, defaultButton);
                }
                finally
                {
                    // The decrement sits in finally so the counter returns to its previous value
                    // even if MessageBox.Show throws. That exception still propagates to the
                    // caller after the decrement.
                    CMessageDlg.MsgBoxCnt--;
                }
            }
            // This block runs only after a log write reported false through its out argument, and
            // only after any dialog for the original message has closed. The order therefore is:
            // log attempt, the user's dialog, then the failure notice.
            if (!isHikitugisyori)
            {
                if (name == MsgName.AppStart)
                {
                    // The nested call goes through the shortest public overload with empty detail
                    // and argument texts, so no placeholders are filled. It logs and shows an
                    // Error-icon dialog ending in 0006. Its own result is ignored.
                    ShowMessageDialog(null, MsgName.LogWriteFailureAppEnd, MsgSubCode.SYS_FILE);
                    // AppStart callers always get Abort after a failed log write, regardless of
                    // what the first dialog returned.
                    return DialogResult.Abort;
                }
                else if (name == MsgName.LogWriteFailureAppEnd || name == MsgName.LogWriteFailure) //ログ書き込み失敗メッセージは、以下の処理すると無限ループに・・・
                {
                    // Stopping here keeps the two log-failure messages from calling themselves
                    // without end: their log writes would likely fail again and show the same
                    // message repeatedly. Returning Abort also tells the caller the log write
                    // failed.
                    return DialogResult.Abort;
                }
                else if (name != MsgName.AppEnd)
                {
                    // Every name except AppStart, AppEnd and the two log-failure names gets a
                    // LogWriteFailure dialog after a failed log write. The nested call's result is
                    // discarded, so the caller still gets the answer to its own dialog. If that
                    // nested log write also fails, the guard above makes it return Abort without
                    // going further.
                    ShowMessageDialog(null, MsgName.LogWriteFailure, MsgSubCode.SYS_FILE);
                }
            }
            // The result is the button pressed in the original dialog, or OK if no dialog was
            // shown. Abort is returned only through the AppStart and log-failure branches above.
            return msgResult;
        }
    }
}
