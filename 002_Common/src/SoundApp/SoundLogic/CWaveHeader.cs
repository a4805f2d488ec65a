/*
 * Builds two views of one audio format: the WAVEFORMATEX given to the wave devices and a 64-byte
 * private file header. Each constructor first fills WaveOutHeader through SetWaveFormat, then
 * builds the private header through CreatePrivateHeader, so both come from the same format. The
 * device constructor turns a format ID and frequency into a FormatFlag. The file constructor goes
 * the other way, splitting a FormatFlag into ID, frequency and bit depth with the static
 * converters. GetPrivateFileHeader turns the stored header into raw bytes for the file writer.
 */
using System;
using System.Runtime.InteropServices;
using Common.Logic;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 音声フォーマット情報と音声ファイルヘッダ
    /// </summary>
    public class CWaveHeader
    {
        #region enum
        /// <summary>音声フォーマットフラグ（形式と周波数kHz）</summary>
        public enum FormatFlag
        {
            /// <summary>
            /// Values 0 to 4 are PCM and 5 to 9 are μ-law, each ordered by frequency.
            /// FormatFlagToFormatId depends on every μ-law value being at least MU_LAW8, so new
            /// members must keep that split.
            /// </summary>
            PCM8 = 0,
            PCM16 = 1,
            PCM22 = 2,
            PCM32 = 3,
            PCM44 = 4,
            MU_LAW8 = 5,
            MU_LAW16 = 6,
            MU_LAW22 = 7,
            MU_LAW32 = 8,
            MU_LAW44 = 9,
            /// <summary>μ-law 8kHz 8bit</summary>
            ulaw8k8bit = MU_LAW8,
        }

        /// <summary>話者</summary>
        public enum Talker
        {
            None = 0,
            Akira = 1,
            Risa = 2,
        }

        /// <summary>チャンネル数</summary>
        public enum ChannelNum
        {
            NON = 0,
            MONORAL = 1,
            Mono = MONORAL,
        }

        /// <summary>フォーマットID（WAVEのフォーマットタグ）</summary>
        public enum FormatId
        {
            NON = 0,
            PCM = 1,
            MU_LAW = 7,
        }

        /// <summary>サンプリング周波数（Hz）</summary>
        public enum Frequency : uint
        {
            NON = 0,
            F8 = 8000,
            F16 = 16000,
            F22 = 22050,
            F44 = 44100,
        }

        /// <summary>サンプル当たりのビット数</summary>
        public enum BitPerSample
        {
            NON = 0,
            B8 = 8,
            B16 = 16,
        }
        #endregion

        #region struct
        /// <summary>
        /// winmm の WAVEFORMATEX
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct WAVEFORMATEX
        {
            /// <summary>
            /// With Pack = 2 these seven fields make an 18-byte layout with no padding. Field order
            /// and types must stay as they are, because the struct is handed to the wave API in
            /// this layout.
            /// </summary>
            public ushort wFormatTag;
            public ushort nChannels;
            public uint nSamplesPerSec;
            public uint nAvgBytesPerSec;
            public ushort nBlockAlign;
            public ushort wBitsPerSample;
            public ushort cbSize;
        }

        /// <summary>
        /// 音声ファイルの独自ヘッダ（0x40バイト）。ファイル先頭のRIFF・TKC1・fmtチャンク（24バイト）の後に置かれ、
        /// 先頭16バイトは共通ヘッダ（CFileLogic.HeaderInfo.StShare）と同じ並び
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PRIVATE_FILE_HEADER_ARS
        {
            /// <summary>識別子（IdentFier.Message）</summary>
            public UInt32 Identifier;
            /// <summary>作成日時（CFileLogic.MakeDate）</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] CreateTime;
            /// <summary>バージョン</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Version;
            /// <summary>音声データサイズ</summary>
            public UInt32 DataSize;
            /// <summary>予備</summary>
            public byte Reserve1;
            /// <summary>チャンネル種別（ヘッダ内オフセット21、ファイル先頭から45）</summary>
            public byte ChannelType;
            /// <summary>メッセージ番号（ヘッダ内オフセット22）</summary>
            public UInt16 MessageNum;
            /// <summary>話者</summary>
            public int Talker;
            /// <summary>音質（FormatFlag）</summary>
            public int SoundQuality;
            /// <summary>チャンネル数</summary>
            public int Channel;
            /// <summary>予備</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            public byte[] Reserve2;

            /// <summary>
            /// 音声データサイズ
            /// </summary>
            public int GetDataSize()
            {
                // The unsigned size is cast to int unchecked, so a size above int.MaxValue comes
                // back negative.
                return (int)DataSize;
            }
        }
        #endregion

        /// <summary>ヘッダのバージョン（CFileLogic.HeaderInfo の版と同じ）</summary>
        private static readonly byte[] HeaderVersion = new byte[] { 1, 0, 100, 0 };

        /// <summary>waveIn/waveOut に渡すフォーマット</summary>
        public WAVEFORMATEX WaveOutHeader;

        /// <summary>音声ファイルの独自ヘッダ</summary>
        private PRIVATE_FILE_HEADER_ARS PrivateHeader;

        #region コンストラクタ
        /// <summary>
        /// 録音・再生デバイス用のフォーマットを作る
        /// </summary>
        /// <param name="id">フォーマットID</param>
        /// <param name="ch">チャンネル数</param>
        /// <param name="fs">サンプリング周波数</param>
        /// <param name="bps">サンプル当たりのビット数</param>
        /// <param name="bufLen">バッファ長（バイト）</param>
        public CWaveHeader(FormatId id, ChannelNum ch, Frequency fs, BitPerSample bps, uint bufLen)
        {
            // The bps argument shapes only WaveOutHeader. The private header's flag comes from id
            // and fs alone, so PCM with F22 gives PCM22 whatever bps is.
            SetWaveFormat(id, ch, fs, bps);
            // The buffer length goes into DataSize, and channel type, message number and talker
            // are set to zero.
            PrivateHeader = CreatePrivateHeader(bufLen, GetFormatFlag(id, fs), ch, 0, 0, Talker.None);
        }

        /// <summary>
        /// 音声ファイル用のヘッダを作る
        /// </summary>
        /// <param name="dataLen">音声データ長（バイト）</param>
        /// <param name="flag">音声フォーマット</param>
        /// <param name="ch">チャンネル数</param>
        /// <param name="chType">チャンネル種別</param>
        /// <param name="msgNum">メッセージ番号</param>
        /// <param name="talker">話者</param>
        public CWaveHeader(uint dataLen, FormatFlag flag, ChannelNum ch, int chType, int msgNum, Talker talker)
        {
            // Example: MU_LAW16 gives tag 7, 16000 Hz and 8 bits, so a mono format gets
            // nBlockAlign 1 and nAvgBytesPerSec 16000.
            SetWaveFormat(FormatFlagToFormatId(flag), ch, FormatFlagToFs(flag), FormatFlagToBPS(flag));
            PrivateHeader = CreatePrivateHeader(dataLen, flag, ch, chType, msgNum, talker);
        }
        #endregion

        /// <summary>
        /// 独自ヘッダ（64バイト）をバイト列で返す（CFileLogic.HeaderInfo.MakeHeader に渡す）
        /// </summary>
        public byte[] GetPrivateFileHeader()
        {
            // The Pack = 1 layout adds up to 4+8+4+4+1+1+2+4+4+4+28 = 64 bytes.
            byte[] bytes = new byte[Marshal.SizeOf(typeof(PRIVATE_FILE_HEADER_ARS))];
            // The array is pinned so the GC cannot move it while StructureToPtr writes through its
            // address. The finally block frees the handle even if marshaling throws.
            GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                // fDeleteOld is false because the buffer is new and holds no earlier structure to
                // release.
                Marshal.StructureToPtr(PrivateHeader, gch.AddrOfPinnedObject(), false);
            }
            finally
            {
                gch.Free();
            }
            return bytes;
        }

        #region フォーマット変換
        /// <summary>フォーマットフラグからフォーマットIDを求める</summary>
        public static FormatId FormatFlagToFormatId(FormatFlag flag)
        {
            // Any flag at or above MU_LAW8 (5), including the ulaw8k8bit alias, is μ-law. Any flag
            // below it is PCM.
            return (flag >= FormatFlag.MU_LAW8) ? FormatId.MU_LAW : FormatId.PCM;
        }

        /// <summary>フォーマットフラグからサンプリング周波数を求める（32kHzは列挙にないためNON）</summary>
        public static Frequency FormatFlagToFs(FormatFlag flag)
        {
            // Each PCM flag and its μ-law partner share a frequency and fall through to the same
            // return, so PCM44 and MU_LAW44 both give 44100 Hz.
            switch (flag)
            {
                case FormatFlag.PCM8:
                case FormatFlag.MU_LAW8: return Frequency.F8;
                case FormatFlag.PCM16:
                case FormatFlag.MU_LAW16: return Frequency.F16;
                case FormatFlag.PCM22:
                case FormatFlag.MU_LAW22: return Frequency.F22;
                case FormatFlag.PCM44:
                case FormatFlag.MU_LAW44: return Frequency.F44;
                default: return Frequency.NON;
            }
        }

        /// <summary>フォーマットフラグからサンプル当たりのビット数を求める（PCMは16bit、μ-lawは8bit）</summary>
        public static BitPerSample FormatFlagToBPS(FormatFlag flag)
        {
            return (FormatFlagToFormatId(flag) == FormatId.MU_LAW) ? BitPerSample.B8 : BitPerSample.B16;
        }

        /// <summary>フォーマットIDとサンプリング周波数からフォーマットフラグを求める（列挙にない周波数は8kHz扱い）</summary>
        public static FormatFlag GetFormatFlag(FormatId id, Frequency fs)
        {
            // Only FormatId.PCM picks the PCM flags; MU_LAW and NON both take the μ-law branch.
            bool pcm = (id == FormatId.PCM);
            // F8 and NON have no case of their own and reach the default, so PCM with NON gives
            // PCM8.
            switch (fs)
            {
                case Frequency.F16: return pcm ? FormatFlag.PCM16 : FormatFlag.MU_LAW16;
                case Frequency.F22: return pcm ? FormatFlag.PCM22 : FormatFlag.MU_LAW22;
                case Frequency.F44: return pcm ? FormatFlag.PCM44 : FormatFlag.MU_LAW44;
                default: return pcm ? FormatFlag.PCM8 : FormatFlag.MU_LAW8;
            }
        }
        #endregion

        /// <summary>
        /// WAVEFORMATEX を設定する
        /// </summary>
        private void SetWaveFormat(FormatId id, ChannelNum ch, Frequency fs, BitPerSample bps)
        {
            WaveOutHeader.wFormatTag = (ushort)id;
            WaveOutHeader.nChannels = (ushort)ch;
            WaveOutHeader.nSamplesPerSec = (uint)fs;
            WaveOutHeader.wBitsPerSample = (ushort)bps;
            // Block align is bytes per frame, so mono 16-bit gives 1*16/8 = 2. Bit depths of 8 and
            // 16 divide evenly, and ChannelNum.NON gives 0.
            WaveOutHeader.nBlockAlign = (ushort)((int)ch * (int)bps / 8);
            // Frames per second times frame size: 16000 Hz with block align 2 gives 32000 bytes
            // per second, and a block align of 0 gives 0.
            WaveOutHeader.nAvgBytesPerSec = (uint)fs * WaveOutHeader.nBlockAlign;
            WaveOutHeader.cbSize = 0;
        }

        /// <summary>
        /// 独自ヘッダを作る
        /// </summary>
        private static PRIVATE_FILE_HEADER_ARS CreatePrivateHeader(uint dataLen, FormatFlag flag, ChannelNum ch, int chType, int msgNum, Talker talker)
        {
            // CreateTime records the time the object is built, not the time it is serialized.
            // Version is cloned so each header owns its copy and cannot change the shared
            // HeaderVersion. chType and msgNum are cast unchecked and wrap, so msgNum 70000
            // becomes 4464. Reserve1 stays 0, and Reserve2 has exactly the 28 bytes its SizeConst
            // needs.
            return new PRIVATE_FILE_HEADER_ARS
            {
                Identifier = (uint)IdentFier.Message,
                CreateTime = CFileLogic.MakeDate(DateTime.Now),
                Version = (byte[])HeaderVersion.Clone(),
                DataSize = dataLen,
                ChannelType = (byte)chType,
                MessageNum = (ushort)msgNum,
                Talker = (int)talker,
                SoundQuality = (int)flag,
                Channel = (int)ch,
                Reserve2 = new byte[28],
            };
        }
    }
}
