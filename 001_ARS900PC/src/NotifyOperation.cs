using System;

/// <summary>通知動作の種類（通知状態の変化を受け取る動作）</summary>
[Flags]
public enum NotifyOperationFlag : byte
{
    /// <summary>配信動作（ワンタッチ・ワンタッチ録音・マニュアル通知）</summary>
    Operation = 1,
    /// <summary>MCA再送動作（ダイレクト通知）</summary>
    MCARetransmission = 2,
}

/// <summary>ソフト使用開始通知で本体に伝える操作の種類</summary>
public enum NotifyOperationType
{
    /// <summary>指定なし</summary>
    None = 0,
}
