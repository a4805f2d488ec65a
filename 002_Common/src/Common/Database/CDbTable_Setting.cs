/*
 * Reads and writes rows of the TAB_SETTING table, each identified by a Section and KeyName pair,
 * through a LINQ to SQL DataContext built on the connection of a CSqLite object. The public
 * constants name the sections and keys. The instance lists pair them into ready-made requests
 * built with MakeSettingItem. The constructor fixes the connection mode for the whole life of the
 * instance: either each call opens and closes its own CSqLite, or every call runs on an open
 * CSqLite that the caller owns and that this class never opens, closes, commits or disposes. Reads
 * either fill given slots by exact pair or return a filtered list. Writes replace stored rows that
 * have the same pair. Every method reports failure by returning false, setting ErrorMessage and
 * logging through CLogFile.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Reflection;

using Common.Base;
using Common.Database.Entities;


namespace Common.Database
{
    /// <summary>
    /// Implements IDisposable so that, in own-connection mode, the last CSqLite this instance
    /// created is disposed; a connection handed in by the caller is left alone.
    /// </summary>
    public class CDbTable_Setting : IDisposable
    {
        #region 定義

        /// <summary>
        /// Values stored in and matched against the Section column. A stored setting is found only
        /// by its Section together with its KeyName, so the same KeyName string can exist
        /// independently under several sections.
        /// </summary>
        public const string SECTION_BASE = "Base";
        public const string SECTION_NETWORK = "Network";
        public const string SECTION_NOTICE = "Notice";
        public const string SECTION_SHARE = "Share";
        public const string SECTION_MAIL = "Mail";
        public const string SECTION_REMOCON = "Remocon";
        public const string SECTION_NTP = "Ntp";
        public const string SECTION_MAIL_DATA = "MailData";
        public const string SECTION_HOYA = "Hoya";
        public const string SECTION_SECURITY = "Security";
        public const string SECTION_USER1 = "User1";
        public const string SECTION_USER2 = "User2";
        public const string SECTION_MAIN_UNIT_REG = "MainUnitReg";
        public const string SECTION_MAIN_UNIT_CNF = "MainUnitCnf";

        public const string SECTION_PC_SETTINGS = "PcSettings";
        public const string SECTION_PATTERN_NAME_TEMPLATE = "PatternNameTemplate";

        /// <summary>
        /// Values stored in the KeyName column. A key carries no section of its own; the read lists
        /// below pair each key with one, for example KEYNAME_WEB_USE with SECTION_SHARE and
        /// KEYNAME_NTP_USE with SECTION_NTP. Changing a string here changes which stored row is
        /// found, so rows already saved under the old string would no longer match.
        /// </summary>
        public const string KEYNAME_MACHINE_NAME = "MachineName";
        public const string KEYNAME_DATA_CREATE_TIME = "DataCreateTime";
        public const string KEYNAME_DATA_NAME = "DataName";
        public const string KEYNAME_MODE = "Mode";
        public const string KEYNAME_GROUP = "Group";
        public const string KEYNAME_HOLIDAY_IN_LIEU = "HolidayInLieu";
        public const string KEYNAME_DATABASE_VERSION = "DatabaseVer";

        public const string KEYNAME_IP_ADDRESS = "IpAddress";
        public const string KEYNAME_SUBNETMASK = "SubnetMask";
        public const string KEYNAME_DEFAULT_GATEWAY = "DefaultGateway";
        public const string KEYNAME_TCP_PORT = "TcpPort";
        public const string KEYNAME_FTP_MODE = "FtpMode";
        public const string KEYNAME_FTP_DATA_PORT = "FtpDataPort";
        public const string KEYNAME_FTP_ANONYMOUS = "FtpAnonymous";
        public const string KEYNAME_FTP_USER = "FtpUser";
        public const string KEYNAME_FTP_PASS = "FtpPass";

        public const string KEYNAME_RECORD_MAX_TIME = "RecordMaxTime";
        public const string KEYNAME_MESSAGE_SAVE = "MessageSave";
        public const string KEYNAME_AUTO_TIMER_RESET = "AutoTimerReset";
        public const string KEYNAME_AUTO_CALL_TIME = "AutoCallTime";
        public const string KEYNAME_AUTO_CALL_INTERVAL = "AutoCallInterval";
        public const string KEYNAME_TIMESTAMP_USE = "TimeStampUse";
        public const string KEYNAME_PASS_NUMBER = "PassNumber";
        public const string KEYNAME_REMOTE_SET = "RemoteSet";
        public const string KEYNAME_REMOTE_RESPONSE_TIME = "RemoteResponseTime";
        public const string KEYNAME_REMOTE_REDUCE = "RemoteReduce";
        public const string KEYNAME_REMOTE_DENIED = "RemoteDenied";
        public const string KEYNAME_MESSAGE_FULL_DELETE = "MessageFullDelete";
        public const string KEYNAME_MESSAGE_FULL_RESPONSE = "MessageFullResponse";
        public const string KEYNAME_MESSAGE_FULL_RESPONSE_TIME = "MessageFullResponseTime";
        public const string KEYNAME_INVALID_MESSAGE_DELETE = "InvalidMessageDelete";
        public const string KEYNAME_STARTUP_AUTO_SET = "StartupAutoSet";
        public const string KEYNAME_MAIL_DATA_FIX = "MailDataFix";

        public const string KEYNAME_VOLUME = "Volume";
        public const string KEYNAME_SPEED = "Speed";
        public const string KEYNAME_PITCH = "Pitch";
        public const string KEYNAME_PAUSE_SHORT = "PouseShort";
        public const string KEYNAME_PAUSE_MIDDLE = "PouseMiddle";
        public const string KEYNAME_PAUSE_LONG = "PouseLong";


        /// <summary>
        /// These keys are read as a group through READ_LIST_SETTING_NOTICE under SECTION_NOTICE.
        /// KEYNAME_INDIVIDUAL_NOTICESTOP, KEYNAME_CALLNEXT and KEYNAME_ONETOUCH_INFOMSG are
        /// declared in this block but are not in that list, so reading them needs a request list
        /// built by the caller.
        /// </summary>
        public const string KEYNAME_IDCHECK_MSGUSE = "IdCheckMsgUse";
        public const string KEYNAME_IDCHECK_MSGCOUNT = "IdCheckMsgCount";
        public const string KEYNAME_IDCHECK_MSGPAUSETIME = "IdCheckMsgPauseTime";
        public const string KEYNAME_IDTYPE_COMMON = "IdTypeCommon";
        public const string KEYNAME_IDTYPE_NUM = "IdTypeNum";
        public const string KEYNAME_INFOMSG_COUNT = "InfoMsgCount";
        public const string KEYNAME_INFOMSG_PAUSETIME = "InfoMsgPauseTime";
        public const string KEYNAME_RETRY_BUSY = "RetryBusy";
        public const string KEYNAME_RETRY_ADSENCE = "RetryAdsence";
        public const string KEYNAME_RETRY_UNKNOWN = "RetryUnknown";
        public const string KEYNAME_RETRY_TALKIE = "RetryTk";
        public const string KEYNAME_RETRY_COUNT = "RetryCount";
        public const string KEYNAME_RETRY_INTERVAL = "RetryInterval";
        public const string KEYNAME_INDIVIDUAL_NOTICESTOP = "IndividualNoticeStop";
        public const string KEYNAME_MEMBERLIMIT = "MemberLimit";
        public const string KEYNAME_MEMBERLIMIT_UNIT = "MemberLimitUnit";
        public const string KEYNAME_TIMESTAMP = "TimeStamp";
        public const string KEYNAME_CALLNEXT = "CallNext";
        public const string KEYNAME_ONETOUCH_IDCHECKMSG = "OneTouchIdCheckMsg";
        public const string KEYNAME_ONETOUCH_INFOMSG = "OneTouchInfoMsg";
        public const string KEYNAME_ONETOUCH_MAILDATA = "OneTouchMailData";
        public const string KEYNAME_ONETOUCH_ADDTYPE = "OneTouchAddType";
        /// <summary>
        /// Although declared among the notice keys, these three are read under SECTION_SHARE
        /// through READ_LIST_SETTING_SHARE, not under SECTION_NOTICE.
        /// </summary>
        public const string KEYNAME_MAIN_PASSUSE = "MainPassUse";
        public const string KEYNAME_MAIN_PASSWORD = "MainPassword";
        public const string KEYNAME_OSBGOT_USE = "OsbGotUse";

        /// <summary>
        /// Read together through READ_LIST_SETTING_WEB, all under SECTION_SHARE.
        /// </summary>
        public const string KEYNAME_WEB_USE = "WebUse";
        public const string KEYNAME_WEB_PORT = "WebPort";
        public const string KEYNAME_WEB_TIMEOUT = "WebTimeOut";

        /// <summary>
        /// Read under SECTION_SHARE. The first eight open READ_LIST_SETTING_ANSWER, while
        /// KEYNAME_BUZZER_SET belongs to READ_LIST_SETTING_SHARE instead.
        /// </summary>
        public const string KEYNAME_ANS_USE = "AnsUse";
        public const string KEYNAME_ANS_DIGITS = "AnsDigits";
        public const string KEYNAME_REPEAT_DIAL = "RepeatDial";
        public const string KEYNAME_ANS_CHECKUSE = "AnsCheckUse";
        public const string KEYNAME_TIMEANS_CHECKUSE = "TimeAnsCheckUse";
        public const string KEYNAME_YES_DIAL = "YesDial";
        public const string KEYNAME_NO_DIAL = "NoDial";
        public const string KEYNAME_ID_RETRYCOUNT = "IdRetryCount";
        public const string KEYNAME_BUZZER_SET = "BuzzerSet";


        /// <summary>
        /// Four answer slots of six keys each, differing only in the digit.
        /// READ_LIST_SETTING_ANSWER places all 24 after the eight shared answer keys, giving 8 + 24
        /// = 32 entries in slot order 1 to 4.
        /// </summary>
        public const string KEYNAME_ANS1_LIMIT = "Ans1Limit";
        public const string KEYNAME_ANS1_DIAL = "Ans1Dial";
        public const string KEYNAME_ANS1_ANSNAME = "Ans1AnsName";
        public const string KEYNAME_ANS1_MESSAGE = "Ans1Message";
        public const string KEYNAME_ANS1_TIMEANSUSE = "Ans1TimeAnsUse";
        public const string KEYNAME_ANS1_MAILANS = "Ans1MailAns";

        public const string KEYNAME_ANS2_LIMIT = "Ans2Limit";
        public const string KEYNAME_ANS2_DIAL = "Ans2Dial";
        public const string KEYNAME_ANS2_ANSNAME = "Ans2AnsName";
        public const string KEYNAME_ANS2_MESSAGE = "Ans2Message";
        public const string KEYNAME_ANS2_TIMEANSUSE = "Ans2TimeAnsUse";
        public const string KEYNAME_ANS2_MAILANS = "Ans2MailAns";

        public const string KEYNAME_ANS3_LIMIT = "Ans3Limit";
        public const string KEYNAME_ANS3_DIAL = "Ans3Dial";
        public const string KEYNAME_ANS3_ANSNAME = "Ans3AnsName";
        public const string KEYNAME_ANS3_MESSAGE = "Ans3Message";
        public const string KEYNAME_ANS3_TIMEANSUSE = "Ans3TimeAnsUse";
        public const string KEYNAME_ANS3_MAILANS = "Ans3MailAns";

        public const string KEYNAME_ANS4_LIMIT = "Ans4Limit";
        public const string KEYNAME_ANS4_DIAL = "Ans4Dial";
        public const string KEYNAME_ANS4_ANSNAME = "Ans4AnsName";
        public const string KEYNAME_ANS4_MESSAGE = "Ans4Message";
        public const string KEYNAME_ANS4_TIMEANSUSE = "Ans4TimeAnsUse";
        public const string KEYNAME_ANS4_MAILANS = "Ans4MailAns";

        /// <summary>
        /// Read under SECTION_SHARE as the last entry of READ_LIST_SETTING_SHARE. Lookups compare
        /// the literal string on the right, not the constant's name.
        /// </summary>
        public const string KEYNAME_LAN_LOGIN_PASSWORD = "LanLoginPaaword";



        /// <summary>
        /// Every key from here to KEYNAME_RCV_LISTENTIME is read under SECTION_MAIL by
        /// READ_LIST_SETTING_MAIL, in this same order, for 36 entries in all.
        /// </summary>
        public const string KEYNAME_SENDER_NAME = "SenderName";
        public const string KEYNAME_MAIL_ADR = "MailAdr";
        public const string KEYNAME_RCVSERVER_KIND = "RcvServerKind";
        public const string KEYNAME_RCVSERVER = "RcvServer";
        public const string KEYNAME_RCVSERVER_PORT = "RcvServerPort";
        public const string KEYNAME_RCVSERVER_SSL = "RcvServerSSL";
        public const string KEYNAME_RCVSERVER_ACCOUNT = "RcvServerAccount";
        public const string KEYNAME_RCVSERVER_PASSWORD = "RcvServerPassword";
        public const string KEYNAME_SNDSERVER = "SndServer";
        public const string KEYNAME_SNDSERVER_PORT = "SndServerPort";
        public const string KEYNAME_SNDSERVER_CRYPTO = "SndServerCrypto";
        public const string KEYNAME_SNDSERVER_APSAME = "SndServerAPSame";
        public const string KEYNAME_SNDSERVER_ACCOUNT = "SndServerAccount";
        public const string KEYNAME_SNDSERVER_PASSWORD = "SndServerPassword";
        public const string KEYNAME_MAILSPLIT_USE = "MailSplitUse";
        public const string KEYNAME_MAILSPLIT_MAXCOUNT = "MailSplitMaxCount";
        public const string KEYNAME_MAILSPLIT_INTERVAL = "MailSplitInterval";
        public const string KEYNAME_SND_RETRYCOUNT = "SndRetryCount";
        public const string KEYNAME_SNDMAIL_USE = "SndMailUse";
        public const string KEYNAME_SND_INTERVAL = "SndInterval";
        public const string KEYNAME_RCVMAIL_USE = "RcvMailUse";
        public const string KEYNAME_MAILANS_TYPE = "MailAnsType";
        public const string KEYNAME_MAILANS1_ADR = "MailAns1Adr";
        public const string KEYNAME_MAILANS1_ACCOUNT = "MailAns1Account";
        public const string KEYNAME_MAILANS1_PASSWORD = "MailAns1Password";
        public const string KEYNAME_MAILANS2_ADR = "MailAns2Adr";
        public const string KEYNAME_MAILANS2_ACCOUNT = "MailAns2Account";
        public const string KEYNAME_MAILANS2_PASSWORD = "MailAns2Password";
        public const string KEYNAME_MAILANS3_ADR = "MailAns3Adr";
        public const string KEYNAME_MAILANS3_ACCOUNT = "MailAns3Account";
        public const string KEYNAME_MAILANS3_PASSWORD = "MailAns3Password";
        public const string KEYNAME_MAILANS4_ADR = "MailAns4Adr";
        public const string KEYNAME_MAILANS4_ACCOUNT = "MailAns4Account";
        public const string KEYNAME_MAILANS4_PASSWORD = "MailAns4Password";
        public const string KEYNAME_RCV_INTERVAL = "RcvInterval";
        public const string KEYNAME_RCV_LISTENTIME = "RcvListenTime";

        /// <summary>
        /// Read under SECTION_REMOCON by READ_LIST_SETTING_REMOTE: the use flag, the bell count and
        /// the ten numbered IDs, 12 entries.
        /// </summary>
        public const string KEYNAME_REMOCON_USE = "RemoconUse";
        public const string KEYNAME_REMOCON_BELLCOUNT = "RemoconBellCount";
        public const string KEYNAME_REMOCON_ID1 = "RemoconId1";
        public const string KEYNAME_REMOCON_ID2 = "RemoconId2";
        public const string KEYNAME_REMOCON_ID3 = "RemoconId3";
        public const string KEYNAME_REMOCON_ID4 = "RemoconId4";
        public const string KEYNAME_REMOCON_ID5 = "RemoconId5";
        public const string KEYNAME_REMOCON_ID6 = "RemoconId6";
        public const string KEYNAME_REMOCON_ID7 = "RemoconId7";
        public const string KEYNAME_REMOCON_ID8 = "RemoconId8";
        public const string KEYNAME_REMOCON_ID9 = "RemoconId9";
        public const string KEYNAME_REMOCON_ID10 = "RemoconId10";

        /// <summary>
        /// Read under SECTION_NTP as the first three entries of READ_LIST_SETTING_SHARE. That list
        /// mixes the Ntp and Share sections, which works because each request item carries its own
        /// section.
        /// </summary>
        public const string KEYNAME_NTP_USE = "Ntpuse";
        public const string KEYNAME_NTP_IPADDRESS = "Ntpipadr";
        public const string KEYNAME_NTP_TIME = "Ntptime";

        public const string KEYNAME_STARTUP_SCREEN = "StartupScreen";
        public const string KEYNAME_NOTICE_SET = "NoticeSet";

        public const string KEYNAME_OSB_LAYOUT_SET = "OsbLayoutSet";

        #region USER1,USER2
        /// <summary>
        /// Under SECTION_SECURITY these five plus the three below make the first eight entries of
        /// READ_LIST_SETTING_SEQURITY.
        /// </summary>
        public const string KEYNAME_PASSWORD_USE = "PasswordUse";
        public const string KEYNAME_PASSWORD = "Password";
        public const string KEYNAME_PASSWORD_CHECK = "PasswordCheck";
        public const string KEYNAME_START_TIME = "StartTime";
        public const string KEYNAME_END_TIME = "EndTime";
        // SECURITY のみ
        public const string KEYNAME_LOGOFF_TIME = "LogoffTime";
        public const string KEYNAME_PASSWORD_LIMIT = "PasswordLimit";
        public const string KEYNAME_PASSWORD_PERIOD = "PasswordPeriod";
        // USERN のみ
        public const string KEYNAME_USER1_USE = "Use";
        /// <summary>
        /// The KEYNAME_USER1_* strings equal KEYNAME_PASSWORD, KEYNAME_PASSWORD_CHECK and the other
        /// plain keys string for string. Security, User1 and User2 rows therefore share KeyName
        /// values and are told apart only by Section.
        /// </summary>
        public const string KEYNAME_USER1_PASSWORD = "Password";
        public const string KEYNAME_USER1_PASSWORD_CHECK = "PasswordCheck";
        public const string KEYNAME_USER1_START_TIME = "StartTime";
        public const string KEYNAME_USER1_END_TIME = "EndTime";
        public const string KEYNAME_USER1_AUTH1 = "Auth1";
        public const string KEYNAME_USER1_AUTH2 = "Auth2";
        public const string KEYNAME_USER1_AUTH3 = "Auth3";
        public const string KEYNAME_USER1_AUTH4 = "Auth4";
        public const string KEYNAME_USER1_AUTH5 = "Auth5";
        public const string KEYNAME_USER1_AUTH6 = "Auth6";
        public const string KEYNAME_USER1_AUTH7 = "Auth7";
        public const string KEYNAME_USER1_AUTH8 = "Auth8";
        public const string KEYNAME_USER1_AUTH9 = "Auth9";
        public const string KEYNAME_USER1_AUTH10 = "Auth10";
        public const string KEYNAME_USER1_AUTH11 = "Auth11";
        public const string KEYNAME_USER1_AUTH12 = "Auth12";
        public const string KEYNAME_USER1_AUTH13 = "Auth13";
        public const string KEYNAME_USER1_AUTH14 = "Auth14";
        public const string KEYNAME_USER1_AUTH15 = "Auth15";
        // USER2のみ
        public const string KEYNAME_USER2_USE = "Use";
        public const string KEYNAME_USER2_PASSWORD = "Password";
        public const string KEYNAME_USER2_PASSWORD_CHECK = "PasswordCheck";
        public const string KEYNAME_USER2_START_TIME = "StartTime";
        public const string KEYNAME_USER2_END_TIME = "EndTime";
        public const string KEYNAME_USER2_AUTH1 = "Auth1";
        public const string KEYNAME_USER2_AUTH2 = "Auth2";
        public const string KEYNAME_USER2_AUTH3 = "Auth3";
        public const string KEYNAME_USER2_AUTH4 = "Auth4";
        public const string KEYNAME_USER2_AUTH5 = "Auth5";
        public const string KEYNAME_USER2_AUTH6 = "Auth6";
        public const string KEYNAME_USER2_AUTH7 = "Auth7";
        public const string KEYNAME_USER2_AUTH8 = "Auth8";
        public const string KEYNAME_USER2_AUTH9 = "Auth9";
        public const string KEYNAME_USER2_AUTH10 = "Auth10";
        public const string KEYNAME_USER2_AUTH11 = "Auth11";
        public const string KEYNAME_USER2_AUTH12 = "Auth12";
        public const string KEYNAME_USER2_AUTH13 = "Auth13";
        public const string KEYNAME_USER2_AUTH14 = "Auth14";
        public const string KEYNAME_USER2_AUTH15 = "Auth15";
        #endregion

        //*Ver1.4
        public const string KEYNAME_IPADR = "ipadr";
        /// <summary>
        /// These lower-case keys, through KEYNAME_CALL_RESP_ST, are in none of the read lists, so
        /// their section is chosen wherever they are used.
        /// </summary>
        public const string KEYNAME_SUBNET = "subnet";
        public const string KEYNAME_GATEWAY = "gateway";
        public const string KEYNAME_PORT_900CTL = "port_900ctl";
        public const string KEYNAME_PORT_800HOST = "port_800host";
        public const string KEYNAME_PORT_800ARS = "port_800ars";
        public const string KEYNAME_PORT_800ONSEI = "port_800onsei";
        public const string KEYNAME_PORT_800KANSHI = "port_800kanshi";
        public const string KEYNAME_FSERIAL_RATE = "Fserial_rate";
        public const string KEYNAME_BPF_CENTER = "bpf_center";
        public const string KEYNAME_CPC_DET_TM = "cpc_det_tm";
        public const string KEYNAME_ON_HOOK_DET_DELAY_TM = "on_hook_det_delay_tm";
        public const string KEYNAME_PTEL_DET_DELAY_TM = "ptel_det_delay_tm";
        public const string KEYNAME_LV_TAIKI_FIXING_TM = "lv_taiki_fixing_tm";
        public const string KEYNAME_LV_REVERSE_TM = "lv_reverse_tm";
        public const string KEYNAME_BELL_ON_TM = "bell_on_tm";
        public const string KEYNAME_BELL_OFF_TM = "bell_off_tm";
        public const string KEYNAME_BELL_NONE_TM = "bell_none_tm";
        public const string KEYNAME_TRUNK_LINE_DT_OFF_DELAY = "tnkline_dt_off_delay";
        public const string KEYNAME_EXT_LINE_DT_OFF_DELAY = "extline_dt_off_delay";
        public const string KEYNAME_ON_HOOK_DET_ST = "on_hook_det_st";
        public const string KEYNAME_BUSYTONE_DET_MODE = "busytone_det_mode";
        public const string KEYNAME_SIGNAL_DET_ON_DELAY = "signal_det_on_delay";
        public const string KEYNAME_SIGNAL_DET_OFF_DELAY = "signal_det_off_delay";
        public const string KEYNAME_BUSYTONE_DET_DECISION_COUNT = "bus_det_decision_cnt";
        public const string KEYNAME_SIGNAL_DET_OGM_MONITOR = "sig_det_ogm_monitor";
        public const string KEYNAME_KYOKUSEI_JDG = "kyokusei_jdg";
        public const string KEYNAME_DIAL_ACTIVE_GUARD = "dial_active_guard";
        public const string KEYNAME_LINE_OUT_VOLUME_GAIN = "line_out_volume_gain";
        public const string KEYNAME_CALL_RESP_ST = "call_resp_st";




        #endregion

        /// <summary>
        /// The CSqLite whose Conn backs every DataContext. In own-connection mode it is null until
        /// the first call, then replaced by a new instance at the start of each read or write and
        /// closed at its end. With the second constructor it is the caller's object for the whole
        /// life of the instance.
        /// </summary>
        private CSqLite Db;

        /// <summary>
        /// Set only on failure paths and never cleared on success, so after a true return it may
        /// still hold an earlier message. Read it only after a false return.
        /// </summary>
        public string ErrorMessage { get; set; }

        //==================== 共通部 ====================
        //I/Fの設定値を読み込む時に使用する
        public readonly List<TAB_SETTING> READ_LIST_SETTING_NOTICE =
            [
                MakeSettingItem(SECTION_NOTICE, KEYNAME_IDCHECK_MSGUSE),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_IDCHECK_MSGCOUNT),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_IDCHECK_MSGPAUSETIME),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_IDTYPE_COMMON),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_IDTYPE_NUM),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_INFOMSG_COUNT),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_INFOMSG_PAUSETIME),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_RETRY_BUSY),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_RETRY_ADSENCE),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_RETRY_UNKNOWN),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_RETRY_TALKIE),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_RETRY_COUNT),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_RETRY_INTERVAL),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_MEMBERLIMIT),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_MEMBERLIMIT_UNIT),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_TIMESTAMP),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_ONETOUCH_IDCHECKMSG),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_ONETOUCH_MAILDATA),
                MakeSettingItem(SECTION_NOTICE, KEYNAME_ONETOUCH_ADDTYPE)

            ];
        //I/Fの設定値を読み込む時に使用する
        public readonly List<TAB_SETTING> READ_LIST_SETTING_ANSWER =
            [
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS_USE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS_DIGITS),
                MakeSettingItem(SECTION_SHARE, KEYNAME_REPEAT_DIAL),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS_CHECKUSE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_TIMEANS_CHECKUSE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_YES_DIAL),
                MakeSettingItem(SECTION_SHARE, KEYNAME_NO_DIAL),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ID_RETRYCOUNT),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS1_LIMIT),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS1_DIAL),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS1_ANSNAME),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS1_MESSAGE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS1_TIMEANSUSE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS1_MAILANS),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS2_LIMIT),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS2_DIAL),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS2_ANSNAME),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS2_MESSAGE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS2_TIMEANSUSE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS2_MAILANS),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS3_LIMIT),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS3_DIAL),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS3_ANSNAME),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS3_MESSAGE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS3_TIMEANSUSE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS3_MAILANS),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS4_LIMIT),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS4_DIAL),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS4_ANSNAME),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS4_MESSAGE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS4_TIMEANSUSE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_ANS4_MAILANS)
            ];
        //I/Fの設定値を読み込む時に使用する
        public readonly List<TAB_SETTING> READ_LIST_SETTING_MAIL =
            [
                MakeSettingItem(SECTION_MAIL, KEYNAME_SENDER_NAME),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAIL_ADR),
                MakeSettingItem(SECTION_MAIL, KEYNAME_RCVSERVER_KIND),
                MakeSettingItem(SECTION_MAIL, KEYNAME_RCVSERVER),
                MakeSettingItem(SECTION_MAIL, KEYNAME_RCVSERVER_PORT),
                MakeSettingItem(SECTION_MAIL, KEYNAME_RCVSERVER_SSL),
                MakeSettingItem(SECTION_MAIL, KEYNAME_RCVSERVER_ACCOUNT),
                MakeSettingItem(SECTION_MAIL, KEYNAME_RCVSERVER_PASSWORD),
                MakeSettingItem(SECTION_MAIL, KEYNAME_SNDSERVER),
                MakeSettingItem(SECTION_MAIL, KEYNAME_SNDSERVER_PORT),
                MakeSettingItem(SECTION_MAIL, KEYNAME_SNDSERVER_CRYPTO),
                MakeSettingItem(SECTION_MAIL, KEYNAME_SNDSERVER_APSAME),
                MakeSettingItem(SECTION_MAIL, KEYNAME_SNDSERVER_ACCOUNT),
                MakeSettingItem(SECTION_MAIL, KEYNAME_SNDSERVER_PASSWORD),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILSPLIT_USE),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILSPLIT_MAXCOUNT),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILSPLIT_INTERVAL),
                MakeSettingItem(SECTION_MAIL, KEYNAME_SND_RETRYCOUNT),
                MakeSettingItem(SECTION_MAIL, KEYNAME_SNDMAIL_USE),
                MakeSettingItem(SECTION_MAIL, KEYNAME_SND_INTERVAL),
                MakeSettingItem(SECTION_MAIL, KEYNAME_RCVMAIL_USE),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS_TYPE),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS1_ADR),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS1_ACCOUNT),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS1_PASSWORD),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS2_ADR),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS2_ACCOUNT),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS2_PASSWORD),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS3_ADR),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS3_ACCOUNT),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS3_PASSWORD),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS4_ADR),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS4_ACCOUNT),
                MakeSettingItem(SECTION_MAIL, KEYNAME_MAILANS4_PASSWORD),
                MakeSettingItem(SECTION_MAIL, KEYNAME_RCV_INTERVAL),
                MakeSettingItem(SECTION_MAIL, KEYNAME_RCV_LISTENTIME)
            ];
        //I/Fの設定値を読み込む時に使用する
        public readonly List<TAB_SETTING> READ_LIST_SETTING_WEB =
            [
                MakeSettingItem(SECTION_SHARE, KEYNAME_WEB_USE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_WEB_PORT),
                MakeSettingItem(SECTION_SHARE, KEYNAME_WEB_TIMEOUT)
            ];
        //I/Fの設定値を読み込む時に使用する
        public readonly List<TAB_SETTING> READ_LIST_SETTING_REMOTE =
            [
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_USE),
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_BELLCOUNT),
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_ID1),
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_ID2),
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_ID3),
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_ID4),
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_ID5),
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_ID6),
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_ID7),
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_ID8),
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_ID9),
                MakeSettingItem(SECTION_REMOCON, KEYNAME_REMOCON_ID10)
            ];
        //I/Fの設定値を読み込む時に使用する
        public readonly List<TAB_SETTING> READ_LIST_SETTING_SHARE =
            [
                MakeSettingItem(SECTION_NTP, KEYNAME_NTP_USE),
                MakeSettingItem(SECTION_NTP, KEYNAME_NTP_IPADDRESS),
                MakeSettingItem(SECTION_NTP, KEYNAME_NTP_TIME),
                MakeSettingItem(SECTION_SHARE, KEYNAME_BUZZER_SET),
                MakeSettingItem(SECTION_SHARE, KEYNAME_OSBGOT_USE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_MAIN_PASSUSE),
                MakeSettingItem(SECTION_SHARE, KEYNAME_MAIN_PASSWORD),
                MakeSettingItem(SECTION_SHARE, KEYNAME_LAN_LOGIN_PASSWORD)
            ];
        //I/Fの設定値を読み込む時に使用する
        public readonly List<TAB_SETTING> READ_LIST_SETTING_SEQURITY =
            [
                MakeSettingItem(SECTION_SECURITY, KEYNAME_PASSWORD_USE),
                MakeSettingItem(SECTION_SECURITY, KEYNAME_PASSWORD),
                MakeSettingItem(SECTION_SECURITY, KEYNAME_PASSWORD_CHECK),
                MakeSettingItem(SECTION_SECURITY, KEYNAME_START_TIME),
                MakeSettingItem(SECTION_SECURITY, KEYNAME_END_TIME),
                MakeSettingItem(SECTION_SECURITY, KEYNAME_LOGOFF_TIME),
                MakeSettingItem(SECTION_SECURITY, KEYNAME_PASSWORD_LIMIT),
                MakeSettingItem(SECTION_SECURITY, KEYNAME_PASSWORD_PERIOD),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_USE),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_PASSWORD),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_PASSWORD_CHECK),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_START_TIME),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_END_TIME),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH1),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH2),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH3),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH4),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH5),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH6),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH7),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH8),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH9),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH10),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH11),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH12),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH13),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH14),
                MakeSettingItem(SECTION_USER1, KEYNAME_USER1_AUTH15),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_USE),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_PASSWORD),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_PASSWORD_CHECK),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_START_TIME),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_END_TIME),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH1),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH2),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH3),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH4),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH5),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH6),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH7),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH8),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH9),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH10),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH11),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH12),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH13),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH14),
                MakeSettingItem(SECTION_USER2, KEYNAME_USER1_AUTH15)
            ];


        //接続利用モード(trueの場合は、取得・書き込み用にコネクションを作り、クローズする)
        private readonly bool ConnectMode = true;


        /// <summary>
        /// コンストラクタ
        /// コネクションを内部で張る
        /// </summary>
        public CDbTable_Setting()
        {
            // Own-connection mode. Each read and write creates, opens and closes its own CSqLite,
            // and WriteSystemSetting begins and commits its own transaction. Db stays null until
            // the first call.
            ConnectMode = true;
        }


        /// <summary>
        /// コンストラクタ
        /// 開いているコネクションを使用する
        /// </summary>
        public CDbTable_Setting(CSqLite Db)
        {
            // Caller-connection mode. Db must already be open. The methods use it as is: they
            // never open or close it, never begin a transaction on it, and Dispose does not
            // dispose it.
            this.Db = Db;
            ConnectMode = false;
        }

        /// <summary>
        /// ※インターフェイスからメインユニット情報()のLIST取得の場合も本処理
        /// 設定値全部を指定されたセクション名・キー名のデータを取得する
        /// LISTの場合は全体を返す
        /// </summary>
        public bool ReadSystemSetting(ref List<TAB_SETTING> tabSet, bool tempConnect = false)
        {
            // Stays true unless opening the connection fails or the lookup loop throws.
            var result = true;

            // Only in own-connection mode is a fresh CSqLite opened here, passing tempConnect
            // through. If opening fails the method returns at once, tabSet is untouched, and
            // CSqLite's own message is copied.
            if (ConnectMode == true)
            {
                Db = new CSqLite();
                if (Db.Open(tempConnect, useLinq: true) == false)
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using DataContext db = new(Db.Conn);

                //SQL文で条件式を書けない為、ループを使って抽出
                for (var i = 0; i < tabSet.Count; i++)
                {
                    // The pair is copied into locals so the query predicate captures plain string
                    // values and not an indexing into the list that is being overwritten on this
                    // same iteration.
                    var id = tabSet[i].Section;
                    var id2 = tabSet[i].KeyName;

                    // Each slot is replaced by the first stored row with exactly this Section and
                    // KeyName, or by null when none exists. Callers must null-check every element,
                    // and anything they set on the request object, such as KeyValue, is gone.
                    // Elements must be non-null on entry because their Section and KeyName are
                    // read. Example: requests [Notice/IdCheckMsgUse, Notice/RetryCount] with only
                    // the first stored give [stored row, null]. If several rows match, ToList
                    // gathers all of them and the first one returned wins.
                    tabSet[i] = db.GetTable<TAB_SETTING>().Where(x => x.Section.Equals(id) && x.KeyName.Equals(id2)).ToList().FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // The message combines CSqLite's text with the full exception text. Slots before
                // the failing one have already been replaced, and the remaining slots still hold
                // the request objects.
                ErrorMessage = Db.ErrorMessage + ex.ToString();
                result = false;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }

            // Runs after both the success path and a caught exception, so an own connection is
            // closed either way. A caller's connection stays open.
            if (ConnectMode == true)
            {
                Db.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns a new list instead of filling given slots, and the filter depends on which of
        /// section and keyName are non-empty. When srcConnect is true, the file at srcPath is
        /// opened through OpenSrc and tempConnect is ignored. In caller-connection mode,
        /// srcConnect, srcPath and tempConnect have no effect.
        /// </summary>
        public bool ReadSystemSetting(ref List<TAB_SETTING> tabSet, string section, string keyName, bool tempConnect = false, bool srcConnect = false, string srcPath = "")
        {
            var result = true;

            if (ConnectMode == true)
            {
                Db = new CSqLite();

                // Chosen before the normal Open, so srcConnect takes precedence. A failed open
                // returns false with tabSet unchanged.
                if (srcConnect)
                {
                    // ダウンロード中のバックアップファイル(一時コピー)からの情報を取得するとき
                    if (Db.OpenSrc(srcPath, true) == false)
                    {
                        ErrorMessage = Db.ErrorMessage;
                        return false;
                    }
                }
                else if (Db.Open(tempConnect, useLinq: true) == false)
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using DataContext db = new(Db.Conn);

                // Reset before any query runs, so if the query throws and is caught the caller
                // gets an empty list rather than its own input.
                tabSet = [];
                if (!string.IsNullOrEmpty(section) && !string.IsNullOrEmpty(keyName))
                {
                    // With both names given, the Section and KeyName must match exactly, so only
                    // the requested setting is returned.
                    tabSet = [.. db.GetTable<TAB_SETTING>().Where(x => x.Section.Equals(section)).Where(x => x.KeyName.Equals(keyName))];
                }
                else if (!string.IsNullOrEmpty(section) && string.IsNullOrEmpty(keyName))
                {
                    // Contains matches a substring, not the whole name. Section "Mail" returns the
                    // Mail rows and also the MailData rows, and "User" returns both User1 and
                    // User2 rows.
                    tabSet = [.. db.GetTable<TAB_SETTING>().Where(x => x.Section.Contains(section))];
                }
                else if (string.IsNullOrEmpty(section) && !string.IsNullOrEmpty(keyName))
                {
                    // Also a substring match, and across every section. "Password" returns
                    // Password and PasswordCheck from Security and both user sections, plus
                    // MainPassword, RcvServerPassword, SndServerPassword and the MailAnsNPassword
                    // keys.
                    tabSet = [.. db.GetTable<TAB_SETTING>().Where(x => x.KeyName.Contains(keyName))];
                }
                else
                {
                    // SECTION_NAME,KEY_NAME共にString.emptyの場合は全体を返す
                    tabSet = [.. db.GetTable<TAB_SETTING>()];
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is kept here, unlike the first overload, which also
                // prepends CSqLite's message and the full exception text.
                ErrorMessage = ex.Message;
                result = false;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }

            if (ConnectMode == true)
            {
                Db.Close();
            }
            return result;
        }

        /// <summary>
        /// 設定情報の登録を行う
        /// </summary>
        public bool WriteSystemSetting(List<TAB_SETTING> tabSet)
        {
            // True unless opening the connection, setting up the DataContext or transaction, or
            // the delete and insert throws.
            var result = true;

            // Always opens with temp set to false, unlike the reads, where the caller chooses. A
            // failed open returns false before any change.
            if (ConnectMode == true)
            {
                Db = new CSqLite();
                if (Db.Open(temp: false, useLinq: true) == false)
                {
                    ErrorMessage = Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                using DataContext db = new(Db.Conn);

                // A transaction is begun only on a connection this instance opened. With a
                // caller's connection, the delete and the insert below are two separate submits,
                // and whether they succeed or fail together depends on the caller's own handling
                // of that connection.
                if (ConnectMode == true)
                {
                    db.Transaction = Db.Conn.BeginTransaction();
                }

                try
                {
                    // The whole table is loaded into memory once, so the matching below costs time
                    // in proportion to the table size and not only to the number of incoming
                    // items.
                    var sl = db.GetTable<TAB_SETTING>().ToList();

                    // SectionとKeyName等で登録したい情報で上書
                    List<TAB_SETTING> duplicate = [];
                    foreach (TAB_SETTING li in tabSet)
                    {
                        // Every stored row with the same pair is queued for deletion, so several
                        // stored copies of one setting collapse into the single incoming row.
                        duplicate.AddRange(sl.Where(x => x.Section == li.Section && x.KeyName == li.KeyName).ToList());
                        // The incoming item's DefaultValue is overwritten with the stored one,
                        // which mutates the caller's object: a DefaultValue the caller set is
                        // discarded, and a pair not yet stored gets null. Example: stored
                        // Mail/SndInterval with KeyValue "30" and DefaultValue "60", incoming
                        // KeyValue "10": the stored row is deleted and a new row with KeyValue
                        // "10" and DefaultValue "60" is inserted.
                        li.DefaultValue = sl.FirstOrDefault(x => x.Section == li.Section && x.KeyName == li.KeyName)?.DefaultValue;
                    }
                    // 重複データ削除
                    if (duplicate.Count != 0)
                    {
                        // Deletes are submitted before the insert so the old rows are gone before
                        // their replacements are added. The step is skipped when no stored row
                        // matched.
                        db.GetTable<TAB_SETTING>().DeleteAllOnSubmit(duplicate);
                        db.SubmitChanges();
                    }

                    // データの挿入
                    db.GetTable<TAB_SETTING>().InsertAllOnSubmit(tabSet);
                    // Every incoming item is inserted as given, whether or not it replaced a
                    // stored row. The caller's objects themselves become the tracked entities of
                    // this DataContext.
                    db.SubmitChanges();

                    if (ConnectMode == true)
                    {
                        // Committed only after both the delete and the insert have been submitted
                        // without error.
                        db.Transaction.Commit();
                    }
                }
                catch (Exception ex)
                {
                    if (ConnectMode == true)
                    {
                        // In own-connection mode the rollback also undoes the delete, so a failed
                        // insert leaves the table's earlier rows in place. In caller mode nothing
                        // is rolled back here.
                        db.Transaction.Rollback();
                    }
                    ErrorMessage = ex.Message;
                    result = false;
                    CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner try, such as building the DataContext or
                // beginning the transaction, where there is nothing to roll back.
                ErrorMessage = ex.Message;
                result = false;
                CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
            }

            // Closes only a connection this call opened, after either outcome.
            if (ConnectMode == true)
            {
                Db.Close();
            }
            return result;
        }

        /// <summary>
        /// 設定値アイテム作成
        /// </summary>
        public static TAB_SETTING MakeSettingItem(string section, string key)
        {
            // KeyValue is left empty. These items serve as lookup requests in the read lists,
            // where only Section and KeyName are read and the whole object is then replaced.
            return MakeSettingItem(section, key, string.Empty);
        }

        /// <summary>
        /// 設定値アイテム作成
        /// </summary>
        public static TAB_SETTING MakeSettingItem(string section, string key, string value)
        {
            // DefaultValue is not set here. WriteSystemSetting overwrites it from the stored row
            // anyway.
            return new()
            {
                Section = section,
                KeyName = key,
                KeyValue = value
            };
        }

        #region IDisposable Support
        /// <summary>
        /// Makes a second Dispose call a no-op.
        /// </summary>
        private bool disposedValue; // 重複する呼び出しを検出するには

        // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
        public void Dispose()
        {
            // Releases only what this instance owns, through Dispose(true).
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Disposes Db only in own-connection mode, because a connection given to the
                    // constructor belongs to the caller. The null check covers an instance whose
                    // methods were never called, where Db was never created.
                    if (ConnectMode == true)
                    {
                        Db?.Dispose();
                    }
                    // Cleared in both modes, so after disposal the instance no longer refers to
                    // any connection. In caller mode, later calls then have no connection to use.
                    Db = null!;
                }

                // Set even when disposing is false, so the body runs at most once per instance.
                disposedValue = true;
            }
        }
        #endregion



        /// <summary>
        /// A value-type holder for the three strings Section, KeyName and KeyValue. It has no
        /// DefaultValue field, and nothing in this class converts between it and TAB_SETTING.
        /// </summary>
        public struct StSetting
        {
            public string Section;
            public string KeyName;
            public string KeyValue;
        }

    }

}
