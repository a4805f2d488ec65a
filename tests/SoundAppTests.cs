/*
 * Covers the message list, the sound file header and the helper rules without touching any audio
 * device. MakeDataFolder builds a small t_Message table by hand and points LocalData at it. The
 * header tests write message files with MakeMessageFile and read them back through two separate
 * readers, HeaderInfo.CheckSoundHeader and CSoundFileRead, showing that both agree on one layout.
 * The remaining tests call the helpers in CCommonLogic and CTagList directly with worked numbers.
 */
extern alias SoundAppExe;

using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using LocalData = SoundAppExe::Common.LocalData;
using CSqLite = SoundAppExe::Common.Database.CSqLite;
using HeaderInfo = SoundAppExe::Common.Logic.CFileLogic.HeaderInfo;
using CChannelLogic = SoundAppExe::SoundApp.SoundLogic.CChannelLogic;
using CCommonLogic = SoundAppExe::SoundApp.SoundLogic.CCommonLogic;
using CDefines = SoundAppExe::SoundApp.SoundLogic.CDefines;
using CSoundFileRead = SoundAppExe::SoundApp.SoundLogic.CSoundFileRead;
using CTagList = SoundAppExe::SoundApp.SoundLogic.CTagList;
using CTagListElement = SoundAppExe::SoundApp.SoundLogic.CTagListElement;
using CWaveHeader = SoundAppExe::SoundApp.SoundLogic.CWaveHeader;

/// <summary>
/// SoundApp: the message list (t_Message through CChannelLogic), the sound file header that
/// CWaveHeader writes and CFileLogic.HeaderInfo reads, and the rules the sound and text jobs use.
/// </summary>
public class SoundAppTests
{
    /// <summary>A data folder with a database holding messages 0 to 3; message 2 has a sound file.</summary>
    private static string MakeDataFolder()
    {
        // The GUID keeps each call's folder and database apart from those of other tests.
        string folder = Path.Combine(Path.GetTempPath(), "soundapp-test-" + Guid.NewGuid().ToString("N"));
        LocalData.DataFolderPath = folder;
        LocalData.DatabaseName = "ars-900.db";
        Directory.CreateDirectory(CDefines.SoundDirectory);
        using (var conn = new SQLiteConnection("Data Source=" + LocalData.DatabaseFilePath))
        {
            conn.Open();
            using (var cmd = conn.CreateCommand())
            {
                // The table is created here with the columns the insert below fills, rather than
                // copied from a shipped database.
                cmd.CommandText = "CREATE TABLE t_Message (MessageNum INT NOT NULL PRIMARY KEY, ChannelNum INT NOT NULL, ChannelType INT NOT NULL, "
                    + "ChannelName VARCHAR(20) NOT NULL, DefaultChannelName VARCHAR(20) NOT NULL, WaveFile VARCHAR(10) NOT NULL, RecordLength INT NOT NULL, "
                    + "ViewColor INT NOT NULL, HoyaFlag INT NOT NULL, UseFlag INT NOT NULL, ExistFlag INT NOT NULL, Format INT NOT NULL, SpeechText VARCHAR(2500) NOT NULL)";
                cmd.ExecuteNonQuery();
            }
            // Rows go in in descending order, so the ascending check on MesTbl shows the order
            // comes from reading, not from insertion.
            foreach (int num in new[] { 3, 2, 1, 0 })
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO t_Message VALUES (@n, @n, 1, @name, @name, '', @len, @color, 0, 0, @exist, 5, '')";
                    cmd.Parameters.AddWithValue("@n", num);
                    cmd.Parameters.AddWithValue("@name", "msg" + num);
                    // Only message 2 gets sound: 8000 bytes of length, DefaultColor and ExistFlag
                    // 1. The others get length 0, white 0xFFFFFF and ExistFlag 0.
                    cmd.Parameters.AddWithValue("@len", num == 2 ? 8000 : 0);
                    cmd.Parameters.AddWithValue("@color", num == 2 ? CDefines.DefaultColor : 0xFFFFFF);
                    cmd.Parameters.AddWithValue("@exist", num == 2 ? 1 : 0);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        // SqlitePassSet(false) is called only after the plain connection has been closed, and it
        // must return true before CChannelLogic is used.
        Assert.True(new CSqLite().SqlitePassSet(false));
        // Message 2's file is 96 header bytes plus 8000 zero bytes, matching its RecordLength.
        // Only the file's existence is checked later.
        File.WriteAllBytes(new CChannelLogic().GetWaveFullPath(2), new byte[96 + 8000]);
        return folder;
    }

    [Fact]
    public void MessageList_RenameRecolourDelete_AreWrittenToTheTableAndNameList()
    {
        MakeDataFolder();
        using (var ch = new CChannelLogic())
        {
            Assert.True(ch.ReadChannel(), ch.ErrorMessage);
            // The forms index MesTbl by message number.
            Assert.Equal(new[] { 0, 1, 2, 3 }, ch.MesTbl.Select(x => x.MessageNum));
            // This returns true because message 2's sound file was written by MakeDataFolder.
            Assert.True(ch.GetFileAllocation(2));

            ch.UpdateChannelList(3, "新しい名前");
            // Message 3's rename is written on its own by number. The colour change and the
            // deletion of message 2 below are written together by the parameterless WriteChannel.
            Assert.True(ch.WriteChannel(3), ch.ErrorMessage);
            ch.UpdateChannelList(1, 0x123456);
            // After the deletion, message 2's name and colour are set to msg2 and 0xFFFFFF, the
            // values the read-back below expects.
            Assert.True(ch.DeleteChannelList(2));
            ch.UpdateChannelList(2, "msg2");
            ch.UpdateChannelList(2, 0xFFFFFF);
            Assert.True(ch.WriteChannel(), ch.ErrorMessage);
            ch.CreateChannelListFile();
            // Deleting message 2 from the list also removes its sound file, checked here after the
            // table write.
            Assert.False(File.Exists(ch.GetWaveFullPath(2)));
        }
        using (var ch = new CChannelLogic())
        {
            // A new CChannelLogic reads the table again, so every check below goes through the
            // database rather than the first object's memory.
            Assert.True(ch.ReadChannel(), ch.ErrorMessage);
            Assert.Equal("新しい名前", ch.MesTbl[3].ChannelName);
            Assert.Equal(0x123456, ch.GetViewColor(1));
            Assert.Equal(0, ch.MesTbl[2].ExistFlag);
            Assert.Equal(0, ch.MesTbl[2].RecordLength);
            Assert.Equal(0xFFFFFF, ch.GetViewColor(2));
            Assert.False(ch.GetFileAllocation(2));
        }
        // The name list is written in Shift_JIS, one line per message: a three-digit number, a
        // colon and the name. Message 0 does not appear.
        string[] names = File.ReadAllLines(CDefines.MessageNameListFilePath, Encoding.GetEncoding("Shift_JIS"));
        Assert.Equal(new[] { "001:msg1", "002:msg2", "003:新しい名前" }, names);
    }

    /// <summary>A message file as the recorder and the voice creation write it.</summary>
    private static byte[] MakeMessageFile(uint dataLen, CWaveHeader.FormatFlag flag, int chType, int msgNum, CWaveHeader.Talker talker, string sentence)
    {
        var header = new CWaveHeader(dataLen, flag, CWaveHeader.ChannelNum.Mono, chType, msgNum, talker);
        byte[] text = Encoding.UTF8.GetBytes(sentence);
        // The common header declares the sound plus the sentence bytes, while the private header
        // carries only dataLen, so readers split sound from text by dataLen. The sound is all
        // 0xFF, µ-law silence.
        return HeaderInfo.MakeHeader((uint)(dataLen + text.Length), header.GetPrivateFileHeader())
            .Concat(Enumerable.Repeat((byte)0xFF, (int)dataLen)).Concat(text).ToArray();
    }

    private static CWaveHeader.PRIVATE_FILE_HEADER_ARS ReadWithHeaderInfo(string path, out byte[] sound, out string text)
    {
        using (var fs = File.OpenRead(path))
        using (var br = new BinaryReader(fs))
        using (var sr = new StreamReader(fs, Encoding.UTF8))
        {
            // All three views share one FileStream. CheckSoundHeader leaves the sound bytes in
            // ByteData and the text in Data, which are read right after the call.
            Assert.True(HeaderInfo.CheckSoundHeader(fs, sr, br, SoundAppExe::IdentFier.Message, true, out var header), HeaderInfo.ErrorMessage);
            sound = HeaderInfo.ByteData;
            text = HeaderInfo.Data;
            return header;
        }
    }

    [Fact]
    public void WaveHeader_IsReadBackByHeaderInfoAndSoundFileRead()
    {
        string path = Path.GetTempFileName();
        const string sentence = "<?xml version=\"1.0\"?><VoiceCreateSentence/>";
        File.WriteAllBytes(path, MakeMessageFile(16000, CWaveHeader.FormatFlag.MU_LAW8, 2, 5, CWaveHeader.Talker.Risa, sentence));

        var header = ReadWithHeaderInfo(path, out byte[] sound, out string text);
        // GetDataSize gives the sound length only, not the appended sentence.
        Assert.Equal(16000, header.GetDataSize());
        Assert.Equal((int)CWaveHeader.Talker.Risa, header.Talker);
        Assert.Equal((int)CWaveHeader.FormatFlag.MU_LAW8, header.SoundQuality);
        Assert.Equal(2, header.ChannelType);
        Assert.Equal(5, header.MessageNum);
        Assert.Equal(16000, sound.Length);
        Assert.Equal(sentence, text);

        var format = new CDefines.FORMAT_INFO();
        Assert.True(CSoundFileRead.ReadFileHeader(path, ref format));
        // The header length equals HeaderInfo.SOUND_FILE_HEADER_SIZE, the same size the recording
        // tests assert as 96.
        Assert.Equal(HeaderInfo.SOUND_FILE_HEADER_SIZE, format.HeaderLength);
        Assert.Equal(16000u, format.SoundDataLength);
        Assert.Equal(CWaveHeader.FormatId.MU_LAW, format.FormatId);
        Assert.Equal(CWaveHeader.Frequency.F8, format.Frequency);
        Assert.Equal(CWaveHeader.BitPerSample.B8, format.BitPerSample);
        // ReadSentenceARS returns the text stored after the sound data, unchanged.
        Assert.Equal(sentence, CSoundFileRead.ReadSentenceARS(path));
    }

    [Fact]
    public void WaveHeader_RecordSavePatchAtOffset45_SetsChannelTypeAndMessageNumber()
    {
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, MakeMessageFile(8000, CWaveHeader.FormatFlag.ulaw8k8bit, 0, 0, CWaveHeader.Talker.None, ""));
        // frmSoundMain.Record writes the low byte of the channel type and the message number here.
        using (var fs = new FileStream(path, FileMode.Open))
        {
            fs.Seek(45, SeekOrigin.Begin);
            // Writing 3, 0x02, 0x01 at offset 45 gives channel type 3 and message number 0x0102 =
            // 258, since the number is stored low byte first at offsets 46 and 47.
            fs.Write(new byte[] { 3, 0x02, 0x01 }, 0, 3);
        }
        var header = ReadWithHeaderInfo(path, out _, out _);
        Assert.Equal(3, header.ChannelType);
        Assert.Equal(258, header.MessageNum);
        // The patch touches only those three bytes, so the data size read back is still 8000.
        Assert.Equal(8000, header.GetDataSize());
    }

    [Fact]
    public void SoundFileRead_WaveFile_FindsDataAfterOtherChunks()
    {
        string path = Path.GetTempFileName();
        using (var bw = new BinaryWriter(File.Create(path)))
        {
            // The RIFF size is 4 + 24 + 14 + 8 + 4: the WAVE tag, the fmt chunk with its header,
            // the LIST chunk, and the data chunk header with its 4 bytes.
            bw.Write(Encoding.ASCII.GetBytes("RIFF")); bw.Write(4 + 24 + 14 + 8 + 4);
            bw.Write(Encoding.ASCII.GetBytes("WAVEfmt ")); bw.Write(16);
            bw.Write((ushort)1); bw.Write((ushort)1); bw.Write(44100); bw.Write(88200); bw.Write((ushort)2); bw.Write((ushort)16);
            // The LIST chunk declares 5 bytes but 6 are written, the RIFF pad byte for an odd
            // size, so the reader must skip the pad to find the data chunk.
            bw.Write(Encoding.ASCII.GetBytes("LIST")); bw.Write(5); bw.Write(new byte[6]);
            bw.Write(Encoding.ASCII.GetBytes("data")); bw.Write(4); bw.Write(new byte[] { 1, 0, 2, 0 });
        }
        var format = new CDefines.FORMAT_INFO();
        Assert.True(CSoundFileRead.ReadFileHeader(path, ref format));
        Assert.Equal(CWaveHeader.FormatId.PCM, format.FormatId);
        Assert.Equal(CWaveHeader.Frequency.F44, format.Frequency);
        Assert.Equal(CWaveHeader.BitPerSample.B16, format.BitPerSample);
        Assert.Equal(4u, format.SoundDataLength);
        byte[] data = null;
        // The data holds the 16-bit samples 1 and 2. The call with 2 and 2 yields a first sample
        // of 2, while the call with 2 and 4 below is refused.
        Assert.True(CSoundFileRead.ReadWaveData(path, format, ref data, 2, 2));
        Assert.Equal(2, CCommonLogic.PCMToDouble(data, 0));
        Assert.False(CSoundFileRead.ReadWaveData(path, format, ref data, 2, 4));
    }

    [Fact]
    public void SilenceAlignment_PadsToWholeSeconds()
    {
        // frmDlgConvert declares the length rounded up to 8000 bytes (at least 8000) and pads the data to it.
        Assert.Equal(8000, CCommonLogic.NonSoundAlignment(0, CWaveHeader.FormatId.MU_LAW, false).Length);
        // 16000 bytes are already two whole seconds, so no padding is returned unless the flag is
        // true, which then adds one full second.
        Assert.Empty(CCommonLogic.NonSoundAlignment(16000, CWaveHeader.FormatId.MU_LAW, false));
        Assert.Equal(8000, CCommonLogic.NonSoundAlignment(16000, CWaveHeader.FormatId.MU_LAW, true).Length);
        // 8001 bytes need 7999 more to reach 16000, the next whole second.
        Assert.Equal(7999, CCommonLogic.NonSoundAlignment(8001, CWaveHeader.FormatId.MU_LAW, false).Length);
        Assert.All(CCommonLogic.CreateSilence(500, CWaveHeader.FormatId.MU_LAW), b => Assert.Equal(0xFF, b));
        // 0xFF decodes to PCM 0, which is why silence and padding are filled with 0xFF.
        Assert.Equal(0, CCommonLogic.ULawToPCM(0xFF));
        foreach (short pcm in new short[] { -32768, -1000, 0, 123, 32767 })
        {
            // µ-law is lossy, so the round trip from PCM and back is allowed an error of up to
            // 1100 at every sample tested, including both extremes.
            Assert.InRange(CCommonLogic.ULawToPCM(CCommonLogic.PCMToULaw(pcm)) - pcm, -1100, 1100);
        }
        // 8000*65+1 bytes is 65 seconds and one byte at 8000 bytes per second. Floor drops the
        // extra byte, giving 01:05 padded with two leading spaces.
        Assert.Equal("  01:05", CCommonLogic.GetSoundTimeStamp(8000 * 65 + 1, CWaveHeader.FormatFlag.MU_LAW8, SoundAppExe::SoundApp.SoundLogic.TimeStampSetting.Floor));
        // Ceil rounds 65001 ms up to the next whole second, 66000.
        Assert.Equal(66000, CCommonLogic.GetSoundTimeSecondRounding(65001, SoundAppExe::SoundApp.SoundLogic.TimeStampSetting.Ceil));
    }

    [Fact]
    public void TagList_FollowsEditsAndSplitsAccents()
    {
        var tags = new CTagList();
        // An accent of value 7 from index 2 to 6 gives an open tag and a close tag, and the pause
        // of 800 sits at index 8: three tags at 2, 6 and 8.
        tags.AddTagSet(CTagListElement.VTML_TagSet.VTML_ACCENT, 7, 2, 6, CTagListElement.PauseTypeList.NON);
        tags.AddTagSet(CTagListElement.VTML_TagSet.VTML_PAUSE, 800, 8, -1, CTagListElement.PauseTypeList.Long);

        // Inserting 3 characters at 0 shifts every tag, so 2, 6 and 8 become 5, 9 and 11.
        tags.Update(0, 3);                       // 3 characters typed at the start
        Assert.Equal(new[] { 5, 9, 11 }, tags.Select(x => x.InsertIndex));
        // An insertion at 9, the close tag's position, leaves the close tag at 9 and moves only
        // the pause, from 11 to 13.
        tags.Update(9, 2);                       // typed where the accent ends: stays outside it
        Assert.Equal(9, tags.First(x => x.Type == CTagListElement.VTML_TagType.CLOSE).InsertIndex);
        // Deleting the 2 characters at 4 and 5 moves the open tag at 5 to the start of the cut, 4,
        // and moves the close tag and the pause back by 2, to 7 and 11.
        tags.Update(4, -2);                      // 2 characters deleted across the accent start
        Assert.Equal(new[] { 4, 7, 11 }, tags.Select(x => x.InsertIndex));

        // Removing the accent over 5 to 6 from an accent spanning 4 to 7 splits it into 4–5 and
        // 6–7, both keeping value 7.
        tags.Delete(CTagListElement.VTML_TagSet.VTML_ACCENT, 5, 6);   // accent removed from the middle
        var opens = tags.Where(x => x.Tag == CTagListElement.VTML_TagSet.VTML_ACCENT && x.Type == CTagListElement.VTML_TagType.OPEN)
                        .OrderBy(x => x.InsertIndex).Select(x => (x.InsertIndex, x.EndIndex, x.Value));
        Assert.Equal(new[] { (4, 5, 7), (6, 7, 7) }, opens);

        tags.UpdatePauseTime(200, 400, 1200);
        Assert.Equal(1200, tags.Single(x => x.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE).Value);
        // The pause now sits at 11, and deleting it there leaves no pause tag at all.
        tags.Delete(CTagListElement.VTML_TagSet.VTML_PAUSE, 11, -1);
        Assert.DoesNotContain(tags, x => x.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE);
    }
}
