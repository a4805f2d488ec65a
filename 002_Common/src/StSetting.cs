/// <summary>
/// 機器設定情報構造体
/// </summary>
public struct StSetting
{
    /// <summary>NTP時刻同期を行う</summary>
    public int NtpFlag;

    /// <summary>NTPサーバーのアドレス</summary>
    public string NtpIpAddress;

    /// <summary>時刻補正の更新間隔(時間)</summary>
    public int NtpHour;

    /// <summary>時刻補正の更新間隔(分)</summary>
    public int NtpMinute;

    /// <summary>パスワード</summary>
    public string Password;

    /// <summary>優先メッセージ表示時間</summary>
    public string PriMessageTime;

    /// <summary>優先メッセージ送出間隔</summary>
    public int PriMessageInterval;

    /// <summary>再送メッセージ表示時間</summary>
    public string MessageTime;

    /// <summary>再送メッセージ送出間隔</summary>
    public int MessageInterval;

    /// <summary>終話メッセージ表示時間</summary>
    public string EndMessageTime;

    /// <summary>終話メッセージ送出間隔</summary>
    public int EndMessageInterval;

    /// <summary>保留メッセージ送出間隔</summary>
    public int HoldMsgInterval;

    /// <summary>保留メッセージ再送送出間隔</summary>
    public int HoldMsgTime;

    /// <summary>デフォルト応答時間</summary>
    public int DefRespTime;
}
