/*
 * Reads format information and raw sample bytes from RIFF files whose form type is either WAVE or
 * the TKC1 ARS layout. ReadFileHeader checks the 12-byte RIFF preamble. It then either walks the
 * WAVE chunks itself or reopens the file through ReadArs, where
 * CFileLogic.HeaderInfo.CheckSoundHeader parses the private header and its quality flag is turned
 * into FORMAT_INFO. ReadWaveData later uses the stored HeaderLength and SoundDataLength to seek to
 * the audio and read it. ReadArs takes the sentence text from the static
 * CFileLogic.HeaderInfo.Data, so it depends on that shared state. Failures are logged and reported
 * as false.
 */
using System;
using System.IO;
using System.Text;
using Common.Base;
using Common.Logic;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 音声ファイルの読み込み。ARS音声ファイル（RIFF・TKC1・独自ヘッダ・音声・文章XML）と
    /// 標準のRIFF WAVEファイルを扱う
    /// </summary>
    public static class CSoundFileRead
    {
        /// <summary>RIFF形式の識別</summary>
        private const string RiffId = "RIFF";
        /// <summary>ARS音声ファイルの形式</summary>
        private const string ArsFormat = "TKC1";
        /// <summary>WAVEファイルの形式</summary>
        private const string WaveFormat = "WAVE";

        /// <summary>
        /// 音声ファイルのフォーマット情報を読み込む
        /// </summary>
        /// <param name="file">ファイルパス</param>
        /// <param name="format">フォーマット情報</param>
        /// <returns>true:成功 false:読めない形式</returns>
        public static bool ReadFileHeader(string file, ref CDefines.FORMAT_INFO format)
        {
            try
            {
                // kind is declared outside the using block because the TKC1 branch runs after the
                // first reader is disposed, and that branch opens the file again.
                string kind;
                using (BinaryReader br = new BinaryReader(File.OpenRead(file)))
                {
                    // The 12 bytes are the "RIFF" id, the 4-byte size and the 4-byte form type, so
                    // the ReadUInt32 below cannot run past the end.
                    if (br.BaseStream.Length < 12 || ReadId(br) != RiffId)
                    {
                        return false;
                    }
                    // The RIFF size field is skipped and not checked against the real file length.
                    br.ReadUInt32();
                    kind = ReadId(br);
                    if (kind == WaveFormat)
                    {
                        // The reader now sits just past "WAVE" (offset 12), where the first chunk
                        // header starts.
                        return ReadWaveHeader(br, ref format);
                    }
                }
                if (kind != ArsFormat)
                {
                    return false;
                }
                var header = new CWaveHeader.PRIVATE_FILE_HEADER_ARS();
                if (!ReadPrivateHeaderArs(file, ref header))
                {
                    return false;
                }
                // One quality flag yields the format id, the sample rate and the bit depth through
                // CWaveHeader helpers; the channel count comes from a separate header field.
                CWaveHeader.FormatFlag flag = (CWaveHeader.FormatFlag)header.SoundQuality;
                format.FormatId = CWaveHeader.FormatFlagToFormatId(flag);
                format.ChannelNum = (CWaveHeader.ChannelNum)header.Channel;
                format.Frequency = CWaveHeader.FormatFlagToFs(flag);
                format.BitPerSample = CWaveHeader.FormatFlagToBPS(flag);
                // ARS audio starts at a fixed offset, so HeaderLength is a constant here and is
                // not read from the file.
                format.HeaderLength = CFileLogic.HeaderInfo.SOUND_FILE_HEADER_SIZE;
                format.SoundDataLength = header.DataSize;
                return true;
            }
            catch (Exception ex)
            {
                CLogFile.Error("SoundApp.SoundLogic->CSoundFileRead->ReadFileHeader():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 音声データを読み込む
        /// </summary>
        /// <param name="file">ファイルパス</param>
        /// <param name="format">ReadFileHeader で得たフォーマット情報</param>
        /// <param name="data">読込先（先頭から詰める。足りなければ作り直す）</param>
        /// <param name="pos">音声データ内の読込開始位置（バイト）</param>
        /// <param name="size">読込サイズ（バイト）</param>
        /// <returns>true:指定サイズを読めた false:読めない</returns>
        public static bool ReadWaveData(string file, CDefines.FORMAT_INFO format, ref byte[] data, uint pos, int size)
        {
            try
            {
                // A buffer of at least size bytes is reused, and any bytes beyond size keep their
                // old contents.
                if (data == null || data.Length < size)
                {
                    data = new byte[size];
                }
                using (FileStream fs = File.OpenRead(file))
                {
                    // pos counts from the first audio byte. For a WAVE file whose data starts at
                    // byte 44, a pos of 1000 seeks to byte 1044.
                    fs.Seek(format.HeaderLength + pos, SeekOrigin.Begin);
                    int total = 0;
                    int read;
                    // Read may return fewer bytes than asked, so the loop runs until size bytes
                    // are in or Read returns 0 at end of file.
                    while (total < size && (read = fs.Read(data, total, size - total)) > 0)
                    {
                        total += read;
                    }
                    // A file that ends early gives false, but the bytes read so far stay in data.
                    return total == size;
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error("SoundApp.SoundLogic->CSoundFileRead->ReadWaveData():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// ARS音声ファイルの独自ヘッダを読み込む（CFileLogic.HeaderInfo.CheckSoundHeader で確認する）
        /// </summary>
        /// <param name="file">ファイルパス</param>
        /// <param name="header">独自ヘッダ</param>
        public static bool ReadPrivateHeaderArs(string file, ref CWaveHeader.PRIVATE_FILE_HEADER_ARS header)
        {
            string sentence = null;
            return ReadArs(file, ref header, ref sentence);
        }

        /// <summary>
        /// ARS音声ファイルの音声の後ろに保存された文章XMLを読み込む
        /// </summary>
        /// <param name="file">ファイルパス</param>
        /// <returns>文章XML（読めない場合は空）</returns>
        public static string ReadSentenceARS(string file)
        {
            var header = new CWaveHeader.PRIVATE_FILE_HEADER_ARS();
            string sentence = string.Empty;
            // Any failure gives an empty string, which is the same result as an empty sentence.
            return ReadArs(file, ref header, ref sentence) ? sentence : string.Empty;
        }

        /// <summary>
        /// ARS音声ファイルのヘッダと文章を読み込む
        /// </summary>
        private static bool ReadArs(string file, ref CWaveHeader.PRIVATE_FILE_HEADER_ARS header, ref string sentence)
        {
            try
            {
                using (FileStream fs = File.OpenRead(file))
                using (BinaryReader br = new BinaryReader(fs))
                using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                {
                    // The header comes back through the out parameter and is meaningful only when
                    // this call returns true.
                    if (!CFileLogic.HeaderInfo.CheckSoundHeader(fs, sr, br, IdentFier.Message, true, out header))
                    {
                        return false;
                    }
                    // The text is copied from the static CFileLogic.HeaderInfo.Data right after
                    // the check.
                    sentence = CFileLogic.HeaderInfo.Data;
                    return true;
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error("SoundApp.SoundLogic->CSoundFileRead->ReadArs():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 4文字の識別子を読む
        /// </summary>
        private static string ReadId(BinaryReader br)
        {
            // At end of file ReadBytes returns fewer than 4 bytes, and the shorter string matches
            // no identifier.
            return Encoding.ASCII.GetString(br.ReadBytes(4));
        }

        /// <summary>
        /// WAVEファイルの fmt チャンクと data チャンクを読む（"WAVE" の直後から）
        /// </summary>
        private static bool ReadWaveHeader(BinaryReader br, ref CDefines.FORMAT_INFO format)
        {
            bool fmtFound = false;
            while (br.BaseStream.Position + 8 <= br.BaseStream.Length)
            {
                string id = ReadId(br);
                uint size = br.ReadUInt32();
                // RIFF chunks are padded to an even length. A chunk of size 17 is followed by one
                // pad byte, so next is 18 bytes further on.
                long next = br.BaseStream.Position + size + (size & 1);
                if (id == "fmt ")
                {
                    // The fmt fields are read in file order: format tag, channels, sample rate,
                    // average bytes per second (skipped), block align (skipped), bits per sample.
                    ushort tag = br.ReadUInt16();
                    ushort channels = br.ReadUInt16();
                    uint rate = br.ReadUInt32();
                    br.ReadUInt32();
                    br.ReadUInt16();
                    ushort bits = br.ReadUInt16();
                    // A tag, rate or bit depth that is not in the CWaveHeader enums becomes NON
                    // rather than an undefined enum value. The channel count is cast as it is.
                    format.FormatId = Enum.IsDefined(typeof(CWaveHeader.FormatId), (int)tag) ? (CWaveHeader.FormatId)tag : CWaveHeader.FormatId.NON;
                    format.ChannelNum = (CWaveHeader.ChannelNum)channels;
                    format.Frequency = Enum.IsDefined(typeof(CWaveHeader.Frequency), rate) ? (CWaveHeader.Frequency)rate : CWaveHeader.Frequency.NON;
                    format.BitPerSample = Enum.IsDefined(typeof(CWaveHeader.BitPerSample), (int)bits) ? (CWaveHeader.BitPerSample)bits : CWaveHeader.BitPerSample.NON;
                    fmtFound = true;
                }
                else if (id == "data")
                {
                    // HeaderLength is the offset of the first audio byte, just after the data
                    // chunk header. A 44-byte canonical header gives 44.
                    format.HeaderLength = (int)br.BaseStream.Position;
                    format.SoundDataLength = size;
                    // A data chunk found before any fmt chunk returns false.
                    return fmtFound;
                }
                // Seeking to next skips any fmt bytes left unread, such as the 2 extra bytes of an
                // 18-byte fmt chunk, and also skips the pad byte.
                br.BaseStream.Seek(next, SeekOrigin.Begin);
            }
            return false;
        }
    }
}
