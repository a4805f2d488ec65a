/*
 * Holds the outcome of an operation for display: a message name with its sub-code, an error code,
 * a detail text and message arguments.
 */
using Common.Logic;

namespace Common.Base
{
    /// <summary>
    /// 処理結果（表示するメッセージとエラーコード）
    /// </summary>
    public class CResult
    {
        /// <summary>メッセージ名</summary>
        public CMessageDlg.MsgName Name { get; set; }

        /// <summary>枝番</summary>
        public CMessageDlg.MsgSubCode SubCode { get; set; }

        /// <summary>エラーコード</summary>
        public int Code { get; set; }

        /// <summary>補足事項</summary>
        public string DetailMsg { get; set; } = string.Empty;

        /// <summary>引数</summary>
        public string[] ArgMsg { get; set; } = new string[0];

        /// <summary>
        /// 結果を設定する
        /// </summary>
        public void Set(CMessageDlg.MsgName name, CMessageDlg.MsgSubCode subCode, int code, string detail, params string[] args)
        {
            Name = name;
            SubCode = subCode;
            Code = code;
            DetailMsg = detail;
            // args is stored as passed. Calling with no extra arguments gives an empty array
            // through params.
            ArgMsg = args;
        }

        /// <summary>
        /// 枝番と補足事項だけを設定する
        /// </summary>
        public void Set(CMessageDlg.MsgSubCode subCode, string detail)
        {
            // Only the sub-code and detail change here. Name, Code and ArgMsg keep their earlier
            // values.
            SubCode = subCode;
            DetailMsg = detail;
        }
    }
}
