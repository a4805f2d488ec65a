/*
 * Maps one row of t_Remocon for LINQ to SQL. Each property is bound to a column through its Column
 * attribute, and Primarykey is the key, defaulting to 1. The properties hold on/off and
 * authentication flags, ten ID/name slots, ten authentication codes, mode settings, and line
 * timing and detection values, most of them integers with initializer defaults. The copy
 * constructor and Equals walk the same properties in the same order. A copy therefore compares
 * equal to its source under Equals until either side changes. Any property added to the class must
 * be added to both members, or copies will lose it and comparisons will ignore it.
 */
namespace Common.Database.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Xml.Serialization;

    /// <summary>
    /// 回線プロファイル構造体
    /// </summary>
    [Table(Name = "t_Remocon")]
    public class TAB_REMOCON
    {
        /// <summary>プライマリキー</summary>
        [Column(Name = "Primarykey", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int Primarykey { get; set; } = 1;

        /// <summary>リモコン機能</summary>
        [Column(Name = "RemoconUse", DbType = "INT NOT NULL", CanBeNull = false)]
        public int RemoconUse { get; set; }

        /// <summary>本人認証</summary>
        [Column(Name = "DoAuth", DbType = "INT NOT NULL", CanBeNull = false)]
        public int DoAuth { get; set; }

        /// <summary>リモコンID</summary>
        [Column(Name = "RemoconId1", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId1 { get; set; } = "";

        /// <summary>リモコン名</summary>
        [Column(Name = "RemoconName1", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName1 { get; set; } = "";

        /// <summary>リモコンID</summary>
        [Column(Name = "RemoconId2", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId2 { get; set; } = "";

        /// <summary>リモコン名</summary>
        [Column(Name = "RemoconName2", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName2 { get; set; } = "";

        /// <summary>リモコンID</summary>
        [Column(Name = "RemoconId3", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId3 { get; set; } = "";

        /// <summary>リモコン名</summary>
        [Column(Name = "RemoconName3", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName3 { get; set; } = "";

        /// <summary>リモコンID</summary>
        [Column(Name = "RemoconId4", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId4 { get; set; } = "";

        /// <summary>リモコン名</summary>
        [Column(Name = "RemoconName4", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName4 { get; set; } = "";

        /// <summary>リモコンID</summary>
        [Column(Name = "RemoconId5", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId5 { get; set; } = "";

        /// <summary>リモコン名</summary>
        [Column(Name = "RemoconName5", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName5 { get; set; } = "";

        /// <summary>リモコンID</summary>
        [Column(Name = "RemoconId6", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId6 { get; set; } = "";

        /// <summary>リモコン名</summary>
        [Column(Name = "RemoconName6", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName6 { get; set; } = "";

        /// <summary>リモコンID</summary>
        [Column(Name = "RemoconId7", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId7 { get; set; } = "";

        /// <summary>リモコン名</summary>
        [Column(Name = "RemoconName7", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName7 { get; set; } = "";

        /// <summary>リモコンID</summary>
        [Column(Name = "RemoconId8", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId8 { get; set; } = "";

        /// <summary>リモコン名</summary>
        [Column(Name = "RemoconName8", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName8 { get; set; } = "";

        /// <summary>リモコンID</summary>
        [Column(Name = "RemoconId9", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId9 { get; set; } = "";

        /// <summary>リモコン名</summary>
        [Column(Name = "RemoconName9", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName9 { get; set; } = "";

        /// <summary>リモコンID</summary>
        [Column(Name = "RemoconId10", DbType = "VarChar(08) NOT NULL", CanBeNull = false)]
        public string RemoconId10 { get; set; } = "";

        /// <summary>リモコン名</summary>
        [Column(Name = "RemoconName10", DbType = "VarChar(92) NOT NULL", CanBeNull = false)]
        public string RemoconName10 { get; set; } = "";

        /// <summary>認証コード桁数</summary>
        [Column(Name = "AuthCallNumDigits", DbType = "INT NOT NULL", CanBeNull = false)]
        public int AuthCallNumDigits { get; set; }

        /// <summary>認証コード1</summary>
        [Column(Name = "AuthCallNum1", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum1 { get; set; } = "";

        /// <summary>認証コード2</summary>
        [Column(Name = "AuthCallNum2", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum2 { get; set; } = "";

        /// <summary>認証コード3</summary>
        [Column(Name = "AuthCallNum3", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum3 { get; set; } = "";

        /// <summary>認証コード4</summary>
        [Column(Name = "AuthCallNum4", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum4 { get; set; } = "";

        /// <summary>認証コード5</summary>
        [Column(Name = "AuthCallNum5", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum5 { get; set; } = "";

        /// <summary>認証コード6</summary>
        [Column(Name = "AuthCallNum6", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum6 { get; set; } = "";

        /// <summary>認証コード7</summary>
        [Column(Name = "AuthCallNum7", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum7 { get; set; } = "";

        /// <summary>認証コード8</summary>
        [Column(Name = "AuthCallNum8", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum8 { get; set; } = "";

        /// <summary>認証コード9</summary>
        [Column(Name = "AuthCallNum9", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum9 { get; set; } = "";

        /// <summary>認証コード10</summary>
        [Column(Name = "AuthCallNum10", DbType = "VarChar(22) NOT NULL", CanBeNull = false)]
        public string AuthCallNum10 { get; set; } = "";

        /// <summary>リモコンモード</summary>
        [Column(Name = "RemoconMode", DbType = "INT NOT NULL", CanBeNull = false)]
        public int RemoconMode { get; set; }

        /// <summary>リモコン方法</summary>
        [Column(Name = "RemoconMethod", DbType = "INT NOT NULL", CanBeNull = false)]
        public int RemoconMethod { get; set; }

        /// <summary>リモコン停止方法</summary>
        [Column(Name = "RemoconStopMethod", DbType = "INT NOT NULL", CanBeNull = false)]
        public int RemoconStopMethod { get; set; }

        /// <summary>略リモコン一次案内桁数</summary>
        [Column(Name = "ShortRemoconOnetouchNum", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ShortRemoconOnetouchNum { get; set; } = 1;

        /// <summary>略リモコン二次案内桁数</summary>
        [Column(Name = "ShortRemoconGuidanceNum", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ShortRemoconGuidanceNum { get; set; }

        /// <summary>略リモコン停止ユーズ</summary>
        [Column(Name = "ShortRemoconUseStop", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ShortRemoconUseStop { get; set; }

        /// <summary>回線種別</summary>
        [Column(Name = "LineType", DbType = "INT NOT NULL", CanBeNull = false)]
        public int LineType { get; set; }

        /// <summary>呼出音回数</summary>
        [Column(Name = "BellCount", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellCount { get; set; } = 1;

        /// <summary>回線断アラーム</summary>
        [Column(Name = "LineDisconnectAlarm", DbType = "INT NOT NULL", CanBeNull = false)]
        public int LineDisconnectAlarm { get; set; } = 1;

        /// <summary>呼出音オン時間(ms)</summary>
        [Column(Name = "BellOnMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellOnMs { get; set; } = 100;
        
        /// <summary>呼出オフ時間(ms)</summary>
        [Column(Name = "BellOffMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellOffMs { get; set; } = 700;

        /// <summary>呼出音なし時間(ms)</summary>
        [Column(Name = "BellNoneMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellNoneMs { get; set; } = 3000;

        /// <summary>混線検出（上げ）</summary>
        [Column(Name = "ParallelPhoneDetect", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ParallelPhoneDetect { get; set; }

        /// <summary>混線検出遅延時間(ms)</summary>
        [Column(Name = "ParallelPhoneDetectDelayMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ParallelPhoneDetectDelayMs { get; set; } = 1000;

        /// <summary>発呼誘導ガード</summary>
        [Column(Name = "DialActiveGuardEnable", DbType = "INT NOT NULL", CanBeNull = false)]
        public int DialActiveGuardEnable { get; set; }


        /// <summary>話中音判定回数</summary>
        [Column(Name = "BusyToneJudgeCount", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyToneJudgeCount { get; set; } = 4;

        /// <summary>操作タイムアウト(時間(ms)</summary>
        [Column(Name = "OperationTimeoutMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public UInt32 OperationTimeoutMs { get; set; } = 30000;

        /// <summary>DTMF間隔(ms)</summary>
        [Column(Name = "DtmfIntervalMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public UInt32 DtmfIntervalMs { get; set; } = 5000;

        /// <summary>操作可能回数</summary>
        [Column(Name = "OperableCount", DbType = "INT NOT NULL", CanBeNull = false)]
        public int OperableCount { get; set; } = 3;

        /// <summary>話中音検出方法</summary>
        [Column(Name = "BusyToneDetectMethod", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyToneDetectMethod { get; set; }

        /// <summary>話中音検出Hz</summary>
        [Column(Name = "BusyToneDetectHz", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyToneDetectHz { get; set; } = 400;

        /// <summary>終話検出--２回線受話器転結検出</summary>
        [Column(Name = "OnHookDetectReverse", DbType = "INT NOT NULL", CanBeNull = false)]
        public int OnHookDetectReverse { get; set; } = 4;

        /// <summary>終話検出--話中音</summary>
        [Column(Name = "OnHookDetectBusyTone", DbType = "INT NOT NULL", CanBeNull = false)]
        public int OnHookDetectBusyTone { get; set; } = 1;
        
        /// <summary>終話検出--ＣＰＣ</summary>
        [Column(Name = "OnHookDetectCpc", DbType = "INT NOT NULL", CanBeNull = false)]
        public int OnHookDetectCpc { get; set; } = 2;

        /// <summary>ＣＰＣ検出時間(ms)</summary>
        [Column(Name = "CpcDetectMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int CpcDetectMs { get; set; } = 600;

        /// <summary>話中音検出待ち時間(on)（ms）</summary>
        [Column(Name = "BusyToneOnDetectDelayMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyToneOnDetectDelayMs { get; set; } = 60;

        /// <summary>話中音オフ検出待ち（ms）</summary>
        [Column(Name = "BusyToneOffDetectDelayMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BusyToneOffDetectDelayMs { get; set; } = 60;

        /// <summary>エコーキャンセル機能</summary>
        [Column(Name = "EchoCancelEnable", DbType = "INT NOT NULL", CanBeNull = false)]
        public int EchoCancelEnable { get; set; } = 1;

        /// <summary>回線出力ゲイン調整</summary>
        [Column(Name = "LineOutVolumeGain", DbType = "INT NOT NULL", CanBeNull = false)]
        public int LineOutVolumeGain { get; set; }

        /// <summary>終話検出時間(ms)</summary>
        [Column(Name = "OnHookDetectDelayMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int OnHookDetectDelayMs { get; set; } = 1000;

        /// <summary>電圧レベル検出時間(ms)</summary>
        [Column(Name = "VoltageLevelFixMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int VoltageLevelFixMs { get; set; } = 4000;

        /// <summary>電圧レベル再検出時間(ms)</summary>
        [Column(Name = "VoltageLevelRefixMs", DbType = "INT NOT NULL", CanBeNull = false)]
        public int VoltageLevelRefixMs { get; set; } = 4000;

        /// <summary>呼出音検出極性判定</summary>
        [Column(Name = "BellDetectPolarityJudge", DbType = "INT NOT NULL", CanBeNull = false)]
        public int BellDetectPolarityJudge { get; set; } = 1;



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TAB_REMOCON() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tab">回線プロファイル構造体</param>
        public TAB_REMOCON(TAB_REMOCON tab)
        {
            // Every mapped property is copied, Primarykey included, so the copy carries the same
            // row key as its source. The argument tab must not be null, because the first read
            // dereferences it and throws NullReferenceException.
            this.Primarykey = tab.Primarykey;
            // RemoconUse and DoAuth are plain integers with no range enforced by this class, so
            // whatever the source holds is carried over unchanged.
            this.RemoconUse = tab.RemoconUse;
            this.DoAuth = tab.DoAuth;

            // The ten ID/name pairs are copied slot by slot, 1 to 10. Strings are immutable in
            // .NET, so sharing the references has the same effect as a deep copy: assigning a new
            // ID later on either object leaves the other unchanged.
            this.RemoconId1 = tab.RemoconId1;
            this.RemoconName1 = tab.RemoconName1;
            this.RemoconId2 = tab.RemoconId2;
            this.RemoconName2 = tab.RemoconName2;
            this.RemoconId3 = tab.RemoconId3;
            this.RemoconName3 = tab.RemoconName3;
            this.RemoconId4 = tab.RemoconId4;
            this.RemoconName4 = tab.RemoconName4;
            this.RemoconId5 = tab.RemoconId5;
            this.RemoconName5 = tab.RemoconName5;
            this.RemoconId6 = tab.RemoconId6;
            this.RemoconName6 = tab.RemoconName6;
            this.RemoconId7 = tab.RemoconId7;
            this.RemoconName7 = tab.RemoconName7;
            this.RemoconId8 = tab.RemoconId8;
            this.RemoconName8 = tab.RemoconName8;
            this.RemoconId9 = tab.RemoconId9;
            this.RemoconName9 = tab.RemoconName9;
            this.RemoconId10 = tab.RemoconId10;
            // A null string in the source is copied as null, even though the initializers start
            // these properties at "" and the columns are declared NOT NULL. Equals then treats
            // that null and "" as different.
            this.RemoconName10 = tab.RemoconName10;


            // The digit count is copied first, followed by the ten codes. Nothing here ties the
            // length of each code to AuthCallNumDigits, so a source whose codes disagree with the
            // count is copied as it stands.
            this.AuthCallNumDigits = tab.AuthCallNumDigits;
            this.AuthCallNum1 = tab.AuthCallNum1;
            this.AuthCallNum2 = tab.AuthCallNum2;
            this.AuthCallNum3 = tab.AuthCallNum3;
            this.AuthCallNum4 = tab.AuthCallNum4;
            this.AuthCallNum5 = tab.AuthCallNum5;
            this.AuthCallNum6 = tab.AuthCallNum6;
            this.AuthCallNum7 = tab.AuthCallNum7;
            this.AuthCallNum8 = tab.AuthCallNum8;
            this.AuthCallNum9 = tab.AuthCallNum9;
            this.AuthCallNum10 = tab.AuthCallNum10;
            // Each assignment is independent of the others, so the grouping and order in this list
            // carry no meaning beyond matching the order used in Equals.
            this.RemoconMode = tab.RemoconMode;

            this.RemoconMethod = tab.RemoconMethod;
            this.RemoconStopMethod = tab.RemoconStopMethod;
            // A new instance starts with ShortRemoconOnetouchNum at 1 and ShortRemoconGuidanceNum
            // at 0. Here both take the source's values, so those defaults reach a copy only when
            // the source still holds them.
            this.ShortRemoconOnetouchNum = tab.ShortRemoconOnetouchNum;
            this.ShortRemoconGuidanceNum = tab.ShortRemoconGuidanceNum;
            this.ShortRemoconUseStop = tab.ShortRemoconUseStop;

            // When the source was built with the parameterless constructor and left untouched, the
            // copy gets LineType 0, BellCount 1, LineDisconnectAlarm 1, BellOnMs 100, BellOffMs
            // 700 and BellNoneMs 3000.
            this.LineType = tab.LineType;
            this.BellCount = tab.BellCount;
            this.LineDisconnectAlarm = tab.LineDisconnectAlarm;
            this.BellOnMs = tab.BellOnMs;
            this.BellOffMs = tab.BellOffMs;
            this.BellNoneMs = tab.BellNoneMs;
            // ParallelPhoneDetect defaults to 0 and its delay to 1000 ms. Both are copied whatever
            // the flag holds, so Equals also reports a changed delay while the flag is 0.
            this.ParallelPhoneDetect = tab.ParallelPhoneDetect;
            this.ParallelPhoneDetectDelayMs = tab.ParallelPhoneDetectDelayMs;

            // DialActiveGuardEnable has no initializer, so a fresh instance holds the int default
            // of 0 until a value is assigned or copied in.
            this.DialActiveGuardEnable = tab.DialActiveGuardEnable;

            // BusyToneJudgeCount defaults to 4 and OperableCount to 3 on a fresh instance. Both
            // are copied as plain integers.
            this.BusyToneJudgeCount = tab.BusyToneJudgeCount;
            // OperationTimeoutMs and DtmfIntervalMs are UInt32 properties whose column DbType is
            // INT. Copying between two instances keeps the unsigned value exactly, such as the
            // defaults 30000 and 5000.
            this.OperationTimeoutMs = tab.OperationTimeoutMs;
            this.DtmfIntervalMs = tab.DtmfIntervalMs;
            this.OperableCount = tab.OperableCount;
            // BusyToneDetectMethod defaults to 0 and BusyToneDetectHz to 400.
            this.BusyToneDetectMethod = tab.BusyToneDetectMethod;
            this.BusyToneDetectHz = tab.BusyToneDetectHz;
            // The three on-hook detection values start at 4, 1 and 2 on a fresh instance. This
            // class gives them no meaning beyond being integers, so they are copied without
            // interpretation.
            this.OnHookDetectReverse = tab.OnHookDetectReverse;
            this.OnHookDetectBusyTone = tab.OnHookDetectBusyTone;
            this.OnHookDetectCpc = tab.OnHookDetectCpc;
            // CpcDetectMs defaults to 600, and the busy-tone on and off wait times both default to
            // 60 ms.
            this.CpcDetectMs = tab.CpcDetectMs;
            this.BusyToneOnDetectDelayMs = tab.BusyToneOnDetectDelayMs;
            this.BusyToneOffDetectDelayMs = tab.BusyToneOffDetectDelayMs;
            // EchoCancelEnable defaults to 1 and LineOutVolumeGain to 0. Any sign or range of the
            // gain is left to other code.
            this.EchoCancelEnable = tab.EchoCancelEnable;
            this.LineOutVolumeGain = tab.LineOutVolumeGain;
            this.OnHookDetectDelayMs = tab.OnHookDetectDelayMs;
            // VoltageLevelFixMs and VoltageLevelRefixMs both default to 4000 ms.
            this.VoltageLevelFixMs = tab.VoltageLevelFixMs;
            this.VoltageLevelRefixMs = tab.VoltageLevelRefixMs;
            // This is the last mapped property. After this assignment the new instance matches tab
            // on every column, so this.Equals(tab) returns true until either side is changed.
            this.BellDetectPolarityJudge = tab.BellDetectPolarityJudge;
        }

        /// <summary>
        /// 一致比較
        /// </summary>
        /// <param name="tab">比較対象の回線プロファイル構造体</param>
        /// <returns>全項目が一致する場合、trueを返す</returns>
        public bool Equals(TAB_REMOCON tab)
        {
            // A null argument gives false instead of throwing. Otherwise every mapped property is
            // compared in the copy constructor's order, joined with &&, so the first difference
            // ends the scan. Strings use ==, an ordinal, case-sensitive value comparison that
            // treats null and "" as different. This is an overload that takes TAB_REMOCON. Because
            // the class overrides neither object.Equals(object) nor GetHashCode, calls made
            // through object, such as those inside collections, still compare references.
            return tab != null ? this.Primarykey == tab.Primarykey
                                 && this.RemoconUse == tab.RemoconUse
                                 && this.DoAuth == tab.DoAuth
                                 && this.RemoconId1 == tab.RemoconId1
                                 && this.RemoconName1 == tab.RemoconName1
                                 && this.RemoconId2 == tab.RemoconId2
                                 && this.RemoconName2 == tab.RemoconName2
                                 && this.RemoconId3 == tab.RemoconId3
                                 && this.RemoconName3 == tab.RemoconName3
                                 && this.RemoconId4 == tab.RemoconId4
                                 && this.RemoconName4 == tab.RemoconName4
                                 && this.RemoconId5 == tab.RemoconId5
                                 && this.RemoconName5 == tab.RemoconName5
                                 && this.RemoconId6 == tab.RemoconId6
                                 && this.RemoconName6 == tab.RemoconName6
                                 && this.RemoconId7 == tab.RemoconId7
                                 && this.RemoconName7 == tab.RemoconName7
                                 && this.RemoconId8 == tab.RemoconId8
                                 && this.RemoconName8 == tab.RemoconName8
                                 && this.RemoconId9 == tab.RemoconId9
                                 && this.RemoconName9 == tab.RemoconName9
                                 && this.RemoconId10 == tab.RemoconId10
                                 && this.RemoconName10 == tab.RemoconName10

                                 && this.AuthCallNumDigits == tab.AuthCallNumDigits
                                 && this.AuthCallNum1 == tab.AuthCallNum1
                                 && this.AuthCallNum2 == tab.AuthCallNum2
                                 && this.AuthCallNum3 == tab.AuthCallNum3
                                 && this.AuthCallNum4 == tab.AuthCallNum4
                                 && this.AuthCallNum5 == tab.AuthCallNum5
                                 && this.AuthCallNum6 == tab.AuthCallNum6
                                 && this.AuthCallNum7 == tab.AuthCallNum7
                                 && this.AuthCallNum8 == tab.AuthCallNum8
                                 && this.AuthCallNum9 == tab.AuthCallNum9
                                 && this.AuthCallNum10 == tab.AuthCallNum10
                                 && this.RemoconMode == tab.RemoconMode

                                 && this.RemoconMethod == tab.RemoconMethod
                                 && this.RemoconStopMethod == tab.RemoconStopMethod
                                 && this.ShortRemoconOnetouchNum == tab.ShortRemoconOnetouchNum
                                 && this.ShortRemoconGuidanceNum == tab.ShortRemoconGuidanceNum
                                 && this.ShortRemoconUseStop == tab.ShortRemoconUseStop

                                 && this.LineType == tab.LineType
                                 && this.BellCount == tab.BellCount
                                 && this.LineDisconnectAlarm == tab.LineDisconnectAlarm
                                 && this.BellOnMs == tab.BellOnMs
                                 && this.BellOffMs == tab.BellOffMs
                                 && this.BellNoneMs == tab.BellNoneMs
                                 && this.ParallelPhoneDetect == tab.ParallelPhoneDetect
                                 && this.ParallelPhoneDetectDelayMs == tab.ParallelPhoneDetectDelayMs

                                 && this.DialActiveGuardEnable == tab.DialActiveGuardEnable

                                 && this.BusyToneJudgeCount == tab.BusyToneJudgeCount
                                 && this.OperationTimeoutMs == tab.OperationTimeoutMs
                                 && this.DtmfIntervalMs == tab.DtmfIntervalMs
                                 && this.OperableCount == tab.OperableCount
                                 && this.BusyToneDetectMethod == tab.BusyToneDetectMethod
                                 && this.BusyToneDetectHz == tab.BusyToneDetectHz
                                 && this.OnHookDetectReverse == tab.OnHookDetectReverse
                                 && this.OnHookDetectBusyTone == tab.OnHookDetectBusyTone
                                 && this.OnHookDetectCpc == tab.OnHookDetectCpc
                                 && this.CpcDetectMs == tab.CpcDetectMs
                                 && this.BusyToneOnDetectDelayMs == tab.BusyToneOnDetectDelayMs
                                 && this.BusyToneOffDetectDelayMs == tab.BusyToneOffDetectDelayMs
                                 && this.EchoCancelEnable == tab.EchoCancelEnable
                                 && this.LineOutVolumeGain == tab.LineOutVolumeGain
                                 && this.OnHookDetectDelayMs == tab.OnHookDetectDelayMs
                                 && this.VoltageLevelFixMs == tab.VoltageLevelFixMs
                                 && this.VoltageLevelRefixMs == tab.VoltageLevelRefixMs
                                 && this.BellDetectPolarityJudge == tab.BellDetectPolarityJudge

                             : false;
        }

    }
}
