/*
 * Drives the text jobs against files in a new data folder. Sentences are saved through
 * CSentenceFileLogic and then listed and picked in frmDlgSentenceSelect, dictionary words go
 * through CDictionaryLogic and are then shown by frmDlgDictionary, and voice settings are read and
 * written through CVoiceCreateLogic. Each test writes with one object, disposes it, and reads with
 * a new object or form, so every check goes through the file or database rather than memory.
 */
extern alias SoundAppExe;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using LocalData = SoundAppExe::Common.LocalData;
using CSqLite = SoundAppExe::Common.Database.CSqLite;
using frmDlgSentenceSelect = SoundAppExe::Common.Controls.frmDlgSentenceSelect;
using frmDlgDictionary = SoundAppExe::SoundApp.frmDlgDictionary;
using CDefines = SoundAppExe::SoundApp.SoundLogic.CDefines;
using CDictionaryLogic = SoundAppExe::SoundApp.SoundLogic.CDictionaryLogic;
using CSentenceFileLogic = SoundAppExe::SoundApp.SoundLogic.CSentenceFileLogic;
using CTagList = SoundAppExe::SoundApp.SoundLogic.CTagList;
using CTagListElement = SoundAppExe::SoundApp.SoundLogic.CTagListElement;
using CVoiceCreateLogic = SoundAppExe::SoundApp.SoundLogic.CVoiceCreateLogic;
using CWaveHeader = SoundAppExe::SoundApp.SoundLogic.CWaveHeader;

/// <summary>
/// SoundApp's text jobs: the sentence library (VoiceSentence.xml), the dictionary
/// (VoiceCreateDic.csv) and the voice settings (t_Setting, section Obnovik).
/// </summary>
public class SoundAppTextTests
{
    /// <summary>An empty data folder of its own.</summary>
    private static void UseDataFolder()
    {
        LocalData.DataFolderPath = Path.Combine(Path.GetTempPath(), "soundapp-text-" + Guid.NewGuid().ToString("N"));
        LocalData.DatabaseName = "ars-900.db";
        // Only the RegPath folder is created. The sentence and dictionary files start out missing.
        Directory.CreateDirectory(LocalData.RegPath);
    }

    /// <summary>
    /// Searches child controls recursively and requires exactly one match, so a renamed or
    /// duplicated control fails the test here.
    /// </summary>
    private static T Find<T>(Form frm, string name) where T : Control => (T)frm.Controls.Find(name, true).Single();

    [Fact]
    public void SentenceLibrary_SavedSentencesAreListedPickedAndDeleted()
    {
        UseDataFolder();
        var pause = new CTagList();
        // A pause of 400 at index 5, saved with the first sentence and expected back unchanged.
        pause.AddTag(CTagListElement.VTML_TagSet.VTML_PAUSE, CTagListElement.VTML_TagType.INSERT, 400, 5, -1, CTagListElement.PauseTypeList.Comma);
        using (var sf = new CSentenceFileLogic())
        {
            // A missing file is created with its templates.
            Assert.True(sf.OpenSentenceFile(CDefines.SentenceFile));
            // The text contains a CRLF line break, which must come back unchanged when the
            // sentence is picked.
            Assert.True(sf.WriteUserSentence("火災", "火災が発生。\r\n集合せよ。", pause));
            Assert.True(sf.WriteUserSentence("訓練", "訓練です。", new CTagList()));
            sf.SaveFile(CDefines.SentenceFile);
        }

        using (var dlg = new frmDlgSentenceSelect(frmDlgSentenceSelect.ViewMode.Select))
        {
            dlg.Show();
            ListBox list = Find<ListBox>(dlg, "lstSentence");
            // Saved sentences are listed from 1 upward, each number followed by a full-width colon
            // and the title.
            Assert.Equal(new[] { "1：火災", "2：訓練" }, list.Items.Cast<string>());
            list.SelectedIndex = 0;
            Find<Button>(dlg, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal("火災が発生。\r\n集合せよ。", dlg.SelectedSentenceText);
            // The pause tag saved with the sentence comes back with the same value and position.
            Assert.Equal(new[] { (400, 5) }, dlg.SelectedSentenceTag.Select(x => (x.Value, x.InsertIndex)));
        }
        using (var dlg = new frmDlgSentenceSelect(frmDlgSentenceSelect.ViewMode.Template))
        {
            dlg.Show();
            Assert.Equal(CDefines.TemplateSentenceNum, Find<ListBox>(dlg, "lstSentence").Items.Count);
        }

        // Deleting the first sentence renumbers the rest.
        using (var sf = new CSentenceFileLogic())
        {
            Assert.True(sf.OpenSentenceFile(CDefines.SentenceFile));
            // The && runs UpdateUserSentenceIndex only when the deletion succeeded.
            Assert.True(sf.DeleteUserSentence(1) && sf.UpdateUserSentenceIndex());
            var sentences = new List<CSentenceFileLogic.VoiceSentence>();
            Assert.True(sf.ReadUserSentenceText(ref sentences));
            // Empty entries can remain in the list, so only sentences with text are compared. The
            // remaining sentence has moved into the first slot.
            Assert.Equal(new[] { "訓練" }, sentences.Where(x => x.Text != "").Select(x => x.Title));
            Assert.Equal("訓練", sentences[0].Title);
        }
    }

    [Fact]
    public void Dictionary_WordsAreAddedAndDeletedUpTo300()
    {
        UseDataFolder();
        using (var dic = new CDictionaryLogic())
        {
            dic.AddWord("東京", "トーキョー", "名詞");
            dic.AddWord("大阪", "オーサカ", "名詞");
            // A double quote in a word is read back as it was typed.
            dic.AddWord("\"京\"", "キョー", "名詞");
            Assert.True(dic.WriteDictionaryFile(CDefines.DictionaryFile));
        }
        using (var dic = new CDictionaryLogic())
        {
            Assert.True(dic.ReadDictionaryFile(CDefines.DictionaryFile));
            Assert.True(dic.ExsitSameWord("大阪"));
            // Index 0 is the first word added, so 大阪 and the quoted word remain, in that order.
            Assert.True(dic.DeleteWord(0));
            Assert.True(dic.WriteDictionaryFile(CDefines.DictionaryFile));
            Assert.True(dic.ReadDictionaryFile(CDefines.DictionaryFile));
            Assert.Equal(new[] { "大阪/オーサカ/名詞", "\"京\"/キョー/名詞" }, dic.WordList.Select(x => x.Word + "/" + x.Pronunciation + "/" + x.Part));

            // The list is filled to DictionaryWordNum with generated words so the dialog sees a
            // full dictionary.
            while (dic.WordList.Count < CDefines.DictionaryWordNum)
            {
                dic.AddWord("語" + dic.WordList.Count, "ゴ", "名詞");
            }
            Assert.True(dic.WriteDictionaryFile(CDefines.DictionaryFile));
        }
        // With 300 words the dialog adds no more.
        using (var dlg = new frmDlgDictionary(null, CWaveHeader.Talker.Akira, CWaveHeader.FormatFlag.MU_LAW8))
        {
            dlg.Show();
            // The shown dialog is expected to list every saved word and to disable its add button
            // once the limit is reached.
            Assert.Equal(CDefines.DictionaryWordNum, Find<ListView>(dlg, "lvwWord").Items.Count);
            Assert.False(Find<Button>(dlg, "btnAdd").Enabled);
        }
    }

    [Fact]
    public void VoiceSettings_AreWrittenToTSetting()
    {
        UseDataFolder();
        // The shipped database is copied from the test output folder, so the settings rows already
        // exist.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ars-900.db"), LocalData.DatabaseFilePath);
        Assert.True(new CSqLite().SqlitePassSet(false));
        using (var vc = new CVoiceCreateLogic())
        {
            Assert.True(vc.ReadSetting(), vc.ErrorMessage);
            // Settings are found by key name. Single fails if a key is missing or repeated.
            vc.SetTbl.Single(x => x.KeyName == "Speed").KeyValue = "150";
            vc.SetTbl.Single(x => x.KeyName == "PouseShort").KeyValue = "250";
            Assert.True(vc.WriteSetting(), vc.ErrorMessage);
        }
        using (var vc = new CVoiceCreateLogic())
        {
            Assert.True(vc.ReadSetting(), vc.ErrorMessage);
            // Only the two edited values differ from those read before. The other four and the
            // order are as ReadSetting returns them.
            Assert.Equal(new[] { "150", "100", "100", "800", "400", "250" }, vc.SetTbl.Select(x => x.KeyValue));
        }
    }
}
