/*
 * Gathers application-wide settings into static members of a partial class. Its enums encode line,
 * tone, notice and remote-control options as numbers, its constants set limits, input ranges,
 * folder and file names and dialog filters, and its static properties are filled in at run time.
 * The path properties are rebuilt on every read by joining DataFolderPath, AppName or DatabaseName
 * with the folder constants under the user's Documents or roaming AppData folder, so those values
 * must be set before the paths are read. The template properties leave a literal {0} for a later
 * string.Format. FileSavePathHistory goes through the user settings store and saves it on each
 * assignment.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AppCommon.Logic;
using Microsoft.Win32;
using SoundApp;

namespace Common
{
    public partial class LocalData
    {
        #region enum

        /// <summary>ベル鳴動時間（mS）</summary>
        public enum BELL_MS{
            /// <summary>100mS間</summary>
            MSEC_100 = 100,
            /// <summary>300mS間</summary>
            MSEC_300 = 300,
            /// <summary>500mS間</summary>
            MSEC_500 = 500,
            /// <summary>700mS間</summary>
            MSEC_700 = 700,
        }

        /// <summary>ベル鳴動しない時間（mS）</summary>
        public enum BELL_NONE_SEC{
            /// <summary>2.5秒間</summary>
            SEC_2_5 = 2500,
            /// <summary>3秒間</summary>
            SEC_3_0 = 3000,
            /// <summary>3.5秒間</summary>
            SEC_3_5 = 3500,
            /// <summary>4秒間</summary>
            SEC_4_0 = 4000,
        }

        /// <summary>話中音検出方式</summary>
        public enum BUSY_TONE_DETECT{
            /// <summary>1秒周期</summary>
            SEC_1_CYCLE = 0,
            /// <summary>不規則</summary>
            PERIODICITY = 1,
        }

        /// <summary>話中音検出回数（回）</summary>
        public enum BUSY_TONE_JUDGE{
            /// <summary>2回</summary>
            COUNT_2 = 2,
            /// <summary>4回</summary>
            COUNT_4 = 4,
            /// <summary>8回</summary>
            COUNT_8 = 8,
        }

        /// <summary>発信音確認</summary>
        public enum CHECK_DIAL_TONE{
            /// <summary>発信音</summary>
            DIAL_TONE = 0,
            /// <summary>3.5秒ポーズ</summary>
            PAUSE_3_5_SECONDS = 1,
        }

        /// <summary>BUSY音</summary>
        public enum DETECT_BUSY_TONE{
            /// <summary>未検出</summary>
            NOT_DETECT = 0,
            /// <summary>検出</summary>
            DETECT = 1,
        }

        /// <summary>CPC信号</summary>
        public enum DETECT_CPC{
            /// <summary>未検出</summary>
            NOT_DETECT = 0,
            /// <summary>検出</summary>
            DETECT = 2,
        }

        /// <summary>休止</summary>
        public enum DETECT_DELAY{
            /// <summary>1秒休止</summary>
            SEC_1 = 1000,
            /// <summary>2秒休止</summary>
            SEC_2 = 2000,
            /// <summary>3秒休止</summary>
            SEC_3 = 3000,
        }

        /// <summary>パラレル接続</summary>
        public enum DETECT_PARATEL{
            /// <summary>未検出</summary>
            NOT_DETECT = 0,
            /// <summary>検出</summary>
            DETECT = 8,
        }

        /// <summary>逆場検出</summary>
        public enum DETECT_REVERSE{
            /// <summary>未検出</summary>
            NOT_DETECT = 0,
            /// <summary>検出</summary>
            DETECT = 4,
        }

        /// <summary>認証接続モード</summary>
        public enum DO_AUTH{
            /// <summary>なし</summary>
            NONE = 0,
            /// <summary>認証接</summary>
            AUTH = 1,
        }

        /// <summary>回線断警報出力</summary>
        public enum LINE_DISCONNECT_ALARM{
            /// <summary>出力</summary>
            OUTPUT = 0,
            /// <summary>非出力</summary>
            NOT_OUTPUT = 1,
        }

        /// <summary>回線種別</summary>
        public enum LINE_TYPE{
            /// <summary>未使用</summary>
            UNUSED = -1,
            /// <summary>個別外線（ダイヤルパルス）</summary>
            TRUNK_DP = 0,
            /// <summary>個別外線（プッシュ）</summary>
            TRUNK_PB = 1,
            /// <summary>個別内線（ダイヤルパルス）</summary>
            EXTENSION_DP = 2,
            /// <summary>個別内線（プッシュ）</summary>
            EXTENSION_PB = 3,
        }

        /// <summary>回線種別（LINE_TYPEの表示用）</summary>
        public enum LINE_KIND{
            /// <summary>
            /// Each member copies its number from LINE_TYPE, so casting between the two enums keeps
            /// the value: LINE_TYPE.EXTENSION_PB (3) cast to LINE_KIND is INLINE_PB (3). UNUSED
            /// (-1) has no counterpart here. Casting it still compiles, but it gives an unnamed
            /// LINE_KIND for which Enum.IsDefined is false and ToString returns "-1".
            /// </summary>
            OUTLINE_DP = LINE_TYPE.TRUNK_DP,
            OUTLINE_PB = LINE_TYPE.TRUNK_PB,
            /// <summary>
            /// These are compile-time constants taken from LINE_TYPE, so renumbering a LINE_TYPE
            /// member changes the matching member here at the next build and keeps the pair in
            /// step.
            /// </summary>
            INLINE_DP = LINE_TYPE.EXTENSION_DP,
            INLINE_PB = LINE_TYPE.EXTENSION_PB,
        }

        /// <summary>発信音確認（CHECK_DIAL_TONEの表示用）</summary>
        public enum CheckDialTone{
            /// <summary>
            /// None carries the value of DIAL_TONE (0) and Pause that of PAUSE_3_5_SECONDS (1), so
            /// the two enums convert by integer cast. Their member names differ, so converting by
            /// name fails: Enum.Parse of "DIAL_TONE" into CheckDialTone throws ArgumentException.
            /// </summary>
            None = CHECK_DIAL_TONE.DIAL_TONE,
            Pause = CHECK_DIAL_TONE.PAUSE_3_5_SECONDS,
        }

        /// <summary>外線/内線</summary>
        public enum TelType{
            /// <summary>
            /// These numbers are independent of LINE_TYPE. OutLine 0 and InLine 1 coincide with
            /// TRUNK_DP and TRUNK_PB, so casting a LINE_TYPE straight to TelType does not separate
            /// outside lines from inside lines. EXTENSION_DP (2) would even give an unnamed value.
            /// </summary>
            OutLine = 0,
            InLine = 1,
        }

        /// <summary>通知種別</summary>
        public enum NOTICE_KIND{
            /// <summary>ワンタッチ通知</summary>
            ONETOUCH_NOTICE = 1,
            /// <summary>マニュアル通知</summary>
            MANUAL_NOTICE = 5,
            /// <summary>通知結果代行登録</summary>
            REMOTE_ONETOUCH_NOTICE = 6,
            /// <summary>ワンタッチ録音通知</summary>
            ONETOUCH_REC_NOTICE = 7,
            /// <summary>テスト</summary>
            TEST_CALL = 9,
            /// <summary>直接通知通知</summary>
            DIRECT_NOTICE = 10,
            /// <summary>直接録音代行登録</summary>
            REMOTE_DIRECT_REC = 11,
            /// <summary>ワンタッチ通知（LAN　SIPのみ）</summary>
            ONETOUCH_NOTICE_LAN = 13,
            /// <summary>マニュアル通知（LAN　SIPのみ）</summary>
            MANUAL_NOTICE_LAN = 14,
            /// <summary>ワンタッチ録音通知（LAN　SIPのみ）</summary>
            ONETOUCH_REC_LAN = 15,

        }

        /// <summary>処理方式</summary>
        public enum NOTICE_METHOD_TYPE{
            /// <summary>追加</summary>
            ADD = 0,
            /// <summary>釦</summary>
            BUTTON = 1,
        }

        /// <summary>通知結果サマリ情報定義</summary>
        public enum NOTICE_RESULT_SUMMARY : byte{
            /// <summary>応答なし（全通知先より応答なし）</summary>
            NOANS = 0,
            /// <summary>通知対象なし</summary>
            NOTSUBJECT = 1,
            /// <summary>応答あり（回答待ちの後、通知結果が一つも登録されなかった場合）</summary>
            ANSWERD_RESULT_NON = 2,
            /// <summary>発信成功（録音通知処理の場合）</summary>
            SEND_SUCCESS = 3,
            /// <summary>発信失敗（録音通知処理の場合）</summary>
            SEND_FAIL = 4,
            /// <summary>応答あり（通知結果の集約ルール不定が発生した場合 ／集約ルール：OR認証、OR、AND、否定）</summary>
            ANSWERD_UNKNOWN = 16,
            /// <summary>応答あり（通知結果1）</summary>
            ANSWERD_RESULT1 = 17,
            /// <summary>応答あり（通知結果2）</summary>
            ANSWERD_RESULT2 = 18,
            /// <summary>応答あり（通知結果3）</summary>
            ANSWERD_RESULT3 = 19,
            /// <summary>応答あり（通知結果4）</summary>
            ANSWERD_RESULT4 = 20,
            /// <summary>未設定</summary>
            NOTUSED = 255,


        }

        /// <summary>ステータス</summary>
        public enum NOTICE_STATUS{
            /// <summary>初期状態</summary>
            INIT = 0,
            /// <summary>通知中</summary>
            NOTICE = 1,
            /// <summary>通知完了</summary>
            COMPLETE = 2,
        }

        /// <summary>通知タイプ</summary>
        public enum NOTICE_TYPE{
            /// <summary>電話１</summary>
            TEL1 = 1,
            /// <summary>電話２</summary>
            TEL2 = 2,
            /// <summary>ネット１</summary>
            MAIL1 = 5,
            /// <summary>ネット２</summary>
            MAIL2 = 6,
        }

        /// <summary>相手局応答</summary>
        public enum OPPONENT_RESPONSE{
            /// <summary>回線逆転</summary>
            LINE_REVERSE = 0,
            /// <summary>自動有音出力</summary>
            AUTOMATIC_VOICE_OUTPUT = 1,
            /// <summary>有音検出</summary>
            VOICE_DETECTION = 2,
            /// <summary>MF信号応答</summary>
            MF_RESPONSE = 3,
        }

        /// <summary>OSB/GOT使用有無</summary>
        public enum OSB_GOT_USE
        {
            /// <summary>なし</summary>
            NONE = 0,
            /// <summary>OSBのみ</summary>
            OSB = 1,
            /// <summary>GOTのみ</summary>
            GOT = 2,
            /// <summary>OSB・GOT併用</summary>
            OSBGOT = 3,
        }

        /// <summary>ラジオボタンの状態</summary>
        public enum RADIO_CHECK
        {
            /// <summary>Off（未選択）</summary>
            OFF = 0,
            /// <summary>On（選択）</summary>
            ON  = 1,
        }

        /// <summary>リモコン接続回線種別</summary>
        public enum REMOCON_LINE_TYPE{
            /// <summary>通常回線</summary>
            REGULAR_LINE = 0,
            /// <summary>ナンバーディスプレイ回線</summary>
            NUMBER_DISPLAY = 17,
        }

        /// <summary>リモコン接続通知方式</summary>
        public enum REMOCON_METHOD{
            /// <summary>ワンタッチ通知</summary>
            ONE_TOUCH = 0,
            /// <summary>記録ワンタッチ</summary>
            ONE_TOUCH_REC = 1,
            /// <summary>指定通知</summary>
            SELECT = 2,
        }

        /// <summary>リモコン接続モード</summary>
        public enum REMOCON_MODE{
            /// <summary>通常接続</summary>
            NORMAL = 0,
            /// <summary>短縮リモコン</summary>
            SHORT = 1,
        }

        /// <summary>リモコン接続オフ方式</summary>
        public enum REMOCON_STOP_METHOD{
            /// <summary>通話終了後に分離</summary>
            AFTER_THE_CALL_ENDS = 0,
            /// <summary>間髪を入れず応答回線分離</summary>
            SOON = 1,
        }

        /// <summary>暗号方式</summary>
        public enum SND_SERVER_CRYPTO
        {
            /// <summary>無し(暗号化しない)</summary>
            None = 0,
            /// <summary>SSL/TLS</summary>
            SSL_TLS = 1,
            /// <summary>STARTTLS</summary>
            STARTTLS = 2,
            /// <summary>自動（サーバ証明書の取得ができない場合、暗号なしで送信する）</summary>
            AUTO = 3,
        }

        /// <summary>検出桁数</summary>
        public enum VALID_DIGITS{
            /// <summary>全桁</summary>
            ALL = 0,
            /// <summary>下4桁</summary>
            LAST_4_DIGITS = 4,
            /// <summary>下8桁</summary>
            LAST_8_DIGITS = 8,
        }

        /// <summary>音量ゲイン</summary>
        public enum VOLUME_GAIN{
            /// <summary>標準</summary>
            NORMAL = 0,
            /// <summary>+6dB</summary>
            PLUS_6 = 1,
            /// <summary>+12dB</summary>
            PLUS_12 = 2,

        }

        #endregion

        #region　定数

        /// <summary>会社名</summary>
        private const string CORPORATE_NAME = "FENTEBEX";

        /// <summary>レジストリのディレクトリ名</summary>
        private const string DIR_SETTING = "Reg";

        /// <summary>ワークのディレクトリ名</summary>
        private const string DIR_WORK = "Work";

        /// <summary>ログのディレクトリ名</summary>
        private const string DIR_LOG = "Log";

        /// <summary>一時のディレクトリ名</summary>
        private const string DIR_TEMP = "Temp";

        /// <summary>アプリケーションroot</summary>
        private const string DIR_APP = "ARS-900PC";

        /// <summary>マシン名</summary>
        public const string APP_MACHINE_NAME = "ARS-900";

        /// <summary>ミューテックス名</summary>
        public const string APP_MUTEX_MACHINE_NAME = @"Global\ARS_900PC";

        /// <summary>データベースバージョン</summary>
        public const string DATABASE_VERSION = "1.0.1.0";

        /// <summary>ソフトウエア名</summary>
        public const string APP_NAME = "ARS-900PC";

        /// <summary>タイトル名</summary>
        public const string APP_TITLE = "ARS-900 制御用ソフト";

        /// <summary>ファイル名</summary>
        public const string LOG_NAME = "ARS900PC";

        /// <summary>マシン名</summary>
        public const string APP_MACHINE_NAME_DIR = "ARS-900_TAK";

        /// <summary>SoundApp</summary>
        public const string SOFTWARE_TITLE = "ARS-900PC";

        /// <summary>メッセージ作成</summary>
        public const string SOFTWARE_SUB_TITLE = "メッセージ作成";

        /// <summary>1秒</summary>
        public const int ONE_SEC = 1000;

        /// <summary>仮名テキスト最大バイト数（入力制限用）</summary>
        public const int MAX_BYTE_LENGTH_TEXT = 30;

        /// <summary>仮名テキスト最大バイト数（入力制限用）</summary>
        public const int MAX_LENGTH_TEXT = 15;

        /// <summary>WAVEパス最大バイト数（入力制限用）</summary>
        public const int MAX_BYTE_LENGTH_PATH = 256;

        /// <summary>通常通信ウェイト時間</summary>
        public const int REGULAR_COMM_TIME = 20;

        /// <summary>内線通知通信ウェイト時間</summary>
        public const int NOTICE_COMM_TIME = 3;

        /// <summary>セマフォウェイト時間</summary>
        public const int SEMAPHORE_TIME = 60000;     //排他制御ウェイト時間

        /// <summary>タイマ間隔：1秒</summary>
        public const int TIMER_INTERVAL_1S = 1000;

        /// <summary>タイマ間隔：100ms</summary>
        public const int TIMER_INTERVAL_100MS = 100;

        /// <summary>応答タイムアウト：60秒</summary>
        public const int REG_TIMEOUT = 60000;

        /// <summary>表示ロックタイムアウト：？秒</summary>
        public const int DISPLAY_LOCK_TIMEOUT = 600;

        /// <summary>ＯＳＢ釦情報のキープ時間（秒）</summary>
        public const int OSB_SELECT_KEEP_SEC = 120;

        /// <summary>光回線回避用ファイル取得までのタイムアウト（秒）</summary>
        public const int ARS_FTP_FIN_TIMEOUT = 30;

        /// <summary>初期化のリトライ回数</summary>
        public const int DEFAULT_INIT_RETRY_COUNT = 0;
        /// <summary>デフォルトのリトライ回数</summary>
        public const int DEFAULT_RETRY_COUNT = 3;
        /// <summary>リトライを中止するデフォルトのカウント</summary>
        public const int DEFAULT_RETRY_COUNT_ABORT = 100;

        /// <summary>bool TRUE時</summary>
        public const string TRUE_INT_STR = "1";

        /// <summary>bool FALSE時</summary>
        public const string FALSE_INT_STR = "0";

        /// <summary>bool TRUE時</summary>
        public const int INT_TRUE_TRUE = 1;

        /// <summary>bool FALSE時</summary>
        public const int INT_TRUE_FALSE = 0;

        /// <summary>設定値 機能利用時表示</summary>
        public const string STRING_ENABLE = "○";

        /// <summary>設定値 機能不使用時表示</summary>
        public const string STRING_DISABLE = "―";

        /// <summary>コマンド応答正常ステータス</summary>
        public const int CODE_STATUS_OK = 0;

        /// <summary>コマンド応答NGステータス</summary>
        public const int CODE_STATUS_NG = 65535;

        /// <summary>StringBuilderバッファ初期化時のバイトサイズ</summary>
        public const int STRINGBUILDER_INITIAL_BUFFER_SIZE = 256;

        /// <summary>共通DateTime型→16進数文字列に変換後のサイズ</summary>
        public const int COMMON_DATETIME_HEX_SIZE = 8;

        /// <summary>アプリケーションパスワードのバイトサイズ</summary>
        public const int PASSWORD_SIZE = 8;       // 8区切り

        /// <summary>データ名称（仮名名称、ユーザー名称、コメント名称）のバイトサイズ</summary>
        public const int DATA_NAME_SIZE = 40;     // 40区切り

        /// <summary>画面に表示するログオン数</summary>
        public const int LOG_DISP_COUNT = 1000;

        /// <summary>ログオンのページ数</summary>
        public const int LOG_PAGE_COUNT = 10;

        /// <summary>ログオン最大表示数</summary>
        public const int LOG_MAX_COUNT = LOG_DISP_COUNT * LOG_PAGE_COUNT;

        /// <summary>ディレクトリ名：opt</summary>
        public const string DIR_NAME_OPT = "opt";

        /// <summary>ディレクトリ名：FENTEBEX</summary>
        public const string DIR_NAME_FENTEBEX = "FENTEBEX";

        /// <summary>ディレクトリ名：set(Opt配下)</summary>
        public const string DIR_NAME_SET = "set";
        /// <summary>ディレクトリ名：SETTING(wwwroot)</summary>
        public const string DIR_NAME_SETTING = "SETTING";

        /// <summary>ディレクトリ名：通知</summary>
        public const string DIR_NAME_NOTICE = "NOTICE";

        /// <summary>ディレクトリ名：スケジュール</summary>
        public const string DIR_NAME_SCHEDULE = "SCHEDULE";

        /// <summary>ディレクトリ名：message</summary>
        public const string DIR_NAME_MESSAGE = "MESSAGE";

        /// <summary>ディレクトリ名：メールアドレス</summary>
        public const string DIR_NAME_MAIL = "MAIL";

        /// <summary>ディレクトリ名：lst</summary>
        public const string DIR_NAME_LST = "lst";

        /// <summary>ディレクトリ名：ログ取得用TSLコマンド（tklog）</summary>
        public const string DIR_NAME_TKLOG = "tklog";

        /// <summary>ディレクトリ名：log</summary>
        public const string DIR_NAME_LOG = "log";

        /// <summary>ファイル名：集計</summary>
        public const string DIR_NAME_SYUKEI = "SYUKEI";

        /// <summary>ファイル名：FIRMWARE</summary>
        public const string DIR_NAME_FIRMWARE = "FIRMWARE";

        /// <summary>インポートEOF文字</summary>
        public const string EXPORT_FILE_EOF = "EOF";

        /// <summary>ファイル名：既定のメッセージファイル名</summary>
        public const string FILE_NAME_PATTERN_MSG = "{0:D3}.DAT";

        /// <summary>ファイル名：光回線回避用の再起動要求ファイル</summary>
        public const string FILE_NAME_ARS_FTP_FIN = "ars_ftp_fin.txt";

        /// <summary>文字列：ダミー</summary>
        public const string DUMMY_STRING = "*";

        /// <summary>既定のインポート・エキスポート時の拡張子</summary>
        public const string DEFAULT_EXT_EXPORT_FILE = ".bin";

        /// <summary>既定のログエキスポート時の拡張子</summary>
        public const string DEFAULT_EXT_LOG_FILE = ".log";

        /// <summary>既定の画像読込フィルタ</summary>
        public const string DEFAULT_IMAGE_READ_FILTER = "画像ファイル (*.png)|*.png";

        /// <summary>既定の設定エキスポートフィルタ</summary>
        public const string DEFAULT_EXPORT_FILTER = "システム設定ファイル (*.bin)|*.bin";

        /// <summary>既定のログ読込フィルタ</summary>
        public const string DEFAULT_LOG_READ_FILTER = "ログファイル (*.bin)|*.bin";

        /// <summary>
        /// This uses the same "display text|pattern" form as the other filters, which is the syntax
        /// FileDialog.Filter takes. Written logs use .log, matching DEFAULT_EXT_LOG_FILE, while
        /// DEFAULT_LOG_READ_FILTER reads .bin files.
        /// </summary>
        public const string DEFAULT_LOG_WRITE_FILTER = "ログファイル (*.log)|*.log";

        /// <summary>既定のCSVフィルタ</summary>
        public const string DEFAULT_CSV_FILTER = "CSVファイル (*.csv)|*.csv";

        /// <summary>メッセージ編集アプリ</summary>
        public const string APP_MESSAGE_EDIT = "SoundApp.exe";

        /// <summary>データ変換アプリ</summary>
        public const string APP_TS500PC = "AT-1000.exe";

        /// <summary>メッセージ編集アプリの名称</summary>
        public const string APP_MESSAGE_EDIT_NAME = "メッセージ編集";

        /// <summary>アプリ起動ファイル存在チェックメッセージ</summary>
        public const string APP_NOT_EXISTS = "{0}が見つかりませんでした。\nインストールされていないか、削除された可能性があります。";

        /// <summary>アプリ起動エラーメッセージ</summary>
        public const string APP_EXE_ERROR = "{0}の実行に失敗しました。\n実行権限がないか、ファイルが壊れている可能性があります。";

        /// <summary>アプリ終了コード：終了/閉じる</summary>
        public const int APP_EXIT_CODE_CLOSE = 0;

        /// <summary>アプリ終了コード：保存せずに戻る</summary>
        public const int APP_EXIT_CODE_RETURN = 1;

        /// <summary>アプリ終了コード：次の画面へ</summary>
        public const int APP_EXIT_CODE_NEXT = 2;

        /// <summary>アプリ終了コード：タイムアウト</summary>
        public const int APP_EXIT_CODE_TIMEOUT = 3;

        /// <summary>アプリ終了コード：キャンセル</summary>
        public const int APP_EXIT_CODE_CANCEL = 4;

        /// <summary>TCPログインモード：通常</summary>
        public const int TCP_LOGIN_MODE_N = 0;

        /// <summary>TCPログインモード：FTP</summary>
        public const int TCP_LOGIN_MODE_F = 1;

        /// <summary>ARSのデフォルトIP</summary>
        public const string DEFAULT_IP_ADRRESS = "192.168.0.100";

        /// <summary>ARSのデフォルトポート番号</summary>
        public const int DEFAULT_PORT_NO = 55100;

        /// <summary>コントロールポート最大値</summary>
        public const int MAX_INIT_CONTROLPORT = 65535;

        /// <summary>データポート最大値</summary>
        public const int MAX_INIT_DATAPORT = 65535;

        // 初期化データ選択用

        /// <summary>主キー最小値</summary>
        public const int INIT_PRIMARYKEY = 1;

        /// <summary>ワンタッチ高速動作数初期値</summary>
        public const int INIT_ONE_TOUCH_NUM = 1;

        /// <summary>ベル呼出回数初期値</summary>
        public const int INIT_BELL_COUNT = 1;

        /// <summary>動作タイムアウト時間初期値（ms）</summary>
        public const int INIT_OPERATION_TIMEOUT_MS = 30000;

        /// <summary>DTMF信号送出間隔初期値（ms）</summary>
        public const int INIT_DTMF_INTERVAL = 5000;

        /// <summary>操作可能回数初期値</summary>
        public const int INIT_OPERABLE_COUNT = 3;

        /// <summary>話中音検出周波数初期値（Hz）</summary>
        public const int INIT_BUSY_TONE_DETECT_HZ = 400;

        /// <summary>CPC信号検出時間初期値（ms）</summary>
        public const int INIT_CPC_DETECT_MS = 600;

        /// <summary>話中音検出オン遅延時間初期値（ms）</summary>
        public const int INIT_BUSY_TONE_ON_DETECT_DELAY_MS = 60;

        /// <summary>話中音検出オフ遅延時間初期値（ms）</summary>
        public const int INIT_BUSY_TONE_OFF_DETECT_DELAY_MS = 60;

        /// <summary>動作確認時電圧レベル初期値（mV）</summary>
        public const int INIT_VOLTAGE_LVL_FIX = 4000;

        /// <summary>再送時電圧レベル初期値（mV）</summary>
        public const int INIT_VOLTAGE_LVL_REFIX = 4000;

        // 入力制御

        /// <summary>メール申請ポート番号・最低値（登録なし）</summary>
        public const int MIN_MAIL_PORT = 0;

        /// <summary>パスワードの最低文字列</summary>
        public const int MIN_PASSWORD_LENGTH = 4;

        /// <summary>コントロールポート最低値</summary>
        public const int MIN_INIT_CONTROLPORT = 1024;

        /// <summary>データポート最低値</summary>
        public const int MIN_INIT_DATAPORT = 1024;

        /// <summary>定型メッセージ数最低値（予告）</summary>
        public const int MIN_MSG_PRE = 1;

        /// <summary>定型メッセージ数最低値（情報）</summary>
        public const int MIN_MSG_INFO = 4;

        /// <summary>定型メッセージ数最低値（案内）</summary>
        public const int MIN_MSG_GUIDE = 64;

        /// <summary>定型メッセージ数最低値（共用）</summary>
        public const int MIN_MSG_COMMON = 74;

        /// <summary>定型メッセージ数最低値（回答）</summary>
        public const int MIN_MSG_ANSWER = 75;

        /// <summary>ワンタッチ高速動作数最小値</summary>
        public const int MIN_ONE_TOUCH_NUM = 0;

        /// <summary>ベル呼出回数最小値</summary>
        public const int MIN_BELL_COUNT = 1;

        /// <summary>動作タイムアウト時間最小値（ms）</summary>
        public const int MIN_OPERATION_TIMEOUT = 10000;

        /// <summary>DTMF信号送出間隔最小値（ms）</summary>
        public const int MIN_DTMF_INTERVAL = 1000;

        /// <summary>操作可能回数最小値</summary>
        public const int MIN_OPERABLE_COUNT = 1;

        /// <summary>話中音検出周波数最小値（Hz）</summary>
        public const int MIN_BUSY_DETECT_FREQ = 300;

        /// <summary>CPC信号検出時間最小値（ms）</summary>
        public const int MIN_CPC_TIME = 0;

        /// <summary>話中音検出オン遅延時間最小値（ms）</summary>
        public const int MIN_BUSY_ON_DELEY = 6;

        /// <summary>話中音検出オフ遅延時間最小値（ms）</summary>
        public const int MIN_BUSY_OFF_DELEY = 6;

        /// <summary>動作確認時電圧レベル最小値（mV）</summary>
        public const int MIN_VOLTAGE_LVL_FIX = 2000;

        /// <summary>再送時電圧レベル最小値（mV）</summary>
        public const int MIN_VOLTAGE_LVL_REFIX = 4000;

        /// <summary>メール申請ポート番号・最大値</summary>
        public const int MAX_MAIL_PORT = 65535;

        // 制限

        /// <summary>録音パターン数最大値</summary>
        public const int MAX_PATTERN_COUNT = 20;

        /// <summary>メッセージ設定登録数最大値</summary>
        public const int MAX_STEP_COUNT = 25;

        /// <summary>メッセージ設定回線数最大値</summary>
        public const int MAX_LINE_COUNT = 32;

        /// <summary>定型メッセージ録音パターン件数最大値</summary>
        public const int MAX_MESSAGE_COUNT = 81;

        /// <summary>定型メッセージ録音タイプ-日数最大値（1種別当たり）</summary>
        public const int MAX_CALENDAR_DAY_SIZE = 5490;

        /// <summary>定型メッセージ録音タイプ-カレンダー全体最大値</summary>
        public const int MAX_CALENDAR_SIZE = 65880;

        /// <summary>定型メッセージ長目安上限</summary>
        public const int MAX_MESSAGE_MILLISEC = 6000000;

        /// <summary>定型メッセージ長目安上限（予告）</summary>
        public const int MAX_MESSAGE_MILLISEC_B = 3000000;

        /// <summary>定型メッセージ数最大値（予告）</summary>
        public const int MAX_MSG_PRE = 3;

        /// <summary>定型メッセージ数最大値（情報）</summary>
        public const int MAX_MSG_INFO = 63;

        /// <summary>定型メッセージ数最大値（案内）</summary>
        public const int MAX_MSG_GUIDE = 73;

        /// <summary>定型メッセージ数最大値（共用）</summary>
        public const int MAX_MSG_COMMON = 74;

        /// <summary>定型メッセージ数最大値（回答）</summary>
        public const int MAX_MSG_ANSWER = 78;

        /// <summary>ベル呼出回数最大値</summary>
        public const int MAX_BELL_COUNT = 30;

        /// <summary>動作タイムアウト時間最大値（ms）</summary>
        public const int MAX_OPERATION_TIMEOUT = 100000;

        /// <summary>DTMF信号送出間隔最大値（ms）</summary>
        public const int MAX_DTMF_INTERVAL = 10000;

        /// <summary>操作可能回数最大値（回）</summary>
        public const int MAX_OPERABLE_COUNT = 10;

        /// <summary>話中音検出周波数最大値（Hz）</summary>
        public const int MAX_BUSY_DETECT_FREQ = 600;

        /// <summary>CPC信号検出時間最大値（ms）</summary>
        public const int MAX_CPC_TIME = 1000;

        /// <summary>話中音検出オン遅延時間最大値（ms）</summary>
        public const int MAX_BUSY_ON_DELEY = 200;

        /// <summary>話中音検出オフ遅延時間最大値（ms）</summary>
        public const int MAX_BUSY_OFF_DELEY = 200;

        /// <summary>動作確認時電圧レベル最大値（mV）</summary>
        public const int MAX_VOLTAGE_LVL_FIX = 6000;

        /// <summary>再送時電圧レベル最大値（mV）</summary>
        public const int MAX_VOLTAGE_LVL_REFIX = 60000;

        /// <summary>文字コード定義</summary>
        public const string ENCODING_SHIFT_JIS = "Shift_JIS";

        /// <summary>文字コード定義</summary>
        public const string ENCODING_UTF8 = "utf-8";

        /// <summary>文字コード定義</summary>
        public const string ENCODING_EUC = "EUC-JP";

        /// <summary>文字列クラスIPアドレスデリミタ</summary>
        public const char IP_DELIMITER = '.';

        /// <summary>文字列クラスIPアドレスエンドポイントデリミタ</summary>
        public const char IP_ENDPOINT_DELIMITER = ':';

        /// <summary>文字列クラス時刻デリミタ</summary>
        public const char TIME_DELIMITER = ':';

        /// <summary>文字列クラスバージョンデリミタ</summary>
        public const char VERSION_DELIMITER = '.';

        /// <summary>（内線通知時の）通知開始情報待ち時間：再送要求検出までの有音検出が完了しているため500mSに設定</summary>
        public const int NOTI_INFO_WAIT = 500;

        /// <summary>未使用</summary>
        public const int UNUSED_NUMBER = 0;

        /// <summary>連絡先登録数最大値</summary>
        public const int MAX_PERSON_COUNT = 2000;

        /// <summary>番号制限の最大値</summary>
        public const int MAX_NUMBER_LIMIT = 9999;

        /// <summary>ワンタッチ登録数最大値</summary>
        public const int MAX_ONE_TOUCH_COUNT = 60;

        /// <summary>グループ登録数最大値</summary>
        public const int MAX_GROUP_COUNT = 300;

        /// <summary>メール連絡先：未登録番号</summary>
        public const int NONE_MAIL_DATA_NUM = 0;

        /// <summary>メール連絡先：番号の最小値</summary>
        public const int MIN_MAIL_DATA_NUM = 1;

        /// <summary>メール連絡先：登録数最大値</summary>
        public const int MAX_MAIL_DATA_COUNT = 50;

        /// <summary>通知モード：ワンタッチ録音ワンタッチ通知</summary>
        public const string NOTICE_MODE_REC_ONE_TOUCH = "ワンタッチ録音ワンタッチ通知";

        /// <summary>通知モード：ワンタッチ録音マニュアル通知</summary>
        public const string NOTICE_MODE_REC_MANUAL = "ワンタッチ録音マニュアル通知";

        /// <summary>通知モード：ワンタッチ通知</summary>
        public const string NOTICE_MODE_ONE_TOUCH = "ワンタッチ通知";

        /// <summary>通知モード：マニュアル通知</summary>
        public const string NOTICE_MODE_MANUAL = "マニュアル通知";

        /// <summary>通知情報テーブル情報：未登録</summary>
        public const string NOTICE_INFO_NONE = "未登録";

        /// <summary>通知情報テーブル情報：あり</summary>
        public const string NOTICE_INFO_ARI = "あり";

        /// <summary>通知情報テーブル情報：なし</summary>
        public const string NOTICE_INFO_NASHI = "なし";

        /// <summary>定型メッセージ件数（予告）</summary>
        public const int MAX_PRE_MESSAGE_COUNT = 3;

        /// <summary>定型メッセージ件数（情報）</summary>
        public const int MAX_INFO_MESSAGE_COUNT = 60;

        /// <summary>案内メッセージ件数</summary>
        public const int MAX_GUIDE_COUNT = 10;

        /// <summary>定型メッセージ件数（共用）</summary>
        public const int MAX_COMMON_MESSAGE_COUNT = 1;

        /// <summary>定型メッセージ件数（テレガイド）</summary>
        public const int MAX_TELEGUIDE_MESSAGE_COUNT = 1;

        /// <summary>定型メッセージ件数（回答）</summary>
        public const int MAX_ANSWER_MESSAGE_COUNT = 4;

        /// <summary>定型メッセージ件数（ワンタッチ録音）</summary>
        public const int MAX_ONE_TOUCH_REC_MESSAGE_COUNT = 1;

        /// <summary>定型メッセージ件数（テスト）</summary>
        public const int MAX_TEST_MESSAGE_COUNT = 1;

        /// <summary>定型メッセージ件数（テレガイドグリーティング）</summary>
        public const int MAX_TEL_GUIDE_MESSAGE_COUNT = 1;

        /// <summary>定型メッセージ種別（停止）</summary>
        public const int CHANNEL_TYPE_STOP = 0;

        /// <summary>定型メッセージ種別（予告）</summary>
        public const int CHANNEL_TYPE_PRE = 1;

        /// <summary>定型メッセージ種別（情報）</summary>
        public const int CHANNEL_TYPE_INFO = 2;

        /// <summary>定型メッセージ種別（案内）</summary>
        public const int CHANNEL_TYPE_GUIDE = 3;

        /// <summary>定型メッセージ種別（共用）</summary>
        public const int CHANNEL_TYPE_COMMON = 4;

        /// <summary>定型メッセージ種別（回答）</summary>
        public const int CHANNEL_TYPE_ANSWER = 5;

        /// <summary>定型メッセージ種別（テスト）</summary>
        public const int CHANNEL_TYPE_TEST = 6;

        /// <summary>定型メッセージ種別（ワンタッチ録音）</summary>
        public const int CHANNEL_TYPE_ONE_TOUCH_REC = 7;

        /// <summary>定型メッセージ種別（テレガイド）</summary>
        public const int CHANNEL_TYPE_TEL_GUIDE = 8;

        /// <summary>ログ分類コード（情報）</summary>
        public const int LOG_CODE_INFO = 0x100;

        /// <summary>ログ分類コード（警報）</summary>
        public const int LOG_CODE_WARNING = 0x200;

        /// <summary>ログ分類コード（注意）</summary>
        public const int LOG_CODE_CAUTION = 0x300;

        /// <summary>ログ分類コード（通信）</summary>
        public const int LOG_CODE_NETWORK = 0x400;

        /// <summary>ログ分類コード（操作）</summary>
        public const int LOG_CODE_OPERAT = 0x500;

        /// <summary>ログ分類コード（監視）</summary>
        public const int LOG_CODE_DEBUG = 0x900;

        /// <summary>文字列：外線</summary>
        public const string STRING_TELTYPE_OUTLINE = "外線";

        /// <summary>文字列：内線</summary>
        public const string STRING_TELTYPE_INLINE = "内線";

        /// <summary>メール連絡先：フォーマット</summary>
        public const string FORMAT_MAILDATA = "{0,2}：{1}";

        /// <summary>文字列：通常回線</summary>
        public const string STRING_REGULAR_LINE = "通常回線";

        /// <summary>文字列：ナンバーディスプレイ回線</summary>
        public const string STRING_NUMBER_DISPLAY = "ナンバーディスプレイ回線";

        /// <summary>文字列：1秒周期</summary>
        public const string STRING_SEC_1_CYCLE = "1秒周期";

        /// <summary>文字列：周期性</summary>
        public const string STRING_PERIODICITY = "周期性";

        /// <summary>文字列：標準</summary>
        public const string STRING_VOLUME_GAIN_NORMAL = "標準";

        /// <summary>文字列：6dB</summary>
        public const string STRING_VOLUME_GAIN_PLUS_6 = "+6dB";

        /// <summary>文字列：12dB</summary>
        public const string STRING_VOLUME_GAIN_PLUS_12 = "+12dB";

        /// <summary>コンボボックス文字数幅</summary>
        public const int CBX_CHAR_LEN = 5;

        /// <summary>話中音検出周波数の刻み幅（Hz）</summary>
        public const int SPAN_BUSY_DETECT_FREQ = 10;

        /// <summary>再送時電圧レベルの刻み幅（mV）</summary>
        public const int SPAN_VOLTAGE_LVL_REFIX = 1000;
        #endregion

        /// <summary>変数：マシン名</summary>
        public static string MachineName { get; set; }

        /// <summary>変数：アプリ名</summary>
        public static string AppName { get; set; }

        /// <summary>変数：タイトル</summary>
        public static string AppTitle { get; set; }

        /// <summary>変数：データファイル名</summary>
        public static string DatabaseName { get; set; }

        /// <summary>変数：ログ名</summary>
        public static string LogName { get; set; }

        /// <summary>変数：呼制給 画面遷移後の指定画面(解除時処理要求)</summary>
        public static ScreenName NextChangeScreen { get; set; } = ScreenName.None;

        /// <summary>変数：履歴取得時のパス</summary>
        public static string PathHistry { get; set; } = string.Empty;

        /// <summary>変数:デバッグフラグ</summary>
        public static LogLevel DebugLevel { get; set; }

        /// <summary>変数：ドライブ文字</summary>
        public static string Drive { get; set; }

        /// <summary>変数：実ペース不正</summary>
        public static bool ModeSd { get; set; } = true;

        /// <summary>変数：ログインユーザー情報</summary>
        public static stLoginUser LoginUserInfo = new stLoginUser();

        /// <summary>変数：セキュリティ（ログインと権限）</summary>
        public static CSequrityLogic Sequrity { get; set; } = new CSequrityLogic();

        /// <summary>OSプロダクト名</summary>
        public static string GetOsProductName
        {
            // Queries the registry on every read, with no caching. Registry.GetValue returns the
            // given default "" when the key exists but ProductName is missing, so the result is
            // then an empty string. Otherwise the stored object is turned into text with ToString.
            get { return Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "").ToString(); }
        }

        /// <summary>OS判定 Win8.1</summary>
        public static bool IsWin8_1
        {
            // This is true only when "8.1" is found at index 1 or later in the product name.
            // "Windows 8.1 Pro" has it at index 8 and gives true. A name lacking it gives -1 and
            // false, and a name beginning with "8.1" gives 0 and also false. An empty name, when
            // the registry value is missing, gives false. Each check runs the registry query again
            // through GetOsProductName.
            get { return GetOsProductName.IndexOf("8.1") > 0; }
        }

        /// <summary>
        /// 前部無鳴動時間（ms）
        /// </summary>
        public static int PreviousSilenceMilliseconds{ get; set;}

        /// <summary>
        /// 前部無鳴動ブロック数
        /// </summary>
        public static int PreviousSilenceBlockSize
        {
            // Computed on each read from PreviousSilenceMilliseconds, so it follows any later
            // change to that setting. Nothing stores the result.
            get {
                // Counts 8000 blocks per second. Multiplying before dividing keeps small values
                // exact in integer math: 250 ms gives 8000*250/1000 = 2000, and 1 ms gives 8,
                // where 8000*(1/1000) would give 0. Results truncate toward zero. Above 268435 ms
                // the product 8000*ms exceeds int.MaxValue.
                return 8000 * PreviousSilenceMilliseconds / 1000;
            }
        }

        /// <summary>
        /// ロガーネーム
        /// </summary>
        /// <remarks>アプリ開始時に設定すること</remarks>
        public static string LoggerName { get; set; } = string.Empty;

        /// <summary>スプラッシュ画面表示時間（秒）</summary>
        public static int SplashWindowWait { get; set; } = 3;

        /// <summary>メールアドレスの入力制限</summary>
        public static string MailAddrInputLimit { get; set; }

        /// <summary>共通の入力制限</summary>
        public static string StandardInputLimit { get; set; }
        
        /// <summary>ローカルデータ用 初回フォルダパス</summary>
        public static string InitialFileSaveFolderPath
        {
            // Built on each read as Documents\CORPORATE_NAME\DIR_APP, where SpecialFolder.Personal
            // is the user's Documents folder. Only the string is returned, and no folder is
            // created here.
            get { return string.Format(@"{0}\{1}\{2}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), CORPORATE_NAME, DIR_APP); }
        }

        /// <summary>会社のAppDataPath</summary>
        private static readonly string AppDataPath = string.Format(@"{0}\{1}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CORPORATE_NAME);

        /// <summary>データベース用 初回パス</summary>
        public static string InitialDatabaseFolderPath
        {
            // Same pattern as InitialFileSaveFolderPath but under the roaming ApplicationData
            // folder, which gives AppDataPath\DIR_APP written out in full. DIR_APP and APP_NAME
            // hold the same text, so this folder is the parent of InitialLogFolderPath.
            get { return string.Format(@"{0}\{1}\{2}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CORPORATE_NAME, DIR_APP); }
        }

        /// <summary>ログ FlashROM 初回パス</summary>
        public static string InitialLogFolderPath
        {
            // Uses the static AppDataPath, which is fixed once at type initialization, with the
            // constant APP_NAME. Unlike DatabaseTempFilePath and FtpWorkPath, it doesn't depend on
            // AppName being set. For an AppDataPath of "R\X", the result is "R\X\<APP_NAME>\Log".
            get { return string.Format(@"{0}\{1}\{2}", AppDataPath, APP_NAME, DIR_LOG); }
        }

        /// <summary>データフォルダ</summary>
        public static string DataFolderPath { get; set; }

        /// <summary>データベースのファイルパス</summary>
        public static string DatabaseFilePath
        {
            // Joins the run-time DataFolderPath, the DIR_SETTING folder and DatabaseName, so
            // "D:\Data" and "a.db" give "D:\Data\Reg\a.db", which is RegPath plus the file name.
            // string.Format writes a null argument as empty. With DataFolderPath unset the result
            // is the rooted "\Reg\a.db", and with DatabaseName unset it ends in a backslash.
            get { return string.Format(@"{0}\{1}\{2}", DataFolderPath, DIR_SETTING, DatabaseName); }
        }

        /// <summary>データベースのファイルパステンプレート</summary>
        public static string DatabaseFilePathTemplate
        {
            // Mixes a normal literal, where "{0}\\" is {0} plus one backslash, with a formatted
            // part, so the result keeps a literal {0} placeholder. DatabaseName "a.db" gives
            // "{0}\Reg\a.db", which a later string.Format with "E:" turns into "E:\Reg\a.db".
            // DatabaseName is fixed into the text at the time of the read.
            get { return "{0}\\" + string.Format(@"{0}\{1}", DIR_SETTING, DatabaseName); }
        }

        /// <summary>データベース一時のファイルパス</summary>
        public static string DatabaseTempFilePath
        {
            // Depends on the run-time AppName, not the APP_NAME constant. With AppName "P" and
            // DatabaseName "a.db" the path is AppDataPath\P\Temp\a.db. With AppName unset,
            // string.Format leaves an empty segment and gives AppDataPath\\Temp\a.db.
            get { return string.Format(@"{0}\{1}\{2}\{3}", AppDataPath, AppName, DIR_TEMP, DatabaseName); }
        }

        /// <summary>設定記憶のファイルパス</summary>
        public static string RegPath
        {
            // This is the folder holding the file named by DatabaseFilePath. It is built from
            // DataFolderPath on each read, so changing DataFolderPath moves both paths at once.
            get { return string.Format(@"{0}\{1}", DataFolderPath, DIR_SETTING); }
        }

        /// <summary>設定記憶のファイルパステンプレート</summary>
        public static string RegPathTemplate
        {
            // Template form of RegPath: "{0}\Reg", with the data folder left for a later
            // string.Format. It matches the prefix of DatabaseFilePathTemplate.
            get { return "{0}\\" + DIR_SETTING; }
        }

        /// <summary>FTP一時フォルダ</summary>
        public static string FtpWorkPath
        {
            // Work folder built like DatabaseTempFilePath but with DIR_WORK:
            // AppDataPath\AppName\Work. It changes with AppName, so reading it before AppName is
            // set gives a path with an empty segment.
            get { return string.Format(@"{0}\{1}\{2}", AppDataPath, AppName, DIR_WORK); }
        }

        /// <summary>PCのログフォルダ</summary>
        public static string PcLogPath { get; set; }

        /// <summary>変数：ファイル保存先パス記録</summary>
        public static string FileSavePathHistory
        {
            // Reads the stored setting on every access and falls back to a computed Documents
            // path. Both branches give non-empty text, so callers always get a path, even before
            // anything has been saved.
            get
            {
                // Null and "" both select the fallback. A whitespace-only stored value is not
                // caught here and is returned as it is.
                if (string.IsNullOrEmpty(SoundApp.Properties.Settings.Default.FileSavePathHistory))
                {
                    // The fallback is Documents\CORPORATE_NAME\APP_NAME. With the current
                    // constants it equals InitialFileSaveFolderPath, whose DIR_APP holds the same
                    // text, but changing either constant would make the two differ.
                    return string.Format(@"{0}\{1}\{2}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), CORPORATE_NAME, APP_NAME);
                }
                else
                {
                    // Returns the stored path without checking that the folder still exists.
                    return SoundApp.Properties.Settings.Default.FileSavePathHistory;
                }
            }
            // Assigning null or "" stores that value, after which the getter reports the fallback,
            // so the history can never be read back as empty.
            set
            {
                // Writes to the user-scope settings object in memory, and the next line makes the
                // change durable.
                SoundApp.Properties.Settings.Default.FileSavePathHistory = value;
                // Save runs on every assignment. It writes every changed value of the settings
                // object to the user's config file, not just this one, so assigning in a loop
                // rewrites the file each time.
                SoundApp.Properties.Settings.Default.Save();
            }
        }

        /// <summary>変数：ファイルダウンロードパス記録</summary>
        public static string FileDownloadPathHistory { get; set; }

        /// <summary>変数：IMPORT/EXPORT(CSV)</summary>
        public static string FileExImPathHistory { get; set; }

        /// <summary>変数：設定のエキスポートパス</summary>
        public static string SettingExportPathHistory { get; set; }

        /// <summary>変数：集計(ファイル)選択パス記録</summary>
        public static string AggFilePathHistory { get; set; }
                             
        /// <summary>変数：集計(リスト)IN選択パス記録</summary>
        public static string AggListInPathHistory { get; set; }
                             
        /// <summary>変数：集計(リスト)OUT選択パス記録</summary>
        public static string AggListOutPathHistory { get; set; }
                             
        /// <summary>変数：集計(旧リスト)選択パス記録</summary>
        public static string AggOldFilePathHistory { get; set; }

        /// <summary>変数：ログファイルIN選択パス記録</summary>
        public static string LogFileInPathHistory { get; set; }

        /// <summary>変数：ログファイルOUT選択パス記録</summary>
        public static string LogFileOutPathHistory { get; set; }
                             
        /// <summary>変数：通知情報のエキスポートパス</summary>
        public static string NoticeExportPathHistory { get; set; }

        /// <summary>TSSサーバのIPアドレス</summary>
        public static string IpAdr { get; set; } = string.Empty;

        /// <summary>TSSサーバのポート番号</summary>
        public static int PortNo { get; set; } = 0;

        /// <summary>ListViewのカラー</summary>
        public static Color LISTVIEW_ODDROW_COLOR = Color.FromArgb(230, 230, 230);

        /// <summary>ListViewのカラー</summary>
        public static Color LISTVIEW_EVENROW_COLOR = Color.White;

        /// <summary>
        /// 電話番号に使える文字
        /// </summary>
        public static readonly char[] TelNumAllowedChars = { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0', '\b', '*', '#', '/' };

        /// <summary>
        /// 除外対象外線番号
        /// </summary>
        public static readonly string[] EXCLUDE_TEL_NUMBER = { "110", "119", "118" };

        /// <summary>
        /// 電話番号に記号記号を含みます.※※
        /// </summary>
        public static readonly string TEL_NUMBER_SIGN = "[*|#|/]";

        // 通知モード
        /// <summary>通知モードの配列</summary>
        public static string[] TblNoticeMode = new string[] { NOTICE_MODE_REC_ONE_TOUCH, 
                                                              NOTICE_MODE_REC_MANUAL,
                                                              NOTICE_MODE_ONE_TOUCH, 
                                                              NOTICE_MODE_MANUAL };

        /// <summary>
        /// 共通データセットカルチャー
        /// </summary>
        public static readonly Encoding EncodeSJIS = Encoding.GetEncoding("Shift_JIS");

        /// <summary>グローバル：アプリケーション終了フラグ</summary>
        /// <remarks>初期化処理を行って終了する場合にtrueを入れる</remarks>
        public static bool _AppExit = false;

        /// <summary> StInitSelect </summary>
        public static StInitSelect _stInitSelect = new StInitSelect();

        /// <summary> StSetting </summary>
        public static StSetting _stSetting = new StSetting();

        /// <summary> StLocalData </summary>
        public static StLocalData GlobalData = new StLocalData();

        /// <summary> ログイン情報 </summary>
        public struct stLoginUser
        {
            /// <summary>ログインできたか</summary>
            public bool LoginStatus;
            /// <summary>ログインしたユーザー</summary>
            public CSequrityLogic.LoginUserMode LoginUser;
            /// <summary>ログインしたユーザーのパスワード</summary>
            /// <remarks>終了時には初期化すること</remarks>
            public string Password;
        }
    }
}
