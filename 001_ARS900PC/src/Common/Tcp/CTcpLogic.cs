/*
 * Requests the detail of an aggregation result from the device one block at a time and stores the
 * replies in the shared LocalData.NoticeLogic.AggDetailRcvRep. AggResDetailRep sends the block
 * number, checks the status and reply size, and passes the body to SetAggDetailRcvRep. That method
 * starts a fresh result on block 0 and adds to the stored one for later blocks. The keep flag it
 * returns says whether another block is due. The count is not advanced here, so the caller raises
 * it between calls, starting from 0.
 */
using System;
using System.Linq;
using AppCommon.Logic;
using Common.Logic;

namespace Common.Tcp
{
    /// <summary>
    /// ＴＣＰ通信系の処理（ARS_900PCだけが使う要求：結果をCNoticeLogicへ格納する）
    /// </summary>
    public partial class CTcpLogic
    {
        /// <summary>
        /// 通知中集計結果詳細要求（40500）
        /// </summary>
        /// <param name="keep">続行（最後のブロックを受信したらfalse）</param>
        /// <param name="count">要求するブロック番号（0から、１ブロックCMD_PER_RCV_REP_ELEMENTS_CNT人）</param>
        /// <returns>OK:true / NG:false</returns>
        public bool AggResDetailRep(ref bool keep, ref int count)
        {
            bool rc;
            byte[] Data;

            byte[] RcvBuff = new byte[BUFF_SIZE_256];
            // Body, 4 bytes: the block number as a big-endian word.
            Data = BitConverter.GetBytes(count).Reverse().ToArray();

            rc = SendRecv(TCP_COMMAND_AGG_RES_DETAIL_REPO, Data, ref RcvBuff, false);
            if (rc) {
                if (ErrorCode == CODE_STATUS_OK) {
                    // Either of the two reply sizes is accepted. Any other length is reported as a
                    // size error, and nothing is stored.
                    if (RcvBuff.Length == RES_SIZE_AGG_RES_DETAIL_REPO || RcvBuff.Length == RES_SIZE_AGG_RES_DETAIL_REPO_2) {
                        keep = SetAggDetailRcvRep(RcvBuff, count);
                        rc = true;
                    } else {
                        ErrorMessage = "受信サイズエラー";
                        rc = false;
                    }
                } else {
                    ErrorMessage = $"{ConvCodeToStr(ErrorMessage, ErrorCode, true)}";
                    rc = false;
                }
            } else {
                // A non-empty message is wrapped in the receive-error label. An empty message, or
                // one already carrying the label, becomes just the label.
                if (!string.IsNullOrWhiteSpace(ErrorMessage) && !ErrorMessage.Contains("受信エラー")) {
                    ErrorMessage = $"受信エラー（{ErrorMessage}）";
                } else {
                    ErrorMessage = "受信エラー";
                }
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// 集計結果詳細の応答をLocalData.NoticeLogic.AggDetailRcvRepへ格納する
        /// （ブロック0で作り直し、以降のブロックは個別結果を追加する）
        /// </summary>
        /// <param name="rcv">応答本体</param>
        /// <param name="count">ブロック番号</param>
        /// <returns>後続のブロックがあるか</returns>
        private static bool SetAggDetailRcvRep(byte[] rcv, int count)
        {
            // 応答本体：処理結果(4) ＋ 集計結果ファイルのデータ部と同じ並び（CNoticeLogic.AggDetailRcvRepInfo.Read）
            CNoticeLogic.AggDetailRcvRepInfo rep = (count == 0 ? null : LocalData.NoticeLogic.AggDetailRcvRep) ?? new CNoticeLogic.AggDetailRcvRepInfo();
            LocalData.NoticeLogic.AggDetailRcvRep = rep.Read(rcv, HeaderInfo.RESULT_SIZE);

            // The total comes from AllNum after Read. With a block size of 100 and AllNum 250,
            // blocks 0 and 1 return true (100 and 200 are below 250), and block 2 returns false
            // (300).
            return (count + 1) * CMD_PER_RCV_REP_ELEMENTS_CNT < rep.AggRcvRepInfo.AllNum;
        }
    }
}
