/*
 * Defines one event-log record as a mutable struct of identifiers, classification codes, mail-send
 * status and descriptive text, with one method that stamps the entry time. Being a struct, it is
 * copied on assignment, so changes made to a copy do not reach the original.
 */
using System;
using AppCommon.Logic;
using Common;

/// <summary>
/// イベントログ情報構造体
/// </summary>
public struct StEventLog
{
    /// <summary>
    /// SetFixedValue
    /// </summary>
    public void SetFixedValue()
    {
        // Sets only LogDateTime, from local time rather than UTC. Every other field keeps its
        // earlier value, or its default on a new struct.
        LogDateTime = System.DateTime.Now;
    }
    /// <summary>エントリID</summary>
    public ulong ID;

    /// <summary>エントリ発行日時</summary>
    public DateTime LogDateTime;

    /// <summary>エントリの種別</summary>
    public Int16 Type;

    /// <summary>エントリのサブ種別</summary>
    public Int16 SubType;

    /// <summary>エントリの重要度</summary>
    public Int16 Show;

    /// <summary>監査対象操作項目</summary>
    public Int16 Operation;

    /// <summary>エントリコード</summary>
    public Int32 Code;

    /// <summary>エントリサブコード</summary>
    public Int32 SubCode;

    /// <summary>読み取り済み情報</summary>
    public Int16 LogRead;

    /// <summary>メール送信実施情報</summary>
    public Int16 SendMail;

    /// <summary>メール送信リトライ回数</summary>
    public Int16 Mail_RetryCount;

    /// <summary>エントリ群番号</summary>
    public Int32 ID_Group;

    /// <summary>ログコード</summary>
    public Int32 LogCode;

    /// <summary>エントリ発行システム名</summary>
    public string Source;

    /// <summary>ユーザー名</summary>
    /// <remarks>作業したユーザー名称
    /// Ethenet以外のログを作る場合は、文字を入れないようにすること。</remarks>
    public string UserName;

    /// <summary>エントリ発行ホスト名</summary>
    public string HostName;

    /// <summary>ログオン作業詳細内容</summary>
    public string Message;

    /// <summary>備考</summary>
    public string Notes;
}
