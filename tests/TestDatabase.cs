/*
 * Prepares a new temporary data folder in the order start-up uses: the LocalData names and paths
 * are set first, CheckInitDb then prepares the database there, and SetInitialData loads the
 * initial data. Each step asserts success, so a failure stops the calling test at once.
 */
using System;
using System.IO;
using ARS_900PC.Base;
using Common;
using Common.Logic;
using Xunit;

/// <summary>
/// 試験用のデータベース：起動時と同じ手順で、出荷時のマスターデータベースを一時のデータフォルダに
/// 複写してパスワードをかけ、初期データを読み込む。
/// </summary>
public static class TestDatabase
{
    public static void UseCopy()
    {
        string folder = Path.Combine(Path.GetTempPath(), "ars900-test-" + Guid.NewGuid().ToString("N"));
        LocalData.AppName = "ARS-900PC";
        LocalData.DatabaseName = "ars-900.db";
        LocalData.LogName = "ARS900PC";
        LocalData.DataFolderPath = folder;
        LocalData.PcLogPath = Path.Combine(folder, "Log");
        Assert.True(ProgramBase.CheckInitDb());
        using (CFileLogic logic = new CFileLogic())
        {
            Assert.True(logic.SetInitialData(), logic.ErrorMessage);
        }
    }
}
