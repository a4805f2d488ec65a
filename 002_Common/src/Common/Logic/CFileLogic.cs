/*
 * Exports data from the database into binary files under a chosen folder, and imports those files
 * back into the database. The boolean category flags choose which files take part, and both Export
 * and Import walk them in one fixed order. Each step runs only while the running flag is still
 * true, so the first failure skips every later step. The failing stage is recorded in SubCode.
 * Export reads the database first and writes files last, while Import reads files first and writes
 * the database last. Each writer builds its payload in memory, sums it, and then writes a 64-byte
 * header followed by the payload, deleting the file if an exception occurs.
 */
using ARS_900PC.Base;
using Common.Base;
using Common.Database.Entities;
using Common.Logic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Common.Logic
{
	public partial class CFileLogic : IDisposable
	{
		private const int AGG_SET_GROUP_INFO_MAX_COUNT = 300;

		private const int AGG_SET_ONETOUCH_INFO_MAX_COUNT = 60;

		private const int AGG_SET_CHANNEL_INFO_MAX_COUNT = 82;

		private const int AGG_SET_MAIL_INFO_MAX_COUNT = 50;

		private const int AGG_SET_PERSON_INFO_MAX_COUNT = 2000;

		/// <summary>
		/// Export and the writers build paths from matching string literals, not from these
		/// constants, so changing a value here alone does not move any file.
		/// </summary>
		public const string DIR_NAME_SET = "SET";

		public const string DIR_NAME_SETTING = "SETTING";

		public const string DIR_NAME_NOTICE = "NOTICE";

		public const string DIR_NAME_MESSAGE = "MESSAGE";

		public const string DIR_NAME_MAIL = "MAIL";

		public const string DIR_NAME_AGGREGATE = "AGGREGATE";

		public const string DIR_NAME_FIRMWARE = "FIRMWARE";

		public const string EXPORT_FILE_EOF = "EOF";

		public const string DUMMY_STRING = "*";

		public const string DEFAULT_EXT_EXPORT_FILE = ".bin";

		/// <summary>
		/// Filter strings use the "description|pattern" form, where the text before the bar is
		/// shown to the user and the part after it is the wildcard.
		/// </summary>
		public const string DEFAULT_EXPORT_FILTER = "システム設定ファイル (*.bin)|*.bin";

		public const string DEFAULT_LOG_READ_FILTER = "ログファイル (*.bin)|*.bin";

		public const string DEFAULT_LOG_WRITE_FILTER = "ログファイル (*.log)|*.log";

		/// <summary>
		/// The writers build paths from matching literals, so renaming one of these constants alone
		/// does not change the file name on disk.
		/// </summary>
		public const string DEFAULT_FILE_NAME_SETTING = "ars900set.bin";

		public const string DEFAULT_FILE_NAME_LINE = "ars900lin.bin";

		public const string DEFAULT_FILE_NAME_REMOCON = "ars900rem.bin";

		public const string DEFAULT_FILE_NAME_PERSON = "ars900per.bin";

		public const string DEFAULT_FILE_NAME_GROUP = "ars900grp.bin";

		public const string DEFAULT_FILE_NAME_GROUP_PERSON = "ars900gpe.bin";

		public const string DEFAULT_FILE_NAME_ONETOUCH = "ars900ont.bin";

		public const string DEFAULT_FILE_NAME_ONETOUCH_GROUP = "ars900ogr.bin";

		public const string DEFAULT_FILE_NAME_ONETOUCH_PERSON = "ars900ope.bin";

		public const string DEFAULT_FILE_NAME_ONETOUCH_PERSON_ALL = "ars900opeall.bin";

		public const string DEFAULT_FILE_NAME_MESSAGE = "ars900msg.bin";

		public const string DEFAULT_FILE_NAME_MAIL = "ars900mal.bin";

		public const string DEFAULT_FILE_NAME_AGG_SET = "ars900aggset.bin";

		public const string DEFAULT_FILE_NAME_AGG_CUS = "ars900aggcustom.bin";

		public const string DEFAULT_FILE_NAME_AGG_RES = "ars900aggrslt.bin";

		public const string DEFAULT_FILE_NAME_ACT_LOG = "ars900act.log";

		public const string DEFAULT_FILE_NAME_ACT_LOG_1 = "ars900act.log.01";

		public const string DEFAULT_FILE_NAME_MAL_LOG = "ars900mal.log";

		public const string DEFAULT_FILE_NAME_TEL_LOG = "ars900tel.log";

		public const string DEFAULT_OUT_FILE_NAME_LOG = "ars900log.csv";

		public const string DEFAULT_FILE_NAME_DOWNLOAD = "ars900syu.bin";

		public const string DEFAULT_FILE_NAME_PC_SETTING = "ars900pcset.bin";

		public const string DEFAULT_FILE_NAME_PC_PERSON = "ars900pcper.bin";

		public const string DEFAULT_FILE_NAME_PC_GROUP = "ars900pcgrp.bin";

		public const string DEFAULT_FILE_NAME_PC_ONETOUCH = "ars900pcont.bin";

		public const string DEFAULT_FILE_NAME_MAIN_UNIT_REG = "ars900reg.bin";

		public const string DEFAULT_FILE_NAME_MAIN_UNIT_CNF = "ars900cnf.bin";

		/// <summary>
		/// Record sizes in bytes. The offset groups below index into records of these sizes; for
		/// example, a person record is 496 bytes, so OFFSET_PER_WEBPASSWORD at 476 leaves 20 bytes
		/// for the last field.
		/// </summary>
		public const int SIZE_PER = 496;

		public const int SIZE_PER_PC = 924;

		public const int SIZE_GRP = 4;

		public const int SIZE_GRP_PC = 96;

		public const int SIZE_GRP_PER = 12;

		public const int SIZE_ONT = 8;

		public const int SIZE_ONT_PC = 96;

		public const int SIZE_ONT_GRP = 8;

		public const int SIZE_ONT_PER = 16;

		public const int SIZE_MSG = 128;

		public const int SIZE_MAL = 1688;

		public const int OFFSET_PER_ID_NUM = 0;

		public const int OFFSET_PER_ID_NUM_DISP = 4;

		public const int OFFSET_PER_NAME = 16;

		public const int OFFSET_PER_IDENT = 108;

		public const int OFFSET_PER_NOTICE_STOP = 168;

		public const int OFFSET_PER_TEL1TYPE = 172;

		public const int OFFSET_PER_TEL2TYPE = 174;

		/// <summary>
		/// The telephone fields are 22 bytes apart (176 → 198) and the mail fields are 128 bytes
		/// apart (220 → 348 → 476).
		/// </summary>
		public const int OFFSET_PER_TELNUM1 = 176;

		public const int OFFSET_PER_TELNUM2 = 198;

		public const int OFFSET_PER_MAIL1 = 220;

		public const int OFFSET_PER_MAIL2 = 348;

		public const int OFFSET_PER_WEBPASSWORD = 476;

		public const int OFFSET_PER_PC_ID_NUM = 0;

		public const int OFFSET_PER_PC_NAME = 4;

		public const int OFFSET_PER_PC_IDENT = 96;

		public const int OFFSET_PER_PC_MEMO = 156;

		public const int OFFSET_GRP_GROUP_NUM = 0;

		public const int OFFSET_GRP_PC_GROUP_NUM = 0;

		public const int OFFSET_GRP_PC_GROUP_NAME = 4;

		public const int OFFSET_GRP_PER_SEQ_NUM = 0;

		public const int OFFSET_GRP_PER_GROUP_NUM = 2;

		public const int OFFSET_GRP_PER_ID_NUM = 4;

		public const int OFFSET_GRP_PER_PERSON_IDX = 8;

		public const int OFFSET_GRP_PER_PRIORITY = 10;

		/// <summary>
		/// A one-touch record is SIZE_ONT = 8 bytes and holds four fields spaced 2 bytes apart.
		/// </summary>
		public const int OFFSET_ONT_ONE_TOUCH_NUM = 0;

		public const int OFFSET_ONT_ONE_PRE_MESSAGE_NUM = 2;

		public const int OFFSET_ONT_ONE_INFO_MESSAGE_NUM = 4;

		public const int OFFSET_ONT_ONE_MAIL_NUM = 6;

		public const int OFFSET_ONT_PC_ONE_TOUCH_NUM = 0;

		public const int OFFSET_ONT_PC_ONE_TOUCH_NAME = 4;

		public const int OFFSET_ONT_GRP_SEQ_NUM = 0;

		public const int OFFSET_ONT_GRP_ONE_TOUCH_NUM = 2;

		public const int OFFSET_ONT_GRP_GROUP_NUM = 4;

		public const int OFFSET_ONT_PER_SEQ_NUM = 0;

		public const int OFFSET_ONT_PER_ONE_TOUCH_NUM = 2;

		public const int OFFSET_ONT_PER_ID_NUM = 4;

		public const int OFFSET_ONT_PER_PERSON_IDX = 8;

		public const int OFFSET_ONT_PER_GROUP_NUM = 10;

		public const int OFFSET_ONT_PER_PRIORITY = 12;

		public const int OFFSET_MSG_MESSAGE_NUM = 0;

		public const int OFFSET_MSG_CHANNEL_NUM = 2;

		public const int OFFSET_MSG_CHANNEL_TYPE = 4;

		public const int OFFSET_MSG_CHANNEL_NAME = 8;

		public const int OFFSET_MSG_WAVE_FILE = 68;

		public const int OFFSET_MSG_RECORD_LENGTH = 100;

		public const int OFFSET_MSG_VIEW_COLOR = 104;

		public const int OFFSET_MSG_HOYA_FLAG = 108;

		public const int OFFSET_MSG_USE_FLAG = 109;

		public const int OFFSET_MSG_EXIST_FLAG = 110;

		public const int OFFSET_MSG_FORMAT = 111;

		public const int OFFSET_MAL_MAIL_NUM = 0;

		public const int OFFSET_MAL_NOTICE_TIME = 2;

		public const int OFFSET_MAL_MAIL_NAME = 4;

		public const int OFFSET_MAL_SUBJECT = 64;

		public const int OFFSET_MAL_MAIL_CONTENT = 156;

		public const int OFFSET_AGG_SET_ANS_CHECKUSE = 0;

		public const int OFFSET_AGG_SET_RESERVE1 = 1;

		public const int OFFSET_AGG_SET_ANS1_ANSNAME = 4;

		public const int OFFSET_AGG_SET_RESERVE2 = 34;

		public const int OFFSET_AGG_SET_ANS2_ANSNAME = 36;

		public const int OFFSET_AGG_SET_RESERVE3 = 66;

		public const int OFFSET_AGG_SET_ANS3_ANSNAME = 68;

		public const int OFFSET_AGG_SET_RESERVE4 = 98;

		public const int OFFSET_AGG_SET_ANS4_ANSNAME = 100;

		public const int OFFSET_AGG_SET_RESERVE5 = 130;

		public const int OFFSET_AGG_SET_GROUP_INFO = 132;

		public const int OFFSET_AGG_SET_ONETOUCH_INFO = 27732;

		public const int OFFSET_AGG_SET_CHANNEL_INFO = 33732;

		public const int OFFSET_AGG_SET_MAIL_INFO = 38652;

		/// <summary>
		/// The span from OFFSET_AGG_SET_MAIL_INFO up to this offset is 123052 − 38652 = 84400
		/// bytes, which is exactly AGG_SET_MAIL_INFO_MAX_COUNT × SIZE_MAL (50 × 1688).
		/// </summary>
		public const int OFFSET_AGG_SET_PERSON_INFO = 123052;

		public const int OFFSET_AGG_CUS_ONETOUCH_REC_DEVICE = 0;

		public const int OFFSET_AGG_CUS_ONETOUCH_REC_SIMCHKMSG = 4;

		public const int OFFSET_AGG_CUS_ONETOUCH_REC_SIMMAILNO = 6;

		public const int OFFSET_AGG_CUS_ONETOUCH_REC_MSGUSE = 8;

		public const int OFFSET_AGG_CUS_ONETOUCH_REC_MAILUSER = 9;

		public const int OFFSET_AGG_CUS_ONETOUCH_NOTICE_TIME = 10;

		public const int OFFSET_AGG_CUS_ONETOUCH_REC_SUBJECT = 12;

		public const int OFFSET_AGG_CUS_ONETOUCH_REC_MAIL_CONTENT_SIZE = 102;

		/// <summary>
		/// Mail content runs from offset 104 up to OFFSET_AGG_CUS_MANUAL_CHKMSG, a span of 1636 −
		/// 104 = 1532 bytes, and the size field sits just before it at 102.
		/// </summary>
		public const int OFFSET_AGG_CUS_ONETOUCH_REC_MAIL_CONTENT = 104;

		public const int OFFSET_AGG_CUS_MANUAL_CHKMSG = 1636;

		public const int OFFSET_AGG_CUS_MANUAL_INFOMSG = 1638;

		public const int OFFSET_AGG_CUS_MANUAL_MAILNO = 1640;

		public const int OFFSET_AGG_CUS_GROUP_INFO = 1644;

		public const int OFFSET_AGG_RES_NOTI_STATUS = 0;

		public const int OFFSET_AGG_RES_NOTI_START_TIME = 4;

		public const int OFFSET_AGG_RES_NOTI_FIN_TIME = 8;

		public const int OFFSET_AGG_RES_NOTI_TYPE = 12;

		public const int OFFSET_AGG_RES_NOTI_FORMAT = 16;

		public const int OFFSET_AGG_RES_NOTI_ALL_NUM = 20;

		public const int OFFSET_AGG_RES_NOTI_ALLFIN_NUM = 24;

		public const int OFFSET_AGG_RES_NOTI_ALLRES_NUM = 28;

		public const int OFFSET_AGG_RES_NOTI_NONRES_NUM = 32;

		public const int OFFSET_AGG_RES_NOTI_TELL_NUM = 36;

		public const int OFFSET_AGG_RES_NOTI_TELFIN_NUM = 40;

		public const int OFFSET_AGG_RES_NOTI_TELRES_NUM = 44;

		public const int OFFSET_AGG_RES_NOTI_TELNONRES_NUM = 48;

		public const int OFFSET_AGG_RES_NOTI_MAIL_NUM = 52;

		public const int OFFSET_AGG_RES_NOTI_MAILSEND_NUM = 56;

		public const int OFFSET_AGG_RES_NOTI_MAILRESV_NUM = 60;

		public const int OFFSET_AGG_RES_NOTI_LIMIT_NUM = 64;

		public const int OFFSET_AGG_RES_NOTI_RESALL_NUM = 68;

		public const int OFFSET_AGG_RES_NOTI_RES1_NUM = 72;

		public const int OFFSET_AGG_RES_NOTI_RES2_NUM = 76;

		public const int OFFSET_AGG_RES_NOTI_RES3_NUM = 80;

		public const int OFFSET_AGG_RES_NOTI_RES4_NUM = 84;

		public const int OFFSET_AGG_RES_NOTI_RESUNKNOWN_NUM = 88;

		/// <summary>
		/// The result counters occupy 4-byte slots from 0 through 88, and the per-person data
		/// begins right after the last slot.
		/// </summary>
		public const int OFFSET_AGG_RES_NOTI_RES_PERSON = 92;

		public const int DATA_COUNT_SETTING = 113;

		public const int DATA_COUNT_LINE = 408;

		public const int DATA_COUNT_SETTING_PC = 5;

		public const int DATA_COUNT_GUIDE_MES = 10;

		public const int DATA_COUNT_MES_SET = 1280;

		private bool disposedValue;

		/// <summary>
		/// Export and Import assign this only when a step fails and never clear it, so read it only
		/// after a false return, or reset it before reusing the instance.
		/// </summary>
		public CMessageDlg.MsgSubCode SubCode { get; set; }

		/// <summary>
		/// Each flag selects one file category for Export and Import. A flag that is false skips
		/// both the directory creation and the read or write for that category.
		/// </summary>
		public bool Set { get; set; }

		public bool PcSet { get; set; }

		public bool Line { get; set; }

		public bool Remocon { get; set; }

		public bool Per { get; set; }

		public bool PcPer { get; set; }

		public bool Grp { get; set; }

		public bool PcGrp { get; set; }

		public bool Gpe { get; set; }

		public bool Ont { get; set; }

		public bool PcOnt { get; set; }

		public bool Ogr { get; set; }

		public bool Ope { get; set; }

		public bool Msg { get; set; }

		public bool Mal { get; set; }

		public bool MuReg { get; set; }

		public bool MuCnf { get; set; }

		public bool AggSet { get; set; }

		public bool AggCus { get; set; }

		/// <summary>
		/// Export, Import and FlagClear never read or change this flag.
		/// </summary>
		public bool MsgAllSync { get; set; }

		/// <summary>
		/// Each of these properties returns the live list reference, so a caller that changes the
		/// list changes the data that later writes will use.
		/// </summary>
		public List<TAB_SETTING> TableSetting_Keep => TabSet_Keep;

		public List<TAB_SETTING> TableSetting => TabSet;

		public List<TAB_SETTING> TablePcSetting => TabPcSet;

		public List<TAB_LINE> TableLine => TabLine;

		public List<TAB_PERSON> TablePerson => TabPer;

		public List<TAB_GROUP> TableGroup => TabGrp;

		public List<TAB_GROUP_PERSON> TableGroupPerson => TabGpe;

		public List<TAB_ONETOUCH> TableOnetouch => TabOnt;

		public List<TAB_ONETOUCH_GROUP> TableOneTouchGroup => TabOgr;

		public List<TAB_ONETOUCH_PERSON> TableOneTouchPerson => TabOpe;

		public List<TAB_MESSAGE> TableMessage => TabMsg;

		public List<TAB_MAIL> TableMail => TabMal;

		/// <summary>
		/// Clears every category flag except MsgAllSync. SubCode is left as it was.
		/// </summary>
		public void FlagClear()
		{
			Set = false;
			PcSet = false;
			Line = false;
			Remocon = false;
			Per = false;
			PcPer = false;
			Grp = false;
			PcGrp = false;
			Gpe = false;
			Ont = false;
			PcOnt = false;
			Ogr = false;
			Ope = false;
			Msg = false;
			Mal = false;
			MuReg = false;
			MuCnf = false;
			AggSet = false;
			AggCus = false;
		}

		public bool Export(string filePath, string dataName)
		{
			// The flag starts true, so the database read below always runs.
			bool flag = true;
			if (flag)
			{
				flag = ReadDb();
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.DB;
				}
				// FirstOrDefault returns null when there is no Base/DataCreateTime row, and
				// setting KeyValue then throws. These two assignments run only when ReadDb has
				// succeeded, so TabPcSet holds both rows as read.
				if (flag)
				{
					TabPcSet.FirstOrDefault((TAB_SETTING x) => x.Section == "Base" && x.KeyName == "DataCreateTime").KeyValue = DateTime.Now.ToString();
					TabPcSet.FirstOrDefault((TAB_SETTING x) => x.Section == "Base" && x.KeyName == "DataName").KeyValue = dataName;
				}
			}
			if (flag)
			{
				// Runs only when ReadDb succeeded and the two header rows were stamped.
				flag = InputCheckExport();
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.CHECK_DATA;
				}
			}
			// Directories are grouped by flag: the setting-type flags share SETTING, the notice
			// flags share NOTICE, and Msg and Mal each get their own. Any exception in this block
			// sets SubCode to DIR and flag to false.
			try
			{
				if (Set || Line || Remocon || PcSet || MuCnf)
				{
					CreateDir(filePath, "SETTING");
				}
				if (Per || PcPer || Grp || PcGrp || Gpe || Ont || PcOnt || Ogr || Ope)
				{
					CreateDir(filePath, "NOTICE");
				}
				if (Msg)
				{
					CreateDir(filePath, "MESSAGE");
				}
				if (Mal)
				{
					CreateDir(filePath, "MAIL");
				}
			}
			catch (Exception)
			{
				SubCode = CMessageDlg.MsgSubCode.DIR;
				flag = false;
			}
			// Files are written in this fixed order, and each step tests flag first, so one failed
			// write skips all later ones. Any files written before the failure stay on disk.
			if (flag && Set)
			{
				flag = WriteSet(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.SET_FILE;
				}
			}
			if (flag && Line)
			{
				flag = WriteLine(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.SET_FILE;
				}
			}
			if (flag && Remocon)
			{
				flag = WriteRemocon(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.SET_FILE;
				}
			}
			if (flag && PcSet)
			{
				flag = WritePcSet(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.SET_FILE;
				}
			}
			if (flag && Per)
			{
				flag = WritePer(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && PcPer)
			{
				flag = WritePcPer(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && Grp)
			{
				flag = WriteGrp(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && PcGrp)
			{
				flag = WritePcGrp(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && Gpe)
			{
				flag = WriteGpe(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && Ont)
			{
				flag = WriteOnt(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && PcOnt)
			{
				flag = WritePcOnt(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && Ogr)
			{
				flag = WriteOgr(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			// Ope writes two files. WriteOpeAll runs only if WriteOpe succeeded, and both map a
			// failure to NTC_FILE.
			if (flag && Ope)
			{
				flag = WriteOpe(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
				if (flag)
				{
					flag = WriteOpeAll(filePath);
					if (!flag)
					{
						SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
					}
				}
			}
			if (flag && Msg)
			{
				flag = WriteMsg(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.CNT_FILE;
				}
			}
			if (flag && Mal)
			{
				flag = WriteMal(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.CNT_FILE;
				}
			}
			// MuCnf is written last and uses the SET_FILE code. Export writes nothing for MuReg,
			// AggSet or AggCus.
			if (flag && MuCnf)
			{
				flag = WriteMuCnf(filePath);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.SET_FILE;
				}
			}
			// True only when the database read, the input check, directory creation and every
			// selected write all succeeded.
			return flag;
		}

		public bool GetDate(string filePath)
		{
			// This is a preview. Files are read and checked, but WriteDb is skipped, and the PC
			// setting file is read even when PcSet is false.
			return Import(filePath, import: false);
		}

		public bool Import(string filePath, bool import = true, bool tempConnect = false)
		{
			bool flag = true;
			// result starts false and is passed by ref to every reader. If no reader sets it, the
			// call fails with NO_FILE.
			bool result = false;
			if (flag && Set)
			{
				flag = ReadSet(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.SET_FILE;
				}
			}
			if (flag && Line)
			{
				flag = ReadLine(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.SET_FILE;
				}
			}
			if (flag && Remocon)
			{
				flag = ReadRemocon(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.SET_FILE;
				}
			}
			// When import is false, the PC setting file is read regardless of PcSet, so a preview
			// always loads it.
			if (flag && (PcSet || !import))
			{
				flag = ReadPcSet(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.SET_FILE;
				}
			}
			if (flag && Per)
			{
				flag = ReadPer(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && PcPer)
			{
				flag = ReadPcPer(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && Grp)
			{
				flag = ReadGrp(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && PcGrp)
			{
				flag = ReadPcGrp(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && Gpe)
			{
				flag = ReadGpe(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && Ont)
			{
				flag = ReadOnt(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && PcOnt)
			{
				flag = ReadPcOnt(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && Ogr)
			{
				flag = ReadOgr(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && Ope)
			{
				flag = ReadOpe(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.NTC_FILE;
				}
			}
			if (flag && Msg)
			{
				// On a real import, messages are read only when some ExpMsg entry is checked. When
				// none is, this step is skipped and flag stays true.
				if (import)
				{
					if (ExpMsg.Any((ExportMsg x) => x.Check))
					{
						flag = ReadMsg(filePath, import, ref result);
					}
				}
				else
				{
					flag = ReadMsg(filePath, import, ref result);
				}
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.CNT_FILE;
				}
			}
			if (flag && Mal)
			{
				flag = ReadMal(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.CNT_FILE;
				}
			}
			if (flag && MuCnf)
			{
				flag = ReadMuCnf(filePath, ref result);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.SET_FILE;
				}
			}
			// This runs even when an earlier read already failed, so NO_FILE replaces that read's
			// SubCode. For example, if every flag is false, nothing is read, result stays false,
			// and Import returns false with NO_FILE.
			if (!result)
			{
				SubCode = CMessageDlg.MsgSubCode.NO_FILE;
				flag = false;
			}
			if (flag)
			{
				// The imported data is checked only after every selected read succeeded and at
				// least one reported a file.
				flag = InputCheckImport();
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.CHECK_DATA;
				}
			}
			if (flag && import)
			{
				// tempConnect is passed through to WriteDb. This step runs only on a real import,
				// never on a GetDate preview.
				flag = WriteDb(tempConnect);
				if (!flag)
				{
					SubCode = CMessageDlg.MsgSubCode.DB;
				}
			}
			return flag;
		}

		private bool WriteSet(string filePath)
		{
			// The path is joined with a backslash, which assumes Windows separators, and the
			// folder must already exist; Export creates it beforehand.
			string text = $"{filePath}\\{"SETTING"}\\{"ars900set.bin"}";
			try
			{
				using MemoryStream memoryStream = new MemoryStream();
				using StreamWriter streamWriter = new StreamWriter(memoryStream, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false));
				using FileStream fileStream = File.Open(text, FileMode.Create, FileAccess.Write, FileShare.None);
				// This call resolves to the two-argument overload that serializes TabSet as text
				// into memoryStream; it is not a recursive call.
				WriteSetting(streamWriter, TabSet);
				// Flush pushes the writer's buffered characters into memoryStream. Without it,
				// Length and the checksum would miss the tail of the text.
				streamWriter.Flush();
				memoryStream.Seek(0L, SeekOrigin.Begin);
				// GetBuffer returns the whole backing array, which can be longer than Length. Only
				// the first Length bytes are written to the file below.
				ushort check = MakeSum(memoryStream.GetBuffer());
				// The header carries the current time, the file identifier, the payload length and
				// the checksum. An empty array means header creation failed, and the reason is in
				// HeaderInfo.ErrorMessage.
				byte[] array = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Setting, (uint)memoryStream.Length, check);
				if (array.Length == 0)
				{
					ErrorMessage = HeaderInfo.ErrorMessage;
					return false;
				}
				// Exactly 64 header bytes are written. A shorter header array would make Write
				// throw, and the exception lands in the catch.
				fileStream.Write(array, 0, 64);
				fileStream.Write(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
			}
			catch (Exception ex)
			{
				try
				{
					// Removes the partially written file. Errors raised while deleting are only
					// logged, so the original exception still decides ErrorMessage.
					DeleteFileDir(text);
				}
				catch (Exception ex2)
				{
					CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + ex2.Message);
				}
				ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（初期）{0}", ex.Message);
				return false;
			}
			return true;
		}

		private bool WriteLine(string filePath)
		{
			// Same flow as WriteSet, but for TabLine. It also uses IdentFier.Setting, so the
			// header alone does not tell the set file and the line file apart; only the file name
			// does.
			string text = $"{filePath}\\{"SETTING"}\\{"ars900lin.bin"}";
			try
			{
				using MemoryStream memoryStream = new MemoryStream();
				using StreamWriter streamWriter = new StreamWriter(memoryStream, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false));
				using FileStream fileStream = File.Open(text, FileMode.Create, FileAccess.Write, FileShare.None);
				// This call resolves to the overload that takes a StreamWriter and the line table,
				// not to this method.
				WriteLine(streamWriter, TabLine);
				streamWriter.Flush();
				memoryStream.Seek(0L, SeekOrigin.Begin);
				ushort check = MakeSum(memoryStream.GetBuffer());
				byte[] array = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Setting, (uint)memoryStream.Length, check);
				if (array.Length == 0)
				{
					ErrorMessage = HeaderInfo.ErrorMessage;
					return false;
				}
				fileStream.Write(array, 0, 64);
				fileStream.Write(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
			}
			catch (Exception ex)
			{
				try
				{
					// Deletes the partial line file. A failure during the delete is logged and
					// does not hide the original error.
					DeleteFileDir(text);
				}
				catch (Exception ex2)
				{
					CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + ex2.Message);
				}
				ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（回線）{0}", ex.Message);
				return false;
			}
			return true;
		}

		private bool WriteRemocon(string filePath)
		{
			string text = $"{filePath}\\{"SETTING"}\\{"ars900rem.bin"}";
			try
			{
				using MemoryStream memoryStream = new MemoryStream();
				using BinaryWriter binaryWriter = new BinaryWriter(memoryStream, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false));
				using FileStream fileStream = File.Open(text, FileMode.Create, FileAccess.Write, FileShare.None);
				// This call resolves to the overload that takes the BinaryWriter and TabRemocon,
				// not to this method.
				WriteRemocon(binaryWriter, TabRemocon);
				// Flush moves the buffered bytes into memoryStream before its Length and buffer
				// are used for the checksum and the header.
				binaryWriter.Flush();
				memoryStream.Seek(0L, SeekOrigin.Begin);
				ushort check = MakeSum(memoryStream.GetBuffer());
				// IdentFier.Remocon gives this file a header identifier distinct from the two
				// setting files.
				byte[] array = HeaderInfo.MakeHeader(DateTime.Now, IdentFier.Remocon, (uint)memoryStream.Length, check);
				if (array.Length == 0)
				{
					ErrorMessage = HeaderInfo.ErrorMessage;
					return false;
				}
				fileStream.Write(array, 0, 64);
				fileStream.Write(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
			}
			catch (Exception ex)
			{
				try
				{
					DeleteFileDir(text);
				}
				catch (Exception ex2)
				{
					CLogFile.Error(GetType().Namespace + "->" + GetType().Name + "->" + MethodBase.GetCurrentMethod().Name + "():" + ex2.Message);
				}
				ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（リモコン設定）{0}", ex.Message);
				return false;
			}
			return true;
		}
	}
}
