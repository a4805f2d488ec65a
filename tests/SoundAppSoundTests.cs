/*
 * Exercises the sound jobs end to end: each test points LocalData at a new temporary data folder,
 * writes its input files with the helpers here, then drives the recorder, player, import control,
 * conversion dialog or record wizard and checks the files and table rows they leave behind. The
 * helpers and tests share the static LocalData paths, so each test calls UseDataFolder before
 * anything reads a sound or database path. Recording and playback run in real time, so timing
 * checks use wide ranges rather than exact values.
 */
extern alias SoundAppExe;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using LocalData = SoundAppExe::Common.LocalData;
using ProgramBase = SoundAppExe::ARS_900PC.Base.ProgramBase;
using HeaderInfo = SoundAppExe::Common.Logic.CFileLogic.HeaderInfo;
using CChannelLogic = SoundAppExe::SoundApp.SoundLogic.CChannelLogic;
using CCommonLogic = SoundAppExe::SoundApp.SoundLogic.CCommonLogic;
using CDefines = SoundAppExe::SoundApp.SoundLogic.CDefines;
using CSoundFileRead = SoundAppExe::SoundApp.SoundLogic.CSoundFileRead;
using CSoundPlay = SoundAppExe::SoundApp.SoundLogic.CSoundPlay;
using CSoundRecord = SoundAppExe::SoundApp.SoundLogic.CSoundRecord;
using CWaveHeader = SoundAppExe::SoundApp.SoundLogic.CWaveHeader;
using CSoundPlayCmp = SoundAppExe::SoundApp.Controls.CSoundPlayCmp;
using frmDlgConvert = SoundAppExe::SoundApp.frmDlgConvert;
using frmWizardRecord = SoundAppExe::SoundApp.frmWizardRecord;

/// <summary>
/// SoundApp's sound jobs on the winmm stand-in: record, play, import a wave file, the record wizard.
/// </summary>
public class SoundAppSoundTests
{
    /// <summary>A fresh data folder with the shipped database, prepared as SoundApp's Program does.</summary>
    private static void UseDataFolder()
    {
        // The GUID in the folder name gives every call its own folder, so files written by one
        // test are never found by another.
        LocalData.DataFolderPath = Path.Combine(Path.GetTempPath(), "soundapp-sound-" + Guid.NewGuid().ToString("N"));
        LocalData.DatabaseName = "ars-900.db";
        Directory.CreateDirectory(CDefines.SoundDirectory);
        // Everything after this needs the database prepared in the new folder, so the test stops
        // here if CheckInitDb reports failure.
        Assert.True(ProgramBase.CheckInitDb());
    }

    /// <summary>An ARS message file: header, then µ-law bytes.</summary>
    private static void WriteMessageFile(string path, byte[] ulaw)
    {
        // The header describes a mono 8 kHz µ-law message with channel type 1 and message number
        // 1, and its declared length equals the byte count, so readers find exactly ulaw.Length
        // bytes of sound.
        var header = new CWaveHeader((uint)ulaw.Length, CWaveHeader.FormatFlag.ulaw8k8bit, CWaveHeader.ChannelNum.Mono, 1, 1, CWaveHeader.Talker.None);
        // MakeHeader puts the common file header in front of the private header, and the sound
        // bytes follow with nothing after them.
        File.WriteAllBytes(path, HeaderInfo.MakeHeader((uint)ulaw.Length, header.GetPrivateFileHeader()).Concat(ulaw).ToArray());
    }

    /// <summary>A RIFF WAVE file.</summary>
    private static void WriteWave(string path, int tag, int rate, int bits, byte[] data)
    {
        using (var w = new BinaryWriter(File.Create(path)))
        {
            // The RIFF size is 36 plus the data length: 4 for the WAVE tag, 24 for the fmt chunk
            // with its header, and 8 for the data chunk header. The fmt body is 16 bytes.
            w.Write("RIFF".ToCharArray()); w.Write(36 + data.Length); w.Write("WAVEfmt ".ToCharArray()); w.Write(16);
            // The channel count is fixed at one, so the byte rate is rate*bits/8 and the block
            // align is bits/8. For 44100 Hz 16-bit audio that gives 88200 and 2.
            w.Write((short)tag); w.Write((short)1); w.Write(rate); w.Write(rate * bits / 8); w.Write((short)(bits / 8)); w.Write((short)bits);
            w.Write("data".ToCharArray()); w.Write(data.Length); w.Write(data);
        }
    }

    /// <summary>
    /// Polls Playing every 10 ms and gives up after 5 s, so a player that never stops cannot hang
    /// the test. It returns the elapsed milliseconds either way.
    /// </summary>
    private static long WaitWhilePlaying(CSoundPlay player)
    {
        var watch = Stopwatch.StartNew();
        while (player.Playing && watch.ElapsedMilliseconds < 5000) Thread.Sleep(10);
        return watch.ElapsedMilliseconds;
    }

    [Fact]
    public void Record_WritesHeaderThenULawPaddedToWholeSeconds()
    {
        UseDataFolder();
        using (var recorder = new CSoundRecord(CWaveHeader.FormatFlag.MU_LAW8, CWaveHeader.ChannelNum.MONORAL))
        {
            Assert.True(recorder.Record(), recorder.ErrorMessage);
            Thread.Sleep(400);
            // About 400 ms of recording should report a RecordTime between 300 and 900 ms. The
            // range absorbs scheduling delay.
            Assert.InRange(recorder.RecordTime, 300, 900);
            Assert.True(recorder.Stop(CDefines.RecordWorkFile));
            Assert.False(recorder.Recording);
        }
        var format = new CDefines.FORMAT_INFO();
        Assert.True(CSoundFileRead.ReadFileHeader(CDefines.RecordWorkFile, ref format));
        Assert.Equal(CWaveHeader.FormatId.MU_LAW, format.FormatId);
        Assert.Equal(CWaveHeader.Frequency.F8, format.Frequency);
        Assert.Equal(96, format.HeaderLength);
        // Only about 0.4 s was recorded, yet the stored length is 8000 bytes, one whole second of
        // 8 kHz 8-bit µ-law. The file is the 96-byte header plus that second.
        Assert.Equal(8000u, format.SoundDataLength);
        Assert.Equal(96 + 8000, new FileInfo(CDefines.RecordWorkFile).Length);
        // After Stop has written the work file, the intermediate record file is expected to be
        // gone.
        Assert.False(File.Exists(CDefines.TempRecordFile));
    }

    [Fact]
    public void Play_MessageFile_PlaysForItsLengthAndAgainFromStartTime()
    {
        UseDataFolder();
        string file = Path.Combine(CDefines.SoundDirectory, "001.DAT");
        // 8000 bytes at 8000 bytes per second is one second, which is why TotalTime is expected to
        // be 1000 ms.
        WriteMessageFile(file, Enumerable.Repeat((byte)0x80, 8000).ToArray());   // full scale
        using (var player = new CSoundPlay())
        {
            Assert.True(player.SetData(file), player.ErrorMessage);
            Assert.Equal(1000, player.TotalTime);
            Assert.True(player.Play(), player.ErrorMessage);
            Thread.Sleep(300);
            Assert.True(player.Playing);
            Assert.InRange(player.PlayTime, 200, 800);
            Assert.True(player.Level > (int)CDefines.LevelThreshold.L9);
            // WaitWhilePlaying starts about 300 ms into the one-second file, so adding the earlier
            // sleep back gives the whole play time, allowed between 900 and 1500 ms.
            Assert.InRange(WaitWhilePlaying(player) + 300, 900, 1500);
            Assert.Equal(1000, player.PlayTime);
            player.Close();

            // The list's player plays the same data again after Close, from the slider's position.
            player.StartTime = 600;
            // Starting at 600 ms leaves 400 ms of the 1000 ms file, hence the 300 to 700 ms wait.
            Assert.True(player.Play(), player.ErrorMessage);
            Assert.InRange(WaitWhilePlaying(player), 300, 700);
            player.Stop();
            player.Close();
        }
    }

    [Fact]
    public void Import_Pcm44kWave_IsConvertedToULaw8k_And8BitPcmIsRefused()
    {
        UseDataFolder();
        string pcm = Path.Combine(LocalData.DataFolderPath, "pcm44.wav");
        // 22050 samples of a 440 Hz sine at 44100 Hz make half a second. The amplitude of 16000
        // sets the peak that is checked after conversion.
        WriteWave(pcm, 1, 44100, 16, Enumerable.Range(0, 22050).SelectMany(i => BitConverter.GetBytes((short)(16000 * Math.Sin(i * 2 * Math.PI * 440 / 44100)))).ToArray());
        string pcm8 = Path.Combine(LocalData.DataFolderPath, "pcm8.wav");
        // 800 zero bytes of 8-bit PCM at 8 kHz, a format the import check is expected to refuse.
        WriteWave(pcm8, 1, 8000, 8, new byte[800]);

        using (var importPlayer = new CSoundPlayCmp())
        {
            importPlayer.WaveFile = pcm;
            Assert.Equal(CSoundPlayCmp.ImportCheckResult.NoError, importPlayer.SetImportFileInfo());
            var ulaw8k = new CDefines.FORMAT_INFO { FormatId = CWaveHeader.FormatId.MU_LAW, ChannelNum = CWaveHeader.ChannelNum.MONORAL, Frequency = CWaveHeader.Frequency.F8, BitPerSample = CWaveHeader.BitPerSample.B8 };
            using (var convert = new frmDlgConvert(pcm, ulaw8k, CDefines.ImportWorkFile, 1, 2, 0, true))
            {
                // The dialog converts the 44.1 kHz file into the import work file as mono 8 kHz
                // µ-law. Any result other than Abort counts as success.
                Assert.NotEqual(DialogResult.Abort, convert.ShowDialog());
            }
            importPlayer.WaveFile = CDefines.ImportWorkFile;
            Assert.Equal(CSoundPlayCmp.ImportCheckResult.NoError, importPlayer.SetImportFileInfo());
            // The half second of converted audio is padded to a whole second, so the work file
            // reports 1000 ms.
            Assert.Equal(1000, importPlayer.TotalTime);

            importPlayer.WaveFile = pcm8;
            Assert.Equal(CSoundPlayCmp.ImportCheckResult.FormatError, importPlayer.SetImportFileInfo());
        }
        // Half a second of the sine at 8 kHz, then silence up to the whole second.
        byte[] sound = File.ReadAllBytes(CDefines.ImportWorkFile).Skip(96).ToArray();
        // The first 4000 bytes are the half second of sine at 8000 bytes per second. Decoded back
        // to PCM, their peak should stay close to the 16000 amplitude.
        Assert.InRange(sound.Take(4000).Max(b => Math.Abs((int)CCommonLogic.ULawToPCM(b))), 14000, 17000);
        Assert.All(sound.Skip(4000), b => Assert.Equal(0xFF, b));
    }

    [Fact]
    public void RecordWizard_Finish_SavesMessage79AndExitsWith2()
    {
        UseDataFolder();
        // Two seconds of 0xFF bytes are placed in the record work file, which the wizard's finish
        // button then saves.
        WriteMessageFile(CDefines.RecordWorkFile, Enumerable.Repeat((byte)0xFF, 16000).ToArray());
        try
        {
            using (var wizard = new frmWizardRecord(false))
            {
                wizard.Show();
                Application.DoEvents();
                // The finish button is found by its text. Clicking it is expected to save the work
                // file as message 79 and set the process exit code to 2.
                wizard.Controls.OfType<Button>().Single(b => b.Text == "完　了").PerformClick();
            }
            Assert.Equal(2, Environment.ExitCode);
        }
        finally
        {
            // The exit code is reset in finally, so a failed assertion does not leave 2 as the
            // exit code of the test process.
            Environment.ExitCode = 0;
        }
        using (var ch = new CChannelLogic())
        {
            byte[] saved = File.ReadAllBytes(ch.GetWaveFullPath(79));
            // Bytes 45 to 47 of the saved header carry channel type 7 and message number 79, the
            // number stored low byte first.
            Assert.Equal(new byte[] { 7, 79, 0 }, saved.Skip(45).Take(3));
            Assert.Equal(96 + 16000, saved.Length);
            Assert.True(ch.ReadChannel(), ch.ErrorMessage);
            // The table row is checked against the file: RecordLength matches the 16000 sound
            // bytes and ExistFlag is set.
            Assert.Equal(16000, ch.MesTbl[79].RecordLength);
            Assert.Equal(1, ch.MesTbl[79].ExistFlag);
        }
    }
}
