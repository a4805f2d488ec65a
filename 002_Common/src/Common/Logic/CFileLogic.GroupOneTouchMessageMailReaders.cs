/*
 * Decodes fixed-size binary records from byte buffers into entity lists for people, groups, group
 * membership, one-touch entries, messages and mail, and deletes saved setting, notice and message
 * files. Every reader walks its buffer by a fixed record stride. The ID-table readers add rows and
 * skip slots whose leading 16-bit value is -1, while the "Pc" readers only attach UTF-8 names to
 * rows already in the list by matching number, so they take effect only after that list has been
 * filled. Text fields are fixed-width and end at the first 0xFF byte, which ReplaceBinaly strips
 * and BytesCopyPaddingff pads back. The deletion methods remove known file names and then remove a
 * folder once it is empty, and DeleteSetPath chains them over the save subfolders, logging any
 * exception and returning false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

using Microsoft.VisualBasic.FileIO;

using Common.Base;
using Common.Database.Entities;

using SoundApp.SoundLogic;
using ARS_900PC.Base;

#pragma warning disable IO0002 // ファイル パスの指定が正しくない可能性があります
#pragma warning disable IO0005 // オブジェクトが破棄されていません
#pragma warning disable CA1067
#pragma warning disable CS1591

namespace Common.Logic
{
    public partial class CFileLogic : IDisposable
    {
        /// <summary>
        /// 
        /// 個人情報ファイルの読み込み
        /// 
        /// </summary>
        /// <param name="tab">CSV>TAB_PERSON</param>
        private void ReadPcPerson(ref List<TAB_PERSON> tab, Byte[] byteTemp)
        {
            // Each record is SIZE_PER_PC bytes: a 32-bit person number at +0, a name of 0x5A bytes
            // at +4, an identifier code of 0x3C bytes at +0x60 and a memo of 0x300 bytes at +0x9C.
            // byteTemp is expected to hold whole records, because a shorter tail makes
            // BitConverter or Array.Copy throw.
            int staIdx = 0;
            int cnt = 0;

            while (staIdx < byteTemp.Length)
            {
                /* 個人情報NO */
                int B = BitConverter.ToInt32(byteTemp, staIdx);
                // Select is lazy, and ToArray forces it to run so that the assignment inside it
                // happens on every row whose IdNum matches. Without ToArray nothing would be
                // written. A record whose number is not already in tab is silently dropped.
                tab.Where(x => x.IdNum == B).Select(x => x.Name = Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, staIdx + 4, 0x5A, 0xFF))).ToArray();               /* 個人情報名前 */
                tab.Where(x => x.IdNum == B).Select(x => x.Ident = Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, staIdx + 0x60, 0x3C, 0xFF))).ToArray();              /* 個人情報識別用コード */
                tab.Where(x => x.IdNum == B).Select(x => x.Memo = Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, staIdx + 0x9C, 0x300, 0xFF))).ToArray();                /* 個人情報メモ */
                // Advances exactly one record so that the field offsets above stay aligned with
                // the next record.
                staIdx += SIZE_PER_PC;
                cnt++;
            }
        }

        /// <summary>
        /// 
        /// グループファイルの読み込み
        /// 
        /// </summary>
        /// <param name="tab">CSV>TAB_GROUP</param>
        private void ReadGroup(ref List<TAB_GROUP> tab, Byte[] byteTemp)
        {
            // Each group slot is 4 bytes and only the first two bytes, the group number, are read.
            // On a little-endian machine the bytes 05 00 give group 5.
            int staIdx = 0;
            int cnt = 0;
            int Cnt = 0;

            while (staIdx < byteTemp.Length)
            {
                // The bytes FF FF read as -1, which marks an unused slot. Such a slot adds no row
                // but still consumes its 4 bytes.
                if ((Int16)BitConverter.ToInt16(byteTemp, staIdx) != -1)                    // アイテムのグループ番号が -1でないのみ
                {
                    tab.Add(new TAB_GROUP()
                    {
                        GroupNum = (Int16)BitConverter.ToInt16(byteTemp, staIdx),           /* グループ番号 */
                    });
                    Cnt++;
                }
                staIdx += 4;
                cnt++;
            }
        }

        /// <summary>
        /// 
        /// グループファイルの読み込み
        /// 
        /// </summary>
        /// <param name="tab">CSV>TAB_GROUP</param>
        private void ReadPcGroup(ref List<TAB_GROUP> tab, Byte[] byteTemp)
        {
            // Each record is 0x60 bytes: a 16-bit group number at +0 and a 0x5A-byte name at +4,
            // ending at +0x5E. Names only reach groups already in tab, so this method has an
            // effect only after the list has been filled, as ReadGroup does.
            int staIdx = 0;
            int cnt = 0;

            while (staIdx < byteTemp.Length)
            {
                /* グループ番号 */
                int B = BitConverter.ToInt16(byteTemp, staIdx);
                // ToArray makes the lazy Select run its assignment. The name stops at the first
                // 0xFF byte, so a field padded with 0x41 0x42 FF FF… becomes "AB".
                tab.Where(x => x.GroupNum == B).Select(x => x.GroupName = Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, staIdx + 4, 0x5A, 0xFF))).ToArray();             /* グループ名 */
                staIdx += 0x60;
                cnt++;
            }
        }

        /// <summary>
        /// 
        /// グループ詳細ファイルの読み込み
        /// 
        /// </summary>
        /// <param name="tab">CSV>TAB_GROUP_PERSON</param>
        private void ReadGroupPerson(ref List<TAB_GROUP_PERSON> tab, Byte[] byteTemp)
        {
            // Each 12-byte record holds a sequence number at +0, a group at +2, a 32-bit person
            // number at +4 and a priority byte at +0x0A. Bytes +8, +9 and +0x0B are not read.
            int staIdx = 0;
            int cnt = 0;
            int Cnt = 0;

            while (staIdx < byteTemp.Length)
            {
                /* 境界チャネルのチェック */
                if ((Int16)BitConverter.ToInt16(byteTemp, staIdx) != -1)                    // アイテムのグループ番号が -1でないのみ
                {
                    tab.Add(new TAB_GROUP_PERSON()
                    {
                        SeqNum = (Int16)BitConverter.ToInt16(byteTemp, staIdx),             /* シーケンスNO */
                        GroupNum = BitConverter.ToInt16(byteTemp, staIdx + 0x02),           /* グループ番号 */
                        IdNum = BitConverter.ToInt32(byteTemp, staIdx + 0x04),              /* 個人情報番号 */
                        Priority = (byteTemp[staIdx + 0x0A] == 0x01) ? true : false         /* 強制/任意 */
                    });
                    Cnt++;
                }
                staIdx += 0x0C;
                cnt++;
            }
        }

        /// <summary>
        /// 
        /// ワンタッチファイルの読み込み
        /// 
        /// </summary>
        /// <param name="tab">CSV>TAB_ONETOUCH</param>
        private void ReadOneTouch(ref List<TAB_ONETOUCH> tab, Byte[] byteTemp)
        {
            // Each 8-byte record holds four 16-bit values: the one-touch number, the
            // pre-announcement message, the guidance message and the mail number.
            int staIdx = 0;
            int cnt = 0;
            int Cnt = 0;

            while (staIdx < byteTemp.Length)
            {
                /* 境界チャネルのチェック */
                if ((Int16)BitConverter.ToInt16(byteTemp, staIdx) != -1)                    // アイテムのグループ番号が -1でないのみ
                {
                    tab.Add(new TAB_ONETOUCH()
                    {
                        OneTouchNum = (Int16)BitConverter.ToInt16(byteTemp, staIdx),        /* ワンタッチ番号 */
                        PreMessageNum = BitConverter.ToInt16(byteTemp, staIdx + 0x02),      /* 事前アナウンスメッセージ番号 */
                        InfoMessageNum = BitConverter.ToInt16(byteTemp, staIdx + 0x04),     /* 案内中メッセージ番号 */
                        MailNum = BitConverter.ToInt16(byteTemp, staIdx + 0x06),            /* 着信メールNO */
                    });
                    Cnt++;
                }
                staIdx += 0x08;
                cnt++;
            }
        }

        /// <summary>
        /// 
        /// ワンタッチファイルの読み込み
        /// 
        /// </summary>
        /// <param name="tab">CSV>TAB_ONETOUCH</param>
        private void ReadPcOneTouch(ref List<TAB_ONETOUCH> tab, Byte[] byteTemp)
        {
            // Same 0x60-byte layout as ReadPcGroup: a 16-bit one-touch number at +0 and a
            // 0x5A-byte name at +4. It only names rows that ReadOneTouch or another filler has
            // already added.
            int staIdx = 0;
            int cnt = 0;

            while (staIdx < byteTemp.Length)
            {
                /* ワンタッチ番号 */
                int B = BitConverter.ToInt16(byteTemp, staIdx);
                tab.Where(x => x.OneTouchNum == B).Select(x => x.OneTouchName = Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, staIdx + 4, 0x5A, 0xFF))).ToArray();       /* ワンタッチ名 */

                staIdx += 0x60;
                cnt++;
            }
        }

        /// <summary>
        /// 
        /// ワンタッチ詳細ファイルの読み込み(グループ)
        /// 
        /// </summary>
        /// <param name="tab">CSV>TAB_ONETOUCH_GROUP</param>
        private void ReadOneTouchGroup(ref List<TAB_ONETOUCH_GROUP> tab, Byte[] byteTemp)
        {
            // Each 8-byte record holds a sequence number at +0, a one-touch number at +2 and a
            // group at +4. Bytes +6 and +7 are skipped.
            int staIdx = 0;
            int cnt = 0;
            int Cnt = 0;

            while (staIdx < byteTemp.Length)
            {
                /* 境界チャネルのチェック */
                if ((Int16)BitConverter.ToInt16(byteTemp, staIdx) != -1)                    // アイテムのグループ番号が -1でないのみ
                {
                    tab.Add(new TAB_ONETOUCH_GROUP()
                    {
                        SeqNum = (Int16)BitConverter.ToInt16(byteTemp, staIdx),             /* シーケンスNO */
                        OneTouchNum = BitConverter.ToInt16(byteTemp, staIdx + 2),           /* ワンタッチ番号 */
                        GroupNum = BitConverter.ToInt16(byteTemp, staIdx + 4)               /* グループ番号 */
                    });
                    Cnt++;
                }
                staIdx += 0x08;
                cnt++;
            }
        }

        /// <summary>
        /// 
        /// ワンタッチ詳細ファイルの読み込み(個人情報)
        /// 
        /// </summary>
        /// <param name="tab">CSV>TAB_ONETOUCH_PERSON</param>
        private void ReadOneTouchPerson(ref List<TAB_ONETOUCH_PERSON> tab, Byte[] byteTemp)
        {
            // Each 16-byte record holds a sequence number at +0, a one-touch number at +2, a
            // 32-bit person number at +4, a group at +0x0A and a priority byte at +0x0C.
            int staIdx = 0;
            int cnt = 0;
            int Cnt = 0;

            while (staIdx < byteTemp.Length)
            {
                /* 境界チャネルのチェック */
                if ((Int16)BitConverter.ToInt16(byteTemp, staIdx) != -1)                    // アイテムのグループ番号が -1でないのみ
                {
                    tab.Add(new TAB_ONETOUCH_PERSON()
                    {
                        SeqNum = (Int16)BitConverter.ToInt16(byteTemp, staIdx),             /* シーケンスNO */
                        OneTouchNum = BitConverter.ToInt16(byteTemp, staIdx + 0x02),        /* ワンタッチ番号 */
                        IdNum = BitConverter.ToInt32(byteTemp, staIdx + 0x04),              /* 個人情報番号 */
                        GroupNum = BitConverter.ToInt16(byteTemp, staIdx + 0x0A),           /* グループ番号 */
                        Priority = (byteTemp[staIdx + 0x0C] == 0x01) ? true : false         /* 強制/任意 */
                    });
                    Cnt++;
                }
                staIdx += 0x10;
                cnt++;
            }
        }

        /// <summary>
        /// 
        /// メッセージファイルの読み込み
        /// 
        /// </summary>
        /// <param name="tab">CSV>TAB_MESSAGE</param>
        private void ReadMessage(ref List<TAB_MESSAGE> tab, List<TAB_MESSAGE> defTab, Byte[] byteTemp)
        {
            // Unlike the ID-table readers, every SIZE_MSG-byte record is added, including ones
            // with the number -1. Text fields are the channel name (0x3C bytes at +8) and the wave
            // file name (0x1E bytes at +0x44), and each ends at its first 0xFF byte.
            int staIdx = 0;
            int cnt = 0;
            int I = 0;

            while (staIdx < byteTemp.Length)
            {
                I = BitConverter.ToInt16(byteTemp, staIdx);

                tab.Add(new TAB_MESSAGE()                                              // コレクションに追加  
                {
                    MessageNum          = I,                                                                                    // メッセージ番号(0～999)
                    ChannelNum          = BitConverter.ToInt16(byteTemp, staIdx + 0x2),                                         // 案内チャネル番号(1～99)
                    ChannelType         = BitConverter.ToInt16(byteTemp, staIdx + 0x4),                                         // 案内チャネル種別
                    ChannelName         = Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, staIdx + 0x8, 0x3C, 0xFF)),      // 案内チャネル名
                    WaveFile            = Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp, staIdx + 0x44, 0x1E, 0xFF)),     // 波形ファイル名
                    RecordLength        = BitConverter.ToInt32(byteTemp, staIdx + 0x64),                                        // 収録時間(単位msec)
                    ViewColor           = BitConverter.ToInt32(byteTemp, staIdx + 0x68),                                        // ファイルView表示色  
                    HoyaFlag            = byteTemp[staIdx + 0x6C],          // 放送専用(新規メッセージ作成時はデフォルトの設定を使用)
                    UseFlag             = byteTemp[staIdx + OFFSET_MSG_USE_FLAG],         // 常駐メッセージかを判定
                    ExistFlag           = byteTemp[staIdx + OFFSET_MSG_EXIST_FLAG],       // メッセージ存在確認用
                    Format              = byteTemp[staIdx + OFFSET_MSG_FORMAT]            // ビットレート            
                });

                // Copies DefaultChannelName from the first defTab row with the same number. If
                // there is none, FirstOrDefault yields null. Every row already in tab with this
                // number is updated, not only the row just added.
                tab.Where(x => x.MessageNum == I).Select(x => x.DefaultChannelName = defTab.Where(y => y.MessageNum == I).Select(y => y.DefaultChannelName).FirstOrDefault()).ToArray();

                // Speech text is not stored in the binary record. It starts empty and
                // ReadMessageFile fills it from the sentence data on import.
                tab.Where(x => x.MessageNum == I).Select(x => x.SpeechText = "").ToArray();

                staIdx += SIZE_MSG; // バイト数
                cnt++;
            }
        }

        /// <summary>
        /// 
        /// メッセージファイルの読み込み
        /// 
        /// </summary>
        /// <param name="tab">CSV>TAB_MESSAGE</param>
        private void ReadMessageFile(ref List<TAB_MESSAGE> tab, List<TAB_MESSAGE> defTab, List<ExportMsg> expMsg, string filePath, bool import, ref bool inportFileExists)
        {
            /* 初期化 */
            CChannelLogic cl = new CChannelLogic();
            // tab and cl.MesTbl refer to the same list object, so every change made to tab below
            // is also seen through cl.
            cl.MesTbl = tab;

            // Only messages that are checked and have a channel number above zero are processed
            // here. Unchecked ones are handled after this loop on import.
            foreach (var li in expMsg.Where(x => x.Check && x.Ch > 0))
            {
                // The source is the wave file in the message subfolder of filePath, and the
                // destination is the same file name in the sound directory.
                var WPathMain = string.Format("{0}\\{1}\\{2}", filePath, DIR_NAME_MESSAGE, cl.GetWaveFile(li.Ch));
                var WFileConvertMsg = string.Format("{0}\\{1}", CDefines.SoundDirectory, cl.GetWaveFile(li.Ch));
                if (FileSystem.FileExists(WPathMain))
                {
                    if (import)
                    {
                        // The copy overwrites any existing file. The header below is still read
                        // from the source file, not from the copy.
                        FileSystem.CopyFile(WPathMain, WFileConvertMsg, true);
                    }

                    // Set whenever a selected wave file is found, even when not importing or when
                    // the header cannot be read. It is never reset to false here.
                    inportFileExists = true;
                    var SoundHeader = new CWaveHeader.PRIVATE_FILE_HEADER_ARS();
                    // The table rows are refreshed only when the private header reads
                    // successfully. Otherwise the values from ReadMessage stay as they were.
                    if (CSoundFileRead.ReadPrivateHeaderArs(WPathMain, ref SoundHeader))
                    {
                        // Each statement uses ToArray so that its lazy Select actually runs the
                        // assignment. Record length, talker and sound quality come from the wave
                        // header.
                        tab.Where(x => x.MessageNum == li.Ch).Select(x => x.RecordLength = SoundHeader.GetDataSize()).ToArray();
                        tab.Where(x => x.MessageNum == li.Ch).Select(x => x.HoyaFlag = SoundHeader.Talker).ToArray();                           // 放送専用
                        tab.Where(x => x.MessageNum == li.Ch).Select(x => x.Format = SoundHeader.SoundQuality).ToArray();

                        tab.Where(x => x.MessageNum == li.Ch).Select(x => x.ExistFlag = 1).ToArray();

                        // A row with a recorded length whose ViewColor is still exactly 0xFFFFFF
                        // is switched to 0xFEFFCE. Any other colour is left as it is.
                        tab.Where(x => x.MessageNum == li.Ch && x.RecordLength > 0 && x.ViewColor == 0xFFFFFF).Select(x => x.ViewColor = 0xFEFFCE).ToArray();
                        if (import)
                        {
                            CSentenceFileLogic sec = new CSentenceFileLogic();
                            // The sentence text path is obtained from the wave file and read into
                            // WDefoName, which then becomes the row's SpeechText.
                            string txtPath = CSoundFileRead.ReadSentenceARS(WPathMain);
                            string WDefoName = string.Empty;

                            sec.ReadFileSentenceText(txtPath, ref WDefoName);
                            tab.Where(x => x.MessageNum == li.Ch).Select(x => x.SpeechText = WDefoName).ToArray();
                        }
                    }
                }
                else if (import)
                {
                    // On import, a selected message with no wave file is reset through
                    // ProgramBase.InitialMessageTbl, using TabMsg.
                    ProgramBase.InitialMessageTbl(ref tab, TabMsg, li.Ch);
                }
            }

            if (import)
            {
                // On import, every unchecked message with a channel above zero is also reset, so
                // only selected and present messages keep imported data.
                foreach (var li in expMsg.Where(x => x.Check == false && x.Ch > 0))
                {
                    ProgramBase.InitialMessageTbl(ref tab, TabMsg, li.Ch);
                }
            }
        }

        /// <summary>
        /// 
        /// メールファイルの読み込み
        /// 
        /// </summary>
        /// <param name="tab">CSV>TAB_MAIL</param>
        private void ReadMail(ref List<TAB_MAIL> tab, Byte[] byteTemp)
        {
            // Every SIZE_MAL-byte record is added with no unused-slot check. Layout: a 16-bit mail
            // number at +0, a notice-time byte at +2, a name of 0x3C bytes at +4 (ending at
            // +0x40), a subject of 0x5A bytes at +0x40 and a body of 0x5FA bytes at +0x9C.
            int staIdx = 0;
            int cnt = 0;

            while (staIdx < byteTemp.Length)
            {
                /* 境界チャネルのチェック */
                tab.Add(new TAB_MAIL()                                                          // コレクションに追加  
                {
                    MailNum = BitConverter.ToInt16(byteTemp, staIdx),                                    // メールNO

                    NoticeTime  = byteTemp[staIdx + 0x2],                                                // メール復帰：次回着信時間 0x2     

                    MailName = Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp,
                                                                staIdx + 0x4, 0x3C, 0xFF)),              // メール名

                    Subject = Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp,
                                                                staIdx + 0x40, 0x5A, 0xFF)),             // メールSubject 

                    MailContent = Encoding.GetEncoding("utf-8").GetString(ReplaceBinaly(byteTemp,
                                                                staIdx + 0x9C, 0x5FA, 0xFF))             // メール本文                                                                                               
                });

                staIdx += SIZE_MAL; // バイト数
                cnt++;
            }
        }

        /// <summary>ファイル保存先（フォルダ）を作成する。
        /// 
        /// </summary>
        /// <param name="fileName">フォルダ名</param>
        private void CreateDir(string fileName, string dirName)
        {
            // Creates fileName\dirName only when it is missing. The second parameter is the
            // subfolder name and the first is its parent.
            if (FileSystem.DirectoryExists(string.Format("{0}\\{1}", fileName, dirName)) == false)
            {
                FileSystem.CreateDirectory(string.Format("{0}\\{1}", fileName, dirName));
            }
        }

        /// <summary>
        /// 基準となるファイルを含むフォルダ情報を削除
        /// </summary>
        /// <param name="fileName"></param>
        public void DeleteFileDir(string fileName)
        {
            // Removes the whole folder that contains fileName, with all its contents. For example,
            // "root\sub\x.dat" removes "root\sub". If the file itself is absent, nothing is
            // removed.
            if (FileSystem.FileExists(fileName))
            {
                /* 宛先フォルダの削除→親フォルダに移動.Netのサブルーチン */
                FileSystem.DeleteDirectory(Path.GetDirectoryName(fileName),
                                       DeleteDirectoryOption.DeleteAllContents);
            }
        }

        /// <summary>
        /// 基準となるファイルを含むフォルダ情報を削除
        /// </summary>
        /// <param name="fileName"></param>
        public void DeleteFileSave(string fileName)
        {
            // Deletes only this one file, and only if it exists.
            if (FileSystem.FileExists(fileName) == true)
            {
                FileSystem.DeleteFile(fileName);
            }
        }

        /// <summary>
        /// 案内ファイルの削除
        /// </summary>
        /// <param name="filePath"></param>
        public void DeleteMsgFile(CChannelLogic cl, string filePath, bool file)
        {
            // Nothing is deleted unless file is true.
            if (file == true)
            {
                {
                    string WPath;

                    foreach (TAB_MESSAGE li in cl.MesTbl)
                    {
                        // Only messages whose number converts to a value above zero have a wave
                        // file to remove.
                        if (Function.ToInt(li.MessageNum.ToString()) > 0)
                        {
                            if (file == true)
                            {
                                // The wave file is looked up directly under filePath, without the
                                // message subfolder.
                                WPath = string.Format("{0}\\{1}", filePath, cl.GetWaveFile(li.MessageNum));
                            }
                            else
                            {
                                WPath = string.Format("{0}\\{1}\\{2}", filePath, DIR_NAME_MESSAGE, cl.GetWaveFile(li.MessageNum));
                            }

                            if (FileSystem.FileExists(WPath) == true)
                            {
                                FileSystem.DeleteFile(string.Format(WPath));
                            }
                        }
                    }
                    if (file == true)
                    {
                        // Also clears the four fixed temporary voice, record and import work files
                        // defined in CDefines, each only if it exists.
                        WPath = CDefines.TempVoiceFile;
                        if (FileSystem.FileExists(WPath) == true)
                        {
                            FileSystem.DeleteFile(string.Format(WPath));
                        }
                        WPath = CDefines.TempRecordFile;
                        if (FileSystem.FileExists(WPath) == true)
                        {
                            FileSystem.DeleteFile(string.Format(WPath));
                        }
                        WPath = CDefines.RecordWorkFile;
                        if (FileSystem.FileExists(WPath) == true)
                        {
                            FileSystem.DeleteFile(string.Format(WPath));
                        }
                        WPath = CDefines.ImportWorkFile;
                        if (FileSystem.FileExists(WPath) == true)
                        {
                            FileSystem.DeleteFile(string.Format(WPath));
                        }
                    }

                    if (file == true)
                    {
                        // Finally removes the default message file under filePath.
                        WPath = string.Format("{0}\\{1}", filePath, DEFAULT_FILE_NAME_MESSAGE);
                    }
                    else
                    {
                        WPath = string.Format("{0}\\{1}\\{2}", filePath, DIR_NAME_MESSAGE, DEFAULT_FILE_NAME_MESSAGE);
                    }

                    if (FileSystem.FileExists(WPath) == true)
                    {
                        FileSystem.DeleteFile(string.Format(WPath));
                    }
                }
            }
        }
        #region === UTIL関数 ===
        /// <summary>
        /// .Net DateTime → Byte[] 変換
        /// </summary>
        public static byte[] MakeDate(DateTime src)
        {
            // Produces 8 bytes: the last two digits of the year, then month, day, hour, minute and
            // second, each as a plain binary byte.
            byte[] Date = { (Byte)(src.Year % 100), (Byte)src.Month, (Byte)src.Day,
                                            (Byte)src.Hour, (Byte)src.Minute, (Byte)src.Second };

            // The millisecond is appended as a 16-bit value in machine byte order. For example,
            // 250 appends 0xFA 0x00 on a little-endian machine.
            return Date.Concat(BitConverter.GetBytes((UInt16)src.Millisecond)).ToArray();
        }

        /// <summary>
        /// Produces 8 BCD bytes: century, two-digit year, month, day, hour, minute, second and day
        /// of week (Sunday is 0 in .NET). A century of 20 becomes 0x20.
        /// </summary>
        static byte[] MakeBcdDate(DateTime src)
        {
            return new byte[]{
                Bcd(src.Year / 100),
                Bcd(src.Year % 100),
                Bcd(src.Month),
                Bcd(src.Day),
                Bcd(src.Hour),
                Bcd(src.Minute),
                Bcd(src.Second),
                Bcd((int)src.DayOfWeek),
            };
        }

        //変換したい値
        private static byte Bcd(int src)
        {
            // Puts the tens digit in the high nibble and the ones digit in the low nibble. For
            // example, 47 gives 4*0x10+7 = 0x47. The result is only meaningful for 0 to 99.
            return (byte)((src % 10) + (src / 10 * 0x10));
        }

        /// <summary>
        /// .Net Byte[] の合計値を　2バイト型で返す
        /// </summary>
        private static UInt16 MakeSum(byte[] src)
        {
            // The sum wraps modulo 65536 through the UInt16 cast. For example, 300 bytes of 0xFF
            // add up to 76500 and give 10964.
            UInt16 temp = 0;
            foreach (Byte ind in src)
            {
                temp = (UInt16)(temp + ind);
            }
            return temp;
        }

        /// <summary>
        /// byte配列の最初から「stringから指定のBytesのByte配列を 0x00が入っているまでの配列で返す」Linqを使う前の遺物
        /// Byte配列の特定バイト配列をBytesを別のByte配列に代入
        /// </summary>
        /// <param name="input">入力Byte配列</param>
        /// <param name="staIdx">開始位置</param>
        /// <param name="cnt">要素数</param>
        /// <param name="Src"></param>
        /// <returns></returns>
        Byte[] ReplaceBinaly(Byte[] input, int staIdx, int cnt, Byte Src)
        {
            // Copies cnt bytes starting at staIdx and then cuts them at the first Src byte.
            // staIdx+cnt must stay within input, or Array.Copy throws.
            Byte[] Temp = new Byte[cnt];

            /* 配列の特定インデックスから配列の特定の範囲をコピー */
            Array.Copy(input, staIdx, Temp, 0, cnt);

            /* 要素の特定バイト以前の配列を返す */
            return ReplaceBinaly(Temp, Src);
        }

        /// <summary>
        /// Builds a fixed-width field of exactly Cnt bytes, filled with 0xFF and overwritten from
        /// the start by In. Longer input is truncated. For example, {1,2} with Cnt 4 gives
        /// {1,2,FF,FF}, which ReplaceBinaly trims back to {1,2}.
        /// </summary>
        byte[] BytesCopyPaddingff(byte[] In, int Cnt)
        {
            Byte[] Temp = Enumerable.Repeat((byte)0xff, Cnt).ToArray();

            if (In.Length > Cnt)
            {
                Array.Copy(In, Temp, Cnt);
            }
            else
            {
                Array.Copy(In, Temp, In.Length);
            }
            return Temp;
        }

        /// <summary>
        /// byte配列Inputの特定のバイトまでをバイト配列を返す
        /// </summary>
        /// <param name="Input">入力Byte配列</param>
        /// <param name="Src">終端バイト</param>
        /// <returns></returns>
        Byte[] ReplaceBinaly(Byte[] Input, Byte Src)
        {
            // Returns the bytes before the first Src. If the first byte is Src, the result is
            // empty, and if Src never occurs, the result is a full copy.
            Byte[] temp = new Byte[0];
            bool Break = false;

            for (int Ilp = 0; Ilp < Input.Length; Ilp++)
            {
                if (Input[Ilp] == Src)
                {
                    // Ilp is the index of the terminator, so it is also the length of the prefix.
                    // For example, {41,42,FF,43} gives {41,42}.
                    temp = new Byte[Ilp];

                    Array.Copy(Input, temp, temp.Length);
                    Break = true;
                    break;
                }
            }
            // No terminator was found, so the whole input is copied as it is.
            if (Break == false)
            {
                temp = new byte[Input.Length];
                Array.Copy(Input, temp, Input.Length);
            }

            return temp;
        }
        #endregion === UTIL関数 ===
        #region === IO ファイル 関数 ===
        /// <summary>
        /// 上位のパスから設定情報の削除
        /// 
        /// 指定パスが無い時は正常終了にする
        /// 
        /// </summary>
        /// <param name="DeletePath">パス名</param>
        public bool DeleteSetPath(string DeletePath)
        {
            try
            {
                // Each subfolder is cleared of its known files and removed once empty. The whole
                // DeletePath tree is then deleted, including anything left behind.
                DeleteSettingPath(string.Format("{0}\\{1}", DeletePath, DIR_NAME_SETTING), true);
                DeleteNoticePath(string.Format("{0}\\{1}", DeletePath, DIR_NAME_NOTICE), true);
                DeleteMessagePath(string.Format("{0}\\{1}", DeletePath, DIR_NAME_MESSAGE), true);
                DeleteMailPath(string.Format("{0}\\{1}", DeletePath, DIR_NAME_MAIL), true);
                DeletePathSave(DeletePath);
            }
            catch (Exception ex)
            {
                // Logs as namespace->class->method():message and reports failure as false. Any
                // steps that finished before the exception stay done.
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存用ディレクトリの削除
        /// 
        /// </summary>
        /// <param name="DeletePath">パス名</param>
        public void DeletePathSave(string DeletePath)
        {
            // Deletes the folder recursively, and only if it exists.
            if (FileSystem.DirectoryExists(DeletePath) == true)
            {
                /* 宛先フォルダの削除→親フォルダに移動.Netのサブルーチン */
                FileSystem.DeleteDirectory(DeletePath, DeleteDirectoryOption.DeleteAllContents);
            }
        }

        #region 設定ファイルの削除
        /// <summary>
        /// 設定ファイルの削除
        /// </summary>
        /// <param name="deletePath"></param>
        public void DeleteSettingPath(string deletePath, bool deleteFlg)
        {
            // These are the five setting file names removed from deletePath. Other files in the
            // folder are left in place.
            string[] path = {
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_SETTING),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_PC_SETTING),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_LINE),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_REMOCON),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_MAIN_UNIT_CNF)
                };

            for (int li = 0; li < path.Length; li++)
            {
                if (FileSystem.FileExists(path[li]) == true)
                {
                    FileSystem.DeleteFile(path[li]);
                }
            }

            if (deleteFlg == true)
            {
                // The folder is removed only if it exists and is now empty.
                // ThrowIfDirectoryNonEmpty makes the call throw, rather than delete contents, if
                // an entry appears after the check.
                if (Directory.Exists(deletePath) == true && Directory.EnumerateFileSystemEntries(deletePath).Any() == false)
                {
                    FileSystem.DeleteDirectory(deletePath, DeleteDirectoryOption.ThrowIfDirectoryNonEmpty);
                }
            }
        }
        #endregion

        #region 告知ファイルの削除
        /// <summary>
        /// 告知ファイルの削除
        /// </summary>
        /// <param name="deletePath"></param>
        public void DeleteNoticePath(string deletePath, bool deleteFlg)
        {
            // These are ten file names: five for person and group data and five for one-touch
            // data. Missing files are skipped.
            string[] path = {
                //                      個人情報
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_PERSON),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_PC_PERSON),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_GROUP),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_PC_GROUP),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_GROUP_PERSON),

                //                      ワンタッチ
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_ONETOUCH),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_PC_ONETOUCH),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_ONETOUCH_GROUP),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_ONETOUCH_PERSON),
                string.Format("{0}\\{1}",deletePath,DEFAULT_FILE_NAME_ONETOUCH_PERSON_ALL)
                };

            for (int li = 0; li < path.Length; li++)
            {
                if (FileSystem.FileExists(path[li]) == true)
                {
                    FileSystem.DeleteFile(path[li]);
                }
            }

            if (deleteFlg == true)
            {
                // As in DeleteSettingPath, the folder goes only when deleteFlg is set and no entry
                // of any kind remains in it.
                if (Directory.Exists(deletePath) == true && Directory.EnumerateFileSystemEntries(deletePath).Any() == false)
                {
                    FileSystem.DeleteDirectory(deletePath, DeleteDirectoryOption.ThrowIfDirectoryNonEmpty);
                }
            }
        }
        #endregion
        #endregion
    }
}
