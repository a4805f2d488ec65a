/*
 * Manages the connection to the main unit through CTcpLogic and tracks its notification state for
 * the notice screens. Calls are expected in this order: construct, InitTcp (connect, log in, first
 * StateCheck, ReadTables), KeepPrc for the background poll, ResetKeepPrc and MainUnitStatePrc from
 * a screen timer, then ReleaseTcp or Dispose. StateCheck maps the unit's operating state to a
 * NotificationStatus and raises OnChangeStatus and OnRcvMainUnitState. It reloads the cached
 * database tables when a notice started elsewhere brings new distribution info. Every request goes
 * through Send, which serializes access to the TCP client. The class also builds the aggregation
 * settings for a started notice and starts or extends one-touch notices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Common;
using Common.Base;
using Common.Database;
using Common.Database.Entities;
using Common.Logic;
using Common.Tcp;

namespace AppCommon.Logic
{
    /// <summary>
    /// 通知ロジック
    /// 本体との接続と状態監視、通知画面間で共有する通知情報・集計結果を保持する。
    /// </summary>
    public class CNoticeLogic : IDisposable
    {
        #region 定義

        /// <summary>ウィザードの種類</summary>
        public enum WIZARD_MODE
        {
            /// <summary>
            /// The constructor selects OneTouch when it is created for one-touch processing, and
            /// Manual otherwise.
            /// </summary>
            OneTouch,
            Manual,
        }

        /// <summary>通知状態変化イベント</summary>
        public delegate void ChangeStatusEventHdr(NotificationStatus oldStatus, NotificationStatus newStatus, byte operatingState, byte notiType);

        /// <summary>本体状態（動作状況・警報状態要求の応答）</summary>
        public class MainUnitState
        {
            /// <summary>
            /// The operating state is cast to CTcpLogic.OPERATING_STATE in ToNotificationStatus.
            /// </summary>
            public byte operatingState;
            public byte alarmStatus;
            /// <summary>
            /// A notiType of 0 carries no type. StateCheck then reports the last non-zero type it
            /// saw.
            /// </summary>
            public byte notiType;
            /// <summary>
            /// The file make time is compared with FileMakeDateTimeRead and FileMakeDateTimeDone to
            /// detect new distribution info.
            /// </summary>
            public DateTime fileMakeDateTime;
        }

        /// <summary>マニュアル通知先グループ</summary>
        public class ManualNoticeGroup
        {
            /// <summary>
            /// GrpNum is the only field used by NoticeCount and ClearNoticeResult to find members.
            /// </summary>
            public int GrpNum { get; set; }
            public string GrpName { get; set; }
            public int MemberCount { get; set; }
            public string MemberNames { get; set; }
        }

        /// <summary>
        /// 集計結果詳細報告（通知中集計結果詳細 40500 の応答。CTcpLogic.AggResDetailRepが格納する）
        /// 応答本体：処理結果(4) ＋ 集計(92：CFileLogic.OFFSET_AGG_RES_* の並び) ＋ 個別結果(36)×最大100人。
        /// </summary>
        public class AggDetailRcvRepInfo
        {
            /// <summary>
            /// The aggregate fields are overwritten in place by each Read or ReadReport call.
            /// </summary>
            public AggRcvRepInfoData AggRcvRepInfo { get; set; } = new AggRcvRepInfoData();

            /// <summary>
            /// Read appends to this list and never clears it. A fresh instance is needed for a
            /// fresh result.
            /// </summary>
            public List<PerRcvRepInfoData> PerRcvRepInfo { get; set; } = new List<PerRcvRepInfoData>();

            /// <summary>集計</summary>
            public class AggRcvRepInfoData
            {
                /// <summary>
                /// In ReadReport, this comes from the first 4 bytes of the report body.
                /// </summary>
                public int NoticeStatus { get; set; }
                /// <summary>
                /// Times that are 0 in the data become DateTime.MinValue.
                /// </summary>
                public DateTime NoticeStartTime { get; set; }
                public DateTime NoticeFinTime { get; set; }
                public int NoticeKind { get; set; }
                public int NoticeFormat { get; set; }
                public int AllNum { get; set; }
                public int AllFinNum { get; set; }
                public int AllResNum { get; set; }
                public int NonResNum { get; set; }
                public int TelNum { get; set; }
                public int TelFinNum { get; set; }
                public int TelResNum { get; set; }
                public int TelNonResNum { get; set; }
                public int MailNum { get; set; }
                public int MailSendNum { get; set; }
                public int MailResvNum { get; set; }
                public int LimitNum { get; set; }
                public int ResAllNum { get; set; }
                public int Res1Num { get; set; }
                public int Res2Num { get; set; }
                public int Res3Num { get; set; }
                public int Res4Num { get; set; }
                public int ResUnknownNum { get; set; }
            }

            /// <summary>個別結果（状態はLocalData.NOTICE_RESULT_SUMMARY、回答は1～4）</summary>
            public class PerRcvRepInfoData
            {
                public int IdNum { get; set; }
                public int GroupNum { get; set; }
                /// <summary>
                /// Read takes TelStatus from the single byte at offset 6 and MailStatus from offset
                /// 7.
                /// </summary>
                public int TelStatus { get; set; }
                public int MailStatus { get; set; }
                /// <summary>
                /// Answer is taken from the single byte at offset 8.
                /// </summary>
                public int Answer { get; set; }
                public int CallCount { get; set; }
                public DateTime TelTime { get; set; }
                public DateTime MailTime { get; set; }
                public DateTime AnswerTime { get; set; }
            }

            /// <summary>個別結果１件のサイズ</summary>
            private const int PERSON_SIZE = 36;

            /// <summary>
            /// 集計と個別結果を読み込む（集計結果詳細 40500 の応答の処理結果の後、集計結果ファイルのデータ部）。
            /// 集計(92：CFileLogic.OFFSET_AGG_RES_* の並び)の後に個別結果(36)が続き、IDが-1の個別結果は空き。
            /// 個別結果：ID(4) グループ(2) 電話・メールの結果・回答・発信回数(各1) 予備(2) 電話・メール・回答の日時(各4) 予備(12)。
            /// 数値はビッグエンディアン、日時は1970/01/01からの秒数（0は未設定）。
            /// </summary>
            /// <param name="data">読み込むデータ</param>
            /// <param name="top">集計の位置</param>
            /// <returns>このインスタンス（個別結果は既にあるものに追加する）</returns>
            public AggDetailRcvRepInfo Read(byte[] data, int top)
            {
                // Each field offset is relative to top, the start of the aggregate block.
                AggRcvRepInfo.NoticeStatus = ToInt(data, top + CFileLogic.OFFSET_AGG_RES_NOTI_STATUS);
                AggRcvRepInfo.NoticeStartTime = Time(data, top + CFileLogic.OFFSET_AGG_RES_NOTI_START_TIME);
                AggRcvRepInfo.NoticeFinTime = Time(data, top + CFileLogic.OFFSET_AGG_RES_NOTI_FIN_TIME);
                // ReadCounts uses the same top, so its offsets line up with the fields read just
                // above.
                ReadCounts(data, top);
                // A record is read only when all 36 bytes fit, so a trailing partial record is
                // ignored. For example, with 80 bytes after the person offset, records start at +0
                // and +36, and +72 is skipped because 72 + 36 = 108 > 80.
                for (int i = top + CFileLogic.OFFSET_AGG_RES_NOTI_RES_PERSON; i + PERSON_SIZE <= data.Length; i += PERSON_SIZE)
                {
                    // An ID of FF FF FF FF becomes -1 through the shifts in ToInt, because the top
                    // byte lands in the sign bit. Such slots are empty and are skipped.
                    if (ToInt(data, i) != -1)
                    {
                        PerRcvRepInfo.Add(new PerRcvRepInfoData
                        {
                            IdNum = ToInt(data, i),
                            GroupNum = (short)(ToInt(data, i + 4) >> 16),
                            TelStatus = data[i + 6],
                            MailStatus = data[i + 7],
                            Answer = data[i + 8],
                            CallCount = data[i + 9],
                            TelTime = Time(data, i + 12),
                            MailTime = Time(data, i + 16),
                            AnswerTime = Time(data, i + 20),
                        });
                    }
                }
                // Returning the instance lets the caller chain the call after construction.
                return this;
            }

            /// <summary>
            /// 集計通知Ｌ状態報告書（40202）の本体を読み込む
            /// 本体：通知状況(4) ＋ 集計のうち通知種別以降(80：OFFSET_AGG_RES_NOTI_TYPE～)
            /// </summary>
            public void ReadReport(byte[] body)
            {
                // The report body starts with the 4-byte status, with no leading start or finish
                // times.
                AggRcvRepInfo.NoticeStatus = ToInt(body, 0);
                // With top = 4 - OFFSET_AGG_RES_NOTI_TYPE, top + OFFSET_AGG_RES_NOTI_TYPE equals
                // 4. The kind field is read right after the status, and every later field keeps
                // its distance from the kind field, whatever the offset constants are.
                ReadCounts(body, 4 - CFileLogic.OFFSET_AGG_RES_NOTI_TYPE);
            }

            /// <summary>
            /// 集計のうち通知種別以降を読み込む（top：集計の先頭にあたる位置）
            /// </summary>
            private void ReadCounts(byte[] body, int top)
            {
                // This local helper reads a big-endian int at the given offset in body.
                int Get(int offset) => ToInt(body, offset);
                var s = AggRcvRepInfo;
                s.NoticeKind = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_TYPE);
                s.NoticeFormat = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_FORMAT);
                s.AllNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_ALL_NUM);
                s.AllFinNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_ALLFIN_NUM);
                s.AllResNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_ALLRES_NUM);
                s.NonResNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_NONRES_NUM);
                s.TelNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_TELL_NUM);
                s.TelFinNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_TELFIN_NUM);
                s.TelResNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_TELRES_NUM);
                s.TelNonResNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_TELNONRES_NUM);
                s.MailNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_MAIL_NUM);
                s.MailSendNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_MAILSEND_NUM);
                s.MailResvNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_MAILRESV_NUM);
                s.LimitNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_LIMIT_NUM);
                s.ResAllNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_RESALL_NUM);
                s.Res1Num = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_RES1_NUM);
                s.Res2Num = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_RES2_NUM);
                s.Res3Num = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_RES3_NUM);
                s.Res4Num = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_RES4_NUM);
                s.ResUnknownNum = Get(top + CFileLogic.OFFSET_AGG_RES_NOTI_RESUNKNOWN_NUM);
            }

            /// <summary>ビッグエンディアンの4バイトの数値</summary>
            private static int ToInt(byte[] data, int pos) => (data[pos] << 24) | (data[pos + 1] << 16) | (data[pos + 2] << 8) | data[pos + 3];

            /// <summary>1970/01/01からの秒数（0は未設定）の日時</summary>
            private static DateTime Time(byte[] data, int pos) => ToInt(data, pos) == 0 ? DateTime.MinValue : new DateTime(1970, 1, 1).AddSeconds((uint)ToInt(data, pos));
        }

        /// <summary>状態監視の間隔（ms）</summary>
        private const int KEEP_INTERVAL = 1000;
        /// <summary>監視タスク再開確認までの回数（画面側の100ms周期）</summary>
        private const int KEEP_CHECK_COUNT = 10;
        /// <summary>接続断とみなす状態取得の連続失敗回数</summary>
        private const int DISCONNECT_COUNT = 3;

        #endregion

        #region プロパティ

        /// <summary>本体との通信</summary>
        public CTcpLogic TcpClient { get; private set; }
        /// <summary>状態監視タスク</summary>
        public Task tkKeep { get; private set; }
        /// <summary>ワンタッチ通知の処理中（メニューでワンタッチ通知が選ばれた）</summary>
        public bool IsOneTouchPrc { get; private set; }
        /// <summary>ウィザードの種類</summary>
        public WIZARD_MODE WizardMode { get; set; }
        /// <summary>ウィザード：音声を通知する</summary>
        public bool WizardTargetSound { get; set; }
        /// <summary>ウィザード：メールを通知する</summary>
        public bool WizardTargetMail { get; set; }
        /// <summary>表示中の通知画面</summary>
        public ScreenName NowNotiScreen { get; set; }
        /// <summary>この画面から通知を開始した</summary>
        public bool SelfOperate { get; set; }
        /// <summary>本体状態</summary>
        public MainUnitState MainUnitStateInfo { get; private set; } = new MainUnitState();
        /// <summary>通知状態</summary>
        public NotificationStatus StateChange { get; private set; } = NotificationStatus.Disconn;
        /// <summary>通知開始により最新の通知情報を読み込み中</summary>
        public bool NotiFtpDLFlag { get; private set; }
        /// <summary>通知情報の読み込みを禁止する（登録画面の表示中）</summary>
        public bool FtpDownloadProhibition { get; set; }

        /// <summary>マニュアル通知：本人確認メッセージ</summary>
        public int? ManualPerMsg { get; set; }
        /// <summary>マニュアル通知：情報メッセージ</summary>
        public int? ManualInfoMsg { get; set; }
        /// <summary>マニュアル通知：メール</summary>
        public int? ManualMail { get; set; }
        /// <summary>マニュアル通知：通知先グループ（通知順）</summary>
        public List<ManualNoticeGroup> ManualNoticeGroupList { get; } = new List<ManualNoticeGroup>();
        /// <summary>マニュアル通知情報が更新された</summary>
        public bool UpdManualInfo { get; set; }
        /// <summary>人数制限（入力値）</summary>
        public string NoticeNumberLimit { get; set; } = string.Empty;

        /// <summary>人数制限を使用する（通知設定の人数制限）</summary>
        public bool IsNumberLimit => TableSetting_Keep.Any(x => x.Section == CDbTable_Setting.SECTION_NOTICE && x.KeyName == CDbTable_Setting.KEYNAME_MEMBERLIMIT && x.KeyValue == "1");

        /// <summary>人数制限の値（使用しない場合・数値でない場合は0）</summary>
        public short NoticeNumberLimitValue => IsNumberLimit && short.TryParse(NoticeNumberLimit, out short value) && value > 0 ? value : (short)0;

        /// <summary>
        /// ReadTables replaces these lists as a whole, sorted by their number field. Code holding
        /// an old reference keeps the old list.
        /// </summary>
        public List<TAB_GROUP> TableGroup { get; private set; } = new List<TAB_GROUP>();
        public List<TAB_MAIL> TableMail { get; private set; } = new List<TAB_MAIL>();
        public List<TAB_MESSAGE> TableMessage { get; private set; } = new List<TAB_MESSAGE>();
        /// <summary>
        /// This list backs both IsNumberLimit and the shared-section lookups in ClearNoticeResult.
        /// </summary>
        public List<TAB_SETTING> TableSetting_Keep { get; private set; } = new List<TAB_SETTING>();
        public List<TAB_ONETOUCH> TableOneTouch { get; private set; } = new List<TAB_ONETOUCH>();
        /// <summary>
        /// This list maps one-touch numbers to group numbers, for OneTouchMembers and
        /// ClearNoticeResult.
        /// </summary>
        private List<TAB_ONETOUCH_GROUP> TableOneTouchGroup = new List<TAB_ONETOUCH_GROUP>();
        /// <summary>
        /// This list links groups to person IDs and is used by GroupMembers.
        /// </summary>
        private List<TAB_GROUP_PERSON> TableGroupPerson = new List<TAB_GROUP_PERSON>();
        private List<TAB_PERSON> TablePerson = new List<TAB_PERSON>();

        /// <summary>集計結果（表示文字列）</summary>
        public string AggResult { get; set; }
        /// <summary>集計設定</summary>
        public CFileLogic.AggSetInfo AggSetting { get; set; }
        /// <summary>集計カスタマイズ</summary>
        public CFileLogic.AggCusInfo AggCustom { get; set; }
        /// <summary>集計結果詳細</summary>
        public AggDetailRcvRepInfo AggDetailRcvRep { get; set; }

        #endregion

        #region イベント

        /// <summary>本体状態を受信した</summary>
        public event Action OnRcvMainUnitState;
        /// <summary>通知状態が変化した</summary>
        public event ChangeStatusEventHdr OnChangeStatus;

        #endregion

        #region 内部変数

        /// <summary>
        /// StateCheck holds this lock while it updates the status, the failure count, the last type
        /// and the download flags.
        /// </summary>
        private readonly object StateLock = new object();
        /// <summary>
        /// This event wakes the monitor loop before its interval ends. OnRcvData sets it after each
        /// report, and ReleaseTcp sets it to stop the loop.
        /// </summary>
        private readonly AutoResetEvent StateReport = new AutoResetEvent(false);
        /// <summary>
        /// InitTcp sets this after a successful connect, and ReleaseTcp clears it. StateCheck and
        /// ResetKeepPrc do nothing while it is false.
        /// </summary>
        private bool Connected;
        private bool KeepStop;
        /// <summary>
        /// This counts consecutive failed state requests and is reset to 0 on the next success.
        /// </summary>
        private int FailCount;
        /// <summary>
        /// This ensures the disconnect dialog is shown at most once.
        /// </summary>
        private bool DisconnectNotified;
        /// <summary>最後に通知があった通知種別（待機中に戻った後も通知の種別を伝える）</summary>
        private byte LastNotiType;
        /// <summary>処理済みの配信情報作成日時</summary>
        private DateTime FileMakeDateTimeDone;
        /// <summary>最新情報の読み込みが必要な配信情報作成日時</summary>
        private DateTime FileMakeDateTimeRead;
        /// <summary>通知したワンタッチ番号</summary>
        private readonly List<int> NoticeOneTouchList = new List<int>();

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tcp">本体との通信</param>
        /// <param name="oneTouch">ワンタッチ通知の処理</param>
        public CNoticeLogic(CTcpLogic tcp, bool oneTouch)
        {
            TcpClient = tcp;
            IsOneTouchPrc = oneTouch;
            // The wizard mode starts from the constructor flag, and callers may change it later.
            WizardMode = oneTouch ? WIZARD_MODE.OneTouch : WIZARD_MODE.Manual;
            // The handler is removed again in Dispose.
            TcpClient.OnRcvDataSel += OnRcvData;
        }

        #region 接続

        /// <summary>
        /// 本体に接続・ログインし、通知状態を問い合わせる
        /// </summary>
        public bool InitTcp(int delay, ref byte mainUnitNotice, ref byte noticeType, ref CResult cr)
        {
            // The connect delay is set before Connect so it applies to this attempt.
            TcpClient.ConnectDeley = delay;
            if (!TcpClient.Connect())
            {
                cr.Set(CMessageDlg.MsgName.TcpTestErr, CMessageDlg.MsgSubCode.DEVICE, TcpClient.ErrorCode, TcpClient.ErrorMessage);
                return false;
            }
            Connected = true;

            // バージョン情報の先頭1バイトを送る
            byte[] version = Function.IpToBinary(Assembly.GetExecutingAssembly().GetName().Version.ToString());
            // The login goes through Send, so it cannot interleave with another request.
            if (!Send(() => TcpClient.Login("ARS-900", 0, version[0])))
            {
                // A serial-in-use error code gives the SerialMode message. Any other failure gives
                // TcpTestErr.
                cr.Set(TcpClient.ErrorCode == CTcpLogic.SOC_LAN_ERR_SERIAL_IN_USE_LAN_UNAVAILABLE ? CMessageDlg.MsgName.SerialMode : CMessageDlg.MsgName.TcpTestErr,
                    CMessageDlg.MsgSubCode.DEVICE, TcpClient.ErrorCode, TcpClient.ErrorMessage);
                return false;
            }

            // This first StateCheck fills MainUnitStateInfo, which supplies the two ref outputs
            // below.
            if (!StateCheck())
            {
                cr.Set(CMessageDlg.MsgName.TcpTestErr, CMessageDlg.MsgSubCode.DEVICE, TcpClient.ErrorCode, TcpClient.ErrorMessage);
                return false;
            }
            mainUnitNotice = MainUnitStateInfo.operatingState;
            noticeType = MainUnitStateInfo.notiType;

            // 接続時点の配信情報は処理済みとする
            FileMakeDateTimeDone = FileMakeDateTimeRead = MainUnitStateInfo.fileMakeDateTime;
            // The tables are loaded once here. Later loads happen only in StateCheck.
            ReadTables();
            return true;
        }

        /// <summary>
        /// 状態監視を止めて、本体からログアウト・切断する
        /// </summary>
        public void ReleaseTcp()
        {
            // Setting the event after KeepStop lets the monitor loop exit at once instead of after
            // up to 1000 ms. This happens even when not connected.
            KeepStop = true;
            StateReport.Set();
            // A second call returns here, so logout and disconnect run once.
            if (!Connected)
            {
                return;
            }
            Connected = false;
            // Logout is sent before the socket is closed.
            Send(() => TcpClient.Logout());
            TcpClient.DisConnect();
        }

        /// <summary>
        /// 1回の要求を他の送信と排他して行う
        /// </summary>
        private bool Send(Func<bool> request)
        {
            // WaitTcpSend and WaitTcpRelease bracket every request. The finally block releases
            // even when the request throws.
            TcpClient.WaitTcpSend();
            try
            {
                return request();
            }
            finally
            {
                TcpClient.WaitTcpRelease();
            }
        }

        #endregion

        #region 状態監視

        /// <summary>
        /// 状態監視タスクを開始する（一定間隔と状態報告の受信時に本体状態を問い合わせる）
        /// </summary>
        public void KeepPrc()
        {
            KeepStop = false;
            // The task runs until KeepStop is set. Exceptions from StateCheck are logged so one
            // failure does not end the loop.
            tkKeep = Task.Run(() =>
            {
                while (!KeepStop)
                {
                    try
                    {
                        StateCheck();
                    }
                    catch (Exception ex)
                    {
                        CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                    }
                    // Each pass waits up to KEEP_INTERVAL (1000 ms), or less if a report arrives.
                    StateReport.WaitOne(KEEP_INTERVAL);
                }
            });
        }

        /// <summary>
        /// 画面の周期処理から呼ばれ、監視タスクが終わっていれば開始し直す
        /// </summary>
        public void ResetKeepPrc(ref int cnt)
        {
            // This is called on every screen tick, and only every tenth call goes further. With
            // 100 ms ticks, the check runs about once a second.
            if (++cnt < KEEP_CHECK_COUNT)
            {
                return;
            }
            cnt = 0;
            // A new task is started only while connected and when none exists or the last one has
            // finished.
            if (Connected && (tkKeep == null || tkKeep.IsCompleted))
            {
                KeepPrc();
            }
        }

        /// <summary>
        /// 画面の周期処理から呼ばれ、本体との接続断を知らせる
        /// </summary>
        /// <param name="result">接続が切れたためtrue（画面を閉じる）</param>
        public void MainUnitStatePrc(ref bool result)
        {
            result = false;
            // After 3 consecutive failures, the dialog is shown once and result is true only on
            // that call. Later calls return false.
            if (FailCount >= DISCONNECT_COUNT && !DisconnectNotified)
            {
                DisconnectNotified = true;
                CMessageDlg.ShowMessageDialog(null, CMessageDlg.MsgName.TcpTestErr, CMessageDlg.MsgSubCode.DEVICE, TcpClient.ErrorMessage);
                result = true;
            }
        }

        /// <summary>
        /// 本体状態を問い合わせ、通知状態を更新する
        /// </summary>
        /// <returns>本体状態を取得できた場合true</returns>
        public bool StateCheck()
        {
            // When not connected, nothing is sent, no event is raised and the result is false.
            if (!Connected)
            {
                return false;
            }

            byte operatingState = 0, alarmStatus = 0, notiType = 0;
            // The file time starts from the last known value and is passed by ref to the request.
            DateTime fileMakeDateTime = MainUnitStateInfo.fileMakeDateTime;
            // OperatingStateReq is sent only if TcpStatus succeeds, because && short-circuits.
            bool ok = Send(() => TcpClient.TcpStatus() && TcpClient.OperatingStateReq(ref operatingState, ref alarmStatus, ref notiType, ref fileMakeDateTime));

            NotificationStatus oldStatus, newStatus;
            byte reportType;
            bool readNoticeData = false;
            lock (StateLock)
            {
                oldStatus = StateChange;
                if (ok)
                {
                    FailCount = 0;
                    // A new object replaces the old one instead of mutating it, so a reader
                    // holding the old reference sees one consistent set of values.
                    MainUnitStateInfo = new MainUnitState { operatingState = operatingState, alarmStatus = alarmStatus, notiType = notiType, fileMakeDateTime = fileMakeDateTime };
                    // A type of 0 does not overwrite LastNotiType.
                    if (notiType != 0)
                    {
                        LastNotiType = notiType;
                    }
                    // The old status matters because Standby maps to Complete only when coming
                    // from a notice state.
                    newStatus = ToNotificationStatus(oldStatus, operatingState);
                }
                else
                {
                    FailCount++;
                    // A failed request counts toward DISCONNECT_COUNT and sets the status to
                    // Disconn.
                    newStatus = NotificationStatus.Disconn;
                }
                StateChange = newStatus;
                // On failure, notiType is still 0, so the event reports LastNotiType.
                reportType = notiType != 0 ? notiType : LastNotiType;

                // 他から開始された通知は、最新の通知情報を読み込む（登録画面の表示中は待つ）
                if (newStatus == NotificationStatus.Notice && fileMakeDateTime != FileMakeDateTimeRead)
                {
                    // A notice this instance started itself only moves the read mark. A notice
                    // started elsewhere sets NotiFtpDLFlag to reload the tables.
                    if (SelfOperate)
                    {
                        FileMakeDateTimeRead = fileMakeDateTime;
                    }
                    else
                    {
                        NotiFtpDLFlag = true;
                    }
                }
                // While FtpDownloadProhibition is set, the reload waits. NotiFtpDLFlag stays true,
                // so a later call performs it.
                readNoticeData = NotiFtpDLFlag && !FtpDownloadProhibition;
                if (newStatus == NotificationStatus.Complete)
                {
                    // Reaching Complete clears SelfOperate, so the next notice started elsewhere
                    // triggers a reload.
                    SelfOperate = false;
                }
            }

            if (readNoticeData)
            {
                // The tables are reloaded outside the lock. Afterwards the read mark is set to the
                // current file time and the flag is cleared.
                ReadTables();
                FileMakeDateTimeRead = MainUnitStateInfo.fileMakeDateTime;
                NotiFtpDLFlag = false;
            }

            // イベントは送信の排他の外で通知する（受け手がUIスレッドへInvokeするため）
            if (oldStatus != newStatus)
            {
                // OnChangeStatus is raised only when the status changed. After a failure,
                // operatingState is 0.
                OnChangeStatus?.Invoke(oldStatus, newStatus, operatingState, reportType);
            }
            // This event is raised on every call, whether the request succeeded or not.
            OnRcvMainUnitState?.Invoke();
            return ok;
        }

        /// <summary>
        /// 本体の動作状態から通知状態を求める
        /// </summary>
        private static NotificationStatus ToNotificationStatus(NotificationStatus oldStatus, byte operatingState)
        {
            // For example, old Notice with Standby gives Complete, and old Disconn with Standby
            // gives Standby.
            switch ((CTcpLogic.OPERATING_STATE)operatingState)
            {
                case CTcpLogic.OPERATING_STATE.Standby:
                    // 通知から待機中に戻ったら通知終了
                    switch (oldStatus)
                    {
                        case NotificationStatus.Notice:
                        case NotificationStatus.DirectNotice:
                        case NotificationStatus.Stop:
                        case NotificationStatus.Complete:
                            // Because Complete with Standby gives Complete again, Complete
                            // persists until the unit leaves standby.
                            return NotificationStatus.Complete;
                        default:
                            return NotificationStatus.Standby;
                    }
                case CTcpLogic.OPERATING_STATE.NotiOperation:
                    return NotificationStatus.Notice;
                case CTcpLogic.OPERATING_STATE.NotiEnd:
                    return NotificationStatus.Stop;
                case CTcpLogic.OPERATING_STATE.DirectNotiOperation:
                    return NotificationStatus.DirectNotice;
                default:
                    // Any state not listed above, including unknown values, maps to Operation.
                    return NotificationStatus.Operation;
            }
        }

        /// <summary>
        /// 本体からの報告（個別通知Ｌ状態報告書・集計通知Ｌ状態報告書）の受信
        /// </summary>
        private void OnRcvData(object sender, int pacId, byte[] rcvData)
        {
            // A report is parsed only when it is at least the expected size. The detail object is
            // created on first use, and its aggregate fields are overwritten by the report.
            if (pacId == CTcpLogic.TCP_COMMAND_AGG_RES_REPO && rcvData.Length >= CTcpLogic.RES_SIZE_AGG_RES_REPO)
            {
                (AggDetailRcvRep ??= new AggDetailRcvRepInfo()).ReadReport(rcvData);
            }
            // 受信処理の中では送信しないため、状態の問い合わせは監視タスクに任せる
            StateReport.Set();
        }

        /// <summary>
        /// 配信情報作成日時が前回処理した時から更新されたか
        /// </summary>
        public bool IsFileMakeDateTimeUpdate(DateTime fileMakeDateTime)
        {
            // FileMakeDateTimeDone is set in InitTcp and ClearManualData.
            return fileMakeDateTime != FileMakeDateTimeDone;
        }

        #endregion

        #region 通知情報

        /// <summary>
        /// 通知に使う登録内容を読み込む
        /// </summary>
        private void ReadTables()
        {
            // Every table is read into a local list first. The properties change only after all
            // reads finish, so a throwing read leaves the old lists in place.
            var grp = new List<TAB_GROUP>();
            var gpe = new List<TAB_GROUP_PERSON>();
            var per = new List<TAB_PERSON>();
            var msg = new List<TAB_MESSAGE>();
            var mal = new List<TAB_MAIL>();
            var ont = new List<TAB_ONETOUCH>();
            var ogr = new List<TAB_ONETOUCH_GROUP>();
            var set = new List<TAB_SETTING>();
            using (var t = new CDbTable_Group()) { t.ReadGroupTbl(ref grp); }
            using (var t = new CDbTable_GroupPerson()) { t.ReadGroupPersonTbl(ref gpe); }
            using (var t = new CDbTable_Person()) { t.ReadPersonTbl(ref per); }
            using (var t = new CDbTable_Message()) { t.ReadMessageTbl(ref msg); }
            using (var t = new CDbTable_Mail()) { t.ReadMailTbl(ref mal); }
            using (var t = new CDbTable_OneTouch()) { t.ReadOneTouchTbl(ref ont); }
            using (var t = new CDbTable_OneTouchGroup()) { t.ReadOneTouchGroupTbl(ref ogr); }
            using (var t = new CDbTable_Setting()) { t.ReadSystemSetting(ref set, string.Empty, string.Empty); }
            // Group, message, mail and one-touch lists are sorted by number. The link and person
            // lists keep their read order.
            TableGroup = grp.OrderBy(x => x.GroupNum).ToList();
            TableGroupPerson = gpe;
            TablePerson = per;
            TableMessage = msg.OrderBy(x => x.MessageNum).ToList();
            TableMail = mal.OrderBy(x => x.MailNum).ToList();
            TableOneTouch = ont.OrderBy(x => x.OneTouchNum).ToList();
            TableOneTouchGroup = ogr;
            TableSetting_Keep = set;
        }

        /// <summary>
        /// グループの通知対象者（通知停止の人を除く）
        /// </summary>
        public List<TAB_PERSON> GroupMembers(IEnumerable<int> groupNums)
        {
            // A HashSet of IDs means a person in two selected groups is counted once.
            var ids = new HashSet<int>(TableGroupPerson.Where(x => groupNums.Contains(x.GroupNum)).Select(x => x.IdNum));
            // People whose NoticeStop is Stop are excluded, and the result is ordered by IdNum.
            return TablePerson.Where(x => ids.Contains(x.IdNum) && x.NoticeStop != (int)NoticeStop.Stop).OrderBy(x => x.IdNum).ToList();
        }

        /// <summary>
        /// ワンタッチの通知対象者（ワンタッチに登録されたグループの通知対象者）
        /// </summary>
        public List<TAB_PERSON> OneTouchMembers(IEnumerable<int> oneTouchNums)
        {
            // One-touch numbers map to their groups, then to members through GroupMembers.
            return GroupMembers(TableOneTouchGroup.Where(x => oneTouchNums.Contains(x.OneTouchNum)).Select(x => x.GroupNum));
        }

        /// <summary>
        /// マニュアル通知の通知先人数
        /// </summary>
        public int NoticeCount()
        {
            // The count is of distinct people not stopped across all groups selected for the
            // manual notice.
            return GroupMembers(ManualNoticeGroupList.Select(x => x.GrpNum)).Count;
        }

        /// <summary>
        /// マニュアル通知情報をクリアする
        /// </summary>
        public void ClearManualData()
        {
            ManualPerMsg = null;
            ManualInfoMsg = null;
            ManualMail = null;
            ManualNoticeGroupList.Clear();
            // The current file time is marked as handled, so IsFileMakeDateTimeUpdate reports
            // false until it changes.
            FileMakeDateTimeDone = MainUnitStateInfo.fileMakeDateTime;
            // The flag is raised so screens refresh the now-empty manual info.
            UpdManualInfo = true;
        }

        /// <summary>
        /// 前回の通知結果をクリアし、開始した通知の集計設定を作成する
        /// </summary>
        public void ClearNoticeResult()
        {
            // The previous result and detail are dropped. The detail is recreated on the next
            // report.
            AggResult = null;
            AggDetailRcvRep = null;

            // Manual mode uses the selected groups. Otherwise, the groups of the one-touch numbers
            // in NoticeOneTouchList are used.
            IEnumerable<int> groupNums = WizardMode == WIZARD_MODE.Manual
                ? ManualNoticeGroupList.Select(x => x.GrpNum)
                : TableOneTouchGroup.Where(x => NoticeOneTouchList.Contains(x.OneTouchNum)).Select(x => x.GroupNum);

            // This looks up a shared-section setting and returns an empty string when the key is
            // missing.
            string Setting(string key) => TableSetting_Keep.FirstOrDefault(x => x.Section == CDbTable_Setting.SECTION_SHARE && x.KeyName == key)?.KeyValue ?? string.Empty;

            // This snapshot covers every registered group, one-touch entry, message, mail and
            // person. Null manual numbers become 0. GroupNum holds each group's member count, cast
            // to short.
            AggSetting = new CFileLogic.AggSetInfo
            {
                ManualChkMsg = ManualPerMsg ?? 0,
                ManualInfoMsg = ManualInfoMsg ?? 0,
                ManualMailNo = ManualMail ?? 0,
                AnsCheckUse = Function.ToInt(Setting(CDbTable_Setting.KEYNAME_ANS_CHECKUSE), 0),
                Ans1AnsName = Setting(CDbTable_Setting.KEYNAME_ANS1_ANSNAME),
                Ans2AnsName = Setting(CDbTable_Setting.KEYNAME_ANS2_ANSNAME),
                Ans3AnsName = Setting(CDbTable_Setting.KEYNAME_ANS3_ANSNAME),
                Ans4AnsName = Setting(CDbTable_Setting.KEYNAME_ANS4_ANSNAME),
                GroupList = TableGroup.Select(x => new CFileLogic.AggSetGroupInfo { GroupNo = x.GroupNum, GroupNum = (short)GroupMembers(new[] { x.GroupNum }).Count, GroupName = x.GroupName }).ToList(),
                OneTouchList = TableOneTouch.Select(x => new CFileLogic.AggSetOneTouchInfo { OneTouchNo = x.OneTouchNum, OneTouchName = x.OneTouchName, OneTouchChkMsg = x.PreMessageNum, OneTouchInfoMsg = x.InfoMessageNum, OneTouchMailNo = x.MailNum }).ToList(),
                ChannelList = TableMessage.Select(x => new CFileLogic.AggSetChannelInfo { ChannelNo = x.MessageNum, ChannelName = x.ChannelName }).ToList(),
                MailList = TableMail.Select(x => new CFileLogic.AggSetMailInfo { MailNo = x.MailNum, MailNoticeTime = x.NoticeTime, MailName = x.MailName, MailSubject = x.Subject, MailContent = x.MailContent }).ToList(),
                PersonList = TablePerson.Select(x => new CFileLogic.AggSetPersonInfo { PersonNo = x.IdNum, IdNo = x.IdNumDisp, Name = x.Name, Ident = x.Ident }).ToList(),
            };
            // Only the groups used by this notice are included. Distinct drops repeats, such as
            // two one-touches sharing a group.
            AggCustom = new CFileLogic.AggCusInfo
            {
                ManualChkMsg = ManualPerMsg ?? 0,
                ManualInfoMsg = ManualInfoMsg ?? 0,
                ManualMailNo = ManualMail ?? 0,
                GroupList = groupNums.Distinct().Select(x => new CFileLogic.AggCusGroupInfo { ManualGroupNo = (short)x }).ToList(),
            };
        }

        /// <summary>
        /// ワンタッチ通知を開始する。通知中であればワンタッチを追加する。
        /// </summary>
        /// <param name="ontNum">ワンタッチ番号</param>
        /// <param name="useWizardInfo">ウィザードで作成した通知情報（音声：録音メッセージ、メール：ManualMail）を使う</param>
        /// <param name="cr">失敗時のメッセージ</param>
        public bool StartOneTouchNotice(byte ontNum, bool useWizardInfo, CResult cr)
        {
            var tcp = TcpClient;
            // If a notice is already running, the one-touch is added to it instead of starting a
            // new notice.
            bool add = StateChange == NotificationStatus.Notice;
            CMessageDlg.MsgName msgName;
            bool result;
            if (add)
            {
                msgName = CMessageDlg.MsgName.FailedToAddOneTouch;
                // OntAddNum is sent only if OntAddStart succeeds.
                result = Send(() => tcp.OntAddStart()) && Send(() => tcp.OntAddNum(ontNum));
            }
            else
            {
                msgName = CMessageDlg.MsgName.FailedToStartOperation;
                // The soft operation must start before any notice info is sent. msgName then moves
                // to the notification step.
                result = Send(() => tcp.SoftOperationStart((int)NotifyOperationType.None));
                if (result)
                {
                    msgName = CMessageDlg.MsgName.FailedToStartNotification;
                    // If ManualMail is null or matches no mail number, no mail is used.
                    TAB_MAIL mail = TableMail.FirstOrDefault(x => x.MailNum == ManualMail);
                    bool useMail = WizardTargetMail && mail != null;
                    if (useWizardInfo)
                    {
                        // ワンタッチ番号で通知が始まるため、メール内容はその前に送る
                        result = Send(() => tcp.OntRecMailNotiInfoOnt(NoticeNumberLimitValue, (byte)(WizardTargetSound ? 1 : 0), (byte)(useMail ? 1 : 0)))
                            && (!useMail || Send(() => tcp.OntRecMailNotiContent(mail.Subject, (byte)mail.NoticeTime, mail.MailContent)))
                            && Send(() => tcp.OntNumOntRecMailNotiOnt(ontNum));
                    }
                    else
                    {
                        // Without wizard info, the person limit is sent first, then the target
                        // one-touch number.
                        result = Send(() => tcp.OntNotiInfo(NoticeNumberLimitValue)) && Send(() => tcp.OntNotiTgNum(ontNum));
                    }
                }
            }

            if (result)
            {
                // A new notice replaces the list, while an added one-touch is appended.
                if (!add)
                {
                    NoticeOneTouchList.Clear();
                }
                NoticeOneTouchList.Add(ontNum);
                // SelfOperate keeps StateCheck from reloading tables for this notice.
                SelfOperate = true;
                if (!add)
                {
                    // This must run after the list update, because ClearNoticeResult reads
                    // NoticeOneTouchList in one-touch mode.
                    ClearNoticeResult();
                }
            }
            else
            {
                // msgName names the step that failed.
                cr.Set(msgName, CMessageDlg.MsgSubCode.DEVICE, tcp.ErrorCode, tcp.ErrorMessage);
                // The soft operation is ended only when it started but the notice itself failed.
                if (msgName == CMessageDlg.MsgName.FailedToStartNotification)
                {
                    // 失敗時は開始したソフト操作を終了する
                    Send(() => tcp.SoftOperationEnd());
                }
            }
            // The state is refreshed at once, so listeners see the new status without waiting for
            // the monitor loop.
            StateCheck();
            return result;
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// This guard makes Dispose run its work once.
        /// </summary>
        private bool disposedValue;

        public void Dispose()
        {
            if (disposedValue)
            {
                return;
            }
            // Logout and disconnect happen before the handler is removed and the client is
            // disposed.
            ReleaseTcp();
            TcpClient.OnRcvDataSel -= OnRcvData;
            TcpClient.Dispose();
            disposedValue = true;
        }

        #endregion
    }
}
