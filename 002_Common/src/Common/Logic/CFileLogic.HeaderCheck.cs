/*
 * Writes and validates a chunked file header. Each chunk is a four-letter name (RIFF, fmt , data)
 * followed by a 32-bit size. A RIFF body carries the TKC1 format tag and a header-type byte, and a
 * fmt body is either a 32-byte shared header or a 64-byte sound header. MakeHeader builds the
 * sound variant by marshaling private structs to bytes. The stream checks walk a FileStream chunk
 * by chunk with the Read helpers, check identifier and version, then load the payload after the
 * data chunk into the static Data and ByteData properties. Results come back as bool, with the
 * reason left in the static ErrorMessage, so this state is shared by all callers and each call
 * overwrites it.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using Common.Database;
using Common.Database.Entities;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Common.Logic
{
  public partial class CFileLogic : IDisposable
  {
    #region Headers
    public static partial class HeaderInfo
    {
      #region private
      //Common
      private const int SUM_OFFSET = 26;
      private const string RIFF_STR = "RIFF";
      private const string FMT_STR = "fmt ";
      private const string DATA_STR = "data";
      private const string TKC_STR = "TKC1";
      /// <summary>
      /// Highest supported file version; the checks compare only bytes 0 and 1 (major 1, minor 0),
      /// so a file at 1.0 or 0.x passes and 1.1 or 2.0 is rejected.
      /// </summary>
      private static readonly byte[] VERSION = new byte[] { 1, 0, 100, 0 };
      private static readonly byte[] RESERVE = Enumerable.Repeat<byte>(0xff, 3).ToArray<byte>();
      private static readonly byte[] RETURN_CODE = new byte[1] { (byte)10 };
      /// <summary>
      /// Marshals as 8 bytes: the 4-byte chunk name followed by a 32-bit size in native byte order,
      /// which is the 8 bytes ReadChank reads.
      /// </summary>
      private struct StChank
      {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Chank;
        public UInt32 Size;
      }
      /// <summary>
      /// 8-byte RIFF body: a 4-byte format tag that must be TKC1, one header-type byte that decides
      /// how the following fmt chunk is parsed, and 3 reserved bytes.
      /// </summary>
      private struct StRiff
      {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Format;
        public byte HeaderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserve;
      }
      /// <summary>
      /// 32-byte shared header (4+8+4+2+14 bytes) read after a fmt chunk when the header type is
      /// HEADER_TYPE_SHARE; the identifier, version and checksum are compared by CheckHeader.
      /// </summary>
      private struct StShare
      {
        public UInt32 Identifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] CreateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Version;
        public UInt16 CheckSum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] Reserve;
      }
      #endregion

      #region public
      /// <summary>
      /// Set on each failure path and never cleared on success, so it is meaningful only right
      /// after a method has returned false or an empty array.
      /// </summary>
      public static string ErrorMessage { get; set; }
      /// <summary>
      /// Filled by the stream checks with the payload after the data chunk; both are reset at the
      /// start of each check, so a failed check leaves them empty.
      /// </summary>
      public static string Data { get; set; } = null;
      public static byte[] ByteData { get; set; } = new byte[0];

      /// <summary>
      /// Builds the sound header as RIFF chunk (its size field is the chunk struct's own 8 bytes),
      /// TKC1 body with HEADER_TYPE_SOUND, fmt chunk sized to soundHeader, soundHeader itself, and
      /// data chunk carrying size. With a 64-byte soundHeader the total is 8+8+8+64+8 = 96; any
      /// other length fails the check below and returns an empty array with ErrorMessage set, as
      /// does any exception.
      /// </summary>
      public static byte[] MakeHeader(UInt32 size, byte[] soundHeader)
      {
        StChank chank = new StChank();
        StRiff riff = new StRiff();
        StChank fmt = new StChank();
        StChank data = new StChank();
        byte[] header = new byte[0];
        try
        {
          chank.Chank = System.Text.Encoding.GetEncoding("utf-8").GetBytes(RIFF_STR);
          chank.Size = (UInt32)Marshal.SizeOf(chank);
          riff.Format = System.Text.Encoding.GetEncoding("utf-8").GetBytes(TKC_STR);
          riff.HeaderType = HEADER_TYPE_SOUND;

          fmt.Chank = System.Text.Encoding.GetEncoding("utf-8").GetBytes(FMT_STR);
          fmt.Size = (UInt32)soundHeader.Length;

          data.Chank = System.Text.Encoding.GetEncoding("utf-8").GetBytes(DATA_STR);
          data.Size = size;

          byte[] chabntByte = new byte[Marshal.SizeOf(chank)];
          // Each struct is copied into its own byte array through a pinned handle, so the
          // ByValArray fields land at fixed width; the handle is freed right after each copy.
          GCHandle gch = GCHandle.Alloc(chabntByte, GCHandleType.Pinned);
          Marshal.StructureToPtr(chank, gch.AddrOfPinnedObject(), false);
          gch.Free();

          byte[] riffByte = new byte[Marshal.SizeOf(riff)];
          gch = GCHandle.Alloc(riffByte, GCHandleType.Pinned);
          Marshal.StructureToPtr(riff, gch.AddrOfPinnedObject(), false);
          gch.Free();

          byte[] fmtByte = new byte[Marshal.SizeOf(fmt)];
          gch = GCHandle.Alloc(fmtByte, GCHandleType.Pinned);
          Marshal.StructureToPtr(fmt, gch.AddrOfPinnedObject(), false);
          gch.Free();

          byte[] dataByte = new byte[Marshal.SizeOf(data)];
          gch = GCHandle.Alloc(dataByte, GCHandleType.Pinned);
          Marshal.StructureToPtr(data, gch.AddrOfPinnedObject(), false);
          gch.Free();

          // This order is the one CheckSoundHeader reads back: RIFF chunk, RIFF body, fmt chunk,
          // 64-byte sound header, then data chunk.
          header = chabntByte.Concat(riffByte).Concat(fmtByte).Concat(soundHeader).Concat(dataByte).ToArray();

          if (header.Length != 96)
          {
            ErrorMessage = "音声ファイルヘッダの規定値が異常です。";
            return new byte[0];
          }
        }
        catch (Exception ex)
        {
          ErrorMessage = "音声ファイルヘッダ作成時に例外が発生しました。" + ex.Message;
          return new byte[0];
        }

        return header;
      }

      /// <summary>
      /// Reads exactly the next 8 bytes from the stream's current position and reinterprets them as
      /// StChank; a short read, such as at end of file, fails with ErrorMessage set.
      /// </summary>
      private static bool ReadChank(FileStream fs, out StChank stCh)
      {
        var bytes = new byte[8];
        var gch = new GCHandle();
        stCh = new StChank();

        try
        {
          if (fs.Read(bytes, 0, 8) != 8)
          {
            ErrorMessage = "ファイル情報が異常です。";
            return false;
          }
          gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
          stCh = (StChank)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(StChank));
          gch.Free();
        }
        catch (Exception ex)
        {
          ErrorMessage = "チャンク読込み時に例外が発生しました。" + ex.Message;
          return false;
        }

        return true;
      }

      /// <summary>
      /// Same pattern as ReadChank for the 8-byte RIFF body, so it must be called right after a
      /// RIFF chunk header has been consumed.
      /// </summary>
      private static bool ReadRiffInfo(FileStream fs, out StRiff stRi)
      {
        var bytes = new byte[8];
        var gch = new GCHandle();
        stRi = new StRiff();

        try
        {
          if (fs.Read(bytes, 0, 8) != 8)
          {
            ErrorMessage = "ファイル情報が異常です。";
            return false;
          }
          gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
          stRi = (StRiff)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(StRiff));
          gch.Free();
        }
        catch (Exception ex)
        {
          ErrorMessage = "Riff情報読込み時に例外が発生しました。" + ex.Message;
          return false;
        }

        return true;
      }

      /// <summary>
      /// Reads the 32-byte StShare that follows a fmt chunk of a shared-type file.
      /// </summary>
      private static bool ReadShareHeader(FileStream fs, out StShare stSh)
      {
        var bytes = new byte[32];
        var gch = new GCHandle();
        stSh = new StShare();

        try
        {
          if (fs.Read(bytes, 0, 32) != 32)
          {
            ErrorMessage = "ファイル情報が異常です。";
            return false;
          }
          gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
          stSh = (StShare)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(StShare));
          gch.Free();
        }
        catch (Exception ex)
        {
          ErrorMessage = "共通ヘッダ読込み時に例外が発生しました。" + ex.Message;
          return false;
        }

        return true;
      }

      /// <summary>
      /// Reads the 64-byte sound header that follows a fmt chunk of a sound-type file; 64 matches
      /// the soundHeader length MakeHeader requires.
      /// </summary>
      private static bool ReadSoundHeader(FileStream fs, out SoundApp.SoundLogic.CWaveHeader.PRIVATE_FILE_HEADER_ARS stSh)
      {
        var bytes = new byte[64];
        var gch = new GCHandle();
        stSh = new SoundApp.SoundLogic.CWaveHeader.PRIVATE_FILE_HEADER_ARS();

        try
        {
          if (fs.Read(bytes, 0, 64) != 64)
          {
            ErrorMessage = "音声ファイル情報が異常です。";
            return false;
          }
          gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
          stSh = (SoundApp.SoundLogic.CWaveHeader.PRIVATE_FILE_HEADER_ARS)Marshal.PtrToStructure(
                                  gch.AddrOfPinnedObject(), typeof(SoundApp.SoundLogic.CWaveHeader.PRIVATE_FILE_HEADER_ARS));
          gch.Free();
        }
        catch (Exception ex)
        {
          ErrorMessage = "音声ヘッダ読込み時に例外が発生しました。" + ex.Message;
          return false;
        }

        return true;
      }

      /// <summary>
      /// ファイルヘッダ確認
      /// </summary>
      public static bool CheckHeader(FileStream fs, StreamReader sr, IdentFier ident, bool verCheck)
      {
        // Text variant: the payload after the data chunk is read as a string.
        return CheckHeader(fs, sr, null, ident, verCheck);
      }

      public static bool CheckHeader(FileStream fs, BinaryReader br, IdentFier ident, bool verCheck)
      {
        // Binary variant: the payload is read as raw bytes.
        return CheckHeader(fs, null, br, ident, verCheck);
      }

      /// <summary>
      /// Walks chunks from the stream's current position: RIFF sets the header type, fmt validates
      /// the shared header, and the first chunk with any other name ends the loop and must be data.
      /// The payload then comes from sr or br (br overwrites if both are given) and must match the
      /// data chunk's size and the shared header's checksum. Messages set by the helpers are
      /// replaced by more general ones here.
      /// </summary>
      public static bool CheckHeader(FileStream fs, StreamReader sr, BinaryReader br, IdentFier ident, bool verCheck)
      {
        StChank chank;
        StRiff riff = new StRiff();
        StShare share = new StShare();
        string str;

        // Stays 0 until a RIFF chunk supplies the type that selects the fmt branch.
        byte headerType = 0;

        Data = string.Empty;
        ByteData = new byte[0];

        while (true)
        {
          if (!ReadChank(fs, out chank))
          {
            ErrorMessage = "チャンク読込みに失敗しました。";
            return false;
          }
          // str keeps the last chunk name after the loop, which is what the data test below
          // examines.
          str = System.Text.Encoding.GetEncoding("utf-8").GetString(Function.BytesCopySuppressionff(chank.Chank, 4));

          if (RIFF_STR == str)
          {
            if (!ReadRiffInfo(fs, out riff))
            {
              ErrorMessage = "RIFF情報読込みに失敗しました。";
              return false;
            }
            string riffStr = System.Text.Encoding.GetEncoding("utf-8").GetString(Function.BytesCopySuppressionff(riff.Format, 4));
            if (TKC_STR != riffStr)
            {
              ErrorMessage = "フォーマットが異常です。";
              return false;
            }
            headerType = riff.HeaderType;
          }
          else if (FMT_STR == str)
          {
            if (headerType == HEADER_TYPE_SHARE)
            {
              if (!ReadShareHeader(fs, out share))
              {
                ErrorMessage = "共通ヘッダ読込みに失敗しました。";
                return false;
              }

              if (share.Identifier != (UInt32)ident)
              {
                ErrorMessage = "識別子が確認できません。\n同一モデルのファイルを使用してください。";
                return false;
              }

              // Rejects a newer file: major above 1, or major 1 with minor above 0; e.g. version
              // bytes 1,1 fail while 1,0 and 0,5 pass. Skipped when verCheck is false.
              if (((verCheck) && (share.Version[0] > VERSION[0])) || (verCheck && (share.Version[0] == VERSION[0]) && (share.Version[1] > VERSION[1])))
              {
                ErrorMessage = "バージョンが対応していないファイルを指定しました。";
                return false;
              }
            }
            else if (headerType == HEADER_TYPE_SOUND)
              return false;
            else
            {
              ErrorMessage = "ヘッダ種別が異常です。";
              return false;
            }
          }
          else
            break;
        }

        if (DATA_STR == str)
        {
          if (sr != null)
          {
            // The text is re-encoded as UTF-8 so the size and checksum below are computed over
            // bytes, not characters.
            Data = sr.ReadToEnd();
            ByteData = System.Text.Encoding.GetEncoding("utf-8").GetBytes(Data);
          }

          if (br != null)
          {
            // fs.Length is only an upper bound; ReadBytes returns what remains from the current
            // position, so ByteData holds the rest of the file.
            ByteData = br.ReadBytes((int)fs.Length);
          }

          ushort sum = CFileLogic.MakeSum(ByteData);
          // share keeps its default when no shared fmt chunk was read, so its CheckSum is then 0
          // and the computed sum must also be 0 to pass.
          if ((chank.Size != ByteData.Length) || (share.CheckSum != sum))
          {
            ErrorMessage = "ファイル情報が異常です。";
            return false;
          }
        }
        else
        {
          ErrorMessage = "チャンク情報が異常です。";
          return false;
        }

        return true;
      }

      /// <summary>
      /// Counterpart of CheckHeader for the layout MakeHeader writes: fmt must carry a 64-byte
      /// sound header, returned through stSh. Unlike CheckHeader, the payload is not compared with
      /// a size or checksum, and both sr and br are used after the data chunk, so neither may be
      /// null.
      /// </summary>
      public static bool CheckSoundHeader(FileStream fs, StreamReader sr, BinaryReader br, IdentFier ident, bool verCheck, out SoundApp.SoundLogic.CWaveHeader.PRIVATE_FILE_HEADER_ARS stSh)
      {
        StChank chank;
        StRiff riff = new StRiff();
        stSh = new SoundApp.SoundLogic.CWaveHeader.PRIVATE_FILE_HEADER_ARS();
        string str;

        // Starts as HEADER_TYPE_SOUND, so a fmt chunk met before any RIFF chunk is still read as a
        // sound header.
        byte headerType = HEADER_TYPE_SOUND;

        Data = string.Empty;
        ByteData = new byte[0];

        while (true)
        {
          if (!ReadChank(fs, out chank))
          {
            ErrorMessage = "チャンク読込みに失敗しました。";
            return false;
          }
          str = System.Text.Encoding.GetEncoding("utf-8").GetString(Function.BytesCopySuppressionff(chank.Chank, 4));

          if (RIFF_STR == str)
          {
            if (!ReadRiffInfo(fs, out riff))
            {
              ErrorMessage = "RIFF情報読込みに失敗しました。";
              return false;
            }
            var riffStr = System.Text.Encoding.GetEncoding("utf-8").GetString(Function.BytesCopySuppressionff(riff.Format, 4));
            if (TKC_STR != riffStr)
            {
              ErrorMessage = "フォーマットが異常です。";
              return false;
            }
            headerType = riff.HeaderType;
          }
          else if (FMT_STR == str)
          {
            // A shared-type file is refused without setting ErrorMessage, the mirror of
            // CheckHeader refusing sound-type files.
            if (headerType == HEADER_TYPE_SHARE)
              return false;
            else if (headerType == HEADER_TYPE_SOUND)
            {
              if (!ReadSoundHeader(fs, out stSh))
              {
                ErrorMessage = "音声ヘッダ読込みに失敗しました。";
                return false;
              }

              if (stSh.Identifier != (UInt32)ident)
              {
                ErrorMessage = "識別子が確認できません。\n同一モデルのファイルを使用してください。";
                return false;
              }

              if (((verCheck) && (stSh.Version[0] > VERSION[0])) || (verCheck && (stSh.Version[0] == VERSION[0]) && (stSh.Version[1] > VERSION[1])))
              {
                ErrorMessage = "バージョンが対応していないファイルを指定しました。";
                return false;
              }
            }
            else
            {
              ErrorMessage = "ヘッダ種別が異常です。";
              return false;
            }
          }
          else
            break;
        }

        // The byte count to read comes from the sound header itself through GetDataSize, and sr
        // then reads whatever follows.
        if (DATA_STR == str)
        {
          //残りのデータは全て音声とする。
          ByteData = br.ReadBytes(stSh.GetDataSize());
          Data = sr.ReadToEnd();
        }
        else
        {
          ErrorMessage = "チャンク情報が異常です。";
          return false;
        }

        return true;
      }

      /// <summary>
      /// ファイルヘッダ確認
      /// </summary>
      public static bool CheckHeader(byte[] header, UInt32 size, UInt16 sum, IdentFier ident, bool verCheck)
      {
        // Checks an in-memory 64-byte header instead of a stream; the fixed offsets below replace
        // the chunk walk.
        if (header.Length != 64)
        {
          ErrorMessage = "ファイル情報が異常です。";
          return false;
        }

        var formt = System.Text.Encoding.GetEncoding("utf-8").GetString(header.Take(8).ToArray()).TrimEnd('\0');
        var version = header.Where((elm, index) => 16 <= index && index < 20).ToArray();
        var fsize = BitConverter.ToUInt32(header, 20);
        var fid = BitConverter.ToUInt16(header, 24);
        // Version bytes sit at 16–19, a 32-bit size at 20, a 16-bit identifier at 24 and a 16-bit
        // checksum at SUM_OFFSET (26), all decoded in BitConverter's platform byte order.
        var fsum = BitConverter.ToUInt16(header, SUM_OFFSET);

        // The identifier takes two bytes here, against four in StShare, and is compared with ident
        // converted to int.
        if (fid != (int)ident)
        {
          ErrorMessage = "識別子報が確認できません。\n同一モデルのファイルを使用してください。";
          return false;
        }

        if (verCheck)
        {
          // Same rule as the stream checks: e.g. version bytes 1,1 are refused and 1,0 accepted.
          if ((version[0] > VERSION[0]) || ((version[0] == VERSION[0]) && (version[1] > VERSION[1])))
          {
            ErrorMessage = "バージョンが対応していないファイルを指定しました。";
            return false;
          }
        }

        // size and sum are the caller's values for the payload, so the header passes only for the
        // exact data it describes.
        if ((fsize != size) || (fsum != sum))
        {
          ErrorMessage = "ファイル情報が異常です。";
          return false;
        }

        return true;
      }
      #endregion
    }
    #endregion
  }
}
