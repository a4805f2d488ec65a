/// <summary>
/// ユーザー（User1・User2）のセキュリティ設定情報構造体
/// </summary>
public struct StSequrityUser
{
    /// <summary>ユーザー使用</summary>
    public string UserUse;

    /// <summary>パスワード</summary>
    public string Pass;

    /// <summary>パスワード確認</summary>
    public string PassCheck;

    /// <summary>パスワード接続可能開始時刻</summary>
    public string PassPeriodStartTime;

    /// <summary>パスワード接続可能終了時刻</summary>
    public string PassPeriodEndTime;

    /// <summary>権限1～11</summary>
    public string Auth1;
    /// <summary>
    /// Auth2 through Auth11 follow Auth1 as separate text fields, one per permission number, so
    /// each is read and written by name.
    /// </summary>
    public string Auth2;
    public string Auth3;
    public string Auth4;
    public string Auth5;
    public string Auth6;
    public string Auth7;
    public string Auth8;
    public string Auth9;
    public string Auth10;
    /// <summary>
    /// Auth11 is the last one, which makes eleven permission fields in all.
    /// </summary>
    public string Auth11;
}
