/*
 * Serialises one-touch group and person assignments, message channel settings and mail templates
 * into fixed-layout binary records through a caller-supplied BinaryWriter, and copies recorded
 * message sound files into an export folder. The one-touch writers walk numbers 1 to 60 and pad
 * each number's block with 0xff-filled records up to a per-number maximum. Multi-byte fields come
 * from BitConverter, so they follow the machine's byte order. The shared MsgAllSync flag links
 * WriteMessage and WriteMessageFile: it decides whether unchecked messages keep their real flags
 * and whether stale sound copies are deleted from the export folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


using Common.Database;
using Common.Database.Entities;
using ARS_900PC.Base;
using System.IO;

namespace Common.Logic
{
    public partial class CFileLogic:IDisposable
    {
        /// <summary>
        /// Writes one block for each one-touch number from 1 to 60, so rows numbered outside that
        /// range are never written. Each row becomes 8 bytes: SeqNum, OneTouchNum and GroupNum as
        /// 2-byte shorts, then two 0xff filler bytes.
        /// </summary>
        private void WriteOneTouchGroup(BinaryWriter bw, List<TAB_ONETOUCH_GROUP> tab)
        {
            int numberToWrite = 0;
            int startNumToWrite = 0;

            for (int seq = 1; seq <= 60; seq++)
            {
                // Reset for each number so that the padding below counts only this number's rows.
                startNumToWrite = 0;
                // Within one number, rows come out ordered by SeqNum and then GroupNum.
                var tabOneTouchGroup = 
                    from d in tab
                    where d.OneTouchNum == seq
                    orderby d.OneTouchNum, d.SeqNum, d.GroupNum
                    select d;
                foreach (var otg in tabOneTouchGroup)
                {
                    bw.Write(BitConverter.GetBytes((short)otg.SeqNum).Concat(
                             BitConverter.GetBytes((short)otg.OneTouchNum)).Concat(
                             BitConverter.GetBytes((short)otg.GroupNum)).Concat(
                             Enumerable.Repeat((byte)0xff, 2)).ToArray());
                    numberToWrite++;
                    startNumToWrite++;
                }
                // Pads with 8-byte 0xff records: with a maximum of M and 3 rows, M−3 filler
                // records follow. The loop only adds filler and never drops rows, so a number with
                // more than M rows keeps all of them and its block grows.
                while (startNumToWrite < AGG_SET_GROUP_INFO_MAX_COUNT)

                {
                    bw.Write(Enumerable.Repeat((byte)0xff, 8).ToArray());
                    numberToWrite++;
                    startNumToWrite++;
                }
            }
        }

        /// <summary>
        /// Writes one block of 16-byte person records for each one-touch number from 1 to 60,
        /// pairing each person with the group they were assigned through, and always returns true.
        /// </summary>
        private bool WriteOneTouchPerson(BinaryWriter bw, List<TAB_PERSON> tabPer, List<TAB_GROUP> tabGrp, List<TAB_ONETOUCH> tabOnt, List<TAB_ONETOUCH_PERSON> tabOpe)
        {
            int numberToWrite = 0;
            int startNumToWrite = 0;
            for (int oneTouchSeq = 1; oneTouchSeq <= 60; oneTouchSeq++)
            {
                startNumToWrite = 0;
                // Recreated on every pass, so it tracks only the ids already written under the
                // current number, and one person may still appear under several numbers.
                var readList = new List<int>();
                    
                // TAB読み出し
                var tabOneTouchGroup =
                    from op in tabOpe.Where(x => x.OneTouchNum == oneTouchSeq).ToList()// ワンタッチ設定
                    join g in tabGrp on op.GroupNum equals g.GroupNum // グループ情報
                    join p in tabPer on op.IdNum equals p.IdNum       // 宛先情報
                    select new
                    {
                        seqNum = op.SeqNum,
                        idNum = p.IdNum,
                        oneTouchNum = op.OneTouchNum,
                        groupNum = op.GroupNum,
                        priority = op.Priority,
                        noticeStop = p.NoticeStop
                    };
                // Sorting by seqNum before the duplicate check keeps each person's lowest-SeqNum
                // entry; OrderBy is stable, so ties keep their join order.
                var query2 =
                    from m in tabOneTouchGroup
                    orderby m.seqNum
                    select m;

                foreach (var li in query2)
                {
                    // Example: person 5 is listed at SeqNum 2 with group 1 and at SeqNum 4 with
                    // group 3; only the SeqNum 2 record, carrying group 1, is written.
                    if (!readList.Contains(li.idNum))
                    {
                        // Layout: seq(2) onetouch(2) id(4) person index(2) group(2) priority(1)
                        // noticeStop(1) filler(2) = 16 bytes. The person index is the person's slot
                        // in ars900per.bin, which WritePerson writes in IdNum order; tabPer comes in
                        // that order. The join guarantees a match, so it is never -1.
                        bw.Write(BitConverter.GetBytes((short)li.seqNum).Concat(
                                 BitConverter.GetBytes((short)li.oneTouchNum)).Concat(
                                 BitConverter.GetBytes((Int32)li.idNum)).Concat(
                                 BitConverter.GetBytes((short)tabPer.FindIndex(x => x.IdNum == li.idNum))).Concat(
                                 BitConverter.GetBytes((short)li.groupNum)).Concat(
                                 new byte[] { (byte)(li.priority ? 1 : 0) }).Concat(
                                 new byte[] { (byte)(li.noticeStop ) }).Concat(
                                 Enumerable.Repeat((byte)0xff, 2)).ToArray());
                        numberToWrite++;
                        startNumToWrite++;
                        readList.Add(li.idNum);
                    }
                    else
                    {
                        continue;
                    }
                }
                // Pads with 16-byte 0xff records up to AGG_SET_PERSON_INFO_MAX_COUNT; skipped
                // duplicates are not counted, so their slots are filled with filler instead.
                while (startNumToWrite < AGG_SET_PERSON_INFO_MAX_COUNT)
                {
                    bw.Write(Enumerable.Repeat((byte)0xff, 16).ToArray());
                    numberToWrite++;
                    startNumToWrite++;
                }
            }
            return true;
        }

        /// <summary>
        /// Same layout, person index and padding as WriteOneTouchPerson, but without duplicate
        /// removal, so one person may take several records under one one-touch number.
        /// </summary>
        private bool WriteOneTouchPersonAll(BinaryWriter bw, List<TAB_PERSON> tabPer, List<TAB_GROUP> tabGrp, List<TAB_ONETOUCH> tabOnt, List<TAB_ONETOUCH_PERSON> tabOpe)
        {
            int numberToWrite = 0;
            int startNumToWrite = 0;
            for (int oneTouchSeq = 1; oneTouchSeq <= 60; oneTouchSeq++)
            {
                startNumToWrite = 0;

                // TAB読み出し
                var tabOneTouchGroup =
                    from op in tabOpe.Where(x => x.OneTouchNum == oneTouchSeq).ToList()// ワンタッチ設定
                    join g in tabGrp on op.GroupNum equals g.GroupNum // グループ情報
                    join p in tabPer on op.IdNum equals p.IdNum       // 宛先情報
                    select new
                    {
                        seqNum = op.SeqNum,
                        idNum = p.IdNum,
                        oneTouchNum = op.OneTouchNum,
                        groupNum = op.GroupNum,
                        priority = op.Priority,
                        noticeStop = p.NoticeStop
                    };
                var query2 =
                    from m in tabOneTouchGroup
                    orderby m.seqNum
                    select m;

                foreach (var li in query2)
                {
                    // Priority is written as 1 for true and 0 for false, and NoticeStop is cast
                    // straight to a byte.
                    bw.Write(BitConverter.GetBytes((short)li.seqNum).Concat(
                             BitConverter.GetBytes((short)li.oneTouchNum)).Concat(
                             BitConverter.GetBytes((Int32)li.idNum)).Concat(
                             BitConverter.GetBytes((short)tabPer.FindIndex(x => x.IdNum == li.idNum))).Concat(
                             BitConverter.GetBytes((short)li.groupNum)).Concat(
                             new byte[] { (byte)(li.priority ? 1 : 0) }).Concat(
                             new byte[] { (byte)(li.noticeStop) }).Concat(
                             Enumerable.Repeat((byte)0xff, 2)).ToArray());
                    numberToWrite++;
                    startNumToWrite++;
                }
                // Padding works as in WriteOneTouchPerson, so the blocks from both methods line up
                // when each number stays within the maximum.
                while (startNumToWrite < AGG_SET_PERSON_INFO_MAX_COUNT)
                {
                    bw.Write(Enumerable.Repeat((byte)0xff, 16).ToArray());
                    numberToWrite++;
                    startNumToWrite++;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes one record for every message in MessageNum order. Only the three flag bytes
        /// depend on the export selection, so the record count and layout stay the same either way.
        /// </summary>
        private void WriteMessage(BinaryWriter bw, List<TAB_MESSAGE> tab, List<ExportMsg> expMsg)
        {
            int numberToWrite = 0;
            var q = from li in tab
                    orderby li.MessageNum
                    select li;
            foreach (var li in q)
            {
                numberToWrite++;
                // When MsgAllSync is false, a message keeps its real flags only if expMsg has a
                // checked entry whose Ch equals its MessageNum. Otherwise it takes the zeroed-flag
                // branch: message 7 with no checked Ch 7 entry is exported as unoccupied, unused
                // and absent.
                if (MsgAllSync == false)
                {
                    if (expMsg.Where(x => x.Ch == li.MessageNum && x.Check == true).Select(x => x.Ch).Count() == 0)
                    {
                        bw.Write(BitConverter.GetBytes((short)li.MessageNum).Concat(
                                BitConverter.GetBytes((short)li.ChannelNum)).Concat(
                                BitConverter.GetBytes((short)li.ChannelType)).Concat(
                                Enumerable.Repeat((byte)0xff, 2)).Concat(
                                BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(li.ChannelName), 60)).Concat(
                                BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(li.WaveFile), 30)).Concat(
                                Enumerable.Repeat((byte)0xff, 2)).Concat(
                                BitConverter.GetBytes(li.RecordLength)).Concat(
                                BitConverter.GetBytes(li.ViewColor)).Concat(
                                new byte[] { 0 }).Concat(   // 放送占有フラグはOFFに
                                new byte[] { 0 }).Concat(   // 使用フラグはOFFに
                                new byte[] { 0 }).Concat(   // 存在フラグはOFFに
                                new byte[] { (byte)li.Format }).Concat(
                                Enumerable.Repeat((byte)0xff, 16)).ToArray());
                        continue;
                    }
                }

                bw.Write(BitConverter.GetBytes((short)li.MessageNum).Concat(
                         BitConverter.GetBytes((short)li.ChannelNum)).Concat(
                         BitConverter.GetBytes((short)li.ChannelType)).Concat(
                         Enumerable.Repeat((byte)0xff, 2)).Concat(
                         BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(li.ChannelName), 60)).Concat(
                         BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(li.WaveFile), 30)).Concat(
                         Enumerable.Repeat((byte)0xff, 2)).Concat(
                         BitConverter.GetBytes(li.RecordLength)).Concat(
                         BitConverter.GetBytes(li.ViewColor)).Concat(
                         new byte[] { (byte)li.HoyaFlag }).Concat(
                         new byte[] { (byte)li.UseFlag }).Concat(
                         new byte[] { (byte)li.ExistFlag }).Concat(
                         new byte[] { (byte)li.Format }).Concat(
                         Enumerable.Repeat((byte)0xff, 16)).ToArray());
            }
        }

        // メッセージファイルを作る（録音された音声ファイルのみ）
        private void WriteMessageFile(ref List<TAB_MESSAGE> tab, List<ExportMsg> expMsg, string filePath)
        {
            // メッセージ情報の名称からチャンネル登録フォルダ名を取得するため
            var clsChannel = new SoundApp.SoundLogic.CChannelLogic();
            // Both paths below use the same GetWaveFile(li.Ch) result, so the copy keeps the
            // source file name inside the DIR_NAME_MESSAGE subfolder.
            clsChannel.MesTbl = tab;
            // Only checked entries with a positive channel are handled; files in the export folder
            // for any other channel are left as they are.
            var q = from li in expMsg
                    where li.Check == true && li.Ch > 0
                    select li;
            foreach (var li in q)
            {
                string srcPath = string.Format("{0}\\{1}", SoundApp.SoundLogic.CDefines.SoundDirectory, clsChannel.GetWaveFile(li.Ch));

                string dstPath = string.Format("{0}\\{1}\\{2}", filePath, DIR_NAME_MESSAGE, clsChannel.GetWaveFile(li.Ch));
                // 存在フラグフォルダ無し、
                if (tab.FirstOrDefault(x => x.MessageNum == li.Ch).ExistFlag == 0)
                {
                    if (MsgAllSync == true && Microsoft.VisualBasic.FileIO.FileSystem.FileExists(dstPath) == true)
                    {
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(dstPath);
                    }
                    continue;
                }
                // 録音ファイルある、
                if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(srcPath) == true)
                {
                    Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(srcPath, dstPath, true);
                }
            }
        }

        /// <summary>
        /// Writes one record per mail in MailNum order: MailNum (2 bytes), NoticeTime (1), filler
        /// (1), name (60), subject (90), filler (2), content (1530) and filler (2). If
        /// BytesCopyPaddingff returns exactly the width asked for, each record is 1688 bytes.
        /// </summary>
        private void WriteMail(BinaryWriter bw, List<TAB_MAIL> tab)
        {
            int numberToWrite = 0;
            var q = from li in tab
                    orderby li.MailNum
                    select li;
            foreach (var li in q)
            {
                // In the default unchecked context, casting NoticeTime to a byte keeps only its
                // low 8 bits, so 300 is written as 44.
                bw.Write(BitConverter.GetBytes((short)li.MailNum).Concat(
                         new byte[] { (byte)li.NoticeTime }).Concat(
                         Enumerable.Repeat((byte)0xff, 1)).Concat(
                         BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(li.MailName), 60)).Concat(
                         BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(li.Subject), 90)).Concat(
                         Enumerable.Repeat((byte)0xff, 2)).Concat(
                         BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(li.MailContent), 1530)).Concat(
                         Enumerable.Repeat((byte)0xff, 2)).ToArray());
                numberToWrite++;
            }
        }
    }
}
