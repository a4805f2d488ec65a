/*
 * Reads and writes Shift_JIS CSV files at the one path given to the constructor. It validates and
 * parses a person list for import, and writes the person file, notice history and a family of
 * settings reports built from database entity lists. Each public import or export returns a bool.
 * On failure it leaves a message name, sub-code, detail text and argument strings in the public
 * properties, which the caller reads to build its error text. Exports truncate the file, write a
 * header row from one of the header properties and then data rows, and call the inherited
 * DeleteDstFile when anything fails. Import checks the header first, then validates row by row and
 * stops at the first bad field; only failure paths touch the message properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.VisualBasic.FileIO;
using ARS_900PC.Base;
using AppCommon.Base;
using Common;
using Common.Base;
using Common.Database.Entities;
using Common.Logic;
using SoundApp.SoundLogic;

namespace AppCommon.Logic
{
    /// <summary>
    /// Each instance is tied to the single path passed to its constructor, so writing a different
    /// file needs a new instance. CFileBase supplies DstFilePath, DeleteDstFile and the virtual
    /// Dispose(bool) that this class overrides.
    /// </summary>
    internal sealed class CCsvLogic : CFileBase, IDisposable
    {
        /// <summary>
        /// Row holder for the notice history export. Every property is text the caller has already
        /// formatted. NoticeHistoryCsvExport writes the five properties in declaration order and
        /// does not quote them, so the values land in the file exactly as given.
        /// </summary>
        public class NoticeHistoryCsvInfo
        {
            public string NoticeNo { get; set; }

            public string StartTime { get; set; }

            public string EndTime { get; set; }

            public string NoticeType { get; set; }

            public string NoticeCount { get; set; }
        }

        /// <summary>
        /// Header row of the importable person file. The texts are literals equal to the
        /// PERSON_CSV_CLM_* constants, in the same order, and PersonCsvHeaderCheck compares against
        /// the same literals position by position. A file written by PersonCsvExport therefore
        /// passes the header check on import. Each get builds a new array, so a caller that changes
        /// the returned array cannot affect a later header.
        /// </summary>
        private string[] PersonHeader
        {
            get
            {
                return new string[12]
                {
                    "ID", "通知", "名前", "所属名", "電話番号1", "種別1", "電話番号2", "種別2", "メール1", "メール2",
                    "メモ", "パスワード"
                };
            }
        }

        /// <summary>
        /// Five column titles for the notice history file, in the order NoticeHistoryCsvExport
        /// writes the NoticeHistoryCsvInfo properties. Reordering these titles without reordering
        /// that join would put values under the wrong titles.
        /// </summary>
        private string[] NoticeHistoryHeader
        {
            get
            {
                return new string[5] {
                                        NOTICE_HISTORY_CSV_CLM_NOTICE_NUM,
                                        NOTICE_HISTORY_CSV_CLM_START_TIME,
                                        NOTICE_HISTORY_CSV_CLM_FIN_TIME,
                                        NOTICE_HISTORY_CSV_CLM_NOTICE_TYPE,
                                        NOTICE_HISTORY_CSV_CLM_NOTICE_COUNT
                                     };
            }
        }

        /// <summary>
        /// Sixteen titles for the line report. ExportCSVReportLine joins its values in exactly this
        /// order, so adding or moving a title here needs the matching value change there. The three
        /// trunk response titles come before the three extension response titles, and the values
        /// follow that order.
        /// </summary>
        private string[] CSVReportLineHeader
        {
            get
            {
                return new string[16] {
                                   LINE_CSV_REPORT_CLM_LINENUM,
                                   LINE_CSV_REPORT_CLM_USEFLAG,
                                   LINE_CSV_REPORT_CLM_LINETYPE,
                                   LINE_CSV_REPORT_CLM_DTCHECK,
                                   LINE_CSV_REPORT_CLM_CALLTIME,
                                   LINE_CSV_REPORT_CLM_LINEHOLDTIME,
                                   LINE_CSV_REPORT_CLM_TKCHECK,
                                   LINE_CSV_REPORT_CLM_DISCONNECTCHEK,
                                   LINE_CSV_REPORT_CLM_TRUNKRESPONSE,
                                   LINE_CSV_REPORT_CLM_TRUNKMFRESPONSE,
                                   LINE_CSV_REPORT_CLM_TRUNKRESPONSETIME,
                                   LINE_CSV_REPORT_CLM_EXTRESPONSE,
                                   LINE_CSV_REPORT_CLM_EXTMFRESPONSE,
                                   LINE_CSV_REPORT_CLM_EXTRESPONSETIME,
                                   LINE_CSV_REPORT_CLM_PBXUSE,
                                   LINE_CSV_REPORT_CLM_TRUNKCALLNUM
                                  };
            }
        }

        /// <summary>
        /// Eighteen titles for the single-row notice settings report. They are matched by position
        /// to the eighteen values ExportCSVReportNotice joins; the last two columns hold the
        /// converted one-touch texts.
        /// </summary>
        private string[] CSVReportNoticeHeader
        {
            get
            {
                return new string[18] {
                    NOTICE_CSV_REPORT_CLM_IDCHECK_MSGUSE,
                    NOTICE_CSV_REPORT_CLM_IDCHECK_MSGCOUNT,
                    NOTICE_CSV_REPORT_CLM_IDCHECK_MSGPAUSETIME,
                    NOTICE_CSV_REPORT_CLM_IDTYPE_COMMON,
                    NOTICE_CSV_REPORT_CLM_IDTYPE_NUM,
                    NOTICE_CSV_REPORT_CLM_INFOMSG_COUNT,
                    NOTICE_CSV_REPORT_CLM_INFOMSG_PAUSETIME,
                    NOTICE_CSV_REPORT_CLM_RETRY_BUSY,
                    NOTICE_CSV_REPORT_CLM_RETRY_ADSENCE,
                    NOTICE_CSV_REPORT_CLM_RETRY_UNKNOWN,
                    NOTICE_CSV_REPORT_CLM_RETRY_TALKIE,
                    NOTICE_CSV_REPORT_CLM_RETRY_COUNT,
                    NOTICE_CSV_REPORT_CLM_RETRY_INTERVAL,
                    NOTICE_CSV_REPORT_CLM_MEMBERLIMIT,
                    NOTICE_CSV_REPORT_CLM_TIMESTAMP,
                    NOTICE_CSV_REPORT_CLM_ONETOUCH_ADDTYPE,
                    NOTICE_CSV_REPORT_CLM_ONETOUCH_IDCHECKMSG,
                    NOTICE_CSV_REPORT_CLM_ONETOUCH_MAILDATA
                };
            }
        }

        /// <summary>
        /// Twenty-eight titles: seven general answer input and confirmation settings, then five per
        /// answer for answers 1 to 4 (limit, dial, name, time answer, mail answer), then the ID
        /// check retry count. ExportCSVReportAnswer supplies its values in the same sequence: 7 + 4
        /// × 5 + 1 = 28.
        /// </summary>
        private string[] CSVReportAnswerHeader
        {
            get
            {
                return new string[28] {
                                   ANSWER_CSV_REPORT_CLM_ANS_USE,
                                   ANSWER_CSV_REPORT_CLM_ANS_DIGITS,
                                   ANSWER_CSV_REPORT_CLM_REPEAT_DIAL,
                                   ANSWER_CSV_REPORT_CLM_ANS_CHECKUSE,
                                   ANSWER_CSV_REPORT_CLM_TIMEANS_CHECKUSE,
                                   ANSWER_CSV_REPORT_CLM_YES_DIAL,
                                   ANSWER_CSV_REPORT_CLM_NO_DIAL,
                                   ANSWER_CSV_REPORT_CLM_ANS1_LIMIT,
                                   ANSWER_CSV_REPORT_CLM_ANS1_DIAL,
                                   ANSWER_CSV_REPORT_CLM_ANS1_ANSNAME,
                                   ANSWER_CSV_REPORT_CLM_ANS1_TIMEANSUSE,
                                   ANSWER_CSV_REPORT_CLM_ANS1_MAILANS,
                                   ANSWER_CSV_REPORT_CLM_ANS2_LIMIT,
                                   ANSWER_CSV_REPORT_CLM_ANS2_DIAL,
                                   ANSWER_CSV_REPORT_CLM_ANS2_ANSNAME,
                                   ANSWER_CSV_REPORT_CLM_ANS2_TIMEANSUSE,
                                   ANSWER_CSV_REPORT_CLM_ANS2_MAILANS,
                                   ANSWER_CSV_REPORT_CLM_ANS3_LIMIT,
                                   ANSWER_CSV_REPORT_CLM_ANS3_DIAL,
                                   ANSWER_CSV_REPORT_CLM_ANS3_ANSNAME,
                                   ANSWER_CSV_REPORT_CLM_ANS3_TIMEANSUSE,
                                   ANSWER_CSV_REPORT_CLM_ANS3_MAILANS,
                                   ANSWER_CSV_REPORT_CLM_ANS4_LIMIT,
                                   ANSWER_CSV_REPORT_CLM_ANS4_DIAL,
                                   ANSWER_CSV_REPORT_CLM_ANS4_ANSNAME,
                                   ANSWER_CSV_REPORT_CLM_ANS4_TIMEANSUSE,
                                   ANSWER_CSV_REPORT_CLM_ANS4_MAILANS,
                                   ANSWER_CSV_REPORT_CLM_ID_RETRYCOUNT
                                  };
            }
        }

        /// <summary>
        /// Thirty-two titles for the single-row mail report. The password titles stay in the
        /// header, but ExportCSVReportMail writes '*' under each of them instead of a stored value.
        /// </summary>
        private string[] CSVReportMailHeader
        {
            get
            {
                return new string[32] {
                                   MAIL_CSV_REPORT_CLM_SENDER_NAME,
                                   MAIL_CSV_REPORT_CLM_MAIL_ADR,
                                   MAIL_CSV_REPORT_CLM_SNDSERVER_ACCOUNT,
                                   MAIL_CSV_REPORT_CLM_SNDSERVER_PASSWORD,
                                   MAIL_CSV_REPORT_CLM_SNDSERVER,
                                   MAIL_CSV_REPORT_CLM_SNDSERVER_PORT,
                                   MAIL_CSV_REPORT_CLM_SNDSERVER_CRYPTO,
                                   MAIL_CSV_REPORT_CLM_RCVSERVER_KIND,
                                   MAIL_CSV_REPORT_CLM_RCVSERVER,
                                   MAIL_CSV_REPORT_CLM_RCVSERVER_PORT,
                                   MAIL_CSV_REPORT_CLM_RCVSERVER_SSL,
                                   MAIL_CSV_REPORT_CLM_RCVSERVER_APSAME,
                                   MAIL_CSV_REPORT_CLM_RCVSERVER_ACCOUNT,
                                   MAIL_CSV_REPORT_CLM_RCVSERVER_PASSWORD,
                                   MAIL_CSV_REPORT_CLM_SNDMAIL_USE,
                                   MAIL_CSV_REPORT_CLM_MAILSPLIT_USE,
                                   MAIL_CSV_REPORT_CLM_MAILSPLIT_MAXCOUNT,
                                   MAIL_CSV_REPORT_CLM_MAILSPLIT_INTERVAL,
                                   MAIL_CSV_REPORT_CLM_SND_RETRYCOUNT,
                                   MAIL_CSV_REPORT_CLM_SND_INTERVAL,
                                   MAIL_CSV_REPORT_CLM_RCVMAIL_USE,
                                   MAIL_CSV_REPORT_CLM_MAILANS_TYPE,
                                   MAIL_CSV_REPORT_CLM_MAILANS1_ACCOUNT,
                                   MAIL_CSV_REPORT_CLM_MAILANS1_PASSWORD,
                                   MAIL_CSV_REPORT_CLM_MAILANS2_ACCOUNT,
                                   MAIL_CSV_REPORT_CLM_MAILANS2_PASSWORD,
                                   MAIL_CSV_REPORT_CLM_MAILANS3_ACCOUNT,
                                   MAIL_CSV_REPORT_CLM_MAILANS3_PASSWORD,
                                   MAIL_CSV_REPORT_CLM_MAILANS4_ACCOUNT,
                                   MAIL_CSV_REPORT_CLM_MAILANS4_PASSWORD,
                                   MAIL_CSV_REPORT_CLM_RCV_INTERVAL,
                                   MAIL_CSV_REPORT_CLM_RCV_LISTENTIME
                                  };
            }
        }

        /// <summary>
        /// Two titles for the web report, written above the two raw setting values.
        /// </summary>
        private string[] CSVReportWebHeader
        {
            get
            {
                return new string[2] {
                                   WEB_CSV_REPORT_CLM_USE,
                                   WEB_CSV_REPORT_CLM_TIMEOUT
                                  };
            }
        }

        /// <summary>
        /// Forty-nine titles that always start the remote report. ExportCSVReportRemote may append
        /// up to seventeen more titles after these, one for each optional setting that differs from
        /// a default TAB_REMOCON. The remote file therefore has between 49 and 66 columns,
        /// depending on the data.
        /// </summary>
        private string[] CSVReportRemoteHeader
        {
            get
            {
                return new string[49] {
                                   REMOTE_CSV_REPORT_CLM_REMOCONUSE,
                                   REMOTE_CSV_REPORT_CLM_DOAUTH,
                                   REMOTE_CSV_REPORT_CLM_REMOCONID1,
                                   REMOTE_CSV_REPORT_CLM_REMOCONNAME1,
                                   REMOTE_CSV_REPORT_CLM_REMOCONID2,
                                   REMOTE_CSV_REPORT_CLM_REMOCONNAME2,
                                   REMOTE_CSV_REPORT_CLM_REMOCONID3,
                                   REMOTE_CSV_REPORT_CLM_REMOCONNAME3,
                                   REMOTE_CSV_REPORT_CLM_REMOCONID4,
                                   REMOTE_CSV_REPORT_CLM_REMOCONNAME4,
                                   REMOTE_CSV_REPORT_CLM_REMOCONID5,
                                   REMOTE_CSV_REPORT_CLM_REMOCONNAME5,
                                   REMOTE_CSV_REPORT_CLM_REMOCONID6,
                                   REMOTE_CSV_REPORT_CLM_REMOCONNAME6,
                                   REMOTE_CSV_REPORT_CLM_REMOCONID7,
                                   REMOTE_CSV_REPORT_CLM_REMOCONNAME7,
                                   REMOTE_CSV_REPORT_CLM_REMOCONID8,
                                   REMOTE_CSV_REPORT_CLM_REMOCONNAME8,
                                   REMOTE_CSV_REPORT_CLM_REMOCONID9,
                                   REMOTE_CSV_REPORT_CLM_REMOCONNAME9,
                                   REMOTE_CSV_REPORT_CLM_REMOCONID10,
                                   REMOTE_CSV_REPORT_CLM_REMOCONNAME10,
                                   REMOTE_CSV_REPORT_CLM_AUTHCALLNUMDIGITS,
                                   REMOTE_CSV_REPORT_CLM_AUTHCALLNUM1,
                                   REMOTE_CSV_REPORT_CLM_AUTHCALLNUM2,
                                   REMOTE_CSV_REPORT_CLM_AUTHCALLNUM3,
                                   REMOTE_CSV_REPORT_CLM_AUTHCALLNUM4,
                                   REMOTE_CSV_REPORT_CLM_AUTHCALLNUM5,
                                   REMOTE_CSV_REPORT_CLM_AUTHCALLNUM6,
                                   REMOTE_CSV_REPORT_CLM_AUTHCALLNUM7,
                                   REMOTE_CSV_REPORT_CLM_AUTHCALLNUM8,
                                   REMOTE_CSV_REPORT_CLM_AUTHCALLNUM9,
                                   REMOTE_CSV_REPORT_CLM_AUTHCALLNUM10,
                                   REMOTE_CSV_REPORT_CLM_REMOCONMODE,
                                   REMOTE_CSV_REPORT_CLM_REMOCONMETHOD,
                                   REMOTE_CSV_REPORT_CLM_REMOCONSTOPMETHOD,
                                   REMOTE_CSV_REPORT_CLM_SHORTREMOCONONETOUCHNUM,
                                   REMOTE_CSV_REPORT_CLM_SHORTREMOCONGUIDANCENUM,
                                   REMOTE_CSV_REPORT_CLM_SHORTREMOCONUSESTOP,
                                   REMOTE_CSV_REPORT_CLM_LINETYPE,
                                   REMOTE_CSV_REPORT_CLM_BELLCOUNT,
                                   REMOTE_CSV_REPORT_CLM_LINEDISCONNECTALARM,
                                   REMOTE_CSV_REPORT_CLM_BELLONMS,
                                   REMOTE_CSV_REPORT_CLM_BELLOFFMS,
                                   REMOTE_CSV_REPORT_CLM_BELLNONEMS,
                                   REMOTE_CSV_REPORT_CLM_PARALLELPHONEDETECT,
                                   REMOTE_CSV_REPORT_CLM_PARALLELPHONEDETECTDELAYMS,
                                   REMOTE_CSV_REPORT_CLM_DIALACTIVEGUARDENABLE,
                                   REMOTE_CSV_REPORT_CLM_BUSYTONEJUDGECOUNT
                                  };
            }
        }

        /// <summary>
        /// Ten titles for the share report. The OSB and GOT columns are both derived from one
        /// stored setting, and the three password columns are masked.
        /// </summary>
        private string[] CSVReportShareHeader
        {
            get
            {
                return new string[10] {
                                   SHARE_CSV_REPORT_CLM_NTP_USE,
                                   SHARE_CSV_REPORT_CLM_NTP_IPADDRESS,
                                   SHARE_CSV_REPORT_CLM_NTP_TIME,
                                   SHARE_CSV_REPORT_CLM_BUZZER_SET,
                                   SHARE_CSV_REPORT_CLM_MAIN_PASSUSE,
                                   SHARE_CSV_REPORT_CLM_MAIN_PASSWORD,
                                   SHARE_CSV_REPORT_CLM_MAIN_PASSWORD_CHECK,
                                   SHARE_CSV_REPORT_CLM_OSB_USE,
                                   SHARE_CSV_REPORT_CLM_GOT_USE,
                                   SHARE_CSV_REPORT_CLM_LOGIN_PASSWORD
                             };
            }
        }

        /// <summary>
        /// Same twelve texts as PersonHeader, built from the PERSON_CSV_REPORT_CLM_* constants.
        /// ExportCSVReportPerson uses this header. In that report the flag and type columns hold
        /// converted display text rather than the raw codes of the importable file.
        /// </summary>
        private string[] CSVReportPersonHeader
        {
            get
            {
                return new string[12] {
                    PERSON_CSV_REPORT_CLM_IDNUMDISP,
                    PERSON_CSV_REPORT_CLM_NOTICESTOP,
                    PERSON_CSV_REPORT_CLM_NAME,
                    PERSON_CSV_REPORT_CLM_IDENT,
                    PERSON_CSV_REPORT_CLM_TELNUM1,
                    PERSON_CSV_REPORT_CLM_TEL1TYPE,
                    PERSON_CSV_REPORT_CLM_TELNUM2,
                    PERSON_CSV_REPORT_CLM_TEL2TYPE,
                    PERSON_CSV_REPORT_CLM_MAIL1,
                    PERSON_CSV_REPORT_CLM_MAIL2,
                    PERSON_CSV_REPORT_CLM_MEMO,
                    PERSON_CSV_REPORT_CLM_WEBPASSWORD
                };
            }
        }

        /// <summary>
        /// Six titles for the group report. The first three describe the group and are repeated on
        /// every member row that ExportCSVReportGroup writes; the last three describe the member.
        /// </summary>
        private string[] CSVReportGroupHeader
        {
            get
            {
                return new string[6] {
                                   GROUP_CSV_REPORT_CLM_GROUPNUM,
                                   GROUP_CSV_REPORT_CLM_GROUPNAME,
                                   GROUP_CSV_REPORT_CLM_COUNT,
                                   GROUP_CSV_REPORT_CLM_IDNUMDISP,
                                   GROUP_CSV_REPORT_CLM_NAME,
                                   GROUP_CSV_REPORT_CLM_IDENT
                                  };
            }
        }

        /// <summary>
        /// Five titles for the message report: channel number, type, name, recorded length and
        /// talker.
        /// </summary>
        private string[] CSVReportMessageHeader
        {
            get
            {
                return new string[5] {
                                   MESSAGE_CSV_REPORT_CLM_CHANNELNUM,
                                   MESSAGE_CSV_REPORT_CLM_CHANNELTYPE,
                                   MESSAGE_CSV_REPORT_CLM_CHANNELNAME,
                                   MESSAGE_CSV_REPORT_CLM_RECORDLENGTH,
                                   MESSAGE_CSV_REPORT_CLM_TALKERNAME
                                  };
            }
        }

        /// <summary>
        /// Five titles for the mail content report, one row per mail.
        /// </summary>
        private string[] CSVReportMailContentHeader
        {
            get
            {
                return new string[5] {
                                   MAILCONTENT_CSV_REPORT_CLM_MAILNUM,
                                   MAILCONTENT_CSV_REPORT_CLM_MAILNAME,
                                   MAILCONTENT_CSV_REPORT_CLM_SUBJECT,
                                   MAILCONTENT_CSV_REPORT_CLM_MAILCONTENT,
                                   MAILCONTENT_CSV_REPORT_CLM_NOTICETIME
                                  };
            }
        }

        /// <summary>
        /// Nine titles for the one-touch report. The first five describe the one-touch entry and
        /// repeat on each of its rows. The last four describe one linked group, so an entry with
        /// several groups spans several rows.
        /// </summary>
        private string[] CSVReportOneTouchHeader
        {
            get
            {
                return new string[9] {
                                   ONETOUCH_CSV_REPORT_CLM_ONETOUCHNUM,
                                   ONETOUCH_CSV_REPORT_CLM_ONETOUCHNAME,
                                   ONETOUCH_CSV_REPORT_CLM_PREMSGNAME,
                                   ONETOUCH_CSV_REPORT_CLM_INFOMSGNAME,
                                   ONETOUCH_CSV_REPORT_CLM_MAILNAME,
                                   ONETOUCH_CSV_REPORT_CLM_GROUCOUNT,
                                   ONETOUCH_CSV_REPORT_CLM_GROUPNUM,
                                   ONETOUCH_CSV_REPORT_CLM_GROUPNAME,
                                   ONETOUCH_CSV_REPORT_CLM_PERCOUNT
                                  };
            }
        }

        /// <summary>
        /// Failure category recorded with MsgName by SetMsgInfo. It distinguishes a missing
        /// directory (DIR_NOEXIST), another I/O error (FILE), an unexpected exception (EXCEPT), a
        /// bad header (CSV_HEADER), a bad field count (CSV_FORMAT), or NONE for field-level
        /// validation errors.
        /// </summary>
        public CMessageDlg.MsgSubCode MsgSubCode { get; private set; }

        /// <summary>
        /// Placeholder values for the message text of the last failure. Validation errors put the
        /// column title first, then row numbers and, for range errors, the bounds. For example, an
        /// over-long name on data row 4 gives { name title, "4", "30" }. The property stays null
        /// until the first failure, and SetMsgInfo replaces a null argument with an empty array.
        /// </summary>
        public string[] ArgMes { get; private set; }

        /// <summary>
        /// Path every read and write in this class uses. The constructor sets it and nothing
        /// changes it afterwards.
        /// </summary>
        private string CsvPath = string.Empty;

        /// <summary>
        /// Starts as Exception and keeps that value until SetMsgInfo runs. A later successful call
        /// does not reset it, so callers should read it only after a false return.
        /// </summary>
        public CMessageDlg.MsgName MsgName { get; private set; } = CMessageDlg.MsgName.Exception;

        /// <summary>
        /// Detail for the last failure: the offending input or duplicate value, or, for exceptions,
        /// the method name and exception message. Empty until a failure sets it.
        /// </summary>
        public string DetailMes { get; private set; } = string.Empty;


        /// <summary>
        /// Default file names for the person file, the notice history and each settings report,
        /// available to callers through these public constants.
        /// </summary>
        public const string INITIAL_CSV_FILENAME_PERSON = "person_data.csv";

        public const string INITIAL_CSV_FILENAME_NOTICE_HISTORY = "ars-900set_notice_history.csv";

        public const string INITIAL_CSV_REPORTNAME_LINE = "ars-900set_line.csv";

        public const string INITIAL_CSV_REPORTNAME_SETNOTICE = "ars-900set_notice.csv";

        public const string INITIAL_CSV_REPORTNAME_ANSWER = "ars-900set_answer.csv";

        public const string INITIAL_CSV_REPORTNAME_MAIL = "ars-900set_mail.csv";

        public const string INITIAL_CSV_REPORTNAME_WEB = "ars-900set_web.csv";

        public const string INITIAL_CSV_REPORTNAME_REMOTE = "ars-900set_remote.csv";

        public const string INITIAL_CSV_REPORTNAME_SHARE = "ars-900set_share.csv";

        public const string INITIAL_CSV_REPORTNAME_PERSON = "ars-900set_person.csv";

        public const string INITIAL_CSV_REPORTNAME_GROUP = "ars-900set_group.csv";

        public const string INITIAL_CSV_REPORTNAME_MESSAGE = "ars-900set_message.csv";

        public const string INITIAL_CSV_REPORTNAME_MAILCONTENT = "ars-900set_mailcontent.csv";

        public const string INITIAL_CSV_REPORTNAME_ONETOUCH = "ars-900set_onetouch.csv";

        /// <summary>
        /// Column titles of the importable person file. PERSON_CSV_CLM_IDNUM and
        /// PERSON_CSV_CLM_IDNUMDISP share one text because the file has a single ID column.
        /// MakePersonList derives both the numeric IdNum and the display string IdNumDisp from that
        /// column.
        /// </summary>
        public const string PERSON_CSV_CLM_IDNUM = "ID";

        public const string PERSON_CSV_CLM_IDNUMDISP = "ID";

        public const string PERSON_CSV_CLM_NOTICESTOP = "通知";

        public const string PERSON_CSV_CLM_NAME = "名前";

        public const string PERSON_CSV_CLM_IDENT = "所属名";

        public const string PERSON_CSV_CLM_TELNUM1 = "電話番号1";

        public const string PERSON_CSV_CLM_TEL1TYPE = "種別1";

        public const string PERSON_CSV_CLM_TELNUM2 = "電話番号2";

        public const string PERSON_CSV_CLM_TEL2TYPE = "種別2";

        public const string PERSON_CSV_CLM_MAIL1 = "メール1";

        public const string PERSON_CSV_CLM_MAIL2 = "メール2";

        public const string PERSON_CSV_CLM_MEMO = "メモ";

        public const string PERSON_CSV_CLM_WEBPASSWORD = "パスワード";

        /// <summary>
        /// Column count of the person file. It equals the length PersonCsvHeaderCheck requires of
        /// the header, the length MakePersonList requires of every data row, and the number of
        /// values PersonCsvExport writes per person.
        /// </summary>
        public const int PERSON_CSV_CLM_COUNT = 12;

        /// <summary>
        /// Zero-based field indexes of the person file, from the ID at 0 to the web password at 11.
        /// They match the order of PersonHeader and the literal indexes MakePersonList reads, so
        /// reordering columns means changing all three together.
        /// </summary>
        public const int PERSON_CSV_IDNUMDISP_POSITION = 0;

        public const int PERSON_CSV_NOTICESTOP_POSITION = 1;

        public const int PERSON_CSV_NAME_POSITION = 2;

        public const int PERSON_CSV_IDENT_POSITION = 3;

        public const int PERSON_CSV_TELNUM1_POSITION = 4;

        public const int PERSON_CSV_TEL1TYPE_POSITION = 5;

        public const int PERSON_CSV_TELNUM2_POSITION = 6;

        public const int PERSON_CSV_TEL2TYPE_POSITION = 7;

        public const int PERSON_CSV_MAIL1_POSITION = 8;

        public const int PERSON_CSV_MAIL2_POSITION = 9;

        public const int PERSON_CSV_MEMO_POSITION = 10;

        public const int PERSON_CSV_WEBPASSWORD_POSITION = 11;

        /// <summary>
        /// Titles of the notice history file, used in this order by NoticeHistoryHeader.
        /// </summary>
        public const string NOTICE_HISTORY_CSV_CLM_NOTICE_NUM = "通知No.";

        public const string NOTICE_HISTORY_CSV_CLM_START_TIME = "通知開始日時";

        public const string NOTICE_HISTORY_CSV_CLM_FIN_TIME = "通知終了日時";

        public const string NOTICE_HISTORY_CSV_CLM_NOTICE_TYPE = "通知種別";

        public const string NOTICE_HISTORY_CSV_CLM_NOTICE_COUNT = "通知人数";

        /// <summary>
        /// Column titles of the line report. Several carry, in full-width parentheses, a legend of
        /// the numeric codes written beneath them, because those columns are exported as raw
        /// numbers.
        /// </summary>
        public const string LINE_CSV_REPORT_CLM_LINENUM = "回線番号";

        public const string LINE_CSV_REPORT_CLM_USEFLAG = "回線使用（0：しない、1：する）";

        public const string LINE_CSV_REPORT_CLM_LINETYPE = "回線種別";

        public const string LINE_CSV_REPORT_CLM_DTCHECK = "DT確認";

        public const string LINE_CSV_REPORT_CLM_CALLTIME = "呼出時間（秒）";

        public const string LINE_CSV_REPORT_CLM_BELLCOUNT = "着信ベル回数";

        public const string LINE_CSV_REPORT_CLM_LINEHOLDTIME = "通知後回線保留時間（秒）";

        public const string LINE_CSV_REPORT_CLM_TKCHECK = "トーキ判定（0：しない、1：する）";

        public const string LINE_CSV_REPORT_CLM_DISCONNECTCHEK = "回線抜けアラーム出力（0：しない、1：する）";

        public const string LINE_CSV_REPORT_CLM_TRUNKRESPONSE = "外線：相手応答判定";

        public const string LINE_CSV_REPORT_CLM_TRUNKMFRESPONSE = "外線：プッシュ信号応答";

        public const string LINE_CSV_REPORT_CLM_TRUNKRESPONSETIME = "外線：自動音声出力時間（秒）";

        public const string LINE_CSV_REPORT_CLM_EXTRESPONSE = "内線：相手応答判定";

        public const string LINE_CSV_REPORT_CLM_EXTMFRESPONSE = "内線：プッシュ信号応答";

        public const string LINE_CSV_REPORT_CLM_EXTRESPONSETIME = "内線：自動音声出力時間（秒）";

        public const string LINE_CSV_REPORT_CLM_PBXUSE = "内線：PBX発信（0：しない、1：する）";

        public const string LINE_CSV_REPORT_CLM_TRUNKCALLNUM = "内線：外線発信番号";

        /// <summary>
        /// Titles of the notice settings report. The flag columns carry a legend of their 0/1 codes
        /// because ExportCSVReportNotice writes most values exactly as stored.
        /// </summary>
        public const string NOTICE_CSV_REPORT_CLM_IDCHECK_MSGUSE = "本人確認メッセージ：使用有無（0：OFF、1：ON）";

        public const string NOTICE_CSV_REPORT_CLM_IDCHECK_MSGCOUNT = "本人確認メッセージ：送出回数（回）";

        public const string NOTICE_CSV_REPORT_CLM_IDCHECK_MSGPAUSETIME = "本人確認メッセージ：ポーズ時間（秒）";

        public const string NOTICE_CSV_REPORT_CLM_IDTYPE_COMMON = "ID種別：使用有無（0：OFF、1：ON）";

        public const string NOTICE_CSV_REPORT_CLM_IDTYPE_NUM = "ID種別：ID番号";

        public const string NOTICE_CSV_REPORT_CLM_INFOMSG_COUNT = "情報メッセージ：送出回数（回）";

        public const string NOTICE_CSV_REPORT_CLM_INFOMSG_PAUSETIME = "情報メッセージ：ポーズ時間（秒）";

        public const string NOTICE_CSV_REPORT_CLM_RETRY_BUSY = "再通知：話中（0：しない、1：する）";

        public const string NOTICE_CSV_REPORT_CLM_RETRY_ADSENCE = "再通知：留守（0：しない、1：する）";

        public const string NOTICE_CSV_REPORT_CLM_RETRY_UNKNOWN = "再通知：不明（0：しない、1：する）";

        public const string NOTICE_CSV_REPORT_CLM_RETRY_TALKIE = "再通知：トーキ（0：しない、1：する）";

        public const string NOTICE_CSV_REPORT_CLM_RETRY_COUNT = "再通知：回数（回）";

        public const string NOTICE_CSV_REPORT_CLM_RETRY_INTERVAL = "再通知：間隔（分）";

        public const string NOTICE_CSV_REPORT_CLM_INDIVIDUAL_NOTICESTOP = "個人別通知停止";

        public const string NOTICE_CSV_REPORT_CLM_MEMBERLIMIT = "人数制限（0：しない、1：する）";

        public const string NOTICE_CSV_REPORT_CLM_TIMESTAMP = "タイムスタンプ（0：使用しない、1：使用する）";

        public const string NOTICE_CSV_REPORT_CLM_ONETOUCH_ADDTYPE = "ワンタッチ追加方式（0：追加式、1：ボタン別）";

        public const string NOTICE_CSV_REPORT_CLM_ONETOUCH_IDCHECKMSG = "ワンタッチ録音通知（ARS-900 OSB/リモコン）：本人確認メッセージ";

        public const string NOTICE_CSV_REPORT_CLM_ONETOUCH_MAILDATA = "ワンタッチ録音通知（ARS-900 OSB/リモコン）：メールデータ";

        /// <summary>
        /// Titles of the answer settings report. The first seven are general settings, and the
        /// per-answer titles repeat the same pattern with the answer number 1 to 4 as prefix.
        /// </summary>
        public const string ANSWER_CSV_REPORT_CLM_ANS_USE = "回答入力：使用有無（0：OFF、1：ON）";

        public const string ANSWER_CSV_REPORT_CLM_ANS_DIGITS = "回答入力：入力桁数（0：2桁、1：1桁）";

        public const string ANSWER_CSV_REPORT_CLM_REPEAT_DIAL = "回答入力：繰り返しダイヤル";

        public const string ANSWER_CSV_REPORT_CLM_ANS_CHECKUSE = "確認メッセージ：回答確認メッセージ（0：しない、1：する）";

        public const string ANSWER_CSV_REPORT_CLM_TIMEANS_CHECKUSE = "確認メッセージ：時刻確認メッセージ（0：しない、1：する）";

        public const string ANSWER_CSV_REPORT_CLM_YES_DIAL = "確認メッセージ：YESダイヤル";

        public const string ANSWER_CSV_REPORT_CLM_NO_DIAL = "確認メッセージ：NOダイヤル";

        public const string ANSWER_CSV_REPORT_CLM_ANS1_LIMIT = "回答1：人数制限対象（0：しない、1：する）";

        public const string ANSWER_CSV_REPORT_CLM_ANS1_DIAL = "回答1：回答ダイヤル";

        public const string ANSWER_CSV_REPORT_CLM_ANS1_ANSNAME = "回答1：回答名";

        public const string ANSWER_CSV_REPORT_CLM_ANS1_TIMEANSUSE = "回答1：時刻回答（0：しない、1：する）";

        public const string ANSWER_CSV_REPORT_CLM_ANS1_MAILANS = "回答1：メール回答";

        public const string ANSWER_CSV_REPORT_CLM_ANS2_LIMIT = "回答2：人数制限対象（0：しない、1：する）";

        public const string ANSWER_CSV_REPORT_CLM_ANS2_DIAL = "回答2:回答ダイヤル";

        public const string ANSWER_CSV_REPORT_CLM_ANS2_ANSNAME = "回答2：回答名";

        public const string ANSWER_CSV_REPORT_CLM_ANS2_MESSAGE = "回答2：メッセージ";

        public const string ANSWER_CSV_REPORT_CLM_ANS2_TIMEANSUSE = "回答2：時刻回答（0：しない、1：する）";

        public const string ANSWER_CSV_REPORT_CLM_ANS2_MAILANS = "回答2：メール回答";

        public const string ANSWER_CSV_REPORT_CLM_ANS3_LIMIT = "回答3：人数制限対象（0：しない、1：する）";

        public const string ANSWER_CSV_REPORT_CLM_ANS3_DIAL = "回答3：回答ダイヤル";

        public const string ANSWER_CSV_REPORT_CLM_ANS3_ANSNAME = "回答3：回答名";

        public const string ANSWER_CSV_REPORT_CLM_ANS3_MESSAGE = "回答3：メッセージ";

        public const string ANSWER_CSV_REPORT_CLM_ANS3_TIMEANSUSE = "回答3：時刻回答（0：しない、1：する）";

        public const string ANSWER_CSV_REPORT_CLM_ANS3_MAILANS = "回答3：メール回答";

        public const string ANSWER_CSV_REPORT_CLM_ANS4_LIMIT = "回答4：人数制限対象回（0：しない、1：する）";

        public const string ANSWER_CSV_REPORT_CLM_ANS4_DIAL = "回答4：回答ダイヤル";

        public const string ANSWER_CSV_REPORT_CLM_ANS4_ANSNAME = "回答4：回答名";

        public const string ANSWER_CSV_REPORT_CLM_ANS4_MESSAGE = "回答4：メッセージ";

        public const string ANSWER_CSV_REPORT_CLM_ANS4_TIMEANSUSE = "回答4：時刻回答（0：しない、1：する）";

        public const string ANSWER_CSV_REPORT_CLM_ANS4_MAILANS = "回答4：メール回答";

        public const string ANSWER_CSV_REPORT_CLM_ID_RETRYCOUNT = "ID確認リトライ：リトライ回数（回）";

        /// <summary>
        /// Titles of the mail report, in CSVReportMailHeader order. The parenthesised legends give
        /// the meaning of the raw codes ExportCSVReportMail writes in those columns.
        /// </summary>
        public const string MAIL_CSV_REPORT_CLM_SENDER_NAME = "メールサーバ設定：ユーザー情報：送信者名";

        public const string MAIL_CSV_REPORT_CLM_MAIL_ADR = "メールサーバ設定：ユーザー情報：メールアドレス";

        public const string MAIL_CSV_REPORT_CLM_SNDSERVER_ACCOUNT = "メールサーバ設定：ユーザー情報：メールアカウント";

        public const string MAIL_CSV_REPORT_CLM_SNDSERVER_PASSWORD = "メールサーバ設定：ユーザー情報：メールパスワード";

        public const string MAIL_CSV_REPORT_CLM_SNDSERVER = "メールサーバ設定：送信情報：サーバ";

        public const string MAIL_CSV_REPORT_CLM_SNDSERVER_PORT = "メールサーバ設定：送信情報：ポート番号";

        public const string MAIL_CSV_REPORT_CLM_SNDSERVER_CRYPTO = "メールサーバ設定：送信情報：暗号方式";

        public const string MAIL_CSV_REPORT_CLM_RCVSERVER_KIND = "メールサーバ設定：受信サーバ：アカウントの種類（0：IMAP、1：POP）";

        public const string MAIL_CSV_REPORT_CLM_RCVSERVER = "メールサーバ設定：受信サーバ：サーバ";

        public const string MAIL_CSV_REPORT_CLM_RCVSERVER_PORT = "メールサーバ設定：受信サーバ：ポート番号";

        public const string MAIL_CSV_REPORT_CLM_RCVSERVER_SSL = "メールサーバ設定：受信サーバ：このサーバでは暗号化された接続（SSL／TLS）が必要（0：OFF、1：ON）";

        public const string MAIL_CSV_REPORT_CLM_RCVSERVER_APSAME = "メールサーバ設定：送信サーバ認証設定：SMTP認証：自動認証（0：メールアカウント/メールパスワードと同じ、1：次のアカウント/パスワードを使用する）";

        public const string MAIL_CSV_REPORT_CLM_RCVSERVER_ACCOUNT = "メールサーバ設定：送信サーバ認証設定：アカウント";

        public const string MAIL_CSV_REPORT_CLM_RCVSERVER_PASSWORD = "メールサーバ設定：送信サーバ認証設定：パスワード";

        public const string MAIL_CSV_REPORT_CLM_SNDMAIL_USE = "送信設定：メール送信（0：しない、1：する）";

        public const string MAIL_CSV_REPORT_CLM_MAILSPLIT_USE = "送信設定：メール送信の分割（0：OFF、1：ON）";

        public const string MAIL_CSV_REPORT_CLM_MAILSPLIT_MAXCOUNT = "送信設定：メール送信の分割：最大送信件数（件）";

        public const string MAIL_CSV_REPORT_CLM_MAILSPLIT_INTERVAL = "送信設定：メール送信の分割：送信間隔時間（分）";

        public const string MAIL_CSV_REPORT_CLM_SND_RETRYCOUNT = "送信設定：その他：再送信回数（回）";

        public const string MAIL_CSV_REPORT_CLM_SND_INTERVAL = "送信設定：その他：最大ウェイト時間（秒）";

        public const string MAIL_CSV_REPORT_CLM_RCVMAIL_USE = "受信設定：メール受信（0：しない、1：する）";

        public const string MAIL_CSV_REPORT_CLM_MAILANS_TYPE = "受信設定：回答方式（0：返信本文入力、1：回答別アドレス）";

        public const string MAIL_CSV_REPORT_CLM_MAILANS1_ACCOUNT = "受信設定：回答1：アカウント";

        public const string MAIL_CSV_REPORT_CLM_MAILANS1_PASSWORD = "受信設定：回答1：パスワード";

        public const string MAIL_CSV_REPORT_CLM_MAILANS2_ACCOUNT = "受信設定：回答2：アカウント";

        public const string MAIL_CSV_REPORT_CLM_MAILANS2_PASSWORD = "受信設定：回答2：パスワード";

        public const string MAIL_CSV_REPORT_CLM_MAILANS3_ACCOUNT = "受信設定：回答3：アカウント";

        public const string MAIL_CSV_REPORT_CLM_MAILANS3_PASSWORD = "受信設定：回答3：パスワード";

        public const string MAIL_CSV_REPORT_CLM_MAILANS4_ACCOUNT = "受信設定：回答4：アカウント";

        public const string MAIL_CSV_REPORT_CLM_MAILANS4_PASSWORD = "受信設定：回答4：パスワード";

        public const string MAIL_CSV_REPORT_CLM_RCV_INTERVAL = "受信設定：受信間隔（秒）";

        public const string MAIL_CSV_REPORT_CLM_RCV_LISTENTIME = "受信設定：メール受信待受時間";

        /// <summary>
        /// Titles of the web report: one on/off flag and one timeout in minutes, both written raw.
        /// </summary>
        public const string WEB_CSV_REPORT_CLM_USE = "ブラウザ機能を使用する（0：OFF、1：ON）";

        public const string WEB_CSV_REPORT_CLM_TIMEOUT = "自動ログアウト（分）";

        /// <summary>
        /// Titles of the remote report. The first 49, ending with the busy tone judge count, make
        /// up the fixed CSVReportRemoteHeader.
        /// </summary>
        public const string REMOTE_CSV_REPORT_CLM_REMOCONUSE = "リモコンの使用（0：しない、1：する）";

        public const string REMOTE_CSV_REPORT_CLM_DOAUTH = "認証方式（0：認証しない、1：認証する）";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONID1 = "リモコンIDID1";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONNAME1 = "リモコンID名称1";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONID2 = "リモコンIDID2";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONNAME2 = "リモコンID名称2";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONID3 = "リモコンIDID3";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONNAME3 = "リモコンID名称3";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONID4 = "リモコンIDID4";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONNAME4 = "リモコンID名称4";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONID5 = "リモコンIDID5";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONNAME5 = "リモコンID名称5";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONID6 = "リモコンIDID6";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONNAME6 = "リモコンID名称6";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONID7 = "リモコンIDID7";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONNAME7 = "リモコンID名称7";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONID8 = "リモコンIDID8";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONNAME8 = "リモコンID名称8";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONID9 = "リモコンIDID9";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONNAME9 = "リモコンID名称9";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONID10 = "リモコンIDID10";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONNAME10 = "リモコンID名称10";

        /// <summary>
        /// Legend listing 0, 4 and 8 as the digit counts. The exported value shows the name from
        /// GetRemoconValidDigitsName followed by the raw code.
        /// </summary>
        public const string REMOTE_CSV_REPORT_CLM_AUTHCALLNUMDIGITS = "電話番号有効電話番号桁数（0：全て、4：下４桁、8：下８桁）";

        public const string REMOTE_CSV_REPORT_CLM_AUTHCALLNUM1 = "電話番号1";

        public const string REMOTE_CSV_REPORT_CLM_AUTHCALLNUM2 = "電話番号2";

        public const string REMOTE_CSV_REPORT_CLM_AUTHCALLNUM3 = "電話番号3";

        public const string REMOTE_CSV_REPORT_CLM_AUTHCALLNUM4 = "電話番号4";

        public const string REMOTE_CSV_REPORT_CLM_AUTHCALLNUM5 = "電話番号5";

        public const string REMOTE_CSV_REPORT_CLM_AUTHCALLNUM6 = "電話番号6";

        public const string REMOTE_CSV_REPORT_CLM_AUTHCALLNUM7 = "電話番号7";

        public const string REMOTE_CSV_REPORT_CLM_AUTHCALLNUM8 = "電話番号8";

        public const string REMOTE_CSV_REPORT_CLM_AUTHCALLNUM9 = "電話番号9";

        public const string REMOTE_CSV_REPORT_CLM_AUTHCALLNUM10 = "電話番号10";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONMODE = "リモコン動作種別（0：通常、1：短縮）";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONMETHOD = "共通通知方法（0：ワンタッチ通知、1：ワンタッチ録音通知、2：選択）";

        public const string REMOTE_CSV_REPORT_CLM_REMOCONSTOPMETHOD = "共通停止方法（0：通話終了後に停止、1：即時停止）";

        public const string REMOTE_CSV_REPORT_CLM_SHORTREMOCONONETOUCHNUM = "短縮ワンタッチ番号";

        public const string REMOTE_CSV_REPORT_CLM_SHORTREMOCONGUIDANCENUM = "短縮応答ガイダンス";

        public const string REMOTE_CSV_REPORT_CLM_SHORTREMOCONUSESTOP = "短縮通知停止（1：する、0：しない）";

        public const string REMOTE_CSV_REPORT_CLM_LINETYPE = "回線回線種別（0：通常回線、17(0x11)：ナンバーディスプレイ回線）";

        public const string REMOTE_CSV_REPORT_CLM_BELLCOUNT = "回線着信ベル回数（回）";

        public const string REMOTE_CSV_REPORT_CLM_LINEDISCONNECTALARM = "回線回線抜けアラーム出力（0：する、1：しない）";

        public const string REMOTE_CSV_REPORT_CLM_BELLONMS = "ベル検出ベルON時間（ms）";

        public const string REMOTE_CSV_REPORT_CLM_BELLOFFMS = "ベル検出ベルOFF時間（ms）";

        public const string REMOTE_CSV_REPORT_CLM_BELLNONEMS = "ベル検出ベル無し確定時間（秒）";

        public const string REMOTE_CSV_REPORT_CLM_PARALLELPHONEDETECT = "並列電話機検出（8(0b1000)：する、0：しない）";

        public const string REMOTE_CSV_REPORT_CLM_PARALLELPHONEDETECTDELAYMS = "並列電話機検出ディレイ（秒）";

        public const string REMOTE_CSV_REPORT_CLM_DIALACTIVEGUARDENABLE = "その他ダイヤル起動防止（1：する、0：しない）";

        public const string REMOTE_CSV_REPORT_CLM_BUSYTONEJUDGECOUNT = "話中音判定回数（回）";

        /// <summary>
        /// Titles of the optional remote columns. ExportCSVReportRemote appends the same texts as
        /// string literals rather than through these constants, so editing one of these strings
        /// does not change the exported header.
        /// </summary>
        public const string REMOTE_CSV_REPORT_CLM_OPERATIONTIMEOUTMS = "操作タイムアウト時間（ms）";

        public const string REMOTE_CSV_REPORT_CLM_DTMFINTERVALMS = "DTMF入力間隔（ms）";

        public const string REMOTE_CSV_REPORT_CLM_OPERABLECOUNT = "操作可能回数（回）";

        public const string REMOTE_CSV_REPORT_CLM_BUSYTONEDETECTMETHOD = "話中音検出方法（0：1秒周期、1：周期性）";

        public const string REMOTE_CSV_REPORT_CLM_BUSYTONEDETECTHZ = "話中音検出周波数（Hz）";

        public const string REMOTE_CSV_REPORT_CLM_ONHOOKDETECTREVERSE = "相手切断検出リバース検出（4(0b0100)：する、0：しない）";

        public const string REMOTE_CSV_REPORT_CLM_ONHOOKDETECTBUSYTONE = "相手切断検出話中音検出（1(0b0001)：する、0：しない）";

        public const string REMOTE_CSV_REPORT_CLM_ONHOOKDETECTCPC = "CPC検出CPC検出（2(0b0010)：する、0：しない）";

        public const string REMOTE_CSV_REPORT_CLM_CPCDETECTMS = "CPC検出CPC検出時間（ms）";

        public const string REMOTE_CSV_REPORT_CLM_BUSYTONEONDETECTDELAYMS = "話中音検出ONディレイ（ms）";

        public const string REMOTE_CSV_REPORT_CLM_BUSYTONEOFFDETECTDELAYMS = "話中音検出OFFディレイ（ms）";

        public const string REMOTE_CSV_REPORT_CLM_ECHOCANCELENABLE = "話中音エコーキャンセラ（1：有効、0：無効）";

        public const string REMOTE_CSV_REPORT_CLM_LINEOUTVOLUMEGAIN = "ライン送出レベル（0：標準、1：+6dB、2：+12dB）";

        public const string REMOTE_CSV_REPORT_CLM_ONHOOKDETECTDELAYMS = "終話検出ディレイ（秒）";

        public const string REMOTE_CSV_REPORT_CLM_VOLTAGELEVELFIXMS = "待機時の回線電圧確定時間（ms）";

        public const string REMOTE_CSV_REPORT_CLM_VOLTAGELEVELREFIXMS = "待機時の回線電圧覚え直し確定時間（秒）";

        public const string REMOTE_CSV_REPORT_BELLDETECTPOLARITYJUDGE = "ベル検出時の極性判定（1：する、0：しない）";

        /// <summary>
        /// Titles of the share report. The OSB and GOT titles each get a separate 0/1 column that
        /// ExportCSVReportShare splits out of one stored setting.
        /// </summary>
        public const string SHARE_CSV_REPORT_CLM_NTP_USE = "時刻修正：NTPサーバ：使用有無（0：OFF、1：ON）";

        public const string SHARE_CSV_REPORT_CLM_NTP_IPADDRESS = "時刻修正：NTPサーバ：IPアドレス";

        public const string SHARE_CSV_REPORT_CLM_NTP_TIME = "時刻修正：NTPサーバ：修正時刻（時分）";

        public const string SHARE_CSV_REPORT_CLM_BUZZER_SET = "外部ブザー（接点出力）（0：操作確認、1：通知中）";

        public const string SHARE_CSV_REPORT_CLM_MAIN_PASSUSE = "本体パスワード機能を使用する（0：OFF、1：ON）";

        public const string SHARE_CSV_REPORT_CLM_MAIN_PASSWORD = "本体パスワード機能を使用する：パスワード";

        public const string SHARE_CSV_REPORT_CLM_MAIN_PASSWORD_CHECK = "本体パスワード機能を使用する：パスワードの確認";

        public const string SHARE_CSV_REPORT_CLM_OSB_USE = "ARS-900 OSB/GOT設定：OSB（0：使用しない、1：使用する）";

        public const string SHARE_CSV_REPORT_CLM_GOT_USE = "ARS-900 OSB/GOT設定：GOT（0：使用しない、1：使用する）";

        public const string SHARE_CSV_REPORT_CLM_LOGIN_PASSWORD = "ARS-900F LAN設定：ログインパスワード";

        /// <summary>
        /// Titles of the person settings report, identical in text and order to the importable
        /// person file titles.
        /// </summary>
        public const string PERSON_CSV_REPORT_CLM_IDNUMDISP = "ID";

        public const string PERSON_CSV_REPORT_CLM_NOTICESTOP = "通知";

        public const string PERSON_CSV_REPORT_CLM_NAME = "名前";

        public const string PERSON_CSV_REPORT_CLM_IDENT = "所属名";

        public const string PERSON_CSV_REPORT_CLM_TELNUM1 = "電話番号1";

        public const string PERSON_CSV_REPORT_CLM_TEL1TYPE = "種別1";

        public const string PERSON_CSV_REPORT_CLM_TELNUM2 = "電話番号2";

        public const string PERSON_CSV_REPORT_CLM_TEL2TYPE = "種別2";

        public const string PERSON_CSV_REPORT_CLM_MAIL1 = "メール1";

        public const string PERSON_CSV_REPORT_CLM_MAIL2 = "メール2";

        public const string PERSON_CSV_REPORT_CLM_MEMO = "メモ";

        public const string PERSON_CSV_REPORT_CLM_WEBPASSWORD = "パスワード";

        /// <summary>
        /// Titles of the group report. The ID, name and affiliation titles repeat the texts used in
        /// the person file.
        /// </summary>
        public const string GROUP_CSV_REPORT_CLM_GROUPNUM = "グループ番号";

        public const string GROUP_CSV_REPORT_CLM_GROUPNAME = "グループ名";

        public const string GROUP_CSV_REPORT_CLM_COUNT = "人数";

        public const string GROUP_CSV_REPORT_CLM_IDNUMDISP = "ID";

        public const string GROUP_CSV_REPORT_CLM_NAME = "名前";

        public const string GROUP_CSV_REPORT_CLM_IDENT = "所属名";

        /// <summary>
        /// Titles of the message report.
        /// </summary>
        public const string MESSAGE_CSV_REPORT_CLM_CHANNELNUM = "ch";

        public const string MESSAGE_CSV_REPORT_CLM_CHANNELTYPE = "チャネル種別";

        public const string MESSAGE_CSV_REPORT_CLM_CHANNELNAME = "メッセージ名";

        public const string MESSAGE_CSV_REPORT_CLM_RECORDLENGTH = "時間（分秒）";

        public const string MESSAGE_CSV_REPORT_CLM_TALKERNAME = "音声合成";

        /// <summary>
        /// Titles of the mail content report.
        /// </summary>
        public const string MAILCONTENT_CSV_REPORT_CLM_MAILNUM = "メール番号";

        public const string MAILCONTENT_CSV_REPORT_CLM_MAILNAME = "メール名";

        public const string MAILCONTENT_CSV_REPORT_CLM_SUBJECT = "タイトル";

        public const string MAILCONTENT_CSV_REPORT_CLM_MAILCONTENT = "メール本文";

        public const string MAILCONTENT_CSV_REPORT_CLM_NOTICETIME = "通知時刻";

        /// <summary>
        /// Titles of the one-touch report.
        /// </summary>
        public const string ONETOUCH_CSV_REPORT_CLM_ONETOUCHNUM = "ワンタッチ番号";

        public const string ONETOUCH_CSV_REPORT_CLM_ONETOUCHNAME = "ワンタッチ名";

        public const string ONETOUCH_CSV_REPORT_CLM_PREMSGNAME = "本人確認メッセージ";

        public const string ONETOUCH_CSV_REPORT_CLM_INFOMSGNAME = "情報メッセージ";

        public const string ONETOUCH_CSV_REPORT_CLM_MAILNAME = "メール内容";

        public const string ONETOUCH_CSV_REPORT_CLM_GROUCOUNT = "グループ数";

        public const string ONETOUCH_CSV_REPORT_CLM_GROUPNUM = "グループ番号";

        public const string ONETOUCH_CSV_REPORT_CLM_GROUPNAME = "グループ名";

        public const string ONETOUCH_CSV_REPORT_CLM_PERCOUNT = "通知人数";

        /// <summary>
        /// Field separator and encoding name. The methods below pass the same values as literals:
        /// "," to string.Join and SetDelimiters, and "Shift_JIS" to Encoding.GetEncoding.
        /// </summary>
        public const string CSV_DELIMITER = ",";

        public const string CSV_ENCORDING = "Shift_JIS";

        public const int START_ROW_NUMBER = 1;

        public const int CODE_STATUS_OK = 0;

        /// <summary>
        /// Mask text for password columns. Each export writes the same '*' literal in place of
        /// every password value.
        /// </summary>
        private const string PASSWORD_MASK = "*";

        /// <summary>
        /// Shift_JIS encoding used to read and write the CSV files. The constructor sets it and
        /// Dispose clears it, so file methods need an instance that has not been disposed.
        /// </summary>
        private Encoding CsvEncoding;

        /// <summary>
        /// Guard so that the body of Dispose(bool), including the base call, runs at most once.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Shared Shift_JIS instance used only to count bytes during import validation. A string
        /// whose byte count equals its character count contains only single-byte Shift_JIS
        /// characters.
        /// </summary>
        private static readonly Encoding Enc = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// Binds the instance to fPath. CsvPath, which every read and write uses, and the inherited
        /// DstFilePath both receive the same path. The file itself is not opened or created here.
        /// </summary>
        public CCsvLogic(string fPath)
            : base(fPath)
        {
            CsvPath = fPath;
            base.DstFilePath = fPath;
            CsvEncoding = Encoding.GetEncoding("Shift_JIS");
        }

        /// <summary>
        /// Validates the header row read by GetPersonImportData: it must have exactly 12 fields,
        /// each equal to the expected title at its position. The method stops at the first mismatch
        /// and records ImportErrorFormat with CSV_HEADER. DetailMes names which check failed, and
        /// no row number is given. A null header fails the first check.
        /// </summary>
        private bool PersonCsvHeaderCheck(string[] header)
        {
            bool result = true;
            try
            {
                // Length is checked first, so the indexed comparisons that follow never read past
                // the end of the array.
                result = header != null && header.Length == 12;
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error Length");
                    return result;
                }

                result = header != null && header[0] == "ID";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error ID");
                    return result;
                }

                result = header != null && header[1] == "通知";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error 通知");
                    return result;
                }

                result = header != null && header[2] == "名前";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error 名前");
                    return result;
                }

                result = header != null && header[2] == "名前";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error 名前");
                    return result;
                }

                result = header != null && header[3] == "所属名";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error 所属名");
                    return result;
                }

                result = header != null && header[4] == "電話番号1";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error 電話番号1");
                    return result;
                }

                result = header != null && header[5] == "種別1";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error 種別1");
                    return result;
                }

                result = header != null && header[6] == "電話番号2";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error 電話番号2");
                    return result;
                }

                result = header != null && header[7] == "種別2";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error 種別2");
                    return result;
                }

                result = header != null && header[8] == "メール1";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error メール1");
                    return result;
                }

                result = header != null && header[9] == "メール2";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error メール2");
                    return result;
                }

                result = header != null && header[10] == "メモ";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error メモ");
                    return result;
                }

                result = header != null && header[11] == "パスワード";
                if (!result)
                {
                    SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_HEADER, "Header Error パスワード");
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes ImportError with the EXCEPT sub-code and a log entry. The
                // method then returns false, just as it does for a title mismatch.
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ImportError, CMessageDlg.MsgSubCode.EXCEPT, $"{MethodBase.GetCurrentMethod().Name}(): => _Reason => {ex.Message}");
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + "(): => _Reason => " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Reads every remaining record from the parser; the header has already been consumed. Each
        /// record becomes a TAB_PERSON after its fields are validated in column order. The first
        /// invalid field ends the whole import: SetMsgInfo records the error, column title and row,
        /// and false is returned. In that case importList holds only the rows accepted so far.
        /// Duplicate checks compare each row against the earlier rows already in importList, which
        /// is why a row is appended only after all its checks pass.
        /// </summary>
        private bool MakePersonList(TextFieldParser txtFldPsr, out List<TAB_PERSON> importList)
        {
            bool result = true;
            importList = new List<TAB_PERSON>();
            // Data row number for messages; the first row after the header is 1. It advances only
            // after a row is accepted, and any rejection returns at once. It therefore always
            // equals the current row's position in the data and importList.Count + 1.
            int rowNum = 1;
            try
            {
                while (!txtFldPsr.EndOfData)
                {
                    string[] fields = txtFldPsr.ReadFields();
                    // Every data row must also have exactly 12 fields. A row with a missing or
                    // extra separator is reported as CSV_FORMAT, without a row number in ArgMes.
                    result = fields != null && fields.Length == 12;
                    if (!result)
                    {
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorFormat, CMessageDlg.MsgSubCode.CSV_FORMAT, "Column Format Error");
                        return result;
                    }

                    // Line breaks are removed because a quoted CSV field may span lines, and
                    // ReadFields returns such a field with the break inside it. The same stripping
                    // is applied to every column except the memo, which keeps its breaks.
                    string idNumDispStr = fields[0]?.ToString().Replace("\r", "").Replace("\n", "");
                    if (string.IsNullOrEmpty(idNumDispStr))
                    {
                        string[] argMes = new string[2]
                        {
                            "ID",
                            $"{rowNum}"
                        };
                        // Required-value errors carry two arguments: the column title and the data
                        // row number.
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorInputValueNon, CMessageDlg.MsgSubCode.NONE, "", argMes);
                        return false;
                    }

                    int idValue = 0;
                    // Function.ToInt fills idValue and returns whether the text was accepted. A
                    // false result is reported as a half-width number error, with the raw text in
                    // DetailMes.
                    result = Function.ToInt(ref idValue, idNumDispStr, idValue);
                    if (!result)
                    {
                        string[] argMes2 = new string[2] {
                                       "ID",
                                       $"{rowNum}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorHalfWidthNum, CMessageDlg.MsgSubCode.NONE, "InputValue: " + idNumDispStr, argMes2);
                        return false;
                    }

                    int idNum = idValue;
                    int existingIndex = 0;
                    // Compares the parsed number, not the text, so two ID spellings that parse to
                    // the same integer count as duplicates. existingIndex + 1 is the earlier row's
                    // number because importList holds accepted rows in file order. For example,
                    // with IDs 5 and 7 on rows 1 and 2, ID 5 on row 3 gives arguments { "ID", "1",
                    // "3" }.
                    foreach (TAB_PERSON importItem in importList)
                    {
                        if (importItem.IdNum == idNum)
                        {
                            string[] argMes3 = new string[3]
                            {
                                "ID",
                                $"{existingIndex + 1}",
                                $"{rowNum}"
                            };
                            SetMsgInfo(CMessageDlg.MsgName.ImportErrorDup, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + idNumDispStr, argMes3);
                            return false;
                        }

                        existingIndex++;
                    }

                    // The ID text is limited to 9 characters. This runs after the duplicate check,
                    // so an over-long ID that is also a duplicate is reported as a duplicate.
                    if (idNumDispStr.Length > 9)
                    {
                        string[] argMes4 = new string[3] {
                                       "ID",
                                       $"{rowNum}",
                                       $"{9}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorStringRange, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + idNumDispStr, argMes4);
                        return false;
                    }

                    // Notice flag: required, numeric, and then limited to 0 or 1.
                    string noticeStopStr = fields[1]?.ToString().Replace("\r", "").Replace("\n", "");
                    if (string.IsNullOrEmpty(noticeStopStr))
                    {
                        string[] argMes5 = new string[2]
                        {
                            "通知",
                            $"{rowNum}"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorInputValueNon, CMessageDlg.MsgSubCode.NONE, "", argMes5);
                        return false;
                    }

                    int noticeStop = 0;
                    result = Function.ToInt(ref noticeStop, noticeStopStr, noticeStop);
                    if (!result)
                    {
                        string[] argMes6 = new string[2] {
                                       "通知",
                                       $"{rowNum}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorHalfWidthNum, CMessageDlg.MsgSubCode.NONE, "InputValue: " + noticeStopStr, argMes6);
                        return false;
                    }

                    // Only 0 and 1 pass. Range errors pass both bounds as extra arguments, so the
                    // value 2 on row 6 gives { notice title, "6", "0", "1" }.
                    result = ((noticeStop == 0 || noticeStop == 1) ? true : false);
                    if (!result)
                    {
                        string[] argMes7 = new string[4]
                        {
                            "通知",
                            $"{rowNum}",
                            "0",
                            "1"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorNumRange, CMessageDlg.MsgSubCode.NONE, "InputValue: " + noticeStopStr, argMes7);
                        return false;
                    }

                    // The name is required and limited to 30 characters; the empty check comes
                    // first, so an empty name never reaches the length check.
                    string name = fields[2]?.ToString().Replace("\r", "").Replace("\n", "");
                    if (string.IsNullOrEmpty(name))
                    {
                        string[] argMes8 = new string[2]
                        {
                            "名前",
                            $"{rowNum}"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorInputValueNon, CMessageDlg.MsgSubCode.NONE, "", argMes8);
                        return false;
                    }

                    if (name.Length > 30)
                    {
                        string[] argMes9 = new string[3] {
                                       "名前",
                                       $"{rowNum}",
                                       $"{30}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorStringRange, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + name, argMes9);
                        return false;
                    }

                    string ident = fields[3]?.ToString().Replace("\r", "").Replace("\n", "");
                    // Unlike the name, the affiliation may be empty; only the 20-character limit
                    // applies.
                    if (ident.Length > 20)
                    {
                        string[] argMes10 = new string[3] {
                                       "所属名",
                                       $"{rowNum}",
                                       $"{20}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorStringRange, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + ident, argMes10);
                        return false;
                    }

                    string telNum = fields[4]?.ToString().Replace("\r", "").Replace("\n", "");
                    // A non-empty number made only of characters matched by the
                    // LocalData.TEL_NUMBER_SIGN pattern leaves nothing after the regex removal and
                    // is rejected as an excluded number. An empty number passes here. Whether the
                    // row has any contact data is decided later, by the rule that requires phone 1
                    // or mail 1.
                    if (!string.IsNullOrEmpty(telNum) && string.IsNullOrEmpty(new Regex(LocalData.TEL_NUMBER_SIGN).Replace(telNum, string.Empty)))
                    {
                        string[] argMes11 = new string[3] {
                                       "電話番号1",
                                       telNum ?? "",
                                       $"{rowNum}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorExcludeTelNumber, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + telNum, argMes11);
                        return false;
                    }

                    // Phone numbers are limited to 20 characters, counting any separator
                    // characters.
                    if (telNum.Length > 20)
                    {
                        string[] argMes12 = new string[3] {
                                       "電話番号1",
                                       $"{rowNum}",
                                       $"{20}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorStringRange, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + telNum, argMes12);
                        return false;
                    }

                    // Every character must belong to LocalData.TelNumAllowedChars. The first
                    // character that does not fails the row with a half-width number error.
                    if (!string.IsNullOrEmpty(telNum))
                    {
                        char[] telChars = telNum.ToCharArray();
                        foreach (char telChar in telChars)
                        {
                            result = LocalData.TelNumAllowedChars.Contains(telChar);
                            if (!result)
                            {
                                string[] argMes13 = new string[2]
                                {
                                    "電話番号1",
                                    $"{rowNum}"
                                };
                                SetMsgInfo(CMessageDlg.MsgName.ImportErrorHalfWidthNum, CMessageDlg.MsgSubCode.NONE, "InputValue: " + telNum, argMes13);
                                return false;
                            }
                        }
                    }

                    // Compared with both phone columns of every earlier row, after removing '/'
                    // from both sides, so "03/1234" and "031234" count as the same number. dupRow
                    // counts from 1 and names the earlier row in the message.
                    if (!string.IsNullOrEmpty(telNum))
                    {
                        int dupRow = 1;
                        foreach (TAB_PERSON importItem2 in importList)
                        {
                            result = !(importItem2.TelNum1.Replace("/", string.Empty) == telNum.Replace("/", string.Empty)) && !(importItem2.TelNum2.Replace("/", string.Empty) == telNum.Replace("/", string.Empty));
                            if (!result)
                            {
                                string[] argMes14 = new string[3]
                                {
                                    "電話番号1",
                                    $"{dupRow}",
                                    $"{rowNum}"
                                };
                                SetMsgInfo(CMessageDlg.MsgName.ImportErrorDup, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + telNum, argMes14);
                                return false;
                            }

                            dupRow++;
                        }
                    }

                    // The type is required and must be 0 or 1 even when phone 1 is empty.
                    string tel1TypeStr = fields[5]?.ToString().Replace("\r", "").Replace("\n", "");
                    if (string.IsNullOrEmpty(tel1TypeStr))
                    {
                        string[] argMes15 = new string[2]
                        {
                            "種別1",
                            $"{rowNum}"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorInputValueNon, CMessageDlg.MsgSubCode.NONE, "", argMes15);
                        return false;
                    }

                    int tel1Type = 0;
                    result = Function.ToInt(ref tel1Type, tel1TypeStr, tel1Type);
                    if (!result)
                    {
                        string[] argMes16 = new string[2] {
                                       "種別1",
                                       $"{rowNum}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorHalfWidthNum, CMessageDlg.MsgSubCode.NONE, $"InputValue: {tel1Type}", argMes16);
                        return false;
                    }

                    // Same 0-or-1 rule and message arguments as the notice flag.
                    result = ((tel1Type == 0 || tel1Type == 1) ? true : false);
                    if (!result)
                    {
                        string[] argMes17 = new string[4]
                        {
                            "種別1",
                            $"{rowNum}",
                            "0",
                            "1"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorNumRange, CMessageDlg.MsgSubCode.NONE, $"InputValue: {tel1Type}", argMes17);
                        return false;
                    }

                    // The excluded-number list applies only when the type is 0. The sign
                    // characters are removed first, so a number written with separators is matched
                    // by its remaining characters against LocalData.EXCLUDE_TEL_NUMBER. This check
                    // needs tel1Type, so it comes after the type is parsed, unlike the other phone
                    // 1 checks.
                    if (!string.IsNullOrEmpty(telNum) && tel1Type == 0)
                    {
                        string telDigits = new Regex(LocalData.TEL_NUMBER_SIGN).Replace(telNum, string.Empty);
                        result = !LocalData.EXCLUDE_TEL_NUMBER.Contains(telDigits);
                        if (!result)
                        {
                            string[] argMes18 = new string[3] {
                                           "電話番号1",
                                           telNum ?? "",
                                           $"{rowNum}"
                                          };
                            SetMsgInfo(CMessageDlg.MsgName.ImportErrorExcludeTelNumber, CMessageDlg.MsgSubCode.NONE, "InputValue: " + telNum, argMes18);
                            return false;
                        }
                    }

                    // Phone 2 goes through the same checks as phone 1: the sign-only test, length,
                    // allowed characters and duplicates against earlier rows. Its exclusion check
                    // waits until tel2Type is parsed.
                    string telNum2 = fields[6]?.ToString().Replace("\r", "").Replace("\n", "");
                    if (!string.IsNullOrEmpty(telNum2))
                    {
                        result = !string.IsNullOrEmpty(new Regex(LocalData.TEL_NUMBER_SIGN).Replace(telNum2, string.Empty));
                        if (!result)
                        {
                            string[] argMes19 = new string[3] {
                                           "電話番号2",
                                           telNum2 ?? "",
                                           $"{rowNum}"
                                          };
                            SetMsgInfo(CMessageDlg.MsgName.ImportErrorExcludeTelNumber, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + telNum2, argMes19);
                            return false;
                        }
                    }

                    if (telNum2.Length > 20)
                    {
                        string[] argMes20 = new string[3] {
                                       "電話番号2",
                                       $"{rowNum}",
                                       $"{20}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorStringRange, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + telNum2, argMes20);
                        return false;
                    }

                    if (!string.IsNullOrEmpty(telNum2))
                    {
                        char[] telChars2 = telNum2.ToCharArray();
                        foreach (char telChar2 in telChars2)
                        {
                            result = LocalData.TelNumAllowedChars.Contains(telChar2);
                            if (!result)
                            {
                                string[] argMes21 = new string[2]
                                {
                                    "電話番号2",
                                    $"{rowNum}"
                                };
                                SetMsgInfo(CMessageDlg.MsgName.ImportErrorHalfWidthNum, CMessageDlg.MsgSubCode.NONE, "InputValue: " + telNum2, argMes21);
                                return false;
                            }
                        }
                    }

                    // Same '/'-insensitive comparison against both phone columns of earlier rows,
                    // with dupRow2 naming the earlier row.
                    if (!string.IsNullOrEmpty(telNum2))
                    {
                        int dupRow2 = 1;
                        foreach (TAB_PERSON importItem3 in importList)
                        {
                            result = !(importItem3.TelNum1.Replace("/", string.Empty) == telNum2.Replace("/", string.Empty)) && !(importItem3.TelNum2.Replace("/", string.Empty) == telNum2.Replace("/", string.Empty));
                            if (!result)
                            {
                                string[] argMes22 = new string[3]
                                {
                                    "電話番号2",
                                    $"{dupRow2}",
                                    $"{rowNum}"
                                };
                                SetMsgInfo(CMessageDlg.MsgName.ImportErrorDup, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + telNum2, argMes22);
                                return false;
                            }

                            dupRow2++;
                        }
                    }

                    // Within one row the two numbers must differ, again ignoring '/'. The loops
                    // above only compare against earlier rows because the current row is not yet
                    // in importList.
                    if (!string.IsNullOrEmpty(telNum) && !string.IsNullOrEmpty(telNum2))
                    {
                        result = !(telNum.Replace("/", string.Empty) == telNum2.Replace("/", string.Empty));
                        if (!result)
                        {
                            string[] argMes23 = new string[1] { $"{rowNum}" };
                            SetMsgInfo(CMessageDlg.MsgName.ImportErrorTelNumDuplicate, CMessageDlg.MsgSubCode.NONE, "InputValue: " + telNum + ", " + telNum2, argMes23);
                            return false;
                        }
                    }

                    // Phone 2 without phone 1 is rejected as a priority error; the first column
                    // has to be filled before the second.
                    if (string.IsNullOrEmpty(telNum) && !string.IsNullOrEmpty(telNum2))
                    {
                        string[] argMes24 = new string[2]
                        {
                            "電話番号1",
                            $"{rowNum}"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportPriorityError, CMessageDlg.MsgSubCode.NONE, "InputValue: " + telNum + ", " + telNum2, argMes24);
                        return false;
                    }

                    // Type 2 is required and must be 0 or 1 even when phone 2 is empty.
                    string tel2TypeStr = fields[7]?.ToString().Replace("\r", "").Replace("\n", "");
                    if (string.IsNullOrEmpty(tel2TypeStr))
                    {
                        string[] argMes25 = new string[2]
                        {
                            "種別2",
                            $"{rowNum}"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorInputValueNon, CMessageDlg.MsgSubCode.NONE, "", argMes25);
                        return false;
                    }

                    int tel2Type = 0;
                    result = Function.ToInt(ref tel2Type, tel2TypeStr, tel2Type);
                    if (!result)
                    {
                        string[] argMes26 = new string[2] {
                                       "種別2",
                                       $"{rowNum}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorHalfWidthNum, CMessageDlg.MsgSubCode.NONE, $"InputValue: {tel2Type}", argMes26);
                        return false;
                    }

                    result = ((tel2Type == 0 || tel2Type == 1) ? true : false);
                    if (!result)
                    {
                        string[] argMes27 = new string[4]
                        {
                            "種別2",
                            $"{rowNum}",
                            "0",
                            "1"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorNumRange, CMessageDlg.MsgSubCode.NONE, $"InputValue: {tel2Type}", argMes27);
                        return false;
                    }

                    // Exclusion check for phone 2, applied only when its type is 0, exactly as for
                    // phone 1.
                    if (!string.IsNullOrEmpty(telNum2) && tel2Type == 0)
                    {
                        string telDigits2 = new Regex(LocalData.TEL_NUMBER_SIGN).Replace(telNum2, string.Empty);
                        result = !LocalData.EXCLUDE_TEL_NUMBER.Contains(telDigits2);
                        if (!result)
                        {
                            string[] argMes28 = new string[3] {
                                           "電話番号2",
                                           telNum2 ?? "",
                                           $"{rowNum}"
                                          };
                            SetMsgInfo(CMessageDlg.MsgName.ImportErrorExcludeTelNumber, CMessageDlg.MsgSubCode.NONE, "InputValue: " + telNum2, argMes28);
                            return false;
                        }
                    }

                    // Mail 1 may be empty and is limited to 128 characters.
                    string mail = fields[8]?.ToString().Replace("\r", "").Replace("\n", "");
                    if (mail.Length > 128)
                    {
                        string[] argMes29 = new string[3] {
                                       "メール1",
                                       $"{rowNum}",
                                       $"{128}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorStringRange, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + mail, argMes29);
                        return false;
                    }

                    int byteCount = Enc.GetByteCount(mail);
                    result = mail.Length == byteCount;
                    if (!result)
                    {
                        string[] argMes30 = new string[2]
                        {
                            "メール1",
                            $"{rowNum}"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorHalfWidthStrNum, CMessageDlg.MsgSubCode.NONE, "InputValue: " + mail, argMes30);
                        return false;
                    }

                    // Exact, case-sensitive comparison with both mail columns of every earlier
                    // row; an empty address skips the loop.
                    if (!string.IsNullOrEmpty(mail))
                    {
                        int dupRow3 = 1;
                        foreach (TAB_PERSON importItem4 in importList)
                        {
                            result = !(importItem4.Mail1 == mail) && !(importItem4.Mail2 == mail);
                            if (!result)
                            {
                                string[] argMes31 = new string[3]
                                {
                                    "メール1",
                                    $"{dupRow3}",
                                    $"{rowNum}"
                                };
                                SetMsgInfo(CMessageDlg.MsgName.ImportErrorDup, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + mail, argMes31);
                                return false;
                            }

                            dupRow3++;
                        }
                    }

                    // Mail 2 gets the same length, single-byte and duplicate checks as mail 1.
                    string mail2 = fields[9]?.ToString().Replace("\r", "").Replace("\n", "");
                    if (mail2.Length > 128)
                    {
                        string[] argMes32 = new string[3] {
                                       "メール2",
                                       $"{rowNum}",
                                       $"{128}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorStringRange, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + mail2, argMes32);
                        return false;
                    }

                    int byteCount2 = Enc.GetByteCount(mail2);
                    result = mail2.Length == byteCount2;
                    if (!result)
                    {
                        string[] argMes33 = new string[2]
                        {
                            "メール2",
                            $"{rowNum}"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorHalfWidthStrNum, CMessageDlg.MsgSubCode.NONE, "InputValue: " + mail2, argMes33);
                        return false;
                    }

                    if (!string.IsNullOrEmpty(mail2))
                    {
                        int dupRow4 = 1;
                        foreach (TAB_PERSON importItem5 in importList)
                        {
                            result = !(importItem5.Mail1 == mail2) && !(importItem5.Mail2 == mail2);
                            if (!result)
                            {
                                string[] argMes34 = new string[3]
                                {
                                    "メール2",
                                    $"{dupRow4}",
                                    $"{rowNum}"
                                };
                                SetMsgInfo(CMessageDlg.MsgName.ImportErrorDup, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + mail2, argMes34);
                                return false;
                            }

                            dupRow4++;
                        }
                    }

                    // Within the row the two addresses must differ, compared exactly.
                    if (!string.IsNullOrEmpty(mail) && !string.IsNullOrEmpty(mail2) && mail == mail2)
                    {
                        string[] argMes35 = new string[1] { $"{rowNum}" };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorMailAddressDuplicate, CMessageDlg.MsgSubCode.NONE, "InputValue: " + mail + ", " + mail2, argMes35);
                        return false;
                    }

                    // Mail 2 without mail 1 is a priority error, mirroring the phone rule.
                    if (string.IsNullOrEmpty(mail) && !string.IsNullOrEmpty(mail2))
                    {
                        string[] argMes36 = new string[2]
                        {
                            "メール1",
                            $"{rowNum}"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportPriorityError, CMessageDlg.MsgSubCode.NONE, "InputValue: " + mail + ", " + mail2, argMes36);
                        return false;
                    }

                    // Each person needs at least phone 1 or mail 1. Because the priority checks
                    // have already rejected rows with only second columns, a row failing here has
                    // no contact data at all.
                    if (string.IsNullOrEmpty(telNum) && string.IsNullOrEmpty(mail))
                    {
                        string[] argMes37 = new string[2]
                        {
                            "電話番号1、メール1",
                            $"{rowNum}"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorInputValueNon, CMessageDlg.MsgSubCode.NONE, "InputValue: " + telNum + "、" + mail, argMes37);
                        return false;
                    }

                    // The memo keeps its line breaks and is limited to 256 characters, counting
                    // those breaks.
                    string memo = fields[10]?.ToString();
                    if (memo.Length > 256)
                    {
                        string[] argMes38 = new string[3] {
                                       "メモ",
                                       $"{rowNum}",
                                       $"{256}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorStringRange, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + memo, argMes38);
                        return false;
                    }

                    // The web password may be empty and is limited to 20 characters.
                    string webPassword = fields[11]?.ToString().Replace("\r", "").Replace("\n", "");
                    result = webPassword.Length <= 20;
                    if (!result)
                    {
                        string[] argMes39 = new string[3] {
                                       "パスワード",
                                       $"{rowNum}",
                                       $"{20}"
                                      };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorStringRange, CMessageDlg.MsgSubCode.NONE, "TargetValue: " + webPassword, argMes39);
                        return false;
                    }

                    // The same single-byte rule as the mail columns, using the shared Shift_JIS
                    // instance.
                    int byteCount3 = Enc.GetByteCount(webPassword);
                    result = webPassword.Length == byteCount3;
                    if (!result)
                    {
                        string[] argMes40 = new string[2]
                        {
                            "パスワード",
                            $"{rowNum}"
                        };
                        SetMsgInfo(CMessageDlg.MsgName.ImportErrorHalfWidthStrNum, CMessageDlg.MsgSubCode.NONE, "InputValue: " + webPassword, argMes40);
                        return false;
                    }

                    // All checks have passed: the row is appended, which makes it visible to the
                    // duplicate checks of later rows, and rowNum advances.
                    importList.Add(new TAB_PERSON
                    {
                        IdNum = idNum,
                        IdNumDisp = idNumDispStr,
                        NoticeStop = noticeStop,
                        Name = name,
                        Ident = ident,
                        TelNum1 = telNum,
                        Tel1Type = tel1Type,
                        TelNum2 = telNum2,
                        Tel2Type = tel2Type,
                        Mail1 = mail,
                        Mail2 = mail2,
                        Memo = memo,
                        WebPassword = webPassword
                    });
                    rowNum++;
                }
            }
            catch (Exception ex)
            {
                // Unexpected exceptions, such as the MalformedLineException that ReadFields raises
                // for a line it cannot parse, become ImportError with EXCEPT and are logged.
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ImportError, CMessageDlg.MsgSubCode.EXCEPT, $"{MethodBase.GetCurrentMethod().Name}(): => _Reason => {ex.Message}");
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + "(): => _Reason => " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Single place that records a failure for the caller. It sets all four properties
        /// together, so they always describe the same failure. detailMes defaults to empty and
        /// argMes to an empty array.
        /// </summary>
        private void SetMsgInfo(CMessageDlg.MsgName msgName, CMessageDlg.MsgSubCode msgSubCode, string detailMes = "", string[] argMes = null)
        {
            MsgName = msgName;
            MsgSubCode = msgSubCode;
            DetailMes = detailMes;
            ArgMes = argMes ?? new string[0];
        }

        /// <summary>
        /// Encloses text in double quotes and doubles any embedded quote, the CSV escaping that
        /// TextFieldParser reverses on import: a"b becomes "a""b". Commas inside a wrapped value
        /// then stay in one field. A null argument throws NullReferenceException, which the calling
        /// export's general catch turns into an EXCEPT failure.
        /// </summary>
        private string WrapQuot(string txt)
        {
            return "\"" + txt.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Writes the importable person file: PersonHeader, then one row per person in list order.
        /// Text columns are quoted. The notice flag, phone numbers and phone types are written
        /// unquoted, as stored. The password column is written as the mask '*' instead of the
        /// stored value.
        /// </summary>
        public bool PersonCsvExport(List<TAB_PERSON> exportList)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                // The writer opens with append set to false, so an existing file is replaced. The
                // using declaration disposes it when the try block ends, before any catch or
                // finally runs.
                streamWriter.WriteLine(string.Join(",", PersonHeader));
                foreach (TAB_PERSON export in exportList)
                {
                    // Memo line breaks become spaces so each person stays on one physical line.
                    // \r\n is replaced first so that it yields one space, not two: "a\r\nb" gives
                    // "a b".
                    streamWriter.WriteLine(string.Join(",", new object[12]
                    {
                        WrapQuot(export.IdNumDisp) ,
                        export.NoticeStop,
                        WrapQuot(export.Name),
                        WrapQuot(export.Ident),
                        export.TelNum1,
                        export.Tel1Type,
                        export.TelNum2,
                        export.Tel2Type,
                        WrapQuot(export.Mail1),
                        WrapQuot(export.Mail2),
                        WrapQuot(export.Memo.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ")),
                        WrapQuot("*")
                    }));
                }

                // result becomes true only after every row has been written. A failure partway
                // leaves it false for the finally block.
                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                // DirectoryNotFoundException derives from IOException, so it must be caught first
                // to get the DIR_NOEXIST code rather than FILE.
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportError, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportError, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportError, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                // Any failure, including one after rows were already written, hands over to the
                // inherited DeleteDstFile. By then the writer has been disposed, so the file is
                // closed.
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Writes the notice history file: the five-title header, then each entry's five strings
        /// joined as given, without WrapQuot. Error codes and cleanup follow PersonCsvExport.
        /// </summary>
        public bool NoticeHistoryCsvExport(List<NoticeHistoryCsvInfo> exportList)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", NoticeHistoryHeader));
                foreach (NoticeHistoryCsvInfo export in exportList)
                {
                    streamWriter.WriteLine(string.Join(",", export.NoticeNo, export.StartTime, export.EndTime, export.NoticeType, export.NoticeCount));
                }

                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportError, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportError, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportError, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Entry point for person import. It opens the file with TextFieldParser in delimited mode
        /// with a comma separator, reads and validates the header, then passes the same parser, now
        /// on the first data row, to MakePersonList. On false, importList is either empty (open or
        /// header failure) or holds the rows accepted before the first error. Callers must check
        /// the return value before using the list.
        /// </summary>
        public bool GetPersonImportData(out List<TAB_PERSON> importList)
        {
            bool result = true;
            importList = new List<TAB_PERSON>();
            try
            {
                using TextFieldParser textFieldParser = new TextFieldParser(CsvPath, CsvEncoding);
                textFieldParser.TextFieldType = FieldType.Delimited;
                textFieldParser.SetDelimiters(",");
                // Reading the header consumes the first record. It must happen before
                // MakePersonList so that the data loop starts after the header.
                string[] header = textFieldParser.ReadFields();
                result = PersonCsvHeaderCheck(header);
                if (!result)
                {
                    return result;
                }

                result = MakePersonList(textFieldParser, out importList);
                if (!result)
                {
                    return result;
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                // Import failures are reported as ImportError, while the person and history
                // exports use ExportError and the settings reports use ExportSettingValues, each
                // with the same sub-codes.
                SetMsgInfo(CMessageDlg.MsgName.ImportError, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + "()): _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ImportError, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + "()): _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ImportError, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }

            return result;
        }

        /// <summary>
        /// Writes one row per TAB_LINE in list order. Coded columns are converted to display names
        /// by ProgramBase helpers, with the raw code appended in full-width parentheses, and are
        /// quoted. For example, a line type named X with code 2 becomes X（2）. The line type name is
        /// looked up from UseFlag and LineType together. The other numeric columns are written raw.
        /// </summary>
        public bool ExportCSVReportLine(List<TAB_LINE> exportList)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", CSVReportLineHeader));
                foreach (TAB_LINE export in exportList)
                {
                    string lineTypeName = ProgramBase.GetLineTypeName(export.UseFlag, export.LineType);
                    lineTypeName = $"{lineTypeName}（{export.LineType}）";
                    string checkDialToneName = ProgramBase.GetCheckDialToneName(export.DtCheck);
                    checkDialToneName = $"{checkDialToneName}（{export.DtCheck}）";
                    string opponentResponseName = ProgramBase.GetOpponentResponseName(export.ExtResponse);
                    opponentResponseName = $"{opponentResponseName}（{export.ExtResponse}）";
                    string opponentResponseName2 = ProgramBase.GetOpponentResponseName(export.TrunkResponse);
                    opponentResponseName2 = $"{opponentResponseName2}（{export.TrunkResponse}）";
                    // opponentResponseName2, from TrunkResponse, fills the trunk response column,
                    // and opponentResponseName, from ExtResponse, fills the extension response
                    // column, following the header order.
                    streamWriter.WriteLine(string.Join(",", export.LineNum, export.UseFlag, WrapQuot(lineTypeName), WrapQuot(checkDialToneName), export.CallTime, export.LineHoldTime, export.TkCheck, export.DisconnectCheck, WrapQuot(opponentResponseName2), export.TrunkMfResponse, export.TrunkResponseTime, WrapQuot(opponentResponseName), export.ExtMfResponse, export.ExtResponseTime, export.PbxUse, export.TrunkCallNum));
                }

                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                // The settings reports record ExportSettingValues as the message name, with the
                // same directory, file and exception sub-codes as the other exports.
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Builds one data row from key/value settings. Each value is the KeyValue of the first
        /// TAB_SETTING whose KeyName matches. A missing key gives null, which string.Join writes as
        /// an empty field. Only the two one-touch columns are converted and quoted.
        /// </summary>
        public bool ExportCSVReportNotice(List<TAB_SETTING> tabNotice)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", CSVReportNoticeHeader));
                string idCheckMsgUse = tabNotice.FirstOrDefault(x => x.KeyName == "IdCheckMsgUse")?.KeyValue;
                string idCheckMsgCount = tabNotice.FirstOrDefault(x => x.KeyName == "IdCheckMsgCount")?.KeyValue;
                string idCheckMsgPauseTime = tabNotice.FirstOrDefault(x => x.KeyName == "IdCheckMsgPauseTime")?.KeyValue;
                string idTypeCommon = tabNotice.FirstOrDefault(x => x.KeyName == "IdTypeCommon")?.KeyValue;
                string idTypeNum = tabNotice.FirstOrDefault(x => x.KeyName == "IdTypeNum")?.KeyValue;
                string infoMsgCount = tabNotice.FirstOrDefault(x => x.KeyName == "InfoMsgCount")?.KeyValue;
                string infoMsgPauseTime = tabNotice.FirstOrDefault(x => x.KeyName == "InfoMsgPauseTime")?.KeyValue;
                string retryBusy = tabNotice.FirstOrDefault(x => x.KeyName == "RetryBusy")?.KeyValue;
                string retryAdsence = tabNotice.FirstOrDefault(x => x.KeyName == "RetryAdsence")?.KeyValue;
                string retryUnknown = tabNotice.FirstOrDefault(x => x.KeyName == "RetryUnknown")?.KeyValue;
                string retryTk = tabNotice.FirstOrDefault(x => x.KeyName == "RetryTk")?.KeyValue;
                string retryCount = tabNotice.FirstOrDefault(x => x.KeyName == "RetryCount")?.KeyValue;
                string retryInterval = tabNotice.FirstOrDefault(x => x.KeyName == "RetryInterval")?.KeyValue;
                string memberLimit = tabNotice.FirstOrDefault(x => x.KeyName == "MemberLimit")?.KeyValue;
                string timeStamp = tabNotice.FirstOrDefault(x => x.KeyName == "TimeStamp")?.KeyValue;
                string oneTouchAddType = tabNotice.FirstOrDefault(x => x.KeyName == "OneTouchAddType")?.KeyValue;
                string oneTouchIdCheckMsg = tabNotice.FirstOrDefault(x => x.KeyName == "OneTouchIdCheckMsg")?.KeyValue;
                // The one-touch ID check message setting is parsed to a number and rendered as
                // number, name, then number again. Number 3 with name M gives " 3：M（3）"; the {n,2}
                // format right-aligns the number to width 2.
                int oneTouchIdCheckMsgNum = Function.ToInt(oneTouchIdCheckMsg);
                oneTouchIdCheckMsg = ProgramBase.GetOneTouchIdCheckMsgName(oneTouchIdCheckMsgNum);
                oneTouchIdCheckMsg = $"{oneTouchIdCheckMsgNum,2}：{oneTouchIdCheckMsg}";
                oneTouchIdCheckMsg = $"{oneTouchIdCheckMsg}（{oneTouchIdCheckMsgNum}）";
                string oneTouchMailData = tabNotice.FirstOrDefault(x => x.KeyName == "OneTouchMailData")?.KeyValue;
                // Same rendering for the one-touch mail data setting, with the name taken from
                // GetOneTouchMailDataName.
                int oneTouchMailDataNum = Function.ToInt(oneTouchMailData);
                oneTouchMailData = ProgramBase.GetOneTouchMailDataName(oneTouchMailDataNum);
                oneTouchMailData = $"{oneTouchMailDataNum,2}：{oneTouchMailData}";
                oneTouchMailData = $"{oneTouchMailData}（{oneTouchMailDataNum}）";
                streamWriter.WriteLine(string.Join(",", idCheckMsgUse, idCheckMsgCount, idCheckMsgPauseTime, idTypeCommon, idTypeNum, infoMsgCount, infoMsgPauseTime, retryBusy, retryAdsence, retryUnknown, retryTk, retryCount, retryInterval, memberLimit, timeStamp, oneTouchAddType, WrapQuot(oneTouchIdCheckMsg), WrapQuot(oneTouchMailData)));
                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Same key lookup as the notice report. Answer names and mail answers are quoted, and the
        /// other values are written raw. A missing key for a quoted column makes WrapQuot throw, so
        /// the report then fails with EXCEPT instead of writing an empty field.
        /// </summary>
        public bool ExportCSVReportAnswer(List<TAB_SETTING> tabAnswer)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", CSVReportAnswerHeader));
                string ansUse = tabAnswer.FirstOrDefault(x => x.KeyName == "AnsUse")?.KeyValue;
                string ansDigits = tabAnswer.FirstOrDefault(x => x.KeyName == "AnsDigits")?.KeyValue;
                string repeatDial = tabAnswer.FirstOrDefault(x => x.KeyName == "RepeatDial")?.KeyValue;
                string ansCheckUse = tabAnswer.FirstOrDefault(x => x.KeyName == "AnsCheckUse")?.KeyValue;
                string timeAnsCheckUse = tabAnswer.FirstOrDefault(x => x.KeyName == "TimeAnsCheckUse")?.KeyValue;
                string yesDial = tabAnswer.FirstOrDefault(x => x.KeyName == "YesDial")?.KeyValue;
                string noDial = tabAnswer.FirstOrDefault(x => x.KeyName == "NoDial")?.KeyValue;
                string ans1Limit = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans1Limit")?.KeyValue;
                string ans1Dial = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans1Dial")?.KeyValue;
                string ans1AnsName = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans1AnsName")?.KeyValue;
                string ans1TimeAnsUse = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans1TimeAnsUse")?.KeyValue;
                string ans1MailAns = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans1MailAns")?.KeyValue;
                string ans2Limit = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans2Limit")?.KeyValue;
                string ans2Dial = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans2Dial")?.KeyValue;
                string ans2AnsName = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans2AnsName")?.KeyValue;
                string ans2TimeAnsUse = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans2TimeAnsUse")?.KeyValue;
                string ans2MailAns = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans2MailAns")?.KeyValue;
                string ans3Limit = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans3Limit")?.KeyValue;
                string ans3Dial = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans3Dial")?.KeyValue;
                string ans3AnsName = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans3AnsName")?.KeyValue;
                string ans3TimeAnsUse = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans3TimeAnsUse")?.KeyValue;
                string ans3MailAns = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans3MailAns")?.KeyValue;
                string ans4Limit = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans4Limit")?.KeyValue;
                string ans4Dial = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans4Dial")?.KeyValue;
                string ans4AnsName = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans4AnsName")?.KeyValue;
                string ans4TimeAnsUse = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans4TimeAnsUse")?.KeyValue;
                string ans4MailAns = tabAnswer.FirstOrDefault(x => x.KeyName == "Ans4MailAns")?.KeyValue;
                string idRetryCount = tabAnswer.FirstOrDefault(x => x.KeyName == "IdRetryCount")?.KeyValue;
                // Values follow CSVReportAnswerHeader: seven general settings, then limit, dial,
                // name, time answer and mail answer for answers 1 to 4, then the ID retry count.
                streamWriter.WriteLine(string.Join(",", ansUse, ansDigits, repeatDial, ansCheckUse, timeAnsCheckUse, yesDial, noDial, ans1Limit, ans1Dial,
                    WrapQuot(ans1AnsName), ans1TimeAnsUse, WrapQuot(ans1MailAns), ans2Limit, ans2Dial, WrapQuot(ans2AnsName), ans2TimeAnsUse, WrapQuot(ans2MailAns),
                    ans3Limit, ans3Dial, WrapQuot(ans3AnsName), ans3TimeAnsUse, WrapQuot(ans3MailAns), ans4Limit, ans4Dial, WrapQuot(ans4AnsName),
                    ans4TimeAnsUse, WrapQuot(ans4MailAns), idRetryCount));
                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Single-row mail report. Every password column is written as '*' whatever is stored, and
        /// text columns are quoted. Values are placed by position: the
        /// MAIL_CSV_REPORT_CLM_SNDSERVER_ACCOUNT column is filled from the RcvServerAccount key,
        /// and the MAIL_CSV_REPORT_CLM_RCVSERVER_ACCOUNT column from SndServerAccount.
        /// </summary>
        public bool ExportCSVReportMail(List<TAB_SETTING> tabMail)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", CSVReportMailHeader));
                string senderName = tabMail.FirstOrDefault(x => x.KeyName == "SenderName")?.KeyValue;
                string mailAdr = tabMail.FirstOrDefault(x => x.KeyName == "MailAdr")?.KeyValue;
                string rcvServerAccount = tabMail.FirstOrDefault(x => x.KeyName == "RcvServerAccount")?.KeyValue;
                string rcvServerPassword = "*";
                string sndServer = tabMail.FirstOrDefault(x => x.KeyName == "SndServer")?.KeyValue;
                string sndServerPort = tabMail.FirstOrDefault(x => x.KeyName == "SndServerPort")?.KeyValue;
                // The encryption setting is parsed with Function.ToInt and shown only as the name
                // from GetSendServerCrypto, without the raw code.
                string sendServerCrypto = ProgramBase.GetSendServerCrypto(Function.ToInt(tabMail.FirstOrDefault(x => x.KeyName == "SndServerCrypto")?.KeyValue));
                string rcvServerKind = tabMail.FirstOrDefault(x => x.KeyName == "RcvServerKind")?.KeyValue;
                string rcvServer = tabMail.FirstOrDefault(x => x.KeyName == "RcvServer")?.KeyValue;
                string rcvServerPort = tabMail.FirstOrDefault(x => x.KeyName == "RcvServerPort")?.KeyValue;
                // The SSL flag is written as the integer Function.ToInt returns, not as the stored
                // text.
                int rcvServerSsl = Function.ToInt(tabMail.FirstOrDefault(x => x.KeyName == "RcvServerSSL")?.KeyValue);
                string sndServerApSame = tabMail.FirstOrDefault(x => x.KeyName == "SndServerAPSame")?.KeyValue;
                string sndServerAccount = tabMail.FirstOrDefault(x => x.KeyName == "SndServerAccount")?.KeyValue;
                string sndServerPassword = "*";
                string sndMailUse = tabMail.FirstOrDefault(x => x.KeyName == "SndMailUse")?.KeyValue;
                string mailSplitUse = tabMail.FirstOrDefault(x => x.KeyName == "MailSplitUse")?.KeyValue;
                string mailSplitMaxCount = tabMail.FirstOrDefault(x => x.KeyName == "MailSplitMaxCount")?.KeyValue;
                string mailSplitInterval = tabMail.FirstOrDefault(x => x.KeyName == "MailSplitInterval")?.KeyValue;
                string sndRetryCount = tabMail.FirstOrDefault(x => x.KeyName == "SndRetryCount")?.KeyValue;
                string sndInterval = tabMail.FirstOrDefault(x => x.KeyName == "SndInterval")?.KeyValue;
                string rcvMailUse = tabMail.FirstOrDefault(x => x.KeyName == "RcvMailUse")?.KeyValue;
                string mailAnsType = tabMail.FirstOrDefault(x => x.KeyName == "MailAnsType")?.KeyValue;
                string mailAns1Account = tabMail.FirstOrDefault(x => x.KeyName == "MailAns1Account")?.KeyValue;
                string mailAns1Password = "*";
                string mailAns2Account = tabMail.FirstOrDefault(x => x.KeyName == "MailAns2Account")?.KeyValue;
                string mailAns2Password = "*";
                string mailAns3Account = tabMail.FirstOrDefault(x => x.KeyName == "MailAns3Account")?.KeyValue;
                string mailAns3Password = "*";
                string mailAns4Account = tabMail.FirstOrDefault(x => x.KeyName == "MailAns4Account")?.KeyValue;
                string mailAns4Password = "*";
                string rcvInterval = tabMail.FirstOrDefault(x => x.KeyName == "RcvInterval")?.KeyValue;
                // The listen time is shown as its name with the parsed code in full-width
                // parentheses.
                int rcvListenTimeValue = Function.ToInt(tabMail.FirstOrDefault(x => x.KeyName == "RcvListenTime")?.KeyValue);
                string rcvListenTime = ProgramBase.GetRcvListenTime(rcvListenTimeValue);
                rcvListenTime = $"{rcvListenTime}（{rcvListenTimeValue}）";
                streamWriter.WriteLine(string.Join(",", WrapQuot(senderName), WrapQuot(mailAdr), WrapQuot(rcvServerAccount), WrapQuot(rcvServerPassword), WrapQuot(sndServer), sndServerPort, WrapQuot(sendServerCrypto), rcvServerKind, WrapQuot(rcvServer), rcvServerPort, rcvServerSsl,
                    sndServerApSame, WrapQuot(sndServerAccount), WrapQuot(sndServerPassword), sndMailUse, mailSplitUse, mailSplitMaxCount, mailSplitInterval, sndRetryCount, sndInterval, rcvMailUse, mailAnsType, WrapQuot(mailAns1Account), WrapQuot(mailAns1Password), WrapQuot(mailAns2Account), WrapQuot(mailAns2Password), WrapQuot(mailAns3Account), WrapQuot(mailAns3Password), WrapQuot(mailAns4Account), WrapQuot(mailAns4Password), rcvInterval, WrapQuot(rcvListenTime)));
                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Writes the two web settings raw, unquoted, under the two-title header.
        /// </summary>
        public bool ExportCSVReportWeb(List<TAB_SETTING> tabWeb)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", CSVReportWebHeader));
                string webUse = tabWeb.FirstOrDefault(x => x.KeyName == "WebUse")?.KeyValue;
                string webTimeOut = tabWeb.FirstOrDefault(x => x.KeyName == "WebTimeOut")?.KeyValue;
                streamWriter.WriteLine(string.Join(",", webUse, webTimeOut));
                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Writes the settings of the first TAB_REMOCON, or of a default-constructed one when the
        /// list is empty, and resolves names through the one-touch and message lists. Header and
        /// values are built as strings first, because optional columns are appended to both after
        /// the fixed 49, and only then written. Coded values appear as a name followed by the code
        /// in ASCII parentheses, such as Name(1), unlike the full-width parentheses of the other
        /// reports.
        /// </summary>
        public bool ExportCSVReportRemote(List<TAB_REMOCON> tabRemote, List<TAB_ONETOUCH> tabOtc, List<TAB_MESSAGE> tabMsg)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                string header = string.Join(",", CSVReportRemoteHeader);
                // The fallback object keeps the report writable without any stored remote
                // settings; its values then equal the defaults, so no optional column is added.
                TAB_REMOCON remocon = tabRemote.FirstOrDefault() ?? new TAB_REMOCON();
                string shortOneTouchName = tabOtc.FirstOrDefault(x => x.OneTouchNum == remocon.ShortRemoconOnetouchNum)?.OneTouchName;
                // A short one-touch number of 0 prints the fixed text 未使用. Any other number prints
                // the number right-aligned to width 2, then the one-touch name. When the entry is
                // missing or its name is blank, a generated name is used instead: number 5 without
                // an entry gives " 5：ワンタッチ5".
                shortOneTouchName = ((remocon.ShortRemoconOnetouchNum != 0) ? $"{remocon.ShortRemoconOnetouchNum,2}：{(string.IsNullOrWhiteSpace(shortOneTouchName) ? $"ワンタッチ{remocon.ShortRemoconOnetouchNum}" : shortOneTouchName)}" : "未使用");
                // The guidance name comes from the message whose MessageNum equals
                // ShortRemoconGuidanceNum. A channel named 停止 is shown as 未使用. When no message
                // matches, the name stays null, and WrapQuot then throws, so the export fails with
                // EXCEPT.
                string shortGuidanceName = tabMsg.FirstOrDefault(x => x.MessageNum == ((remocon.ShortRemoconGuidanceNum == 0) ? 0 : remocon.ShortRemoconGuidanceNum))?.ChannelName;
                shortGuidanceName = ((shortGuidanceName == "停止") ? "未使用" : shortGuidanceName);
                // BellNoneMs is shown in seconds with one decimal (2500 gives 2.5, 1000 gives
                // 1.0). ParallelPhoneDetectDelayMs is shown in whole seconds by integer division
                // (1500 gives 1).
                string values = string.Join(",", $"{ProgramBase.GetRadioButtonName(remocon.RemoconUse)}({remocon.RemoconUse})", $"{ProgramBase.GetDoAuthName(remocon.DoAuth)}({remocon.DoAuth})", WrapQuot(remocon.RemoconId1), WrapQuot(remocon.RemoconName1), WrapQuot(remocon.RemoconId2), WrapQuot(remocon.RemoconName2), WrapQuot(remocon.RemoconId3), WrapQuot(remocon.RemoconName3), WrapQuot(remocon.RemoconId4), WrapQuot(remocon.RemoconName4), WrapQuot(remocon.RemoconId5), WrapQuot(remocon.RemoconName5), WrapQuot(remocon.RemoconId6), WrapQuot(remocon.RemoconName6), WrapQuot(remocon.RemoconId7), WrapQuot(remocon.RemoconName7), WrapQuot(remocon.RemoconId8), WrapQuot(remocon.RemoconName8), WrapQuot(remocon.RemoconId9), WrapQuot(remocon.RemoconName9), WrapQuot(remocon.RemoconId10), WrapQuot(remocon.RemoconName10), $"{ProgramBase.GetRemoconValidDigitsName(remocon.AuthCallNumDigits)}({remocon.AuthCallNumDigits})", WrapQuot(remocon.AuthCallNum1), WrapQuot(remocon.AuthCallNum2), WrapQuot(remocon.AuthCallNum3), WrapQuot(remocon.AuthCallNum4), WrapQuot(remocon.AuthCallNum5), WrapQuot(remocon.AuthCallNum6), WrapQuot(remocon.AuthCallNum7), WrapQuot(remocon.AuthCallNum8), WrapQuot(remocon.AuthCallNum9), WrapQuot(remocon.AuthCallNum10), $"{ProgramBase.GetRemoconModeName(remocon.RemoconMode)}({remocon.RemoconMode})", $"{ProgramBase.GetRemoconMethodName(remocon.RemoconMethod)}({remocon.RemoconMethod})", $"{ProgramBase.GetStopMethodName(remocon.RemoconStopMethod)}({remocon.RemoconStopMethod})", WrapQuot(shortOneTouchName), WrapQuot(shortGuidanceName), $"{ProgramBase.GetRadioButtonName(remocon.ShortRemoconUseStop)}({remocon.ShortRemoconUseStop})", $"{ProgramBase.GetLineTypeName(remocon.LineType)}({remocon.LineType})", remocon.BellCount, $"{ProgramBase.GetLineDisconnectAlarmName(remocon.LineDisconnectAlarm)}({remocon.LineDisconnectAlarm})", remocon.BellOnMs, remocon.BellOffMs, ((decimal)remocon.BellNoneMs / 1000m).ToString("0.0"), $"{ProgramBase.GeParaTelName(remocon.ParallelPhoneDetect)}({remocon.ParallelPhoneDetect})", remocon.ParallelPhoneDetectDelayMs / 1000, $"{ProgramBase.GetRadioButtonName(remocon.DialActiveGuardEnable)}({remocon.DialActiveGuardEnable})", remocon.BusyToneJudgeCount);
                // A fresh TAB_REMOCON supplies the default values. Each optional setting is
                // exported only when it differs, adding its title and its value in the same step
                // so both lines keep the same column count. With all defaults the file has 49
                // columns; with all seventeen optional settings changed it has 66.
                TAB_REMOCON defaultRemocon = new TAB_REMOCON();
                if (remocon.OperationTimeoutMs != defaultRemocon.OperationTimeoutMs)
                {
                    // The appended title texts match the REMOTE_CSV_REPORT_CLM_* constants but are
                    // written as literals, each preceded by the separator.
                    header += ",操作タイムアウト時間（ms）";
                    values += $",{remocon.OperationTimeoutMs}";
                }

                if (remocon.DtmfIntervalMs != defaultRemocon.DtmfIntervalMs)
                {
                    header += ",DTMF入力間隔（ms）";
                    values += $",{remocon.DtmfIntervalMs}";
                }

                if (remocon.OperableCount != defaultRemocon.OperableCount)
                {
                    header += ",操作可能回数（回）";
                    values += $",{remocon.OperableCount}";
                }

                if (remocon.BusyToneDetectMethod != defaultRemocon.BusyToneDetectMethod)
                {
                    header += ",話中音検出方法（0：1秒周期、1：周期性）";
                    // Coded optional settings add a name and the code in ASCII parentheses, like
                    // the fixed coded columns; plain numeric ones add only the number.
                    values += $",{ProgramBase.GetBusyToneDetectMethodName(remocon.BusyToneDetectMethod)}({remocon.BusyToneDetectMethod})";
                }

                if (remocon.BusyToneDetectHz != defaultRemocon.BusyToneDetectHz)
                {
                    header += ",話中音検出周波数（Hz）";
                    values += $",{remocon.BusyToneDetectHz}";
                }

                if (remocon.OnHookDetectReverse != defaultRemocon.OnHookDetectReverse)
                {
                    header += ",相手切断検出リバース検出（4(0b0100)：する、0：しない）";
                    values += $",{ProgramBase.GetOnHookDetectName(remocon.OnHookDetectReverse)}({remocon.OnHookDetectReverse})";
                }

                if (remocon.OnHookDetectBusyTone != defaultRemocon.OnHookDetectBusyTone)
                {
                    header += ",相手切断検出話中音検出（1(0b0001)：する、0：しない）";
                    values += $",{ProgramBase.GetOnHookDetectName(remocon.OnHookDetectBusyTone)}({remocon.OnHookDetectBusyTone})";
                }

                if (remocon.OnHookDetectCpc != defaultRemocon.OnHookDetectCpc)
                {
                    header += ",CPC検出CPC検出（2(0b0010)：する、0：しない）";
                    values += $",{ProgramBase.GetOnHookDetectName(remocon.OnHookDetectCpc)}({remocon.OnHookDetectCpc})";
                }

                if (remocon.CpcDetectMs != defaultRemocon.CpcDetectMs)
                {
                    header += ",CPC検出CPC検出時間（ms）";
                    values += $",{remocon.CpcDetectMs}";
                }

                if (remocon.BusyToneOnDetectDelayMs != defaultRemocon.BusyToneOnDetectDelayMs)
                {
                    header += ",話中音検出ONディレイ（ms）";
                    values += $",{remocon.BusyToneOnDetectDelayMs}";
                }

                if (remocon.BusyToneOffDetectDelayMs != defaultRemocon.BusyToneOffDetectDelayMs)
                {
                    header += ",話中音検出OFFディレイ（ms）";
                    values += $",{remocon.BusyToneOffDetectDelayMs}";
                }

                if (remocon.EchoCancelEnable != defaultRemocon.EchoCancelEnable)
                {
                    header += ",話中音エコーキャンセラ（1：有効、0：無効）";
                    values += $",{ProgramBase.GetBusyEchoCancelName(remocon.EchoCancelEnable)}({remocon.EchoCancelEnable})";
                }

                if (remocon.LineOutVolumeGain != defaultRemocon.LineOutVolumeGain)
                {
                    header += ",ライン送出レベル（0：標準、1：+6dB、2：+12dB）";
                    values += $",{ProgramBase.GetLineLevelName(remocon.LineOutVolumeGain)}({remocon.LineOutVolumeGain})";
                }

                if (remocon.OnHookDetectDelayMs != defaultRemocon.OnHookDetectDelayMs)
                {
                    header += ",終話検出ディレイ（秒）";
                    // Stored in milliseconds and written in whole seconds by integer division, so
                    // 2500 gives 2.
                    values += $",{remocon.OnHookDetectDelayMs / 1000}";
                }

                if (remocon.VoltageLevelFixMs != defaultRemocon.VoltageLevelFixMs)
                {
                    header += ",待機時の回線電圧確定時間（ms）";
                    values += $",{remocon.VoltageLevelFixMs}";
                }

                if (remocon.VoltageLevelRefixMs != defaultRemocon.VoltageLevelRefixMs)
                {
                    header += ",待機時の回線電圧覚え直し確定時間（秒）";
                    // Same millisecond-to-whole-second conversion as the on-hook delay.
                    values += $",{remocon.VoltageLevelRefixMs / 1000}";
                }

                if (remocon.BellDetectPolarityJudge != defaultRemocon.BellDetectPolarityJudge)
                {
                    header += ",ベル検出時の極性判定（1：する、0：しない）";
                    values += $",{ProgramBase.GetRadioButtonName(remocon.BellDetectPolarityJudge)}({remocon.BellDetectPolarityJudge})";
                }

                // The header is written only now, after all optional columns are known, and the
                // single values line follows it.
                streamWriter.WriteLine(header);
                streamWriter.WriteLine(values);
                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Single-row share report. The three password columns are always '*'. The buzzer setting
        /// is written as a parsed integer, and the OSB and GOT flags are derived from one stored
        /// value.
        /// </summary>
        public bool ExportCSVReportShare(List<TAB_SETTING> tabShare)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", CSVReportShareHeader));
                string ntpUse = tabShare.FirstOrDefault(x => x.KeyName == "Ntpuse")?.KeyValue;
                string ntpIpAdr = tabShare.FirstOrDefault(x => x.KeyName == "Ntpipadr")?.KeyValue;
                string ntpTime = tabShare.FirstOrDefault(x => x.KeyName == "Ntptime")?.KeyValue;
                int buzzerSet = Function.ToInt(tabShare.FirstOrDefault(x => x.KeyName == "BuzzerSet")?.KeyValue);
                string mainPassUse = tabShare.FirstOrDefault(x => x.KeyName == "MainPassUse")?.KeyValue;
                string mainPassword = "*";
                string mainPasswordCheck = "*";
                int osbUse = 0;
                int gotUse = 0;
                // OsbGotUse holds both flags in one value: 1 gives OSB only, 2 GOT only, 3 both,
                // and any other value, including 0, neither. For example, 3 writes 1 and 1 into
                // the OSB and GOT columns.
                switch (Function.ToInt(tabShare.FirstOrDefault(x => x.KeyName == "OsbGotUse")?.KeyValue))
                {
                    case 1:
                        osbUse = 1;
                        gotUse = 0;
                        break;
                    case 2:
                        osbUse = 0;
                        gotUse = 1;
                        break;
                    case 3:
                        osbUse = 1;
                        gotUse = 1;
                        break;
                    default:
                        osbUse = 0;
                        gotUse = 0;
                        break;
                }

                string loginPassword = "*";
                streamWriter.WriteLine(string.Join(",", ntpUse, ntpIpAdr, WrapQuot(ntpTime), buzzerSet, mainPassUse, WrapQuot(mainPassword), WrapQuot(mainPasswordCheck), osbUse, gotUse, WrapQuot(loginPassword)));
                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Report form of the person list. Every column is quoted, the notice flag and both phone
        /// types are converted to display text by ProgramBase, and the password column is '*'.
        /// Persons are written in list order.
        /// </summary>
        public bool ExportCSVReportPerson(List<TAB_PERSON> exportList)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", CSVReportPersonHeader));
                foreach (TAB_PERSON export in exportList)
                {
                    string idNumDisp = export.IdNumDisp;
                    string noticeStop = ProgramBase.ConvertNoticeStopStr(export.NoticeStop);
                    string name = export.Name;
                    string ident = export.Ident;
                    string telNum = export.TelNum1;
                    string tel1Type = ProgramBase.ConvertTelType(export.Tel1Type);
                    string telNum2 = export.TelNum2;
                    string tel2Type = ProgramBase.ConvertTelType(export.Tel2Type);
                    string mail = export.Mail1;
                    string mail2 = export.Mail2;
                    string memo = export.Memo;
                    // Memo line breaks become single spaces exactly as in PersonCsvExport, so
                    // every person occupies one physical line.
                    streamWriter.WriteLine(string.Join(",", WrapQuot(idNumDisp), WrapQuot(noticeStop), WrapQuot(name), WrapQuot(ident), WrapQuot(telNum), WrapQuot(tel1Type), WrapQuot(telNum2), WrapQuot(tel2Type), WrapQuot(mail), WrapQuot(mail2), WrapQuot(memo.Replace("\r\n", " ").Replace("\r", " ")
                .Replace("\n", " ")), WrapQuot("*")));
                }

                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Writes one row per member of each group, in tabGrp order and then join order. Group
        /// number, name and member count repeat on every member row. A group with no members writes
        /// no rows.
        /// </summary>
        public bool ExportCSVReportGroup(List<TAB_GROUP> tabGrp, List<TAB_GROUP_PERSON> tabGpe, List<TAB_PERSON> tabPer)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", CSVReportGroupHeader));
                foreach (TAB_GROUP group in tabGrp)
                {
                    int groupNum = group.GroupNum;
                    string groupName = group.GroupName;
                    // memberCount counts the group's TAB_GROUP_PERSON links, but the rows come
                    // from the join with tabPer. A link whose IdNum has no matching person
                    // therefore adds to the count without producing a row.
                    int memberCount = tabGpe.Where((TAB_GROUP_PERSON x) => x.GroupNum == groupNum).Count();
                    foreach (TAB_PERSON person in (from g in tabGpe
                                                   where g.GroupNum == groupNum
                                                   join p in tabPer on g.IdNum equals p.IdNum
                                                   select p).ToList())
                    {
                        string idNumDisp = person.IdNumDisp;
                        string name = person.Name;
                        string ident = person.Ident;
                        streamWriter.WriteLine(string.Join(",", groupNum, WrapQuot(groupName), memberCount, WrapQuot(idNumDisp), WrapQuot(name), WrapQuot(ident)));
                    }
                }

                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        public bool ExportCSVReportMessage(List<TAB_MESSAGE> exportList)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", CSVReportMessageHeader));
                // Only messages with MessageNum below 79 are listed, in their list order.
                List<TAB_MESSAGE> messages = (from x in exportList
                                              where x.MessageNum < 79
                                              select x).ToList();
                foreach (TAB_MESSAGE item in messages)
                {
                    int channelNum = item.ChannelNum;
                    string channelType = ProgramBase.ConvertChannelType(item.ChannelType);
                    string channelName = item.ChannelName;
                    // Format and HoyaFlag are cast to CWaveHeader enums for the common helpers.
                    // The length text is built with TimeStampSetting.Floor and trimmed before
                    // quoting.
                    string soundTimeStamp = CCommonLogic.GetSoundTimeStamp(item.RecordLength, (CWaveHeader.FormatFlag)item.Format, TimeStampSetting.Floor);
                    string talkerItem = CCommonLogic.GetTalkerItem((CWaveHeader.Talker)item.HoyaFlag);
                    streamWriter.WriteLine(string.Join(",", channelNum, WrapQuot(channelType), WrapQuot(channelName), WrapQuot(soundTimeStamp.Trim()), WrapQuot(talkerItem)));
                }
                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// One row per mail in list order. The body's line breaks become single spaces, and
        /// NoticeTime is shown through ConvertOnOffStr.
        /// </summary>
        public bool ExportCSVReportMailContent(List<TAB_MAIL> exportList)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", CSVReportMailContentHeader));
                foreach (TAB_MAIL export in exportList)
                {
                    int mailNum = export.MailNum;
                    string mailName = export.MailName;
                    string subject = export.Subject;
                    string mailContent = export.MailContent;
                    string noticeTime = ProgramBase.ConvertOnOffStr(export.NoticeTime);
                    streamWriter.WriteLine(string.Join(",", mailNum, WrapQuot(mailName), WrapQuot(subject), WrapQuot(mailContent.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ")), WrapQuot(noticeTime)));
                }

                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }

            return result;
        }

        /// <summary>
        /// Writes one row per linked group of each one-touch entry. Entries are ordered by
        /// OneTouchNum and their groups by GroupNum. Message and mail names are resolved from the
        /// given lists. An entry with no linked groups writes no rows.
        /// </summary>
        public bool ExportCSVReportOneTouch(List<TAB_ONETOUCH> tabOtc, List<TAB_ONETOUCH_GROUP> tabOtg, List<TAB_GROUP> tabGrp, List<TAB_GROUP_PERSON> tabGpe, List<TAB_MESSAGE> tabMsg, List<TAB_MAIL> tabMail)
        {
            bool result = false;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(CsvPath, append: false, CsvEncoding);
                streamWriter.WriteLine(string.Join(",", CSVReportOneTouchHeader));
                foreach (TAB_ONETOUCH rowOtc in tabOtc.OrderBy((TAB_ONETOUCH x) => x.OneTouchNum))
                {
                    int oneTouchNum = rowOtc.OneTouchNum;
                    string oneTouchName = rowOtc.OneTouchName;
                    string preMessageName = string.Empty;
                    // Takes the first message in tabMsg order whose MessageNum matches; the name
                    // stays empty when none does. The information message lookup below works the
                    // same way.
                    foreach (TAB_MESSAGE preMessage in tabMsg.Where((TAB_MESSAGE x) => x.MessageNum == rowOtc.PreMessageNum).ToList())
                    {
                        preMessageName = preMessage.ChannelName;
                        break;
                    }

                    string infoMessageName = string.Empty;
                    foreach (TAB_MESSAGE infoMessage in tabMsg.Where((TAB_MESSAGE x) => x.MessageNum == rowOtc.InfoMessageNum).ToList())
                    {
                        infoMessageName = infoMessage.ChannelName;
                        break;
                    }

                    string mailName = string.Empty;
                    // Mail number 0 prints " 0：未使用". Any other number prints the number padded to
                    // width 2 and the mail name, so 12 with name M gives "12：M"; the name stays
                    // empty when no mail matches.
                    if (rowOtc.MailNum == 0)
                    {
                        mailName = string.Format("{0,2}：{1}", 0, "未使用");
                    }
                    else
                    {
                        foreach (TAB_MAIL mail in tabMail.Where((TAB_MAIL x) => x.MailNum == rowOtc.MailNum).ToList())
                        {
                            mailName = string.Format("{0,2}：{1}", mail.MailNum, mail.MailName);
                            break;
                        }
                    }

                    // groupCount counts every group link of the entry and is repeated on each of
                    // the entry's rows.
                    int groupCount = tabOtg.Where((TAB_ONETOUCH_GROUP x) => x.OneTouchNum == oneTouchNum).Count();
                    foreach (TAB_ONETOUCH_GROUP oneTouchGroup in from x in tabOtg
                                                                 where x.OneTouchNum == oneTouchNum
                                                                 orderby x.GroupNum
                                                                 select x)
                    {
                        int groupNum = oneTouchGroup.GroupNum;
                        // First() requires the group to exist in tabGrp. A missing group throws
                        // InvalidOperationException, and the general catch ends the export with
                        // EXCEPT.
                        string groupName = tabGrp.Where((TAB_GROUP x) => x.GroupNum == groupNum).First().GroupName;
                        // personCount counts the group's TAB_GROUP_PERSON links, without checking
                        // them against any person list.
                        int personCount = tabGpe.Where((TAB_GROUP_PERSON x) => x.GroupNum == groupNum).Count();
                        streamWriter.WriteLine(string.Join(",", oneTouchNum, WrapQuot(oneTouchName), WrapQuot(preMessageName), WrapQuot(infoMessageName), WrapQuot(mailName), groupCount, groupNum, WrapQuot(groupName), personCount));
                    }
                }

                result = true;
            }
            catch (DirectoryNotFoundException ex)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.DIR_NOEXIST, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex.Message);
            }
            catch (IOException ex2)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.FILE, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex2.Message);
            }
            catch (Exception ex3)
            {
                result = false;
                SetMsgInfo(CMessageDlg.MsgName.ExportSettingValues, CMessageDlg.MsgSubCode.EXCEPT, MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
                CLogFile.Info(MethodBase.GetCurrentMethod().Name + ":() _Reason => " + ex3.Message);
            }
            finally
            {
                if (!result)
                {
                    DeleteDstFile();
                }
            }
            return result;
        }

        /// <summary>
        /// Static helper that shows a SaveFileDialog opening in selectPath, with the given filter
        /// and suggested name. filePath is read from the dialog whichever button closed it, so
        /// callers must check the returned DialogResult before using the path. The dialog is
        /// disposed before the method returns.
        /// </summary>
        public static DialogResult ShowFileSaveDialog(out string filePath, string selectPath, string filter, string initName)
        {
            DialogResult result = DialogResult.OK;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.InitialDirectory = selectPath;
                saveFileDialog.Filter = filter;
                saveFileDialog.FileName = initName;
                result = saveFileDialog.ShowDialog();
                filePath = saveFileDialog.FileName;
            }

            return result;
        }

        /// <summary>
        /// Dispose pattern: the disposedValue guard makes the body and base.Dispose run once. Only
        /// the encoding reference is cleared, and only on an explicit dispose. A later file call
        /// then passes a null encoding to the reader or writer constructor and fails through its
        /// general catch.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    CsvEncoding = null;
                }

                disposedValue = true;
                base.Dispose(disposing);
            }
        }
    }
}
