namespace Common.Database
{
    /// <summary>
    /// SQLiteでのデータベース定義
    /// </summary>
    public class CSqLiteDefine
    {
        //定数
        //const
        public const string CONNECT_STRING_NONPASS = "Data Source={0}";
        /// <summary>
        /// Both templates are filled with string.Format. For example,
        /// string.Format(CONNECT_STRING_NONPASS, "a.db") gives "Data Source=a.db", and
        /// CONNECT_STRING also places its second argument after "password=".
        /// </summary>
        public const string CONNECT_STRING = "Data Source={0};password={1}";
        public const string DATABASE_NAME = "ars-900.db";
        public const string DATABASE_PASS = "<database-password>";
        public const string FORREIGN_KEY_COMMAND = "PRAGMA foreign_keys = ON;";

        /// <summary>
        /// SQLite compares ASCII identifiers case-insensitively, so a query that spells one of
        /// these table names in different case still finds the same table.
        /// </summary>
        public const string TAB_LINE = "t_Line";
        public const string TAB_PERSON = "t_Person";
        public const string TAB_GROUP = "t_Group";
        public const string TAB_GROUP_PERSON = "t_GroupPerson";
        public const string TAB_ONETOUCH = "t_OneTouch";
        public const string TAB_ONETOUCH_GROUP = "t_OneTouchGroup";
        public const string TAB_ONETOUCH_PERSON = "t_OneTouchPerson";
        public const string TAB_MESSAGE = "t_Message";
        public const string TAB_MAIL = "t_Mail";
        public const string TAB_SETTING= "t_Setting";
        public const string TAB_AGG_SET = "t_AggSet";
        public const string TAB_REMOCON = "t_Remocon";

        public const string COL_LINE_NUM = "LineNum";
        public const string COL_USE_FLAG = "UseFlag";
        /// <summary>
        /// LineType here and BellCount a few lines below are also properties that
        /// CDbTable_Remocon.WriteTable copies. The remocon runs below do not repeat them, so these
        /// two constants are the only ones carrying those column strings.
        /// </summary>
        public const string COL_LINE_TYPE = "LineType";
        public const string COL_DT_CHECK = "DtCheck";
        public const string COL_CALL_TIME = "CallTime";
        public const string COL_BELL_COUNT = "BellCount";
        public const string COL_LINE_HOLD_TIME = "LineHoldTime";
        public const string COL_TK_CHECK = "TkCheck";
        public const string COL_DISCONNECT_CHECK = "DisconnectCheck";
        public const string COL_PBXUSE = "PbxUse";
        public const string COL_TRUNK_CALL_NUM = "TrunkCallNum";
        public const string COL_TRUNK_RESPONSE = "TrunkResponse";
        public const string COL_TRUNK_MF_RESPONSE = "TrunkMfResponse";
        public const string COL_TRUNK_RESPONSE_TIME = "TrunkResponseTime";
        public const string COL_EXT_RESPONSE = "ExtResponse";
        public const string COL_EXT_MF_RESPONSE = "ExtMfResponse";
        public const string COL_EXT_RESPONSE_TIME = "ExtResponseTime";

        public const string COL_ID_NUM = "IdNum";
        public const string COL_ID_NUM_DISP = "IdNumDisp";
        public const string COL_NOTICE_STOP = "NoticeStop";
        public const string COL_NAME = "Name";
        public const string COL_IDENT = "Ident";
        public const string COL_TELNUM1 = "TelNum1";
        public const string COL_TEL1TYPE = "Tel1Type";
        public const string COL_TELNUM2 = "TelNum2";
        public const string COL_TEL2TYPE = "Tel2Type";
        public const string COL_MAIL1 = "Mail1";
        public const string COL_MAIL2 = "Mail2";
        public const string COL_MEMO = "Memo";
        public const string COL_WEB_PASSWORD = "WebPassword";

        public const string COL_GROUP_NUM = "GroupNum";
        public const string COL_GROUP_NAME = "GroupName";
        public const string COL_SEQ_NUM = "SeqNum";
        public const string COL_PRIORITY = "Priority";

        public const string COL_ONE_TOUCH_NUM = "OneTouchNum";
        public const string COL_ONE_TOUCH_NAME = "OneTouchName";
        public const string COL_PRE_MESSAGE_NUM = "PreMessageNum";
        public const string COL_INFO_MESSAGE_NUM = "InfoMessageNum";
        public const string COL_MESSAGE_NUM = "MessageNum";

        /// <summary>
        /// The constant names COL_CHANNEl_NUM and COL_CHANNEl_TYPE end in a lowercase l, so
        /// references must use that spelling; the column strings themselves are ChannelNum and
        /// ChannelType.
        /// </summary>
        public const string COL_CHANNEl_NUM = "ChannelNum";
        public const string COL_CHANNEl_TYPE = "ChannelType";
        public const string COL_CHANNEL_NAME = "ChannelName";
        public const string COL_DEFAULT_CHANNEL_NAME = "DefaultChannelName";
        public const string COL_WAVE_FILE = "WaveFile";
        public const string COL_RECORD_LENGTH = "RecordLength";
        public const string COL_VIEW_COLOR = "ViewColor";
        public const string COL_HOYA_FLAG = "HoyaFlag";
        public const string COL_EXIST_FLAG = "ExistFlag";
        public const string COL_FORMAT = "Format";
        public const string COL_SPEECH_TEXT = "SpeechText";

        public const string COL_MAIL_NUM = "MailNum";
        public const string COL_MAIL_NAME = "MailName";
        public const string COL_SUBJECT = "Subject";
        public const string COL_MAIL_CONTENT = "MailContent";

        /// <summary>
        /// Referenced as COL_NOTICE_TIIME, while the column string is NoticeTime.
        /// </summary>
        public const string COL_NOTICE_TIIME = "NoticeTime";

        public const string COL_SECTION = "Section";
        public const string COL_KEYNAME = "KeyName";
        public const string COL_KEYVALUE = "KeyValue";
        public const string COL_DEFVALUE = "DefaultValue";

        public const string COL_USER_TYPE = "UserType";
        public const string COL_PASSWORD = "Password";
        /// <summary>
        /// Referenced as COL_PASSWPRD_EXPORATION, while the column string is PasswordExpiration.
        /// </summary>
        public const string COL_PASSWPRD_EXPORATION = "PasswordExpiration";
        /// <summary>
        /// The twenty authority columns use a two-digit suffix, Authority_01 through Authority_20,
        /// unlike the unpadded remocon numbering below. So a name built from a number needs zero
        /// padding here: 7 becomes Authority_07.
        /// </summary>
        public const string COL_AUTHORITY_01 = "Authority_01";
        public const string COL_AUTHORITY_02 = "Authority_02";
        public const string COL_AUTHORITY_03 = "Authority_03";
        public const string COL_AUTHORITY_04 = "Authority_04";
        public const string COL_AUTHORITY_05 = "Authority_05";
        public const string COL_AUTHORITY_06 = "Authority_06";
        public const string COL_AUTHORITY_07 = "Authority_07";
        public const string COL_AUTHORITY_08 = "Authority_08";
        public const string COL_AUTHORITY_09 = "Authority_09";
        public const string COL_AUTHORITY_10 = "Authority_10";
        public const string COL_AUTHORITY_11 = "Authority_11";
        public const string COL_AUTHORITY_12 = "Authority_12";
        public const string COL_AUTHORITY_13 = "Authority_13";
        public const string COL_AUTHORITY_14 = "Authority_14";
        public const string COL_AUTHORITY_15 = "Authority_15";
        public const string COL_AUTHORITY_16 = "Authority_16";
        public const string COL_AUTHORITY_17 = "Authority_17";
        public const string COL_AUTHORITY_18 = "Authority_18";
        public const string COL_AUTHORITY_19 = "Authority_19";
        public const string COL_AUTHORITY_20 = "Authority_20";

        public const string COL_AGG_SET_NUM = "AggSetNum";
        public const string COL_NOTICE_START_TIME = "NoticeStartTime";
        public const string COL_NOTICE_FIN_TIME = "NoticeFinTime";

        /// <summary>
        /// These strings match the TAB_REMOCON property names that CDbTable_Remocon.WriteTable
        /// assigns. They include ten RemoconId/RemoconName pairs and ten AuthCallNum columns
        /// numbered 1 to 10 without padding, so RemoconId10 follows RemoconName9.
        /// </summary>
        public const string COL_PRIMARYKEY = "Primarykey";
        public const string COL_REMOCON_USE = "RemoconUse";
        public const string COL_DO_AUTH = "DoAuth";
        public const string COL_REMOCON_ID_1 = "RemoconId1";
        public const string COL_REMOCON_NAME_1 = "RemoconName1";
        public const string COL_REMOCON_ID_2 = "RemoconId2";
        public const string COL_REMOCON_NAME_2 = "RemoconName2";
        public const string COL_REMOCON_ID_3 = "RemoconId3";
        public const string COL_REMOCON_NAME_3 = "RemoconName3";
        public const string COL_REMOCON_ID_4 = "RemoconId4";
        public const string COL_REMOCON_NAME_4 = "RemoconName4";
        public const string COL_REMOCON_ID_5 = "RemoconId5";
        public const string COL_REMOCON_NAME_5 = "RemoconName5";
        public const string COL_REMOCON_ID_6 = "RemoconId6";
        public const string COL_REMOCON_NAME_6 = "RemoconName6";
        public const string COL_REMOCON_ID_7 = "RemoconId7";
        public const string COL_REMOCON_NAME_7 = "RemoconName7";
        public const string COL_REMOCON_ID_8 = "RemoconId8";
        public const string COL_REMOCON_NAME_8 = "RemoconName8";
        public const string COL_REMOCON_ID_9 = "RemoconId9";
        public const string COL_REMOCON_NAME_9 = "RemoconName9";
        public const string COL_REMOCON_ID_10 = "RemoconId10";
        public const string COL_REMOCON_NAME_10 = "RemoconName10";
        public const string COL_AUTH_CALL_NUM_DIGITS = "AuthCallNumDigits";
        public const string COL_AUTH_CALL_NUM_1 = "AuthCallNum1";
        public const string COL_AUTH_CALL_NUM_2 = "AuthCallNum2";
        public const string COL_AUTH_CALL_NUM_3 = "AuthCallNum3";
        public const string COL_AUTH_CALL_NUM_4 = "AuthCallNum4";
        public const string COL_AUTH_CALL_NUM_5 = "AuthCallNum5";
        public const string COL_AUTH_CALL_NUM_6 = "AuthCallNum6";
        public const string COL_AUTH_CALL_NUM_7 = "AuthCallNum7";
        public const string COL_AUTH_CALL_NUM_8 = "AuthCallNum8";
        public const string COL_AUTH_CALL_NUM_9 = "AuthCallNum9";
        public const string COL_AUTH_CALL_NUM_10 = "AuthCallNum10";
        public const string COL_REMOCON_MODE = "RemoconMode";
        public const string COL_REMOCON_METHOD = "RemoconMethod";
        public const string COL_REMOCON_STOP_METHOD = "RemoconStopMethod";
        /// <summary>
        /// This constant alone in the run starts with Col_ rather than COL_, and C# names are
        /// case-sensitive, so references must spell Col_SHORT_REMOCON_ONETOUCH_NUM exactly.
        /// </summary>
        public const string Col_SHORT_REMOCON_ONETOUCH_NUM = "ShortRemoconOnetouchNum";
        public const string COL_SHORT_REMOCON_GUIDANCE_NUM = "ShortRemoconGuidanceNum";
        public const string COL_SHORT_REMOCON_USE_STOP = "ShortRemoconUseStop";

        /// <summary>
        /// The line and detection settings of the remocon rows follow, matching the second block of
        /// assignments in WriteTable one for one, apart from LineType and BellCount defined
        /// earlier.
        /// </summary>
        public const string COL_LINE_DISCONNECT_ALARM = "LineDisconnectAlarm";
        public const string COL_BELL_ON_MS = "BellOnMs";
        public const string COL_BELL_OFF_MS = "BellOffMs";
        public const string COL_BELL_NONE_MS = "BellNoneMs";
        public const string COL_PARALLEL_PHONE_DETECT = "ParallelPhoneDetect";
        public const string COL_PARALLEL_PHONE_DETECT_DELAY_MS = "ParallelPhoneDetectDelayMs";
        public const string COL_DIAL_ACTIVE_GUARD_ENABLE = "DialActiveGuardEnable";
        public const string COL_BUSY_TONE_JUDGE_COUNT = "BusyToneJudgeCount";
        public const string COL_OPERATION_TIMEOUT_MS = "OperationTimeoutMs";
        public const string COL_DTMF_INTERVAL_MS = "DtmfIntervalMs";
        public const string COL_OPERABLE_COUNT = "OperableCount";
        public const string COL_BUSY_TONE_DETECT_METHOD = "BusyToneDetectMethod";
        public const string COL_BUSY_TONE_DETECT_HZ = "BusyToneDetectHz";
        public const string COL_ON_HOOK_DETECT_REVERSE = "OnHookDetectReverse";
        public const string COL_ON_HOOK_DETECT_BUSY_TONE = "OnHookDetectBusyTone";
        public const string COL_ON_HOOK_DETECT_CPC = "OnHookDetectCpc";
        public const string COL_CPC_DETECT_MS = "CpcDetectMs";
        public const string COL_BUSY_TONE_ON_DETECT_DELAY_MS = "BusyToneOnDetectDelayMs";
        public const string COL_BUSY_TONE_OFF_DETECT_DELAY_MS = "BusyToneOffDetectDelayMs";
        public const string COL_ECHO_CANCEL_ENABLE = "EchoCancelEnable";
        public const string COL_LINE_OUT_VOLUME_GAIN = "LineOutVolumeGain";      
        public const string COL_ON_HOOK_DETECT_DELAY_MS = "OnHookDetectDelayMs";
        public const string COL_VOLTAGE_LEVEL_FIX_MS = "VoltageLevelFixMs";
        public const string COL_VOLTAGE_LEVEL_REFIX_MS = "VoltageLevelRefixMs";
        public const string COL_BELL_DETECT_POLARITY_JUDGE = "BellDetectPolarityJudge";



        //BYTE定義
        public const int SIZE_TRUNK_CALL_NUM = 30;
        /// <summary>
        /// Several fields share a width without sharing a constant. For example, SIZE_NAME,
        /// SIZE_GROUP_NAME and SIZE_ONE_TOUCH_NAME are each 30, so changing one leaves the others
        /// as they are.
        /// </summary>
        public const int SIZE_ID_NUM_DISP = 9;
        public const int SIZE_NAME = 30;
        public const int SIZE_IDENT = 20;
        public const int SIZE_TELNUM = 20;
        public const int SIZE_MAIL = 128;
        public const int SIZE_MEMO = 256;
        public const int SIZE_WEB_PASSWORD = 20;
        public const int SIZE_GROUP_NAME = 30;
        public const int SIZE_ONE_TOUCH_NAME = 30;
        public const int SIZE_MESSAGE_CHANNEL_NAME = 20;
        public const int SIZE_MESSAGE_CHANNEL_NAME_PBS = 20;
        public const int SIZE_WAVE_FILE = 10;
        public const int SIZE_MAIL_NAME = 20;
        public const int SIZE_SUBJECT = 30;
        /// <summary>
        /// 510 bytes gives room for 255 characters at two bytes each, which is how the noted
        /// character limit relates to this size.
        /// </summary>
        public const int SIZE_MAIL_CONTENT = 510;		//No.2より255文字まで可能に変更
        public const int SIZE_ANS_NAME = 10;
        public const int SIZE_RESERVE = 1;				//1byte予約領域
        public const int SIZE_GROUP_PERSON_COUNT = 2;	//2byte
        public const int SIZE_ONETOUCH_CHKMSG = 2;		//2byte
        public const int SIZE_ONETOUCH_INFOMSG = 2;		//2byte
        public const int SIZE_ONETOUCH_MAILNO = 2;		//2byte
        public const int SIZE_RESERVE_3BYTE = 3;		//3byte
        public const int SIZE_RESERVE_2BYTE = 2;		//2byte
        public const int SIZE_MAIL_MSG_SIZE = 2;		//2byte
        public const int SIZE_TIME = 4;					//4byte
        public const int SIZE_NOTICE_ID = 9;			//9byte
        public const int SIZE_GROUP_NO = 4;				//4byte
        public const int SIZE_ONETOUCH_NO = 4;			//4byte
        public const int SIZE_SCHEDULE_HOUR = 1;		//1byte
        public const int SIZE_SCHEDULE_MIN = 1;			//1byte
        public const int SIZE_MAIL_TEXT = 64;			//64byte
        public const int SIZE_MANUAL_GROUP_NO = 2;		//2byte

        /// <summary>
        /// The remocon byte sizes and the *_MAX_CHAR character limits are separate constants. For
        /// names the limit is 30 characters against a 92-byte field, and nothing here derives one
        /// from the other, so a change to one is not carried into the other.
        /// </summary>
        public const int SIZE_REMOCON_ID = 8;
        public const int SIZE_REMOCON_NAME = 92;
        public const int SIZE_REMOCON_TEL_NUM = 22;
        public const int SIZE_REMOCON_ID_MAX_CHAR = 6;
        public const int SIZE_REMOCON_NAME_MAX_CHAR = 30;
        public const int SIZE_TEL_NUM_MAX_CHAR = 20;


        //初期値
        //default
        public const int DEFAULT_MESSAGE_CHANNELID = 0;	//チャンネルの初期値
        public const string DEFAULT_MESSAGE_CHANNELNAME = "";	//無し
        public const string DEFAULT_MESSAGE_WAVEFILE = "";		//無し
        public const int DEFAULT_MESSAGE_DATALEN = 0;		//無し
        /// <summary>
        /// 0xffffff is 16777215, with each of its three low bytes at 0xFF, the full value for every
        /// 8-bit red, green and blue channel.
        /// </summary>
        public const int DEFAULT_MESSAGE_VIEWCOLOR = 0xffffff;	//白
        public const int DEFAULT_MESSAGE_HOYAFLAG = 0;		//放送不可
        /// <summary>
        /// These two defaults equal UseFlagValue.False and ExistFlagValue.False below, since all
        /// are 0, but they are separate constants and do not follow a change to those classes.
        /// </summary>
        public const int DEFAULT_MESSAGE_USEFLAG = 0;		//使用しない
        public const int DEFAULT_MESSAGE_EXISTFLAG = 0;		//データは存在しない
        public const int DEFAULT_MESSAGE_FORMAT = 0;		//初期値


        /// <summary>
        /// The flag values are int 0 and 1, not bool, so they compare directly with ints. Being
        /// nested, they are named through the outer class, as in CSqLiteDefine.UseFlagValue.True.
        /// </summary>
        public class UseFlagValue
        {
            public const int False = 0;
            public const int True = 1;
        }
        /// <summary>
        /// ExistFlagValue uses the same 0/1 pair as UseFlagValue but is a separate class, so the
        /// two flags' values can be changed independently.
        /// </summary>
        public class ExistFlagValue
        {
            public const int False = 0;
            public const int True = 1;
        }
    }
}
