/*
 * Helpers for the sound screens: rounding a duration to seconds and formatting it, converting byte
 * counts to times, building silence padding, and converting between 16-bit PCM and μ-law bytes.
 * Colors are packed as 0xRRGGBB integers without alpha. The winmm structures are declared here
 * with layouts that interop calls depend on. All members are static, and the methods share no
 * state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 時間表示の端数処理
    /// </summary>
    public enum TimeStampSetting
    {
        /// <summary>切り捨て</summary>
        Floor,
        /// <summary>切り上げ</summary>
        Ceil,
        /// <summary>四捨五入</summary>
        Round,
    }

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
            /// <summary>
            /// Explicit offsets and a 12-byte size let the structure be passed to winmm as-is; only
            /// wType and cb at offsets 0 and 4 are declared.
            /// </summary>
            [FieldOffset(0)] public uint wType;
            [FieldOffset(4)] public uint cb;
        }

        /// <summary>winmm の WAVEHDR</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct WAVEHDR
        {
            /// <summary>
            /// Sequential layout with these field types is what the native call reads, so the order
            /// and types must not change.
            /// </summary>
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

        #region μ-law
        /// <summary>μ-law のバイアス</summary>
        private const int ULawBias = 0x84;
        /// <summary>μ-law で表せる最大振幅</summary>
        private const int ULawClip = 32635;
        /// <summary>μ-law の無音</summary>
        private const byte ULawSilence = 0xFF;
        #endregion

        #region 時間
        /// <summary>
        /// ミリ秒を秒に端数処理する
        /// </summary>
        private static int ToSeconds(int ms, TimeStampSetting setting)
        {
            // Floor is the default for any value other than Ceil and Round; e.g. 1500 ms gives 1
            // with Floor and 2 with Ceil and Round, and 1499 ms gives 1 with Round.
            switch (setting)
            {
                case TimeStampSetting.Ceil: return (ms + 999) / 1000;
                case TimeStampSetting.Round: return (ms + 500) / 1000;
                default: return ms / 1000;
            }
        }

        /// <summary>
        /// 時間表示文字列（"  mm:ss"）を作る
        /// </summary>
        /// <param name="ms">ミリ秒</param>
        /// <param name="setting">端数処理</param>
        public static string GetSoundTimeStamp(int ms, TimeStampSetting setting)
        {
            int sec = ToSeconds(ms, setting);
            // Minutes are formatted with two digits and right-aligned in four characters, e.g. 125
            // s gives "  02:05".
            return string.Format("{0,4:00}:{1:00}", sec / 60, sec % 60);
        }

        /// <summary>
        /// 音声データ長（バイト）から時間表示文字列を作る
        /// </summary>
        /// <param name="len">音声データ長（バイト）</param>
        /// <param name="flag">音声フォーマット</param>
        /// <param name="setting">端数処理</param>
        public static string GetSoundTimeStamp(int len, CWaveHeader.FormatFlag flag, TimeStampSetting setting)
        {
            // Bytes per second is the sampling rate times bits per sample divided by 8, e.g. 8000
            // Hz at 8 bits gives 8000, so 12000 bytes become 1500 ms.
            long bytesPerSec = (long)CWaveHeader.FormatFlagToFs(flag) * (int)CWaveHeader.FormatFlagToBPS(flag) / 8;
            // A zero rate gives 0 ms instead of dividing by zero; the multiplication is done in
            // long so len × 1000 does not overflow.
            return GetSoundTimeStamp(bytesPerSec == 0 ? 0 : (int)(len * 1000L / bytesPerSec), setting);
        }

        /// <summary>
        /// ミリ秒を秒単位に端数処理してミリ秒で返す
        /// </summary>
        public static int GetSoundTimeSecondRounding(int ms, TimeStampSetting setting)
        {
            // Rounds to whole seconds and returns milliseconds, e.g. 1500 ms with Ceil gives 2000.
            return ToSeconds(ms, setting) * 1000;
        }

        /// <summary>
        /// 録音位置（バイト）をミリ秒にする
        /// </summary>
        public static int GetTimeMsec(MMTIME time, CWaveHeader.ChannelNum ch, CWaveHeader.Frequency fs, CWaveHeader.BitPerSample bps)
        {
            long bytesPerSec = (long)fs * (int)bps / 8 * (int)ch;
            // Only the byte count cb of MMTIME is read, and it is divided by the bytes per second
            // of the given format including the channel count.
            return bytesPerSec == 0 ? 0 : (int)(time.cb * 1000L / bytesPerSec);
        }

        /// <summary>
        /// 音声データ長が指定秒数以内か
        /// </summary>
        /// <param name="format">フォーマット情報</param>
        /// <param name="sec">上限秒数</param>
        public static bool CheckLength(CDefines.FORMAT_INFO format, int sec)
        {
            long bytesPerSec = (long)format.Frequency * (int)format.BitPerSample / 8 * (int)format.ChannelNum;
            // Checks length ≤ bytes per second × seconds; a format that gives zero bytes per
            // second always fails.
            return bytesPerSec != 0 && format.SoundDataLength <= bytesPerSec * sec;
        }
        #endregion

        #region 表示
        /// <summary>
        /// 話者の表示文字列（録音・取込の音声は空）
        /// </summary>
        public static string GetTalkerItem(CWaveHeader.Talker talker)
        {
            // Only the two synthesized talkers have display text; recorded or imported sound gives
            // an empty string.
            switch (talker)
            {
                case CWaveHeader.Talker.Akira: return CDefines.TalkerItem_Akira;
                case CWaveHeader.Talker.Risa: return CDefines.TalkerItem_Risa;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 0xRRGGBB の値を色にする
        /// </summary>
        public static Color IntToColor(int value)
        {
            // Alpha is always 255 in the result, e.g. 0x12AB34 gives R 0x12, G 0xAB and B 0x34.
            return Color.FromArgb((value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF);
        }

        /// <summary>
        /// 色を 0xRRGGBB の値にする
        /// </summary>
        public static int ColorToInt(Color color)
        {
            // Alpha is dropped, so ColorToInt(IntToColor(v)) returns v for any value in
            // 0..0xFFFFFF.
            return (color.R << 16) | (color.G << 8) | color.B;
        }
        #endregion

        #region 文字列
        /// <summary>
        /// 空白（全角・半角・タブ）と改行だけの文字列か
        /// </summary>
        public static bool IsOnlySpaceAndLineEnd(string text)
        {
            // An empty string returns true, because All is true when there are no characters.
            return text.All(c => c == ' ' || c == '　' || c == '\t' || c == '\r' || c == '\n');
        }

        /// <summary>
        /// 音声合成に使えない文字（Shift_JISで表せない文字、機種依存文字）を含むか
        /// </summary>
        /// <param name="text">対象文字列</param>
        /// <param name="specialChars">見つかった文字（重複なし）</param>
        public static bool ContainSpecialChar(string text, ref string specialChars)
        {
            string mes = string.Empty;
            // A character counts as unusable when CFunc.LengthCheck rejects it on its own with a
            // limit of 1; its message is discarded, and Distinct keeps each character once in the
            // order it first appears.
            specialChars = string.Concat(text.Where(c => !CFunc.LengthCheck(string.Empty, c.ToString(), 1, ref mes)).Distinct());
            return specialChars.Length > 0;
        }
        #endregion

        #region 音声データ
        /// <summary>
        /// 無音データ（μ-lawは0xFF、PCMは16bitの0）を作る
        /// </summary>
        /// <param name="samples">サンプル数</param>
        /// <param name="id">フォーマットID</param>
        private static byte[] Silence(int samples, CWaveHeader.FormatId id)
        {
            // Any format other than μ-law gets two zero bytes per sample, i.e. 16-bit silence.
            if (id != CWaveHeader.FormatId.MU_LAW)
            {
                return new byte[samples * 2];
            }
            // 0xFF is what PCMToULaw produces for a sample of 0, so it decodes as silence.
            return Enumerable.Repeat(ULawSilence, samples).ToArray();
        }

        /// <summary>
        /// 指定時間の無音データ（8kHz）を作る
        /// </summary>
        /// <param name="ms">ミリ秒</param>
        /// <param name="id">フォーマットID</param>
        public static byte[] CreateSilence(int ms, CWaveHeader.FormatId id)
        {
            // The multiplication comes before the division so that milliseconds are not truncated
            // to whole seconds first.
            return Silence((int)CWaveHeader.Frequency.F8 * ms / CDefines.ThousandMilliseconds, id);
        }

        /// <summary>
        /// 音声データ長を1秒（8kHz）単位に揃える後無音を作る。長さ0は1秒分にする
        /// </summary>
        /// <param name="length">音声データ長（バイト）</param>
        /// <param name="id">フォーマットID</param>
        /// <param name="addBlock">すでに揃っている場合も1秒分の無音を付ける</param>
        public static byte[] NonSoundAlignment(uint length, CWaveHeader.FormatId id, bool addBlock)
        {
            int sampleSize = (id == CWaveHeader.FormatId.MU_LAW) ? 1 : 2;
            uint block = (uint)(CDefines.AtSoundPlayBlockSize * sampleSize);
            uint rest = length % block;
            // Pads up to the next whole block; e.g. with a 1000-byte block, 2500 bytes get 500
            // bytes of silence, 3000 get 0 (or a full block when addBlock is set), and 0 gets a
            // full block.
            uint pad = (rest != 0) ? block - rest : ((addBlock || length == 0) ? block : 0);
            // The pad is turned back into samples so Silence gives the byte count for the format.
            return Silence((int)pad / sampleSize, id);
        }

        /// <summary>
        /// 16bit PCM の1サンプル（リトルエンディアン）を実数にする
        /// </summary>
        public static double PCMToDouble(byte[] data, int index)
        {
            return BitConverter.ToInt16(data, index);
        }

        /// <summary>
        /// 実数を16bit PCM の1サンプルにする（範囲外は飽和）
        /// </summary>
        public static short DoubleToPCM(double value)
        {
            // Math.Round rounds halves to even (2.5 gives 2), and out-of-range values are clamped,
            // e.g. 40000 gives 32767.
            return (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(value)));
        }

        /// <summary>
        /// 16bit PCM を μ-law（G.711）にする
        /// </summary>
        public static byte PCMToULaw(short pcm)
        {
            int sample = pcm;
            int sign = (sample < 0) ? 0x80 : 0;
            // Works on the magnitude; the sign goes into the top bit.
            if (sign != 0) sample = -sample;
            // The clip leaves room for the bias so the sum never goes past bit 14.
            if (sample > ULawClip) sample = ULawClip;
            sample += ULawBias;
            int exponent = 7;
            // Counts down from 7 to the highest set bit at or above bit 7, and stops at 0 for
            // smaller values.
            for (int mask = 0x4000; (sample & mask) == 0 && exponent > 0; mask >>= 1)
            {
                exponent--;
            }
            int mantissa = (sample >> (exponent + 3)) & 0x0F;
            // The byte is inverted at the end; e.g. −100 gives sign 0x80, 100 + 0x84 = 232,
            // exponent 0 and mantissa (232 >> 3) & 0x0F = 13, so the result is ~0x8D = 0x72.
            return (byte)~(sign | (exponent << 4) | mantissa);
        }

        /// <summary>
        /// μ-law（G.711）を16bit PCM にする
        /// </summary>
        public static short ULawToPCM(byte ulaw)
        {
            int u = ~ulaw & 0xFF;
            // Reverses the encoding with the same bias; e.g. 0x72 gives u = 0x8D, ((13 << 3) +
            // 132) << 0 = 236, minus 132 gives 104, so the result is −104 (the encoding loses
            // precision).
            int sample = ((((u & 0x0F) << 3) + ULawBias) << ((u >> 4) & 0x07)) - ULawBias;
            return (short)(((u & 0x80) != 0) ? -sample : sample);
        }
        #endregion
    }
}
