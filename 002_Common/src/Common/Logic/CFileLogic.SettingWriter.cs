/*
 * Serializes the t_Setting rows for export as a bracketed header line, then numbered "NNN:value"
 * lines, then a closing end-of-file marker in brackets. WriteSetting splits the supplied rows by
 * Section (Notice, Share, Mail, Remocon, Ntp). It then looks up each expected KeyName in a fixed
 * order and writes its KeyValue through the caller's StreamWriter. The line numbers come only from
 * a running counter, so each value is identified in the output by its position, not by its key
 * name. Every line ends with a bare "\n" whatever the writer's NewLine setting, and the method
 * neither flushes nor closes the writer.
 */
using Common.Database.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Common.Logic
{
    public partial class CFileLogic : IDisposable
    {
        #region メソッド

        /// <summary>
        /// t_Settingのエクスポートデータの書き込み
        /// </summary>
        private void WriteSetting(StreamWriter sw, List<TAB_SETTING> tab)
        {
            // Running line number shared by every section. Because it is post-incremented, the
            // first value is numbered 1, and the sequence continues unbroken across section
            // boundaries instead of restarting per section.
            int cnt = 1;
            // Scratch value used only for the IdTypeNum entry, which must be shortened before it
            // is written; the empty initial value is always overwritten before use.
            string wk = string.Empty;
            // The header line "[t_Setting]" carries no counter, so numbering starts with the first
            // value below.
            sw.Write(string.Format("[{0}]\n", "t_Setting"));
            // Each section is filtered into its own list once, so the per-key lookups below scan
            // only that section's rows. The Section comparison is exact and case-sensitive.
            var notice = tab.Where(x => x.Section == "Notice").ToList();
            // Each value line is "{0:D3}:{1}": the counter padded to at least three digits, a
            // colon, then KeyValue unchanged; here cnt is 1, giving "001:" plus the value.
            // FirstOrDefault picks the first row with a matching KeyName, so a duplicate key
            // contributes only its first occurrence. If no row matches, FirstOrDefault returns
            // null and reading KeyValue throws NullReferenceException, which stops the export
            // after the lines already written. A row whose KeyValue is null is formatted as empty
            // text, giving a line such as "001:".
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "IdCheckMsgUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "IdCheckMsgCount").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "IdCheckMsgPauseTime").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "IdTypeCommon").KeyValue));
            // IdTypeNum is cut to its first nine characters before writing: "1234567890" becomes
            // "123456789", while "12345" passes through unchanged. Unlike the other entries, a
            // null KeyValue here throws on the Length check instead of producing an empty value.
            wk = notice.FirstOrDefault(x => x.KeyName == "IdTypeNum").KeyValue; wk = wk.Length > 9 ? wk.Substring(0, 9) : wk;
            // Written as 005 using the shortened wk; the stored row's KeyValue itself is not
            // modified.
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, wk));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "InfoMsgCount").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "InfoMsgPauseTime").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "RetryBusy").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "RetryAdsence").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "RetryUnknown").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "RetryTk").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "RetryCount").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "RetryInterval").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "IndividualNoticeStop").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "MemberLimit").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "MemberLimitUnit").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "TimeStamp").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "CallNext").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "OneTouchIdCheckMsg").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "OneTouchInfoMsg").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "OneTouchMailData").KeyValue));
            // Last Notice entry, numbered 023; the Share block continues from 024.
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, notice.FirstOrDefault(x => x.KeyName == "OneTouchAddType").KeyValue));
            // Share rows; this list is used again after the Ntp block for the final numbered
            // entry.
            var share = tab.Where(x => x.Section == "Share").ToList();
            // Share entries run from 024 to 062 (39 lines). Adding, removing or reordering any one
            // of them shifts the number of every later line, including all Mail, Remocon and Ntp
            // entries.
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "MainPassUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "MainPassword").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "OsbGotUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "WebUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "WebPort").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "WebTimeOut").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "AnsUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "AnsDigits").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "RepeatDial").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "AnsCheckUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "TimeAnsCheckUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "YesDial").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "NoDial").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "IdRetryCount").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "BuzzerSet").KeyValue));
            // The Ans1 to Ans4 groups each write the same six keys in the same order (Limit, Dial,
            // AnsName, Message, TimeAnsUse, MailAns). The group for n therefore starts at 039 + 6
            // × (n − 1); Ans2Limit, for example, is 045 and Ans4MailAns is 062.
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans1Limit").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans1Dial").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans1AnsName").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans1Message").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans1TimeAnsUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans1MailAns").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans2Limit").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans2Dial").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans2AnsName").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans2Message").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans2TimeAnsUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans2MailAns").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans3Limit").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans3Dial").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans3AnsName").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans3Message").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans3TimeAnsUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans3MailAns").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans4Limit").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans4Dial").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans4AnsName").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans4Message").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans4TimeAnsUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "Ans4MailAns").KeyValue));
            // Mail rows, numbered 063 through 098.
            var mail = tab.Where(x => x.Section == "Mail").ToList();
            // Values are written verbatim with no quoting or escaping, so a value containing "\n"
            // would spill onto an extra line and break the one-value-per-line layout.
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "SenderName").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAdr").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "RcvServerKind").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "RcvServer").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "RcvServerPort").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "RcvServerSSL").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "RcvServerAccount").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "RcvServerPassword").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "SndServer").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "SndServerPort").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "SndServerCrypto").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "SndServerAPSame").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "SndServerAccount").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "SndServerPassword").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailSplitUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailSplitMaxCount").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailSplitInterval").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "SndRetryCount").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "SndMailUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "SndInterval").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "RcvMailUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAnsType").KeyValue));
            // The four MailAns groups each write Adr, Account and Password, in that order.
            // MailAnsnAdr is numbered 085 + 3 × (n − 1), so MailAns3Adr is 091.
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns1Adr").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns1Account").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns1Password").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns2Adr").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns2Account").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns2Password").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns3Adr").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns3Account").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns3Password").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns4Adr").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns4Account").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "MailAns4Password").KeyValue));
            // RcvInterval and RcvListenTime follow the MailAns groups as 097 and 098, closing the
            // Mail block.
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "RcvInterval").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, mail.FirstOrDefault(x => x.KeyName == "RcvListenTime").KeyValue));
            // Remocon rows: RemoconUse and RemoconBellCount are 099 and 100, followed by
            // RemoconId1 through RemoconId10 as 101 to 110.
            var remocon = tab.Where(x => x.Section == "Remocon").ToList();
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconUse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconBellCount").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconId1").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconId2").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconId3").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconId4").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconId5").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconId6").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconId7").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconId8").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconId9").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, remocon.FirstOrDefault(x => x.KeyName == "RemoconId10").KeyValue));
            // Ntp rows, numbered 111 to 113; their key names are matched exactly as written here,
            // including case.
            var ntp = tab.Where(x => x.Section == "Ntp").ToList();
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, ntp.FirstOrDefault(x => x.KeyName == "Ntpuse").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, ntp.FirstOrDefault(x => x.KeyName == "Ntpipadr").KeyValue));
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, ntp.FirstOrDefault(x => x.KeyName == "Ntptime").KeyValue));
            // The final numbered line, 114, is read from the Share list filtered earlier, not from
            // Ntp, so a Share row lands after the Ntp block. The stored KeyName must match this
            // spelling exactly to be found.
            sw.Write(string.Format("{0:D3}:{1}\n", cnt++, share.FirstOrDefault(x => x.KeyName == "LanLoginPaaword").KeyValue));
            sw.Write(string.Format("[{0}]\n", EXPORT_FILE_EOF));
        }

        #endregion メソッド
    }
}
