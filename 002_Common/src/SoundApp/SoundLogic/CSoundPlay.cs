/*
 * Plays mu-law or PCM audio through winmm waveOut as one buffer. SetData loads the whole audio
 * into SoundData, either from a file header or from the header-less temp file read with a
 * FormatInfo the caller has set. Play first closes any earlier device and turns StartTime into a
 * byte offset. It then opens the default device with a callback, copies the rest of the audio into
 * unmanaged memory and writes it as a single WAVEHDR. Playing is cleared by Stop or by the DONE
 * callback on a winmm thread. PlayTime and Level ask the device for its position and add
 * StartByte. Close releases the device and the buffer but keeps SoundData; Dispose also frees the
 * header block allocated in the constructor.
 */
using Common.Base;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using static SoundApp.SoundLogic.CCommonLogic;

namespace SoundApp.SoundLogic
{
  /// <summary>
  /// 音声再生（winmm waveOut）。ARS音声ファイル・WAVEファイル、または音声合成の一時ファイル（temp.hvt）を再生する
  /// </summary>
  public class CSoundPlay : IDisposable
  {
    /// <summary>再生する音声のフォーマット（SetData() の前には呼び出し元が設定する）</summary>
    public CDefines.FORMAT_INFO FormatInfo;
    /// <summary>
    /// Holds either winmm error text from SetError or the path of a file that ReadData failed to
    /// read.
    /// </summary>
    public string ErrorMessage;
    /// <summary>最後の SetData の結果</summary>
    public bool SetDataResult;
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveOutOpen(ref IntPtr hWaveOut, int uDeviceID, ref CWaveHeader.WAVEFORMATEX lpFormat, waveOutProc dwCallback, IntPtr dwInstance, WaveOutOpenFlags dwFlags);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveOutPrepareHeader(IntPtr hWaveOut, IntPtr lpWaveOutHdr, uint uSize);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveOutWrite(IntPtr hWaveOut, IntPtr lpWaveOutHdr, uint uSize);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveOutGetPosition(IntPtr hWaveOut, ref MMTIME Mmt, uint cbmmt);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveOutReset(IntPtr hWaveOut);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveOutUnprepareHeader(IntPtr hWaveOut, IntPtr lpWaveOutHdr, uint uSize);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveOutClose(IntPtr hWaveOut);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveOutGetErrorText(int mmrError, StringBuilder pszText, uint cchText);
    /// <summary>
    /// These are the standard waveOut callback messages MM_WOM_OPEN, MM_WOM_CLOSE and MM_WOM_DONE.
    /// </summary>
    public enum WaveOutMessage
    {
      OPEN = 955,
      CLOSE = 956,
      DONE = 957
    }
    public delegate void waveOutProc(IntPtr hWaveOut, WaveOutMessage uMsg, IntPtr dwInstance, uint dwParam1, uint dwParam2);
    /// <summary>winmm がポインタを持つ間、ガベージコレクタに回収されないようフィールドに保持する</summary>
    private waveOutProc WaveOutCallBack = null;
    /// <summary>
    /// Zero means no device is open; Stop, Close and Position check for it before calling winmm.
    /// </summary>
    private IntPtr WaveOutHandler = IntPtr.Zero;
    /// <summary>
    /// Managed copy of the header. Its lpData field keeps the unmanaged sample buffer so that Close
    /// can free it.
    /// </summary>
    private WAVEHDR WaveStructur;
    /// <summary>
    /// Unmanaged WAVEHDR handed to winmm. It is allocated once in the constructor and freed only in
    /// Dispose, so it stays valid while a device holds it.
    /// </summary>
    private IntPtr WaveStructPtr;
    private MMTIME TimeStructur;
    /// <summary>音声データ全体</summary>
    private byte[] SoundData = new byte[0];
    /// <summary>再生開始位置（バイト）</summary>
    private int StartByte = 0;
    /// <summary>
    /// Start position in milliseconds. It takes effect only at the next Play.
    /// </summary>
    private int _StartTime = 0;
    /// <summary>
    /// volatile because the winmm callback thread writes it and other threads read it.
    /// </summary>
    private volatile bool _Playing = false;

    public bool Playing { get { return _Playing; } }
    /// <summary>全体の時間（ミリ秒）</summary>
    public int TotalTime { get { return ToMsec((uint)SoundData.Length); } }
    /// <summary>再生位置（ミリ秒）</summary>
    public int PlayTime { get { return ToMsec(Position()); } }
    /// <summary>次の再生の開始位置（ミリ秒）</summary>
    public int StartTime { set { _StartTime = value; } }
    /// <summary>再生位置から100msの最大振幅（16bit PCM の値）</summary>
    public int Level
    {
      get
      {
        int level = 0;
        if (!_Playing)
        {
          return (level);
        }
        // Mu-law samples are one byte each; every other format is read as 16-bit little-endian
        // samples of two bytes.
        bool ulaw = (FormatInfo.FormatId == CWaveHeader.FormatId.MU_LAW);
        int pos = (int)Position();
        // The window is a tenth of a second, clamped to the data length. At 16 kHz mono 16-bit,
        // 32000 bytes per second gives 3200 bytes, which is 1600 samples.
        int end = (int)Math.Min(SoundData.Length, pos + (long)BytesPerSec() / 10);
        // For 16-bit data, i + 1 < end keeps both bytes of the last sample inside the window.
        for (int i = pos; i + (ulaw ? 0 : 1) < end; i += (ulaw ? 1 : 2))
        {
          int work = Math.Abs((int)(ulaw ? ULawToPCM(SoundData[i]) : BitConverter.ToInt16(SoundData, i)));
          if (level < work)
          {
            level = work;
          }
        }
        return (level);
      }
    }

    public CSoundPlay()
    {
      ErrorMessage = "";
      WaveStructPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WAVEHDR)));
      TimeStructur = new MMTIME();
    }

    /// <summary>
    /// 音声ファイル（ARS音声ファイル・WAVEファイル）を読み込む
    /// </summary>
    public bool SetData(string file)
    {
      // ReadData runs only if the header was read. If ReadData then fails, FormatInfo still holds
      // the header values.
      SetDataResult = CSoundFileRead.ReadFileHeader(file, ref FormatInfo) && ReadData(file);
      return (SetDataResult);
    }

    /// <summary>
    /// 音声合成の一時ファイル（ヘッダなし）を FormatInfo のフォーマットで読み込む
    /// </summary>
    public bool SetData()
    {
      // With HeaderLength 0 the read starts at byte 0. Only the two lengths are set here, so the
      // caller must already have filled the rest of FormatInfo.
      FormatInfo.HeaderLength = 0;
      // A missing temp file gives length 0, and the read that follows fails when it tries to open
      // the file.
      FormatInfo.SoundDataLength = File.Exists(CDefines.TempVoiceFile) ? (uint)new FileInfo(CDefines.TempVoiceFile).Length : 0;
      SetDataResult = ReadData(CDefines.TempVoiceFile);
      return (SetDataResult);
    }

    private bool ReadData(string file)
    {
      byte[] data = null;
      if (!CSoundFileRead.ReadWaveData(file, FormatInfo, ref data, 0, (int)FormatInfo.SoundDataLength))
      {
        // On failure SoundData is emptied, so TotalTime becomes 0.
        SoundData = new byte[0];
        ErrorMessage = file;
        return (false);
      }
      SoundData = data;
      return (true);
    }

    /// <summary>
    /// StartTime の位置から最後まで再生する。終わると Playing が false になる
    /// </summary>
    public bool Play()
    {
      try
      {
        // Releases any earlier device and buffer so that Play can be called again.
        Close();
        CWaveHeader Header = new CWaveHeader(FormatInfo.FormatId, FormatInfo.ChannelNum, FormatInfo.Frequency, FormatInfo.BitPerSample, (uint)SoundData.Length);
        int align = Math.Max(1, (int)Header.WaveOutHeader.nBlockAlign);
        // The start is converted from milliseconds to bytes, capped at the data length and rounded
        // down to the block alignment so playback begins on a frame. With an alignment of 2, a
        // computed 48001 becomes 48000.
        StartByte = (int)Math.Min((long)_StartTime * BytesPerSec() / CDefines.ThousandMilliseconds, SoundData.Length) / align * align;
        WaveOutCallBack = new waveOutProc(WaveOutProcCallback);
        // Device -1 selects the default playback device (WAVE_MAPPER).
        int Result = waveOutOpen(ref WaveOutHandler, -1, ref Header.WaveOutHeader, WaveOutCallBack, IntPtr.Zero, WaveOutOpenFlags.CALLBACK_FUNCTION);
        if (Result != (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
        {
          // Clearing the handle keeps Close and Position from using a device that never opened.
          WaveOutHandler = IntPtr.Zero;
          return (SetError(Result));
        }
        // Only the part from StartByte onward is copied, which is why Position adds StartByte
        // back.
        WaveStructur.lpData = Marshal.AllocCoTaskMem(SoundData.Length - StartByte);
        Marshal.Copy(SoundData, StartByte, WaveStructur.lpData, SoundData.Length - StartByte);
        WaveStructur.dwBufferLength = (uint)(SoundData.Length - StartByte);
        WaveStructur.dwFlags = 0;
        // winmm works on this unmanaged copy, not on WaveStructur, so the struct is written there
        // before prepare.
        Marshal.StructureToPtr(WaveStructur, WaveStructPtr, false);
        Result = waveOutPrepareHeader(WaveOutHandler, WaveStructPtr, (uint)Marshal.SizeOf(typeof(WAVEHDR)));
        // If prepare fails, the write is skipped and Result keeps the prepare error.
        if (Result == (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
        {
          // Playing is set first: a short buffer can be done before waveOutWrite returns.
          _Playing = true;
          Result = waveOutWrite(WaveOutHandler, WaveStructPtr, (uint)Marshal.SizeOf(typeof(WAVEHDR)));
        }
        if (Result != (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
        {
          // Close unprepares the header, closes the device and frees the sample buffer.
          Close();
          return (SetError(Result));
        }
        return (true);
      }
      catch (Exception Exp)
      {
        CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + Exp.Message);
        Close();
        return (false);
      }
    }

    /// <summary>
    /// 再生を止める（デバイスは Close まで開いたまま）
    /// </summary>
    public void Stop()
    {
      if (WaveOutHandler != IntPtr.Zero)
      {
        // waveOutReset halts output, and the device stays open until Close.
        waveOutReset(WaveOutHandler);
      }
      _Playing = false;
    }

    /// <summary>
    /// デバイスを閉じる。読み込んだ音声はそのまま残り、もう一度 Play できる
    /// </summary>
    public void Close()
    {
      if (WaveOutHandler != IntPtr.Zero)
      {
        Stop();
        // The header is unprepared before the device closes and before its buffer is freed.
        waveOutUnprepareHeader(WaveOutHandler, WaveStructPtr, (uint)Marshal.SizeOf(typeof(WAVEHDR)));
        waveOutClose(WaveOutHandler);
        WaveOutHandler = IntPtr.Zero;
      }
      if (WaveStructur.lpData != IntPtr.Zero)
      {
        // The buffer is freed only after the device that used it is closed, or if the device never
        // opened.
        Marshal.FreeCoTaskMem(WaveStructur.lpData);
        WaveStructur.lpData = IntPtr.Zero;
      }
    }

    /// <summary>
    /// winmm のスレッドで呼ばれる。バッファが返されたら再生終了
    /// </summary>
    public void WaveOutProcCallback(IntPtr hWaveOut, WaveOutMessage uMsg, IntPtr dwInstance, uint dwParam1, uint dwParam2)
    {
      // With a single buffer, DONE means winmm has returned it, either at the end of the audio or
      // after a reset.
      if (uMsg == WaveOutMessage.DONE)
      {
        _Playing = false;
      }
    }

    /// <summary>再生中の位置（音声データ先頭からのバイト）</summary>
    private uint Position()
    {
      // wType 4 is TIME_BYTES. cb is cleared so that, with no open device, the result is just
      // StartByte.
      TimeStructur.wType = 4;
      TimeStructur.cb = 0;
      if (WaveOutHandler != IntPtr.Zero)
      {
        waveOutGetPosition(WaveOutHandler, ref TimeStructur, (uint)Marshal.SizeOf(typeof(MMTIME)));
      }
      // The device counts from the start of the buffer it was given, so StartByte is added back to
      // get a position in the whole audio.
      return ((uint)StartByte + TimeStructur.cb);
    }

    private int ToMsec(uint bytes)
    {
      MMTIME time = new MMTIME();
      time.cb = bytes;
      return (GetTimeMsec(time, FormatInfo.ChannelNum, FormatInfo.Frequency, FormatInfo.BitPerSample));
    }

    private int BytesPerSec()
    {
      // For example, 2 channels × 44100 Hz × 16 bits / 8 gives 176400 bytes per second.
      return ((int)FormatInfo.ChannelNum * (int)FormatInfo.Frequency * (int)FormatInfo.BitPerSample / 8);
    }

    private bool SetError(int result)
    {
      StringBuilder StrBuilder = new StringBuilder(256);
      // The error text is limited to the 256-character capacity of the builder.
      waveOutGetErrorText(result, StrBuilder, (uint)StrBuilder.Capacity);
      this.ErrorMessage = "WaveOut ErrorCode : " + result.ToString() + "\r\n" + StrBuilder.ToString() + "\r\n";
      return (false);
    }

    #region IDisposable

    protected virtual void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        // Runs from Dispose and from the finalizer alike, so the device and both unmanaged blocks
        // are released either way; disposedValue stops a second release.
        Close();
        Marshal.FreeHGlobal(WaveStructPtr);
        disposedValue = true;
      }
    }

    ~CSoundPlay()
    {
      Dispose(false);
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

    private bool disposedValue = false;
  }
}
