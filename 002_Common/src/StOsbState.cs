using System;

/// <summary>
/// ワンタッチボタンの状態情報構造体
/// </summary>
public struct StOsbState
{
    /// <summary>ワンタッチ番号</summary>
    public int OntNum;

    /// <summary>ボタン動作モード</summary>
    public OsbSwitchMode Status;

    /// <summary>状態保持時刻</summary>
    public DateTime SwKeepTime;
}
