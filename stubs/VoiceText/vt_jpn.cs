// Binding of the VoiceText Japanese engine (vt_jpn.dll), a licensed outside engine that can't be had here.
// It only declares the engine functions CVoiceCreateLogic calls, with the argument lists its callers use;
// no engine stands behind it, so without vt_jpn.dll loading fails and the program shows its library-load error.
using System.Runtime.InteropServices;

namespace VoiceText
{
    /// <summary>
    /// vt_jpn.dll の関数宣言
    /// </summary>
    public static class vt_jpn
    {
        private const string DLL = "vt_jpn.dll";

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void VT_SetPitchSpeedVolumePause_JPN(int pitch, int speed, int volume, int pause, int speakerId);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int VT_LOAD_UserDict_JPN(int dictIndex, byte[] dictPath);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int VT_UNLOAD_UserDict_JPN(int dictIndex);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void VT_UNLOADTTS_JPN(int speakerId);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int VT_TextToBuffer_JPN(int format, byte[] text, byte[] buffer, out int size, int mode, int threadId, int speakerId,
            int pitch, int speed, int volume, int pause, int dictIndex, int textType);

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int VT_TextToFile_JPN(int format, byte[] text, byte[] file, int speakerId,
            int pitch, int speed, int volume, int pause, int dictIndex, int textType);
    }
}
