/*
 * Builds a plain-text notice summary from the aggregation setting, an optional customization and
 * the detail report, then writes it to a Shift_JIS text file and can open that file with its
 * associated program. CreateCalcResult calls CreateNoticeInfo for the header block, then appends
 * totals and one line per recipient, turning status codes into labels through ResultName and
 * AnswerName. CreateFile and OpenFile catch any exception, return false and record the reason
 * through SetMsgInfo, so callers read MsgName, MsgSubCode and DetailMes after a false result.
 * AggSetting and AggDetailRcvRep must be set before building text; AggCustom may be null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ARS_900PC.Base;
using Common;
using Common.Logic;

namespace AppCommon.Logic
{
    /// <summary>
    /// 通知結果ロジック
    /// 集計設定と集計結果詳細から集計結果の表示文字列を作成し、テキストファイルに出力する。
    /// 失敗した場合はMsgName、MsgSubCode、DetailMes、ArgMesに理由を残す。
    /// </summary>
    public class CNoticeResultLogic : IDisposable
    {
        /// <summary>表示モード（0：通知中の集計、1：通知履歴）</summary>
        public int Mode { get; set; }
        /// <summary>集計設定</summary>
        public CFileLogic.AggSetInfo AggSetting { get; set; }
        /// <summary>集計カスタマイズ</summary>
        public CFileLogic.AggCusInfo AggCustom { get; set; }
        /// <summary>集計結果詳細</summary>
        public CNoticeLogic.AggDetailRcvRepInfo AggDetailRcvRep { get; set; }
        /// <summary>通知種別（LocalData.NOTICE_KIND）</summary>
        public int NoticeKind { get; set; }

        /// <summary>
        /// These keep their defaults until SetMsgInfo runs, so MsgName reads Exception and
        /// DetailMes is empty if no failure has been recorded.
        /// </summary>
        public CMessageDlg.MsgName MsgName { get; private set; } = CMessageDlg.MsgName.Exception;
        public CMessageDlg.MsgSubCode MsgSubCode { get; private set; }
        public string DetailMes { get; private set; } = string.Empty;
        public string[] ArgMes { get; private set; } = new string[0];

        /// <summary>
        /// 集計結果の表示文字列を作成する
        /// </summary>
        public string CreateCalcResult()
        {
            var s = AggDetailRcvRep.AggRcvRepInfo;
            var sb = new StringBuilder();
            // Only mode 0 stamps the current clock time; in history mode the header starts
            // directly with the notice information.
            if (Mode == 0)
            {
                sb.AppendLine($"集計日時　　：{TimeText(DateTime.Now)}");
            }
            sb.Append(CreateNoticeInfo());
            sb.AppendLine(new string('─', 40));
            sb.AppendLine($"通知先　{s.AllNum,5}人（人数制限 {s.LimitNum}人）");
            sb.AppendLine($"完了　　{s.AllFinNum,5}人　応答あり {s.AllResNum,5}人　応答なし {s.NonResNum,5}人");
            sb.AppendLine($"【電話】　通知 {s.TelNum,5}人　完了 {s.TelFinNum,5}人　応答あり {s.TelResNum,5}人　応答なし {s.TelNonResNum,5}人");
            sb.AppendLine($"【メール】通知 {s.MailNum,5}人　送信 {s.MailSendNum,5}人　受信 {s.MailResvNum,5}人");
            // Answer totals are printed only when the setting enables answer checking, using the
            // four configured answer names as labels.
            if (AggSetting.AnsCheckUse != 0)
            {
                sb.AppendLine($"【回答】　回答 {s.ResAllNum,5}人");
                sb.AppendLine($"　{AggSetting.Ans1AnsName}：{s.Res1Num}人　{AggSetting.Ans2AnsName}：{s.Res2Num}人　{AggSetting.Ans3AnsName}：{s.Res3Num}人　{AggSetting.Ans4AnsName}：{s.Res4Num}人　不明：{s.ResUnknownNum}人");
            }
            sb.AppendLine(new string('─', 40));
            sb.AppendLine("【通知先別結果】");
            foreach (var p in AggDetailRcvRep.PerRcvRepInfo)
            {
                // Recipients are matched by PersonNo against IdNum; with no list or no match the
                // numeric IdNum is shown and the name column is blank. For example, IdNum 7 with
                // no match prints "7" left-aligned in ten characters, then twenty spaces for the
                // name.
                var person = AggSetting.PersonList?.FirstOrDefault(x => x.PersonNo == p.IdNum);
                sb.AppendLine($"{person?.IdNo ?? p.IdNum.ToString(),-10} {person?.Name,-20} 電話：{ResultName(p.TelStatus, AggSetting)}　メール：{ResultName(p.MailStatus, AggSetting)}　回答：{AnswerName(p.Answer, AggSetting)}");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 通知情報（通知種別・状態・日時・メッセージ・メール・通知先グループ）の表示文字列を作成する
        /// </summary>
        public string CreateNoticeInfo()
        {
            var s = AggDetailRcvRep.AggRcvRepInfo;
            var sb = new StringBuilder();
            // Number 0 means nothing was chosen; otherwise the text is "No.3 " followed by the
            // channel name, and only the number remains if no channel 3 exists in the list.
            string Channel(int num) => num == 0 ? "なし" : $"No.{num} {AggSetting.ChannelList?.FirstOrDefault(x => x.ChannelNo == num)?.ChannelName}";
            string Mail(int num) => num == 0 ? "なし" : $"No.{num} {AggSetting.MailList?.FirstOrDefault(x => x.MailNo == num)?.MailName}";

            sb.AppendLine($"通知種別　　：{ProgramBase.GetNoticeKindName((LocalData.NOTICE_KIND)NoticeKind)}");
            sb.AppendLine($"通知状態　　：{ProgramBase.GetNoticeStatus((LocalData.NOTICE_STATUS)s.NoticeStatus)}");
            sb.AppendLine($"開始日時　　：{TimeText(s.NoticeStartTime)}");
            sb.AppendLine($"終了日時　　：{TimeText(s.NoticeFinTime)}");
            if (AggCustom != null)
            {
                sb.AppendLine($"本人確認　　：{Channel(AggCustom.ManualChkMsg)}");
                sb.AppendLine($"情報メッセージ：{Channel(AggCustom.ManualInfoMsg)}");
                sb.AppendLine($"メール　　　：{Mail(AggCustom.ManualMailNo)}");
                // A null group list is treated as empty, so the line is printed with nothing after
                // the colon.
                var groups = (AggCustom.GroupList ?? new List<CFileLogic.AggCusGroupInfo>())
                    .Select(g => $"{g.ManualGroupNo} {AggSetting.GroupList?.FirstOrDefault(x => x.GroupNo == g.ManualGroupNo)?.GroupName}");
                sb.AppendLine($"通知先グループ：{string.Join("、", groups)}");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 日時の表示文字列（未設定は「－」）
        /// </summary>
        public static string TimeText(DateTime time)
        {
            // DateTime.MinValue, which is also the default DateTime value, marks a time that was
            // never set and is shown as a dash.
            return time == DateTime.MinValue ? "－" : time.ToString("yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>
        /// 通知結果（電話・メール：LocalData.NOTICE_RESULT_SUMMARY）の表示名
        /// </summary>
        public static string ResultName(int result, CFileLogic.AggSetInfo aggSet)
        {
            // The int is cast to the enum, so any value without a matching case falls to the dash.
            // The four answered cases reuse AnswerName, so the phone and mail columns show the
            // same labels as the answer column.
            switch ((LocalData.NOTICE_RESULT_SUMMARY)result)
            {
                case LocalData.NOTICE_RESULT_SUMMARY.NOANS: return "応答なし";
                case LocalData.NOTICE_RESULT_SUMMARY.NOTSUBJECT: return "通知対象なし";
                case LocalData.NOTICE_RESULT_SUMMARY.ANSWERD_RESULT_NON: return "応答あり";
                case LocalData.NOTICE_RESULT_SUMMARY.SEND_SUCCESS: return "発信成功";
                case LocalData.NOTICE_RESULT_SUMMARY.SEND_FAIL: return "発信失敗";
                case LocalData.NOTICE_RESULT_SUMMARY.ANSWERD_UNKNOWN: return "回答不明";
                case LocalData.NOTICE_RESULT_SUMMARY.ANSWERD_RESULT1: return AnswerName(1, aggSet);
                case LocalData.NOTICE_RESULT_SUMMARY.ANSWERD_RESULT2: return AnswerName(2, aggSet);
                case LocalData.NOTICE_RESULT_SUMMARY.ANSWERD_RESULT3: return AnswerName(3, aggSet);
                case LocalData.NOTICE_RESULT_SUMMARY.ANSWERD_RESULT4: return AnswerName(4, aggSet);
                default: return "－";
            }
        }

        /// <summary>
        /// 回答（1～4:選択肢 5:不明）の表示名
        /// </summary>
        public static string AnswerName(int answer, CFileLogic.AggSetInfo aggSet)
        {
            // Codes 1 to 4 map to the configured answer names and 5 to unknown; 0 and every other
            // value print a dash.
            switch (answer)
            {
                case 1: return aggSet.Ans1AnsName;
                case 2: return aggSet.Ans2AnsName;
                case 3: return aggSet.Ans3AnsName;
                case 4: return aggSet.Ans4AnsName;
                case 5: return "不明";
                default: return "－";
            }
        }

        /// <summary>
        /// 集計結果をテキストファイルに出力する
        /// </summary>
        /// <param name="folder">出力フォルダ</param>
        /// <param name="nameFormat">ファイル名（{0}に日時）</param>
        /// <param name="text">出力内容</param>
        /// <param name="path">出力したファイル</param>
        public bool CreateFile(string folder, string nameFormat, string text, out string path)
        {
            // The fourteen-digit timestamp replaces {0}, so "agg_{0}.txt" becomes agg_ plus 14
            // digits. The path is assigned before the write, so the caller receives it even when
            // saving fails, and two saves within the same second target the same file.
            path = Path.Combine(folder, string.Format(nameFormat, DateTime.Now.ToString("yyyyMMddHHmmss")));
            try
            {
                // File.WriteAllText replaces any existing file at that path.
                File.WriteAllText(path, text, Encoding.GetEncoding("Shift_JIS"));
            }
            catch (Exception ex)
            {
                SetMsgInfo(CMessageDlg.MsgName.FileSaveErr, CMessageDlg.MsgSubCode.FILE, $"{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 出力したファイルを開く
        /// </summary>
        public bool OpenFile(string path)
        {
            try
            {
                // The returned Process, which may be null, is disposed at once; the method does
                // not wait for the opened program.
                using (Process.Start(path))
                {
                }
            }
            catch (Exception ex)
            {
                SetMsgInfo(CMessageDlg.MsgName.AggResFileOpenErr, CMessageDlg.MsgSubCode.FILE_OPEN, $"{MethodBase.GetCurrentMethod().Name}():{ex.Message}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// ArgMes is reset to an empty array on every recorded failure, because neither failure
        /// path passes message arguments.
        /// </summary>
        private void SetMsgInfo(CMessageDlg.MsgName msgName, CMessageDlg.MsgSubCode msgSubCode, string detailMes)
        {
            MsgName = msgName;
            MsgSubCode = msgSubCode;
            DetailMes = detailMes;
            ArgMes = new string[0];
        }

        /// <summary>
        /// No resources are held, so disposing does nothing.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
