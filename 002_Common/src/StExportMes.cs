/// <summary>
/// チャンネル情報構造体
/// </summary>
/// <remarks>
/// メッセージエキスポートによる使用
/// 設定エキスポートによる使用
/// </remarks>
public struct StExportMes
{
    /// <summary>
    /// Channel number and whether that channel is included in the export.
    /// </summary>
    public StExportMes(int ch, bool chk)
    {
        MesCh = ch;
        MesCheck = chk;
    }
    public int MesCh;
    /// <summary>必要：旧コードだけど、必須になる可能性考慮、設定は残す</summary>
    public bool MesCheck;
}
