/*
 * Talks to a device over one TCP connection in frames made of a 12-byte big-endian header (body
 * length, two id bytes, user id, a reserved byte, packet id) and a body; reply bodies begin with a
 * four-byte result code. After Connect or ConnectBinary opens the socket, the request methods
 * build a body, call SendRecv and check ErrorCode and the exact body size. With asynchronous
 * receive, ReceiveCallback and RcvDataAnalyze reassemble frames across reads into PacQue under
 * CmdLock, and CheckRecvData polls that list by packet id; otherwise SendRecv reads the reply from
 * Ns itself. WaitTcpSend and WaitTcpRelease let callers take turns on one instance.
 */
using Common.Base;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Common.Tcp
{
    /// <summary>
    /// ＴＣＰ通信系の処理
    /// </summary>
    /// <note>
    /// ※バイナリ変換の注意点
    /// 装置側はビッグエンディアンで送受信するため、
    /// Ｃ＃側で数値をバイナリに変換するときはバイト順を反転させている。
    /// </note>
    public partial class CTcpLogic: IDisposable
    {
        #region // ＴＣＰ制御コマンド一覧

        #region エラーコード

        /// <summary>LAN動作モード</summary>
        public const int SOC_PLATF_COM_LAN_ACT_MODE = 10;
        /// <summary>接続数オーバー</summary>
        public const int SOC_LAN_ERR_CLIENT_OVER = 1000;
        /// <summary>未ログイン</summary>
        public const int SOC_LAN_ERR_NO_LOGIN = 1001;
        /// <summary>PC操作開始失敗(LAN操作/処理中)</summary>
        public const int SOC_LAN_ERR_PC_OPE_START_LAN = 1002;
        /// <summary>PC操作開始失敗(本体操作/処理中)</summary>
        public const int SOC_LAN_ERR_PC_OPE_START_DEVICE = 1003;
        /// <summary>PC操作中clientでない</summary>
        public const int SOC_LAN_ERR_NOT_PC_OPE_CLIENT = 1004;
        /// <summary>通知中clientでない</summary>
        public const int SOC_LAN_ERR_NOT_NOTICE_CLIENT = 1005;
        /// <summary>本体状態変更失敗</summary>
        public const int SOC_LAN_ERR_DEVICE_STATE = 1006;
        /// <summary>LAN状態変更失敗</summary>
        public const int SOC_LAN_ERR_LAN_STATE = 1007;
        /// <summary>システム異常</summary>
        public const int SOC_LAN_ERR_SYSTEM = 1008;
        /// <summary>ファイル操作失敗</summary>
        public const int SOC_LAN_ERR_FILE_OPE = 1009;
        /// <summary>本体処理不可状態</summary>
        public const int SOC_LAN_ERR_DEVICE_NOT_PROC = 1010;
        /// <summary>製品コード異常</summary>
        public const int SOC_LAN_ERR_PRODUCT_CODE = 1011;
        /// <summary>通知状態でない</summary>
        public const int SOC_LAN_ERR_NOT_IN_NOTIFICATION_STATE = 1012;
        /// <summary>シリアル使用中(LAN使用不可)</summary>
        public const int SOC_LAN_ERR_SERIAL_IN_USE_LAN_UNAVAILABLE = 1018;
        /// <summary>通知先総人数オーバー</summary>
        public const int SOC_LAN_ERR_NOTIFICATION_OVER_TARGET = 1019;
        /// <summary>時刻同期失敗</summary>
        public const int SOC_LAN_ERR_TIME_SYNC = 1100;
        /// <summary>execvp失敗</summary>
        public const int SOC_LAN_ERR_EXECVP = 1101;
        /// <summary>execvp異常</summary>
        public const int SOC_LAN_ERR_EXECVP_EXCEPT = 1102;
        /// <summary>waitpid失敗</summary>
        public const int SOC_LAN_ERR_WAITPID_ = 1103;
        /// <summary>waitpid異常(シグナル)</summary>
        public const int SOC_LAN_ERR_WAITPID_EXCEPT_SIGNAL = 1104;
        /// <summary>waitpid異常(停止)</summary>
        public const int SOC_LAN_ERR_WAITPID_EXCEPT_STOP = 1105;
        /// <summary>受信サイズエラー</summary>
        public const int SOC_LAN_ERR_RECV_SIZE = 1200;
        /// <summary>対象外コマンド</summary>
        public const int SOC_LAN_ERR_CMD = 1201;
        /// <summary>データ範囲外(ワンタッチ番号)</summary>
        public const int SOC_LAN_ERR_INPUT_ONT = 1202;
        /// <summary>データ範囲外(補正時刻要求)</summary>
        public const int SOC_LAN_ERR_INPUT_TIME_UPDATE = 1203;
        /// <summary>データ範囲外(マニュアル通知情報要求)</summary>
        public const int SOC_LAN_ERR_INPUT_MANUAL_INFO = 1204;
        /// <summary>データ範囲外(グループ番号(マニュアル)要求)</summary>
        public const int SOC_LAN_ERR_INPUT_GRP_MANUAL = 1205;
        /// <summary>データ範囲外(グループ番号(ワンタッチ録音・メール通知(マニュアル))要求)</summary>
        public const int SOC_LAN_ERR_INPUT_GRP_ONT_REC = 1206;
        /// <summary>データ範囲外(テスト発信要求)</summary>
        public const int SOC_LAN_ERR_INPUT_TEST = 1207;
        /// <summary>データ範囲外(ファイル取得要求)</summary>
        public const int SOC_LAN_ERR_INPUT_FILE_GET = 1208;
        /// <summary>データ範囲外(ファイル更新要求)</summary>
        public const int SOC_LAN_ERR_INPUT_FILE_UPDATE = 1209;
        #endregion

        #region 定義コマンド

        // 接続コマンド
        /// <summary>ログイン要求</summary>
        public const int TCP_COMMAND_LOGIN = 10102;
        /// <summary>ログアウト要求</summary>
        public const int TCP_COMMAND_LOGOUT = 10103;
        /// <summary>動作状況・警報状態要求</summary>
        public const int TCP_COMMAND_OPERATING_STATE_REQ = 10201;
        /// <summary>装置内録音使用状況要求</summary>
        public const int TCP_COMMAND_MSG_USAGE_REQ = 10202;
        /// <summary>現在時刻要求</summary>
        public const int TCP_COMMAND_CURRENT_TIME_REQ = 10204;
        /// <summary>補正時刻要求</summary>
        public const int TCP_COMMAND_CURRENT_TIME_CORRECTION_REQ = 10205;
        /// <summary>ソフト使用開始通知</summary>
        public const int TCP_COMMAND_SOFT_OPERATION_START = 10401;
        /// <summary>ソフト使用終了通知</summary>
        public const int TCP_COMMAND_SOFT_OPERATION_END = 10403;
        /// <summary>データ転送完了</summary>
        public const int TCP_COMMAND_FTP_DATA_TRANS_COMP = 20500;
        /// <summary>ファイル取得要求</summary>
        public const int TCP_COMMAND_FILE_GET_REQ = 20601;
        /// <summary>ファイル更新要求</summary>
        public const int TCP_COMMAND_FILE_UPDATE_REQ = 20602;

        // 通知コマンド
        /// <summary>ワンタッチ番号指定通知開始</summary>
        public const int TCP_COMMAND_ONT_NOTI_INFO = 30101;
        /// <summary>ワンタッチ番号指定通知対象番号</summary>
        public const int TCP_COMMAND_ONT_NOTI_TG_NUM = 30102;
        /// <summary>マニュアル通知開始</summary>
        public const int TCP_COMMAND_MANUAL_NOTI_INFO = 30201;
        /// <summary>グループ番号(マニュアル)要求</summary>
        public const int TCP_COMMAND_GRP_NUM_MANUAL = 30202;
        /// <summary>ワンタッチ番号指定で録音・メール(トリガー型)</summary>
        public const int TCP_COMMAND_ONT_REC_MAIL_NOTI_INFO_ONT = 30511;
        /// <summary>ワンタッチ番号指定で録音送信した場合の番号</summary>
        public const int TCP_COMMAND_ONT_NUM_ONT_REC_MAIL_NOTI_ONT = 30521;
        /// <summary>ワンタッチ番号指定で録音メールを送信(トリガー型)</summary>
        public const int TCP_COMMAND_ONT_REC_MAIL_NOTI_CONTENT = 30503;
        /// <summary>ワンタッチ追加開始要求</summary>
        public const int TCP_COMMAND_ONT_ADD_START = 30601;
        /// <summary>ワンタッチ追加番号指定</summary>
        public const int TCP_COMMAND_ONT_ADD_NUM = 30602;
        /// <summary>電話終了後停止要求</summary>
        public const int TCP_COMMAND_END_CALL_AFTER_STOP = 30701;
        /// <summary>即停止要求</summary>
        public const int TCP_COMMAND_IMMEDIATE_STOP = 30702;
        /// <summary>通知監視終了要求</summary>
        public const int TCP_COMMAND_NOTI_MONI_END = 30704;

        // 点検コマンド
        /// <summary>テスト呼要求</summary>
        public const int TCP_COMMAND_TEST_CALL_REQ = 50000;
        /// <summary>テストメール要求</summary>
        public const int TCP_COMMAND_TEST_MAIL_REQ = 50001;
        /// <summary>テストメールキャンセル要求</summary>
        public const int TCP_COMMAND_TEST_MAIL_CANCEL_REQ = 50002;

        // show(情報の配布・収集)            40:情報取得ｺﾏﾝﾄﾞ ( 40100:装置状態報告 ~)
        /// <summary>装置状態報告</summary>
        public const int TCP_COMMAND_NOTI_INFO = 40100;
        /// <summary>個別通知Ｌ状態報告書</summary>
        public const int TCP_COMMAND_PER_RES_REPO = 40201;
        /// <summary>集計通知Ｌ状態報告書</summary>
        public const int TCP_COMMAND_AGG_RES_REPO = 40202;
        /// <summary>ワンタッチ番号指定通知情報要求</summary>
        public const int TCP_COMMAND_ONT_NOTI_INFO_GET_REQ = 40400;
        /// <summary>通知中集計結果詳細</summary>
        public const int TCP_COMMAND_AGG_RES_DETAIL_REPO = 40500;

        // ntp
        /// <summary>ＮＴＰ接続テスト要求</summary>
        public const int TCP_COMMAND_NTP_TEST_REQ = 50010;
        /// <summary>回線情報取得要求</summary>
        public const int TCP_COMMAND_LINE_INFO_REQ = 60000;
        /// <summary>ＮＴＰサーバアドレス要求</summary>
        public const int TCP_COMMAND_NTP_SERVER_ADR_REQ = 60010;
        #endregion
        #endregion

        #region // 受信パケット最小サイズ（応答結果の送信用）
        /// <summary>ログイン応答結果</summary>
        public const int RES_SIZE_LOGIN = 4;
        /// <summary>ログアウト応答結果</summary>
        public const int RES_SIZE_LOGOUT = 4;
        /// <summary>動作状況・警報状態要求応答結果</summary>
        public const int RES_SIZE_OPERATING_STATE_REQ = 16;
        /// <summary>装置内録音使用状況要求応答結果</summary>
        public const int RES_SIZE_MSG_USAGE_REQ = 332;
        /// <summary>装置内通知回線ボード使用状況要求応答結果</summary>
        public const int RES_SIZE_LINE_BOARD_USAGE_REQ = 12;
        /// <summary>現在時刻要求応答結果</summary>
        public const int RES_SIZE_CURRENT_TIME_REQ = 8;
        /// <summary>補正時刻要求応答結果</summary>
        public const int RES_SIZE_CURRENT_TIME_CORRECTION_REQ = 4;
        /// <summary>ソフト使用開始通知応答結果</summary>
        public const int RES_SIZE_SOFT_OPERATION_START = 4;
        /// <summary>ソフト使用終了通知応答結果</summary>
        public const int RES_SIZE_SOFT_OPERATION_END = 4;
        /// <summary>ファイル取得要求応答結果</summary>
        public const int RES_SIZE_FILE_GET_REQ = 4;
        /// <summary>ファイル更新要求応答結果</summary>
        public const int RES_SIZE_FILE_UPDATE_REQ = 4;
        /// <summary>データ転送完了応答結果</summary>
        public const int RES_SIZE_FTP_DATA_TRANS_COMP = 4;
        /// <summary>ワンタッチ番号指定通知開始応答結果</summary>
        public const int RES_SIZE_ONT_NOTI_INFO = 4;
        /// <summary>ワンタッチ番号指定通知対象番号応答結果</summary>
        public const int RES_SIZE_ONT_NOTI_TG_NUM = 4;
        /// <summary>マニュアル通知開始応答結果</summary>
        public const int RES_SIZE_MANUAL_NOTI_INFO = 4;
        /// <summary>グループ番号(マニュアル)要求応答結果</summary>
        public const int RES_SIZE_GRP_NUM_MANUAL = 4;
        /// <summary>ワンタッチ番号指定で録音・メール(トリガー型)応答結果</summary>
        public const int RES_SIZE_ONT_REC_MAIL_NOTI_INFO_ONT = 4;
        /// <summary>トリガー回線選択で録音・メール(トリガー型)応答結果</summary>
        public const int RES_SIZE_ONT_REC_MAIL_NOTI_INFO_MANUAL = 4;
        /// <summary>
        /// Reply body size checked by OntNumOntRecMailNotiOnt: just the 4-byte result code, like
        /// most single-field replies in this list.
        /// </summary>
        public const int RES_SIZE_ONT_NUM_ONT_REC_MAIL_NOTI_ONT = 4;
        /// <summary>
        /// A 4-byte reply body, the result code alone.
        /// </summary>
        public const int RES_SIZE_GRP_NUM_ONT_REC_MAIL_NOTI_MANUAL = 4;
        /// <summary>ワンタッチ番号指定で録音メールを送信(トリガー型)応答結果</summary>
        public const int RES_SIZE_ONT_REC_MAIL_NOTI_CONTENT = 4;
        /// <summary>ワンタッチ追加開始要求応答結果</summary>
        public const int RES_SIZE_ONT_ADD_START = 4;
        /// <summary>ワンタッチ追加番号指定応答結果</summary>
        public const int RES_SIZE_ONT_ADD_NUM = 4;
        /// <summary>電話終了後停止要求応答結果</summary>
        public const int RES_SIZE_END_CALL_AFTER_STOP = 4;
        /// <summary>即停止要求応答結果</summary>
        public const int RES_SIZE_IMMEDIATE_STOP = 4;
        /// <summary>通知監視終了要求応答結果</summary>
        public const int RES_SIZE_NOTI_MONI_END = 4;
        /// <summary>テスト呼要求応答結果</summary>
        public const int RES_SIZE_TEST_CALL_REQ = 28;
        /// <summary>テストメール要求応答結果</summary>
        public const int RES_SIZE_TEST_MAIL_REQ = 136;
        /// <summary>テストメールキャンセル要求応答結果</summary>
        public const int RES_SIZE_TEST_MAIL_CANCEL_REQ = 4;
        /// <summary>装置状態報告応答結果</summary>
        public const int RES_SIZE_NOTI_INFO = 52;
        /// <summary>個別通知Ｌ状態報告書応答結果</summary>
        public const int RES_SIZE_PER_RES_REPO = 104;
        /// <summary>集計通知Ｌ状態報告書応答結果</summary>
        public const int RES_SIZE_AGG_RES_REPO = 84;
        public const int RES_SIZE_EACH_LINE_NOTI_STATUS_REPO = 11;
        /// <summary>通知中集計結果詳細応答結果</summary>
        public const int RES_SIZE_AGG_RES_DETAIL_REPO = 3696;
        /// <summary>通知中集計結果詳細応答結果</summary>
        public const int RES_SIZE_AGG_RES_DETAIL_REPO_2 = 3604;       // 現代L系は行数を減らして送信するので、減らしたサイズ
        /// <summary>ワンタッチ番号指定通知情報要求応答結果</summary>
        public const int RES_SIZE_ONT_NOTI_INFO_GET_REQ = 64;
        public const int RES_SIZE_TEST_CALL_RES_NOTI = 4;
        public const int RES_SIZE_TEST_MAIL_RES_NOTI = 24;
        /// <summary>ＮＴＰ接続テスト要求応答結果</summary>
        private const int RES_SIZE_NTP_TEST_REQ = 12;
        /// <summary>回線情報取得要求応答結果</summary>
        private const int RES_SIZE_LINE_INFO_REQ = 52;
        /// <summary>ＮＴＰサーバアドレス要求</summary>
        private const int RES_SIZE_NTP_SERVER_ADR_REQ = 8;
        #endregion

        #region // 受信項目サイズ
        /// <summary>パスワードのサイズ</summary>
        public const int ITEM_SIZE_PASSWORD = 20;
        /// <summary>電話番号のサイズ</summary>
        public const int ITEM_SIZE_PHONENUMBER = 20;
        /// <summary>メールアドレスのサイズ</summary>
        public const int ITEM_SIZE_MAIL_ADDRESS = 128;
        /// <summary>件名のサイズ</summary>
        public const int ITEM_SIZE_SUBJECT = 90;
        /// <summary>本文のサイズ</summary>
        public const int ITEM_SIZE_MAIL_CONTENT = 1530;
        public const int ITEM_SIZE_ANS_NAME = 8;
        public const int ITEM_SIZE_SHORT = 2;
        public const int ITEM_SIZE_TIME = 4;
        public const int ITEM_SIZE_RESPONSE_RESULT = 4;
        public const int ITEM_SIZE_CONTROL_NO = 9;

        public const int ITEM_SIZE_PERSON_NAME = 90;
        public const int ITEM_SIZE_IDENT_NAME = 60;
        public const int ITEM_SIZE_GROUP_NO = 4;
        public const int ITEM_SIZE_ONETOUCH_NO = 4;
        public const int ITEM_SIZE_MAIL_MSG = 64;
        public const int ITEM_SIZE_ANSSET_ANS_NAME = 30;
        public const int ITEM_SIZE_NOTICE_TYPE = 4;
        public const int ITEM_SIZE_NOTICE_METHOD_TYPE = 4;
        public const int ITEM_SIZE_COUNT = 4;
        public const int ITEM_SIZE_ONETOUCH_NUM = 60;
        public const int ITEM_SIZE_ONETOUCH_REC_MAILSUBJECT = 19;
        public const int ITEM_SIZE_ONETOUCH_MAIL_BYTELENGTH = 2;
        public const int ITEM_SIZE_ONETOUCH_MAILTEXT = 510;
        #endregion

        #region // その他共通定義

        /// <summary>送受信用予約バイト数</summary>
        public const int FREE_BYTES_SIZE_1 = 1;
        /// <summary>送受信用予約バイト数</summary>
        public const int FREE_BYTES_SIZE_2 = 2;
        /// <summary>送受信用予約バイト数</summary>
        public const int FREE_BYTES_SIZE_3 = 3;

        /// <summary>各装置の状態</summary>
        public enum OPERATING_STATE : byte
        {
            /// <summary>待機中</summary>
            Standby = 1,
            /// <summary>テスト発信</summary>
            TestingSent = 3,
            /// <summary>通知動作中</summary>
            NotiOperation = 5,
            /// <summary>システム終了中</summary>
            SystemShutdown = 9,
            /// <summary>専用ソフト操作中</summary>
            SoftwareOperated = 10,
            /// <summary>通知終了中</summary>
            NotiEnd = 17,
            /// <summary>ダイレクト通知中</summary>
            DirectNotiOperation = 18
        };

        /// <summary>装置通知種別</summary>
        public enum NOTI_TYPE : byte
        { 
            /// <summary>通知なし</summary>
            None = 0, 
            /// <summary>ワンタッチ通知</summary>
            OneTouch = 1,
            /// <summary>ワンタッチ録音通知</summary>
            OneTouchRec = 2,
            /// <summary>マニュアル通知</summary>
            Manual = 3,
            /// <summary>ダイレクト通知</summary>
            Direct = 4
        };

        /// <summary>１回に送受信できるレスポンス情報数</summary>
        public const int CMD_PER_RCV_REP_ELEMENTS_CNT = 100;

        /// <summary>ＴＣＰ受信タイムアウト(TCP_COMMAND_NTP_TEST_REQ用)</summary>
        public const int DEFAULT_TIMEOUT_SUPERLONG = (15 * 60 * 1000);

        /// <summary>ＴＣＰ受信タイムアウト(TCP_COMMAND_FTP_DATA_TRANS_COMP)</summary>
        public const int DEFAULT_TIMEOUT_IMPORT = (6 * 60 * 1000);

        /// <summary>ＴＣＰ受信タイムアウト(TCP_COMMAND_ONT_NOTI_INFO/TCP_COMMAND_MANUAL_NOTI_INFO）</summary>
        public const int DEFAULT_TIMEOUT_IMPORT_SHALL = (3 * 60 * 1000);
        
        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int DEFAULT_TIMEOUT_LONG = (60 * 1000);

        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int DEFAULT_TIMEOUT = (30 * 1000);

        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int DEFAULT_TIMEOUT_MID = (15 * 1000);
        
        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int DEFAULT_TIMEOUT_SHORT = (10 * 1000);

        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int DEFAULT_TIMEOUT_THREESEC = (3 * 1000);

        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int DEFAULT_TIMEOUT_ONESEC = (1 * 1000);
        
        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int DEFAULT_TIMEOUT_SMALL = (100);

        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int DEFAULT_TIMEOUT_SIXTY_MILLISEC = 60;
        
        /// <summary>ＴＣＰ受信タイムアウト（キャンセルボタン応答のときに使用）</summary>
        public const int DEFAULT_TIMEOUT_MINIMUM = (20);

        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int COMMAND_TIMEOUT_LONG = (60);

        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int COMMAND_TIMEOUT = (30);

        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int COMMAND_TIMEOUT_MID = (15);

        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int COMMAND_TIMEOUT_SHORT = (10);

        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int COMMAND_TIMEOUT_THREESEC = (3);

        /// <summary>ＴＣＰ受信タイムアウト</summary>
        public const int COMMAND_TIMEOUT_ONESEC = (1);

        /// <summary>ＴＣＰの接続が不安定になるため接続遅延処理を行う</summary>
        public const int CONNECT_DELEY_TIME = 0;

        /// <summary>ＴＣＰポート番号（デフォルト値）</summary>
        public const int DEFAULT_PORT_NO = 55500;

        /// <summary>受信・送信用バッファ　サイズ</summary>
        public const int BUFF_SIZE = 1024;

        /// <summary>受信・送信用バッファ　サイズ</summary>
        public const int BUFF_SIZE_256 = 256;

        /// <summary>ファイルエラー</summary>
        public const int CODE_FILE_ERROR_CLIENT = 0x2002;

        /// <summary>同期(セマフォ)エラー</summary>
        public const int CODE_SEMAPHORE_ERROR = 0x2003;

        /// <summary>ステータス　Ｏｋ</summary>
        public const int CODE_STATUS_OK = 0x00;

        /// <summary>ステータス　ＴＣＰ通信エラー（ＴＩＭＥＯＵＴ）</summary>
        public const int CODE_TIMEOUT = 0xffff - 2;

        /// <summary>ステータス　Connect時、本体側のTCPサーバーが起動出来ないとき</summary>
        public const int CODE_CONNECT_ERROR = 0xffff - 1;

        /// <summary>ステータス　ＴＣＰ通信エラー（Ｎｏｔ　Ｏｋ）</summary>
        public const int CODE_STATUS_NG = 0xffff;

        /// <summary>装置内に収集済みのデータ更新要求エラー</summary>
        public const int CODE_UPDATE_AGGDATA = 1221;
        #endregion

        #region // その他

        /// <summary>ＴＣＰパケットイベント（送受信イベント）</summary>
        /// <param name="sender"></param>
        /// <param name="pacId">パケットＩＤ</param>
        /// <param name="rcvData">受信データ</param>
        public delegate void RcvEventHdr(object sender, int pacId, byte[] rcvData);
        /// <summary>送受信イベント</summary>
        public event RcvEventHdr OnRcvDataSel;

        /// <summary>残りのデータの処理（受信用）</summary>
        private byte[] RcvQue = new byte[1];
        /// <summary>受信タスクで取得した応答データを保管するキュー</summary>
        private List<CPacketQueue> PacQue = new List<CPacketQueue>();

        /// <summary>ＴＣＰパケットキュー</summary>
        public class CPacketQueue
        {
            /// <summary>PacketID</summary>
            public int Id { get; set; }
            /// <summary>User</summary>
            public int User { get; set; }
            /// <summary>ＴＩＭＥＯＵＴのカウント</summary>
            public int TimeOutCnt { get; set; }
            /// <summary>Data</summary>
            public byte[] Data { get; set; }
            /// <summary>受信したままのデータ</summary>
            public byte[] OriginalData { get; set; }
        }

        /// <summary>応答ヘッダ情報</summary>
        private static class HeaderInfo
        {
            /// <summary>送信の送り元内部コード PC</summary>
            private const int SEND_CODE_PC = 0;
            /// <summary>送信の送り元内部コード Logger</summary>
            private const int SEND_CODE_LOGGER = 1;
            /// <summary>送信の送り元内部コード ExtApp</summary>
            private const int SEND_CODE_EXTAPP = 2;

            /// <summary>ヘッダ　オフセット</summary>
            private const int HEADER_OFFSET = 0;
            /// <summary>データ長　オフセット</summary>
            private const int DATALEN_OFFSET = 0;
            /// <summary>送信先のプログラムの内部コード　オフセット</summary>
            private const int DEST_ID_OFFSET = 4;
            /// <summary>送信元のプログラムの内部コード　オフセット</summary>
            private const int SOURCE_ID_OFFSET = 5;
            /// <summary>データ送信元の操作者ID　オフセット</summary>
            private const int SOURCE_USERID_OFFSET = 6;
            /// <summary>パケットID　オフセット</summary>
            private const int PACKET_ID_OFFSET = 8;
            /// <summary>実行結果　オフセット</summary>
            private const int RESULT_OFFSET = 12;

            /// <summary>
            /// Offset, inside the header-stripped reply body, of the status byte that TestReqCommon
            /// copies into ErrorCode for test packets; it follows the 4-byte result code, and the
            /// test methods read their outcome bytes from offset 5 onward.
            /// </summary>
            public const int TEST_RESULT_OFFSET = 4;
            /// <summary>ヘッダ　サイズ</summary>
            public const int HEADER_SIZE = 8;
            /// <summary>データ長　サイズ</summary>
            public const int DATALEN_SIZE = 4;
            /// <summary>送信先のプログラムの内部コード　サイズ</summary>
            public const int DEST_ID_SIZE = 1;
            /// <summary>送信元のプログラムの内部コード　サイズ</summary>
            public const int SOURCE_ID_SIZE = 1;
            /// <summary>データ送信元の操作者ID　サイズ</summary>
            public const int SOURCE_USERID_SIZE = 1;
            /// <summary>パケットID　サイズ</summary>
            public const int PACKET_ID_SIZE = 4;
            /// <summary>実行結果　サイズ</summary>
            public const int RESULT_SIZE = 4;
            /// <summary>エラーコード</summary>
            public static int ErrorCode { get; private set; } = 0;

            /// <summary>予約フィールド　宣言</summary>
            private static readonly byte[] RESERVE = new byte[1];

            /// <summary>
            /// 通信コマンド作成
            /// </summary>
            /// <param name="PacketId">packet_id</param>
            /// <param name="size">dat_len</param>
            /// <param name="Data">databyte</param>
            /// <returns>送信binaryデータ</returns>
            public static byte[] MakeCommand(int PacketId, uint size, byte[] Data, int uid)
            {
                // Builds the 12-byte header and appends Data: length as 4 big-endian bytes, the PC
                // code 0, a fixed 1, the user id, one reserved zero byte, then the packet id as 4
                // big-endian bytes. For packet 10102 with a 24-byte body and uid 3 the header is
                // 00 00 00 18 00 01 03 00 00 00 27 76. Reverse turns BitConverter's little-endian
                // output on a little-endian host into the device's order; Convert.ToByte throws
                // OverflowException for a uid outside 0 to 255.
                return BitConverter.GetBytes(size)
                    .Reverse().ToArray().Concat(new[] { Convert.ToByte(SEND_CODE_PC) })
                    .Concat(new[] { Convert.ToByte(1) })
                    .Concat(new[] { Convert.ToByte(uid) })
                    .Concat(RESERVE)
                    .Concat(BitConverter.GetBytes(PacketId).Reverse()).ToArray()
                    .Concat(Data).ToArray();
            }

            /// <summary>
            /// ヘッダ情報チェック
            /// </summary>
            /// <param name="RecvData">ｈｄｒ以降のデータ付き受信終了データ</param>
            /// <param name="size">受信終了サイズ</param>
            /// <returns>Binaryヘッダ情報の中に記載されているデータ長</returns>
            public static uint CheckHeader(byte[] RecvData, uint size)
            {
                // Reads the length field at offset 0 and flips its byte order, so 00 00 01 00
                // gives 256; the value counts body bytes only, not the 12-byte header.
                uint dat_len = BitConverter.ToUInt32(BitConverter.GetBytes(BitConverter.ToUInt32(RecvData, DATALEN_OFFSET))
                    .Reverse().ToArray(), 0);

                // Replies carry the two id bytes in the opposite order from the requests
                // MakeCommand builds (1 at offset 4, 0 at offset 5); any other pair throws and
                // sets the static ErrorCode to 0x0a, which RecvMsg and RecvBinary pick up in their
                // catch.
                byte dest_id = RecvData[DEST_ID_OFFSET];
                byte source_id = RecvData[SOURCE_ID_OFFSET];
                if (dest_id != 1 || source_id != 0) {
                    ErrorCode = 0x0a;
                    throw new Exception("データが異常です。");
                }

                return dat_len;
            }

            /// <summary>
            /// パケットIDの取得
            /// </summary>
            /// <param name="rcvData"></param>
            /// <returns></returns>
            public static int GetPacketId(byte[] rcvData)
            {
                // Packet id from header bytes 8 to 11, big-endian; rcvData must be a full frame
                // with its header, not a stripped body.
                return BitConverter.ToInt32(Common.Logic.Function.GetSubArray(rcvData, 8, 4)
                    .Reverse().ToArray(), 0);
            }

            /// <summary>
            /// ユーザIDの取得
            /// </summary>
            /// <param name="rcvData"></param>
            /// <returns></returns>
            public static int GetUserId(byte[] rcvData)
            {
                // User id byte at offset 6 of a full frame; RcvDataProc stores it in
                // CPacketQueue.User.
                return rcvData[SOURCE_USERID_OFFSET];
            }

            /// <summary>
            /// 処理結果の取得
            /// </summary>
            /// <param name="rcvData"></param>
            /// <returns></returns>
            public static int GetResult(byte[] rcvData)
            {
                // Result code at offset 12, the first body field, so this expects a full frame;
                // GetResultStartPos reads the same field from a body whose header was already
                // removed.
                return BitConverter.ToInt32(Common.Logic.Function.GetSubArray(rcvData, RESULT_OFFSET, 4)
                    .Reverse().ToArray(), 0);
            }

            /// <summary>
            /// 受信結果取得
            /// </summary>
            /// <param name="rcvData"></param>
            /// <returns></returns>
            public static int GetResultStartPos(byte[] rcvData)
            {
                // Reads the first four bytes as a big-endian int. SendRecv applies it to the
                // header-stripped body, where those bytes are the device's result code; 00 00 03
                // E9 gives 1001.
                return BitConverter.ToInt32(Common.Logic.Function.GetSubArray(rcvData, HEADER_OFFSET, 4)
                    .Reverse().ToArray(), 0);
            }
        }
        #endregion

        #region // 内部変数

        /// <summary>受信待機用タイマ</summary>
        private System.Timers.Timer Recvtimer = new System.Timers.Timer();

        /// <summary>送信・受信ロック用</summary>
        private readonly object SyncLock = new object();

        /// <summary>受信完了フラグ</summary>
        private bool RcvDtCmp = true;

        /// <summary>ＥＮＣＯＤＩＮＧ</summary>
        private Encoding enc = Encoding.GetEncoding("utf-8");

        /// <summary>IP ADDRESS</summary>
        private string IpAdr = string.Empty;

        /// <summary>Port No</summary>
        private int PortNo = DEFAULT_PORT_NO;

        /// <summary>ＴＣＰ接続完了のスレッド待機を制御</summary>
        private ManualResetEvent Conn = new ManualResetEvent(false);

        /// <summary>スレッド待機を制御</summary>
        private SemaphoreSlim Smh = new SemaphoreSlim(1, 1);

        /// <summary>データ取得のロックの排除用</summary>
        private readonly object CmdLock = new object();

        /// <summary>Socketのキープアライブ設定</summary>
        private const int KEEPALIVE_SWITCH = 1;
        /// <summary>
        /// Both keep-alive values are milliseconds; Connect and ConnectBinary pack them with
        /// KEEPALIVE_SWITCH into the 12-byte block passed to IOControl, so an idle link is probed
        /// after 2 s and then every 1 s.
        /// </summary>
        private const int KEEPALIVE_WAITTIME = 2000; // 2秒後にキープアライブパケットを送信する
        private const int KEEPALIVE_INTERVAL = 1000; //パケット再送間隔

        /// <summary>クライアント</summary>
        private TcpClient TcpConn;
        /// <summary>ストリーム</summary>
        private NetworkStream Ns;

        /// <summary>テストに使用するパケットID</summary>
        private int[] TestPackets = new int[] {
            CTcpLogic.TCP_COMMAND_TEST_CALL_REQ,
            CTcpLogic.TCP_COMMAND_TEST_MAIL_REQ,
            CTcpLogic.TCP_COMMAND_NTP_TEST_REQ
        };

        /// <summary>TCP送信タイムアウト</summary>
        private int CommandTimeout { get; } = DEFAULT_TIMEOUT;

        /// <summary>TCP送信タイムアウト（テスト系のパケットに使用）</summary>
        private int TestPacketCommandTimeout { get; } = DEFAULT_TIMEOUT_SUPERLONG;

        /// <summary>一時コネクト遅延時間数</summary>
        public int ConnectDeley { private get; set; }
        /// <summary>エラーコード</summary>
        public int ErrorCode { get; private set; }
        /// <summary>エラーメッセージ</summary>
        public string ErrorMessage { get; private set; } = string.Empty;
        /// <summary>コマンド続行</summary>
        public bool KeepCmd { get; set; }
        /// <summary>ソフト操作中かどうか</summary>
        public bool SoftOperation { get; set; }
        /// <summary>ソフト停止ボタンが押されたかどうか</summary>
        public bool SoftOperationOff { get; set; }
        /// <summary>共通制御側から指定される使用ユーザID</summary>
        public int UseId { get; private set; }
        /// <summary>非同期受信かどうか</summary>
        private bool AsyncRecv;

        #endregion

        /// <summary>TCP/IP通信のローカルIPアドレス・ポートを指定/取得するTCPのバインディング処理で使います</summary>
        public IPEndPoint LocalIPEndPoint { get; set; } = null;

        #region // 先行開発になります

        // 先行開発
        private void ReceiveCallbackBinary(IAsyncResult ar)
        {
            // Starts at -1 and is only replaced by EndReceive; both catches below return, so the
            // data branch runs only with a real count.
            int RcvLen = -1;
            try {
                // EndReceive and the re-arming BeginReceive further down both take SyncLock, so
                // completing one receive and issuing the next are serialized on this socket.
                lock (SyncLock) {
                    RcvLen = TcpConn.Client.EndReceive(ar);
                }
            } catch (ObjectDisposedException ex) {
                // Closing the socket in DisConnect ends the pending receive with
                // ObjectDisposedException; that is treated as a normal stop and the loop is not
                // re-armed.
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}()破棄されました。（切断）" + ex.Message);
                return;
            } catch (Exception ex) {
                // Any other receive failure is reported through OnErrNotice and also ends the
                // loop, so nothing more is read until StartReceiveBinary is called again.
                CResult cRes = new CResult();
                cRes.Set(Common.Logic.CMessageDlg.MsgSubCode.EXCEPT, ex.ToString());
                ErrNotice(cRes);
                CLogFile.Warning($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}()" + ex.Message);
                return;
            }

            try {
                if (RcvLen > 0) {
                    // AsyncState is the buffer StartReceiveBinary allocated; the same array goes
                    // back into BeginReceive below, so one buffer serves the whole loop.
                    byte[] RcvBuff = (byte[])ar.AsyncState;

                    // 受信データをキューに格納する
                    RcvDataAnalyzeBinary(RcvBuff, RcvLen);

                    // 受信開始
                    lock (SyncLock) {
                        // Re-armed only after the chunk has been handed to the queue, because the
                        // next receive writes into this same buffer.
                        TcpConn.Client.BeginReceive(RcvBuff, 0, BUFF_SIZE, SocketFlags.None, new AsyncCallback(ReceiveCallbackBinary), RcvBuff);
                    }
                } else {
                    // 「gracefully disconnected」：graceful な切断（RcvLen ＝ 0）
                    DisConnect();
                }
            } catch (Exception ex) {
                // Failures while queueing or re-arming are reported the same way; after one, the
                // loop stops.
                CResult cRes = new CResult();
                cRes.Set(Common.Logic.CMessageDlg.MsgSubCode.EXCEPT, ex.ToString());
                ErrNotice(cRes);
                CLogFile.Warning($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}()" + ex.Message);
            }
        }
        private void RcvDataAnalyzeBinary(byte[] recvBuff, int size)
        {

            // Only the first size bytes are valid; the rest of the 1024-byte buffer holds older
            // data. No framing is done here, so each received chunk becomes one queue entry,
            // whatever packet boundaries it spans.
            byte[] RcvData = Common.Logic.Function.GetSubArray(recvBuff, 0, size);

            // Queueing runs on a pool task while this receive thread waits up to DEFAULT_TIMEOUT
            // (30 s); if that wait expires the receive loop carries on while the task may still be
            // pending.
            Task.Run(() => {
                // キューに格納する
                RcvDataAllPacQueSetProc(RcvData);
            }).Wait(DEFAULT_TIMEOUT);
        }
        private void RcvDataAllPacQueSetProc(byte[] rcvData)
        {
            try {
                lock (CmdLock) {
                    // Entries added here carry only OriginalData and keep Id 0, so CheckRecvData's
                    // lookup by a non-zero packet id does not match them; CheckRecvDataAllPacQue
                    // takes them in arrival order.
                    PacQue.Add(new CPacketQueue {
                        OriginalData = Common.Logic.Function.BytesCopy(rcvData, 0, rcvData.Length)
                    });
                }
            } catch (Exception ex) {
                // A failure here is reported and logged, and that chunk is lost.
                CResult cRes = new CResult();
                cRes.Set(Common.Logic.CMessageDlg.MsgSubCode.EXCEPT, ex.ToString());
                ErrNotice(cRes);
                CLogFile.Warning($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
        }

        /// <summary>
        /// 接続処理
        /// </summary>
        /// <returns></returns>
        public bool ConnectBinary()
        {
            try {
                // 接続完了イベントリセット
                try {
                    // Clears any signal left from a previous attempt, including one set on the
                    // replacement event by a late callback after an earlier timeout. A failure
                    // here is logged but the connect still goes ahead.
                    Conn.Reset();
                } catch (Exception ex) {
                    ErrorMessage = ex.ToString();
                    ErrorCode = CODE_CONNECT_ERROR;
                    CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                }

                // ReuseAddress is set before Bind because it only affects a socket that is not yet
                // bound; it allows binding the given local endpoint again while an earlier socket
                // on it is still closing.
                if (LocalIPEndPoint != null) {
                    TcpConn = new TcpClient();
                    TcpConn.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    TcpConn.Client.Bind(LocalIPEndPoint);
                } else {
                    TcpConn = new TcpClient();
                }

                // KeepAlive Parameter
                TcpConn.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                // Layout expected by IOControl KeepAliveValues: on/off flag, idle time and probe
                // interval, each a 4-byte int in host byte order, without the reversal used for
                // protocol fields.
                var keepAliveValues = new byte[12]; // 4bytes+4bytes+4bytes=12bytes
                BitConverter.GetBytes(KEEPALIVE_SWITCH).CopyTo(keepAliveValues, 0);
                BitConverter.GetBytes(KEEPALIVE_WAITTIME).CopyTo(keepAliveValues, 4);
                BitConverter.GetBytes(KEEPALIVE_INTERVAL).CopyTo(keepAliveValues, 8);
                TcpConn.Client.IOControl(IOControlCode.KeepAliveValues, keepAliveValues, null);

                // 接続完了まで待機
                TcpConn.BeginConnect(IpAdr, PortNo, new AsyncCallback(ConnectCallback), TcpConn);
                // ConnectCallback sets Conn as soon as the attempt completes, whether or not it
                // succeeded, so this 10-second wait only catches a hang; a refused or failed
                // connect surfaces later as an exception from the receive start or GetStream and
                // lands in the same catch.
                if (!Conn.WaitOne(DEFAULT_TIMEOUT_SHORT)) {
                    // The closed event is replaced with a new one, so a later attempt can wait on
                    // it again.
                    Conn.Close();
                    Conn = new ManualResetEvent(false);
                    throw new SocketException();
                }

                // An event that is never set, so WaitOne is just a pause of ConnectDeley
                // milliseconds; the default of 0 returns at once.
                ManualResetEvent Deley = new ManualResetEvent(false);
                Deley.WaitOne(ConnectDeley);

                // 先行開発 受信開始
                if (AsyncRecv) {
                    // The receive loop starts before Ns is created; it reads from the socket
                    // directly, while Ns is only written to in this mode.
                    StartReceiveBinary();
                }

                // The stream timeouts make a blocked Write or Read fail after CommandTimeout
                // milliseconds instead of waiting indefinitely; SendRecv and SendRecvBinary set
                // them again before each exchange.
                Ns = TcpConn.GetStream();
                Ns.ReadTimeout = CommandTimeout;
                Ns.WriteTimeout = CommandTimeout;
            } catch (Exception ex) {
                // Any failure, including the timed-out wait, leaves the exception text and
                // CODE_CONNECT_ERROR for the caller and returns false.
                ErrorMessage = ex.ToString();
                ErrorCode = CODE_CONNECT_ERROR;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 受信開始
        /// </summary>
        public void StartReceiveBinary()
        {
            // One buffer per loop: it travels as the AsyncState and is reused by every re-arm in
            // ReceiveCallbackBinary. TcpConn must already be connected, or BeginReceive throws.
            byte[] RcvBuff = new byte[BUFF_SIZE];
            TcpConn.Client.BeginReceive(RcvBuff, 0, BUFF_SIZE, SocketFlags.None, new AsyncCallback(ReceiveCallbackBinary), RcvBuff);
        }

        /// <summary>
        /// 電文を送信　先行開発：バイナリｄａｔａ受信時だけ使う
        /// </summary>
        /// <param name="Data">送信データ</param>
        /// <returns>可否</returns>
        public bool SendBinary(byte[] Data)
        {
            try {
                // Writes Data exactly as given, with no header added, so the caller supplies the
                // complete frame; a timeout, closed stream or missing stream comes back as false
                // with CODE_STATUS_NG.
                Ns.Write(Data, 0, Data.Length);
            } catch (Exception ex) {
                ErrorMessage = ex.ToString();
                ErrorCode = CODE_STATUS_NG;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// バイナリデータで受信 先行開発：バイナリｄａｔａ受信時だけ使う
        /// </summary>
        /// <param name="Data">戻り受信データ</param>
        /// <returns>可否</returns>
        public bool RecvBinary(ref byte[] Data)
        {
            int ReadLen = 0;
            try {
                // Room for the 12-byte header (8 + 4); RecvLen fills it completely unless the peer
                // closes or the read fails.
                byte[] RecvBuf = new byte[HeaderInfo.HEADER_SIZE + HeaderInfo.DATALEN_SIZE];
                // ヘッダ領域
                ReadLen = RecvLen(ref RecvBuf);
                // 0 means the read failed or the peer closed before any header byte arrived; in
                // the failure case RecvLen has already set ErrorCode and ErrorMessage.
                if (ReadLen == 0) {
                    return false;
                }

                // ヘッダーの確認とデータサイズの取得
                using (MemoryStream RecvStream = new MemoryStream()) {
                    RecvStream.Write(RecvBuf, 0, ReadLen);

                    // CheckHeader validates the id bytes and returns the body length; a bad header
                    // throws into the catch below before any body byte is read.
                    uint RecvSize = HeaderInfo.CheckHeader(RecvStream.GetBuffer(), (uint)RecvStream.Length);

                    // データ領域
                    Data = RecvBody(RecvSize);
                    ReadLen = Data.Length;
                    // RecvBody may return fewer bytes than the header announced if the peer
                    // closes; only an empty result counts as failure here, which also means a
                    // header announcing zero body bytes returns false.
                    if (ReadLen == 0) {
                        return false;
                    }
                }
            } catch (Exception ex) {
                // Prefers the header-check code when it is non-zero; HeaderInfo.ErrorCode is
                // static and therefore shared by all instances of this class.
                ErrorCode = HeaderInfo.ErrorCode != 0 ? HeaderInfo.ErrorCode : CODE_STATUS_NG;
                ErrorMessage = ex.ToString();
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return false;
            }

            if (ReadLen == 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 送受信
        /// </summary>
        /// <param name="sendData">送信データ</param>
        /// <param name="recvData">受信データ</param>
        /// <returns>OK:true / NG:false</returns>
        public bool SendRecvBinary(byte[] sendData, ref byte[] recvData)
        {
            bool rc = true;
            try {
                // In async mode the reply is taken from the list filled by ReceiveCallbackBinary
                // instead of being read from Ns.
                if (AsyncRecv) {
                    // 送信
                    Ns.WriteTimeout = CommandTimeout;
                    rc = SendBinary(sendData);
                    if (rc) {
                        // 受信チェック       
                        Ns.ReadTimeout = CommandTimeout;
                        // The return value of the queue check is not used, so rc reflects only the
                        // send; when nothing was queued within 20 ms, recvData keeps what the
                        // caller passed in.
                        CheckRecvDataAllPacQue(ref recvData);
                    } else {
                        CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信エラー{ErrorMessage}");
                    }
                } else {
                    // 送信
                    Ns.WriteTimeout = CommandTimeout;
                    rc = SendBinary(sendData);
                    if (rc) {
                        // 受信
                        Ns.ReadTimeout = CommandTimeout;
                        rc = RecvBinary(ref recvData);
                        if (!rc) {
                            CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信エラー{ErrorMessage}");
                        } else {
                            // 先頭
                            byte[] _rc = { recvData[0], recvData[1], recvData[2], recvData[3] };
                            // The first four body bytes are the device's result code, big-endian;
                            // a body under four bytes throws here, and the catch leaves rc true
                            // with ErrorCode set to CODE_STATUS_NG.
                            ErrorCode = BitConverter.ToInt32(_rc.Reverse().ToArray(), 0);
                        }
                    } else {
                        CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信エラー{ErrorMessage}");
                    }
                }
            } catch (Exception ex) {
                // Appends the exception text to whatever message was already set, keeping the
                // earlier send or receive detail.
                ErrorCode = CODE_STATUS_NG;
                ErrorMessage = $"{ErrorMessage}（{ex.Message}）";
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信エラー{ErrorMessage}");
            }
            return rc;
        }
        public bool CheckRecvDataAllPacQue(ref byte[] recvData)
        {
            bool ret = false;
            // A fixed 20 ms pause, then a single look at the list: unlike CheckRecvData there is
            // no polling loop, so a reply arriving later stays queued for the next call.
            ManualResetEvent Deley = new ManualResetEvent(false);
            Deley.WaitOne(DEFAULT_TIMEOUT_MINIMUM);
            try {
                lock (CmdLock) {
                    // Takes the oldest entry whatever its packet id and hands back its
                    // OriginalData, a raw received chunk rather than one framed packet.
                    var PacketID = PacQue.FirstOrDefault();
                    if (PacketID != null) {
                        recvData = PacketID.OriginalData;
                        PacQue.Remove(PacketID);
                        ret = true;
                    }
                }
            } catch (Exception ex) {
                ret = false;
                ErrorCode = CODE_STATUS_NG;
                CLogFile.Warning($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
            return ret;
        }
        #endregion
        #region // 非同期受信処理
        private void ErrNotice(CResult cRes)
        {
            try {
                // Handler exceptions are caught and logged here so they do not escape into the
                // receive callback that raised the notice.
                OnErrNotice?.Invoke(this, cRes);
            } catch (Exception ex) {
                CLogFile.Warning($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
        }
        public delegate void ErrEventHdr(object sender, CResult cRes);
        /// <summary>エラー通知イベント</summary>
        public event ErrEventHdr OnErrNotice;

        /// <summary>
        /// 受信データの取込
        /// </summary>
        /// <param name="ar"></param>
        private void ReceiveCallback(IAsyncResult ar)
        {
            int RcvLen = -1;

            try {
                lock (SyncLock) {
                    // Completes the receive started by StartReceive or by the re-arm further down;
                    // holding SyncLock keeps it from overlapping that re-arm.
                    RcvLen = TcpConn.Client.EndReceive(ar);
                }
            } catch (ObjectDisposedException ex) {
                // After DisConnect closes the socket the pending receive ends here; the loop stops
                // quietly without notifying OnErrNotice.
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}()破棄されました。（切断）" + ex.Message);
                return;
            } catch (Exception ex) {
                // Other receive errors notify subscribers and stop the loop; nothing in this
                // method restarts it.
                CResult cRes = new CResult();
                cRes.Set(Common.Logic.CMessageDlg.MsgSubCode.EXCEPT, ex.ToString());
                ErrNotice(cRes);
                CLogFile.Warning($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}()" + ex.Message);
                return;
            }
            try {
                // A zero count means the peer closed the connection gracefully; that path calls
                // DisConnect, which also stops the timer in async mode.
                if (RcvLen > 0) {
                    // RcvLen is the number of valid bytes in the reused buffer; RcvDataAnalyze has
                    // to finish with them before the re-arm lets the next receive overwrite it.
                    byte[] RcvBuff = (byte[])ar.AsyncState;

                    // 受信データを解析する
                    try {
                        // Any exception during parsing, such as CheckHeader rejecting a header, is
                        // handled by the inner catch so the re-arm that follows still runs.
                        RcvDataAnalyze(RcvBuff, RcvLen);
                    } catch (Exception ex) {
                        // A malformed frame is dropped with any partial data, and receiving goes on.
                        RcvDtCmp = true;
                        CResult cRes = new CResult();
                        cRes.Set(Common.Logic.CMessageDlg.MsgSubCode.EXCEPT, ex.ToString());
                        ErrNotice(cRes);
                        CLogFile.Warning($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}()" + ex.Message);
                    }

                    // 受信開始
                    lock (SyncLock) {
                        // Re-armed with the same buffer once parsing has finished with it.
                        TcpConn.Client.BeginReceive(RcvBuff, 0, BUFF_SIZE, SocketFlags.None, new AsyncCallback(ReceiveCallback), RcvBuff);
                    }
                } else {
                    // 「gracefully disconnected」：graceful な切断（RcvLen ＝ 0）
                    DisConnect();
                }
            } catch (Exception ex) {
                // Errors from the re-arm itself end the loop after notifying subscribers.
                CResult cRes = new CResult();
                cRes.Set(Common.Logic.CMessageDlg.MsgSubCode.EXCEPT, ex.ToString());
                ErrNotice(cRes);
                CLogFile.Warning($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}()" + ex.Message);
            }
        }

        /// <summary>
        /// 受信データの解析
        /// </summary>
        /// <param name="RecvBuff"></param>
        /// <param name="size"></param>
        private void RcvDataAnalyze(byte[] recvBuff, int size)
        {
            // Comp marks that a complete frame is in Msg; Strt is the full length of the frame at
            // the front, header plus body.
            bool Comp = false;
            int Strt = 0;
            byte[] RecvData = new byte[0];
            byte[] Msg = new byte[0];

            // 受信完了時
            if (RcvDtCmp) {
                // No partial frame is pending, so parsing starts fresh from the first size bytes;
                // otherwise the bytes kept in RcvQue are joined in front of the new ones.
                RecvData = Common.Logic.Function.GetSubArray(recvBuff, 0, size);
            } else {
                // 残りのデータ＋受信データ
                RecvData = Common.Logic.Function.ByteConcat(RcvQue, recvBuff, size);
            }

            // Each pass looks at the front of RecvData: a whole frame is dispatched and any
            // remainder is parsed on the next pass; less than a frame is kept in RcvQue with
            // RcvDtCmp false so the next receive is appended. Example: 40 bytes whose first header
            // says 4 give a 16-byte frame and 24 bytes left; if their header says 20, 32 bytes are
            // needed, so the 24 wait until 8 more arrive.
            do {
                // At least 12 bytes are needed before the length field and id bytes can be read;
                // when CheckHeader throws on bad id bytes, ReceiveCallback's catch discards the
                // pending partial data.
                if (RecvData.Length >= HeaderInfo.HEADER_SIZE + HeaderInfo.DATALEN_SIZE) {
                    // Strt = 12 + body length; for a header announcing 4 body bytes, Strt is 16.
                    Strt = (HeaderInfo.HEADER_SIZE + HeaderInfo.DATALEN_SIZE + (int)HeaderInfo.CheckHeader(RecvData, (uint)RecvData.Length));
                    // The buffer holds exactly one frame and nothing more.
                    if (RecvData.Length == Strt) {
                        // ちょうど１パケット分取得の場合
                        Msg = RecvData;
                        // 処理結果へ
                        Comp = true;
                        // Nothing remains, so the next receive starts a new frame.
                        RcvDtCmp = true;
                    } else if (RecvData.Length > Strt) {
                        // ２パケット分以上の場合
                        Msg = Common.Logic.Function.GetSubArray(RecvData, 0, Strt);
                        // 残りのデータ
                        RcvQue = Common.Logic.Function.GetSubArray(RecvData, Strt, RecvData.Length - Strt);
                        // 処理結果へ
                        Comp = true;
                        // The bytes after this frame stay in RcvQue and are parsed on the next
                        // pass of this loop, before any further receive.
                        RcvDtCmp = false;
                        // Logs the packet id bytes (offsets 8 to 11) of the buffer being split, in
                        // hex without zero padding, so 00 00 27 76 appears as 002776.
                        CLogFile.Info($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信データLong{RecvData[8]:X}{RecvData[9]:X}{RecvData[10]:X}{RecvData[11]:X}");
                    } else {
                        // １パケット分に足りない場合
                        RcvQue = RecvData;
                        // The frame is incomplete, so nothing is dispatched and the loop ends
                        // after this pass; RcvDtCmp false makes the next call prepend RcvQue.
                        Comp = false;
                        RcvDtCmp = false;
                        CLogFile.Info($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信データShort");
                    }
                } else {
                    // Fewer than 12 bytes: even the header is incomplete, so the bytes are kept
                    // the same way; a 5-byte tail waits for at least 7 more before its length can
                    // be read.
                    RcvQue = RecvData;
                    Comp = false;
                    RcvDtCmp = false;
                    CLogFile.Info($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信失敗:データ不足（ヘッダ長未満）");
                }

                if (Comp) {
                    // The packet id is read before the header is stripped, since RcvDataProc needs
                    // it to route the frame.
                    var RcvId = HeaderInfo.GetPacketId(Msg);

                    // 先頭のデータを渡しておく
                    byte[] SelData = Msg;
                    // Dispatch runs on a pool task while this receive thread waits up to 30 s, so
                    // frames are normally handled in arrival order; a handler slower than that
                    // lets the next frame start before it finishes.
                    Task.Run(() => {
                        RcvDataProc(RcvId, SelData);
                    }).Wait(DEFAULT_TIMEOUT);

                    // 完了しているデータをチェック
                    if (Comp && !RcvDtCmp) {
                        // A remainder exists, so the loop runs again over it instead of waiting
                        // for another receive; a remainder holding two more frames takes two more
                        // passes.
                        Comp = false;
                        RecvData = RcvQue;
                    } else {
                        // The data ended exactly on a frame boundary, so the loop stops.
                        RecvData = null;
                    }
                } else if (!Comp && !RcvDtCmp) {
                    // A partial frame is kept, so the loop stops until the next receive appends to
                    // it.
                    RecvData = null;
                }
            } while (RecvData != null);
        }

        /// <summary>
        /// 受信処理
        /// </summary>
        /// <param name="pacId">受信対象のPacketID</param>
        /// <param name="rcvData">受信データ</param>
        private void RcvDataProc(int pacId, byte[] rcvData)
        {
            try {
                // Strips the 12-byte header so Rcv is the body alone; a 16-byte frame gives a
                // 4-byte body holding only the result code.
                byte[] Rcv = Common.Logic.Function.BytesCopy(rcvData, HeaderInfo.HEADER_SIZE + HeaderInfo.DATALEN_SIZE, (rcvData.Length - (HeaderInfo.HEADER_SIZE + HeaderInfo.DATALEN_SIZE)));

                switch (pacId) {
                    // These two report ids are pushed to OnRcvDataSel on the dispatch task as they
                    // arrive; they are not queued, so CheckRecvData never returns them.
                    case CTcpLogic.TCP_COMMAND_PER_RES_REPO:
                    case CTcpLogic.TCP_COMMAND_AGG_RES_REPO:
                        CLogFile.Info($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信コマンド({pacId})");
                        OnRcvDataSel?.Invoke(this, pacId, Rcv);
                        break;
                    default:
                        // 受信確認用のキューに格納する
                        lock (CmdLock) {
                            // Every other packet id waits in PacQue for CheckRecvData, which
                            // matches on Id and returns Data; CmdLock guards the list because the
                            // poller reads it from another thread.
                            PacQue.Add(new CPacketQueue {
                                Id = pacId,
                                User = HeaderInfo.GetUserId(rcvData),
                                TimeOutCnt = 10,
                                Data = Rcv
                            });
                        }
                        break;
                }
            } catch (Exception ex) {
                // A failure here is reported and the frame dropped; the receive loop itself
                // continues.
                CResult cRes = new CResult();
                cRes.Set(Common.Logic.CMessageDlg.MsgSubCode.EXCEPT, ex.ToString());
                ErrNotice(cRes);
                CLogFile.Warning($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + ex.Message);
            }
        }

        /// <summary>
        /// 指定バッファサイズ分のデータを受信
        /// </summary>
        /// <param name="ReadBuf">受信データ保存用バッファ</param>
        /// <returns>受信したバイト数（エラー時は0）</returns>
        private int RecvLen(ref byte[] ReadBuf)
        {
            // Reads until ReadBuf is full, stopping early only if the peer closes. The count
            // returned can therefore be below 12 only after a close.
            int ReadSize = 0;
            int TotalSize = 0;
            byte[] Tmp = new byte[ReadBuf.Length];
            try {
                while (TotalSize < ReadBuf.Length) {
                    // Asks only for the bytes still missing, so a header arriving as 5 and then 7
                    // bytes fills ReadBuf exactly without reading into the body.
                    ReadSize = Ns.Read(Tmp, 0, ReadBuf.Length - TotalSize);
                    Array.Copy(Tmp, 0, ReadBuf, TotalSize, ReadSize);
                    TotalSize += ReadSize;
                    // 切断された場合は終了
                    if (ReadSize == 0) {
                        break;
                    }
                }
            } catch (Exception ex) {
                // A read timeout or socket error counts as 0 bytes; any header bytes read before
                // the failure are discarded.
                ErrorMessage = ex.ToString();
                ErrorCode = CODE_STATUS_NG;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return 0;
            }
            return TotalSize;
        }

        /// <summary>
        /// ヘッダで指定されたサイズ分のデータを受信（受信した分だけ領域を確保する）
        /// </summary>
        /// <param name="size">ヘッダのデータ長</param>
        /// <returns>受信データ（エラー時は空）</returns>
        private byte[] RecvBody(uint size)
        {
            byte[] Tmp = new byte[BUFF_SIZE];
            try {
                using (MemoryStream Body = new MemoryStream()) {
                    // Reads at most 1024 bytes per call and never past size, so bytes of the next
                    // frame stay in the stream; a 3696-byte body takes at least four reads (1024,
                    // 1024, 1024, 624).
                    while (Body.Length < size) {
                        int ReadSize = Ns.Read(Tmp, 0, (int)Math.Min(Tmp.Length, size - Body.Length));
                        // The peer closed: the bytes gathered so far are returned, so the result
                        // can be shorter than size without any error being set.
                        if (ReadSize == 0) {
                            break;
                        }
                        Body.Write(Tmp, 0, ReadSize);
                    }
                    return Body.ToArray();
                }
            } catch (Exception ex) {
                // On a timeout or error the partial body is discarded and an empty array returned,
                // which RecvMsg and RecvBinary treat as failure.
                ErrorMessage = ex.ToString();
                ErrorCode = CODE_STATUS_NG;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return new byte[0];
            }
        }

        /// <summary>
        /// 接続完了通知
        /// </summary>
        /// <param name="result"></param>
        private void ConnectCallback(IAsyncResult result)
        {
            try {
                // Only signals Conn so the thread waiting in Connect or ConnectBinary can move on;
                // the outcome of the attempt is not examined here, and a Set on an event already
                // closed after a timeout is just logged.
                Conn.Set();
            } catch (Exception ex) {
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
        }

        /// <summary>
        /// 受信キューから応答データを取得
        /// </summary>
        /// <param name="pacId">受信対象のPacketID</param>
        /// <param name="recvData">受信データ</param>
        /// <returns>OK:true / NG:false</returns>
        private bool CheckRecvData(int pacId, ref byte[] recvData)
        {
            bool ret = true;
            // Wait budget in milliseconds: 15 minutes for the three test packets, CommandTimeout
            // for the operating-state request, and 30 s for every other id whatever CommandTimeout
            // is.
            int timeout = DEFAULT_TIMEOUT;
            if (TestPackets.Contains(pacId)) {
                timeout = TestPacketCommandTimeout;
            } else if (pacId == TCP_COMMAND_OPERATING_STATE_REQ) {
                timeout = CommandTimeout;
            }

            // A timeout left by an earlier request must not end this wait.
            ErrorCode = CODE_STATUS_OK;
            ManualResetEvent Deley = new ManualResetEvent(false);
            Deley.WaitOne(DEFAULT_TIMEOUT_MINIMUM);
            try {
                // Polls every 60 ms for the oldest queued entry with this id; the budget counts
                // only the 60 ms waits, not the 20 ms pause or time spent in the lock, so 30000 ms
                // allows 500 polls.
                while (true) {
                    lock (CmdLock) {
                        CPacketQueue packet = PacQue.FirstOrDefault(x => x.Id == pacId);
                        if (packet != null) {
                            recvData = packet.Data;
                            // FindIndex finds the same oldest entry FirstOrDefault returned, so
                            // exactly that one is removed and later replies with this id stay
                            // queued.
                            PacQue.RemoveAt(PacQue.FindIndex(x => x.Id == pacId));
                            ret = true;
                            break;
                        }
                    }

                    new ManualResetEvent(false).WaitOne(DEFAULT_TIMEOUT_SIXTY_MILLISEC);
                    timeout -= DEFAULT_TIMEOUT_SIXTY_MILLISEC;
                    if (timeout <= 0) {
                        ret = false;
                        // ErrorCode was cleared when this wait began, so the check below ends a
                        // test packet's wait only on a timeout that happened during it.
                        ErrorCode = CODE_TIMEOUT;
                        break;
                    }

                    // Within this loop ErrorCode is only set to CODE_TIMEOUT at the break above,
                    // so this early exit for test packets fires when another call on another
                    // thread records a timeout in the shared ErrorCode.
                    if (TestPackets.Contains(pacId) && ErrorCode == CODE_TIMEOUT) {
                        ret = false;
                        break;
                    }
                }
            } catch (Exception ex) {
                // An exception while searching gives false with CODE_STATUS_NG rather than
                // CODE_TIMEOUT.
                ret = false;
                ErrorCode = CODE_STATUS_NG;
                CLogFile.Warning($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }
            return ret;
        }
        #endregion

        #region // Tcp処理 API

        /// <summary>
        /// ログイン処理
        /// </summary>
        /// <param name="password">入力した管理パスワード</param>
        /// <param name="productCode">本体製品コード</param>
        /// <param name="version">アプリケーションバージョン</param>
        /// <returns>OK:true / NG:false</returns>
        public bool Login(string password, byte productCode, byte version)
        {
            bool rc;
            byte[] Data;

            // Only a placeholder: SendRecv replaces it with the reply body, which is why the size
            // checks compare against exact body sizes rather than 256.
            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Password as UTF-8, padded with NULs and cut to 20 bytes, then product code, version
            // and two 0xff filler bytes: 24 bytes in all. "abc" becomes 61 62 63 followed by 17
            // zero bytes.
            Data = enc.GetBytes(password + new string('\0', ITEM_SIZE_PASSWORD))
                .Take(ITEM_SIZE_PASSWORD)
                .Concat(new byte[] { productCode })
                .Concat(new byte[] { version })
                .Concat(Enumerable.Repeat((byte)0xff, FREE_BYTES_SIZE_2).ToArray()).ToArray();

            // connectMode false: Connect must already have succeeded, and the link stays open
            // afterwards.
            rc = SendRecv(TCP_COMMAND_LOGIN, Data, ref RcvBuff, false);
            if (rc) {
                // ErrorCode now holds the device's result code from the reply body; a non-zero
                // value is turned into text by ConvCodeToStr, so 1001 gives 未ログイン(1001).
                if (ErrorCode == CODE_STATUS_OK) {
                    // Only an exact 4-byte body, the result code alone, is accepted.
                    if (RcvBuff.Length == RES_SIZE_LOGIN) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                // SendRecv failed: a non-blank detail is wrapped once in the 受信エラー marker; a blank
                // message, or one that already contains the marker, is replaced by the bare
                // marker.
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// ログアウト処理
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool Logout()
        {
            bool rc;
            // No body is sent, so the frame is just the 12-byte header with length 0.
            byte[] Data = new byte[] { };

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            rc = SendRecv(TCP_COMMAND_LOGOUT, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    // Any body other than the bare 4-byte result code is rejected as a size error
                    // even when the result code is 0.
                    if (RcvBuff.Length == RES_SIZE_LOGOUT) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// 動作状態報告要求処理
        /// </summary>
        /// <param name="operatingState">本体の動作状態</param>
        /// <param name="alarmStatus">警報状態</param>
        /// <param name="notiType">通知種別</param>
        /// <param name="fileMakeDateTime">ファイル生成日時</param>
        /// <returns>OK:true / NG:false</returns>
        public bool OperatingStateReq(ref byte operatingState, ref byte alarmStatus, ref byte notiType, ref DateTime fileMakeDateTime)
        {
            bool rc;
            byte[] Data = new byte[] { };

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // The operating-state request is the one non-test id whose async wait in CheckRecvData
            // follows CommandTimeout rather than the fixed 30 s.
            rc = SendRecv(TCP_COMMAND_OPERATING_STATE_REQ, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    // 16-byte body: result code, then state, alarm status and notification type at
                    // 4 to 6, a byte at 7 that is skipped, date and time fields at 8 to 13 and
                    // milliseconds at 14 and 15.
                    if (RcvBuff.Length == RES_SIZE_OPERATING_STATE_REQ) {
                        // The three ref outputs are assigned before the date is validated, so they
                        // change even when the call returns false.
                        operatingState = RcvBuff[4];
                        alarmStatus = RcvBuff[5];
                        notiType = RcvBuff[6];
                        byte object_year = RcvBuff[8];
                        byte object_month = RcvBuff[9];
                        byte object_day = RcvBuff[10];
                        byte object_hour = RcvBuff[11];
                        byte object_minute = RcvBuff[12];
                        byte object_second = RcvBuff[13];
                        short object_msec = BitConverter.ToInt16(RcvBuff.Skip(14).ToArray(), 0);

                        // Range checks before building the date; the year byte is added to 2000,
                        // so its accepted range 0 to 100 spans a century.
                        if (object_year > 100
                            || object_month == 0
                            || object_month > 12
                            || object_day == 0
                            || object_day > 31
                            || object_hour > 23
                            || object_minute > 59
                            || object_second > 59
                            || object_msec > 999) {
                            ErrorMessage = "日付に変換できない値";
                            rc = false;
                        } else {
                            // Day 31 in a 30-day month passes the checks above but makes the
                            // DateTime constructor throw; that lands here and returns false with
                            // the exception message.
                            try {
                                fileMakeDateTime = new DateTime(
                                2000 + object_year, object_month, object_day,
                                    object_hour, object_minute, object_second, object_msec);
                                rc = true;
                            } catch (Exception ex) {
                                ErrorMessage = ex.Message;
                                rc = false;
                            }
                        }
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// 装置内録音使用状況要求処理
        /// </summary>
        /// <param name="msgRecTimeSecList">録音領域の録音時間数リスト</param>
        /// <returns>OK:true / NG:false</returns>
        public bool MsgUsageReq(ref List<uint> msgRecTimeSecList)
        {
            bool rc;
            byte[] Data = new byte[] { };

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // The list is replaced before the request, so the caller gets an empty list on any
            // failure.
            msgRecTimeSecList = new List<uint>();
            rc = SendRecv(TCP_COMMAND_MSG_USAGE_REQ, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    // 332 bytes: the result code followed by 82 big-endian uint values (328 / 4),
                    // one per list entry.
                    if (RcvBuff.Length == RES_SIZE_MSG_USAGE_REQ) {
                        // 本数ごと
                        for (int i = 4; i < RcvBuff.Length;) {

                            // Each pass consumes four bytes through the post-increments, so i
                            // takes the values 4, 8, ... up to 328.
                            byte[] _rc = { RcvBuff[i++], RcvBuff[i++], RcvBuff[i++], RcvBuff[i++] };
                            msgRecTimeSecList.Add(BitConverter.ToUInt32(_rc.Reverse().ToArray(), 0));
                        }
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// 現在時刻要求
        /// </summary>
        /// <param name="MachineTime">現在時刻</param>
        /// <returns>OK:true / NG:false</returns>
        public bool CurrentTimeReq(ref DateTime MachineTime)
        {
            bool rc;
            byte[] Data = new byte[] { };

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            rc = SendRecv(TCP_COMMAND_CURRENT_TIME_REQ, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_CURRENT_TIME_REQ) {
                        // Bytes 4 to 7 hold a big-endian count of seconds from the Unix epoch; the
                        // resulting DateTime has Kind Unspecified and no time-zone conversion is
                        // made.
                        byte[] _rc = { RcvBuff[4], RcvBuff[5], RcvBuff[6], RcvBuff[7] };
                        MachineTime = new DateTime(1970, 1, 1, 0, 0, 0);
                        MachineTime = MachineTime.AddSeconds(BitConverter.ToUInt32(_rc.Reverse().ToArray(), 0));
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// 補正時刻要求
        /// 現在時刻更新の送信処理
        /// </summary>
        /// <param name="nowTime">現在時刻</param>
        /// <returns>OK:true / NG:false</returns>
        public bool CurrentTimeCorrectionReq(DateTime nowTime)
        {
            bool rc;
            byte[] Data;

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            DateTime targetTime = new DateTime(1970, 1, 1, 0, 0, 0);
            // Seconds from the Unix epoch to nowTime exactly as given, with no UTC conversion; the
            // cast to uint drops the fraction, so 90.7 s is sent as 90, in four big-endian bytes.
            TimeSpan timeSpan = new TimeSpan(nowTime.Ticks - targetTime.Ticks);
            Data = BitConverter.GetBytes((uint)(timeSpan.TotalSeconds)).Reverse().ToArray();

            rc = SendRecv(TCP_COMMAND_CURRENT_TIME_CORRECTION_REQ, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_CURRENT_TIME_CORRECTION_REQ) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// ソフト使用開始通知
        /// ソフト動作を明示する。
        /// （動作開始時送信）
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool SoftOperationStart(int tmp = 0)
        {
            bool rc;
            byte[] Data;

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // tmp is sent as a big-endian int, so the default 0 gives four zero bytes.
            Data = BitConverter.GetBytes(tmp).Reverse().ToArray();

            rc = SendRecv(TCP_COMMAND_SOFT_OPERATION_START, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_SOFT_OPERATION_START) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }

            // SoftOperation mirrors the outcome of this call, and SoftOperationOff is cleared
            // whatever that outcome was.
            SoftOperation = rc;
            SoftOperationOff = false;

            return rc;
        }

        /// <summary>
        /// ソフト使用終了通知
        /// ソフト動作終了を明示する。
        /// （動作終了時送信）
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool SoftOperationEnd()
        {
            bool rc;
            byte[] Data = new byte[] { };

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            rc = SendRecv(TCP_COMMAND_SOFT_OPERATION_END, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_SOFT_OPERATION_END) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }

            // SoftOperationOff is set even when the request failed, and SoftOperation is left
            // unchanged.
            SoftOperationOff = true;

            return rc;
        }

        /// <summary>
        /// ファイル取得要求
        /// </summary>
        /// <param name="fileCategory">目的ファイルのカテゴリー</param>
        /// <returns>OK:true / NG:false</returns>
        public bool FileGetReq(int fileCategory)
        {
            bool rc;
            byte[] Data;

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // The category goes out as a big-endian int: 2 becomes 00 00 00 02.
            Data = BitConverter.GetBytes(fileCategory).Reverse().ToArray();

            rc = SendRecv(TCP_COMMAND_FILE_GET_REQ, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_FILE_GET_REQ) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }

            return rc;
        }

        /// <summary>
        /// ファイル更新要求
        /// </summary>
        /// <param name="fileCategory">目的ファイルのカテゴリー</param>
        /// <returns>OK:true / NG:false</returns>
        public bool FileUpdateReq(int fileCategory)
        {
            bool rc;
            byte[] Data;

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Same body layout as FileGetReq; only the packet id differs.
            Data = BitConverter.GetBytes(fileCategory).Reverse().ToArray();

            rc = SendRecv(TCP_COMMAND_FILE_UPDATE_REQ, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_FILE_UPDATE_REQ) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }

            return rc;
        }

        /// <summary>
        /// データ転送完了処理
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool FtpDataTransComp()
        {
            bool rc;
            byte[] Data = new byte[] { };

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Header-only frame; the wait for the reply follows the same timeout rules as other
            // non-test ids in SendRecv and CheckRecvData.
            rc = SendRecv(TCP_COMMAND_FTP_DATA_TRANS_COMP, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_FTP_DATA_TRANS_COMP) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// ワンタッチ番号指定通知開始
        /// </summary>
        /// <param name="numberLimit">ワンタッチ番号指定した通知の上限人数</param>
        /// <returns>OK:true / NG:false</returns>
        public bool OntNotiInfo(short numberLimit)
        {
            bool rc;
            byte[] Data;

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // numberLimit as two big-endian bytes plus two 0xff filler bytes; 300 gives 01 2C FF
            // FF.
            Data = BitConverter.GetBytes(numberLimit).Reverse().ToArray()
                .Concat(Enumerable.Repeat((byte)0xff, FREE_BYTES_SIZE_2).ToArray()).ToArray();

            rc = SendRecv(TCP_COMMAND_ONT_NOTI_INFO, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_ONT_NOTI_INFO) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// ワンタッチ番号指定通知対象番号
        /// </summary>
        /// <param name="ontNum">ワンタッチ番号</param>
        /// <returns>OK:true / NG:false</returns>
        public bool OntNotiTgNum(byte ontNum)
        {
            bool rc;
            byte[] Data;

            // Logged before sending, so the line appears even if the request then fails.
            CLogFile.Info($"ワンタッチ通知対象番号：30102：（{ontNum}）");

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // One number byte then three 0xff filler bytes, keeping the body at 4 bytes.
            Data = (new byte[] { ontNum }).Concat(Enumerable.Repeat((byte)0xff, FREE_BYTES_SIZE_3).ToArray()).ToArray();

            rc = SendRecv(TCP_COMMAND_ONT_NOTI_TG_NUM, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_ONT_NOTI_TG_NUM) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// マニュアル通知開始
        /// </summary>
        /// <param name="numberLimit">トリガー回線人数</param>
        /// <param name="IdentityNoti">装置特定通知</param>
        /// <param name="infoNoti">広域通知</param>
        /// <param name="eMail">Ｅメール送信</param>
        /// <returns>OK:true / NG:false</returns>
        public bool ManualNotiInfo(short numberLimit, short IdentityNoti, short infoNoti, short eMail)
        {
            bool rc;
            byte[] Data;

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Four big-endian shorts in parameter order, 8 bytes; numberLimit 5 with the others 0
            // gives 00 05 00 00 00 00 00 00.
            Data = BitConverter.GetBytes(numberLimit).Reverse().ToArray()
                .Concat(BitConverter.GetBytes(IdentityNoti).Reverse().ToArray())
                .Concat(BitConverter.GetBytes(infoNoti).Reverse().ToArray())
                .Concat(BitConverter.GetBytes(eMail).Reverse().ToArray()).ToArray();

            rc = SendRecv(TCP_COMMAND_MANUAL_NOTI_INFO, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_MANUAL_NOTI_INFO) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }

            return rc;
        }

        /// <summary>
        /// グループ番号(マニュアル)要求
        /// </summary>
        /// <param name="GrpNum">グループ番号</param>
        /// <returns>OK:true / NG:false</returns>
        public bool GrpNumManual(int GrpNum)
        {
            bool rc;
            byte[] Data;

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // GrpNum is narrowed to a short without a range check, so only -32768 to 32767 pass
            // intact; 40000 wraps to -25536 and goes out as 9C 40.
            Data = BitConverter.GetBytes((short)GrpNum).Reverse().ToArray()
                .Concat(Enumerable.Repeat((byte)0xff, FREE_BYTES_SIZE_2).ToArray()).ToArray();

            rc = SendRecv(TCP_COMMAND_GRP_NUM_MANUAL, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_GRP_NUM_MANUAL) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// ワンタッチ番号指定で録音・メール(トリガー型)
        /// </summary>
        /// <param name="numberLimit">トリガー回線人数</param>
        /// <param name="ontMsgUse">ワンタッチ番号指定での録音を行うかどうか</param>
        /// <param name="ontMailUse">ワンタッチ番号指定でのメール通知を行うかどうか</param>
        /// <returns></returns>
        public bool OntRecMailNotiInfoOnt(short numberLimit, byte ontMsgUse, byte ontMailUse)
        {
            bool rc;
            byte[] Data;

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // numberLimit as two big-endian bytes, then the two use flags of one byte each: 4
            // bytes.
            Data = BitConverter.GetBytes(numberLimit).Reverse().ToArray()
                .Concat(new byte[] { ontMsgUse })
                .Concat(new byte[] { ontMailUse }).ToArray();

            rc = SendRecv(TCP_COMMAND_ONT_REC_MAIL_NOTI_INFO_ONT, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_ONT_REC_MAIL_NOTI_INFO_ONT) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// ワンタッチ番号指定で録音送信した番号
        /// </summary>
        /// <param name="ontNum">ワンタッチ番号</param>
        /// <returns></returns>
        public bool OntNumOntRecMailNotiOnt(byte ontNum)
        {
            bool rc;
            byte[] Data;
            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Same 4-byte layout as OntNotiTgNum: the number byte plus three 0xff fillers.
            Data = (new byte[] { ontNum }).Concat(Enumerable.Repeat((byte)0xff, FREE_BYTES_SIZE_3).ToArray()).ToArray();

            rc = SendRecv(TCP_COMMAND_ONT_NUM_ONT_REC_MAIL_NOTI_ONT, Data, ref RcvBuff, false);

            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_ONT_NUM_ONT_REC_MAIL_NOTI_ONT) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// ワンタッチ番号指定で録音メールを送信
        /// </summary>
        /// <param name="subject">件名</param>
        /// <param name="notiTimeAttached">通知時刻添付</param>
        /// <param name="eMailContent">通知先へ送信する本文</param>
        /// <returns></returns>
        public bool OntRecMailNotiContent(string subject, byte notiTimeAttached, string eMailContent)
        {
            bool rc;
            byte[] Data;

            // Subject and content are UTF-8, padded with NULs and cut to fixed widths of 90 and
            // 1530 bytes below.
            byte[] byteArray = enc.GetBytes(subject + new string('\0', ITEM_SIZE_SUBJECT));
            // The length field is measured on the full content before that cut, so content over
            // 1530 bytes reports more bytes than the field carries, and above 32767 bytes the
            // short cast wraps.
            short bytelength = (short)enc.GetBytes(eMailContent).Length;
            byte[] byteArray2 = enc.GetBytes(eMailContent + new string('\0', ITEM_SIZE_MAIL_CONTENT));

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Body: flag, a 0xff filler, 90-byte subject, 2-byte big-endian length, 1530-byte
            // content, which makes 1624 bytes whatever the input lengths.
            Data = (new byte[] { notiTimeAttached })
                .Concat(new byte[] { 0xff })
                .Concat(byteArray.Take(ITEM_SIZE_SUBJECT)) //データの長さを一定に保つために0文字でpaddingする
                .Concat(BitConverter.GetBytes(bytelength).Reverse()) //バイト数
                .Concat(byteArray2.Take(ITEM_SIZE_MAIL_CONTENT)) //データの長さを一定に保つために0文字でpaddingする
                .ToArray();
            rc = SendRecv(TCP_COMMAND_ONT_REC_MAIL_NOTI_CONTENT, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_ONT_REC_MAIL_NOTI_CONTENT) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }

            return rc;
        }

        /// <summary>
        /// ワンタッチ追加開始要求
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool OntAddStart()
        {
            bool rc;
            byte[] Data = new byte[] { };

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Header-only frame; success needs result code 0 and a 4-byte body.
            rc = SendRecv(TCP_COMMAND_ONT_ADD_START, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_ONT_ADD_START) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// ワンタッチ追加番号指定
        /// </summary>
        /// <param name="ontNum">ワンタッチ番号</param>
        /// <returns>OK:true / NG:false</returns>
        public bool OntAddNum(byte ontNum)
        {
            bool rc;
            byte[] Data;

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Same 4-byte layout as the other single-number requests: number byte plus three 0xff
            // fillers.
            Data = (new byte[] { ontNum }).Concat(Enumerable.Repeat((byte)0xff, FREE_BYTES_SIZE_3).ToArray()).ToArray();

            rc = SendRecv(TCP_COMMAND_ONT_ADD_NUM, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_ONT_ADD_NUM) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }

            return rc;
        }

        /// <summary>
        /// 電話終了後停止要求
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool EndCallAfterStop()
        {
            bool rc;
            byte[] Data = new byte[] { };

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Header-only frame; with async receive, SendRecv first drops any unclaimed earlier
            // reply to this id.
            rc = SendRecv(TCP_COMMAND_END_CALL_AFTER_STOP, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_END_CALL_AFTER_STOP) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// 即停止要求
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool ImmediateStop()
        {
            bool rc;
            byte[] Data = new byte[] { };

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Header-only frame handled exactly like EndCallAfterStop apart from the packet id.
            rc = SendRecv(TCP_COMMAND_IMMEDIATE_STOP, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_IMMEDIATE_STOP) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// 通知監視終了要求
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool NotiMoniEnd()
        {
            bool rc;
            byte[] Data = new byte[] { };

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Header-only frame; a non-zero result code is returned as text through ErrorMessage.
            rc = SendRecv(TCP_COMMAND_NOTI_MONI_END, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    if (RcvBuff.Length == RES_SIZE_NOTI_MONI_END) {
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// 各テスト系で共通部を切り出し
        /// </summary>
        /// <param name="packetID">パケットID</param>
        /// <param name="recvLength">受信データのバイトサイズ</param>
        /// <param name="sendData">送信データ</param>
        /// <param name="recvData">受信データ</param>
        /// <returns>OK:true / NG:false</returns>
        private bool TestReqCommon(int packetID, int recvLength, byte[] sendData, ref byte[] recvData)
        {
            // Same three ids as the TestPackets field; membership decides whether the reply's
            // status byte replaces ErrorCode.
            int[] testPackets = new int[] {
                TCP_COMMAND_TEST_CALL_REQ,
                TCP_COMMAND_TEST_MAIL_REQ,
                TCP_COMMAND_NTP_TEST_REQ
            };
            // SendRecv applies the long test timeout to these ids, so a test request can block for
            // up to 15 minutes.
            bool rc = SendRecv(packetID, sendData, ref recvData, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    // After an OK result code and the exact size, test packets replace ErrorCode
                    // with the status byte at body offset 4 while rc stays true; other ids keep
                    // the result code, which is 0 here.
                    if (recvData.Length == recvLength) {
                        if (testPackets.Contains(packetID)) {
                            ErrorCode = recvData[CTcpLogic.HeaderInfo.TEST_RESULT_OFFSET];
                        }
                    } else {
                        // A size mismatch fails even though the device reported success.
                        rc = false;
                        ErrorMessage = "受信サイズエラー";
                    }
                } else {
                    rc = false;
                    ErrorMessage = ConvCodeToStr(ErrorMessage, ErrorCode, true);
                }
            } else {
                // rc is already false in this branch; only the message is rewritten.
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
            }
            return rc;
        }

        /// <summary>
        /// テスト呼要求
        /// </summary>
        /// <param name="lineNumber">回線番号</param>
        /// <param name="phoneNumber">電話番号</param>
        /// <param name="resultText">テスト発信結果</param>
        /// <returns>OK:true / NG:false</returns>
        public bool TestCallReq(byte lineNumber, string phoneNumber, ref string resultText)
        {
            byte[] Data;
            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Body: line number, three 0xff fillers and the phone number as 20 UTF-8 bytes padded
            // with NULs, 24 bytes in all.
            byte[] byteArray1 = enc.GetBytes(phoneNumber + new string('\0', ITEM_SIZE_PHONENUMBER));
            Data = (new byte[] { lineNumber }).Concat(Enumerable.Repeat((byte)0xff, FREE_BYTES_SIZE_3).ToArray())
                .Concat(byteArray1.Take(ITEM_SIZE_PHONENUMBER)).ToArray();
 
            // Fails on any body other than 28 bytes; on success ErrorCode holds the status byte
            // from offset 4, which this method does not examine.
            bool rc = TestReqCommon(TCP_COMMAND_TEST_CALL_REQ, RES_SIZE_TEST_CALL_REQ, Data, ref RcvBuff);
            if (rc) {
                // Outcome byte at body offset 5, right after the status byte; values 0 to 4 have
                // their own text and anything else falls to the default.
                switch (RcvBuff[CTcpLogic.HeaderInfo.TEST_RESULT_OFFSET + 1]) {
                    case 0:
                        resultText = "正常";
                        break;
                    case 1:
                        resultText = "失敗";
                        break;
                    case 2:
                        resultText = "留守";
                        break;
                    case 3:
                        resultText = "話中";
                        break;
                    case 4:
                        resultText = "音声未録音";
                        break;
                    default:
                        resultText = "その他失敗";
                        break;
                }
            }
            return rc;
        }

        /// <summary>
        /// テストメール要求
        /// </summary>
        /// <param name="mailAddress">メールアドレス</param>
        /// <param name="resultText">テスト発信結果</param>
        /// <returns>OK:true / NG:false</returns>
        public bool TestMailReq(string mailAddress, ref string[] resultText)
        {
            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // The address is padded or cut to exactly 128 UTF-8 bytes, the whole body.
            byte[] byteArray = enc.GetBytes(mailAddress + new string('\0', ITEM_SIZE_MAIL_ADDRESS));
            byte[] Data = byteArray.Take(ITEM_SIZE_MAIL_ADDRESS).ToArray();
            // Requires the 136-byte reply body exactly.
            bool rc = TestReqCommon(TCP_COMMAND_TEST_MAIL_REQ, RES_SIZE_TEST_MAIL_REQ, Data, ref RcvBuff);
            if (rc) {
                // resultText must be allocated by the caller: its length sets how many outcome
                // bytes are read from offset 5, and the 136-byte body leaves room for at most 131.
                for (int i = 0; i < resultText.Length; i++) {
                    switch (RcvBuff[i + CTcpLogic.HeaderInfo.TEST_RESULT_OFFSET + 1]) {
                        case 0:
                            resultText[i] = "成功";
                            break;
                        case 1:
                            resultText[i] = "接続失敗";
                            break;
                        case 2:
                            resultText[i] = "認証失敗";
                            break;
                        case 3:
                            resultText[i] = "設定なし";
                            break;
                        // 0xff reads as cancelled, the one value outside 0 to 3 with its own text.
                        case 0xff:
                            resultText[i] = "キャンセル";
                            break;
                        default:
                            resultText[i] = "失敗";
                            break;
                    }
                }
            }
            return rc;
        }

        /// <summary>
        /// テストメールキャンセル要求
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool TestMailCancel()
        {
            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            byte[] Data = new byte[] { };
            // Not one of the test ids, so ErrorCode stays the device's result code and the
            // ordinary timeouts apply.
            return TestReqCommon(TCP_COMMAND_TEST_MAIL_CANCEL_REQ, RES_SIZE_TEST_MAIL_CANCEL_REQ, Data, ref RcvBuff);
        }

        /// <summary>
        /// NTP接続テスト要求
        /// </summary>
        /// <param name="ipadr">IPアドレス</param>
        /// <param name="recvIp">受信したIPアドレス</param>
        /// <returns>OK:true / NG:false</returns>
        public bool TestNtpReq(string ipadr, ref byte[] recvIp)
        {
            byte[] Data = Common.Logic.Function.IpToBinary(ipadr);
            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            const int address = 8;
            // The reply body is 12 bytes: result code, status byte, outcome byte at 5, and the
            // address at 8 to 11.
            bool rc = TestReqCommon(TCP_COMMAND_NTP_TEST_REQ, RES_SIZE_NTP_TEST_REQ, Data, ref RcvBuff);
            if (rc) {
                // The outcome is reported through ErrorMessage even when rc is true, so callers
                // read it there rather than from the return value.
                ErrorMessage = RcvBuff[CTcpLogic.HeaderInfo.TEST_RESULT_OFFSET + 1] == 0 ? "通信成功" : "通信失敗";
                // recvIp must have at least four elements; the bytes are copied in received order.
                recvIp[0] = RcvBuff[address];
                recvIp[1] = RcvBuff[address + 1];
                recvIp[2] = RcvBuff[address + 2];
                recvIp[3] = RcvBuff[address + 3];
            }
            return rc;
        }

        /// <summary>
        /// NTPサーバアドレス要求
        /// </summary>
        /// <param name="recvIp">受信したIPアドレス</param>
        /// <returns>OK:true / NG:false</returns>
        public bool TestNtpServerReq(ref byte[] recvIp)
        {
            byte[] Data = new byte[] { };
            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // 8-byte body: result code, then four address bytes at 4 to 7.
            const int address = 4;
            // Not a test id, so ErrorCode stays the device's result code and the ordinary timeouts
            // apply.
            bool rc = TestReqCommon(TCP_COMMAND_NTP_SERVER_ADR_REQ, RES_SIZE_NTP_SERVER_ADR_REQ, Data, ref RcvBuff);
            if (rc) {
                // Cleared so that no message from an earlier call is left beside a successful
                // result.
                ErrorMessage = "";
                recvIp[0] = RcvBuff[address];
                recvIp[1] = RcvBuff[address + 1];
                recvIp[2] = RcvBuff[address + 2];
                recvIp[3] = RcvBuff[address + 3];
            }
            return rc;
        }

        /// <summary>
        /// 回線情報取得要求
        /// </summary>
        /// <param name="state">回線状態</param>
        /// <param name="setting">回線設定</param>
        /// <returns>OK:true / NG:false</returns>
        public bool TestLineInfoReq(ref bool[] state, ref int[] setting)
        {
            byte[] Data = new byte[] { };
            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            int address = 4;
            // Also not a test id; the 52-byte body is required exactly.
            bool rc = TestReqCommon(TCP_COMMAND_LINE_INFO_REQ, RES_SIZE_LINE_INFO_REQ, Data, ref RcvBuff);
            if (rc) {
                // The 48 bytes after the result code form two equal halves: (52 - 4) / 2 = 24
                // entries, states at 4 to 27 and settings at 28 to 51.
                int cnt = (RES_SIZE_LINE_INFO_REQ - address) / 2;
                // The caller's arrays are replaced only on success; on failure they keep whatever
                // they held.
                state = new bool[cnt];
                setting = new int[cnt];
                for (int i = 0; i < cnt; i++) {
                    // Only state byte 2 counts as true; any other value gives false.
                    state[i] = RcvBuff[i + address] == 2 ? true : false;
                    // The setting for entry i is at 28 + i; a byte of 5 there passes through
                    // CheckLineType and becomes -1.
                    setting[i] = CheckLineType(RcvBuff[i + cnt + address]);
                }
            }
            return rc;
        }

        /// <summary>
        /// 回線設定をチェック
        /// </summary>
        /// <param name="setting">受信回線設定</param>
        /// <returns>OK:回線設定 / NG:-1</returns>
        private int CheckLineType(int setting)
        {
            // 0~3以外はエラー
            List<int> types = new List<int> { 0, 1, 2, 3 };
            // Accepts 0 to 3 unchanged; any other value, such as 7, maps to -1.
            if (!types.Contains(setting)) {
                return -1;
            }
            return setting;
        }
        #endregion

        #region // 事前定義

        /// <summary>
        /// エラーコードからエラー文字列に変換する
        /// </summary>
        /// <param name="comment">該当するコードがないときに表示する文字列</param>
        /// <param name="code">エラーコード</param>
        /// <param name="note">コードの付加有無</param>
        /// <returns></returns>
        public static string ConvCodeToStr(string comment, int code, bool note)
        {
            // Known device codes overwrite comment; any other code, including the local CODE_*
            // values, keeps the text passed in. With note true the code is appended: 1001 gives
            // 未ログイン(1001), and 65535 with comment "x" gives x(65535).
            switch (code) {
                case 1000: comment = "接続数オーバー"; break;
                case 1001: comment = "未ログイン"; break;
                case 1002: comment = "PC操作開始失敗(LAN操作/処理中)"; break;
                case 1003: comment = "PC操作開始失敗(本体操作/処理中)"; break;
                case 1004: comment = "PC操作中clientでない"; break;
                case 1005: comment = "通知中clientでない"; break;
                case 1006: comment = "本体状態変更失敗"; break;
                case 1007: comment = "LAN状態変更失敗"; break;
                case 1008: comment = "システム異常"; break;
                case 1009: comment = "ファイル操作失敗"; break;
                case 1010: comment = "本体処理不可状態"; break;
                case 1011: comment = "製品コード異常"; break;
                case 1012: comment = "通知状態でない（ワンタッチ追加、番号は受け付けない）"; break;
                case 1018: comment = "シリアル使用中(LAN使用不可)"; break;
                case 1019: comment = "通知先総人数が2,000人を超える"; break;

                case 1100: comment = "時刻同期失敗"; break;
                case 1101: comment = "execvp失敗"; break;
                case 1102: comment = "execvp異常"; break;
                case 1103: comment = "waitpid失敗"; break;
                case 1104: comment = "waitpid異常(シグナル)"; break;
                case 1105: comment = "waitpid異常(停止)"; break;

                //設定ミス
                case 1200: comment = "受信サイズエラー"; break;
                case 1201: comment = "対象外コマンド"; break;
                case 1202: comment = "データ範囲外(ワンタッチ番号)"; break;
                case 1203: comment = "データ範囲外(補正時刻要求)"; break;
                case 1204: comment = "データ範囲外(マニュアル通知情報要求)"; break;
                case 1205: comment = "データ範囲外(グループ番号(マニュアル)要求)"; break;
                case 1206: comment = "データ範囲外(グループ番号(ワンタッチ録音・メール通知(マニュアル))要求)"; break;
                case 1207: comment = "データ範囲外(テスト発信要求)"; break;
                case 1208: comment = "データ範囲外(ファイル取得要求)"; break;
                case 1209: comment = "データ範囲外(ファイル更新要求)"; break;
            }

            if (note) {
                comment += $"({code})";
            }
            return comment;
        }

        /// <summary>
        /// 動作状態から表示文字列に変換する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string ConvOperatingStateToStr(byte state)
        {
            string returnString = string.Empty;
            // Covers more values than the OPERATING_STATE enum: 2, 4, 11, 12 and 13 have text here
            // but no enum member; unknown values give an empty string.
            switch (state) {
                case 1: returnString = "待機中"; break;
                case 2: returnString = "リモコン中"; break;
                case 3: returnString = "テスト発信"; break;
                case 4: returnString = "主装置操作中"; break;
                case 5: returnString = "通知動作中"; break;
                case 9: returnString = "システム終了中"; break;
                case 10: returnString = "専用ソフト操作中(結果などの登録でないメニュー)"; break;
                case 11: returnString = "専用ソフト登録メニュー操作中"; break;
                case 12: returnString = "主装置登録中"; break;
                case 13: returnString = "OSB操作中"; break;
                case 17: returnString = "通知終了中"; break;
                case 18: returnString = "ダイレクト通知中"; break;
                default: returnString = ""; break;
            }
            return returnString;
        }

        /// <summary>
        /// 通知タイプから表示文字列に変換する。
        /// </summary>
        /// <param name="notiType"></param>
        /// <returns></returns>
        public static string ConvNoticeTypeToStr(byte notiType)
        {
            string returnString = string.Empty;
            // Values match NOTI_TYPE; anything outside 0 to 4 gives an empty string.
            switch (notiType) {
                case 0: returnString = "通知なし"; break;
                case 1: returnString = "ワンタッチ通知"; break;
                case 2: returnString = "ワンタッチ録音通知"; break;
                case 3: returnString = "マニュアル通知"; break;
                case 4: returnString = "ダイレクト通知"; break;
                default: returnString = ""; break;
            }
            return returnString;
        }

        /// <summary>
        /// 動作状態から表示文字列の色に変換する。
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static Color ConvOperatingStateToColor(byte state)
        {
            Color returnString;
            // Only 5, 17 and 18 are shown in OrangeRed; every other value, listed or not, is Gray.
            switch (state) {
                case 1: returnString = Color.Gray; break;
                case 2: returnString = Color.Gray; break;
                case 3: returnString = Color.Gray; break;
                case 4: returnString = Color.Gray; break;
                case 5: returnString = Color.OrangeRed; break;
                case 9: returnString = Color.Gray; break;
                case 10: returnString = Color.Gray; break;
                case 11: returnString = Color.Gray; break;
                case 12: returnString = Color.Gray; break;
                case 13: returnString = Color.Gray; break;
                case 17: returnString = Color.OrangeRed; break;
                case 18: returnString = Color.OrangeRed; break;
                default: returnString = Color.Gray; break;
            }
            return returnString;
        }

        /// <summary>
        /// バイナリデータの特定文字列の前までを返す
        /// </summary>
        /// <param name="Input"></param>
        /// <param name="Src"></param>
        /// <returns></returns>
        private byte[] ReplaceBinaly(byte[] Input, byte Src)
        {
            byte[] res = new byte[0];
            bool bfind = false;
            // Returns a copy of the bytes before the first Src; with no Src the whole input is
            // copied. For 41 00 42 and Src 0 the result is 41, and a match at index 0 gives an
            // empty array.
            for (int i = 0; i < Input.Length; i++) {
                if (Input[i] == Src) {
                    res = new byte[i];
                    Array.Copy(Input, res, res.Length);
                    bfind = true;
                    break;
                }
            }
            if (!bfind) {
                res = new byte[Input.Length];
                Array.Copy(Input, res, Input.Length);
            }
            return res;
        }
        #endregion

        #region // 外からの変更・インスタンス
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ip">IPアドレス</param>
        /// <param name="port">ポートNo</param>
        /// <param name="timeout">タイムアウト値</param>
        /// <param name="uid">使用ユーザID（共通制御側から指定される使用ユーザID）</param>
        /// <param name="asyncRecv">非同期受信に切り替える</param>
        public CTcpLogic(string ip, int port, int timeout, int uid, bool asyncRecv)
        {
            // With asyncRecv true, Connect starts a background receive loop and replies are
            // matched from PacQue; with false, SendRecv reads each reply directly from the stream.
            // timeout is in milliseconds and feeds the stream timeouts and some reply waits.
            IpAdr = ip;
            PortNo = port;
            CommandTimeout = timeout;
            UseId = uid;
            AsyncRecv = asyncRecv;

            // The timer runs at a one-second interval from here until DisConnect stops it.
            if (AsyncRecv) {
                // タイマ設定
                Recvtimer.Interval = DEFAULT_TIMEOUT_ONESEC;
                Recvtimer.Enabled = true;
                Recvtimer.Start();
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="timeout"></param>
        /// <param name="uid"></param>
        public CTcpLogic(string ip, int port, int timeout, int uid)
        {
            // AsyncRecv stays false, so this instance reads replies synchronously and starts no
            // timer.
            IpAdr = ip;
            PortNo = port;
            CommandTimeout = timeout;
            UseId = uid;
        }
        #endregion
        #region // 接続・送受信

        /// <summary>
        /// 接続処理
        /// </summary>
        /// <returns></returns>
        public bool Connect()
        {
            try {
                // 接続完了イベントリセット
                try {
                    // Reset here also clears a signal that a late callback from an earlier
                    // timed-out attempt may have left on the replacement event.
                    Conn.Reset();
                } catch (Exception ex) {
                    ErrorMessage = ex.ToString();
                    ErrorCode = CODE_CONNECT_ERROR;
                    CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                }
                // A fresh TcpClient replaces TcpConn on each call; unlike ConnectBinary, no local
                // endpoint is bound.
                TcpConn = new TcpClient();
                // KeepAlive Parameter
                TcpConn.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                var keepAliveValues = new byte[12]; // 4bytes+4bytes+4bytes=12bytes
                BitConverter.GetBytes(KEEPALIVE_SWITCH).CopyTo(keepAliveValues, 0);
                BitConverter.GetBytes(KEEPALIVE_WAITTIME).CopyTo(keepAliveValues, 4);
                BitConverter.GetBytes(KEEPALIVE_INTERVAL).CopyTo(keepAliveValues, 8);
                TcpConn.Client.IOControl(IOControlCode.KeepAliveValues, keepAliveValues, null);

                // 接続完了まで待機
                TcpConn.BeginConnect(IpAdr, PortNo, new AsyncCallback(ConnectCallback), TcpConn);
                // Ten-second limit for the callback; a hang throws SocketException below and
                // returns false with CODE_CONNECT_ERROR.
                if (!Conn.WaitOne(DEFAULT_TIMEOUT_SHORT)) {
                    Conn.Close();
                    Conn = new ManualResetEvent(false);
                    throw new SocketException();
                }

                ManualResetEvent Deley = new ManualResetEvent(false);
                Deley.WaitOne(ConnectDeley);

                // 受信開始
                if (AsyncRecv) {
                    // The receive loop starts before Ns exists; ReceiveCallback reads from the
                    // socket, not from Ns.
                    StartReceive();
                }

                Ns = TcpConn.GetStream();
                Ns.ReadTimeout = CommandTimeout;
                Ns.WriteTimeout = CommandTimeout;
            } catch (Exception ex) {
                ErrorMessage = ex.ToString();
                ErrorCode = CODE_CONNECT_ERROR;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 受信開始
        /// </summary>
        public void StartReceive()
        {
            // The buffer is passed as the AsyncState and reused for every re-arm; chunks are
            // parsed by RcvDataAnalyze, which keeps any partial frame in RcvQue across receives.
            byte[] RcvBuff = new byte[BUFF_SIZE];
            TcpConn.Client.BeginReceive(RcvBuff, 0, BUFF_SIZE, SocketFlags.None, new AsyncCallback(ReceiveCallback), RcvBuff);
        }

        /// <summary>
        /// Ｔｃｐ状態チェック
        /// </summary>
        public bool TcpStatus()
        {
            try {
                if (TcpConn == null) {
                    return false;
                }

                // TcpClient.Connected reports the state as of the last socket operation, so a link
                // that dropped silently can still read true until a send, receive or keep-alive
                // probe fails.
                return TcpConn.Connected;// false : disConnect , true : Connected
            } catch (Exception ex) {
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 切断
        /// </summary>
        public bool DisConnect()
        {
            try {
                // Stops the async timer, then closes the client and the stream; closing the socket
                // ends a pending async receive, which the receive callbacks treat as a quiet stop.
                // The fields keep their references, so a later SendMsg fails through its catch.
                if (AsyncRecv) {
                    Recvtimer.Stop();
                }
                TcpConn?.Close();
                Ns?.Close();
            } catch (Exception ex) {
                // A failure while closing is logged and returned as false; the close steps after
                // the failing one are skipped.
                ErrorMessage = ex.ToString();
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 送受信の占有開始（１接続を同時に１つの呼び出し元だけが使う）
        /// </summary>
        public void WaitTcpSend()
        {
            // Blocks until the single slot of Smh is free; SendRecv does not take it itself, so
            // exclusive use holds only when callers bracket their requests with WaitTcpSend and
            // WaitTcpRelease.
            Smh.Wait();
        }

        /// <summary>
        /// 送受信の占有終了
        /// </summary>
        public void WaitTcpRelease()
        {
            // Must follow a matching WaitTcpSend; with a maximum count of 1, a release while the
            // slot is already free throws SemaphoreFullException.
            Smh.Release();
        }

        /// <summary>
        /// 電文を送信
        /// </summary>
        /// <param name="PacketId">パケットID</param>
        /// <param name="Data">送信データ</param>
        /// <returns>可否</returns>
        public bool SendMsg(int PacketId, byte[] Data)
        {
            try {
                // Frames Data with the 12-byte header via MakeCommand, using UseId as the user id
                // byte; a 24-byte body gives a 36-byte write.
                byte[] SendData = HeaderInfo.MakeCommand(PacketId, (uint)Data.Length, Data, UseId);
                Ns.Write(SendData, 0, SendData.Length);
            } catch (Exception ex) {
                // Write timeouts, a closed or missing stream and a user id above 255 all end here
                // as false with CODE_STATUS_NG.
                ErrorMessage = ex.ToString();
                ErrorCode = CODE_STATUS_NG;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 電文を受信
        /// </summary>
        /// <param name="Data">受信電文保存用バッファ</param>
        /// <param name="PacketId">パケットID</param>
        /// <returns></returns>
        public bool RecvMsg(ref byte[] Data, int PacketId)
        {
            int ReadLen = 0;
            try {
                byte[] RecvBuf = new byte[HeaderInfo.HEADER_SIZE + HeaderInfo.DATALEN_SIZE];
                // ヘッダ領域
                ReadLen = RecvLen(ref RecvBuf);
                // A header that could not be read at all returns false; RecvLen has already set
                // the error when the read failed.
                if (ReadLen == 0) {
                    return false;
                }

                // ヘッダーの確認とデータサイズの取得
                using (MemoryStream RecvStream = new MemoryStream()) {
                    RecvStream.Write(RecvBuf, 0, ReadLen);

                    // Throws on wrong id bytes before anything of the body is read, leaving that
                    // frame's body in the stream.
                    uint RecvSize = HeaderInfo.CheckHeader(RecvStream.GetBuffer(), (uint)RecvStream.Length);

                    int RecvId = 0;

                    // データ領域
                    Data = RecvBody(RecvSize);
                    ReadLen = Data.Length;
                    if (ReadLen == 0) {
                        return false;
                    }

                    // パケットIDの取得
                    RecvId = BitConverter.ToInt32(new[] { RecvBuf[8], RecvBuf[9], RecvBuf[10], RecvBuf[11] }.Reverse().ToArray(), 0);

                    // 受信したデータのコマンドと受信予定のデータのコマンドが異なる場合
                    if (PacketId != RecvId) {
                        // A reply for another packet id has been read in full and is discarded;
                        // ErrorCode is left as it was.
                        ErrorMessage = $"パケットID不一致({PacketId}→{RecvId})";
                        return false;
                    }
                }
            } catch (Exception ex) {
                ErrorCode = HeaderInfo.ErrorCode != 0 ? HeaderInfo.ErrorCode : CODE_STATUS_NG;
                ErrorMessage = ex.ToString();
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return false;
            }

            if (ReadLen == 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// SendRecv
        /// </summary>
        /// <param name="pacId"></param>
        /// <param name="sendData"></param>
        /// <param name="recvData"></param>
        /// <param name="connectMode"></param>
        /// <returns></returns>
        public bool SendRecv(int pacId, byte[] sendData, ref byte[] recvData, bool connectMode)
        {
            bool rc = true;
            try {
                // With AsyncRecv the reply is fetched from PacQue filled by the receive loop;
                // otherwise it is read from Ns right after the send. connectMode true opens the
                // connection for this one request and closes it afterwards, and in async mode that
                // reconnect starts a new receive loop.
                if (AsyncRecv) {
                    if (connectMode) {
                        rc = Connect();
                    }
                    if (rc) {
                        // 送信
                        if (TestPackets.Contains(pacId)) {
                            // Test packets get the 15-minute write timeout; in this mode the reply
                            // wait is governed by CheckRecvData's own budget, not by
                            // Ns.ReadTimeout.
                            Ns.WriteTimeout = TestPacketCommandTimeout;
                        } else {
                            Ns.WriteTimeout = CommandTimeout;
                        }
                        // Replies to this id left over from an earlier timed-out request are dropped.
                        lock (CmdLock) {
                            PacQue.RemoveAll(x => x.Id == pacId);
                        }
                        rc = SendMsg(pacId, sendData);
                        if (rc) {
                            // 受信チェック           
                            rc = CheckRecvData(pacId, ref recvData);
                            // CheckRecvData sets CODE_TIMEOUT when no reply with this id arrives;
                            // on success the body's first four bytes become ErrorCode, so callers
                            // must check ErrorCode as well as the return value.
                            if (!rc) {
                                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信エラー{ErrorMessage}");
                            } else {
                                // SendRecv内でErrorCodeのチェック
                                ErrorCode = HeaderInfo.GetResultStartPos(recvData);
                            }
                        } else {
                            CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信エラー{ErrorMessage}");
                        }

                        if (connectMode) {
                            // With connectMode the link is closed whether the exchange succeeded
                            // or not, unless an exception skipped ahead to the catch.
                            DisConnect();
                        }
                    } else {
                        CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信エラー{ErrorMessage}");
                    }
                }
                else {
                    if (connectMode) {
                        rc = Connect();
                    }
                    if (rc) {
                        // 送信
                        Ns.WriteTimeout = CommandTimeout;
                        rc = SendMsg(pacId, sendData);
                        if (rc) {
                            // 受信
                            Ns.ReadTimeout = TestPackets.Contains(pacId) ? TestPacketCommandTimeout : CommandTimeout;
                            // Reads one whole frame and fails if its packet id differs from pacId.
                            rc = RecvMsg(ref recvData, pacId);
                            if (!rc) {
                                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信エラー{ErrorMessage}");
                            } else {
                                // 先頭
                                byte[] _rc = { recvData[0], recvData[1], recvData[2], recvData[3] };
                                // Same big-endian result-code extraction as the async path; a body
                                // under four bytes throws and the catch leaves rc true with
                                // CODE_STATUS_NG.
                                ErrorCode = BitConverter.ToInt32(_rc.Reverse().ToArray(), 0);
                            }
                        } else {
                            CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信エラー{ErrorMessage}");
                        }

                        if (connectMode) {
                            DisConnect();
                        }
                    } else {
                        CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信エラー{ErrorMessage}");
                    }
                }
            } catch (Exception ex) {
                // rc keeps the value it had when the exception occurred, so a throw after a
                // successful receive still returns true; callers then fail on ErrorCode, which is
                // CODE_STATUS_NG here.
                ErrorCode = CODE_STATUS_NG;
                ErrorMessage = $"{ErrorMessage}（{ex.Message}）";
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():" + $"受信エラー{ErrorMessage}");
            }
            return rc;
        }

        #region // IDisposable Support
        // 2度以上呼ばれないようにするためのフラグ。
        private bool disposedValue = false;

        // Disposeメソッドの実装。
        protected virtual void Dispose(bool disposing)
        {
            // リソースの解放処理が2重になることを防ぐ
            if (!disposedValue) {
                // Only the disposing path does any work: it disconnects and then marks the
                // instance disposed, so a second call returns at once.
                if (disposing) {
                    // 受信タスク終了
                    KeepCmd = false;

                    // ＴＣＰ切断
                    DisConnect();

                    // リソース解放済み
                    disposedValue = true;

                    CLogFile.Info($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():");
                }
            }
        }

        /// <summary>publicメソッドのDisposeメソッドの実装</summary>
        public void Dispose()
        {
            // Runs the disposing path; once it has run, further calls have no effect.
            Dispose(true);
        }
        #endregion
        #endregion
    }
}
