/*
 * Holds the shared constants of the sound logic: how message categories and their channels are
 * numbered, size and time limits, the audio format flag, file names and the paths built from them,
 * and the result codes of the speech-synthesis and waveOut APIs. The path properties are computed
 * on every read from Common.LocalData.RegPath, so they follow whatever value it holds at that
 * moment. Nothing here keeps state: every member is a constant, a get-only property or a nested
 * type.
 */
namespace SoundApp.SoundLogic
{
    public static class CDefines
    {
        // 識別音
        public const int StopMessageNum = 0;
        /// <summary>
        /// Message number 0 means stop. From here on, each category's start number is the previous
        /// start plus the previous channel count. Identification 1 + 3 = 4 for info, 4 + 60 = 64
        /// for guidance, 64 + 10 = 74 for common, 74 + 1 = 75 for answer and 75 + 4 = 79 for test
        /// transmission.
        /// </summary>
        public const int IdentificationMessageStartMessageNum = 1;
        public const int InfoMessageStartMessageNum = 4;
        public const int GuidanceMessageStartMessageNum = 64;
        public const int CommonMessageStartMessageNum = 74;
        public const int AnswerMessageStartMessageNum = 75;
        public const int TestTransmissionMessageStartMessageNum = 79;    // テスト送出
        public const int OneTouchRecordingMessageStartMessageNum = 79;     // ワンタッチ録音  // ※ テスト送出と同一
        public const int TeleguideMessageStartMessageNum = 81;            // テレガイド音声
        /// <summary>
        /// Channel numbers count from 1 inside every category, with 0 kept for stop. So a
        /// category's channels run from its start channel to start + count − 1; info channels, for
        /// example, run from 1 to 60.
        /// </summary>
        public const int StopChannelNum = 0;
        public const int IdentificationMessageStartChannelNum = 1;
        public const int IdentificationMessageChannelCount = 3;
        public const int InfoMessageStartChannelNum = 1;
        public const int InfoMessageChannelCount = 60;
        public const int GuidanceMessageStartChannelNum = 1;
        public const int GuidanceMessageChannelCount = 10;
        public const int CommonMessageStartChannelNum = 1;
        public const int CommonMessageChannelCount = 1;
        public const int AnswerMessageStartChannelNum = 1;
        public const int AnswerMessageChannelCount = 4;
        public const int TestTransmissionMessageStartChannelNum = 1;
        public const int TestTransmissionMessageChannelCount = 1;
        public const int OneTouchRecordingMessageStartChannelNum = 1;
        public const int OneTouchRecordingMessageChannelCount = 1;
        public const int TeleguideMessageStartChannelNum = 1;
        public const int TeleguideMessageChannelCount = 1;
        /// <summary>
        /// These are capacity limits. DictionaryWordNum is the cap that ReadDictionaryFile checks
        /// before adding each row, so a loaded dictionary never holds more than 300 entries.
        /// </summary>
        public const int UserSentenceNum = 100;
        public const int TemplateSentenceNum = 20;
        public const int MailSentenceNum = 50;
        public const int MailNonSelectNum = 0;
        public const int DictionaryWordNum = 300;
        public const int SoundStatusCheckInterval = 100;
        /// <summary>
        /// Evaluates to 28,800,000 (8000 × 3600).
        /// </summary>
        public const int SoundBufferLength = 8000 * 3600;
        public const int DefaultColor = 0xFEFFCE;       //0xRRGGBB
        public const int ExoutDefaultColor = 0xE1E298;  //0xRRGGBB
        public const int MessageNameLength = 10;
        public const int SentenceTitleLength = 10;
        //当面は10分程度で実装
        public const int MessageMaxLength = 4800000;
        /// <summary>
        /// MessageMaxTime is 600,000 ms, ten minutes. MessageMaxLength above equals 8000 × 600,
        /// which is AtSoundPlayBlockSize once for each of those 600 seconds.
        /// </summary>
        public const int MessageMaxTime = 600000; // msec
        public const int AtSoundPlayBlockSize = 8000;
        public const int ThousandMilliseconds = 1000;
        /// <summary>
        /// As a const, this enum value is copied into every caller at compile time, so code that
        /// references it must be rebuilt after a change.
        /// </summary>
        public const CWaveHeader.FormatFlag FormatFlag = CWaveHeader.FormatFlag.MU_LAW8;
        public const int DefaultPause = 800; // msec
        /// <summary>
        /// This is a relative path, so it resolves against the process's current working directory,
        /// not against RegPath.
        /// </summary>
        public const string VoiceDB = @".\VoiceDB";
        public const string VoiceDLL = "vt_jpn.dll";

        /// <summary>
        /// Gives RegPath\OGM. SoundDirectoryName is declared further down, which C# allows for
        /// constants. The temp, record and import work files below all sit in this folder.
        /// </summary>
        public static string SoundDirectory
        {
            get {
                return string.Format("{0}\\{1}", Common.LocalData.RegPath, SoundDirectoryName);
            }
        }
        private const string TempVoiceFilename = "temp.hvt";
        /// <summary>
        /// Re-evaluated on each read, so with RegPath at R this returns R\OGM\temp.hvt. No folder
        /// is created here.
        /// </summary>
        public static string TempVoiceFile
        {
            get {
                return string.Format("{0}\\{1}", SoundDirectory, TempVoiceFilename);
            }
        }
        private const string TempRecordFilename = "temp.dat";
        public static string TempRecordFile
        {
            get
            {
                return string.Format("{0}\\{1}", SoundDirectory, TempRecordFilename);
            }
        }
        private const string ProvisionalRecFile = "rec.dat";
        /// <summary>
        /// RecordWorkFile and ImportWorkFile follow the same pattern and give RegPath\OGM\rec.dat
        /// and RegPath\OGM\Import.dat. Their public names differ from the private file-name
        /// constants behind them.
        /// </summary>
        public static string RecordWorkFile
        {
            get
            {
                return string.Format("{0}\\{1}", SoundDirectory, ProvisionalRecFile);
            }
        }
        private const string ProvisionalImportFile = "Import.dat";
        public static string ImportWorkFile
        {
            get
            {
                return string.Format("{0}\\{1}", SoundDirectory, ProvisionalImportFile);
            }
        }
        public const string SoundDirectoryName = "OGM";
        public const string License = "YOUR_VOICETEXT_LICENSE_KEY";
        /// <summary>
        /// The dictionary API codes below report an index of 0 or less, or 21 or more, as invalid,
        /// so this index of 1 lies inside the accepted range of 1 to 20.
        /// </summary>
        public const int DictionaryIndex = 1;

        public const string VoiceCreateVersion = "3.12.3.0";

        public const string TalkerItem_Risa = "女性";
        public const string TalkerItem_Akira = "男性";
        public const string StrTelRecordTrue = "－";
        public const string StrTelRecordFalse = "○";
        public const int PronunTextMaxLength = 29;

#region "辞書"
        public const string DictionaryFilename = "VoiceCreateDic.csv";
        public static string DictionaryFile
        {
            get
            {
                return string.Format("{0}\\{1}", Common.LocalData.RegPath, DictionaryFilename);
            }
        }
        public const string SentenceFilename = "VoiceSentence.xml";
        public static string SentenceFile
        {
            get
            {
                return string.Format("{0}\\{1}", Common.LocalData.RegPath, SentenceFilename);
            }
        }
        public const string MessageNameListFilename = "MessageNameList.txt";
        public static string MessageNameListFilePath
        {
            get
            {
                return string.Format("{0}\\{1}", Common.LocalData.RegPath, MessageNameListFilename);
            }
        }
        public const string SaveDatabaseFilename = "ars-900_voice.db";

#endregion

        /// <summary>
        /// A value type, so assigning or passing a FORMAT_INFO copies all six fields, and changes
        /// made to a copy do not reach the original.
        /// </summary>
        public struct FORMAT_INFO
        {
            public CWaveHeader.FormatId FormatId;			// フォーマットＩＤ
            public CWaveHeader.ChannelNum ChannelNum;			// チャンネル数
            public CWaveHeader.Frequency Frequency;		// サンプリング周波数
            public CWaveHeader.BitPerSample BitPerSample;		// サンプル当たりのビット数
            public int  HeaderLength;				// WAVヘッダサイズ
            public uint SoundDataLength;			// WAVデータサイズ
        }

        /// <summary>
        /// Explicit 0 and 1 values, so (int)FLAG_TRUE is 1. Casting any other int gives an unnamed
        /// value rather than an error.
        /// </summary>
        public enum TrueOrFalse : int
        {
            FLAG_FALSE = 0,
            FLAG_TRUE = 1,
        }
        /// <summary>
        /// Ten thresholds that rise strictly from L0 to L9, so code that compares a level against
        /// them in order can rely on that ordering.
        /// </summary>
        public enum LevelThreshold : int
        {
            L0 = 2287,
            L1 = 3627,
            L2 = 5124,
            L3 = 7238,
            L4 = 10225,
            L5 = 12873,
            L6 = 16206,
            L7 = 20403,
            L8 = 22893,
            L9 = 28821
        }
#region "音声API関連"
        /// <summary>
        /// The synthesis result enums do not share one success convention. The dictionary and file
        /// APIs return 1 on success and negative values on error, LOADTTS returns 0 on success and
        /// positive error codes, and the buffer API uses 0 for still running. A single "greater
        /// than zero means success" test would misread some of them.
        /// </summary>
        public enum VT_LOADDIC_RESULT : int
        {
            VT_LOADDIC_SUCCESS = 1,						// 成功
            VT_LOADDIC_ERROR_INVALID_INDEX = -1,				// indexが0以下または21以上
            VT_LOADDIC_ERROR_INDEX_BUSY = -2,					// 指定した辞書番号の辞書がロード済み
            VT_LOADDIC_ERROR_LOAD_FAIL = -3,					// 辞書パスが長すぎる、辞書ファイルアクセスの失敗など
            VT_LOADDIC_ERROR_UNKNOWN = -4						// 不明なエラー
        }

        public enum VT_UNLOADDIC_RESULT : int
        {
            VT_UNLOADDIC_SUCCESS = 1,						// 成功
            VT_UNLOADDIC_ERROR_INVALID_INDEX = -1,				// indexが0以下または21以上
            VT_UNLOADDIC_ERROR_INDEX_BUSY = -2,					// 指定した辞書番号の辞書がロード済み
            VT_UNLOADDIC_ERROR_LOAD_FAIL = -3,					// 未ロードの辞書番号を指定したかハンドル取得に失敗
        }

        /// <summary>
        /// Here, unlike the other result enums, success is 0 and every failure is a positive number
        /// from 1 to 11.
        /// </summary>
        public enum VT_LOADTTS_RESULT : int
        {
            VT_LOADTTS_SUCCESS = 0,					// 成功
            VT_LOADTTS_ERROR_CONFLICT_DBPATH = 1,	// DBパスが長すぎる
            VT_LOADTTS_ERROR_TTS_STRUCTURE = 2,		// TTS構造体のメモリ確保に失敗
            VT_LOADTTS_ERROR_TAGGER = 3,			// 形態素解析DB読み出しに失敗
            VT_LOADTTS_ERROR_BREAK_INDEX = 4,		// ポーズDBの読み出しに失敗
            VT_LOADTTS_ERROR_TPP_DICT = 5,			// 品詞分解DB読み出しに失敗
            VT_LOADTTS_ERROR_TABLE = 6,				// パラメタ・変換テーブルの作成に失敗
            VT_LOADTTS_ERROR_UNIT_INDEX = 7,		// 合成単位DB読み出しに失敗
            VT_LOADTTS_ERROR_PROSODY_DB = 8,		// 韻律制御DB読み出しに失敗
            VT_LOADTTS_ERROR_PCM_DB = 9,			// 合成単位波形DB読み出しに失敗
            VT_LOADTTS_ERROR_PM_DB = 10,			// 声質変換パラメタDBの読み出しに失敗
            VT_LOADTTS_ERROR_UNKNOWN = 11			// 未知のエラー
        }

        public enum VT_FILEAPI_RESULT : int
        {
            VT_FILEAPI_SUCCESS = 1,								// 成功
            VT_FILE_API_ERROR_INVALID_FORMAT = -1,				// フォーマットが不正
            VT_FILE_API_ERROR_CREATE_THREAD = -2,				// スレッド生成に失敗
            VT_FILE_API_ERROR_NULL_TEXT = -3,					// 元データがNULLポインタ
            VT_FILE_API_ERROR_EMPTY_TEXT = -4,					// 元データが空
            VT_FILE_API_ERROR_DB_NOT_LOADED = -5,				// 音声合成データベースがロードされていない
            VT_FILE_API_ERROR_OUT_FILE_OPEN = -6,				// 指定されたファイルのオープンに失敗
            VT_FILE_API_ERROR_UNKNOWN = -7						// 未知のエラー
        }

        /// <summary>
        /// PROCESSING (0) is not a failure; it means synthesis is still under way, and only DONE
        /// (1) marks completion. All failures are negative.
        /// </summary>
        public enum VT_BUFFAPI_RESULT : int
        {
            VT_BUFFAPI_PROCESSING = 0,							// 処理中
            VT_BUFFAPI_DONE = 1,								// サンプルの書き出し完了
            VT_BUFFAPI_ERROR_INVALID_FORMAT = -1,				// フォーマットが不正
            VT_BUFFAPI_ERROR_CREATE_THREAD = -2,				// スレッド生成に失敗
            VT_BUFFAPI_ERROR_NULL_TEXT = -3,					// 元データがNULLポインタ
            VT_BUFFAPI_ERROR_EMPTY_TEXT = -4,					// 元データが空
            VT_BUFFAPI_ERROR_NULL_BUFFER = -5,					// バッファ領域がNULLポインタ
            VT_BUFFAPI_ERROR_DB_NOT_LOADED = -6,				// 音声合成データベースがロードされていない
            VT_BUFFAPI_ERROR_THREAD_BUSY = -7,					// 音声合成処理中
            VT_BUFFAPI_ERROR_ABNORMAL_CONDITION = -8,			// 想定外のエラー
        }
#endregion

#region "WaveOut関連"
        /// <summary>
        /// Same values as the Windows multimedia MMSYSERR_* and WAVERR_* codes. The wave errors
        /// start at 32, so 22 to 31 have no named member here, and casting one of them gives an
        /// unnamed enum value.
        /// </summary>
        public enum WINMM_ERROR_CODE : int
        {
            MMSYSERR_NOERROR = 0,					/* no error */
            MMSYSERR_ERROR = 1,					/* unspecified error */
            MMSYSERR_BADDEVICEID = 2,				/* device ID out of range */
            MMSYSERR_NOTENABLED = 3,				/* driver failed enable */
            MMSYSERR_ALLOCATED = 4,				/* device already allocated */
            MMSYSERR_INVALHANDLE = 5,				/* device handle is invalid */
            MMSYSERR_NODRIVER = 6,					/* no device driver present */
            MMSYSERR_NOMEM = 7,					/* memory allocation error */
            MMSYSERR_NOTSUPPORTED = 8,				/* function isn't supported */
            MMSYSERR_BADERRNUM = 9,				/* error value out of range */
            MMSYSERR_INVALFLAG = 10,				/* invalid flag passed */
            MMSYSERR_INVALPARAM = 11,				/* invalid parameter passed */
            MMSYSERR_HANDLEBUSY = 12,				/* handle being used */
            /* simultaneously on another */
            /* thread (eg callback) */
            MMSYSERR_INVALIDALIAS = 13,			/* "Specified alias not found */
            MMSYSERR_BADDB = 14,					/* Bad registry database */
            MMSYSERR_KEYNOTFOUND = 15,				/* registry key not found */
            MMSYSERR_READERROR = 16,				/* registry read error */
            MMSYSERR_WRITEERROR = 17,				/* registry write error */
            MMSYSERR_DELETEERROR = 18,				/* registry delete error */
            MMSYSERR_VALNOTFOUND = 19,				/* registry value not found */
            MMSYSERR_NODRIVERCB = 20,				/* driver does not call DriverCallback */
            MMSYSERR_MOREDATA = 21,				/* more data to be returned */
            WAVERR_BADFORMAT = 32,			/* Unsupported wave format */
            WAVERR_STILLPLAYING = 33,			/* still something playing */
            WAVERR_UNPREPARED = 34,			/* header not prepared */
            WAVERR_SYNC = 35,			/* device is synchronous */
        }
#endregion
    }
}
