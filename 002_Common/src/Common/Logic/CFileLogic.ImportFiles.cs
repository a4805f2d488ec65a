/*
 * Loads exported settings from a folder into this class's in-memory table lists, then writes
 * chosen lists into SQLite. Each reader builds a path from filePath, a subfolder constant and a
 * file-name constant. It clears its list and treats a missing file as success. When the file
 * exists it sets the shared inportFileExists flag, checks the header with HeaderInfo.CheckHeader
 * and passes HeaderInfo's decoded content to a matching parse method. WriteDb then writes each
 * list whose flag (Set, Line, Remocon, Per, Msg and so on) is true, inside one transaction.
 * Failures are reported through the shared ErrorMessage property rather than by exceptions.
 */
using Common.Base;
using Common.Database;
using Common.Logic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ARS_900PC.Base;
using static Common.Database.CDbTable_Setting;
using Common.Database.Entities;
using System.Windows.Forms;

namespace Common.Logic
{
  public partial class CFileLogic : IDisposable
  {
    /// <summary>
    /// Fills TabRemocon from the remote-control file in the setting folder. Unlike the other
    /// readers, when the file is missing it leaves one default TAB_REMOCON in the list rather than
    /// an empty list.
    /// </summary>
    private bool ReadRemocon(string filePath, ref bool inportFileExists)
    {
      string fileName = filePath + "\\" + DIR_NAME_SETTING + "\\" + DEFAULT_FILE_NAME_REMOCON;
      try
      {
        // Clearing before the existence check means a failed or missing read never leaves rows
        // from an earlier import in the list.
        TabRemocon.Clear();
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          TabRemocon.Clear();
          // A single default row stands in for a missing file, so WriteDb still has a
          // remote-control record to write when Remocon is set.
          TabRemocon.Add(new TAB_REMOCON());
          return true;
        }
        // The flag is only ever set to true and never reset to false, so one variable passed to
        // several readers ends up true if any of their files was found.
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          // On a header mismatch the reason comes from HeaderInfo.ErrorMessage, and the list stays
          // empty because it was cleared above.
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Remocon, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // The parse reads HeaderInfo.ByteData as it stands after the header check, so the check
          // must run first on the same stream.
          ReadRemocon(ref TabRemocon, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        // The stored message is a fixed Japanese prefix naming the setting group, followed by the
        // exception text; the log line below adds namespace, class and method name.
        ErrorMessage = "初期設定読み込み中にエラーが発生しました。（リモコン）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Reads the PC settings file, which unlike the others is text: after the header come
    /// "[t_Setting]", name:value lines and an EOF marker line. Each name:value pair is stored into
    /// TabPcSet.
    /// </summary>
    private bool ReadPcSet(string filePath, ref bool inportFileExists)
    {
      //ファイルが存在しない場合はリターン
      string fileName = filePath + "\\" + DIR_NAME_SETTING + "\\" + DEFAULT_FILE_NAME_PC_SETTING;
      try
      {
        TabPcSet.Clear();
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        // A StreamReader is used here instead of a BinaryReader, and the parsed content is taken
        // from HeaderInfo.Data (text) rather than ByteData.
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new StreamReader(stream, Encoding.GetEncoding("utf-8")))
        {
          string lineData = string.Empty;
          //ヘッダチェック
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Setting, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // The lines are re-split from the string that CheckHeader left in HeaderInfo.Data, not
          // from the stream.
          var stringReader = new StringReader(CFileLogic.HeaderInfo.Data);

          int i = 0;
          while ((lineData = stringReader.ReadLine()) != null)
          {
            // Blank lines, the section header and the EOF marker are skipped, so they do not count
            // toward the expected number of entries.
            if (string.IsNullOrEmpty(lineData))
            {
              continue;
            }
            if (lineData == string.Format(@"[{0}]", "t_Setting"))
            {
              continue;
            }
            if (lineData == string.Format(@"[{0}]", EXPORT_FILE_EOF))
            {
              continue;
            }
            //データ取得
            int sepIndex = lineData.IndexOf(":");
            // Only the first colon splits the line, so the value may itself contain colons. For
            // "Port:COM3:9600", sepIndex is 4, name is "Port" and value is "COM3:9600" (length
            // 14-4-1=9). A line with no colon gives sepIndex -1, Substring throws, and the catch
            // reports the error.
            string name = lineData.Substring(0, sepIndex);
            string value = lineData.Substring(sepIndex + 1, lineData.Length - sepIndex - 1);
            //格納
            ReadPcSetting(ref TabPcSet, name, value);
            // Counts only data lines that were passed to ReadPcSetting.
            i++;
          }
          // The file must hold exactly five entries; four or six makes the read fail with the
          // count appended to the message, even though TabPcSet already holds the parsed pairs.
          if (i != 5)
          {
            ErrorMessage = "フォーマットエラー。（初期PC）：" + i.ToString();
            return false;
          }
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "初期設定読み込み中にエラーが発生しました。（初期PC）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Fills TabPer from the person file in the notice folder; its header must carry the Notice
    /// identifier.
    /// </summary>
    private bool ReadPer(string filePath, ref bool inportFileExists)
    {
      string fileName = filePath + "\\" + DIR_NAME_NOTICE + "\\" + DEFAULT_FILE_NAME_PERSON;
      try
      {
        TabPer.Clear();
        //ファイルが存在しない場合はリターン
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Notice, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // ReadPerson parses the validated bytes into TabPer, which was emptied at the start.
          ReadPerson(ref TabPer, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "通知先設定読み込み中にエラーが発生しました。（個人）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// 個人情報PC_BIN 読み込み
    /// </summary>
    /// <param name="filePath">ファイルパス</param>
    /// <param name="inportFileExists">ファイル有り無し</param>
    /// <returns>true 正常終了　false 異常終了</returns>
    private bool ReadPcPer(string filePath, ref bool inportFileExists)
    {
      //ファイルが存在しない場合はリターン
      string fileName = filePath + "\\" + DIR_NAME_NOTICE + "\\" + DEFAULT_FILE_NAME_PC_PERSON;
      try
      {
        // TabPer is not cleared here, so ReadPcPerson receives whatever the list already holds,
        // such as rows loaded by ReadPer.
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Notice, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // The PC person file shares TabPer with ReadPer, so both files feed the single list
          // written when Per is set.
          ReadPcPerson(ref TabPer, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "通知先設定読み込み中にエラーが発生しました。（個人PC）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Fills TabGrp from the group file in the notice folder, clearing it first.
    /// </summary>
    private bool ReadGrp(string filePath, ref bool inportFileExists)
    {
      string fileName = filePath + "\\" + DIR_NAME_NOTICE + "\\" + DEFAULT_FILE_NAME_GROUP;
      try
      {
        TabGrp.Clear();
        //ファイルが存在しない場合はリターン
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Notice, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // ReadGroup parses the bytes left by the header check into the emptied TabGrp.
          ReadGroup(ref TabGrp, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "通知先設定読み込み中にエラーが発生しました。（グループ）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// グループPC_BIN 読み込み
    /// </summary>
    /// <param name="filePath">ファイルパス</param>
    /// <param name="inportFileExists">ファイル有り無し</param>
    /// <returns>true 正常終了　false 異常終了</returns>
    private bool ReadPcGrp(string filePath, ref bool inportFileExists)
    {
      //ファイルが存在しない場合はリターン
      string fileName = filePath + "\\" + DIR_NAME_NOTICE + "\\" + DEFAULT_FILE_NAME_PC_GROUP;
      try
      {
        // TabGrp is not cleared, so the PC group data is read into the list as ReadGrp or earlier
        // code left it.
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Notice, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // ReadPcGroup works on the same TabGrp list that ReadGroup fills.
          ReadPcGroup(ref TabGrp, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "通知先設定読み込み中にエラーが発生しました。（グループPC）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Fills TabGpe from the group-person file in the notice folder, clearing it first.
    /// </summary>
    private bool ReadGpe(string filePath, ref bool inportFileExists)
    {
      string fileName = filePath + "\\" + DIR_NAME_NOTICE + "\\" + DEFAULT_FILE_NAME_GROUP_PERSON;
      try
      {
        TabGpe.Clear();
        //ファイルが存在しない場合はリターン
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Notice, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // ReadGroupPerson parses the validated bytes into TabGpe.
          ReadGroupPerson(ref TabGpe, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "通知先設定読み込み中にエラーが発生しました。（グループ個人）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Fills TabOnt from the one-touch file in the notice folder, clearing it first.
    /// </summary>
    private bool ReadOnt(string filePath, ref bool inportFileExists)
    {
      string fileName = filePath + "\\" + DIR_NAME_NOTICE + "\\" + DEFAULT_FILE_NAME_ONETOUCH;
      try
      {
        TabOnt.Clear();
        //ファイルが存在しない場合はリターン
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Notice, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // ReadOneTouch parses the validated bytes into the emptied TabOnt.
          ReadOneTouch(ref TabOnt, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "通知先設定読み込み中にエラーが発生しました。（ワンタッチ）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// ワンタッチPC_BIN 読み込み
    /// </summary>
    /// <param name="filePath">ファイルパス</param>
    /// <param name="inportFileExists">ファイル有り無し</param>
    /// <returns>true 正常終了　false 異常終了</returns>
    private bool ReadPcOnt(string filePath, ref bool inportFileExists)
    {
      //ファイルが存在しない場合はリターン
      string fileName = filePath + "\\" + DIR_NAME_NOTICE + "\\" + DEFAULT_FILE_NAME_PC_ONETOUCH;
      try
      {
        // TabOnt is not cleared here, so ReadPcOneTouch receives the list as ReadOnt or earlier
        // code left it.
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Notice, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // The PC one-touch data goes into the same TabOnt list that ReadOnt fills.
          ReadPcOneTouch(ref TabOnt, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "通知先設定読み込み中にエラーが発生しました。（ワンタッチPC）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Fills TabOgr from the one-touch group file in the notice folder, clearing it first.
    /// </summary>
    private bool ReadOgr(string filePath, ref bool inportFileExists)
    {
      string fileName = filePath + "\\" + DIR_NAME_NOTICE + "\\" + DEFAULT_FILE_NAME_ONETOUCH_GROUP;
      try
      {
        TabOgr.Clear();
        //ファイルが存在しない場合はリターン
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Notice, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // ReadOneTouchGroup parses the validated bytes into TabOgr.
          ReadOneTouchGroup(ref TabOgr, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "通知先設定読み込み中にエラーが発生しました。（ワンタッチグループ）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Fills TabOpe from the one-touch person file in the notice folder, clearing it first.
    /// </summary>
    private bool ReadOpe(string filePath, ref bool inportFileExists)
    {
      string fileName = filePath + "\\" + DIR_NAME_NOTICE + "\\" + DEFAULT_FILE_NAME_ONETOUCH_PERSON_ALL;
      try
      {
        TabOpe.Clear();
        //ファイルが存在しない場合はリターン
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Notice, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // ReadOneTouchPerson parses the validated bytes into TabOpe.
          ReadOneTouchPerson(ref TabOpe, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "通知先設定読み込み中にエラーが発生しました。（ワンタッチ個人）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Builds TabMsg from the message table currently in the database combined with the message
    /// file. When import is false, it also records in ExpMsg which message channels are to be
    /// exported.
    /// </summary>
    private bool ReadMsg(string filePath, bool import, ref bool inportFileExists)
    {
      string fileName = filePath + "\\" + DIR_NAME_MESSAGE + "\\" + DEFAULT_FILE_NAME_MESSAGE;
      // tabMsg holds the rows already in the database; it is passed alongside TabMsg to the merge
      // and file-reading steps below.
      CDbTable_Message dbTable = new CDbTable_Message();
      List<TAB_MESSAGE> tabMsg = new List<TAB_MESSAGE>();

      try
      {
        TabMsg.Clear();
        // The database is read before the file, so a database error fails the whole read even when
        // no message file exists.
        if (!dbTable.ReadMessageTbl(ref tabMsg, false))
        {
          ErrorMessage = dbTable.ErrorMessage;
          return false;
        }

        //出力の場合
        if (!import)
        {
          //エクスポート情報作成
          ExportMsg ctrl = new ExportMsg
          {
            Ch = 0,
            Check = false
          };
          // A first entry with channel 0 and Check false is always added before the per-message
          // entries. ExpMsg is appended to, not cleared, so repeated calls accumulate entries.
          ExpMsg.Add(ctrl);

          // One entry with Check true is added for each database message. For three stored
          // messages ExpMsg gains four entries: channel 0 unchecked and three checked.
          foreach (TAB_MESSAGE tab in tabMsg)
          {
            ctrl = new ExportMsg
            {
              Ch = tab.MessageNum,
              Check = true  //出力のみのため全Trueで適用
            };
            ExpMsg.Add(ctrl);
          }
        }


        //ファイルが存在しない場合
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          // TabMsg is pointed at the same list object as tabMsg, so the two arguments below refer
          // to one list.
          TabMsg = tabMsg;
          // InitialMessageTbl is called with offset 0 on the database rows before the per-message
          // files are read.
          ProgramBase.InitialMessageTbl(ref TabMsg, tabMsg, 0);
          // ReadMessageFile still runs when the binary message file is missing, so separate
          // message files under filePath are read either way.
          ReadMessageFile(ref TabMsg, tabMsg, ExpMsg, filePath, import, ref inportFileExists);
          return true;
        }
        // Set only once the binary file is known to exist, matching the other readers.
        inportFileExists = true;

        //バイナリ
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          // The message file must carry the Message identifier; a mismatch returns false before
          // any per-message file is read.
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Message, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          //メッセージ読み込み
          ReadMessage(ref TabMsg, tabMsg, CFileLogic.HeaderInfo.ByteData);
        }

        //ファイル読み込みが必要かどうか
        if (ExpMsg.Any(x => x.Check))
        {
          // Runs only when some ExpMsg entry is checked. On import this method adds nothing to
          // ExpMsg, so the outcome depends on entries already in it.
          ReadMessageFile(ref TabMsg, tabMsg, ExpMsg, filePath, import, ref inportFileExists);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "通知内容設定読み込み中にエラーが発生しました。（メッセージ）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Fills TabMal from the mail file in the mail folder, clearing it first; its header must carry
    /// the Mail identifier.
    /// </summary>
    private bool ReadMal(string filePath, ref bool inportFileExists)
    {
      string fileName = filePath + "\\" + DIR_NAME_MAIL + "\\" + DEFAULT_FILE_NAME_MAIL;
      try
      {
        TabMal.Clear();
        //ファイルが存在しない場合はリターン
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Mail, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          // ReadMail parses the validated bytes into the emptied TabMal.
          ReadMail(ref TabMal, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "通知内容設定読み込み中にエラーが発生しました。（メール）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Fills TabMuReg from the main-unit registration file in the setting folder, clearing it
    /// first.
    /// </summary>
    private bool ReadMuReg(string filePath, ref bool inportFileExists)
    {
      string fileName = filePath + "\\" + DIR_NAME_SETTING + "\\" + DEFAULT_FILE_NAME_MAIN_UNIT_REG;
      try
      {
        TabMuReg.Clear();
        //ファイルが存在しない場合はリターン
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          // This file must carry the Setting identifier, the same one the PC settings text file
          // uses.
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Setting, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          ReadMainUnitReg(ref TabMuReg, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "初期設定読み込み中にエラーが発生しました。（本体登録）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Fills TabMuCnf from the main-unit config file in the setting folder, clearing it first.
    /// </summary>
    private bool ReadMuCnf(string filePath, ref bool inportFileExists)
    {
      string fileName = filePath + "\\" + DIR_NAME_SETTING + "\\" + DEFAULT_FILE_NAME_MAIN_UNIT_CNF;
      try
      {
        TabMuCnf.Clear();
        //ファイルが存在しない場合はリターン
        if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(fileName))
        {
          return true;
        }
        inportFileExists = true;
        using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var reader = new BinaryReader(stream, Encoding.GetEncoding("utf-8")))
        {
          // Although this file sits in the setting folder, its header must carry the Hide
          // identifier, not Setting.
          if (!HeaderInfo.CheckHeader(stream, reader, IdentFier.Hide, true))
          {
            ErrorMessage = CFileLogic.HeaderInfo.ErrorMessage;
            return false;
          }
          ReadMainUnitCnf(ref TabMuCnf, CFileLogic.HeaderInfo.ByteData);
        }
      }
      catch (Exception excep)
      {
        ErrorMessage = "初期設定読み込み中にエラーが発生しました。（本体コンフィグ情報）" + excep.Message;
        CLogFile.Error(GetType().Namespace + "->" + GetType().Name +
                        "->" + MethodBase.GetCurrentMethod().Name + "():" + excep.Message);
        return false;
      }
      return true;
    }

    private bool InputCheckImport()
    {
      return true;
    }

    private bool InputCheckExport()
    {
      return true;
    }

    /// <summary>
    /// DB 更新
    /// </summary>
    /// <returns>true 正常終了  false 異常終了</returns>
    private bool WriteDb(bool tempConnect = false)
    {
      // ret collects failures from the first group of writes. Any false there skips every later
      // table and ends in Rollback.
      bool ret = true;
      //接続
      using (CSqLite sqlite = new CSqLite())
      {
        // A failed open returns before any transaction is started, with the connection's own
        // message copied to ErrorMessage.
        if (!sqlite.Open(tempConnect,true))
        {
          ErrorMessage = sqlite.ErrorMessage;
          return false;
        }
        // All tables are written on this one transaction, so a Commit makes every selected table's
        // changes visible together.
        using (var sqTran = sqlite.Conn.BeginTransaction())
        {
          // One CDbTable_Setting instance serves the system settings, PC settings and main-unit
          // config, since all three go through WriteSystemSetting.
          using (CDbTable_Setting dbSetting = new CDbTable_Setting(sqlite))
          {
            // In this first group a failure only clears ret and writing continues, so ErrorMessage
            // ends up holding the last failure's text.
            if (Set)
            {
              if (!dbSetting.WriteSystemSetting(TabSet))
              {
                ErrorMessage = dbSetting.ErrorMessage;
                ret = false;
              }
            }
            // The line and remote-control tables each get their own table object, disposed right
            // after writing.
            if (Line)
            {
              using (CDbTable_Line dbLine = new CDbTable_Line(sqlite))
              {
                if (!dbLine.WriteTable(TabLine))
                {
                  ErrorMessage = dbLine.ErrorMessage;
                  ret = false;
                }
              }
            }
            if (Remocon)
            {
              using (CDbTable_Remocon dbRemocon = new CDbTable_Remocon(sqlite))
              {
                if (!dbRemocon.WriteTable(TabRemocon))
                {
                  ErrorMessage = dbRemocon.ErrorMessage;
                  ret = false;
                }
              }
            }

            //本体情報
            if (PcSet)
            {
              // The PC settings read by ReadPcSet are written as system settings through the same
              // call as TabSet.
              if (!dbSetting.WriteSystemSetting(TabPcSet))
              {
                ErrorMessage = dbSetting.ErrorMessage;
                ret = false;
              }
            }

            //本体コンフィグ
            if (MuCnf)
            {
              // The main-unit config uses the same system-settings writer as TabSet and TabPcSet.
              if (!dbSetting.WriteSystemSetting(TabMuCnf))
              {
                ErrorMessage = dbSetting.ErrorMessage;
                ret = false;
              }
            }
          }
          // From here each table is written only if ret is still true. A failure returns at once,
          // before the Commit and Rollback calls at the end.
          if (ret && Per)
          {
            using (CDbTable_Person dbPer = new CDbTable_Person(sqlite))
            {
              if (!dbPer.WritePersonTbl(TabPer))
              {
                ErrorMessage = dbPer.ErrorMessage;
                // Returning here leaves the using blocks, which disposes the transaction and the
                // connection without calling Commit.
                return false;
              }
            }
          }
          if (ret && Grp)
          {
            using (CDbTable_Group dbGrp = new CDbTable_Group(sqlite))
            {
              if (!dbGrp.WriteGroupTbl(TabGrp))
              {
                ErrorMessage = dbGrp.ErrorMessage;
                return false;
              }
            }
          }
          if (ret && Gpe)
          {
            using (CDbTable_GroupPerson dbGpe = new CDbTable_GroupPerson(sqlite))
            {
              if (!dbGpe.WriteGroupPersonTbl(TabGpe))
              {
                ErrorMessage = dbGpe.ErrorMessage;
                return false;
              }
            }
          }
          if (ret && Ont)
          {
            using (CDbTable_OneTouch dbOnt = new CDbTable_OneTouch(sqlite))
            {
              if (!dbOnt.WriteOneTouchTbl(TabOnt))
              {
                ErrorMessage = dbOnt.ErrorMessage;
                return false;
              }
            }
          }
          if (ret && Ogr)
          {
            using (CDbTable_OneTouchGroup dbOgr = new CDbTable_OneTouchGroup(sqlite))
            {
              if (!dbOgr.WriteOneTouchGroupTbl(TabOgr))
              {
                ErrorMessage = dbOgr.ErrorMessage;
                return false;
              }
            }
          }
          if (ret && Ope)
          {
            using (CDbTable_OneTouchPerson dbOpe = new CDbTable_OneTouchPerson(sqlite))
            {
              if (!dbOpe.WriteOneTouchPersonTbl(TabOpe))
              {
                ErrorMessage = dbOpe.ErrorMessage;
                return false;
              }
            }
          }
          if (ret && Msg)
          {
            using (CDbTable_Message dbMsg = new CDbTable_Message(sqlite))
            {
              if (!dbMsg.WriteMessageTbl(TabMsg))
              {
                ErrorMessage = dbMsg.ErrorMessage;
                return false;
              }
            }
          }
          if (ret && Mal)
          {
            using (CDbTable_Mail dbMal = new CDbTable_Mail(sqlite))
            {
              if (!dbMal.WriteMailTbl(TabMal))
              {
                ErrorMessage = dbMal.ErrorMessage;
                return false;
              }
            }
          }
          // Commit is reached only when all first-group writes succeeded and no later write
          // returned early.
          if (ret)
          {
            sqTran.Commit();
          }
          else
          {
            // Rollback undoes any first-group writes that did succeed when another first-group
            // write failed.
            sqTran.Rollback();
          }
        }
      }

      // True only after a Commit. A false value means ErrorMessage holds the reason.
      return ret;
    }



  }//
}
