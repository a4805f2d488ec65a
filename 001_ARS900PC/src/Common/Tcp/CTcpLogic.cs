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
        /// <summary>個別結果１件のサイズ</summary>
        private const int AGG_RES_PERSON_SIZE = 36;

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
            // Layout, big-endian: result word (0-3), the tally header at 4 (92 bytes, the
            // CFileLogic.OFFSET_AGG_RES_* words), then 36-byte person results; a person id of
            // 0xffffffff marks an unused slot.
            int top = HeaderInfo.RESULT_SIZE;
            CNoticeLogic.AggDetailRcvRepInfo rep = (count == 0 ? null : LocalData.NoticeLogic.AggDetailRcvRep) ?? new CNoticeLogic.AggDetailRcvRepInfo();
            CNoticeLogic.AggDetailRcvRepInfo.AggRcvRepInfoData agg = rep.AggRcvRepInfo;
            agg.NoticeStatus = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_STATUS, 4);
            agg.NoticeStartTime = ToDateTime(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_START_TIME);
            agg.NoticeFinTime = ToDateTime(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_FIN_TIME);
            agg.NoticeKind = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_TYPE, 4);
            agg.NoticeFormat = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_FORMAT, 4);
            agg.AllNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_ALL_NUM, 4);
            agg.AllFinNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_ALLFIN_NUM, 4);
            agg.AllResNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_ALLRES_NUM, 4);
            agg.NonResNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_NONRES_NUM, 4);
            agg.TelNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_TELL_NUM, 4);
            agg.TelFinNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_TELFIN_NUM, 4);
            agg.TelResNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_TELRES_NUM, 4);
            agg.TelNonResNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_TELNONRES_NUM, 4);
            agg.MailNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_MAIL_NUM, 4);
            agg.MailSendNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_MAILSEND_NUM, 4);
            agg.MailResvNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_MAILRESV_NUM, 4);
            agg.LimitNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_LIMIT_NUM, 4);
            agg.ResAllNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_RESALL_NUM, 4);
            agg.Res1Num = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_RES1_NUM, 4);
            agg.Res2Num = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_RES2_NUM, 4);
            agg.Res3Num = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_RES3_NUM, 4);
            agg.Res4Num = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_RES4_NUM, 4);
            agg.ResUnknownNum = ToInt(rcv, top + CFileLogic.OFFSET_AGG_RES_NOTI_RESUNKNOWN_NUM, 4);

            // Person result, 36 bytes: id (0-3), group or one-touch number (4-5), telephone
            // state (6), mail state (7), answer (8), calls made (9), two reserved bytes, then the
            // times of the call, the mail and the answer (12, 16, 20), and 12 reserved bytes.
            for (int i = top + CFileLogic.OFFSET_AGG_RES_NOTI_RES_PERSON; i + AGG_RES_PERSON_SIZE <= rcv.Length; i += AGG_RES_PERSON_SIZE) {
                int idNum = ToInt(rcv, i, 4);
                if (idNum == -1) {
                    continue;
                }
                rep.PerRcvRepInfo.Add(new CNoticeLogic.AggDetailRcvRepInfo.PerRcvRepInfoData {
                    IdNum = idNum,
                    GroupNum = ToInt(rcv, i + 4, 2),
                    TelStatus = rcv[i + 6],
                    MailStatus = rcv[i + 7],
                    Answer = rcv[i + 8],
                    CallCount = rcv[i + 9],
                    TelTime = ToDateTime(rcv, i + 12),
                    MailTime = ToDateTime(rcv, i + 16),
                    AnswerTime = ToDateTime(rcv, i + 20)
                });
            }
            LocalData.NoticeLogic.AggDetailRcvRep = rep;

            return (count + 1) * CMD_PER_RCV_REP_ELEMENTS_CNT < agg.AllNum;
        }

        /// <summary>
        /// ビッグエンディアンの数値（2または4バイト）を取り出す
        /// </summary>
        private static int ToInt(byte[] src, int pos, int size)
        {
            byte[] be = src.Skip(pos).Take(size).Reverse().ToArray();
            return size == 2 ? BitConverter.ToInt16(be, 0) : BitConverter.ToInt32(be, 0);
        }

        /// <summary>
        /// 1970/01/01からの秒数（0は未設定）を日時にする
        /// </summary>
        private static DateTime ToDateTime(byte[] src, int pos)
        {
            uint sec = (uint)ToInt(src, pos, 4);
            return sec == 0 ? DateTime.MinValue : new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(sec);
        }
    }
}
