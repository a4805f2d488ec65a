/*
 * Checks start-up and login against a copied, password-protected database prepared by
 * TestDatabase.UseCopy, followed by LocalData.Sequrity.Init as in Start. The login test writes
 * security settings, calls Init again so they are read, then tries passwords in turn. Each failed
 * attempt leaves no user logged in, and each success replaces the user recorded in
 * LocalData.LoginUserInfo.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using AppCommon.Logic;
using ARS_900PC.Base;
using Common;
using Common.Database;
using Common.Logic;
using Xunit;

/// <summary>
/// ARS_900PC の起動（マスターデータベースの複写と暗号化、初期データ、セキュリティ）とログインの規則。
/// </summary>
public class StartTests
{
    /// <summary>
    /// Program.Main と同じ順に、データフォルダを一時フォルダにして起動処理を行う
    /// </summary>
    private static void Start()
    {
        TestDatabase.UseCopy();
        // Init runs only after the database copy exists, since it reads the security settings from
        // it.
        Assert.True(LocalData.Sequrity.Init());
    }

    [Fact]
    public void StartPreparesEncryptedDatabaseAndReadsSettings()
    {
        Start();

        // 出荷時の接続先はこのマシン、パスワード不使用なら管理者
        Assert.Equal("127.0.0.1", LocalData._stInitSelect.IpAdr);
        Assert.Equal(55100, LocalData._stInitSelect.TcpPort);
        Assert.Equal(CSequrityLogic.LoginUserMode.Master, LocalData.Sequrity.LoginUser);
        Assert.True(LocalData.Sequrity.AuthCheck(CSequrityLogic.AuthType.AUTH1));

        // 複写したデータベースはパスワードなしでは読めない
        Assert.ThrowsAny<SQLiteException>(() =>
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + LocalData.DatabaseFilePath))
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = "SELECT COUNT(*) FROM t_Setting";
                return cmd.ExecuteScalar();
            }
        });
    }

    [Fact]
    public void LoginAcceptsOnlyUsableUserWithItsPassword()
    {
        Start();
        // At 12:00 the time lies inside User1's 22:00 to 13:00 window. Two hours later, 14:00, it
        // lies outside.
        DateTime now = new DateTime(2024, 4, 1, 12, 0, 0);
        using (CDbTable_Setting db = new CDbTable_Setting())
        {
            Assert.True(db.WriteSystemSetting(new List<Common.Database.Entities.TAB_SETTING>
            {
                CDbTable_Setting.MakeSettingItem("Security", "PasswordUse", "1"),
                CDbTable_Setting.MakeSettingItem("Security", "Password", "1234"),
                CDbTable_Setting.MakeSettingItem("User1", "Use", "1"),
                CDbTable_Setting.MakeSettingItem("User1", "Password", "5678"),
                CDbTable_Setting.MakeSettingItem("User1", "StartTime", "22:00"),
                CDbTable_Setting.MakeSettingItem("User1", "EndTime", "13:00"),
                CDbTable_Setting.MakeSettingItem("User1", "Auth2", "1"),
                CDbTable_Setting.MakeSettingItem("User2", "Password", "9999"),
            }), db.ErrorMessage);
        }
        CSequrityLogic sequrity = LocalData.Sequrity;
        // Init is called again so the settings just written are read before any login.
        Assert.True(sequrity.Init());

        // 誤ったパスワード、空のパスワード、使用しないユーザーは拒否され、未ログインになる
        Assert.False(sequrity.Login("0000", now));
        Assert.False(sequrity.Login(string.Empty, now));
        // 9999 is User2's password, but User2 has no Use setting, so the login is refused.
        Assert.False(sequrity.Login("9999", now));
        Assert.False(LocalData.LoginUserInfo.LoginStatus);
        Assert.False(sequrity.AuthCheck(CSequrityLogic.AuthType.AUTH1));

        // 管理者
        Assert.True(sequrity.Login("1234", now));
        Assert.True(LocalData.LoginUserInfo.LoginStatus);
        Assert.Equal(CSequrityLogic.LoginUserMode.Master, LocalData.LoginUserInfo.LoginUser);

        // ユーザー１は日をまたぐ使用時間（22:00～13:00）の内だけ、許可された権限だけ
        Assert.True(sequrity.Login("5678", now));
        Assert.Equal(CSequrityLogic.LoginUserMode.User1, LocalData.LoginUserInfo.LoginUser);
        Assert.True(sequrity.AuthCheck(CSequrityLogic.AuthType.AUTH2));
        // User1 was given Auth2 only, so the Auth1 check fails.
        Assert.False(sequrity.AuthCheck(CSequrityLogic.AuthType.AUTH1));
        Assert.False(sequrity.Login("5678", now.AddHours(2)));
    }
}
