using System;
using System.Runtime.InteropServices;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 音声フォーマット情報と音声ファイルヘッダ
    /// </summary>
    public class CWaveHeader
    {
        #region enum
        /// <summary>音声フォーマットフラグ</summary>
        public enum FormatFlag
        {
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
            public ushort wFormatTag;
            public ushort nChannels;
            public uint nSamplesPerSec;
            public uint nAvgBytesPerSec;
            public ushort nBlockAlign;
            public ushort wBitsPerSample;
            public ushort cbSize;
        }

        /// <summary>
        /// 音声ファイルの独自ヘッダ（0x40バイト）
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PRIVATE_FILE_HEADER_ARS
        {
            /// <summary>識別子</summary>
            public UInt32 Identifier;
            /// <summary>作成日時</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] CreateTime;
            /// <summary>バージョン</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Version;
            /// <summary>音声データサイズ</summary>
            public UInt32 DataSize;
            /// <summary>予備</summary>
            public byte Reserve1;
            /// <summary>チャンネル種別</summary>
            public byte ChannelType;
            /// <summary>メッセージ番号</summary>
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
                return (int)DataSize;
            }
        }
        #endregion
    }
}
