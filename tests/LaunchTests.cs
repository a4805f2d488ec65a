/*
 * Runs ProgramBase.StartSoundApp against a shell script saved under the message-edit program's
 * name in a fresh temp folder. The script writes each argument on its own line to args.txt and
 * exits with its ninth argument minus 45. This lets the test check both the arguments passed and
 * how the exit code becomes a DialogResult.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ARS_900PC.Base;
using Common;
using Xunit;

/// <summary>
/// ARS_900PC からメッセージ編集（SoundApp）の起動：引数と、ウィザードの終了コードの受け渡し。
/// </summary>
public class LaunchTests
{
    [Fact]
    public void WizardLaunchPassesSoundAppArgumentsAndNextAsOk()
    {
        // 引数を書き出し、起動メソッド-45 の終了コードで終わる SoundApp の代わり（47:次へ 46:戻る）
        string folder = Path.Combine(Path.GetTempPath(), "ars900-launch-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string app = Path.Combine(folder, LocalData.APP_MESSAGE_EDIT);
        string argsFile = Path.Combine(folder, "args.txt");
        // For the record wizard the ninth argument is 47, so the script exits with 47 − 45 = 2.
        File.WriteAllText(app, "#!/bin/sh\nprintf '%s\\n' \"$@\" > '" + argsFile + "'\nexit $(($9 - 45))\n");
        Process.Start("chmod", "+x " + app).WaitForExit();

        LocalData.DebugLevel = LogLevel.LEVEL1;
        // The space in this path must not split it: PcLogPath has to arrive as one argument for
        // the count of ten below to hold.
        LocalData.PcLogPath = folder + @"\Log dir";
        LocalData.DataFolderPath = folder + @"\Data";

        Assert.Equal(DialogResult.OK, ProgramBase.StartSoundApp(null, ScreenName.SoundAppWizardRecord, app));
        string[] args = File.ReadAllLines(argsFile);
        Assert.Equal(10, args.Length);
        Assert.Equal(new[] { "LEVEL1", LocalData.PcLogPath, LocalData.DataFolderPath, LocalData.PreviousSilenceMilliseconds.ToString(), "47" },
            args.Skip(4).Take(5));
        Assert.Equal(LocalData.NoticeLogic?.WizardTargetMail == true, bool.Parse(args[9]));

        // 「戻る」で終わったウィザードは次へ進まない
        Assert.Equal(DialogResult.Cancel, ProgramBase.StartSoundApp(null, ScreenName.SoundAppWizardVoiceCreate, app));
    }
}
