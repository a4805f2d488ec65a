/*
 * Shared enums and plain data structs for the whole application: operating modes, file and screen
 * kinds, log and notification states, and value-type records for answer counts, initial settings,
 * per-session local state and error messages. None of these types holds logic; other code reads
 * and writes their fields directly. Some enums give two names the same value, such as READ and
 * AT_Basic both 0, so casting an int back gives either name and Enum.ToString may print either
 * one.
 */
using System;

/// <summary>動作モード</summary>
public enum ActionMode
{
  /// <summary>基本動作</summary>
  AT_Basic = 0,
  /// <summary>ネットワーク動作</summary>
  AT_Network = 1,
  /// <summary>読込（基本動作）</summary>
  READ = 0,
  /// <summary>アクセス（ネットワーク動作）</summary>
  AXES = 1,
}

/// <summary>ファイル種別</summary>
public enum FileCategory
{
  /// <summary>初期設定</summary>
  InitialSetting = 1,
  /// <summary>通報先設定</summary>
  NotificationDestinationSetting = 2,
  /// <summary>通報内容(メッセージ)</summary>
  NotificationContent_Msg = 3,
  /// <summary>通報内容(メール)</summary>
  NotificationContent_Mail = 4,
  /// <summary>集計</summary>
  Aggregate = 5,
  /// <summary>ログ</summary>
  Log = 6,
  /// <summary>ワンタッチ(メッセージ)</summary>
  OneTouch_Msg = 5,
}

/// <summary>ファイル操作モード</summary>
public enum FileOperatMode
{
  /// <summary>ファイル読込</summary>
  FileRead = 0,
  /// <summary>ファイル書込</summary>
  FileWrite = 1,
  /// <summary>USB読込</summary>
  UsbRead = 2,
  /// <summary>USB書込</summary>
  UsbWrite = 3,
  /// <summary>本体読込</summary>
  MachineRead = 4,
  /// <summary>本体書込</summary>
  MachineWrite = 5,
}

/// <summary>識別子</summary>
public enum IdentFier
{
  /// <summary>設定</summary>
  Setting = 0,
  /// <summary>通報</summary>
  Notice = 1,
  /// <summary>メッセージ</summary>
  Message = 2,
  /// <summary>メール</summary>
  Mail = 3,
  /// <summary>集計</summary>
  Aggregate = 4,
  /// <summary>ログ</summary>
  Log = 5,
  /// <summary>ファームウェア</summary>
  Firmware = 6,
  /// <summary>非表示</summary>
  Hide = 7,
  /// <summary>リモコン</summary>
  Remocon = 8,
}

/// <summary>ログレベル</summary>
public enum LogLevel
{
  /// <summary>
  /// Levels are the plain integers 0 to 3. StLocalData.DebugLevel stores one of them, and
  /// CSoundPlayCmp writes its playback failure log at LEVEL0.
  /// </summary>
  LEVEL0 = 0,
  LEVEL1 = 1,
  LEVEL2 = 2,
  LEVEL3 = 3,
}

/// <summary>ログ種別</summary>
public enum LogType
{
  /// <summary>
  /// CSoundPlayCmp logs playback failures with CAUTION (3), passing it to CLogFile.WriteTextLog
  /// together with a numeric code.
  /// </summary>
  INFO = 0,
  RECOVERY = 1,
  WARNING = 2,
  CAUTION = 3,
  DEBUG = 4,
  UNKNOWN = 5,
  ERROR = 6,
}

/// <summary>通報モード</summary>
public enum NoticeMode
{
  /// <summary>
  /// StLocalData.NowNoticeMode holds one of these values.
  /// </summary>
  OneTouchOneTouch = 0,
  OneTouchManual = 1,
  OneTouch = 2,
  Manual = 3,
}

/// <summary>通報結果モード</summary>
public enum NoticeResultMode
{
  TelResult = 0,
  MailResult = 1,
  AllResult = 2,
}

/// <summary>通報停止</summary>
public enum NoticeStop
{
  Normal = 0,
  Stop = 1,
}

/// <summary>通報状態</summary>
public enum NotificationStatus
{
  Disconn = 0,
  Standby = 1,
  Notice = 2,
  DirectNotice = 3,
  Stop = 4,
  Complete = 5,
  Operation = 6,
}

/// <summary>通報種別</summary>
public enum NotificationType
{
  /// <summary>
  /// None is 0, so a zero-initialised field of this type reads as None.
  /// </summary>
  None = 0,
  OneTouch = 1,
  OneTouchRec = 2,
  Manual = 3,
  Direct = 4,
}

/// <summary>ボタンレイアウトモード</summary>
public enum OsbLayoutMode
{
  /// <summary>
  /// Values are indices, not counts; FlexibleLayout casts to 1.
  /// </summary>
  PanelLayout = 0,
  FlexibleLayout = 1,
}

/// <summary>ボタンレイアウト数</summary>
public enum OsbLayoutSet
{
  /// <summary>
  /// These are indices, not button counts: Set_30 casts to 1, not 30, and Set_60 casts to 2.
  /// </summary>
  Set_10 = 0,
  Set_30 = 1,
  Set_60 = 2,
}

/// <summary>ボタン動作モード</summary>
public enum OsbSwitchMode
{
  Non = 0,
  Select = 1,
  Notice = 2,
}

/// <summary>画面名</summary>
public enum ScreenName
{
  /// <summary>
  /// Values run from 0 to 51 in declaration order, and a default ScreenName reads as None.
  /// </summary>
  None = 0,
  AggDashboard = 1,
  AggResult = 2,
  AggPersonResult = 3,
  AggSelect = 4,
  DriveSelect = 5,
  EditMenu = 6,
  EditSelect = 7,
  FileExport = 8,
  FileImport = 9,
  FileWriteSelect = 10,
  LogViewer = 11,
  MainMenu = 12,
  ManualSelect = 13,
  NoticeManualVoice = 14,
  NoticeManualMail = 15,
  NoticeDashboard = 16,
  NoticeLineMonitor = 17,
  NoticeMailContent = 18,
  NoticeMailContentMsg = 19,
  NoticeWizard = 20,
  NoticeModeSelect = 21,
  NoticeMonitor = 22,
  NoticeOsb = 23,
  SetCommon = 24,
  SetWeb = 25,
  SetRemote = 26,
  SetOther = 27,
  SetGroup = 28,
  SetLine = 29,
  NoticeContentSelect = 30,
  SetMail = 31,
  SetMailContent = 32,
  SetNotice = 33,
  SetOneTouch = 34,
  CheckOneTouchPersonSeq = 35,
  SetPc = 36,
  SetPcSequrity = 37,
  SetPerson = 38,
  SetSequrity = 39,
  SetTestNotice = 40,
  SystemInfo = 41,
  Mainte = 42,
  OneTouchSelectFirst = 43,
  SoundApp = 44,
  SoundAppContect = 45,
  SoundAppWizardVoiceCreate = 46,
  SoundAppWizardRecord = 47,
  WizardNoticeVoiceAndMail = 48,
  OtWizardNoticeVoiceAndMailPonCall = 49,
  WizardNoticeInfoMail = 50,
  OtWizardNoticeInfoMailPonCall = 51,
}

/// <summary>回答結果</summary>
public struct StAnswerResult
{
  /// <summary>
  /// As a struct, a default instance has DateTime.MinValue and zero for every count.
  /// </summary>
  public DateTime Date;
  public int PeopleLimit;
  public int AnswerOne;
  public int AnswerTwo;
  public int AnswerThree;
  public int AnswerFour;
}

/// <summary>初期設定情報</summary>
public struct StInitSelect
{
  public string MachineName;
  public string DataCreateTime;
  public string DataName;
  /// <summary>
  /// READ and AT_Basic share 0, and AXES and AT_Network share 1, so either name matches the stored
  /// value.
  /// </summary>
  public ActionMode ActMode;
  public string DatabaseVer;
  public bool MainPassUse;
  public string MainPassword;
  public string IpAdr;
  public string SubNet;
  public string GateWay;
  public int TcpPort;
  public bool FtpMode;
  public int FtpDataPort;
  public bool FtpAnonymous;
  /// <summary>
  /// Because this is a struct holding array references, copying it shares the same FtpUser and
  /// FtpPass arrays between the copies.
  /// </summary>
  public byte[] FtpUser;
  public byte[] FtpPass;
  public bool ScheduleUse;
  public bool GroupUse;
  public bool NewSet;
  public int LastDataUse;
}

/// <summary>ローカル保持情報</summary>
public struct StLocalData
{
  /// <summary>
  /// The default instance has LoginStatus false and DebugLevel LEVEL0.
  /// </summary>
  public bool LoginStatus;
  public AppCommon.Logic.CSequrityLogic.LoginUserMode LoginUser;
  public string Password;
  public NoticeMode NowNoticeMode;
  public DateTime LastAccessTime;
  public LogLevel DebugLevel;
}

/// <summary>エラーメッセージ情報</summary>
public struct StMsgErr
{
  /// <summary>
  /// Both strings are null in a default instance.
  /// </summary>
  public string Type;
  public string Msg;
}
