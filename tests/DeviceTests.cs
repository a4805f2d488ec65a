/*
 * Runs CTcpLogic and CFtpLogic against a device process that DeviceStandIn starts on its own
 * loopback address. The first test takes a manual notice from login through to the device's final
 * tally. The second test checks, with no device at all, that WaitTcpSend and WaitTcpRelease let
 * only one caller hold the connection at a time. The third test downloads the device's log files
 * and then checks the failure message once the device is gone.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using AppCommon.Logic;
using Common;
using Common.Ftp;
using Common.Tcp;
using Xunit;

namespace ARS900PC.Tests
{
    /// <summary>
    /// The device link: CTcpLogic and CFtpLogic against the device stand-in.
    /// </summary>
    public class DeviceTests
    {
        [Fact]
        public void ManualNoticeRunsOnTheDeviceAndItsTallyIsRead()
        {
            using (var dev = DeviceStandIn.Start())
            using (var tcp = new CTcpLogic(dev.Address, DeviceStandIn.TcpPort, 3000, 0, true))
            {
                var reports = new ConcurrentQueue<int>();
                // Collects the packet ID of every OnRcvDataSel report, for the checks made after
                // the notice ends.
                tcp.OnRcvDataSel += (sender, pacId, data) => reports.Enqueue(pacId);
                byte state = 0, alarm = 0, notiType = 0;
                DateTime made = DateTime.MinValue;
                Assert.True(tcp.Connect());

                // A request before the login is refused with the device's code, shown as text.
                Assert.False(tcp.OperatingStateReq(ref state, ref alarm, ref notiType, ref made));
                // The refusal leaves its numeric code in ErrorCode and a text that carries the
                // code in parentheses in ErrorMessage.
                Assert.Equal(CTcpLogic.SOC_LAN_ERR_NO_LOGIN, tcp.ErrorCode);
                Assert.Equal("未ログイン(1001)", tcp.ErrorMessage);

                Assert.True(tcp.Login("ARS-900", 0, 1));
                Assert.True(tcp.OperatingStateReq(ref state, ref alarm, ref notiType, ref made));
                Assert.Equal((byte)CTcpLogic.OPERATING_STATE.Standby, state);

                // The manual notice sequence of frmManualSelect.StartManualTouchPrc: groups 1 and 2
                // of the device's data hold persons 1-2 and 2-3.
                Assert.True(tcp.SoftOperationStart(0));
                Assert.True(tcp.ManualNotiInfo(0, 1, 0, 1));
                Assert.True(tcp.GrpNumManual(1));
                Assert.True(tcp.GrpNumManual(2));
                // The notice starts after GrpNumManual(0) follows the group numbers, and the
                // device then reports a manual notice in progress.
                Assert.True(tcp.GrpNumManual(0));
                Assert.True(tcp.OperatingStateReq(ref state, ref alarm, ref notiType, ref made));
                Assert.Equal((byte)CTcpLogic.OPERATING_STATE.NotiOperation, state);
                Assert.Equal((byte)CTcpLogic.NOTI_TYPE.Manual, notiType);

                // Polls every 100 ms for at most 100 rounds, about 10 seconds, until the device is
                // back in standby; Start gives each call 0.2 s by default.
                for (int i = 0; i < 100 && state != (byte)CTcpLogic.OPERATING_STATE.Standby; i++) {
                    Thread.Sleep(100);
                    Assert.True(tcp.OperatingStateReq(ref state, ref alarm, ref notiType, ref made));
                }
                Assert.Equal((byte)CTcpLogic.OPERATING_STATE.Standby, state);
                // Both the person result report and the aggregate result report must have arrived
                // while the notice ran.
                Assert.Contains(CTcpLogic.TCP_COMMAND_PER_RES_REPO, reports);
                Assert.Contains(CTcpLogic.TCP_COMMAND_AGG_RES_REPO, reports);

                // The tally of frmNoticeLineMonitor's 更新: one block holds all three persons.
                LocalData.NoticeLogic = new CNoticeLogic(tcp, false);
                try
                {
                    bool keep = true;
                    int cnt = 0;
                    // The request runs between WaitTcpSend and WaitTcpRelease, the same lock that
                    // the second test checks; keep coming back false means no further block
                    // follows.
                    tcp.WaitTcpSend();
                    Assert.True(tcp.AggResDetailRep(ref keep, ref cnt));
                    tcp.WaitTcpRelease();
                    Assert.False(keep);
                    var rep = LocalData.NoticeLogic.AggDetailRcvRep;
                    Assert.Equal((int)LocalData.NOTICE_KIND.MANUAL_NOTICE, rep.AggRcvRepInfo.NoticeKind);
                    Assert.Equal((int)LocalData.NOTICE_STATUS.COMPLETE, rep.AggRcvRepInfo.NoticeStatus);
                    Assert.Equal(3, rep.AggRcvRepInfo.AllNum);
                    Assert.Equal(3, rep.AggRcvRepInfo.AllFinNum);
                    Assert.Equal(2, rep.AggRcvRepInfo.MailSendNum);
                    // Persons 1 and 2 answer with 1 and 2, person 3 does not answer.
                    Assert.Equal(1, rep.AggRcvRepInfo.Res1Num);
                    Assert.Equal(1, rep.AggRcvRepInfo.Res2Num);
                    Assert.Equal(1, rep.AggRcvRepInfo.TelNonResNum);
                    Assert.Equal(new[] { 1, 2, 3 }, rep.PerRcvRepInfo.ConvertAll(x => x.IdNum).ToArray());
                    // The tel statuses, in ID order 1 to 3, must map to answer 1, answer 2 and no
                    // answer.
                    Assert.Equal(new[] { LocalData.NOTICE_RESULT_SUMMARY.ANSWERD_RESULT1, LocalData.NOTICE_RESULT_SUMMARY.ANSWERD_RESULT2, LocalData.NOTICE_RESULT_SUMMARY.NOANS },
                        rep.PerRcvRepInfo.ConvertAll(x => (LocalData.NOTICE_RESULT_SUMMARY)x.TelStatus).ToArray());
                }
                finally
                {
                    LocalData.NoticeLogic = null;
                }
            }
        }

        [Fact]
        public void OneCallerAtATimeUsesTheConnection()
        {
            // No device is started: the test uses only the lock, so nothing has to listen on the
            // port.
            using (var tcp = new CTcpLogic("127.0.0.1", DeviceStandIn.TcpPort, 3000, 0))
            {
                tcp.WaitTcpSend();
                // The second task blocks in WaitTcpSend while the first hold is kept, so it must
                // not finish within 300 ms.
                var second = Task.Run(() => { tcp.WaitTcpSend(); tcp.WaitTcpRelease(); });
                Assert.False(second.Wait(300));
                tcp.WaitTcpRelease();
                // Once the first hold is released, the waiting task gets the connection, releases
                // it and finishes.
                Assert.True(second.Wait(5000));
            }
        }

        [Fact]
        public void LogDownloadFetchesTheDeviceLogs()
        {
            string local = Path.Combine(Path.GetTempPath(), "device-logs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(local);
            try
            {
                using (var dev = DeviceStandIn.Start())
                {
                    using (var ftp = new CFtpLogic(dev.Address, false, false))
                    {
                        // ErrorMessage is passed as the assertion message, so a failed download
                        // shows the code's reason.
                        Assert.True(ftp.FtpLogDownload(local), ftp.ErrorMessage);
                    }
                    foreach (var name in new[] { "ars900act.log", "ars900act.log.01", "ars900mal.log", "ars900tel.log" })
                    {
                        // Each downloaded file must equal the device's copy byte for byte, and the
                        // local copy sits under tklog\log below the target folder.
                        Assert.Equal(File.ReadAllBytes(Path.Combine(dev.Root, "tklog", "log", name)),
                            File.ReadAllBytes(local + "\\tklog\\log\\" + name));
                    }

                    // With no device on the address the download fails with the code's own message.
                    dev.Dispose();
                    // dev is already disposed, so its process is gone; the outer using calls
                    // Dispose again, and there the Exists check skips the folder that was already
                    // deleted.
                    using (var ftp = new CFtpLogic(dev.Address, false, false))
                    {
                        Assert.False(ftp.FtpLogDownload(local));
                        Assert.Equal("ダウンロードに失敗しました。（ログ）", ftp.ErrorMessage);
                    }
                }
            }
            finally
            {
                // The local folder is removed even when an assertion fails.
                Directory.Delete(local, true);
            }
        }
    }
}
