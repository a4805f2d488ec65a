/*
 * Drives the maintenance forms through their private fields and methods, using Get and Call. It
 * covers the log viewer reading a log folder into pages, masking rows and saving them as Shift_JIS
 * CSV, and the command console sending a hex frame to the device from DeviceStandIn and logging
 * the reply. It also covers the system-info version labels and the program log's level filter and
 * rotation. The alias gives access to the SoundApp executable's assembly so its version can be
 * compared.
 */
extern alias SoundAppExe;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AppCommon.Logic;
using ARS_900PC;
using ARS_900PC.DisplayInterface;
using Common;
using Common.Base;
using Common.Controls;
using Microsoft.VisualBasic.FileIO;
using Xunit;

namespace ARS900PC.Tests
{
    /// <summary>
    /// Maintenance: the log viewer, the command console, system info and the program's own log.
    /// </summary>
    public class MaintenanceTests
    {
        [Fact]
        public void LogViewerShowsAFolderNewestFirstInPagesAndSavesItAsCsv()
        {
            string dir = Path.Combine(Path.GetTempPath(), $"mainte-{Guid.NewGuid():N}");
            Directory.CreateDirectory(dir);
            try
            {
                // The four files of the device's log folder; the rotated .01 holds the older lines.
                var t = new DateTime(2026, 1, 1);
                // line(i) is the row stamped i minutes after t, e.g. line(5) is "2026/01/01
                // 00:05:00,通知 5 回線1"; the higher i, the newer the row.
                Func<int, string> line = i => $"{t.AddMinutes(i):yyyy/MM/dd HH:mm:ss},通知 {i} 回線{i % 4}";
                // The .01 file holds rows 0–699 and the current file rows 700–1199, so the 1200
                // rows seen below come from reading both.
                File.WriteAllLines(Path.Combine(dir, "ars900act.log.01"), Enumerable.Range(0, 700).Select(line), Encoding.UTF8);
                File.WriteAllLines(Path.Combine(dir, "ars900act.log"), Enumerable.Range(700, 500).Select(line), Encoding.UTF8);
                // These two files get one row each, and those rows are not among the 1200 counted
                // below.
                File.WriteAllText(Path.Combine(dir, "ars900mal.log"), line(0));
                File.WriteAllText(Path.Combine(dir, "ars900tel.log"), line(0));

                using (var form = new frmLogViewer())
                {
                    Assert.True((bool)Call(form, "ListDisplay", dir, false));
                    var grid = Get<DataGridView>(form, "dgvLogList");
                    var page = ((BindingSource)grid.DataSource).List.Cast<DgvLogView>().ToList();
                    // Pages hold 1000 rows. The 1200 rows give page 1 with rows 1199 down to 200
                    // and page 2 with the other 200, hence "1/2".
                    Assert.Equal(1000, page.Count);
                    Assert.Equal(line(1199), page[0].Datetime + "," + page[0].Message);
                    Assert.Equal("1/2", Get<TextBox>(form, "txbLogPage").Text);

                    Call(form, "btnLogNext_Click", null, EventArgs.Empty);
                    page = ((BindingSource)grid.DataSource).List.Cast<DgvLogView>().ToList();
                    Assert.Equal(200, page.Count);
                    // Index 199, the last row of page 2, is the oldest row.
                    Assert.Equal(line(0), page[199].Datetime + "," + page[199].Message);
                    Assert.Equal("2/2", Get<TextBox>(form, "txbLogPage").Text);

                    // 名前を付けて保存 of all rows: masked, then written as CSV.
                    var rows = (List<DgvLogView>)form.GetType().GetProperty("LogViewList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    var logic = Get<CLogViewLogic>(form, "Logic");
                    string csv = Path.Combine(dir, "ars900log.csv");
                    // Masking returns new rows and leaves the list as it was. SaveLogView reports
                    // success as true.
                    Assert.True(logic.SaveLogView(csv, logic.Masking(rows)));

                    var read = new List<string>();
                    // The CSV is read back as Shift_JIS. TextFieldParser removes any quoting, and
                    // rejoining the fields with commas makes each row comparable to line(i).
                    using (var parser = new TextFieldParser(csv, Encoding.GetEncoding("Shift_JIS")) { TextFieldType = FieldType.Delimited, Delimiters = new[] { "," } })
                    {
                        while (!parser.EndOfData)
                        {
                            read.Add(string.Join(",", parser.ReadFields()));
                        }
                    }
                    // The header comes first, then every row newest first. These messages have no
                    // brackets, so masking leaves them unchanged.
                    Assert.Equal(new[] { "日時,内容" }.Concat(Enumerable.Range(0, 1200).Reverse().Select(line)), read);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SavedRowsHaveBracketedTextAndAnUnclosedBracketMasked()
        {
            var logic = new CLogViewLogic();
            var rows = new List<DgvLogView>
            {
                new DgvLogView { Datetime = "2026/01/01 00:00:00", Message = "発信 [0312345678] [山田] 完了" },
                new DgvLogView { Datetime = "2026/01/01 00:00:01", Message = "宛先 [abc 途中" },
            };
            var masked = logic.Masking(rows);
            // Each closed bracket's content becomes five asterisks whatever its length, for the
            // ten digits and the two characters alike. An unclosed bracket masks the rest of the
            // message, here six asterisks for the six characters after it.
            Assert.Equal("発信 [*****] [*****] 完了", masked[0].Message);
            Assert.Equal("宛先 [******", masked[1].Message);
            // The shown rows keep their text.
            Assert.Equal("発信 [0312345678] [山田] 完了", rows[0].Message);
        }

        [Fact]
        public void ConsoleSendsAHexFrameToTheDeviceAndShowsAndLogsTheReply()
        {
            string log = Path.Combine(Path.GetTempPath(), $"mainte-{Guid.NewGuid():N}.log");
            try
            {
                using (var dev = DeviceStandIn.Start())
                using (var form = new frmMaintenanceCommand(true))
                {
                    // The replies are shown through Invoke, which needs the window.
                    Assert.NotEqual(IntPtr.Zero, form.Handle);
                    Get<UCIPTextBox>(form, "iptxbIpAdr").IPString = dev.Address;
                    Get<TextBox>(form, "txbPortNo").Text = DeviceStandIn.TcpPort.ToString();
                    // The log path is set before connecting, so the 接続成功 line goes into this file.
                    Get<TextBox>(form, "txtlogPath").Text = log;
                    Call(form, "btnConnect_Click", null, EventArgs.Empty);
                    Assert.True(form.TcpClient.TcpStatus());

                    // A login request: body length 24, packet 10102, password, product, version.
                    string password = string.Join(" ", Encoding.UTF8.GetBytes("ARS-900".PadRight(20, '\0')).Select(b => b.ToString("X2")));
                    // The length is 0x18 = 24 = 20 password bytes + 2 + 2, and 0x2776 = 10102. The
                    // text is written as hex pairs separated by spaces.
                    Get<RichTextBox>(form, "txtSend").Text = $"00 00 00 18 00 01 00 00 00 00 27 76 {password} 00 01 FF FF";
                    Call(form, "btnSend_Click", null, EventArgs.Empty);

                    // A reply that comes after the send's own look is picked up by the receive poll.
                    var shown = Get<RichTextBox>(form, "txtReceive");
                    // Up to 50 rounds of 100 ms, about five seconds. The timer handler is called
                    // directly, so the reply is taken in on this thread.
                    for (int i = 0; i < 50 && !shown.Text.Contains("受信データ"); i++)
                    {
                        Thread.Sleep(100);
                        Call(form, "OnElapsed_RecvTimer", null, null);
                    }
                    // The reply: body length 4, direction 1/0, packet 10102, result 0.
                    Assert.Contains("00 00 00 04 01 00", shown.Text);
                    Assert.Contains("27 76 00 00 00 00", shown.Text);

                    string written = File.ReadAllText(log, Encoding.GetEncoding("Shift_JIS"));
                    Assert.Contains("接続成功", written);
                    Assert.Contains("送信データ", written);
                    // The log lists 16 bytes per row with a hyphen after the eighth: the 12 header
                    // bytes, then the first four password bytes.
                    Assert.Contains("00 00 00 18 00 01 00 00-00 00 27 76 41 52 53 2D", written);
                    Assert.Contains("27 76 00 00 00 00", written);
                }
            }
            finally
            {
                File.Delete(log);
            }
        }

        [Fact]
        public void SystemInfoShowsTheVersionOfSoundAppBesideTheProgram()
        {
            using (var form = new frmSystemInfo(false))
            {
                // Its label shows SoundApp's file version, while lblAppVersion shows the assembly
                // version of the program's own assembly.
                var sound = typeof(SoundAppExe::SoundApp.Program).Assembly;
                Assert.Equal("Ver." + sound.GetCustomAttribute<AssemblyFileVersionAttribute>().Version, Get<Label>(form, "lblSoundEdit").Text);
                Assert.Equal("Ver." + typeof(frmSystemInfo).Assembly.GetName().Version, Get<Label>(form, "lblAppVersion").Text);
            }
        }

        [Fact]
        public void ProgramLogIsWrittenAndRotatedAtOneMegabyte()
        {
            string dir = Path.Combine(Path.GetTempPath(), $"mainte-{Guid.NewGuid():N}");
            // These settings are shared statics, so they are saved here and restored in finally
            // for the other tests.
            string oldPath = LocalData.PcLogPath, oldName = LocalData.LogName;
            LogLevel oldLevel = LocalData.DebugLevel;
            try
            {
                LocalData.PcLogPath = dir;
                LocalData.LogName = "ARS900PC";
                LocalData.DebugLevel = LogLevel.LEVEL2;
                string file = Path.Combine(dir, "ARS900PC");

                CLogFile.Error("first");
                // An Error line starts with 注意, then a millisecond timestamp and the code
                // 0x00000300, and ends with CRLF. The file is named LogName, with no extension,
                // inside PcLogPath.
                Assert.Matches(@"^注意,,\d{4}/\d\d/\d\d \d\d:\d\d:\d\d\.\d{3},0x00000300,0x00000000,,first,,\r\n$", File.ReadAllText(file, Encoding.GetEncoding("Shift_JIS")));

                // A debug line is above LEVEL2 and is not written.
                CLogFile.Dev("dropped");
                // Padding the file past 1 MB makes the next write rotate it. The old contents move
                // to .01, and the new file holds only the second line.
                File.AppendAllText(file, new string('x', 1024 * 1024));
                CLogFile.Info("second");
                Assert.DoesNotContain("dropped", File.ReadAllText(file + ".01"));
                Assert.Contains(",first,", File.ReadAllText(file + ".01"));
                Assert.Matches(@"^情報,.*,second,,\r\n$", File.ReadAllText(file, Encoding.GetEncoding("Shift_JIS")));
            }
            finally
            {
                LocalData.PcLogPath = oldPath;
                LocalData.LogName = oldName;
                LocalData.DebugLevel = oldLevel;
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        private static T Get<T>(object obj, string name)
        {
            // GetField returns null for an unknown name, so a misspelled field name ends in a
            // NullReferenceException here.
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        private static object Call(object obj, string name, params object[] args)
        {
            // Exceptions thrown inside the invoked method arrive wrapped in a
            // TargetInvocationException, and args must match the method's parameters.
            return obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, args);
        }
    }
}
