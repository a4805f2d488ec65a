/*
 * Serializes setting rows, persons, groups, group membership and one-touch entries into a
 * BinaryWriter as fixed-layout binary records, with unused bytes set to 0xff. Each method writes
 * one table's block and never seeks, so the block layout depends only on the caller's call order.
 * The variants without "Pc" pad their tables with 0xff filler up to fixed counts. The "Pc"
 * variants write only the rows that exist. WriteGroupPerson stores each member's position in a
 * person list, so that list must be in the same order WritePerson uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Common.Database;
using Common.Database.Entities;

namespace Common.Logic
{
    /// <summary>
    /// Table logic
    /// </summary>
    public partial class CFileLogic : IDisposable
    {
        #region Mathod (AGGFile)

        /// <summary>
        /// Writes a 32-byte block: eleven UInt16 values (22 bytes), then ten single bytes. The
        /// order comes from the chain below, not from the order of the rows in the table.
        /// </summary>
        private void WriteMainUnitCnf(BinaryWriter bw, List<TAB_SETTING> tab)
        {
            // Rows from other sections in the same list are ignored here.
            var cnfList = tab.Where(x => x.Section == "MainUnitCnf").ToList();
            // Every key must be present, because FirstOrDefault yields null for a missing key and
            // reading KeyValue then throws. The casts truncate silently: 70000 becomes
            // (UInt16)4464, and 300 written as a byte becomes 44. BitConverter emits the machine's
            // byte order.
            bw.Write(BitConverter.GetBytes((UInt16)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "bpf_center").KeyValue))
                    .Concat(BitConverter.GetBytes((UInt16)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "cpc_det_tm").KeyValue)))
                    .Concat(BitConverter.GetBytes((UInt16)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "on_hook_det_delay_tm").KeyValue)))
                    .Concat(BitConverter.GetBytes((UInt16)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "ptel_det_delay_tm").KeyValue)))
                    .Concat(BitConverter.GetBytes((UInt16)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "lv_taiki_fixing_tm").KeyValue)))
                    .Concat(BitConverter.GetBytes((UInt16)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "lv_reverse_tm").KeyValue)))
                    .Concat(BitConverter.GetBytes((UInt16)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "bell_on_tm").KeyValue)))
                    .Concat(BitConverter.GetBytes((UInt16)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "bell_off_tm").KeyValue)))
                    .Concat(BitConverter.GetBytes((UInt16)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "bell_none_tm").KeyValue)))
                    .Concat(BitConverter.GetBytes((UInt16)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "tnkline_dt_off_delay").KeyValue)))
                    .Concat(BitConverter.GetBytes((UInt16)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "extline_dt_off_delay").KeyValue)))
                    .Concat(new byte[] { (byte)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "on_hook_det_st").KeyValue) })
                    .Concat(new byte[] { (byte)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "busytone_det_mode").KeyValue) })
                    .Concat(new byte[] { (byte)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "signal_det_on_delay").KeyValue) })
                    .Concat(new byte[] { (byte)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "signal_det_off_delay").KeyValue) })
                    .Concat(new byte[] { (byte)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "bus_det_decision_cnt").KeyValue) })
                    .Concat(new byte[] { (byte)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "sig_det_ogm_monitor").KeyValue) })
                    .Concat(new byte[] { (byte)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "kyokusei_jdg").KeyValue) })
                    .Concat(new byte[] { (byte)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "dial_active_guard").KeyValue) })
                    .Concat(new byte[] { (byte)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "line_out_volume_gain").KeyValue) })
                    .Concat(new byte[] { (byte)Function.ToInt(cnfList.FirstOrDefault(x => x.KeyName == "call_resp_st").KeyValue) })
                    .ToArray());
        }

        /// <summary>
        /// Writes one record per person in ascending IdNum order, then 0xff filler slots up to
        /// AGG_SET_PERSON_INFO_MAX_COUNT. This gives the slot order that WriteGroupPerson refers
        /// to.
        /// </summary>
        private void WritePerson(BinaryWriter bw, List<TAB_PERSON> tab)
        {
            int count = 0;
            // 個人情報
            foreach (var r in tab.OrderBy(x => x.IdNum))
            {
                // The 0xff runs bring field groups to round sizes: 9 + 3 = 12 for IdNumDisp, 90 +
                // 2 = 92 for Name, and 60 + 1 + 3 = 64 for Ident with NoticeStop. Each phone type
                // byte is followed by one 0xff. The widths passed to BytesCopyPaddingff count
                // UTF-8 bytes, not characters.
                bw.Write(BitConverter.GetBytes(r.IdNum)
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.IdNumDisp), 9))
                        .Concat(Enumerable.Repeat((byte)0xff, 3).ToArray())
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.Name), 90))
                        .Concat(Enumerable.Repeat((byte)0xff, 2).ToArray())
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.Ident), 60))
                        .Concat(new byte[] { (byte)(r.NoticeStop) })
                        .Concat(Enumerable.Repeat((byte)0xff, 3).ToArray())
                        .Concat(new byte[] { (byte)(r.Tel1Type) })
                        .Concat(Enumerable.Repeat((byte)0xff, 1).ToArray())
                        .Concat(new byte[] { (byte)(r.Tel2Type) })
                        .Concat(Enumerable.Repeat((byte)0xff, 1).ToArray())
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.TelNum1), OFFSET_AGG_RES_NOTI_ALL_NUM))
                        .Concat(Enumerable.Repeat((byte)0xff, 2).ToArray())
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.TelNum2), OFFSET_AGG_RES_NOTI_ALL_NUM))
                        .Concat(Enumerable.Repeat((byte)0xff, 2).ToArray())
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.Mail1), CFileLogic.SIZE_MSG))
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.Mail2), CFileLogic.SIZE_MSG))
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.WebPassword), OFFSET_AGG_RES_NOTI_ALL_NUM))
                        .ToArray());
                count++;
            }
            // 残りの個人情報は0xffで埋める
            for (; count < AGG_SET_PERSON_INFO_MAX_COUNT; count++)
            {
                // Each empty slot is SIZE_PER bytes of 0xff. With 3 persons and a maximum of 100,
                // 97 filler slots follow. If there are more persons than the maximum, nothing is
                // dropped and the block simply grows.
                bw.Write(Enumerable.Repeat((byte)0xff, SIZE_PER).ToArray());
            }
        }

        /// <summary>
        /// Uses the same IdNum order, but writes only Name, Ident and a 768-byte Memo after the id,
        /// with no filler slots. Output length therefore grows with the row count, and an empty
        /// list writes nothing.
        /// </summary>
        private void WritePcPerson(BinaryWriter bw, List<TAB_PERSON> tab)
        {
            int count = 0;
            // 個人情報
            foreach (var r in tab.OrderBy(x => x.IdNum))
            {
                bw.Write(BitConverter.GetBytes(r.IdNum)
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.Name), 90))
                        .Concat(Enumerable.Repeat((byte)0xff, 2).ToArray())
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.Ident), 60))
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.Memo), 768))
                        .ToArray());
                count++;
            }
        }

        /// <summary>
        /// Each entry is 4 bytes: GroupNum as a UInt16 plus two 0xff bytes. The table is padded
        /// with 4-byte 0xff entries up to AGG_SET_GROUP_INFO_MAX_COUNT. A GroupNum above 65535
        /// wraps in the cast.
        /// </summary>
        private void WriteGroup(BinaryWriter bw, List<TAB_GROUP> tab)
        {
            int count = 0;
            foreach (var r in tab.OrderBy(x => x.GroupNum))
            {
                bw.Write(BitConverter.GetBytes((UInt16)r.GroupNum)
                        .Concat(Enumerable.Repeat((byte)0xff, 2).ToArray())
                        .ToArray());
                count++;
            }
            for (; count < AGG_SET_GROUP_INFO_MAX_COUNT; count++)
            {
                bw.Write(Enumerable.Repeat((byte)0xff, 4).ToArray());
            }
        }

        /// <summary>
        /// Each record is a UInt16 GroupNum, two 0xff bytes, a 90-byte UTF-8 GroupName and two more
        /// 0xff bytes. Only existing rows are written.
        /// </summary>
        private void WritePcGroup(BinaryWriter bw, List<TAB_GROUP> tab)
        {
            int count = 0;
            foreach (var r in tab.OrderBy(x => x.GroupNum))
            {
                bw.Write(BitConverter.GetBytes((UInt16)r.GroupNum)
                        .Concat(Enumerable.Repeat((byte)0xff, 2).ToArray())
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.GroupName), 90))
                        .Concat(Enumerable.Repeat((byte)0xff, 2).ToArray())
                        .ToArray());
                count++;
            }
        }

        /// <summary>
        /// For each group number from 1 to AGG_SET_GROUP_INFO_MAX_COUNT, writes that group's
        /// members, then 12-byte 0xff slots up to AGG_SET_PERSON_INFO_MAX_COUNT. Each group thus
        /// has a fixed-size block while no group exceeds that count. Rows whose GroupNum is outside
        /// that range are never written.
        /// </summary>
        private void WriteGroupPerson(BinaryWriter bw, List<TAB_GROUP_PERSON> tab, List<TAB_PERSON> tabPer)
        {
            int count = 0;
            int count2;

            for (int i = 1; i <= AGG_SET_GROUP_INFO_MAX_COUNT; i++)
            {
                count2 = 0;
                // Priority true sorts before false under descending order on a bool, then rows are
                // ordered by SeqNum. The final OrderBy sees only equal GroupNum keys after the
                // Where filter, and LINQ's OrderBy is stable, so the priority and SeqNum order
                // survives.
                foreach (var li in tab.Where(x => x.GroupNum == i)
                                    .OrderByDescending(x => x.Priority)
                                    .ThenBy(x => x.SeqNum)
                                    .OrderBy(x => x.GroupNum))
                {
                    // Priority is stored as byte 1 or 0. If li.IdNum is not found in tabPer,
                    // FindIndex returns -1 and the UInt16 cast writes 0xFFFF.
                    int priority = li.Priority ? 1 : 0;
                    // The UInt16 after IdNum is the person's slot in ars900per.bin, which
                    // WritePerson writes in IdNum order; tabPer comes in that order.
                    bw.Write(BitConverter.GetBytes((UInt16)li.SeqNum)
                            .Concat(BitConverter.GetBytes((UInt16)li.GroupNum))
                            .Concat(BitConverter.GetBytes(li.IdNum))
                            .Concat(BitConverter.GetBytes((UInt16)tabPer.FindIndex(x => x.IdNum == li.IdNum)))
                            .Concat(new byte[] { (byte)priority })
                            .Concat(Enumerable.Repeat((byte)0xff, 1).ToArray())
                            .ToArray());
                    count++;
                    count2++;
                }

                for (; count2 < AGG_SET_PERSON_INFO_MAX_COUNT; count2++)
                {
                    // Each empty member slot is 4 + 4 + 4 = 12 bytes of 0xff. count keeps the
                    // total number of entries across all groups.
                    bw.Write(Enumerable.Repeat((byte)0xff, 4 + 4 + 4).ToArray());
                    count++;
                }
            }
        }

        /// <summary>
        /// For numbers 1 to 60, writes each matching row as four UInt16 values (8 bytes). It then
        /// appends 8-byte 0xff filler until 60 entries exist in total. Filler goes at the end, not
        /// in the positions of missing numbers: if only numbers 1 and 5 exist, their entries are
        /// adjacent and 58 filler entries follow. Duplicate numbers each produce an entry, and rows
        /// outside 1 to 60 are skipped.
        /// </summary>
        private void WriteOneTouch(BinaryWriter bw, List<TAB_ONETOUCH> tab)
        {
            int count = 0;
            int count2 = 0;
            for (int i = 1; i <= 60; i++)
            {
                count2 = 0;
                foreach (var m in tab.Where(x => x.OneTouchNum == i)
                                    .OrderBy(x => x.OneTouchNum))
                {
                    bw.Write(BitConverter.GetBytes((UInt16)m.OneTouchNum)
                            .Concat(BitConverter.GetBytes((UInt16)m.PreMessageNum))
                            .Concat(BitConverter.GetBytes((UInt16)m.InfoMessageNum))
                            .Concat(BitConverter.GetBytes((UInt16)m.MailNum))
                            .ToArray());
                    count++;
                    count2++;
                }
            }
            // The loop ends through count, which the body increments. If 60 or more entries were
            // already written, nothing is appended.
            for (; count < 60; count2++)
            {
                bw.Write(Enumerable.Repeat((byte)0xff, 2 * 4).ToArray());
                count++;
            }
        }

        /// <summary>
        /// Each record is a UInt16 OneTouchNum, two 0xff bytes, a 90-byte UTF-8 name and two 0xff
        /// bytes, written in OneTouchNum order. Unlike WriteOneTouch, there is no 1 to 60 filter
        /// and no filler.
        /// </summary>
        private void WritePcOneTouch(BinaryWriter bw, List<TAB_ONETOUCH> tab)
        {
            int count = 0;
            foreach (var r in tab.OrderBy(x => x.OneTouchNum))
            {
                bw.Write(BitConverter.GetBytes((UInt16)r.OneTouchNum)
                        .Concat(Enumerable.Repeat((byte)0xff, 2).ToArray())
                        .Concat(BytesCopyPaddingff(Encoding.GetEncoding("utf-8").GetBytes(r.OneTouchName), 90))
                        .Concat(Enumerable.Repeat((byte)0xff, 2).ToArray())
                        .ToArray());
                count++;
            }
        }

        #endregion
    }
}
