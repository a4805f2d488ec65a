/*
 * Maps one row of the t_Remocon table to a LINQ to SQL entity holding remote-operation settings:
 * ten ID/name pairs, ten authentication numbers, mode and method codes, and phone-line timing and
 * detection parameters. Each property carries a Column attribute giving its column name and SQL
 * type, and property initializers supply the values a newly built instance starts with. The copy
 * constructor and Equals walk the same list of columns, so a snapshot taken with one can be
 * checked against the live object with the other. A column added to the class has to be added to
 * both members, or copying and comparison silently ignore it.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Common.Database.Entities
{
    /*
      [define] RemoconMode
         REMOCON_MODE_UNKNOWN
         REMOCON_MODE_TEL     ・・・ 同時モード+音声認識機能有
         REMOCON_MODE_RM      ・・・ 単独モード+音声認識機能無

      [define] RemoconMethod
         REMOCON_METHOD_NONE        ・・・ Remocon無し
         REMOCON_METHOD_5AN_6AN     ・・・ 5+5番指定方式　短縮・郵便方式
         REMOCON_METHOD_NUMBER      ・・・ 番号方式
         REMOCON_METHOD_ASTERISK    ・・・ *方式
         REMOCON_METHOD_5AN_6AN_P2  ・・・ 5+5番指定P2方式　短縮・郵便方式
    
      [define] RemoconStopMethod
        REMOCON_METHOD_NONE              
        REMOCON_STOP_METHOD_STOP_JUDGE   ・・・ 番号判定後停止
        REMOCON_STOP_METHOD_NUMBER_1     ・・・ [音声認識]短縮：[終了]停止(1)
        REMOCON_STOP_METHOD_NUMBER_2_5   ・・・ [音声認識]短縮：[終了]停止(2)、郵便：[終了]継続　後[#9]停止
        REMOCON_STOP_METHOD_KEY_NUMBER_1 ・・・ [音声認識]短縮：[DTMF＊＊＊＊１＊＊]停止(1)
        REMOCON_STOP_METHOD_KEY_NUMBER_5 ・・・ [音声認識]短縮：[DTMF＊＊＊＊５＊＊]停止(2)、郵便：[DTMF＊＊＊＊５＊＊]継続　後[#9]停止

      [define] ShortRemoconUseStop
        REMOCON_SHORT_USE_STOP_YES   ・・・ 有効
        REMOCON_SHORT_USE_STOP_NO    ・・・ 無効
     
      [define] LineType
        LINE_TYPE_AUTO      = 0x00;     ・・・ 自動検出
        LINE_TYPE_LOOP      = 0x01;     ・・・ ループ回線
        LINE_TYPE_BELL      = 0x02;     ・・・ 着信専用回線
     */
    [Table(Name = "t_Remocon")]
    public class TAB_REMOCON
    {
        /// <summary>
        /// Parameterless constructor that leaves every property at its initializer value, for
        /// example Primarykey 1, BellOnMs 100 and OperationTimeoutMs 30000, while ints without an
        /// initializer start at 0 and strings at an empty string. LINQ to SQL also needs a
        /// parameterless constructor to materialize rows read from the table.
        /// </summary>
        public TAB_REMOCON()
        {
        }

        /// <summary>
        /// Builds a field-by-field copy of tab covering the same columns that Equals compares, so a
        /// fresh copy always compares equal to its source. tab must not be null, because its first
        /// property read would throw NullReferenceException. String columns end up sharing the same
        /// string instances, which is harmless because strings are immutable and each setter
        /// replaces the reference instead of editing it.
        /// </summary>
        public TAB_REMOCON(TAB_REMOCON tab)
        {
            // The key is copied as well, so the copy addresses the same table row as the source.
            this.Primarykey = tab.Primarykey;
            this.RemoconUse = tab.RemoconUse;
            this.DoAuth = tab.DoAuth;
            // The ten ID/name pairs are copied one property at a time because the class has no
            // array or indexer over them.
            this.RemoconId1 = tab.RemoconId1;            // RM-ID①
            this.RemoconName1 = tab.RemoconName1;        // RM名称①
            this.RemoconId2 = tab.RemoconId2;            // RM-ID②
            this.RemoconName2 = tab.RemoconName2;        // RM名称②
            this.RemoconId3 = tab.RemoconId3;            // RM-ID③
            this.RemoconName3 = tab.RemoconName3;        // RM名称③
            this.RemoconId4 = tab.RemoconId4;            // RM-ID④
            this.RemoconName4 = tab.RemoconName4;        // RM名称④
            this.RemoconId5 = tab.RemoconId5;            // RM-ID⑤
            this.RemoconName5 = tab.RemoconName5;        // RM名称⑤
            this.RemoconId6 = tab.RemoconId6;            // RM-ID⑥
            this.RemoconName6 = tab.RemoconName6;        // RM名称⑥
            this.RemoconId7 = tab.RemoconId7;            // RM-ID⑦
            this.RemoconName7 = tab.RemoconName7;        // RM名称⑦
            this.RemoconId8 = tab.RemoconId8;            // RM-ID⑧
            this.RemoconName8 = tab.RemoconName8;        // RM名称⑧
            this.RemoconId9 = tab.RemoconId9;            // RM-ID⑨
            this.RemoconName9 = tab.RemoconName9;        // RM名称⑨
            this.RemoconId10 = tab.RemoconId10;          // RM-ID⑩
            this.RemoconName10 = tab.RemoconName10;      // RM名称⑩
            // Copied as a plain int; this class enforces no relation between it and the lengths of
            // AuthCallNum1 to AuthCallNum10.
            this.AuthCallNumDigits = tab.AuthCallNumDigits;
            this.AuthCallNum1 = tab.AuthCallNum1;        // 通報先認証番号①
            this.AuthCallNum2 = tab.AuthCallNum2;        // 通報先認証番号②
            this.AuthCallNum3 = tab.AuthCallNum3;        // 通報先認証番号③
            this.AuthCallNum4 = tab.AuthCallNum4;        // 通報先認証番号④
            this.AuthCallNum5 = tab.AuthCallNum5;        // 通報先認証番号⑤
            this.AuthCallNum6 = tab.AuthCallNum6;        // 通報先認証番号⑥
            this.AuthCallNum7 = tab.AuthCallNum7;        // 通報先認証番号⑦
            this.AuthCallNum8 = tab.AuthCallNum8;        // 通報先認証番号⑧
            this.AuthCallNum9 = tab.AuthCallNum9;        // 通報先認証番号⑨
            this.AuthCallNum10 = tab.AuthCallNum10;      // 通報先認証番号⑩
            // Mode, method and stop method are int codes whose named values are listed in the
            // define block above the class; the copy keeps the raw numbers without checking them
            // against that list.
            this.RemoconMode = tab.RemoconMode;
            this.RemoconMethod = tab.RemoconMethod;
            this.RemoconStopMethod = tab.RemoconStopMethod;
            // Button counts are copied as plain ints; nothing here limits them to a range.
            this.ShortRemoconOnetouchNum = tab.ShortRemoconOnetouchNum;    // 短縮ワンタッチボタン設定数
            this.ShortRemoconGuidanceNum = tab.ShortRemoconGuidanceNum;    // 短縮音声ガイダンスボタン設定数
            this.ShortRemoconUseStop = tab.ShortRemoconUseStop;
            this.LineType = tab.LineType;                // 電話回線種別
            this.BellCount = tab.BellCount;              // 着信回数
            this.LineDisconnectAlarm = tab.LineDisconnectAlarm; // 断線アラーム機能
            // Bell timings are copied as they are; this class does not check how the on, off and
            // none times relate to each other.
            this.BellOnMs = tab.BellOnMs;
            this.BellOffMs = tab.BellOffMs;
            this.BellNoneMs = tab.BellNoneMs;
            this.ParallelPhoneDetect = tab.ParallelPhoneDetect;            // 並列接続受話器検出機能
            this.ParallelPhoneDetectDelayMs = tab.ParallelPhoneDetectDelayMs;       // 受話器降ろし検出時間(ms)
            this.DialActiveGuardEnable = tab.DialActiveGuardEnable;                 // IJ入出力禁止期間機能
            this.BusyToneJudgeCount = tab.BusyToneJudgeCount;              // 待ち受け可否判定回数
            this.OperationTimeoutMs = tab.OperationTimeoutMs;              // 応答時間監視時間(ms) 0：監視しない
            this.DtmfIntervalMs = tab.DtmfIntervalMs;                      // ダイヤル送出間隔(ms)
            this.OperableCount = tab.OperableCount;                        // 同時数監視回数
            // The detection settings from here on use int codes whose allowed values are listed in
            // comments beside their properties; the copy passes codes through unchanged.
            this.BusyToneDetectMethod = tab.BusyToneDetectMethod;          // 話中音検出方法
            this.BusyToneDetectHz = tab.BusyToneDetectHz;                  // 話中音検出周波数(Hz)
            this.OnHookDetectReverse = tab.OnHookDetectReverse;            // 相手切断検出(逆接)
            this.OnHookDetectBusyTone = tab.OnHookDetectBusyTone;          // 相手切断検出(話中音)
            this.OnHookDetectCpc = tab.OnHookDetectCpc;                    // 相手切断検出(CPC)
            this.CpcDetectMs = tab.CpcDetectMs;                     // 相手切断検出(CPC)判定(msec)
            this.BusyToneOnDetectDelayMs = tab.BusyToneOnDetectDelayMs;    // 話中音検出遅延時間(Bon)
            this.BusyToneOffDetectDelayMs = tab.BusyToneOffDetectDelayMs;  // 話中音検出遅延時間(Boff)
            this.EchoCancelEnable = tab.EchoCancelEnable;                  // エコーキャンセル有効・無効設定
            this.LineOutVolumeGain = tab.LineOutVolumeGain;                // IO音量調整
            this.OnHookDetectDelayMs = tab.OnHookDetectDelayMs;            // 相手切断検出時間
            this.VoltageLevelFixMs = tab.VoltageLevelFixMs;                // 端子電圧状態固定時間
            this.VoltageLevelRefixMs = tab.VoltageLevelRefixMs;            // 端子電圧状態復帰固定時間
            // Last column copied; the matching condition is also the last one in Equals, and
            // keeping both lists in the same order makes a missing column easy to spot.
            this.BellDetectPolarityJudge = tab.BellDetectPolarityJudge;    // 着信極性判定有効(NTT特番)
        }

        /// <summary>
        /// Compares every mapped column of this instance with tab and returns true only when all
        /// are equal. This is an overload taking TAB_REMOCON, not an override of Object.Equals, so
        /// calls through an object reference and collections using the default comparer fall back
        /// to reference equality, and GetHashCode is the inherited one.
        /// </summary>
        public bool Equals(TAB_REMOCON tab)
        {
            // Single result variable so the method has one exit point for both the null case and
            // the comparison.
            bool ret;

            // 引数がNullの場合は、等しくありません
            if (tab == null)
            {
                ret = false;
            }
            else
            {
                // The conditions are joined with && so evaluation stops at the first differing
                // column. String columns compare by value with the string == operator, which is
                // ordinal and case-sensitive, so "abc" and "ABC" differ. Primarykey is included,
                // so two rows with identical settings but different keys are unequal.
                ret = ((this.Primarykey == tab.Primarykey) &&
                        (this.RemoconUse == tab.RemoconUse) &&
                        (this.DoAuth == tab.DoAuth) &&
                        (this.RemoconId1 == tab.RemoconId1) &&            // RM-ID①
                        (this.RemoconName1 == tab.RemoconName1) &&        // RM名称①
                        (this.RemoconId2 == tab.RemoconId2) &&            // RM-ID②
                        (this.RemoconName2 == tab.RemoconName2) &&        // RM名称②
                        (this.RemoconId3 == tab.RemoconId3) &&            // RM-ID③
                        (this.RemoconName3 == tab.RemoconName3) &&        // RM名称③
                        (this.RemoconId4 == tab.RemoconId4) &&            // RM-ID④
                        (this.RemoconName4 == tab.RemoconName4) &&        // RM名称④
                        (this.RemoconId5 == tab.RemoconId5) &&            // RM-ID⑤
                        (this.RemoconName5 == tab.RemoconName5) &&        // RM名称⑤
                        (this.RemoconId6 == tab.RemoconId6) &&            // RM-ID⑥
                        (this.RemoconName6 == tab.RemoconName6) &&        // RM名称⑥
                        (this.RemoconId7 == tab.RemoconId7) &&            // RM-ID⑦
                        (this.RemoconName7 == tab.RemoconName7) &&        // RM名称⑦
                        (this.RemoconId8 == tab.RemoconId8) &&            // RM-ID⑧
                        (this.RemoconName8 == tab.RemoconName8) &&        // RM名称⑧
                        (this.RemoconId9 == tab.RemoconId9) &&            // RM-ID⑨
                        (this.RemoconName9 == tab.RemoconName9) &&        // RM名称⑨
                        (this.RemoconId10 == tab.RemoconId10) &&          // RM-ID⑩
                        (this.RemoconName10 == tab.RemoconName10) &&      // RM名称⑩
                        (this.AuthCallNumDigits == tab.AuthCallNumDigits) &&      // 通報先認証番号桁数
                        (this.AuthCallNum1 == tab.AuthCallNum1) &&        // 通報先認証番号①
                        (this.AuthCallNum2 == tab.AuthCallNum2) &&        // 通報先認証番号②
                        (this.AuthCallNum3 == tab.AuthCallNum3) &&        // 通報先認証番号③
                        (this.AuthCallNum4 == tab.AuthCallNum4) &&        // 通報先認証番号④
                        (this.AuthCallNum5 == tab.AuthCallNum5) &&        // 通報先認証番号⑤
                        (this.AuthCallNum6 == tab.AuthCallNum6) &&        // 通報先認証番号⑥
                        (this.AuthCallNum7 == tab.AuthCallNum7) &&        // 通報先認証番号⑦
                        (this.AuthCallNum8 == tab.AuthCallNum8) &&        // 通報先認証番号⑧
                        (this.AuthCallNum9 == tab.AuthCallNum9) &&        // 通報先認証番号⑨
                        (this.AuthCallNum10 == tab.AuthCallNum10) &&      // 通報先認証番号⑩
                        (this.RemoconMode == tab.RemoconMode) &&                  // 遠隔操作方式
                        (this.RemoconMethod == tab.RemoconMethod) &&              // 遠隔操作方式
                        (this.RemoconStopMethod == tab.RemoconStopMethod) &&              // 遠隔操作停止方式
                        (this.ShortRemoconOnetouchNum == tab.ShortRemoconOnetouchNum) &&  // 短縮ワンタッチボタン設定数
                        (this.ShortRemoconGuidanceNum == tab.ShortRemoconGuidanceNum) &&  // 短縮音声ガイダンスボタン設定数
                        (this.ShortRemoconUseStop == tab.ShortRemoconUseStop) &&
                        (this.LineType == tab.LineType) &&                // 電話回線種別
                        (this.BellCount == tab.BellCount) &&              // 着信回数
                        (this.LineDisconnectAlarm == tab.LineDisconnectAlarm) && // 断線アラーム機能
                        (this.BellOnMs == tab.BellOnMs) &&
                        (this.BellOffMs == tab.BellOffMs) &&
                        (this.BellNoneMs == tab.BellNoneMs) &&
                        (this.ParallelPhoneDetect == tab.ParallelPhoneDetect) &&            // 並列接続受話器検出機能
                        (this.ParallelPhoneDetectDelayMs == tab.ParallelPhoneDetectDelayMs) &&       // 受話器降ろし検出時間
                        (this.DialActiveGuardEnable == tab.DialActiveGuardEnable) &&                 // IJ入出力禁止期間機能
                        (this.BusyToneJudgeCount == tab.BusyToneJudgeCount) &&
                        (this.OperationTimeoutMs == tab.OperationTimeoutMs) &&
                        (this.DtmfIntervalMs == tab.DtmfIntervalMs) &&
                        (this.OperableCount == tab.OperableCount) &&
                        (this.BusyToneDetectMethod == tab.BusyToneDetectMethod) &&          // 話中音検出方法
                        (this.BusyToneDetectHz == tab.BusyToneDetectHz) &&                  // 話中音検出周波数
                        (this.OnHookDetectReverse == tab.OnHookDetectReverse) &&            // 相手切断検出(逆接)
                        (this.OnHookDetectBusyTone == tab.OnHookDetectBusyTone) &&          // 相手切断検出(話中音)
                        (this.OnHookDetectCpc == tab.OnHookDetectCpc) &&                    // 相手切断検出(CPC)
                        (this.CpcDetectMs == tab.CpcDetectMs) &&                     // 相手切断検出(CPC)判定(msec)
                        (this.BusyToneOnDetectDelayMs == tab.BusyToneOnDetectDelayMs) &&    // 話中音検出遅延時間(Bon)
                        (this.BusyToneOffDetectDelayMs == tab.BusyToneOffDetectDelayMs) &&  // 話中音検出遅延時間(Boff)
                        (this.EchoCancelEnable == tab.EchoCancelEnable) &&                  // エコーキャンセル有効・無効設定
                        (this.LineOutVolumeGain == tab.LineOutVolumeGain) &&
                        (this.OnHookDetectDelayMs == tab.OnHookDetectDelayMs) &&            // 相手切断検出時間
                        (this.VoltageLevelFixMs == tab.VoltageLevelFixMs) &&                // 端子電圧状態固定時間
                        (this.VoltageLevelRefixMs == tab.VoltageLevelRefixMs) &&            // 端子電圧状態復帰固定時間
                        (this.BellDetectPolarityJudge == tab.BellDetectPolarityJudge));     // 着信極性判定有効(NTT特番)
            }
            // Returns false for null input and otherwise the result of the column-by-column
            // comparison.
            return ret;
        }
        
        /// <summary>
        /// Primary key of the mapped row; a new instance defaults to 1, so an entity saved without
        /// setting it targets the row keyed 1.
        /// </summary>
        [Column(Name = "Primarykey", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int Primarykey { get; set; } = 1;

        /// <summary>
        /// No initializer, so a new instance starts at 0; this class gives no list of its allowed
        /// values.
        /// </summary>
        [Column(Name = "RemoconUse", DbType = "INT NOT NULL", CanBeNull = false)]
        public int RemoconUse { get; set; }

        /// <summary>
        /// Also starts at 0 in a new instance; Equals and the copy constructor treat it like any
        /// other int column.
        /// </summary>
        [Column(Name = "DoAuth", DbType = "INT NOT NULL", CanBeNull = false)]
        public int DoAuth { get; set; }

        /// <summary>
        /// First of ten ID/name pairs numbered 1 to 10. Each ID column is declared VarChar(08) and
        /// each name VarChar(92), and every string starts as an empty string rather than null to
        /// match the NOT NULL and CanBeNull = false mapping.
        /// </summary>
        [Column(Name = "RemoconId1", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId1 { get; set; } = "";

        /// <summary>
        /// The VarChar(92) length is declared only in the mapping; no C# code in this class trims
        /// or checks a name before it is written.
        /// </summary>
        [Column(Name = "RemoconName1", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName1 { get; set; } = "";

        [Column(Name = "RemoconId2", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId2 { get; set; } = "";

        [Column(Name = "RemoconName2", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName2 { get; set; } = "";

        [Column(Name = "RemoconId3", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId3 { get; set; } = "";

        [Column(Name = "RemoconName3", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName3 { get; set; } = "";

        [Column(Name = "RemoconId4", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId4 { get; set; } = "";

        [Column(Name = "RemoconName4", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName4 { get; set; } = "";

        [Column(Name = "RemoconId5", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId5 { get; set; } = "";

        [Column(Name = "RemoconName5", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName5 { get; set; } = "";

        [Column(Name = "RemoconId6", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId6 { get; set; } = "";

        [Column(Name = "RemoconName6", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName6 { get; set; } = "";

        [Column(Name = "RemoconId7", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId7 { get; set; } = "";

        [Column(Name = "RemoconName7", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName7 { get; set; } = "";

        [Column(Name = "RemoconId8", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId8 { get; set; } = "";

        [Column(Name = "RemoconName8", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName8 { get; set; } = "";

        [Column(Name = "RemoconId9", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId9 { get; set; } = "";

        [Column(Name = "RemoconName9", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName9 { get; set; } = "";

        /// <summary>
        /// Tenth and last pair; code that loops over the pairs has to name each property
        /// explicitly, since there is no indexed access.
        /// </summary>
        [Column(Name = "RemoconId10", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId10 { get; set; } = "";

        [Column(Name = "RemoconName10", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName10 { get; set; } = "";

        /// <summary>
        /// Digit count that goes with the authentication numbers below; a new instance holds 0.
        /// </summary>
        [Column(Name = "AuthCallNumDigits", DbType = "INT NOT NULL", CanBeNull = false)]
        public int AuthCallNumDigits { get; set; }
        
        /// <summary>
        /// First of ten authentication numbers, each declared VarChar(22) NOT NULL and initialized
        /// to an empty string; as with the names, the declared length lives only in the mapping.
        /// </summary>
        [Column(Name = "AuthCallNum1", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum1 { get; set; } = "";

        [Column(Name = "AuthCallNum2", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum2 { get; set; } = "";

        [Column(Name = "AuthCallNum3", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum3 { get; set; } = "";

        [Column(Name = "AuthCallNum4", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum4 { get; set; } = "";

        [Column(Name = "AuthCallNum5", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum5 { get; set; } = "";

        [Column(Name = "AuthCallNum6", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum6 { get; set; } = "";

        [Column(Name = "AuthCallNum7", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum7 { get; set; } = "";

        [Column(Name = "AuthCallNum8", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum8 { get; set; } = "";

        [Column(Name = "AuthCallNum9", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum9 { get; set; } = "";
        
        /// <summary>
        /// Tenth and last authentication number, matching the ten ID/name pairs above in count.
        /// </summary>
        [Column(Name = "AuthCallNum10", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum10 { get; set; } = "";
        
        /// <summary>
        /// Holds one of the RemoconMode codes from the define block above as a raw int, starting at
        /// 0 in a new instance.
        /// </summary>
        [Column(Name = "RemoconMode", DbType = "INT NOT NULL", CanBeNull = false)]
        public int RemoconMode { get; set; }

        /// <summary>
        /// Raw int for one of the RemoconMethod codes from the define block; starts at 0.
        /// </summary>
        [Column(Name = "RemoconMethod", DbType = "INT NOT NULL", CanBeNull = false)]
        public int RemoconMethod { get; set; }
        
        /// <summary>
        /// Raw int for a RemoconStopMethod code; the define block lists a none entry and five stop
        /// variants.
        /// </summary>
        [Column(Name = "RemoconStopMethod", DbType = "INT NOT NULL", CanBeNull = false)]
        public int RemoconStopMethod { get; set; }
        
        /// <summary>
        /// Defaults to 1 while the guidance count below defaults to 0, so a new instance starts
        /// with one one-touch button and no guidance buttons configured.
        /// </summary>
        [Column(Name = "ShortRemoconOnetouchNum", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ShortRemoconOnetouchNum { get; set; } = 1;   // 短縮ワンタッチボタン設定数
        
        /// <summary>
        /// No initializer, so a new instance holds 0.
        /// </summary>
        [Column(Name = "ShortRemoconGuidanceNum", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ShortRemoconGuidanceNum { get; set; }        // 短縮音声ガイダンスボタン設定数
        
        /// <summary>
        /// Raw int for a ShortRemoconUseStop code, whose yes and no values are named in the define
        /// block; starts at 0.
        /// </summary>
        [Column(Name = "ShortRemoconUseStop", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ShortRemoconUseStop { get; set; }
        
        /// <summary>
        /// No initializer, so a new instance holds 0, which the define block above lists as the
        /// auto-detect line type.
        /// </summary>
        [Column(Name = "LineType", DbType = "INT NOT NULL", CanBeNull = false)]
        public int LineType { get; set; }           // 電話回線種別

        /// <summary>
        /// BellCount and LineDisconnectAlarm below both start at 1 in a new instance, unlike most
        /// int flags here, which start at 0.
        /// </summary>
        [Column(Name = "BellCount", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellCount { get; set; } = 1;     // 着信回数

        [Column(Name = "LineDisconnectAlarm", DbType = "INT NOT NULL", CanBeNull = false)]
        public int LineDisconnectAlarm { get; set; } = 1;  // 断線アラーム機能

        /// <summary>
        /// Bell on, off and none timings default to 100, 700 and 3000. As with every initializer
        /// here, these apply only to instances built in code, because rows read from the table
        /// overwrite them with the stored column values.
        /// </summary>
        [Column(Name = "BellOnMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellOnMs { get; set; } = 100;

        [Column(Name = "BellOffMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellOffMs { get; set; } = 700;

        [Column(Name = "BellNoneMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellNoneMs { get; set; } = 3000;

        /// <summary>
        /// Starts at 0 while ParallelPhoneDetectDelayMs below starts at 1000, so a new instance has
        /// the delay preset even though this flag holds 0.
        /// </summary>
        [Column(Name = "ParallelPhoneDetect", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ParallelPhoneDetect { get; set; }     // 並列接続受話器検出機能

        [Column(Name = "ParallelPhoneDetectDelayMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ParallelPhoneDetectDelayMs { get; set; } = 1000;  // 受話器降ろし検出時間(ms)

        /// <summary>
        /// No initializer, so a new instance holds 0.
        /// </summary>
        [Column(Name = "DialActiveGuardEnable", DbType = "INT NOT NULL", CanBeNull = false)]
        public int DialActiveGuardEnable { get; set; }     // IJ入出力禁止期間機能

        /// <summary>
        /// Defaults to 4; like the other counts here it is a plain int with no range check in this
        /// class.
        /// </summary>
        [Column(Name = "BusyToneJudgeCount", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyToneJudgeCount { get; set; } = 4;        // 待ち受け可否判定回数

        /// <summary>
        /// Held as uint although the column is declared INT; the default 30000 ms is 30 seconds.
        /// </summary>
        [Column(Name = "OperationTimeoutMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public uint OperationTimeoutMs { get; set; } = 30000;     // 応答時間監視時間(ms) 0：監視しない
        
        /// <summary>
        /// Also a uint mapped to an INT column; the default 5000 ms is 5 seconds.
        /// </summary>
        [Column(Name = "DtmfIntervalMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public uint DtmfIntervalMs { get; set; } = 5000;          // ダイヤル送出間隔(ms)

        /// <summary>
        /// Defaults to 3 in a new instance.
        /// </summary>
        [Column(Name = "OperableCount", DbType = "INT NOT NULL", CanBeNull = false)]
        public int OperableCount { get; set; } = 3;

        /* define BusyToneDetectMethodStr 
         * "0":"制限なし",
         * "1":"100ms刻み",
         * "2":"1000ms刻み",
         * "3":"Boff同期"
         */
        [Column(Name = "BusyToneDetectMethod", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyToneDetectMethod { get; set; }            // 話中音検出方法

        /* define BusyToneDetectHzStr
         * "0":"350～450",
         * "1":"350～530",
         * "2":"400",
         * "3":"660",
         * "4":"330～530"
         */
        [Column(Name = "BusyToneDetectHz", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyToneDetectHz { get; set; } = 400;                  // 話中音検出周波数(Hz)

        /* define OnHookDetectReverseStr
         * "0":"無効",
         * "1":"音声",
         * "2":"逆接",
         * "3":"無音",
         * "4":"逆接＆(無音 or 音声)"
         */
        [Column(Name = "OnHookDetectReverse", DbType = "INT NOT NULL", CanBeNull = false)]
        public int OnHookDetectReverse { get; set; } = 4;          // 相手切断検出(逆接)

        /* define String OnHookDetectBusyToneStr 
         * "0":"無効",
         * "1":"有効"
         */
        [Column(Name = "OnHookDetectBusyTone", DbType = "INT NOT NULL", CanBeNull = false)]
        public int OnHookDetectBusyTone { get; set; } = 1;        // 相手切断検出(話中音)

        /* define String OnHookDetectCpcStr 
         * "0":"無効",
         * "1":"有効",
         * "2":"無効のみ"
         */
        [Column(Name = "OnHookDetectCpc", DbType = "INT NOT NULL", CanBeNull = false)]
        public int OnHookDetectCpc { get; set; } = 2;                   // 相手切断検出(CPC)
        
        /// <summary>
        /// Defaults to 600. Because OnHookDetectCpc above defaults to 2, a new instance starts on
        /// option "2" of that list.
        /// </summary>
        [Column(Name = "CpcDetectMs", DbType = "INT NOT NULL", CanBeNull = false)]
       public int CpcDetectMs { get; set; } = 600;                   // 相手切断検出(CPC)判定(msec)

        /* define BusyToneDetectDelayStr 
         * 0 "無効", 
         * 20 "20msec", 
         * 30 "30msec", 
         * 40 "40msec", 
         * 50 "50msec", 
         * 60 "60msec"
         */
        [Column(Name = "BusyToneOnDetectDelayMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyToneOnDetectDelayMs { get; set; } = 60;       // 話中音検出遅延時間(Bon)

        /// <summary>
        /// Both delay properties store the millisecond count itself from the BusyToneDetectDelayStr
        /// list above, so 60 selects the 60msec entry and 0 the first entry; Bon and Boff both
        /// default to 60.
        /// </summary>
        [Column(Name = "BusyToneOffDetectDelayMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyToneOffDetectDelayMs { get; set; } = 60;      // 話中音検出遅延時間(Boff)

        /* define String EchoCancelEnableStr
         * "0":"エコーキャンセル無効",
         * "1":"エコーキャンセル有効",
         */
        [Column(Name = "EchoCancelEnable", DbType = "INT NOT NULL", CanBeNull = false)]
        public int EchoCancelEnable { get; set; } = 1;             // エコーキャンセル有効・無効設定

        /// <summary>
        /// No initializer, so a new instance starts with a gain of 0; no list of allowed values is
        /// given for it here.
        /// </summary>
        [Column(Name = "LineOutVolumeGain", DbType = "INT NOT NULL", CanBeNull = false)]
        public int LineOutVolumeGain { get; set; }                 // IO音量調整

        /* define OnHookDetectDelayStr
         * "200msec",
         * "500msec",
         * "1sec",
         * "2sec",
         * "4sec",
         * "10sec",
         * "無効"
         */
        [Column(Name = "OnHookDetectDelayMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int OnHookDetectDelayMs { get; set; } = 1000;       // 相手切断検出時間

        /* define VoltageLevelFixStr
         * "無効",
         * "1sec",
         * "2sec",
         * "3sec",
         * "4sec",
         * "5sec",
         * "6sec",
         * "7sec"
         */
        [Column(Name = "VoltageLevelFixMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int VoltageLevelFixMs { get; set; } = 4000;         // 端子電圧状態固定時間

        /* define VoltageLevelRefixStr
         * "無効",
         * "1sec",
         * "2sec",
         * "3sec",
         * "4sec",
         * "5sec",
         * "6sec",
         * "7sec"
         */
        [Column(Name = "VoltageLevelRefixMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int VoltageLevelRefixMs { get; set; } = 4000;           // 端子電圧状態復帰固定時間

        /* define BellDetectPolarityJudgeStr
         * "0":"使用しない",
         * "1":"使用する"
         */
        [Column(Name = "BellDetectPolarityJudge", DbType = "INT NOT NULL", CanBeNull = false)]
       public int BellDetectPolarityJudge { get; set; } = 1;   // 着信極性判定有効(NTT特番)

    }
}
