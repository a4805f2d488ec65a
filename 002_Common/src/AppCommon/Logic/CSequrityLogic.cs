/*
 * Loads the security rows of the settings table and exposes them as string-valued switches for an
 * administrator account and two secondary accounts, then uses them to log in by password and to
 * answer per-permission checks. Init reads the rows through ReadSequrityInfo and splits them by
 * section in SetProperty. When password use is off, Init records the administrator as logged in at
 * once. Every named property looks up its row by KeyName in the Security, User1 or User2 list, so
 * SetProperty or a successful Init must run before any of those properties, Login or AuthCheck is
 * used. Login tries the administrator, then User1, then User2 through IsLoginUser and records the
 * first match, which AuthCheck then reads; the logged-in user and status live in
 * Common.LocalData.LoginUserInfo rather than in the instance, so every instance reads and
 * overwrites the same values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AppCommon.Logic
{
    public class CSequrityLogic
    {
        /// <summary>
        /// Every row passed to SetProperty, across all sections. Security, User1 and User2 are
        /// filtered lists whose elements are these same row objects, so a setter on a named
        /// property also changes the matching row here.
        /// </summary>
        public List<Common.Database.Entities.TAB_SETTING> SecurityData { get; set; }

        /// <summary>
        /// Rows whose Section is exactly "Security". They hold the administrator switch, password
        /// and time window plus the limit and period values. This stays null until SetProperty
        /// runs.
        /// </summary>
        public List<Common.Database.Entities.TAB_SETTING> Security { get; set; }

        /// <summary>
        /// Rows whose Section is exactly "User1". The User1 properties read them, and the User1
        /// branch of AuthCheck reads them through those properties.
        /// </summary>
        public List<Common.Database.Entities.TAB_SETTING> User1 { get; set; }

        /// <summary>
        /// Rows whose Section is exactly "User2". They are used the same way as User1, and Login
        /// tries this account last.
        /// </summary>
        public List<Common.Database.Entities.TAB_SETTING> User2 { get; set; }

        /// <summary>ログインできたか（LocalData.LoginUserInfo に保持する）</summary>
        public bool LoginStatus
        {
            // Login sets this to true exactly when it records a user other than Non. The
            // password-off path in Init changes LoginUser but leaves this flag as it was.
            get { return Common.LocalData.LoginUserInfo.LoginStatus; }
            set { Common.LocalData.LoginUserInfo.LoginStatus = value; }
        }

        /// <summary>ログインしたユーザー（LocalData.LoginUserInfo に保持する）</summary>
        public LoginUserMode LoginUser
        {
            // AuthCheck reads this to choose which set of switches applies. The constructor, Init
            // and Login all write it.
            get { return Common.LocalData.LoginUserInfo.LoginUser; }
            set { Common.LocalData.LoginUserInfo.LoginUser = value; }
        }

        /// <summary>
        /// Numbers the fifteen permission switches from 0 to 14. AuthCheck maps AUTHn to the
        /// logged-in user's row whose KeyName is "Authn". For example, AUTH3 (value 2) reads
        /// "Auth3".
        /// </summary>
        public enum AuthType
        {
            AUTH1 = 0,
            AUTH2,
            AUTH3,
            AUTH4,
            AUTH5,
            AUTH6,
            AUTH7,
            AUTH8,
            AUTH9,
            AUTH10,
            AUTH11,
            AUTH12,
            AUTH13,
            AUTH14,
            AUTH15,
        }
        
        #region Properties

        #region 管理者設定

        /// <summary>
        /// パスワード使用可否
        /// </summary>
        public string PassUse
        {
            // Each getter and setter in this group searches Security for the first row with the
            // given KeyName. If no such row exists, FirstOrDefault yields null and the member
            // access throws NullReferenceException, so the row must be present. Values stay
            // strings, and Init and IsLoginUser treat only "1" as on.
            get { return Security.FirstOrDefault(x => x.KeyName == "PasswordUse").KeyValue; }
            set { Security.FirstOrDefault(x => x.KeyName == "PasswordUse").KeyValue = value; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Pass
        {
            // IsLoginUser compares this as exact text against the typed password. An empty or null
            // stored value never lets anyone log in as this account.
            get { return Security.FirstOrDefault(x => x.KeyName == "Password").KeyValue; }
            set { Security.FirstOrDefault(x => x.KeyName == "Password").KeyValue = value; }
        }

        /// <summary>
        /// パスワード確認
        /// </summary>
        public string PassCheck
        {
            get { return Security.FirstOrDefault(x => x.KeyName == "PasswordCheck").KeyValue; }
            set { Security.FirstOrDefault(x => x.KeyName == "PasswordCheck").KeyValue = value; }
        }

        /// <summary>
        /// ログイン後の起動日時の使用時間開始時刻の取得
        /// </summary>
        public string StartTime
        {
            // IsLoginUser parses this with TimeSpan.TryParse as a time of day, for example "09:00"
            // giving nine hours. Leaving both StartTime and EndTime empty removes the time
            // restriction.
            get { return Security.FirstOrDefault(x => x.KeyName == "StartTime").KeyValue; }
            set { Security.FirstOrDefault(x => x.KeyName == "StartTime").KeyValue = value; }
        }

        /// <summary>
        /// ログイン後の起動日時の使用時間終了時刻の取得
        /// </summary>
        public string EndTime
        {
            // This is the exclusive end of the window. If it is earlier than StartTime, the window
            // runs past midnight.
            get { return Security.FirstOrDefault(x => x.KeyName == "EndTime").KeyValue; }
            set { Security.FirstOrDefault(x => x.KeyName == "EndTime").KeyValue = value; }
        }

        /// <summary>
        /// パスワード 使用回数制限
        /// </summary>
        public string PassLimit
        {
            get { return Security.FirstOrDefault(x => x.KeyName == "PasswordLimit").KeyValue; }
            set { Security.FirstOrDefault(x => x.KeyName == "PasswordLimit").KeyValue = value; }
        }

        /// <summary>
        /// パスワード変更頻度
        /// </summary>
        public string PassPeriod
        {
            get { return Security.FirstOrDefault(x => x.KeyName == "PasswordPeriod").KeyValue; }
            set { Security.FirstOrDefault(x => x.KeyName == "PasswordPeriod").KeyValue = value; }
        }
        #endregion

        #region ユーザー1
        /// <summary>
        /// 管理A使用可否
        /// </summary>
        public string User1Use
        {
            // The User1 group repeats the administrator lookups against the User1 list, with the
            // same rule that each KeyName row must exist. "Use" must equal "1" for Login to accept
            // this account.
            get { return User1.FirstOrDefault(x => x.KeyName == "Use").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Use").KeyValue = value; }
        }

        /// <summary>
        /// 管理Aパスワード
        /// </summary>
        public string User1Pass
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Password").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Password").KeyValue = value; }
        }

        /// <summary>
        /// 管理Aパスワード確認
        /// </summary>
        public string User1PassCheck
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "PasswordCheck").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "PasswordCheck").KeyValue = value; }
        }

        /// <summary>
        /// ログイン後の起動日時の使用時間開始時刻の取得
        /// </summary>
        public string User1StartTime
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "StartTime").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "StartTime").KeyValue = value; }
        }

        /// <summary>
        /// ログイン後の起動日時の使用時間終了時刻の取得
        /// </summary>
        public string User1EndTime
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "EndTime").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "EndTime").KeyValue = value; }
        }

        /// <summary>
        /// 実施パスワードの使用
        /// </summary>
        public string User1Auth1
        {
            // AuthCheck reads Auth1 to Auth15 and grants a permission only when the value is
            // exactly "1". Any other text, such as "0", an empty string or "true", denies it.
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth1").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth1").KeyValue = value; }
        }

        /// <summary>
        /// 読込パスワードの使用
        /// </summary>
        public string User1Auth2
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth2").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth2").KeyValue = value; }
        }

        /// <summary>
        /// 編集パスワードの使用
        /// </summary>
        public string User1Auth3
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth3").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth3").KeyValue = value; }
        }

        /// <summary>
        /// コード表示リスト編集の使用
        /// </summary>
        public string User1Auth4
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth4").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth4").KeyValue = value; }
        }

        /// <summary>
        /// 置換リスト編集の使用
        /// </summary>
        public string User1Auth5
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth5").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth5").KeyValue = value; }
        }

        /// <summary>
        /// コメント表示リスト編集の使用
        /// </summary>
        public string User1Auth6
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth6").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth6").KeyValue = value; }
        }

        /// <summary>
        /// 前行カーソル移動以前の編集不可
        /// </summary>
        public string User1Auth7
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth7").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth7").KeyValue = value; }
        }

        /// <summary>
        /// フォーカス遷移時の実施パスワードの使用
        /// </summary>
        public string User1Auth8
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth8").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth8").KeyValue = value; }
        }

        /// <summary>
        /// コピー・切り取り貼付
        /// </summary>
        public string User1Auth9
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth9").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth9").KeyValue = value; }
        }

        /// <summary>
        /// ファイル書出
        /// </summary>
        public string User1Auth10
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth10").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth10").KeyValue = value; }
        }

        /// <summary>
        /// ファイル読込
        /// </summary>
        public string User1Auth11
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth11").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth11").KeyValue = value; }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public string User1Auth12
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth12").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth12").KeyValue = value; }
        }

        /// <summary>
        /// リンク編集自動起動
        /// </summary>
        public string User1Auth13
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth13").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth13").KeyValue = value; }
        }

        /// <summary>
        /// 任意項目編集
        /// </summary>
        public string User1Auth14
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth14").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth14").KeyValue = value; }
        }

        /// <summary>
        /// 実行パスワード再入力
        /// </summary>
        public string User1Auth15
        {
            get { return User1.FirstOrDefault(x => x.KeyName == "Auth15").KeyValue; }
            set { User1.FirstOrDefault(x => x.KeyName == "Auth15").KeyValue = value; }
        }
        #endregion

        #region ユーザー2
        /// <summary>
        /// 管理B使用可否
        /// </summary>
        public string User2Use
        {
            // This group has the same layout as the User1 group but is looked up in the User2
            // list. Every row named here must exist, or its getter throws.
            get { return User2.FirstOrDefault(x => x.KeyName == "Use").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Use").KeyValue = value; }
        }

        /// <summary>
        /// 管理Bパスワード
        /// </summary>
        public string User2Pass
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Password").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Password").KeyValue = value; }
        }

        /// <summary>
        /// 管理Bパスワード確認
        /// </summary>
        public string User2PassCheck
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "PasswordCheck").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "PasswordCheck").KeyValue = value; }
        }

        /// <summary>
        /// ログイン後の起動日時の使用時間開始時刻の取得
        /// </summary>
        public string User2StartTime
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "StartTime").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "StartTime").KeyValue = value; }
        }

        /// <summary>
        /// ログイン後の起動日時の使用時間終了時刻の取得
        /// </summary>
        public string User2EndTime
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "EndTime").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "EndTime").KeyValue = value; }
        }

        /// <summary>
        /// 実施パスワードの使用
        /// </summary>
        public string User2Auth1
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth1").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth1").KeyValue = value; }
        }

        /// <summary>
        /// 読込パスワードの使用
        /// </summary>
        public string User2Auth2
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth2").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth2").KeyValue = value; }
        }

        /// <summary>
        /// 編集パスワードの使用
        /// </summary>
        public string User2Auth3
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth3").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth3").KeyValue = value; }
        }

        /// <summary>
        /// コード表示リスト編集の使用
        /// </summary>
        public string User2Auth4
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth4").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth4").KeyValue = value; }
        }

        /// <summary>
        /// 置換リスト編集の使用
        /// </summary>
        public string User2Auth5
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth5").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth5").KeyValue = value; }
        }

        /// <summary>
        /// コメント表示リスト編集の使用
        /// </summary>
        public string User2Auth6
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth6").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth6").KeyValue = value; }
        }

        /// <summary>
        /// 前行カーソル移動以前の編集不可
        /// </summary>
        public string User2Auth7
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth7").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth7").KeyValue = value; }
        }

        /// <summary>
        /// フォーカス遷移時の実施パスワードの使用
        /// </summary>
        public string User2Auth8
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth8").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth8").KeyValue = value; }
        }

        /// <summary>
        /// コピー・切り取り貼付
        /// </summary>
        public string User2Auth9
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth9").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth9").KeyValue = value; }
        }

        /// <summary>
        /// ファイル書出
        /// </summary>
        public string User2Auth10
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth10").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth10").KeyValue = value; }
        }

        /// <summary>
        /// ファイル読込
        /// </summary>
        public string User2Auth11
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth11").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth11").KeyValue = value; }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public string User2Auth12
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth12").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth12").KeyValue = value; }
        }

        /// <summary>
        /// リンク編集自動起動
        /// </summary>
        public string User2Auth13
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth13").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth13").KeyValue = value; }
        }

        /// <summary>
        /// 任意項目編集
        /// </summary>
        public string User2Auth14
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth14").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth14").KeyValue = value; }
        }

        /// <summary>
        /// 実行パスワード再入力
        /// </summary>
        public string User2Auth15
        {
            get { return User2.FirstOrDefault(x => x.KeyName == "Auth15").KeyValue; }
            set { User2.FirstOrDefault(x => x.KeyName == "Auth15").KeyValue = value; }
        }
        #endregion
        #endregion
        /// <summary>
        /// ログイン種別
        /// </summary>
        public enum LoginUserMode
        {
            /// <summary>
            /// 管理画面
            /// </summary>
            Master = 0,

            /// <summary>
            /// 管理A
            /// </summary>
            User1 = 1,

            /// <summary>
            /// 管理B
            /// </summary>
            User2 = 2,

            /// <summary>
            /// 未ログイン
            /// </summary>
            Non = 255,
        }

        public CSequrityLogic()
        {
            // Resets the shared login user to Non, so creating a new instance clears any user
            // recorded earlier by another instance. LoginStatus is not reset here.
            LoginUser = LoginUserMode.Non;
        }

        /// <summary>
        /// ログイン情報を取得し、DBからセットする
        /// </summary>
        /// <returns></returns>
        public bool Init()
        {
            bool boolReturn = false;
            List<Common.Database.Entities.TAB_SETTING> tabSet = null;

            // On a failed read, ReadSequrityInfo has already shown the error dialog. SetProperty
            // is skipped, so the lists keep their previous contents (null on a first call), and
            // Init returns false.
            if (ReadSequrityInfo(ref tabSet))
            {
                SetProperty(tabSet);

                //パスワードを使用しない場合は管理者としてログインする
                if (PassUse != "1")
                {
                    // Any PassUse value other than "1", including an empty string, records the
                    // administrator immediately. AuthCheck then grants every permission without
                    // any call to Login. PassUse throws if the "PasswordUse" row is missing.
                    LoginUser = LoginUserMode.Master;
                    Common.LocalData.LoginUserInfo.LoginUser = LoginUserMode.Master;
                }

                // True means the rows were loaded and split. It does not mean that anyone is
                // logged in.
                boolReturn = true;
            }
            else
            {
                boolReturn = false;
            }
            return boolReturn;
        }

        /// <summary>
        /// パスワードでログインする
        /// </summary>
        /// <param name="password">入力されたパスワード</param>
        /// <param name="now">ログインする日時</param>
        /// <returns>管理者、ユーザー１、ユーザー２の順に、使用中で使用時間内のユーザーのパスワードと一致すればtrue</returns>
        /// <remarks>空のパスワードは一致としない。一致しなければ未ログインにする</remarks>
        public bool Login(string password, System.DateTime now)
        {
            // Clearing first means a failed attempt also drops whoever was logged in before.
            // Accounts are tried in a fixed order (administrator, User1, User2) and the first
            // match wins. If two accounts share a password, the earlier one is recorded.
            LoginUser = LoginUserMode.Non;
            if (IsLoginUser(PassUse, Pass, StartTime, EndTime, password, now))
            {
                LoginUser = LoginUserMode.Master;
            }
            else if (IsLoginUser(User1Use, User1Pass, User1StartTime, User1EndTime, password, now))
            {
                LoginUser = LoginUserMode.User1;
            }
            else if (IsLoginUser(User2Use, User2Pass, User2StartTime, User2EndTime, password, now))
            {
                LoginUser = LoginUserMode.User2;
            }
            // This is true exactly when one of the three checks matched. The same value is stored
            // in the shared flag and returned.
            LoginStatus = LoginUser != LoginUserMode.Non;
            return LoginStatus;
        }

        /// <summary>
        /// ユーザーがログインできるか
        /// </summary>
        /// <remarks>使用時間（HH:mm）は開始・終了とも空なら制限なし。開始が終了より後なら日をまたぐ</remarks>
        private static bool IsLoginUser(string use, string pass, string startTime, string endTime, string password, System.DateTime now)
        {
            // Rejects an account that is switched off, has no stored password, or whose stored
            // password differs from the input. The comparison is case-sensitive ordinal equality,
            // and a null input never equals a non-empty stored value.
            if (use != "1" || string.IsNullOrEmpty(pass) || pass != password)
            {
                return false;
            }
            // Both bounds empty means the account may log in at any time.
            if (string.IsNullOrEmpty(startTime) && string.IsNullOrEmpty(endTime))
            {
                return true;
            }
            System.TimeSpan start, end;
            // If only one bound is empty, or either text is not a valid TimeSpan, TryParse fails.
            // The account is then refused rather than treated as unrestricted.
            if (!System.TimeSpan.TryParse(startTime, out start) || !System.TimeSpan.TryParse(endTime, out end))
            {
                return false;
            }
            // Only the clock time of now is compared, and the date part is ignored.
            System.TimeSpan time = now.TimeOfDay;
            // Start is inclusive and end is exclusive. With 09:00 to 17:00, 16:59 passes and 17:00
            // fails. With 22:00 to 06:00 the window wraps midnight: 23:30 passes via start <=
            // time, 05:00 via time < end, and 12:00 fails. Equal bounds such as 08:00 to 08:00
            // take the first branch and can never pass.
            return start <= end ? (start <= time && time < end) : (start <= time || time < end);
        }

        public void SetProperty(List<Common.Database.Entities.TAB_SETTING> tabSet)
        {
            // Section names are matched exactly and case-sensitively. Rows of any other section
            // remain only in SecurityData. Because this method is public, it can fill the lists
            // from rows obtained elsewhere without the database read in Init. tabSet must not be
            // null, since Where throws ArgumentNullException on null.
            SecurityData = tabSet;
            Security = tabSet.Where(x => x.Section == "Security").ToList();
            User1 = tabSet.Where(x => x.Section == "User1").ToList();
            User2 = tabSet.Where(x => x.Section == "User2").ToList();
        }
        /// <summary>
        /// DB_Setting_Custom.TAB_SETTINGテーブルのSecurity情報を取得する
        /// </summary>
        private bool ReadSequrityInfo(ref List<Common.Database.Entities.TAB_SETTING> tabSet)
        {
            // Starts as true and is cleared by the first failing step. The later step checks it,
            // so a failed open also skips the read.
            bool boolReturn = true;

            //ログインアカウント情報取得

            //読込
            tabSet = new List<Common.Database.Entities.TAB_SETTING>(new Common.Database.CDbTable_Setting().READ_LIST_SETTING_SEQURITY);

            // tabSet has just been seeded with a new list holding the elements of
            // READ_LIST_SETTING_SEQURITY, and ReadSystemSetting receives it by ref. Both the
            // connection and the table object are disposed when the using block ends, whether the
            // steps succeed or fail.
            using (Common.Database.CSqLite sqlite = new Common.Database.CSqLite())
            using (Common.Database.CDbTable_Setting dbSet = new Common.Database.CDbTable_Setting(sqlite))
            {

                //DBオープン
                if (!sqlite.Open(false, true))
                {
                    // A failed open shows the read-error dialog with no owner window, using the DB
                    // sub-code and the connection's error text. It then clears the flag so the
                    // SELECT is not attempted on that connection.
                    Common.Logic.CMessageDlg.ShowMessageDialog((IWin32Window)null, Common.Logic.CMessageDlg.MsgName.SetReadErr,
                        Common.Logic.CMessageDlg.MsgSubCode.DB, sqlite.ErrorMessage, "");
                    boolReturn = false;
                }

                //SQL SELECT実行 
                if (boolReturn && !dbSet.ReadSystemSetting(ref tabSet, false))
                {
                    // A failed read shows the same dialog with the SET_TBL sub-code and the table
                    // object's error text instead of the connection's.
                    Common.Logic.CMessageDlg.ShowMessageDialog((IWin32Window)null, Common.Logic.CMessageDlg.MsgName.SetReadErr,
                        Common.Logic.CMessageDlg.MsgSubCode.SET_TBL, dbSet.ErrorMessage, "");
                    boolReturn = false;
                }
            }

            // When this returns false, Init does not use whatever tabSet holds.
            return boolReturn;
        }

        /// <summary>
        /// 権限チェック
        /// </summary>
        /// <param name="authType">権限枠種別0～14（例：AuthType.AUTH1=実行パスワード入力）</param>
        /// <returns></returns>
        /// <remarks>
        /// 有効、無効チェック
        /// 管理者の場合はすべて実行可
        /// </remarks>
        public bool AuthCheck(AuthType authType)
        {
            bool boolReturn = false;

            // The administrator passes every check without reading any switch. This also applies
            // after Init's password-off path.
            if (LoginUser == LoginUserMode.Master)
            {
                boolReturn = true;
            }
            else if (LoginUser == LoginUserMode.User1)
            {
                // Each case reads the User1 property with the matching number, so AUTH1 reads
                // User1Auth1 and so on. The getter throws if that row is missing.
                switch (authType)
                {
                    case AuthType.AUTH1:
                        boolReturn = (User1Auth1 == "1");
                        break;
                    case AuthType.AUTH2:
                        boolReturn = (User1Auth2 == "1");
                        break;
                    case AuthType.AUTH3:
                        boolReturn = (User1Auth3 == "1");
                        break;
                    case AuthType.AUTH4:
                        boolReturn = (User1Auth4 == "1");
                        break;
                    case AuthType.AUTH5:
                        boolReturn = (User1Auth5 == "1");
                        break;
                    case AuthType.AUTH6:
                        boolReturn = (User1Auth6 == "1");
                        break;
                    case AuthType.AUTH7:
                        boolReturn = (User1Auth7 == "1");
                        break;
                    case AuthType.AUTH8:
                        boolReturn = (User1Auth8 == "1");
                        break;
                    case AuthType.AUTH9:
                        boolReturn = (User1Auth9 == "1");
                        break;
                    case AuthType.AUTH10:
                        boolReturn = (User1Auth10 == "1");
                        break;
                    case AuthType.AUTH11:
                        boolReturn = (User1Auth11 == "1");
                        break;
                    case AuthType.AUTH12:
                        boolReturn = (User1Auth12 == "1");
                        break;
                    case AuthType.AUTH13:
                        boolReturn = (User1Auth13 == "1");
                        break;
                    case AuthType.AUTH14:
                        boolReturn = (User1Auth14 == "1");
                        break;
                    case AuthType.AUTH15:
                        boolReturn = (User1Auth15 == "1");
                        break;
                    // Only an AuthType value cast from an integer outside 0 to 14 reaches this
                    // case, and it is denied.
                    default:
                        boolReturn = false;
                        break;
                }
            }
            else if (LoginUser == LoginUserMode.User2)
            {
                // Same one-to-one mapping as the User1 branch, but read from the User2 rows.
                // AUTH15 (value 14) reads User2Auth15.
                switch (authType)
                {
                    case AuthType.AUTH1:
                        boolReturn = (User2Auth1 == "1");
                        break;
                    case AuthType.AUTH2:
                        boolReturn = (User2Auth2 == "1");
                        break;
                    case AuthType.AUTH3:
                        boolReturn = (User2Auth3 == "1");
                        break;
                    case AuthType.AUTH4:
                        boolReturn = (User2Auth4 == "1");
                        break;
                    case AuthType.AUTH5:
                        boolReturn = (User2Auth5 == "1");
                        break;
                    case AuthType.AUTH6:
                        boolReturn = (User2Auth6 == "1");
                        break;
                    case AuthType.AUTH7:
                        boolReturn = (User2Auth7 == "1");
                        break;
                    case AuthType.AUTH8:
                        boolReturn = (User2Auth8 == "1");
                        break;
                    case AuthType.AUTH9:
                        boolReturn = (User2Auth9 == "1");
                        break;
                    case AuthType.AUTH10:
                        boolReturn = (User2Auth10 == "1");
                        break;
                    case AuthType.AUTH11:
                        boolReturn = (User2Auth11 == "1");
                        break;
                    case AuthType.AUTH12:
                        boolReturn = (User2Auth12 == "1");
                        break;
                    case AuthType.AUTH13:
                        boolReturn = (User2Auth13 == "1");
                        break;
                    case AuthType.AUTH14:
                        boolReturn = (User2Auth14 == "1");
                        break;
                    case AuthType.AUTH15:
                        boolReturn = (User2Auth15 == "1");
                        break;
                    default:
                        boolReturn = false;
                        break;
                }
            }
            else
            {
                // Non, or any other LoginUserMode value, is denied every permission. Until Login
                // or Init records a user, every check fails.
                boolReturn = false;
            }

            return boolReturn;
        }
    }
}
