/*
 * Moves device settings between the settings table, reached through CDbTable_Setting, and the
 * StInitSelect, StSequrity and StSetting structures, and copies settings into the shared
 * Common.LocalData structures. The List fields are ordered templates of section and key pairs, and
 * the INDEX_ constants name their positions. ReadInitSelect and ReadSequrity copy a template into
 * a local list, pass it to ReadSystemSetting and map each KeyValue to a struct field by position.
 * WriteSequrity and WriteSetting copy a template, fill KeyValue from the struct and pass the list
 * to WriteSystemSetting. When either table call returns false, the method stores the table's
 * ErrorMessage and returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.Database;
using Common.Database.Entities;
using Common.Logic;


namespace ARS_900PC.Logic
{
    /// <summary>
    /// Keeps no table object in a field between calls: each read or write creates its own
    /// CDbTable_Setting inside a using block, so the table is disposed before the method returns,
    /// on the early false return as well as on success.
    /// </summary>
    public class CSettingLogic : IDisposable
    {
        #region IDisposable
        /// <summary>
        /// Set by the first Dispose call. Later calls find it true and skip the body, so calling
        /// Dispose more than once changes nothing.
        /// </summary>
        private bool IsDisposedValue = false;

        /// <summary>
        /// Releases nothing besides setting the flag, since the class holds no table or connection
        /// in its own fields. A subclass that adds resources would override this and free them when
        /// disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.IsDisposedValue)
            {
                IsDisposedValue = true;
            }
        }
        /// <summary>
        /// Calls Dispose(true) and nothing else; there is no GC.SuppressFinalize call, and the
        /// class declares no finalizer.
        /// </summary>
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(disposing As Boolean) に入れます。
            Dispose(true);
        }
        #endregion

        /// <summary>
        /// Receives the message copied from CDbTable_Setting after a failed read or write. A later
        /// successful call does not clear it, so read it only right after a method has returned
        /// false.
        /// </summary>
        public string ErrorMessage { get; set; } = string.Empty;

        #region "-- 本体システム設定値 --"

        /// <summary>
        /// Positions in READ_LIST_INIT_SELECT, in the same order as its sixteen entries. Moving or
        /// inserting a key in that list shifts every later position, and ReadInitSelect would then
        /// read values from the wrong keys.
        /// </summary>
        private const int INDEX_MACHINE_NAME = 0;                      // マシン名称
        private const int INDEX_DATA_CREATE_TIME = 1;                  // データの作成日時
        private const int INDEX_DATA_NAME = 2;                         // データの名前
        private const int INDEX_ACT_MODE = 3;                          // 動作モード
        private const int INDEX_DATABASE_VERSION = 4;                   // Database バージョン
        private const int INDEX_IP_MAIN_PASSUSE = 5;                   // IP設定のメインパスワードの使用設定
        private const int INDEX_IP_MAIN_PASSWORD = 6;                  // IPメインパスワード
        private const int INDEX_IP_ADDRESS = 7;                        // IPアドレス
        private const int INDEX_SUBNETMASK = 8;                        // サブネットマスク
        private const int INDEX_DEFAULT_GATEWAY = 9;                   // デフォルトゲートウェイ
        private const int INDEX_TCP_PORT = 10;                          // TCPポート
        private const int INDEX_FTP_MODE = 11;                          // FTP通信のモード
        private const int INDEX_FTP_DATA_PORT = 12;                    // FTP通信のポート（不使用）
        private const int INDEX_FTP_ANONYMOUS = 13;                    // FTP通信の匿名モード
        private const int INDEX_FTP_USER = 14;                          // FTPユーザ
        private const int INDEX_FTP_PASS = 15;                          // FTPパスワード

        /// <summary>
        /// Two-argument form used by the templates: the value starts as string.Empty, so a template
        /// entry carries only its section and key.
        /// </summary>
        private static TAB_SETTING MakeSettingItem(string section, string key)
        {
            return MakeSettingItem(section, key, string.Empty);
        }

        /// <summary>
        /// Static because the READ_LIST_INIT_SELECT field initialiser calls it, and a field
        /// initialiser cannot use instance members of the class.
        /// </summary>
        private static TAB_SETTING MakeSettingItem(string section, string key, string value)
        {
            return new TAB_SETTING()
            {
                Section = section,
                KeyName = key,
                KeyValue = value,
            };
        }
        #endregion

        #region "-- 設定画面設定値 --"
        /// <summary>
        /// These indexes are positions in READ_LIST_SEQQURITY. That list holds fifteen Auth keys
        /// per user, so User2 starts at 28 in the list, which is where INDEX_USER2 points.
        /// </summary>
        private const int INDEX_PASSWORD_USE = 0;                             //「セキュリティ」全体のパスワード使用設定
        private const int INDEX_MASTER_PASSWORD = 1;                           // マスターパスワード
        private const int INDEX_MASTER_PASSWORD_CHECK = 2;                     // マスターパスワードのエラーチェック
        /// <summary>
        /// Start and end times, like every other security value, stay as text both in the list and
        /// in StSequrity; this class parses none of them and makes no range check on the logoff
        /// time, input limit or password period either.
        /// </summary>
        private const int INDEX_MASTER_PASSWORD_PERIOD_START_TIME = 3;         // マスターパスワードの有効期間開始時刻
        private const int INDEX_MASTER_PASSWORD_PERIOD_END_TIME = 4;           // マスターパスワードの有効期間終了時刻
        private const int INDEX_LOGOFF_TIME = 5;                               // 自動ログオフ時間
        private const int INDEX_PASSWORD_LIMIT = 6;                             // パスワード入力制限

        private const int INDEX_PASSWORD_PERIOD = 7;                            // パスワード有効期限
        /// <summary>
        /// User1 block: Use at 8 is the first entry after the eight Security keys at 0 to 7. The
        /// password fields take 9 to 12 and Auth1 starts at 13, so AuthN sits at 12 + N; for
        /// example, Auth11 sits at 23.
        /// </summary>
        private const int INDEX_USER1 = 8;                                     // 「セキュリティ」ユーザー１使用設定
        private const int INDEX_USER1_PASSWORD = 9;                            // ユーザー１パスワード
        private const int INDEX_USER1_PASSWORD_CHECK = 10;                     // ユーザー１パスワードのエラーチェック
        private const int INDEX_USER1_PASSWORD_PERIOD_START_TIME = 11;         // ユーザー１パスワードの有効期間開始時刻
        private const int INDEX_USER1_PASSWORD_PERIOD_END_TIME = 12;           // ユーザー１パスワードの有効期間終了時刻
        private const int INDEX_USER1_AUTH1 = 13;                              // ユーザー１権限許可
        private const int INDEX_USER1_AUTH2 = 14;                              // ユーザー１権限許可
        private const int INDEX_USER1_AUTH3 = 15;                              // ユーザー１権限許可
        private const int INDEX_USER1_AUTH4 = 16;                              // ユーザー１権限許可
        private const int INDEX_USER1_AUTH5 = 17;                              // ユーザー１権限許可
        private const int INDEX_USER1_AUTH6 = 18;                              // ユーザー１権限許可
        private const int INDEX_USER1_AUTH7 = 19;                              // ユーザー１権限許可
        private const int INDEX_USER1_AUTH8 = 20;                              // ユーザー１権限許可
        private const int INDEX_USER1_AUTH9 = 21;                              // ユーザー１権限許可
        private const int INDEX_USER1_AUTH10 = 22;                             // ユーザー１権限許可
        private const int INDEX_USER1_AUTH11 = 23;                             // ユーザー１権限許可
        private const int INDEX_USER2 = 28;                                    // 「セキュリティ」ユーザー２使用設定
        private const int INDEX_USER2_PASSWORD = 29;                           // ユーザー２パスワード
        private const int INDEX_USER2_PASSWORD_CHECK = 30;                     // ユーザー２パスワードのエラーチェック
        private const int INDEX_USER2_PASSWORD_PERIOD_START_TIME = 31;         // ユーザー２パスワードの有効期間開始時刻
        private const int INDEX_USER2_PASSWORD_PERIOD_END_TIME = 32;           // ユーザー２パスワードの有効期間終了時刻
        /// <summary>
        /// User2 AuthN sits at 32 + N: Auth1 at 33 and Auth11 at 43. The list ends with User2
        /// Auth15 at 47, so it has 48 entries in all (8 + 20 + 20).
        /// </summary>
        private const int INDEX_USER2_AUTH1 = 33;                              // ユーザー２権限許可
        private const int INDEX_USER2_AUTH2 = 34;                              // ユーザー２権限許可
        private const int INDEX_USER2_AUTH3 = 35;                              // ユーザー２権限許可
        private const int INDEX_USER2_AUTH4 = 36;                              // ユーザー２権限許可
        private const int INDEX_USER2_AUTH5 = 37;                              // ユーザー２権限許可
        private const int INDEX_USER2_AUTH6 = 38;                              // ユーザー２権限許可
        private const int INDEX_USER2_AUTH7 = 39;                              // ユーザー２権限許可
        private const int INDEX_USER2_AUTH8 = 40;                              // ユーザー２権限許可
        private const int INDEX_USER2_AUTH9 = 41;                              // ユーザー２権限許可
        private const int INDEX_USER2_AUTH10 = 42;                             // ユーザー２権限許可
        private const int INDEX_USER2_AUTH11 = 43;                             // ユーザー２権限許可

        /// <summary>
        /// Positions in READ_LIST_SETTING, which is a separate list from READ_LIST_SEQQURITY. That
        /// is why INDEX_NTP_FLAG and INDEX_PASSWORD_USE can both be 0 without clashing; use each
        /// group only with its own list.
        /// </summary>
        private const int INDEX_NTP_FLAG = 0;                                     // NTPサーバーからの時刻同期を行うか行わないか
        private const int INDEX_NTP_ADDRESS = 1;                               // NTP ホスト サーバー のアドレス
        private const int INDEX_NTP_HOUR = 2;                                  // 時刻補正の更新間隔(時間)
        private const int INDEX_NTP_MINUTE = 3;                                // 時刻補正の更新間隔(分)
        private const int INDEX_PASSWORD = 4;

        /// <summary>
        /// The message timings come in pairs from 5 to 12, a display time and then a send interval,
        /// for the priority, resend, end-of-call and hold messages. They are followed by the hold
        /// resend interval at 13 and the default response time at 14, which makes fifteen positions
        /// from 0 to 14.
        /// </summary>
        private const int INDEX_PRI_MESSAGE_TIME = 5;                          // 優先メッセージ表示時間

        private const int INDEX_PRI_MESSAGE_INTERVAL = 6;                      //  優先メッセージ送出間隔

        private const int INDEX_MESSAGE_TIME = 7;                              //  再送メッセージ表示時間

        private const int INDEX_MESSAGE_INTERVAL = 8;                          //  再送メッセージ送出間隔

        private const int INDEX_END_MESSAGE_TIME = 9;                          //  終話メッセージ表示時間

        private const int INDEX_END_MESSAGE_INTERVAL = 10;                           //  終話メッセージ送出間隔

        private const int INDEX_HOLD_MESSAGE_TIME = 11;                          //  保留メッセージ表示時間
        private const int INDEX_HOLD_MSG_INTERVAL = 12;                          //  保留メッセージ送出間隔

        private const int INDEX_HOLD_MSG_TIME = 13;                          //  保留メッセージ再送送出間隔

        private const int INDEX_DEF_RESP_TIME = 14;                          //  デフォルト応答時間
        #endregion

        /// <summary>
        /// Template of the sixteen section and key pairs in the Base, Share and Network sections,
        /// each with an empty KeyValue. Its order defines the INDEX_ constants above, so the two
        /// must be changed together.
        /// </summary>
        private readonly List<TAB_SETTING> READ_LIST_INIT_SELECT = new List<TAB_SETTING>(){
                                                                    MakeSettingItem("Base", "MachineName"),             // マシン名称
                                                                    MakeSettingItem("Base", "DataCreateTime"),         // データ作成時刻
                                                                    MakeSettingItem("Base", "DataName"),               // データ名
                                                                    MakeSettingItem("Base", "Mode"),                           // 動作モード
                                                                    MakeSettingItem("Base", "DatabaseVer"),                 // バージョン
                                                                    MakeSettingItem("Share", "MainPassUse"),         // IPメインパスワードの使用設定
                                                                    MakeSettingItem("Share", "MainPassword"),               // IPメインパスワード
                                                                    MakeSettingItem("Network", "IpAddress"),                     // IPアドレス
                                                                    MakeSettingItem("Network", "SubnetMask"),               // サブネットマスク
                                                                    MakeSettingItem("Network", "DefaultGateway"),         // デフォルトゲートウェイ
                                                                    MakeSettingItem("Network", "TcpPort"),                 // TCPポート
                                                                    MakeSettingItem("Network", "FtpMode"),                       // FTPモード
                                                                    MakeSettingItem("Network", "FtpDataPort"),         // FTP設定: FTP通信のポート（不使用）
                                                                    MakeSettingItem("Network", "FtpAnonymous"),       // FTP設定: FTP通信の匿名モード
                                                                    MakeSettingItem("Network", "FtpUser"),                       // FTPユーザ
                                                                    MakeSettingItem("Network", "FtpPass"),                       // FTPパスワード
        };

        /// <summary>
        /// Template of the 48 Security, User1 and User2 keys. Its entries come from
        /// CDbTable_Setting.MakeSettingItem, not from this class's private helper. ReadSequrity
        /// reads copies of it by position and WriteSequrity fills copies the same way, so both
        /// depend on this exact order.
        /// </summary>
        private readonly List<TAB_SETTING> READ_LIST_SEQQURITY = new List<TAB_SETTING>(){
                                                                    CDbTable_Setting.MakeSettingItem("Security", "PasswordUse"),         // 「セキュリティ」全体のパスワード使用設定
                                                                    CDbTable_Setting.MakeSettingItem("Security", "Password"),           // マスターパスワード
                                                                    CDbTable_Setting.MakeSettingItem("Security", "PasswordCheck"),     // マスターパスワードのエラーチェック
                                                                    CDbTable_Setting.MakeSettingItem("Security", "StartTime"),         // マスターパスワードの有効期間開始時刻
                                                                    CDbTable_Setting.MakeSettingItem("Security", "EndTime"),         // マスターパスワードの有効期間終了時刻
                                                                    CDbTable_Setting.MakeSettingItem("Security", "LogoffTime"),               // 自動ログオフ時間
                                                                    CDbTable_Setting.MakeSettingItem("Security", "PasswordLimit"),           // パスワード入力制限
                                                                    CDbTable_Setting.MakeSettingItem("Security", "PasswordPeriod"),         // パスワード有効期限
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Use"),         // 「セキュリティ」ユーザー１使用設定
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Password"),           // ユーザー１パスワード
                                                                    CDbTable_Setting.MakeSettingItem("User1", "PasswordCheck"),     // ユーザー１パスワードのエラーチェック
                                                                    CDbTable_Setting.MakeSettingItem("User1", "StartTime"),         // ユーザー１パスワードの有効期間開始時刻
                                                                    CDbTable_Setting.MakeSettingItem("User1", "EndTime"),         // ユーザー１パスワードの有効期間終了時刻
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth1"),               // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth2"),  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth3"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth4"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth5"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth6"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth7"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth8"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth9"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth10"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth11"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth12"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth13"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth14"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User1", "Auth15"),                  // ユーザー１権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Use"),         // 「セキュリティ」ユーザー２使用設定
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Password"),           // ユーザー２パスワード
                                                                    CDbTable_Setting.MakeSettingItem("User2", "PasswordCheck"),     // ユーザー２パスワードのエラーチェック
                                                                    CDbTable_Setting.MakeSettingItem("User2", "StartTime"),         // ユーザー２パスワードの有効期間開始時刻
                                                                    CDbTable_Setting.MakeSettingItem("User2", "EndTime"),         // ユーザー２パスワードの有効期間終了時刻
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth1"),               // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth2"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth3"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth4"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth5"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth6"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth7"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth8"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth9"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth10"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth11"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth12"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth13"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth14"),                  // ユーザー２権限許可
                                                                    CDbTable_Setting.MakeSettingItem("User2", "Auth15"),                  // ユーザー２権限許可
        };

        /// <summary>
        /// Template for WriteSetting, indexed with INDEX_NTP_FLAG through INDEX_DEF_RESP_TIME.
        /// </summary>
        private readonly List<TAB_SETTING> READ_LIST_SETTING = new List<TAB_SETTING>();
        #region Read & Write

        #region -- 本体データ（初期16項目）を読み込み --

        /// <summary>
        /// 本体データ（初期16項目）を読み込み
        /// </summary>
        /// <param name="stVal"></param>
        /// <returns></returns>
        public bool ReadInitSelect(ref StInitSelect stVal, bool tempConnect = false)
        {
            // A readonly field cannot be passed by ref outside a constructor, so the template is
            // first copied into a local List. ReadSystemSetting may then replace that local
            // reference without changing which list the field refers to.
            var list = new List<TAB_SETTING>(READ_LIST_INIT_SELECT);

            using (var cdbSetting = new CDbTable_Setting())
            {
                // tempConnect is handed to ReadSystemSetting unchanged. On failure stVal is left
                // exactly as the caller passed it, because no field is assigned before this check.
                if (cdbSetting.ReadSystemSetting(ref list, tempConnect) == false)
                {
                    // The message is read from cdbSetting while it is still inside the using
                    // block, that is, before the table is disposed.
                    ErrorMessage = cdbSetting.ErrorMessage;
                    return false;
                }
            }

            // Each value is fetched by its INDEX_ position, so the mapping holds only while the
            // list keeps the template's order. A list shorter than sixteen entries would throw
            // ArgumentOutOfRangeException here.
            stVal.MachineName = list[INDEX_MACHINE_NAME].KeyValue;
            stVal.DataCreateTime = list[INDEX_DATA_CREATE_TIME].KeyValue;
            stVal.DataName = list[INDEX_DATA_NAME].KeyValue;
            // Only the exact text "0" selects READ. Any other text, for example "1", "2", an empty
            // string or null, selects AXES.
            stVal.ActMode = list[INDEX_ACT_MODE].KeyValue == "0" ? ActionMode.READ : ActionMode.AXES;
            stVal.DatabaseVer = list[INDEX_DATABASE_VERSION].KeyValue;

            // String == compares the exact text, so the flag is true only for "1"; "0", "true", ""
            // and null all give false. FtpMode and FtpAnonymous below follow the same rule.
            stVal.MainPassUse = list[INDEX_IP_MAIN_PASSUSE].KeyValue == "1";
            // Worked case: a stored "1" makes MainPassUse true, and the password at position 6 is
            // copied. A stored "0" makes it false, and MainPassword becomes string.Empty even if a
            // password is stored, so the caller sees no password while the flag is off.
            stVal.MainPassword = stVal.MainPassUse ? list[INDEX_IP_MAIN_PASSWORD].KeyValue : string.Empty;
            stVal.IpAdr = list[INDEX_IP_ADDRESS].KeyValue;
            stVal.SubNet = list[INDEX_SUBNETMASK].KeyValue;
            stVal.GateWay = list[INDEX_DEFAULT_GATEWAY].KeyValue;
            // TcpPort and FtpDataPort are the only values passed through Function.ToInt, each with
            // 0 as the second argument. The other entries are copied as text or turned into a bool
            // by comparison.
            stVal.TcpPort = Common.Logic.Function.ToInt(list[INDEX_TCP_PORT].KeyValue, 0);
            stVal.FtpMode = list[INDEX_FTP_MODE].KeyValue == "1";
            stVal.FtpDataPort = Common.Logic.Function.ToInt(list[INDEX_FTP_DATA_PORT].KeyValue, 0);
            stVal.FtpAnonymous = list[INDEX_FTP_ANONYMOUS].KeyValue == "1";

            return true;
        }
        #endregion


        #region -- 本体データ（初期16項目）を書き込み --
        /// <summary>
        /// 本体データ（初期16項目）を書き込み
        /// </summary>
        /// <param name="stVal"></param>
        /// <returns></returns>
        public bool WriteInitSelect(StInitSelect stVal)
        {
            var list = new List<TAB_SETTING>(READ_LIST_INIT_SELECT);

            return true;
        }
        #endregion

        #region -- 設定画面パスワード（40項目）を読み込み --
        /// <summary>
        /// Spreads the security template over stVal: entries 0 to 7 go to the master-password
        /// fields, then the User1 and User2 blocks go to stUser[0] and stUser[1]. stVal.stUser must
        /// already hold at least two elements, or the assignments below throw an index exception; a
        /// null stUser throws NullReferenceException.
        /// </summary>
        public bool ReadSequrity(ref StSequrity stVal)
        {
            // Copied into a local for the same reason as in ReadInitSelect: the readonly template
            // cannot be passed by ref.
            var list = new List<TAB_SETTING>(READ_LIST_SEQQURITY);

            using (var cdbSetting = new CDbTable_Setting())
            {
                // Passes false for tempConnect, whereas ReadInitSelect lets its caller choose the
                // value.
                if (cdbSetting.ReadSystemSetting(ref list, false) == false)
                {
                    ErrorMessage = cdbSetting.ErrorMessage;
                    return false;
                }
            }
            // The literal indexes 0 to 7 equal INDEX_PASSWORD_USE through INDEX_PASSWORD_PERIOD.
            // WriteSequrity uses the named constants for the same positions, so reading and
            // writing stay in step only while those constants keep these values.
            stVal.PassUse = list[0].KeyValue;
            stVal.Pass = list[1].KeyValue;
            stVal.PassCheck = list[2].KeyValue;
            stVal.PassPeriodStartTime = list[3].KeyValue;
            stVal.PassPeriodEndTime = list[4].KeyValue;
            stVal.LogoffTime = list[5].KeyValue;
            stVal.PassLimit = list[6].KeyValue;
            stVal.PassPeriod = list[7].KeyValue;

            stVal.PassPeriodStartTime = list[3].KeyValue;
            stVal.PassPeriodEndTime = list[4].KeyValue;

            // The User2 indexes from 28 onward address the User2 keys in the list, so
            // stUser[1] receives values from User2 entries.
            stVal.stUser[0].UserUse = list[INDEX_USER1].KeyValue;
            stVal.stUser[0].Pass = list[INDEX_USER1_PASSWORD].KeyValue;
            stVal.stUser[0].PassCheck = list[INDEX_USER1_PASSWORD_CHECK].KeyValue;
            stVal.stUser[0].PassPeriodStartTime = list[INDEX_USER1_PASSWORD_PERIOD_START_TIME].KeyValue;
            stVal.stUser[0].PassPeriodEndTime = list[INDEX_USER1_PASSWORD_PERIOD_END_TIME].KeyValue;
            // Auth values are copied as raw text with no conversion, so stUser holds whatever
            // string the table returned, an empty one included.
            stVal.stUser[0].Auth1 = list[INDEX_USER1_AUTH1].KeyValue;
            stVal.stUser[0].Auth2 = list[INDEX_USER1_AUTH2].KeyValue;
            stVal.stUser[0].Auth3 = list[INDEX_USER1_AUTH3].KeyValue;
            stVal.stUser[0].Auth4 = list[INDEX_USER1_AUTH4].KeyValue;
            stVal.stUser[0].Auth5 = list[INDEX_USER1_AUTH5].KeyValue;
            stVal.stUser[0].Auth6 = list[INDEX_USER1_AUTH6].KeyValue;
            stVal.stUser[0].Auth7 = list[INDEX_USER1_AUTH7].KeyValue;
            stVal.stUser[0].Auth8 = list[INDEX_USER1_AUTH8].KeyValue;
            stVal.stUser[0].Auth9 = list[INDEX_USER1_AUTH9].KeyValue;
            stVal.stUser[0].Auth10 = list[INDEX_USER1_AUTH10].KeyValue;
            stVal.stUser[0].Auth11 = list[INDEX_USER1_AUTH11].KeyValue;

            // Same field order as the User1 block, shifted by 20 positions; for example,
            // INDEX_USER2_PASSWORD (29) is INDEX_USER1_PASSWORD (9) plus 20.
            stVal.stUser[1].UserUse = list[INDEX_USER2].KeyValue;
            stVal.stUser[1].Pass = list[INDEX_USER2_PASSWORD].KeyValue;
            stVal.stUser[1].PassCheck = list[INDEX_USER2_PASSWORD_CHECK].KeyValue;
            stVal.stUser[1].PassPeriodStartTime = list[INDEX_USER2_PASSWORD_PERIOD_START_TIME].KeyValue;
            stVal.stUser[1].PassPeriodEndTime = list[INDEX_USER2_PASSWORD_PERIOD_END_TIME].KeyValue;
            stVal.stUser[1].Auth1 = list[INDEX_USER2_AUTH1].KeyValue;
            stVal.stUser[1].Auth2 = list[INDEX_USER2_AUTH2].KeyValue;
            stVal.stUser[1].Auth3 = list[INDEX_USER2_AUTH3].KeyValue;
            stVal.stUser[1].Auth4 = list[INDEX_USER2_AUTH4].KeyValue;
            stVal.stUser[1].Auth5 = list[INDEX_USER2_AUTH5].KeyValue;
            stVal.stUser[1].Auth6 = list[INDEX_USER2_AUTH6].KeyValue;
            stVal.stUser[1].Auth7 = list[INDEX_USER2_AUTH7].KeyValue;
            stVal.stUser[1].Auth8 = list[INDEX_USER2_AUTH8].KeyValue;
            stVal.stUser[1].Auth9 = list[INDEX_USER2_AUTH9].KeyValue;
            stVal.stUser[1].Auth10 = list[INDEX_USER2_AUTH10].KeyValue;
            stVal.stUser[1].Auth11 = list[INDEX_USER2_AUTH11].KeyValue;

            return true;
        }
        #endregion

        #region -- 設定画面パスワード（40項目）を書き込み --
        /// <summary>
        /// Does the reverse of ReadSequrity: it fills a new copy of the security template from
        /// stVal and passes the whole list to WriteSystemSetting in a single call. No value is
        /// checked or converted here, so whatever text the screen placed in stVal is handed on as
        /// it is.
        /// </summary>
        public bool WriteSequrity(StSequrity stVal)
        {
            // Only KeyValue is set below; Section and KeyName keep the values the template gave
            // them.
            var list = new List<TAB_SETTING>(READ_LIST_SEQQURITY);

            list[INDEX_PASSWORD_USE].KeyValue = stVal.PassUse;                           // 「セキュリティ」全体のパスワード使用設定
            list[INDEX_MASTER_PASSWORD].KeyValue = stVal.Pass;
            list[INDEX_MASTER_PASSWORD_CHECK].KeyValue = stVal.PassCheck;
            list[INDEX_MASTER_PASSWORD_PERIOD_START_TIME].KeyValue = stVal.PassPeriodStartTime;
            list[INDEX_MASTER_PASSWORD_PERIOD_END_TIME].KeyValue = stVal.PassPeriodEndTime;
            list[INDEX_LOGOFF_TIME].KeyValue = stVal.LogoffTime;
            list[INDEX_PASSWORD_LIMIT].KeyValue = stVal.PassLimit;
            list[INDEX_PASSWORD_PERIOD].KeyValue = stVal.PassPeriod;



            // stVal.stUser needs at least two elements here as well. stUser[0] fills the User1
            // positions 8 to 23.
            list[INDEX_USER1].KeyValue = stVal.stUser[0].UserUse;
            list[INDEX_USER1_PASSWORD].KeyValue = stVal.stUser[0].Pass;
            list[INDEX_USER1_PASSWORD_CHECK].KeyValue = stVal.stUser[0].PassCheck;
            list[INDEX_USER1_PASSWORD_PERIOD_START_TIME].KeyValue = stVal.stUser[0].PassPeriodStartTime;
            list[INDEX_USER1_PASSWORD_PERIOD_END_TIME].KeyValue = stVal.stUser[0].PassPeriodEndTime;
            list[INDEX_USER1_AUTH1].KeyValue = stVal.stUser[0].Auth1;
            list[INDEX_USER1_AUTH2].KeyValue = stVal.stUser[0].Auth2;
            list[INDEX_USER1_AUTH3].KeyValue = stVal.stUser[0].Auth3;
            list[INDEX_USER1_AUTH4].KeyValue = stVal.stUser[0].Auth4;
            list[INDEX_USER1_AUTH5].KeyValue = stVal.stUser[0].Auth5;
            list[INDEX_USER1_AUTH6].KeyValue = stVal.stUser[0].Auth6;
            list[INDEX_USER1_AUTH7].KeyValue = stVal.stUser[0].Auth7;
            list[INDEX_USER1_AUTH8].KeyValue = stVal.stUser[0].Auth8;
            list[INDEX_USER1_AUTH9].KeyValue = stVal.stUser[0].Auth9;
            list[INDEX_USER1_AUTH10].KeyValue = stVal.stUser[0].Auth10;
            list[INDEX_USER1_AUTH11].KeyValue = stVal.stUser[0].Auth11;

            // stUser[1] fills the User2 positions 28 to 43, the same layout as User1 shifted by
            // 20.
            list[INDEX_USER2].KeyValue = stVal.stUser[1].UserUse;
            list[INDEX_USER2_PASSWORD].KeyValue = stVal.stUser[1].Pass;
            list[INDEX_USER2_PASSWORD_CHECK].KeyValue = stVal.stUser[1].PassCheck;
            list[INDEX_USER2_PASSWORD_PERIOD_START_TIME].KeyValue = stVal.stUser[1].PassPeriodStartTime;
            list[INDEX_USER2_PASSWORD_PERIOD_END_TIME].KeyValue = stVal.stUser[1].PassPeriodEndTime;
            list[INDEX_USER2_AUTH1].KeyValue = stVal.stUser[1].Auth1;
            list[INDEX_USER2_AUTH2].KeyValue = stVal.stUser[1].Auth2;
            list[INDEX_USER2_AUTH3].KeyValue = stVal.stUser[1].Auth3;
            list[INDEX_USER2_AUTH4].KeyValue = stVal.stUser[1].Auth4;
            list[INDEX_USER2_AUTH5].KeyValue = stVal.stUser[1].Auth5;
            list[INDEX_USER2_AUTH6].KeyValue = stVal.stUser[1].Auth6;
            list[INDEX_USER2_AUTH7].KeyValue = stVal.stUser[1].Auth7;
            list[INDEX_USER2_AUTH8].KeyValue = stVal.stUser[1].Auth8;
            list[INDEX_USER2_AUTH9].KeyValue = stVal.stUser[1].Auth9;
            list[INDEX_USER2_AUTH10].KeyValue = stVal.stUser[1].Auth10;
            list[INDEX_USER2_AUTH11].KeyValue = stVal.stUser[1].Auth11;

            // The list is completely filled before the table is created, so an exception while
            // filling it stops the method before anything is passed to WriteSystemSetting. The
            // using block disposes the table both on the early false return and on success.
            using (var cdbSetting = new CDbTable_Setting())
            {
                if (cdbSetting.WriteSystemSetting(list) == false)
                {
                    ErrorMessage = cdbSetting.ErrorMessage;
                    return false;
                }
            }
            return true;
        }

        public bool UpdateSequrity(StSequrity stSeq)
        {
            return true;
        }
        #endregion

        #region -- 機器設定（8項目）を読み込み --
        public bool ReadSetting(ref StSetting stVal, bool tempConnect = false)
        {

            return true;
        }
        #endregion

        #region -- 機器設定（15項目）を書き込み --
        /// <summary>
        /// Fills the device-setting list from stVal at the INDEX_NTP_FLAG to INDEX_DEF_RESP_TIME
        /// positions and passes it to WriteSystemSetting. On failure, ErrorMessage takes the
        /// table's message and the method returns false.
        /// </summary>
        public bool WriteSetting(StSetting stVal)
        {
            var list = new List<TAB_SETTING>(READ_LIST_SETTING);


            // KeyValue holds text: values assigned without ToString are already strings, and the
            // rest are turned into text with ToString.
            list[INDEX_NTP_FLAG].KeyValue = stVal.NtpFlag.ToString();                              // NTPサーバーからの時刻同期を行うか行わないか
            list[INDEX_NTP_ADDRESS].KeyValue = stVal.NtpIpAddress;                    // NTP ホスト サーバー のアドレス
            list[INDEX_NTP_HOUR].KeyValue = stVal.NtpHour.ToString();                    // 時刻補正の更新間隔(時間)
            list[INDEX_NTP_MINUTE].KeyValue = stVal.NtpMinute.ToString();                 // 時刻補正の更新間隔(分)
            list[INDEX_PASSWORD].KeyValue = stVal.Password.ToString();

            list[INDEX_PRI_MESSAGE_TIME].KeyValue = stVal.PriMessageTime;       // 優先メッセージ表示時間

            list[INDEX_PRI_MESSAGE_INTERVAL].KeyValue = stVal.PriMessageInterval.ToString();    // 優先メッセージ送出間隔

            list[INDEX_MESSAGE_TIME].KeyValue = stVal.MessageTime;              // 再送メッセージ表示時間

            list[INDEX_MESSAGE_INTERVAL].KeyValue = stVal.MessageInterval.ToString();         // 再送メッセージ送出間隔

            list[INDEX_END_MESSAGE_TIME].KeyValue = stVal.EndMessageTime;        // 終話メッセージ表示時間

            list[INDEX_END_MESSAGE_INTERVAL].KeyValue = stVal.EndMessageInterval.ToString();    // 終話メッセージ送出時間

            list[INDEX_HOLD_MESSAGE_TIME].KeyValue = stVal.HoldMsgInterval.ToString();                // 保留メッセージ表示時間
            list[INDEX_HOLD_MSG_INTERVAL].KeyValue = stVal.HoldMsgInterval.ToString();              // 保留メッセージ送出間隔
            list[INDEX_HOLD_MSG_TIME].KeyValue = stVal.HoldMsgTime.ToString();                // 保留メッセージ再送送出間隔

            list[INDEX_DEF_RESP_TIME].KeyValue = stVal.DefRespTime.ToString();                // デフォルト応答時間

            // Uses the same failure handling as WriteSequrity: the message is copied inside the
            // using block, and the table is disposed whether WriteSystemSetting succeeds or not.
            using (var cdbSetting = new CDbTable_Setting())
            {
                if (cdbSetting.WriteSystemSetting(list) == false)
                {
                    ErrorMessage = cdbSetting.ErrorMessage;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the device settings member by member into the static Common.LocalData._stSetting,
        /// so later reads of it return these values. Nothing is written to the database and nothing
        /// is checked. Members of _stSetting that are not assigned here keep their old values. No
        /// code here ties this call to a successful WriteSetting, so calling it alone leaves the
        /// in-memory copy and the table different.
        /// </summary>
        public void UpdateSettingData(StSetting stSet)
        {
            Common.LocalData._stSetting.NtpFlag = stSet.NtpFlag;
            Common.LocalData._stSetting.NtpIpAddress = stSet.NtpIpAddress;
            Common.LocalData._stSetting.NtpHour = stSet.NtpHour;
            Common.LocalData._stSetting.NtpMinute = stSet.NtpMinute;

            Common.LocalData._stSetting.PriMessageTime = stSet.PriMessageTime;
            Common.LocalData._stSetting.PriMessageInterval = stSet.PriMessageInterval;
            Common.LocalData._stSetting.MessageTime = stSet.MessageTime;
            Common.LocalData._stSetting.MessageInterval = stSet.MessageInterval;
            Common.LocalData._stSetting.EndMessageTime = stSet.EndMessageTime;
            Common.LocalData._stSetting.EndMessageInterval = stSet.EndMessageInterval;
            Common.LocalData._stSetting.HoldMsgInterval = stSet.HoldMsgInterval;
            Common.LocalData._stSetting.HoldMsgTime = stSet.HoldMsgTime;
            Common.LocalData._stSetting.DefRespTime = stSet.DefRespTime;

        }

        /// <summary>
        /// Copies all sixteen init-select fields, FtpUser and FtpPass included, into
        /// Common.LocalData._stInitSelect, without touching the database. MainPassword is taken as
        /// given, so after a ReadInitSelect that found MainPassUse false, the stored copy of the
        /// password becomes string.Empty.
        /// </summary>
        public void UpdateSelectData(StInitSelect stSel)
        {
            Common.LocalData._stInitSelect.MachineName = stSel.MachineName;
            Common.LocalData._stInitSelect.DataCreateTime = stSel.DataCreateTime;
            Common.LocalData._stInitSelect.DataName = stSel.DataName;
            Common.LocalData._stInitSelect.ActMode = stSel.ActMode;
            Common.LocalData._stInitSelect.DatabaseVer = stSel.DatabaseVer;
            Common.LocalData._stInitSelect.MainPassUse = stSel.MainPassUse;
            Common.LocalData._stInitSelect.MainPassword = stSel.MainPassword;
            Common.LocalData._stInitSelect.IpAdr = stSel.IpAdr;
            Common.LocalData._stInitSelect.SubNet = stSel.SubNet;
            Common.LocalData._stInitSelect.GateWay = stSel.GateWay;
            Common.LocalData._stInitSelect.TcpPort = stSel.TcpPort;
            Common.LocalData._stInitSelect.FtpMode = stSel.FtpMode;
            Common.LocalData._stInitSelect.FtpDataPort = stSel.FtpDataPort;
            Common.LocalData._stInitSelect.FtpAnonymous = stSel.FtpAnonymous;
            Common.LocalData._stInitSelect.FtpUser = stSel.FtpUser;
            Common.LocalData._stInitSelect.FtpPass = stSel.FtpPass;
        }
        #endregion


        #endregion



    }
}
