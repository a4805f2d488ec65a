/*
 * Runs notice jobs through CNoticeLogic against the device started by DeviceStandIn, then checks
 * the resulting state, counts and files. Connect builds the logic over a CTcpLogic to that device,
 * stores it in LocalData.NoticeLogic and requires a standby start. The forms created below are not
 * handed the logic: StartManualTouchPrc, BtnStop_Click and the wizard's BtnEnd_Click all change
 * noti. Later steps depend on earlier ones: a tally needs a started notice, and the aggregation
 * test first has the wizard write a message. Two tests need no device: a refused connection and
 * parsing a 40202 report body.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using AppCommon.Logic;
using ARS_900PC;
using Common;
using Common.Base;
using Common.Logic;
using Common.Tcp;
using Xunit;

/// <summary>
/// Notice jobs through CNoticeLogic against the device stand-in of stubs/.
/// The shared helper DeviceStandIn.Start() starts the stand-in (in standby) on a loopback address of
/// its own; Dispose stops it.
/// </summary>
public class NoticeTests
{
    /// <summary>
    /// Stores the new logic in LocalData.NoticeLogic, then asserts InitTcp succeeds and reports
    /// state NORMAL; on failure the assertion shows cr.DetailMsg.
    /// </summary>
    private static CNoticeLogic Connect(DeviceStandIn device, bool oneTouch)
    {
        LocalData.NoticeLogic = new CNoticeLogic(new CTcpLogic(device.Address, DeviceStandIn.TcpPort, 3000, 0, true), oneTouch);
        byte state = 0, type = 0;
        var cr = new CResult();
        Assert.True(LocalData.NoticeLogic.InitTcp(0, ref state, ref type, ref cr), cr.DetailMsg);
        Assert.Equal((byte)CNoticePattern.NoticePattern.NORMAL, state);
        return LocalData.NoticeLogic;
    }

    private static object CallPrivate(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
    }

    [Fact]
    public void OneTouchNoticeStartsOnStandbyAndAddsWhileRunning()
    {
        using (var device = DeviceStandIn.Start())
        using (var noti = Connect(device, true))
        {
            var cr = new CResult();
            Assert.True(noti.StartOneTouchNotice(1, false, cr), cr.DetailMsg);
            Assert.Equal(NotificationStatus.Notice, noti.StateChange);

            // The main menu now sees a one-touch notice: one-touch may add, manual is refused.
            Assert.Equal((byte)CNoticePattern.NoticePattern.NOTICE, noti.MainUnitStateInfo.operatingState);
            Assert.Equal((byte)CNoticePattern.NoticeType.NOTICE_TYPE_SELECT, noti.MainUnitStateInfo.notiType);

            // A second one-touch number while the first runs is accepted, and the state stays
            // Notice.
            Assert.True(noti.StartOneTouchNotice(2, false, cr), cr.DetailMsg);
            Assert.Equal(NotificationStatus.Notice, noti.StateChange);
        }
    }

    [Fact]
    public void ManualNoticeStartsWithGroupsAndStops()
    {
        // 停止するまで通知が続くように、電話1件に2秒かける
        TestDatabase.UseCopy();
        using (var device = DeviceStandIn.Start(2))
        using (var noti = Connect(device, false))
        {
            // 通知情報登録ウィザード：本人確認・情報メッセージの一覧は「なし」の後にその種別だけ
            using (var frm = new frmWizardNoticeVoiceAndMail())
            {
                frm.Show();
                // Collects the ChannelName of each TAB_MESSAGE item in the combo box of that name,
                // which is searched through nested controls.
                string[] Names(string name) => ((System.Windows.Forms.ComboBox)frm.Controls.Find(name, true).Single()).Items
                    .Cast<Common.Database.Entities.TAB_MESSAGE>().Select(x => x.ChannelName).ToArray();
                Assert.Equal(new[] { "なし", "本人確認1", "本人確認2", "本人確認3" }, Names("cbxPerMsg"));
                // That is 61 entries: なし, then 情報1 to 情報60.
                Assert.Equal(new[] { "なし" }.Concat(Enumerable.Range(1, 60).Select(x => "情報" + x)), Names("cbxInfoMsg"));
            }

            // The manual notice's message choices and groups are set on noti itself, not through
            // the form.
            noti.ManualPerMsg = 0;
            noti.ManualInfoMsg = 1;
            noti.ManualMail = 0;
            noti.ManualNoticeGroupList.Add(new CNoticeLogic.ManualNoticeGroup { GrpNum = 1 });
            noti.ManualNoticeGroupList.Add(new CNoticeLogic.ManualNoticeGroup { GrpNum = 2 });

            using (var frm = new frmManualSelect())
            {
                // StartManualTouchPrc returns true when the notice has started.
                Assert.True((bool)CallPrivate(frm, "StartManualTouchPrc"));
            }
            Assert.Equal(NotificationStatus.Notice, noti.StateChange);
            Assert.Equal((byte)CTcpLogic.NOTI_TYPE.Manual, noti.MainUnitStateInfo.notiType);

            using (var frm = new frmNoticeStop())
            {
                CallPrivate(frm, "BtnStop_Click", frm, EventArgs.Empty);
                Assert.Equal(System.Windows.Forms.DialogResult.OK, frm.DialogResult);
            }
            // 電話終了後停止は、発信中の電話が終わってから止まる
            for (int i = 0; i < 50 && noti.StateChange == NotificationStatus.Notice; i++)
            {
                System.Threading.Thread.Sleep(100);
                noti.StateCheck();
            }
            Assert.NotEqual(NotificationStatus.Notice, noti.StateChange);
        }
    }

    [Fact]
    public void TallyReadsTheDetailReportAndWritesTheResultFile()
    {
        using (var device = DeviceStandIn.Start())
        using (var noti = Connect(device, true))
        {
            var cr = new CResult();
            Assert.True(noti.StartOneTouchNotice(1, false, cr), cr.DetailMsg);

            // As frmNoticeLineMonitor's 更新 does: blocks until the device says the last one came.
            var tcp = noti.TcpClient;
            bool keep = true;
            int cnt = 0;
            // Each round holds the TCP channel between WaitTcpSend and WaitTcpRelease for one
            // AggResDetailRep call, which clears keep once the last part has come. cnt is passed
            // by ref and then incremented, and 20 rounds is the cap.
            while (keep && cnt < 20)
            {
                tcp.WaitTcpSend();
                bool ok = tcp.AggResDetailRep(ref keep, ref cnt);
                tcp.WaitTcpRelease();
                Assert.True(ok, tcp.ErrorMessage);
                cnt++;
            }
            var rep = noti.AggDetailRcvRep;
            Assert.NotNull(rep);

            string folder = Path.Combine(Path.GetTempPath(), "notice-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (var result = new CNoticeResultLogic { Mode = 0, AggSetting = noti.AggSetting, AggCustom = noti.AggCustom, AggDetailRcvRep = rep, NoticeKind = rep.AggRcvRepInfo.NoticeKind })
                {
                    string text = result.CreateCalcResult();
                    Assert.Contains($"通知先　{rep.AggRcvRepInfo.AllNum,5}人", text);
                    // There is one 電話： line per PerRcvRepInfo entry.
                    Assert.Equal(rep.PerRcvRepInfo.Count, text.Split('\n').Count(x => x.Contains("電話：")));

                    // CreateFile builds the name from the pattern, returns the path through out
                    // and writes text as Shift_JIS. On false, DetailMes holds the reason.
                    Assert.True(result.CreateFile(folder, "通知集計結果_{0}.txt", text, out string path), result.DetailMes);
                    Assert.StartsWith("通知集計結果_", Path.GetFileName(path));
                    Assert.Equal(text, File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS")));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }

    [Fact]
    public void WizardMessageIsWrittenToTheDeviceAndItsOneTouchNoticeIsAggregated()
    {
        TestDatabase.UseCopy();
        using (var device = DeviceStandIn.Start())
        using (var noti = Connect(device, true))
        {
            // The connection settings point at the DeviceStandIn device, where the finished wizard
            // writes the message file.
            LocalData._stInitSelect.IpAdr = device.Address;
            LocalData._stInitSelect.TcpPort = DeviceStandIn.TcpPort;
            LocalData.FileDownloadPathHistory = Path.Combine(LocalData.DataFolderPath, "Download");
            noti.WizardTargetSound = true;
            noti.WizardTargetMail = true;

            // 通知情報作成ウィザードの「完了」：作成したメッセージを装置に書き込み、メール1と通知情報に登録する
            using (var frm = new frmOtWizardNoticeVoiceAndMailPonCall())
            {
                frm.Show();
                ((System.Windows.Forms.ComboBox)frm.Controls.Find("cbxMail", true).Single()).SelectedValue = 1;
                // VoiceCreated is set through reflection, as if a voice had been created in the
                // wizard.
                frm.GetType().GetField("VoiceCreated", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, true);
                CallPrivate(frm, "BtnEnd_Click", frm, EventArgs.Empty);
            }
            Assert.True(File.Exists(Path.Combine(device.Root, "set", "MESSAGE", CFileLogic.DEFAULT_FILE_NAME_MESSAGE)));
            // ManualMail takes the 1 chosen in cbxMail above.
            Assert.Equal(new int?[] { 0, 79, 1 }, new[] { noti.ManualPerMsg, noti.ManualInfoMsg, noti.ManualMail });

            // 録音・メールのワンタッチ通知（メール内容はワンタッチ番号の前に送る）
            var cr = new CResult();
            Assert.True(noti.StartOneTouchNotice(1, true, cr), cr.DetailMsg);
            // Waits, as in the manual test, for the notice to leave Notice before the history is
            // read.
            for (int i = 0; i < 50 && noti.StateChange == NotificationStatus.Notice; i++)
            {
                System.Threading.Thread.Sleep(100);
                noti.StateCheck();
            }

            // 結果集計：装置の通知履歴のマニュアル通知の情報は「なし」
            using (var select = new frmAggSelect())
            {
                // ShowNoticeHistory reads the history kept under the device's root, and
                // SelectNotice(0) picks its first entry.
                Assert.True(select.ShowNoticeHistory(device.Root));
                select.SelectNotice(0);
            }
            using (var result = new CNoticeResultLogic { AggSetting = noti.AggSetting, AggCustom = noti.AggCustom, AggDetailRcvRep = noti.AggDetailRcvRep, NoticeKind = noti.AggDetailRcvRep.AggRcvRepInfo.NoticeKind })
            {
                string info = result.CreateNoticeInfo();
                Assert.Contains("本人確認　　：なし", info);
                Assert.Contains("情報メッセージ：なし", info);
                Assert.Contains("メール　　　：なし", info);
            }
        }
    }

    [Fact]
    public void InitTcpWithoutDeviceReportsTheConnectionError()
    {
        // Port 0 takes a free port. Stopping the listener leaves nothing listening there, so
        // InitTcp's connection is refused.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        using (var noti = new CNoticeLogic(new CTcpLogic("127.0.0.1", port, 3000, 0, true), false))
        {
            byte state = 0, type = 0;
            var cr = new CResult();
            Assert.False(noti.InitTcp(0, ref state, ref type, ref cr));
            Assert.Equal(CMessageDlg.MsgName.TcpTestErr, cr.Name);
            Assert.Equal(NotificationStatus.Disconn, noti.StateChange);
        }
    }

    [Fact]
    public void AggregateStateReportUpdatesTheNoticeCounts()
    {
        // 40202 body: notice state word, then the tally words from OFFSET_AGG_RES_NOTI_TYPE on.
        var body = new byte[CTcpLogic.RES_SIZE_AGG_RES_REPO];
        // On a little-endian machine, reversing BitConverter's bytes writes value big-endian at
        // pos: 12 becomes 00 00 00 0C.
        void Put(int pos, int value) => BitConverter.GetBytes(value).Reverse().ToArray().CopyTo(body, pos);
        Put(0, (int)LocalData.NOTICE_STATUS.NOTICE);
        // The tally words follow the 4-byte state word, so a field at offset X in the CFileLogic
        // layout sits at 4 + X − OFFSET_AGG_RES_NOTI_TYPE in this body.
        Put(4 + CFileLogic.OFFSET_AGG_RES_NOTI_ALL_NUM - CFileLogic.OFFSET_AGG_RES_NOTI_TYPE, 12);
        Put(4 + CFileLogic.OFFSET_AGG_RES_NOTI_RESUNKNOWN_NUM - CFileLogic.OFFSET_AGG_RES_NOTI_TYPE, 3);

        var rep = new CNoticeLogic.AggDetailRcvRepInfo();
        rep.ReadReport(body);

        Assert.Equal((int)LocalData.NOTICE_STATUS.NOTICE, rep.AggRcvRepInfo.NoticeStatus);
        Assert.Equal(12, rep.AggRcvRepInfo.AllNum);
        Assert.Equal(3, rep.AggRcvRepInfo.ResUnknownNum);
    }
}
