/*
 * Registers persons, groups and one-touch entries through the screens' static save and delete
 * methods, then reads them back from the database tables, from exported binary and CSV files, and
 * from a device process. Every test first calls TestDatabase.UseCopy, and most then call
 * AddPersonsAndGroup so they share one starting set: persons 1 and 2 and group 1 holding both.
 * File tests write into new folders from TempFolder, and the device test points LocalData at a
 * DeviceStandIn. Failures come back through CResult, whose Name is compared with CMessageDlg
 * message names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ARS_900PC;
using Common;
using Common.Base;
using Common.Controls;
using Common.Database;
using Common.Database.Entities;
using Common.Logic;
using Xunit;

/// <summary>
/// データ作成（通知先・グループ・ワンタッチ・ファイル管理）：各画面のデータ処理で登録し、データベースとファイルから読み戻す。
/// </summary>
public class DataTests
{
    /// <summary>
    /// Only id, name, first phone and first mail vary; IdNumDisp is the id as text, Ident is fixed
    /// to 総務 and every other text field is empty.
    /// </summary>
    private static TAB_PERSON Person(int id, string name, string tel, string mail) => new TAB_PERSON
    {
        IdNum = id, IdNumDisp = id.ToString(), Name = name, Ident = "総務", TelNum1 = tel, TelNum2 = "",
        Mail1 = mail, Mail2 = "", Memo = "", WebPassword = "",
    };

    /// <summary>
    /// A failed table read fails the test, and sorting by IdNum keeps the later assertions
    /// independent of the order the table returns.
    /// </summary>
    private static List<TAB_PERSON> Persons()
    {
        var list = new List<TAB_PERSON>();
        Assert.True(new CDbTable_Person().ReadPersonTbl(ref list));
        return list.OrderBy(x => x.IdNum).ToList();
    }

    /// <summary>
    /// The GUID in "N" format is 32 hex digits without hyphens, so each call gets a distinct, empty
    /// folder.
    /// </summary>
    private static string TempFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "ars900-data-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>二人（ID順でなく2、1の順）とその二人のグループを登録する</summary>
    private static void AddPersonsAndGroup()
    {
        var cr = new CResult();
        // Saving ID 2 before ID 1 means anything that comes out in ID order was sorted and not
        // kept in insertion order. The true flag is passed on each first save of an ID, false on
        // the updates elsewhere.
        Assert.True(frmSetPerson.SavePerson(Person(2, "佐藤", "", "sato@example.com"), true, cr), cr.DetailMsg);
        Assert.True(frmSetPerson.SavePerson(Person(1, "山田", "0311112222", ""), true, cr), cr.DetailMsg);
        // Members are passed as 1 then 2, with only 2 marked Priority; the group and one-touch
        // tests both expect this order back.
        var members = new List<TAB_GROUP_PERSON> { new TAB_GROUP_PERSON { IdNum = 1 }, new TAB_GROUP_PERSON { IdNum = 2, Priority = true } };
        Assert.True(frmSetGroup.SaveGroup(new TAB_GROUP { GroupNum = 1, GroupName = "総務" }, members, cr), cr.DetailMsg);
    }

    [Fact]
    public void PersonsAndGroupAreWrittenAndReadBack()
    {
        TestDatabase.UseCopy();
        AddPersonsAndGroup();

        // 登録済みの個人は更新（IDは同じ）
        var cr = new CResult();
        // Same ID with the false flag, so the existing row for ID 1 takes the new name.
        Assert.True(frmSetPerson.SavePerson(Person(1, "山田太郎", "0311112222", ""), false, cr), cr.DetailMsg);
        // 更新のSQLが失敗（登録済みのIDへの付け替え）すれば失敗を返し、何も変えない
        bool update = false;
        Assert.False(new CDbTable_Person().WritePersonTbl(new List<TAB_PERSON> { Person(2, "山田", "", "") }, ref update, 1));
        // Names in ID order show the update of ID 1 kept and the failed write left ID 2 as 佐藤.
        Assert.Equal(new[] { "山田太郎", "佐藤" }, Persons().Select(x => x.Name));

        var gpe = new List<TAB_GROUP_PERSON>();
        Assert.True(new CDbTable_GroupPerson().ReadGroupPersonTbl(ref gpe, 1));
        // SeqNum follows the order the members were passed in, not the Priority flag.
        Assert.Equal(new[] { 1, 2 }, gpe.OrderBy(x => x.SeqNum).Select(x => x.IdNum));
        Assert.True(gpe.Single(x => x.IdNum == 2).Priority);

        // 個人を削除するとグループからも外れる
        Assert.True(frmSetPerson.DeletePersons(Persons().Where(x => x.IdNum == 1).ToList(), cr), cr.DetailMsg);
        Assert.True(new CDbTable_GroupPerson().ReadGroupPersonTbl(ref gpe, 1));
        Assert.Equal(new[] { 2 }, gpe.Select(x => x.IdNum));
    }

    [Fact]
    public void PersonScreenMailBoxesTakeTheAllowedCharacters()
    {
        TestDatabase.UseCopy();
        // Only lowercase letters, dot and at-sign are allowed, so of the keys typed below only '#'
        // should be refused.
        LocalData.MailAddrInputLimit = "abcdefghijklmnopqrstuvwxyz.@";
        using (var frm = new frmSetPerson())
        {
            frm.Show();
            foreach (string name in new[] { "txtMail1", "txtMail2" })
            {
                // Searching with true looks through nested containers; Single fails if the name is
                // missing or repeated.
                var box = (CMailAddrTextBox)frm.Controls.Find(name, true).Single();
                var typed = new[] { 'a', '@', '#' }.Select(x => new KeyPressEventArgs(x)).ToList();
                // OnKeyPress is non-public, so it is invoked by reflection; a key the box refuses
                // leaves Handled set to true.
                typed.ForEach(x => typeof(CMailAddrTextBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { x }));
                Assert.Equal(new[] { false, false, true }, typed.Select(x => x.Handled));
            }
        }
    }

    [Fact]
    public void PersonInputRulesRefuseWithTheirMessageAndWriteNothing()
    {
        TestDatabase.UseCopy();
        AddPersonsAndGroup();

        // ID 1 already exists, so the first case stops at the ID check; the others use the free ID
        // 3 to reach later checks. 031111/2222 is expected to clash with the stored 0311112222,
        // 110 to be refused as an excluded number, and a person with neither phone nor mail to get
        // ErrorPleaseEnter.
        var refused = new[]
        {
            (Person(1, "重複", "0399999999", ""), CMessageDlg.MsgName.CtrlNoDistinct),
            (Person(3, "", "0399999999", ""), CMessageDlg.MsgName.NoName),
            (Person(3, "電話重複", "031111/2222", ""), CMessageDlg.MsgName.CtrlTelNumDistinct),
            (Person(3, "メール重複", "", "sato@example.com"), CMessageDlg.MsgName.CtrlMailAddressDistinct),
            (Person(3, "緊急番号", "110", ""), CMessageDlg.MsgName.ExcludeTelNumberErr),
            (Person(3, "連絡先なし", "", ""), CMessageDlg.MsgName.ErrorPleaseEnter),
        };
        foreach (var (person, message) in refused)
        {
            // A new CResult per case, so Name reflects only this call.
            var cr = new CResult();
            Assert.False(frmSetPerson.SavePerson(person, true, cr), person.Name);
            Assert.Equal(message, cr.Name);
        }
        // After all six refusals only the two persons from AddPersonsAndGroup remain.
        Assert.Equal(new[] { 1, 2 }, Persons().Select(x => x.IdNum));
    }

    [Fact]
    public void OneTouchIsWrittenWithItsGroupMembersInOrder()
    {
        TestDatabase.UseCopy();
        AddPersonsAndGroup();

        var cr = new CResult();
        // With no message numbers set the save is refused with NoNoticeSet.
        Assert.False(frmSetOneTouch.SaveOneTouch(new TAB_ONETOUCH { OneTouchNum = 5, OneTouchName = "火災" }, new List<int> { 1 }, cr));
        Assert.Equal(CMessageDlg.MsgName.NoNoticeSet, cr.Name);

        var ont = new TAB_ONETOUCH { OneTouchNum = 5, OneTouchName = "火災", PreMessageNum = 1, InfoMessageNum = 4, MailNum = 0 };
        Assert.True(frmSetOneTouch.SaveOneTouch(ont, new List<int> { 1 }, cr), cr.DetailMsg);

        var onts = new List<TAB_ONETOUCH>();
        Assert.True(new CDbTable_OneTouch().ReadOneTouchTbl(ref onts, 5));
        Assert.Equal(4, onts.Single().InfoMessageNum);
        var ope = new List<TAB_ONETOUCH_PERSON>();
        Assert.True(new CDbTable_OneTouchPerson().ReadOneTouchPersonTbl(ref ope, 5));
        // The list {1} passed to SaveOneTouch yields persons 1 and 2 in the one-touch person
        // table, the members of group 1 in their group order.
        Assert.Equal(new[] { 1, 2 }, ope.OrderBy(x => x.SeqNum).Select(x => x.IdNum));

        // グループを削除すると、そのワンタッチの通知先からもいなくなる
        Assert.True(frmSetGroup.DeleteGroup(1, cr), cr.DetailMsg);
        Assert.True(new CDbTable_OneTouchPerson().ReadOneTouchPersonTbl(ref ope, 5));
        Assert.Empty(ope);
    }

    [Fact]
    public void ExportedFilesImportBackChangedData()
    {
        TestDatabase.UseCopy();
        AddPersonsAndGroup();
        string folder = TempFolder();
        var cr = new CResult();
        Assert.True(frmFileWriteSelect.FileExport(folder, true, true, false, true, cr), cr.DetailMsg);
        // グループの先頭（優先のID 2）は、個人ファイルのID順の2番目（1）を指す
        byte[] groupPerson = File.ReadAllBytes(Path.Combine(folder, CFileLogic.DIR_NAME_NOTICE, CFileLogic.DEFAULT_FILE_NAME_GROUP_PERSON));
        // The Int32 at offset 68 holds ID 2; the UInt16 at 72 is 1 for the second entry, so
        // positions count from zero.
        Assert.Equal(2, BitConverter.ToInt32(groupPerson, 68));
        Assert.Equal(1, BitConverter.ToUInt16(groupPerson, 72));

        // 書き出した後に個人・設定（最初と最後の行）・回線を変える
        var set = new List<TAB_SETTING> { CDbTable_Setting.MakeSettingItem("Notice", "IdCheckMsgUse"), CDbTable_Setting.MakeSettingItem("Share", "LanLoginPaaword") };
        Assert.True(new CDbTable_Setting().ReadSystemSetting(ref set));
        string[] exported = set.Select(x => x.KeyValue).ToArray();
        Assert.True(frmSetPerson.SavePerson(Person(1, "変更後", "0399998888", ""), false, cr), cr.DetailMsg);
        // The third argument of MakeSettingItem is the value written over the exported one.
        set = new List<TAB_SETTING> { CDbTable_Setting.MakeSettingItem("Notice", "IdCheckMsgUse", "9"), CDbTable_Setting.MakeSettingItem("Share", "LanLoginPaaword", "changed") };
        Assert.True(new CDbTable_Setting().WriteSystemSetting(set));
        var lines = new List<TAB_LINE>();
        Assert.True(new CDbTable_Line().ReadTable(ref lines));
        TAB_LINE line3 = lines.Single(x => x.LineNum == 3);
        int callTime = line3.CallTime;
        // Adding 7 makes a change the import has to undo; callTime keeps the exported value for
        // the final check.
        line3.CallTime = callTime + 7;
        Assert.True(new CDbTable_Line().WriteTable(new List<TAB_LINE> { line3 }));

        Assert.True(frmFileWriteSelect.FileImport(folder, true, true, false, true, cr), cr.DetailMsg);

        // Import brings back name 山田 and phone 0311112222 for ID 1, replacing the values saved
        // after the export.
        Assert.Equal(new[] { "山田", "佐藤" }, Persons().Select(x => x.Name));
        Assert.Equal("0311112222", Persons()[0].TelNum1);
        set = new List<TAB_SETTING> { CDbTable_Setting.MakeSettingItem("Notice", "IdCheckMsgUse"), CDbTable_Setting.MakeSettingItem("Share", "LanLoginPaaword") };
        Assert.True(new CDbTable_Setting().ReadSystemSetting(ref set));
        Assert.Equal(exported, set.Select(x => x.KeyValue).ToArray());
        Assert.True(new CDbTable_Line().ReadTable(ref lines));
        Assert.Equal(callTime, lines.Single(x => x.LineNum == 3).CallTime);

        // 読む種類のファイルが一つもないフォルダは読み込めない
        Assert.False(frmFileWriteSelect.FileImport(TempFolder(), true, true, false, true, cr));
        Assert.Equal(CMessageDlg.MsgName.ReadFileLoss, cr.Name);
    }

    [Fact]
    public void DeviceGetsTheFilesAndGivesThemBack()
    {
        TestDatabase.UseCopy();
        AddPersonsAndGroup();
        using (var device = DeviceStandIn.Start())
        {
            // MachineWrite and MachineRead reach the device through these LocalData values, so
            // they must be set first.
            LocalData._stInitSelect.IpAdr = device.Address;
            LocalData._stInitSelect.TcpPort = DeviceStandIn.TcpPort;
            string work = TempFolder();
            var cr = new CResult();
            Assert.True(frmFileWriteSelect.MachineWrite(work, true, true, false, true, cr), cr.DetailMsg);
            // The person file lands under set/NOTICE in the device's folder.
            Assert.True(File.Exists(Path.Combine(device.Root, "set", "NOTICE", CFileLogic.DEFAULT_FILE_NAME_PERSON)));

            Assert.True(frmSetPerson.SavePerson(Person(2, "変更後", "", "sato@example.com"), false, cr), cr.DetailMsg);
            Assert.True(frmFileWriteSelect.MachineRead(work, true, true, false, true, cr), cr.DetailMsg);
            // Persons()[1] is ID 2: reading from the device replaced the local change with the
            // name written to it.
            Assert.Equal("佐藤", Persons()[1].Name);
        }
    }

    [Fact]
    public void PersonCsvRoundTripsAndABadRowIsRefused()
    {
        TestDatabase.UseCopy();
        AddPersonsAndGroup();
        string folder = TempFolder();
        var cr = new CResult();
        string csv = Path.Combine(folder, "person.csv");
        Assert.True(frmSetPerson.ExportPersonCsv(csv, cr), cr.DetailMsg);
        Assert.True(frmSetPerson.DeletePersons(Persons(), cr), cr.DetailMsg);
        // After deleting every person, importing the exported CSV restores both names in ID order.
        Assert.True(frmSetPerson.ImportPersonCsv(csv, cr), cr.DetailMsg);
        Assert.Equal(new[] { "山田", "佐藤" }, Persons().Select(x => x.Name));

        // 2行目の「通知」が範囲外：ファイル全体を読み込まない
        string bad = Path.Combine(folder, "bad.csv");
        // Header plus two rows written as Shift_JIS; the row with ID 6 has 通知 2, which is expected
        // to be out of range.
        File.WriteAllText(bad, "ID,通知,名前,所属名,電話番号1,種別1,電話番号2,種別2,メール1,メール2,メモ,パスワード\r\n"
            + "5,0,田中,,0312345678,0,,0,,,,\r\n6,2,鈴木,,0387654321,0,,0,,,,\r\n", Encoding.GetEncoding("Shift_JIS"));
        Assert.False(frmSetPerson.ImportPersonCsv(bad, cr));
        Assert.Equal(CMessageDlg.MsgName.ImportErrorNumRange, cr.Name);
        // ArgMsg[1] carries "2", the number of the data row that failed.
        Assert.Equal("2", cr.ArgMsg[1]);
        // The valid row with ID 5 is not added either: a single bad row stops the whole import.
        Assert.Equal(new[] { 1, 2 }, Persons().Select(x => x.IdNum));
    }

    [Fact]
    public void SettingsReportsAreWrittenAsCsv()
    {
        TestDatabase.UseCopy();
        AddPersonsAndGroup();
        var cr = new CResult();
        Assert.True(frmSetOneTouch.SaveOneTouch(new TAB_ONETOUCH { OneTouchNum = 1, OneTouchName = "火災", InfoMessageNum = 4 }, new List<int> { 1 }, cr), cr.DetailMsg);
        string folder = TempFolder();
        Assert.True(frmFileWriteSelect.ExportReports(folder, cr), cr.DetailMsg);

        // Twelve CSV reports are expected in the folder.
        Assert.Equal(12, Directory.GetFiles(folder, "*.csv").Length);
        Assert.True(File.Exists(Path.Combine(folder, "ars-900set_line.csv")));
        string[] group = File.ReadAllLines(Path.Combine(folder, "ars-900set_group.csv"), Encoding.GetEncoding("Shift_JIS"));
        // Three lines, one holding the quoted group name 総務 together with member 佐藤.
        Assert.Equal(3, group.Length);
        Assert.Contains(group, x => x.Contains("\"総務\"") && x.Contains("\"佐藤\""));
        string[] oneTouch = File.ReadAllLines(Path.Combine(folder, "ars-900set_onetouch.csv"), Encoding.GetEncoding("Shift_JIS"));
        // The one-touch line starts with number 1 unquoted and the name quoted.
        Assert.StartsWith("1,\"火災\"", oneTouch[1]);
    }
}
