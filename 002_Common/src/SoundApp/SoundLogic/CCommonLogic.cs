using System;
using System.Runtime.InteropServices;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 音声処理の共通ロジック
    /// </summary>
    public static class CCommonLogic
    {
        #region winmm
        /// <summary>waveOpen のコールバック種別</summary>
        public enum WaveOutOpenFlags : uint
        {
            CALLBACK_FUNCTION = 0x00030000,
        }

        /// <summary>winmm の MMTIME（wType が TIME_BYTES のときの cb を使う）</summary>
        [StructLayout(LayoutKind.Explicit, Size = 12)]
        public struct MMTIME
        {
            [FieldOffset(0)] public uint wType;
            [FieldOffset(4)] public uint cb;
        }

        /// <summary>winmm の WAVEHDR</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct WAVEHDR
        {
            public IntPtr lpData;
            public uint dwBufferLength;
            public uint dwBytesRecorded;
            public IntPtr dwUser;
            public uint dwFlags;
            public uint dwLoops;
            public IntPtr lpNext;
            public IntPtr reserved;
        }
        #endregion
    }
}
