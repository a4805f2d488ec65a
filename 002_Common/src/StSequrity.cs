/// <summary>
/// セキュリティ設定情報構造体
/// </summary>
public struct StSequrity
{
    /// <summary>Ch3▼パスワード使用時の認証切断時間</summary>
    public string PassUse;

    /// <summary>認証Pass</summary>
    public string Pass;
    
    /// <summary>Ch5▼メンテナンスパスワード</summary>
    public string PassCheck;
    
    /// <summary>Ch24▼パスワード接続可能開始時刻</summary>
    public string PassPeriodStartTime;
    
    /// <summary>Ch25▼パスワード接続可能終了時刻</summary>
    public string PassPeriodEndTime;
    
    /// <summary>Ch26▼パスワードモードの強制認証切断時刻</summary>
    public string LogoffTime;
    
    /// <summary>Ch27▼パスワード認証不許可連続回数</summary>
    public string PassLimit;
    
    /// <summary>Ch28▼パスワード入力不許可時間</summary>
    public string PassPeriod;

    /// <summary>Ch59▼ユーザーID・パスワード</summary>
    public StSequrityUser[] stUser;

    /// <summary>
    /// Sequrity情報を初期化する
    /// </summary>
    /// <param name="m_ScreanTranpara"></param>
    public void Init(ref StSequrity m_ScreanTranpara)
    {
        // ユーザー数
        m_ScreanTranpara.stUser = new StSequrityUser[2];
    }
}
