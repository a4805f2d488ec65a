/*
 * Tests the aggregate screens against notice-history folders built byte by byte in a temporary
 * directory. The constructor sets the shared LocalData.NoticeLogic and writes two history folders
 * with WriteHistory, and Dispose deletes the whole directory. The list and CSV test reads both
 * folders. The dashboard and person tests first call SelectNotice(0), so that the shared
 * NoticeLogic holds the first folder's data for the forms they open. The last test changes one
 * byte of a result file and expects reading the history to fail.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AppCommon.Logic;
using ARS_900PC;
using Common;
using Common.Logic;
using Common.Tcp;
using Xunit;

namespace ARS900PC.Tests
{
    /// <summary>
    /// 結果集計：通知履歴フォルダの読込・CSV出力、集計・結果画面、集計結果詳細、個人結果
    /// </summary>
    public class AggTests : IDisposable
    {
        /// <summary>
        /// A GUID suffix gives each test instance its own folder, since xUnit creates a new
        /// instance for every test.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "aggtests-" + Guid.NewGuid().ToString("N"));

        public AggTests()
        {
            LocalData.NoticeLogic = new CNoticeLogic(new CTcpLogic("127.0.0.1", 1, 1000, 0), false);
            // Kinds 5 and 1 appear as the manual and one-touch labels in the expected list rows,
            // and 37/29 and 5/4 are the person and finished counts.
            WriteHistory(Path.Combine(Dir, "lst", "240401090000"), new DateTime(2024, 4, 1, 9, 0, 0), 5, 37, 29);
            WriteHistory(Path.Combine(Dir, "lst", "240402100000"), new DateTime(2024, 4, 2, 10, 0, 0), 1, 5, 4);
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }

        [Fact]
        public void HistoryFolderIsListedAndExportedAsCsv()
        {
            using (var frm = new frmAggSelect())
            {
                Assert.True(frm.ShowNoticeHistory(Dir));
                // Each list row is flattened to its subitem texts joined by commas, so a whole row
                // compares as one string.
                var rows = Field<ListView>(frm, "lvwHistory").Items.Cast<ListViewItem>()
                    .Select(x => string.Join(",", x.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                Assert.Equal(new[]
                {
                    "1,2024/04/01 09:00:00,2024/04/01 09:30:00,マニュアル通知,37",
                    "2,2024/04/02 10:00:00,2024/04/02 10:30:00,ワンタッチ通知,5",
                }, rows);

                var csv = Path.Combine(Dir, "out.csv");
                Assert.True(frm.ExportNoticeHistory(csv));
                // The CSV is Shift_JIS, with a header line followed by the same comma-joined rows
                // as the list.
                Assert.Equal(new[] { "通知No.,通知開始日時,通知終了日時,通知種別,通知人数" }.Concat(rows),
                    File.ReadAllLines(csv, Encoding.GetEncoding("Shift_JIS")));
            }
        }

        [Fact]
        public void DashboardShowsTheFiguresOfTheAggregateResult()
        {
            using (var select = new frmAggSelect())
            {
                select.ShowNoticeHistory(Dir);
                // Selecting row 0 loads the first folder into LocalData.NoticeLogic, and the
                // result form below is built from its AggSetting, AggCustom and AggDetailRcvRep.
                select.SelectNotice(0);
            }
            using (var dashboard = new frmAggDashboard())
            using (var result = new frmAggResult("1", "", "", "", "", new CFileLogic.NoticeHistoryInfo
            {
                AggSet = LocalData.NoticeLogic.AggSetting, AggCus = LocalData.NoticeLogic.AggCustom, AggRes = LocalData.NoticeLogic.AggDetailRcvRep,
            }))
            {
                dashboard.Show();
                result.Show();
                var text = Field<RichTextBox>(result, "rtbCalcResult").Text;
                // label28 and label35 carry the allNum and allFinNum written for the first folder,
                // which are 37 and 29.
                Assert.Equal("37件", Field<Label>(dashboard, "label28").Text);
                Assert.Equal("29件", Field<Label>(dashboard, "label35").Text);
                Assert.Contains("37人", text);
                Assert.Contains("29人", text);
                // The start shown is the seconds value written into the result data, converted
                // back to a local date and time.
                Assert.Equal("2024/04/01 09:00:00", Field<Label>(dashboard, "label30").Text);
                var info = Field<RichTextBox>(dashboard, "rtxNoticeInfo").Text;
                // Group, channel and mail names come from the setting file; the custom file picks
                // groups 1 and 2, check message 1 and mail 1.
                Assert.Contains("通知先グループ：1 総務部、2 営業部", info);
                Assert.Contains("本人確認　　：No.1 安否確認", info);
                Assert.Contains("メール　　　：No.1 緊急連絡", info);
            }
        }

        [Fact]
        public void PersonResultListsOnlyThePersonsOfTheChosenMedium()
        {
            using (var select = new frmAggSelect())
            {
                select.ShowNoticeHistory(Dir);
                select.SelectNotice(0);
            }
            using (var tel = new frmAggPersonResult(NoticeResultMode.TelResult))
            using (var mail = new frmAggPersonResult(NoticeResultMode.MailResult))
            {
                tel.Show();
                mail.Show();
                // Following the PersonResult calls below, the telephone list leaves out the person
                // whose tel byte is 1 (ID 3), and the mail list leaves out the person whose mail
                // byte is 1 (ID 2).
                Assert.Equal(new[] { "0001,山田太郎,本社,総務部,出社可,出社可", "0002,佐藤花子,本社,総務部,応答なし,－" }, Rows(tel));
                Assert.Equal(new[] { "0001,山田太郎,本社,総務部,応答あり", "0003,鈴木一郎,支店,営業部,応答なし" }, Rows(mail));
            }
        }

        [Fact]
        public void DamagedHistoryFileIsRefused()
        {
            var res = Path.Combine(Dir, "lst", "240401090000", CFileLogic.DEFAULT_FILE_NAME_AGG_RES);
            var bytes = File.ReadAllBytes(res);
            // XOR with 1 flips the lowest bit of the last data byte, which changes the data's byte
            // sum by one, so it no longer matches the sum written in the header.
            bytes[bytes.Length - 1] ^= 0x01;
            File.WriteAllBytes(res, bytes);
            using (var logic = new CFileLogic())
            {
                CFileLogic.NoticeHistoryInfo history;
                var dir = Path.GetDirectoryName(res);
                Assert.False(logic.ReadNoticeHistory(Path.Combine(dir, CFileLogic.DEFAULT_FILE_NAME_AGG_SET), Path.Combine(dir, CFileLogic.DEFAULT_FILE_NAME_AGG_CUS), res, out history));
            }
        }

        private static T Field<T>(object obj, string name)
        {
            // Reads a private instance field through reflection; a misspelled name makes GetField
            // return null, and the call then throws.
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        private static string[] Rows(frmAggPersonResult frm)
        {
            return Field<ListView>(frm, "lvwPersonResult").Items.Cast<ListViewItem>()
                .Select(x => string.Join(",", x.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        /// <summary>
        /// 通知履歴フォルダ（集計設定・地区集約・集計結果）を、装置の形式（共通ヘッダ＋データ）で作る
        /// </summary>
        private static void WriteHistory(string dir, DateTime start, int kind, int allNum, int allFinNum)
        {
            Directory.CreateDirectory(dir);

            // Every buffer starts filled with 0xFF, so any byte not written below keeps that
            // value; the setting buffer is sized to end right after three person records.
            var set = Filled(CFileLogic.OFFSET_AGG_SET_PERSON_INFO + 3 * CFileLogic.OFFSET_PER_NOTICE_STOP);
            set[0] = 1;
            Text(set, CFileLogic.OFFSET_AGG_SET_ANS1_ANSNAME, "出社可");
            Text(set, CFileLogic.OFFSET_AGG_SET_ANS2_ANSNAME, "出社不可");
            // Group slots are 92 bytes each: a 2-byte number, a 2-byte member count, then the name
            // text.
            Group(set, 0, 1, 2, "総務部");
            Group(set, 1, 2, 1, "営業部");
            // Channel slots are 60 bytes each: a 2-byte number followed by the name text.
            Channel(set, 0, 1, "安否確認");
            Channel(set, 1, 2, "地震情報");
            Short(set, CFileLogic.OFFSET_AGG_SET_MAIL_INFO, 1);
            Text(set, CFileLogic.OFFSET_AGG_SET_MAIL_INFO + CFileLogic.OFFSET_MAL_MAIL_NAME, "緊急連絡");
            Person(set, 0, 1, "0001", "山田太郎", "本社");
            Person(set, 1, 2, "0002", "佐藤花子", "本社");
            Person(set, 2, 3, "0003", "鈴木一郎", "支店");
            Save(Path.Combine(dir, CFileLogic.DEFAULT_FILE_NAME_AGG_SET), set);

            var cus = Filled(CFileLogic.OFFSET_AGG_CUS_GROUP_INFO + 6);
            Short(cus, CFileLogic.OFFSET_AGG_CUS_MANUAL_CHKMSG, 1);
            Short(cus, CFileLogic.OFFSET_AGG_CUS_MANUAL_INFOMSG, 2);
            Short(cus, CFileLogic.OFFSET_AGG_CUS_MANUAL_MAILNO, 1);
            Short(cus, CFileLogic.OFFSET_AGG_CUS_GROUP_INFO, 1);
            Short(cus, CFileLogic.OFFSET_AGG_CUS_GROUP_INFO + 2, 2);
            Save(Path.Combine(dir, CFileLogic.DEFAULT_FILE_NAME_AGG_CUS), cus);

            // 集計（ビッグエンディアン）：通知件数・完了件数のほか、電話3件（応答2・未応答1）、メール2件（送信2・受信1）、回答1:1件 2:1件
            var res = Filled(CFileLogic.OFFSET_AGG_RES_NOTI_RES_PERSON + 4 * 36);
            // The start is stored as whole seconds since the Unix epoch and the end 1800 seconds
            // later, which the list shows as a half-hour span.
            var seconds = (int)(start - new DateTime(1970, 1, 1)).TotalSeconds;
            // There are twenty-three values; only the two times, kind, allNum and allFinNum differ
            // between the folders, and the rest is the fixed tally described above.
            int[] sum = { 1, seconds, seconds + 1800, kind, 3, allNum, allFinNum, 2, 1, 3, 3, 2, 1, 2, 2, 1, 0, 2, 1, 1, 0, 0, 0 };
            for (int i = 0; i < sum.Length; i++)
            {
                // Each value fills a consecutive 4-byte big-endian slot, so entry 5 (allNum) lands
                // in bytes 20 to 23.
                BigEndian(res, i * 4, sum[i], 4);
            }
            // 個別結果：ID, グループ, 電話・メールの結果（17:回答1 2:応答あり 0:応答なし 1:通知対象なし）, 回答
            PersonResult(res, 0, 1, 1, 17, 2, 1);
            PersonResult(res, 1, 2, 1, 0, 1, 0);
            PersonResult(res, 2, 3, 2, 1, 0, 0);
            Save(Path.Combine(dir, CFileLogic.DEFAULT_FILE_NAME_AGG_RES), res);
        }

        private static byte[] Filled(int size) => Enumerable.Repeat((byte)0xFF, size).ToArray();

        /// <summary>
        /// BitConverter uses the machine's byte order, so on a little-endian host these fields are
        /// little-endian, unlike the big-endian result fields.
        /// </summary>
        private static void Short(byte[] data, int index, short value) => Buffer.BlockCopy(BitConverter.GetBytes(value), 0, data, index, 2);

        private static void Text(byte[] data, int index, string text)
        {
            // The text is written as UTF-8 with no terminator, and the bytes after it keep their
            // 0xFF fill.
            var bytes = Encoding.UTF8.GetBytes(text);
            Buffer.BlockCopy(bytes, 0, data, index, bytes.Length);
        }

        private static void Group(byte[] set, int slot, short number, short members, string name)
        {
            Short(set, CFileLogic.OFFSET_AGG_SET_GROUP_INFO + slot * 92, number);
            Short(set, CFileLogic.OFFSET_AGG_SET_GROUP_INFO + slot * 92 + 2, members);
            Text(set, CFileLogic.OFFSET_AGG_SET_GROUP_INFO + slot * 92 + 4, name);
        }

        private static void Channel(byte[] set, int slot, short number, string name)
        {
            Short(set, CFileLogic.OFFSET_AGG_SET_CHANNEL_INFO + slot * 60, number);
            Text(set, CFileLogic.OFFSET_AGG_SET_CHANNEL_INFO + slot * 60 + 2, name);
        }

        private static void Person(byte[] set, int slot, int idNum, string idNo, string name, string ident)
        {
            int index = CFileLogic.OFFSET_AGG_SET_PERSON_INFO + slot * CFileLogic.OFFSET_PER_NOTICE_STOP;
            // The ID number is a 4-byte int in machine order; the display ID, name and ident texts
            // go at offsets that CFileLogic gives.
            Buffer.BlockCopy(BitConverter.GetBytes(idNum), 0, set, index, 4);
            Text(set, index + CFileLogic.OFFSET_PER_ID_NUM_DISP, idNo);
            Text(set, index + CFileLogic.OFFSET_PER_NAME, name);
            Text(set, index + CFileLogic.OFFSET_PER_IDENT, ident);
        }

        private static void BigEndian(byte[] data, int index, int value, int size)
        {
            // Takes the low `size` bytes of the machine-order int and reverses them; on a
            // little-endian host this gives big-endian, so 0x0102 with size 2 becomes bytes 01 02.
            Buffer.BlockCopy(BitConverter.GetBytes(value).Take(size).Reverse().ToArray(), 0, data, index, size);
        }

        private static void PersonResult(byte[] res, int slot, int idNum, short group, byte tel, byte mail, byte answer)
        {
            // Person result records are 36 bytes each: a 4-byte ID, a 2-byte group, then the tel,
            // mail and answer bytes at 6 to 8; the rest stays 0xFF.
            int index = CFileLogic.OFFSET_AGG_RES_NOTI_RES_PERSON + slot * 36;
            BigEndian(res, index, idNum, 4);
            BigEndian(res, index + 4, group, 2);
            res[index + 6] = tel;
            res[index + 7] = mail;
            res[index + 8] = answer;
        }

        private static void Save(string path, byte[] data)
        {
            // The checksum is the byte sum of the data alone, cut to 16 bits by the cast, and it
            // goes into the header together with the data length.
            var sum = (ushort)data.Sum(b => b);
            File.WriteAllBytes(path, CFileLogic.HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Aggregate, (uint)data.Length, sum).Concat(data).ToArray());
        }
    }
}
