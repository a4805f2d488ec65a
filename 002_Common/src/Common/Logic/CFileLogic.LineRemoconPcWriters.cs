/*
 * Serializes settings rows into export sections: line and PC settings become text, while
 * remote-control and main-unit registration settings become fixed-layout binary. The text writers
 * emit a "[name]" header, numbered "key:value" lines each ended by a bare LF whatever the
 * platform, and a closing header built from EXPORT_FILE_EOF. The binary writers build one byte
 * array per call with LINQ Concat and pass it to BinaryWriter.Write in a single call. The methods
 * read only their arguments and class constants, and none of them flushes or closes the writer it
 * is given.
 */
using Common.Database;
using Common.Database.Entities;
using Common.Logic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Common.Logic
{
	public partial class CFileLogic : IDisposable
	{
		private void WriteLine(
						StreamWriter sw,
						List<TAB_LINE> tab)
		{
			int i = 1;

			#region set T_Line

			sw.Write(string.Format("[{0}]\n", "t_Line"));

			// Sorting by LineNum groups and orders the keys whatever the list order. D2 only pads
			// to at least two digits, so a LineNum of 100 or more gives a longer key.
			foreach (TAB_LINE record in
				tab.OrderBy(x => x.LineNum))
			{
				// The item counter restarts here, so every record gets items 01 to 17.
				i = 1;
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.LineNum));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.UseFlag));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.LineType));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.DtCheck));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.CallTime));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.BellCount));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.LineHoldTime));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.TkCheck));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.DisconnectCheck));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.PbxUse));
				// The trunk call number is cut to its first 4 characters and the two MF responses
				// below to 2, while shorter values pass unchanged. Reading Length requires these
				// strings to be non-null.
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.TrunkCallNum.Length > 4 ? record.TrunkCallNum.Substring(0,4) : record.TrunkCallNum));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.TrunkResponse));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.TrunkMfResponse.Length > 2 ? record.TrunkMfResponse.Substring(0,2) : record.TrunkMfResponse));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.TrunkResponseTime));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.ExtResponse));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.ExtMfResponse.Length > 2 ? record.ExtMfResponse.Substring(0,2) : record.ExtMfResponse));
				sw.Write(string.Format("{0:D2}{1:D2}:{2}\n", record.LineNum, i++, record.ExtResponseTime));
			}

			// The closing marker is written even for an empty list, which then yields only the two
			// header lines.
			sw.Write(string.Format("[{0}]\n", EXPORT_FILE_EOF));

			#endregion
		}
		/// <summary>
		/// Lays fields out back to back with no stored offsets, so each position is the sum of the
		/// widths before it. For example, the two flag bytes and their 51-byte 0xFF fills take
		/// 1+51+1+51 = 104 bytes, which puts the first 8-byte ID at offset 104. Ten ID/name pairs
		/// follow, then a digit-count byte, 3 fill bytes and ten 22-byte call numbers (220 bytes).
		/// Changing any width or the field order shifts everything after it.
		/// </summary>
		private void WriteRemocon(
						BinaryWriter bw,
						List<TAB_REMOCON> tab)
		{
			// Only the first row is used. An empty list falls back to a default-constructed row.
			TAB_REMOCON remocon = tab.FirstOrDefault() ?? new TAB_REMOCON();
			// Byte casts keep only the low 8 bits, so a delay of 300 in a one-byte slot is written
			// as 44. Two-byte values go through ushort and BitConverter, which uses machine byte
			// order. OperationTimeoutMs and DtmfIntervalMs are not cast, so they take their
			// declared width. Short 0xFF runs pad groups to 8 bytes, such as three bell flags plus
			// 5, or three ushort timings plus 2. Because the array is complete before Write, a
			// failure such as a null ID string leaves nothing written.
			bw.Write(
					new byte[] { (byte)remocon.RemoconUse }
						.Concat(Enumerable.Repeat((byte)255,51).ToArray())
						.Concat(new byte[] { (byte)remocon.DoAuth })
						.Concat(Enumerable.Repeat((byte)255,51).ToArray())
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.RemoconId1),8))
						.Concat(BytesCopyPaddingff(Encoding.UTF8.GetBytes(remocon.RemoconName1),OFFSET_AGG_RES_NOTI_RES_PERSON))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.RemoconId2),8))
						.Concat(BytesCopyPaddingff(Encoding.UTF8.GetBytes(remocon.RemoconName2),OFFSET_AGG_RES_NOTI_RES_PERSON))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.RemoconId3),8))
						.Concat(BytesCopyPaddingff(Encoding.UTF8.GetBytes(remocon.RemoconName3),OFFSET_AGG_RES_NOTI_RES_PERSON))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.RemoconId4),8))
						.Concat(BytesCopyPaddingff(Encoding.UTF8.GetBytes(remocon.RemoconName4),OFFSET_AGG_RES_NOTI_RES_PERSON))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.RemoconId5),8))
						.Concat(BytesCopyPaddingff(Encoding.UTF8.GetBytes(remocon.RemoconName5),OFFSET_AGG_RES_NOTI_RES_PERSON))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.RemoconId6),8))
						.Concat(BytesCopyPaddingff(Encoding.UTF8.GetBytes(remocon.RemoconName6),OFFSET_AGG_RES_NOTI_RES_PERSON))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.RemoconId7),8))
						.Concat(BytesCopyPaddingff(Encoding.UTF8.GetBytes(remocon.RemoconName7),OFFSET_AGG_RES_NOTI_RES_PERSON))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.RemoconId8),8))
						.Concat(BytesCopyPaddingff(Encoding.UTF8.GetBytes(remocon.RemoconName8),OFFSET_AGG_RES_NOTI_RES_PERSON))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.RemoconId9),8))
						.Concat(BytesCopyPaddingff(Encoding.UTF8.GetBytes(remocon.RemoconName9),OFFSET_AGG_RES_NOTI_RES_PERSON))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.RemoconId10),8))
						.Concat(BytesCopyPaddingff(Encoding.UTF8.GetBytes(remocon.RemoconName10),OFFSET_AGG_RES_NOTI_RES_PERSON))
						.Concat(new byte[] { (byte)remocon.AuthCallNumDigits })
						.Concat(Enumerable.Repeat((byte)255,3).ToArray())
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.AuthCallNum1),22))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.AuthCallNum2),22))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.AuthCallNum3),22))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.AuthCallNum4),22))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.AuthCallNum5),22))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.AuthCallNum6),22))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.AuthCallNum7),22))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.AuthCallNum8),22))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.AuthCallNum9),22))
						.Concat(BytesCopyPaddingff(Encoding.ASCII.GetBytes(remocon.AuthCallNum10),22))
						.Concat(new byte[] { (byte)remocon.RemoconMode })
						.Concat(new byte[] { (byte)remocon.RemoconMethod })
						.Concat(new byte[] { (byte)remocon.RemoconStopMethod })
						.Concat(Enumerable.Repeat((byte)255,53).ToArray())
						.Concat(new byte[] { (byte)remocon.ShortRemoconOnetouchNum })
						.Concat(new byte[] { (byte)remocon.ShortRemoconGuidanceNum })
						.Concat(new byte[] { (byte)remocon.ShortRemoconUseStop })
						.Concat(Enumerable.Repeat((byte)255,53).ToArray())
						.Concat(new byte[] { (byte)remocon.LineType })
						.Concat(new byte[] { (byte)remocon.BellCount })
						.Concat(new byte[] { (byte)remocon.LineDisconnectAlarm })
						.Concat(Enumerable.Repeat((byte)255 ,5).ToArray())
						.Concat(BitConverter.GetBytes((ushort)remocon.BellOnMs))
						.Concat(BitConverter.GetBytes((ushort)remocon.BellOffMs))
						.Concat(BitConverter.GetBytes((ushort)remocon.BellNoneMs))
						.Concat(Enumerable.Repeat((byte)255 ,2).ToArray())
						.Concat(new byte[] { (byte)remocon.ParallelPhoneDetect })
						.Concat(Enumerable.Repeat((byte)255 ,3).ToArray())
						.Concat(BitConverter.GetBytes((ushort)remocon.ParallelPhoneDetectDelayMs))
						.Concat(new byte[] { (byte)remocon.DialActiveGuardEnable })
						.Concat(new byte[] { (byte)remocon.BusyToneJudgeCount })
						.Concat(Enumerable.Repeat((byte)255 ,OFFSET_AGG_RES_NOTI_MAIL_NUM).ToArray())
						.Concat(BitConverter.GetBytes(remocon.OperationTimeoutMs))
						.Concat(BitConverter.GetBytes(remocon.DtmfIntervalMs))
						.Concat(BitConverter.GetBytes((ushort)remocon.OperableCount))
						.Concat(Enumerable.Repeat((byte)255 ,2).ToArray())
						.Concat(new byte[] { (byte)remocon.BusyToneDetectMethod })
						.Concat(Enumerable.Repeat((byte)255 ,3).ToArray())
						.Concat(BitConverter.GetBytes((ushort)remocon.BusyToneDetectHz))
						.Concat(Enumerable.Repeat((byte)255 ,2).ToArray())
						.Concat(new byte[] { (byte)remocon.OnHookDetectReverse })
						.Concat(new byte[] { (byte)remocon.OnHookDetectBusyTone })
						.Concat(new byte[] { (byte)remocon.OnHookDetectCpc })
						.Concat(Enumerable.Repeat((byte)255,1).ToArray())
						.Concat(BitConverter.GetBytes((ushort)remocon.CpcDetectMs))
						.Concat(new byte[] { (byte)remocon.BusyToneOnDetectDelayMs })
						.Concat(new byte[] { (byte)remocon.BusyToneOffDetectDelayMs })
						.Concat(new byte[] { (byte)remocon.EchoCancelEnable })
						.Concat(new byte[] { (byte)remocon.LineOutVolumeGain })
						.Concat(Enumerable.Repeat((byte)255 ,2).ToArray())
						.Concat(BitConverter.GetBytes((ushort)remocon.OnHookDetectDelayMs))
						.Concat(BitConverter.GetBytes((ushort)remocon.VoltageLevelFixMs))
						.Concat(BitConverter.GetBytes((ushort)remocon.VoltageLevelRefixMs))
						.Concat(new byte[] { (byte)remocon.BellDetectPolarityJudge })
						.Concat(Enumerable.Repeat((byte)255,53).ToArray())
						.ToArray());
		}
		/// <summary>
		/// Writes five keys, 001 to 005: four from the Base section, then MailDataFix from
		/// MailData. The counter is not reset between sections, so numbering continues. Each named
		/// key must exist: FirstOrDefault yields null for a missing key, and reading KeyValue then
		/// throws. When a key appears twice, the first row in list order wins.
		/// </summary>
		private void WritePcSetting(
						StreamWriter sw,
						List<TAB_SETTING> tab)
		{
			int i = 1;

			#region Base

			sw.Write(string.Format("[{0}]\n", "t_Setting"));

			// Section and key names use ordinal, case-sensitive string equality, so "base" would
			// not match.
			List<TAB_SETTING> tabBase =
				tab.Where(x => x.Section == "Base").ToList();

			sw.Write(string.Format("{0:D3}:{1}\n", i++, tabBase.FirstOrDefault(x => x.KeyName == "MachineName").KeyValue));
			sw.Write(string.Format("{0:D3}:{1}\n", i++, tabBase.FirstOrDefault(x => x.KeyName == "DataCreateTime").KeyValue));
			sw.Write(string.Format("{0:D3}:{1}\n", i++, tabBase.FirstOrDefault(x => x.KeyName == "DataName").KeyValue));
			sw.Write(string.Format("{0:D3}:{1}\n", i++, tabBase.FirstOrDefault(x => x.KeyName == "DatabaseVer").KeyValue));

			#endregion

			#region MailData 

			List<TAB_SETTING> tabMailData =
				tab.Where(x => x.Section == "MailData").ToList();

			sw.Write(string.Format("{0:D3}:{1}\n", i++, tabMailData.FirstOrDefault(x => x.KeyName == "MailDataFix").KeyValue));

			#endregion

			sw.Write(string.Format("[{0}]\n", EXPORT_FILE_EOF));
		}
		/// <summary>
		/// Writes the address, subnet mask and gateway through Function.IpToBinary, then six values
		/// from Function.ToInt, each as a two-byte Int16. The cast keeps the low 16 bits: a port of
		/// 50000 becomes -15536 but still yields bytes 50 C3 on a little-endian machine, and a rate
		/// of 115200 keeps only 0xC200. A missing key throws on KeyValue before anything is
		/// written.
		/// </summary>
		private void WriteMainUnitReg(
						BinaryWriter bw,
						List<TAB_SETTING> tab)
		{
			List<TAB_SETTING> tabMainUnitReg =
				tab.Where(x => x.Section == "MainUnitReg").ToList();

			// Fields have no separators, so a reader must know IpToBinary's output width to find
			// the port values.
			bw.Write(
					Function.IpToBinary(
									tabMainUnitReg.FirstOrDefault(x => x.KeyName == "ipadr").KeyValue)
							.Concat(Function.IpToBinary(
									tabMainUnitReg.FirstOrDefault(x => x.KeyName == "subnet").KeyValue))
							.Concat(Function.IpToBinary(
									tabMainUnitReg.FirstOrDefault(x => x.KeyName == "gateway").KeyValue))
							.Concat(BitConverter.GetBytes((Int16)Function.ToInt(
									tabMainUnitReg.FirstOrDefault(x => x.KeyName == "port_900ctl").KeyValue, 0)))
							.Concat(BitConverter.GetBytes((Int16)Function.ToInt(
									tabMainUnitReg.FirstOrDefault(x => x.KeyName == "port_800host").KeyValue, 0)))
							.Concat(BitConverter.GetBytes((Int16)Function.ToInt(
									tabMainUnitReg.FirstOrDefault(x => x.KeyName == "port_800ars").KeyValue, 0)))
							.Concat(BitConverter.GetBytes((Int16)Function.ToInt(
									tabMainUnitReg.FirstOrDefault(x => x.KeyName == "port_800onsei").KeyValue, 0)))
							.Concat(BitConverter.GetBytes((Int16)Function.ToInt(
									tabMainUnitReg.FirstOrDefault(x => x.KeyName == "port_800kanshi").KeyValue, 0)))
							.Concat(BitConverter.GetBytes((Int16)Function.ToInt(
									tabMainUnitReg.FirstOrDefault(x => x.KeyName == "Fserial_rate").KeyValue, 0)))
							.ToArray());
		}
	}
}
