/*
 * Builds the fixed 64-byte chunked header that goes in front of exported data, and defines which
 * setting section/key pairs are read for each kind of settings file. Holds one working list per
 * database table, and the Dispose pattern empties those lists. It also deletes message and mail
 * files and their folders, reads the data name and creation time from the PC setting file, and
 * lists subfolders whose names contain a timestamp. HeaderInfo.CheckHeader has to succeed before
 * HeaderInfo.Data is parsed. DeleteMessageFile resolves file names through the current contents of
 * TabMsg.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SQLite;
using Microsoft.VisualBasic.FileIO;
using ARS_900PC.Base;
using Common.Database;
using Common.Database.Entities;
using SoundApp.SoundLogic;

namespace Common.Logic
{
    public partial class CFileLogic : IDisposable
    {
        /// <summary>
        /// Starts empty and is set to failure text by the code that sets it; a value of
        /// string.Empty means no message has been recorded.
        /// </summary>
        public string ErrorMessage { get; set; } = string.Empty;

        /// <summary>
        /// Publicly readable, but only code inside CFileLogic can change it.
        /// </summary>
        public string DetailMes { get; private set; } = string.Empty;

        public List<ExportMsg> ExpMsg { get; set; } = new List<ExportMsg>();

        public static partial class HeaderInfo
        {
            /// <summary>
            /// Byte offsets of fields inside a header. Each offset is the previous offset plus that
            /// field's size: code 0+8=8 for make time, 8+8=16 for version, 16+4=20 for data size,
            /// 20+4=24 for ident.
            /// </summary>
            private const int PRODUCT_CODE_OFFSET = 0;
            private const int MAKE_TIME_OFFSET = 8;
            private const int VERSION_OFFSET = 16;
            private const int DATA_OFFSET = 20;
            private const int IDENT_OFFSET = 24;

            /// <summary>
            /// A chunk header is a CHANK_NAME_SIZE (4) byte name at offset 0, followed by its size
            /// field at offset 4, giving CHANK_SIZE of 8 bytes.
            /// </summary>
            private const int CHANK_NAME_OFFSET = 0;
            private const int CHANK_SIZE_OFFSET = 4;

            // ヘッダ情報保存サイズ
            public const int CHANK_SIZE = 8;
            public const int RIFF_INFO_SIZE = 8;
            /// <summary>
            /// Equals CHANK_SIZE plus RIFF_INFO_SIZE: 8+8=16.
            /// </summary>
            public const int RIFF_SIZE = 16;
            public const int FMT_SIZE = 8;
            public const int SHARE_HEADER_SIZE = 32;
            public const int SOUND_HEADER_SIZE = 64;
            public const int DATA_SIZE = 8;
            /// <summary>
            /// The length MakeHeader checks its output against. The parts it concatenates add up to
            /// this: CHANK_SIZE 8 + RIFF_INFO_SIZE 8 + FMT_SIZE 8 + SHARE_HEADER_SIZE 32 +
            /// DATA_SIZE 8 = 64.
            /// </summary>
            public const int HEADER_SIZE = 64;

            public const int SOUND_FILE_HEADER_SIZE = 96;

            private const int HEADER_CODE_SIZE = 8;
            private const int MAKE_TIME_SIZE = 8;
            private const int VERSION_SIZE = 4;
            private const int DATASIZE_SIZE = 4;
            private const int IDENT_SIZE = 2;
            private const int SUM_SIZE = 2;
            private const int CHANK_NAME_SIZE = 4;
            private const int FORMATE_SIZE = 4;

            // 特別サイズ情報
            private const byte HEADER_TYPE_SHARE = 0;
            private const byte HEADER_TYPE_SOUND = 1;

            /// <summary>
            /// ヘッダ生成
            /// </summary>
            /// <param name="now"></param>
            /// <param name="ident"></param>
            /// <param name="size"></param>
            /// <param name="sum"></param>
            /// <returns></returns>
            public static byte[] MakeHeader(DateTime now, IdentFier ident, UInt32 size, UInt16 sum)
            {
                // Five structs are filled and then marshalled in this order: RIFF chunk header,
                // RIFF header, FMT chunk header, share header, DATA chunk header.
                StChank RIFF_ChankHeader = new StChank();
                StRiff RIFF_Header = new StRiff();

                StChank FMT_ChankHeader = new StChank();
                StShare FMT_ShareHeader = new StShare();

                StChank DATA_ChankHeader = new StChank();

                // An empty array is what the method returns on every failure path, so a
                // zero-length result means no header was made.
                byte[] Header = new byte[0];

                try
                //// ヘッダ生成
                {
                    // Chunk tags are turned into UTF-8 bytes and stored in the structs' name
                    // fields.
                    RIFF_ChankHeader.Chank = Encoding.GetEncoding("utf-8").GetBytes(RIFF_STR);
                    // The three size fields hold different things: the RIFF chunk holds the
                    // marshalled size of its own chunk-header struct, the FMT chunk holds the size
                    // of the share header that follows it, and the DATA chunk holds the caller's
                    // size.
                    RIFF_ChankHeader.Size = (uint)Marshal.SizeOf(RIFF_ChankHeader);
                    RIFF_Header.Format = Encoding.GetEncoding("utf-8").GetBytes(TKC_STR);
                    RIFF_Header.HeaderType = HEADER_TYPE_SHARE;

                    FMT_ChankHeader.Chank = Encoding.GetEncoding("utf-8").GetBytes(FMT_STR);
                    FMT_ChankHeader.Size = (uint)Marshal.SizeOf(FMT_ShareHeader);
                    // The identifier enum is stored as uint. The checksum comes in as a parameter,
                    // so the caller computes it before the header is built.
                    FMT_ShareHeader.Identifier = (uint)ident;
                    FMT_ShareHeader.CreateTime = MakeDate(now);
                    FMT_ShareHeader.Version = VERSION;
                    FMT_ShareHeader.CheckSum = sum;

                    DATA_ChankHeader.Chank = Encoding.GetEncoding("utf-8").GetBytes(DATA_STR);
                    DATA_ChankHeader.Size = size;

                    // Each struct is copied into a byte array of its marshalled size. The array is
                    // pinned so the garbage collector cannot move it while StructureToPtr writes
                    // into it. The last argument is false because the fresh array holds no old
                    // structure to free.
                    byte[] RIFF_ChankHeader_struct = new byte[Marshal.SizeOf(RIFF_ChankHeader)];
                    var Alloc = GCHandle.Alloc(RIFF_ChankHeader_struct, GCHandleType.Pinned);
                    Marshal.StructureToPtr(RIFF_ChankHeader, Alloc.AddrOfPinnedObject(), false);
                    Alloc.Free();
                    byte[] RIFF_Header_struct = new byte[Marshal.SizeOf(RIFF_Header)];
                    Alloc = GCHandle.Alloc(RIFF_Header_struct, GCHandleType.Pinned);
                    Marshal.StructureToPtr(RIFF_Header, Alloc.AddrOfPinnedObject(), false);
                    Alloc.Free();
                    byte[] FMT_ChankHeader_struct = new byte[Marshal.SizeOf(FMT_ChankHeader)];
                    Alloc = GCHandle.Alloc(FMT_ChankHeader_struct, GCHandleType.Pinned);
                    Marshal.StructureToPtr(FMT_ChankHeader, Alloc.AddrOfPinnedObject(), false);
                    Alloc.Free();
                    byte[] FMT_ShareHeader_struct = new byte[Marshal.SizeOf(FMT_ShareHeader)];
                    Alloc = GCHandle.Alloc(FMT_ShareHeader_struct, GCHandleType.Pinned);
                    Marshal.StructureToPtr(FMT_ShareHeader, Alloc.AddrOfPinnedObject(), false);
                    Alloc.Free();
                    byte[] DATA_ChankHeader_struct = new byte[Marshal.SizeOf(DATA_ChankHeader)];
                    Alloc = GCHandle.Alloc(DATA_ChankHeader_struct, GCHandleType.Pinned);
                    Marshal.StructureToPtr(DATA_ChankHeader, Alloc.AddrOfPinnedObject(), false);
                    Alloc.Free();

                    // The concatenation order fixes the byte layout of the header on disk;
                    // changing it would move every field.
                    Header = RIFF_ChankHeader_struct.Concat(RIFF_Header_struct).Concat(FMT_ChankHeader_struct)
                        .Concat(FMT_ShareHeader_struct).Concat(DATA_ChankHeader_struct).ToArray();
                    //ヘッダーのサイズが規定値と異なれば異常
                    if (Header.Length != HEADER_SIZE)
                    {
                        // A length other than 64 means some struct marshals to a different size
                        // than the constants assume. An empty array is returned instead of a
                        // misaligned header.
                        ErrorMessage = "ファイルヘッダの規定値が異常です。";
                        return new byte[0];
                    }
                }
                catch (Exception e)
                {
                    // Any exception from encoding or marshalling ends up here, and its message is
                    // appended to the error text.
                    ErrorMessage = "ファイルヘッダ作成時に例外が発生しました。" + e.Message;
                    return new byte[0];
                }
                return Header;
            }
        }

        /// <summary>
        /// Five section/key pairs built with CDbTable_Setting.MakeSettingItem. GetDataNameInfo also
        /// requires exactly five data lines from the PC setting file.
        /// </summary>
        public readonly List<TAB_SETTING> READ_LIST_PC_SETTING = new List<TAB_SETTING>()
        {
            CDbTable_Setting.MakeSettingItem( "Base", "MachineName" ),
            CDbTable_Setting.MakeSettingItem( "Base", "DataCreateTime" ),
            CDbTable_Setting.MakeSettingItem( "Base", "DataName" ),
            CDbTable_Setting.MakeSettingItem( "Base", "DatabaseVer" ),
            CDbTable_Setting.MakeSettingItem( "MailData", "MailDataFix" ),
        };

        /// <summary>
        /// Section/key pairs grouped by section in this order: Notice, Share, Mail, Remocon, Ntp.
        /// Each entry is created by CDbTable_Setting.MakeSettingItem from a section name and a key.
        /// </summary>
        public readonly List<TAB_SETTING> READ_LIST_SETTING = new List<TAB_SETTING>()
        {
            CDbTable_Setting.MakeSettingItem( "Notice", "IdCheckMsgUse" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "IdCheckMsgCount" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "IdCheckMsgPauseTime" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "IdTypeCommon" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "IdTypeNum" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "InfoMsgCount" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "InfoMsgPauseTime" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "RetryBusy" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "RetryAdsence" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "RetryUnknown" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "RetryTk" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "RetryCount" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "RetryInterval" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "IndividualNoticeStop" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "MemberLimit" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "MemberLimitUnit" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "TimeStamp" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "CallNext" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "OneTouchIdCheckMsg" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "OneTouchInfoMsg" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "OneTouchMailData" ),
            CDbTable_Setting.MakeSettingItem( "Notice", "OneTouchAddType" ),

            CDbTable_Setting.MakeSettingItem( "Share", "MainPassUse" ),
            CDbTable_Setting.MakeSettingItem( "Share", "MainPassword" ),
            CDbTable_Setting.MakeSettingItem( "Share", "OsbGotUse" ),
            CDbTable_Setting.MakeSettingItem( "Share", "WebUse" ),
            CDbTable_Setting.MakeSettingItem( "Share", "WebPort" ),
            CDbTable_Setting.MakeSettingItem( "Share", "WebTimeOut" ),
            CDbTable_Setting.MakeSettingItem( "Share", "AnsUse" ),
            CDbTable_Setting.MakeSettingItem( "Share", "AnsDigits" ),
            CDbTable_Setting.MakeSettingItem( "Share", "RepeatDial" ),
            CDbTable_Setting.MakeSettingItem( "Share", "AnsCheckUse" ),
            CDbTable_Setting.MakeSettingItem( "Share", "TimeAnsCheckUse" ),
            CDbTable_Setting.MakeSettingItem( "Share", "YesDial" ),
            CDbTable_Setting.MakeSettingItem( "Share", "NoDial" ),
            CDbTable_Setting.MakeSettingItem( "Share", "IdRetryCount" ),
            CDbTable_Setting.MakeSettingItem( "Share", "BuzzerSet" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans1Limit" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans1Dial" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans1AnsName" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans1Message" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans1TimeAnsUse" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans1MailAns" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans2Limit" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans2Dial" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans2AnsName" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans2Message" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans2TimeAnsUse" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans2MailAns" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans3Limit" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans3Dial" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans3AnsName" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans3Message" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans3TimeAnsUse" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans3MailAns" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans4Limit" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans4Dial" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans4AnsName" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans4Message" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans4TimeAnsUse" ),
            CDbTable_Setting.MakeSettingItem( "Share", "Ans4MailAns" ),
            CDbTable_Setting.MakeSettingItem( "Share", "LanLoginPaaword" ),

            CDbTable_Setting.MakeSettingItem( "Mail", "SenderName" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAdr" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "RcvServerKind" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "RcvServer" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "RcvServerPort" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "RcvServerSSL" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "RcvServerAccount" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "RcvServerPassword" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "SndServer" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "SndServerPort" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "SndServerCrypto" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "SndServerAPSame" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "SndServerAccount" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "SndServerPassword" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailSplitUse" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailSplitMaxCount" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailSplitInterval" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "SndRetryCount" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "SndMailUse" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "SndInterval" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "RcvMailUse" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAnsType" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns1Adr" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns1Account" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns1Password" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns2Adr" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns2Account" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns2Password" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns3Adr" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns3Account" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns3Password" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns4Adr" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns4Account" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "MailAns4Password" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "RcvInterval" ),
            CDbTable_Setting.MakeSettingItem( "Mail", "RcvListenTime" ),

            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconUse" ),
            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconBellCount" ),
            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconId1" ),
            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconId2" ),
            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconId3" ),
            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconId4" ),
            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconId5" ),
            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconId6" ),
            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconId7" ),
            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconId8" ),
            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconId9" ),
            CDbTable_Setting.MakeSettingItem( "Remocon", "RemoconId10" ),

            CDbTable_Setting.MakeSettingItem( "Ntp", "Ntpuse" ),
            CDbTable_Setting.MakeSettingItem( "Ntp", "Ntpipadr" ),
            CDbTable_Setting.MakeSettingItem( "Ntp", "Ntptime" ),
        };

        /// <summary>
        /// Pairs in the MainUnitReg section: address, subnet, gateway, port and serial-rate keys.
        /// </summary>
        public readonly List<TAB_SETTING> READ_LIST_MAIN_UNIT_REG = new List<TAB_SETTING>()
        {
            CDbTable_Setting.MakeSettingItem( "MainUnitReg", "ipadr" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitReg", "subnet" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitReg", "gateway" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitReg", "port_900ctl" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitReg", "port_800host" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitReg", "port_800ars" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitReg", "port_800onsei" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitReg", "port_800kanshi" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitReg", "Fserial_rate" ),
        };

        /// <summary>
        /// Pairs in the MainUnitCnf section, each built the same way as in the lists above.
        /// </summary>
        public readonly List<TAB_SETTING> READ_LIST_MAIN_UNIT_CNF = new List<TAB_SETTING>()
        {
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "bpf_center" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "cpc_det_tm" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "on_hook_det_delay_tm" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "ptel_det_delay_tm" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "lv_taiki_fixing_tm" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "lv_reverse_tm" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "bell_on_tm" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "bell_off_tm" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "bell_none_tm" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "tnkline_dt_off_delay" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "extline_dt_off_delay" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "on_hook_det_st" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "busytone_det_mode" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "signal_det_on_delay" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "signal_det_off_delay" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "bus_det_decision_cnt" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "sig_det_ogm_monitor" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "kyokusei_jdg" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "dial_active_guard" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "line_out_volume_gain" ),
            CDbTable_Setting.MakeSettingItem( "MainUnitCnf", "call_resp_st" ),
        };

        /// <summary>
        /// Working lists, one per table entity type. They are private to the class, and
        /// Dispose(true) empties all of them.
        /// </summary>
        private List<TAB_SETTING> TabSet_Keep = new List<TAB_SETTING>();
        private List<TAB_SETTING> TabSet = new List<TAB_SETTING>();
        private List<TAB_SETTING> TabPcSet = new List<TAB_SETTING>();
        private List<TAB_LINE> TabLine = new List<TAB_LINE>();
        private List<TAB_REMOCON> TabRemocon = new List<TAB_REMOCON>();
        private List<TAB_PERSON> TabPer = new List<TAB_PERSON>();
        private List<TAB_GROUP> TabGrp = new List<TAB_GROUP>();
        private List<TAB_GROUP_PERSON> TabGpe = new List<TAB_GROUP_PERSON>();
        private List<TAB_ONETOUCH> TabOnt = new List<TAB_ONETOUCH>();
        private List<TAB_ONETOUCH_GROUP> TabOgr = new List<TAB_ONETOUCH_GROUP>();
        private List<TAB_ONETOUCH_PERSON> TabOpe = new List<TAB_ONETOUCH_PERSON>();
        private List<TAB_MESSAGE> TabMsg = new List<TAB_MESSAGE>();
        private List<TAB_MAIL> TabMal = new List<TAB_MAIL>();
        private List<TAB_SETTING> TabMuReg = new List<TAB_SETTING>();
        private List<TAB_SETTING> TabMuCnf = new List<TAB_SETTING>();

        public void DeleteMessagePath( string deletePath, bool deleteFlg )
        {
            // When the folder does not exist, nothing is deleted and deleteFlg has no effect.
            if( FileSystem.DirectoryExists( deletePath ) )
            {
                string fileName = string.Format( "{0}\\{1}", deletePath, DEFAULT_FILE_NAME_MESSAGE );
                if( FileSystem.FileExists( fileName ) ) FileSystem.DeleteFile( fileName );

                // Deletes numbered files 001.DAT to 081.DAT. For example, i=7 formats with D3 to
                // "007.DAT". Any other file stays, and keeps the folder from being removed.
                for( int i = 1; i <= 81; i++ )
                {
                    fileName = string.Format( "{0}\\{1}", deletePath, string.Format( "{0:D3}.DAT", i ) );
                    if( FileSystem.FileExists( fileName ) ) FileSystem.DeleteFile( fileName );
                }

                // The folder itself is removed only when deleteFlg is true and nothing is left in
                // it, subfolders included.
                if( deleteFlg )
                {
                    if(Directory.Exists( deletePath ) && ! Directory.EnumerateFileSystemEntries( deletePath ).Any() )
                    {
                        // If an entry appears after the emptiness check, this call throws and the
                        // exception is not caught here.
                        FileSystem.DeleteDirectory( deletePath, DeleteDirectoryOption.ThrowIfDirectoryNonEmpty );
                    }
                }
            }
        }

        public void DeleteMailPath( string deletePath, bool deleteFlg )
        {
            // Only the single mail file is deleted. The path is not checked first because
            // FileExists is simply false when the folder is missing.
            var files = new string[] {
                $@"{deletePath}\{DEFAULT_FILE_NAME_MAIL}", };

            for( int i = 0; i < files.Length; i++ )
            {
                if( FileSystem.FileExists( files[i] ) )
                {
                    FileSystem.DeleteFile( files[i] );
                }
            }

            if( deleteFlg )
            {
                // As in DeleteMessagePath, the folder is removed only when it exists and has no
                // entries left.
                if( Directory.Exists( deletePath ) && !Directory.EnumerateFileSystemEntries( deletePath ).Any() )
                {
                    FileSystem.DeleteDirectory( deletePath, DeleteDirectoryOption.ThrowIfDirectoryNonEmpty );
                }
            }
        }

        public void DeleteMessageFile( int num )
        {
            // The file name comes from CChannelLogic using the current TabMsg as its message
            // table, so the result depends on what TabMsg holds at call time.
            CChannelLogic CH = new CChannelLogic();
            CH.MesTbl = TabMsg;
            // The file named for message number num is looked up under CDefines.SoundDirectory and
            // deleted only if it exists.
            string mug = string.Format( "{0}\\{1}", CDefines.SoundDirectory, CH.GetWaveFile( num ) );
            if( FileSystem.FileExists( mug ) ) FileSystem.DeleteFile( mug );
        }

        public bool GetDataNameInfo( string filePath, out string dataName, out string makeDate )
        {
            // Reads the PC setting file inside the setting subfolder of filePath. Returns false on
            // a bad header, a malformed line, a wrong line count or any exception.
            string filename = $@"{filePath}\{DIR_NAME_SETTING}\{DEFAULT_FILE_NAME_PC_SETTING}";
            dataName = string.Empty;
            makeDate = string.Empty;

            try
            {
                // A missing file counts as success: the method returns true with both outputs
                // empty, so true does not guarantee the values were found.
                if( !FileSystem.FileExists( filename ) ) return true;

                // FileShare.Read lets other readers open the file at the same time, and the reader
                // decodes as UTF-8.
                using( FileStream Fs = File.Open( filename, FileMode.Open, FileAccess.Read, FileShare.Read ) )
                using( var SR = new StreamReader( Fs, Encoding.GetEncoding( "utf-8" ) ) )
                {
                    string strLine = string.Empty;
                    int count = 0;

                    // The header must pass the Setting identifier check before HeaderInfo.Data is
                    // read. That order is what makes Data hold this file's content.
                    if( !HeaderInfo.CheckHeader( Fs, SR, IdentFier.Setting, true ) ) return false;

                    //必要な項目のみを更新
                    StringReader strReader = new StringReader( HeaderInfo.Data );

                    while( ( strLine = strReader.ReadLine() ) != null )
                    {
                        // Blank lines, the table tag line and the EOF tag line are skipped and do
                        // not count toward the five.
                        if( string.IsNullOrEmpty( strLine ) || strLine == $@"[{"t_Setting"}]" || strLine == $@"[{EXPORT_FILE_EOF}]" )
                        {
                            continue;
                        }

                        // Each line is split at its first colon. For "003:ab:c", item is "003" and
                        // Val is "ab:c". A line with no colon gives p=-1, Substring throws, and
                        // the catch returns false.
                        int p = strLine.IndexOf( ":" );
                        string item = strLine.Substring( 0, p );
                        string Val = strLine.Substring( p + 1, strLine.Length - p - 1 );

                        //作成日時　ファイル名取得
                        switch( item )
                        {
                            // Only keys 002 and 003 are kept; all other keys are only counted.
                            case "002":
                                makeDate = Val;
                                break;
                            case "003":
                                dataName = Val;
                                break;
                        }

                        // Counts every data line, known or not.
                        count++;
                    }

                    // Exactly five data lines are required. When this returns false, makeDate and
                    // dataName may already have been filled.
                    if( count != 5 ) return false;
                }
            }
            catch( Exception )
            {
                // Any I/O, parsing or header exception turns into false. The out values keep
                // whatever was set before the failure.
                return false;
            }
            return true;
        }

        public List<string> GetFolderList( string folderPath )
        {
            // The list stays null when there are no subfolders. It is an empty list when
            // subfolders exist but none match.
            List<string> folderList = null;
            DirectoryInfo parent = new DirectoryInfo( folderPath );
            // GetDirectories throws for a missing or unreadable folder, and this method does not
            // catch that.
            DirectoryInfo[] child = parent.GetDirectories();
            if( child.Length != 0 )
            {
                folderList = new List<string>();
                foreach( DirectoryInfo dir in child )
                {
                    // The pattern is twelve digits read as a two-digit year, month 01–12, day
                    // 01–31, hour 00–23, then minute and second 00–59. It is not anchored, so a
                    // name that merely contains such a run also matches. A month of 13 fails.
                    var CM = Regex.Matches( dir.Name, @"[0-9]{2}(0[1-9]|1[0-2])(0[1-9]|[12][0-9]|3[01])([01][0-9]|2[0-3])[0-5][0-9][0-5][0-9]" );
                    if( 0 < CM.Count ) folderList.Add( dir.Name );
                }
            }
            // The null-conditional operator skips sorting when there is no list. Names made only
            // of the twelve digits sort oldest first, as long as the two-digit years do not wrap.
            folderList?.Sort();

            return folderList;
        }

        #region IDisposable Support
        /// <summary>
        /// disposedValue makes repeated calls do nothing after the first one.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            if( !disposedValue )
            {
                if( disposing )
                {
                    // Releases the references held by every table list, so their entities can be
                    // collected once no other code refers to them.
                    TabSet_Keep.Clear();
                    TabSet.Clear();
                    TabPcSet.Clear();
                    TabLine.Clear();
                    TabRemocon.Clear();
                    TabPer.Clear();
                    TabGrp.Clear();
                    TabGpe.Clear();
                    TabOnt.Clear();
                    TabOgr.Clear();
                    TabOpe.Clear();
                    TabMsg.Clear();
                    TabMal.Clear();
                    TabMuReg.Clear();
                    TabMuCnf.Clear();
                }
                // Set even when disposing is false, so later calls never clear the lists.
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            // Runs the managed cleanup and then tells the garbage collector not to call a
            // finalizer for this object.
            Dispose( true );
            GC.SuppressFinalize( this );
        }
        #endregion
    }
}
