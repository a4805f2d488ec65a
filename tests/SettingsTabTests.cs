/*
 * Opens each settings form, fills controls found by name, and presses OK. A refused input must
 * show a message and leave the database without the value; the corrected input must then be stored
 * and shown again on reopening. Dialogs closes message boxes as they appear and keeps their text,
 * so pressing OK does not block the test. Stored reads one key from the system setting table. Each
 * test first calls TestDatabase.UseCopy, so every test writes to its own copy of the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ARS_900PC;
using Common;
using Common.Controls;
using Common.Database;
using Common.Database.Entities;
using Xunit;

/// <summary>
/// 設定タブ（回線・通知・回答・メール・ブラウザ・共通・リモコン）：画面を開いて登録値を表示し、入力を変えて OK を押す。
/// 入力チェックで拒否される値はメッセージだけで何も書かず、正しい値はデータベースに書かれ、画面を開き直すと表示される。
/// </summary>
public class SettingsTabTests
{
    /// <summary>
    /// 表示されたメッセージボックスを閉じて、その本文を記録する（Mono のメッセージボックス）
    /// </summary>
    private sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer fires on the UI thread, and the message box's own loop keeps
        /// pumping those ticks, so the box can be closed from here while OK's handler waits on it.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };

        public List<string> Texts { get; } = new List<string>();

        public Dialogs()
        {
            this.timer.Tick += (sender, e) =>
            {
                // ToList copies the matches first, because closing a box changes
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                {
                    this.Texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            this.timer.Start();
        }

        /// <summary>
        /// Once disposed, later boxes are no longer closed and would block.
        /// </summary>
        public void Dispose() => this.timer.Dispose();
    }

    /// <summary>
    /// Searches nested controls; Single throws if no control, or more than one, has the name.
    /// </summary>
    private static T Find<T>(Form frm, string name) where T : Control => (T)frm.Controls.Find(name, true).Single();

    /// <summary>
    /// Only the form's top-level buttons are searched, and exactly one must read "OK"; PerformClick
    /// runs its click handler.
    /// </summary>
    private static void Ok(Form frm) => frm.Controls.OfType<Button>().Single(x => x.Text == "OK").PerformClick();

    private static T Open<T>() where T : Form, new()
    {
        // Show raises Load, so the form displays the stored values before the test changes them.
        T frm = new T();
        frm.Show();
        return frm;
    }

    /// <summary>
    /// Builds a one-item query for section and key, lets ReadSystemSetting fill it and returns its
    /// KeyValue, or null if the item came back null.
    /// </summary>
    private static string Stored(string section, string key)
    {
        List<TAB_SETTING> list = new List<TAB_SETTING> { CDbTable_Setting.MakeSettingItem(section, key) };
        using (CDbTable_Setting tbl = new CDbTable_Setting())
        {
            Assert.True(tbl.ReadSystemSetting(ref list, false));
        }
        return list[0]?.KeyValue;
    }

    [Fact]
    public void WebTabRefusesAPortOutOfRangeAndWritesAValidOne()
    {
        TestDatabase.UseCopy();
        using (Dialogs dialogs = new Dialogs())
        {
            using (frmSetWeb frm = Open<frmSetWeb>())
            {
                Find<CheckBox>(frm, "chbWebUse").Checked = true;
                // 70000 is above 65535, the highest TCP port number.
                Find<TextBox>(frm, "txtWebPort").Text = "70000";
                Ok(frm);
                Assert.Contains(dialogs.Texts, x => x.Contains("ポート番号が有効範囲外"));
                Assert.NotEqual("70000", Stored("Share", "WebPort"));

                Find<TextBox>(frm, "txtWebPort").Text = "8080";
                Find<CNumericUpDown>(frm, "nudWebTimeOut").Value = 15;
                Ok(frm);
            }
            // The web-use check box is stored as "1", and every value is stored as a string.
            Assert.Equal(new[] { "1", "8080", "15" }, new[] { Stored("Share", "WebUse"), Stored("Share", "WebPort"), Stored("Share", "WebTimeOut") });
            // Reopening shows that the form reads back the stored port.
            using (frmSetWeb frm = Open<frmSetWeb>())
            {
                Assert.Equal("8080", Find<TextBox>(frm, "txtWebPort").Text);
            }
        }
    }

    [Fact]
    public void NoticeTabNeedsTheIdNumberAndKeepsTheKeysItDoesNotShow()
    {
        TestDatabase.UseCopy();
        // MemberLimitUnit is read before the form opens; this tab does not show it, and it must
        // come through the save unchanged.
        string unit = Stored("Notice", "MemberLimitUnit");
        using (Dialogs dialogs = new Dialogs())
        using (frmSetNotice frm = Open<frmSetNotice>())
        {
            Find<CheckBox>(frm, "chbIdTypeCommon").Checked = true;
            // With the common ID type on, an empty ID number is refused.
            Find<TextBox>(frm, "txtIdTypeNum").Text = string.Empty;
            Ok(frm);
            Assert.Contains(dialogs.Texts, x => x.Contains("ID番号"));
            Assert.NotEqual("1", Stored("Notice", "IdTypeCommon"));

            Find<TextBox>(frm, "txtIdTypeNum").Text = "123";
            // The combo box's index 0 is stored as "0".
            Find<ComboBox>(frm, "cbxOneTouchMailData").SelectedIndex = 0;
            Ok(frm);
        }
        Assert.Equal(new[] { "1", "123", "0", unit }, new[] { Stored("Notice", "IdTypeCommon"), Stored("Notice", "IdTypeNum"), Stored("Notice", "OneTouchMailData"), Stored("Notice", "MemberLimitUnit") });
    }

    [Fact]
    public void AnswerTabRefusesTheSameDialTwice()
    {
        TestDatabase.UseCopy();
        using (Dialogs dialogs = new Dialogs())
        using (frmSetCommon frm = Open<frmSetCommon>())
        {
            Find<CheckBox>(frm, "chbAnsUse").Checked = true;
            Find<UCRadioCheckBox>(frm, "rcbAnsDigits").SelectedValue = 1;
            // Both check options are turned off and the other dials are cleared, leaving only the
            // first two dials set.
            Find<CheckBox>(frm, "chbAnsCheckUse").Checked = false;
            Find<CheckBox>(frm, "chbTimeAnsCheckUse").Checked = false;
            foreach (string name in new[] { "txtRepeatDial", "txtAns3Dial", "txtAns4Dial" })
            {
                Find<TextBox>(frm, name).Text = string.Empty;
            }
            Find<TextBox>(frm, "txtAns1Dial").Text = "1";
            Find<TextBox>(frm, "txtAns1AnsName").Text = "出勤";
            // Both dials are "1", which the duplicate check refuses.
            Find<TextBox>(frm, "txtAns2Dial").Text = "1";
            Find<TextBox>(frm, "txtAns2AnsName").Text = "欠勤";
            Ok(frm);
            Assert.Contains(dialogs.Texts, x => x.StartsWith("回答ダイヤルに重複した値が入力されています。"));
            Assert.NotEqual("欠勤", Stored("Share", "Ans2AnsName"));

            Find<TextBox>(frm, "txtAns2Dial").Text = "2";
            Ok(frm);
        }
        Assert.Equal(new[] { "1", "2", "欠勤" }, new[] { Stored("Share", "AnsDigits"), Stored("Share", "Ans2Dial"), Stored("Share", "Ans2AnsName") });
    }

    [Fact]
    public void MailTabNeedsTheSendServerWhenSending()
    {
        TestDatabase.UseCopy();
        // A null limit becomes empty before the form opens; an existing value is kept.
        LocalData.MailAddrInputLimit = LocalData.MailAddrInputLimit ?? string.Empty;
        using (Dialogs dialogs = new Dialogs())
        using (frmSetMail frm = Open<frmSetMail>())
        {
            Find<CheckBox>(frm, "chbSndMailUse").Checked = true;
            Find<CheckBox>(frm, "chbRcvMailUse").Checked = false;
            Find<UCRadioCheckBox>(frm, "rcbSndServerAPSame").SelectedValue = 0;
            Find<TextBox>(frm, "txtMailAdr").Text = "ars@example.jp";
            Find<TextBox>(frm, "txtRcvServerAccount").Text = "ars";
            Find<TextBox>(frm, "txtRcvServerPassword").Text = "secret";
            Find<TextBox>(frm, "txtSndServerPort").Text = "587";
            // With sending on, an empty send server is refused.
            Find<TextBox>(frm, "txtSndServer").Text = string.Empty;
            Ok(frm);
            Assert.Contains(dialogs.Texts, x => x.Contains("送信サーバ:サーバ"));
            Assert.NotEqual("ars@example.jp", Stored("Mail", "MailAdr"));

            Find<TextBox>(frm, "txtSndServer").Text = "smtp.example.jp";
            Ok(frm);
        }
        Assert.Equal(new[] { "1", "smtp.example.jp", "587", "ars@example.jp" },
            new[] { Stored("Mail", "SndMailUse"), Stored("Mail", "SndServer"), Stored("Mail", "SndServerPort"), Stored("Mail", "MailAdr") });
    }

    [Fact]
    public void LineTabNeedsThePushSignalOfAPushResponse()
    {
        TestDatabase.UseCopy();
        using (Dialogs dialogs = new Dialogs())
        {
            int lineNum;
            using (frmSetLine frm = Open<frmSetLine>())
            {
                ComboBox lines = Find<ComboBox>(frm, "cbxLineNum");
                lines.SelectedIndex = 0;
                // The line number is kept so the row can be read back after the form is closed.
                lineNum = (int)lines.SelectedValue;
                Find<CheckBox>(frm, "chbUseFlag").Checked = true;
                Find<ComboBox>(frm, "cbxLineType").SelectedValue = (int)LocalData.LINE_KIND.INLINE_PB;
                Find<ComboBox>(frm, "cbxTrunkResponse").SelectedValue = 0;
                Find<CheckBox>(frm, "chbPbxUse").Checked = false;
                // With this extension response, the push-signal response field must be filled in.
                Find<ComboBox>(frm, "cbxExtResponse").SelectedValue = 3;
                Find<TextBox>(frm, "txtExtMfResponse").Text = string.Empty;
                Ok(frm);
                Assert.Contains(dialogs.Texts, x => x.Contains("内線:プッシュ信号応答"));

                Find<TextBox>(frm, "txtExtMfResponse").Text = "12";
                Ok(frm);
            }
            List<TAB_LINE> tab = new List<TAB_LINE>();
            using (CDbTable_Line tbl = new CDbTable_Line())
            {
                Assert.True(tbl.ReadTable(ref tab, lineNum));
            }
            // LineType holds the value of INLINE_PB chosen above, and ExtResponse holds the 3.
            Assert.Equal(new object[] { 1, 3, 3, "12" }, new object[] { tab[0].UseFlag, tab[0].LineType, tab[0].ExtResponse, tab[0].ExtMfResponse });
        }
    }

    [Fact]
    public void OtherTabRefusesAThreeDigitMainUnitPassword()
    {
        TestDatabase.UseCopy();
        using (Dialogs dialogs = new Dialogs())
        using (frmSetOther frm = Open<frmSetOther>())
        {
            Find<CheckBox>(frm, "chbNtpuse").Checked = false;
            Find<CheckBox>(frm, "chbPasswordUse").Checked = true;
            // A three-digit password falls outside the 4 to 8 digits the message names.
            Find<TextBox>(frm, "txtPassword").Text = "123";
            Find<TextBox>(frm, "txtPasswordCheck").Text = "123";
            Find<TextBox>(frm, "txbLanPass").Text = "ARS-900PC";
            Ok(frm);
            Assert.Contains(dialogs.Texts, x => x.Contains("4～8桁"));
            Assert.NotEqual("123", Stored("Share", "MainPassword"));

            Find<TextBox>(frm, "txtPassword").Text = "1234";
            Find<TextBox>(frm, "txtPasswordCheck").Text = "1234";
            Ok(frm);
        }
        Assert.Equal(new[] { "1", "1234" }, new[] { Stored("Share", "MainPassUse"), Stored("Share", "MainPassword") });
    }

    [Fact]
    public void RemoteTabNeedsARemoteIdWhenAuthenticating()
    {
        TestDatabase.UseCopy();
        using (Dialogs dialogs = new Dialogs())
        using (frmSetRemote frm = Open<frmSetRemote>())
        {
            Find<CheckBox>(frm, "chbRemoconUse").Checked = true;
            Find<UCRadioButtonMultiple>(frm, "rdbDoAuth").SelectedValue = 1;
            Find<ComboBox>(frm, "cbxLineType").SelectedValue = 0;
            // All ten remote IDs are cleared, so authentication has no ID.
            foreach (TextBox id in Enumerable.Range(1, 10).Select(x => Find<TextBox>(frm, "txtRemoconId" + x)))
            {
                id.Text = string.Empty;
            }
            Ok(frm);
            Assert.Contains(dialogs.Texts, x => x.Contains("入力されていません"));

            // One ID in the first box is enough for OK to pass.
            Find<TextBox>(frm, "txtRemoconId1").Text = "123456";
            Ok(frm);
        }
        List<TAB_REMOCON> tab = new List<TAB_REMOCON>();
        using (CDbTable_Remocon tbl = new CDbTable_Remocon())
        {
            // The stored remote control settings come back as the first row of tab.
            Assert.True(tbl.ReadTable(ref tab, false));
        }
        Assert.Equal(new object[] { 1, 1, "123456" }, new object[] { tab[0].RemoconUse, tab[0].DoAuth, tab[0].RemoconId1 });
    }
}
