/*
 * Captures audio from a wave-in device through winmm in a ring of two buffers, each holding 100
 * ms, and either only watches the input or records it to a file. Monitor or Record calls
 * PrepareRecord, which opens the device, allocates native buffers and queues them; the device then
 * calls WaveInProcCallback as each buffer fills, and the callback copies the data out, appends it
 * to the temporary file while recording, and queues the buffer again. Stop looks at RecordStatus
 * and hands off to StopMonitor or StopRecord, which release the device. RecordStatus and the two
 * buffer indices are shared between caller threads and the callback.
 */
using Common.Base;
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using static SoundApp.SoundLogic.CCommonLogic;
using Common.Logic;

namespace SoundApp.SoundLogic
{
  /// <summary>
  /// A recorder owns one device handle at a time; Dispose and the finalizer both go through
  /// Stop(null), so an active session is released without writing an output file.
  /// </summary>
  public class CSoundRecord : IDisposable
  {

    /// <summary>
    /// Set once in the constructor from the format flag; it sets the size of each ring buffer and
    /// turns device positions into milliseconds.
    /// </summary>
    public CDefines.FORMAT_INFO FormatInfo;
    /// <summary>
    /// Holds the last winmm error text; a later successful call does not clear it.
    /// </summary>
    public string ErrorMessage;
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveInOpen(ref IntPtr hWaveIn, int wDeviceID, ref CWaveHeader.WAVEFORMATEX lpFormat, waveInProc dwCallback, IntPtr dwInstance, WaveOutOpenFlags dwFlags);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveInPrepareHeader(IntPtr hWaveIn, IntPtr lpWaveInHdr, uint uSize);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveInAddBuffer(IntPtr hWaveIn, IntPtr lpWaveInHdr, uint uSize);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveInStart(IntPtr hWaveIn);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveInGetPosition(IntPtr hWaveIn, ref MMTIME Mmt, uint cbmmt);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveInReset(IntPtr hWaveIn);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveInUnprepareHeader(IntPtr hWaveIn, IntPtr lpWaveInHdr, uint cbwh);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveInClose(IntPtr hWaveIn);
    [DllImport("winmm.dll", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int waveInGetErrorText(int mmrError, StringBuilder pszText, uint cchText);
    /// <summary>
    /// Filled by waveInOpen in PrepareRecord and set back to zero when the callback receives CLOSE.
    /// </summary>
    public IntPtr WaveInHandler;
    /// <summary>
    /// Managed copies of the headers; WaveStructPtr holds the unmanaged copies that winmm actually
    /// reads and updates, so only lpData and the values set before StructureToPtr are current in
    /// these.
    /// </summary>
    public WAVEHDR[] WaveStructur;
    public IntPtr[] WaveStructPtr;
    /// <summary>
    /// Temporary file that gets raw sample bytes during recording; StopRecord closes it and later
    /// reads it back into the output file.
    /// </summary>
    private FileStream WaveTempWriter = null;
    /// <summary>
    /// Two buffers let the device fill one while the callback copies and queues the other again.
    /// </summary>
    private const int RingBufferNum = 2;
    public enum WaveInMessage
    {
      OPEN = 958,
      CLOSE = 959,
      DATA = 960
    }
    public enum RecordState
    {
      Waiting,
      Monitoring,
      Recording,
      Saving,
      StopLengthOver,
      MonitoringError,
      RecordingError
    }
    public delegate void waveInProc(IntPtr hWaveIn, WaveInMessage uMsg, IntPtr dwInstance, uint dwParam1, uint dwParam2);
    /// <summary>
    /// Held in a field so the delegate stays alive for as long as the native device may still call
    /// it.
    /// </summary>
    private waveInProc WaveInCallBack = null;
    public MMTIME TimeStructur;
    /// <summary>
    /// Byte count of the sound data written by the last StopRecord, including any alignment
    /// padding; used as the data size in the output header.
    /// </summary>
    public int RecordLength;
    /// <summary>
    /// Managed copies of the native buffers, each sized for 100 ms of audio; the callback releases
    /// them when the device closes.
    /// </summary>
    private byte[][] SoundBuffer;
    /// <summary>
    /// Number of full buffers the callback has appended to the temporary file; StopRecord subtracts
    /// RecordCount times the buffer length from the device position to find the part-filled tail.
    /// </summary>
    private int RecordCount;
    private RecordState RecordStatus;
    /// <summary>
    /// WritingBufferID is the next buffer the device will hand back; RecordingBufferID is moved
    /// forward together with it, so after each callback both point at the buffer now being filled.
    /// </summary>
    private int WritingBufferID;
    private int RecordingBufferID;

    /// <summary>
    /// Saving counts as still recording, and Monitoring also counts Recording and Saving, so a
    /// caller sees the device as busy until a stop has finished.
    /// </summary>
    public bool Recording { get { return ((RecordStatus == RecordState.Recording) || (RecordStatus == RecordState.Saving)); } }
    public bool Monitoring { get { return ((RecordStatus == RecordState.Recording) || (RecordStatus == RecordState.Monitoring)|| (RecordStatus == RecordState.Saving)); } }
    public bool StopLengthOver { get { return (RecordStatus == RecordState.StopLengthOver); } }
    public bool MonitoringError { get { return (RecordStatus == RecordState.MonitoringError); } }
    public bool RecordingError { get { return (RecordStatus == RecordState.RecordingError); } }
    /// <summary>
    /// Reads the device position only while recording and returns 0 in every other state.
    /// </summary>
    public int RecordTime
    {
      get
      {
        if (RecordStatus == RecordState.Recording)
        {
          TimeStructur.wType = 4;
          waveInGetPosition(WaveInHandler, ref TimeStructur, ((uint)Marshal.SizeOf(typeof(MMTIME))));
          // When the captured byte count passes the fixed limit, the state moves to
          // StopLengthOver; the callback then stops writing and queuing buffers, and Stop still
          // sends the session to StopRecord.
          if (TimeStructur.cb > 4800000u)
          {
            RecordStatus = RecordState.StopLengthOver;
          }
          return (CCommonLogic.GetTimeMsec(TimeStructur, FormatInfo.ChannelNum, FormatInfo.Frequency, FormatInfo.BitPerSample));
        }
        else
        {
          return (0);
        }
      }
    }
    /// <summary>
    /// Returns the largest absolute sample value in the managed copy of the buffer being recorded
    /// into, decoding each byte with ULawToPCM; before any data arrives the buffer still holds its
    /// 0xFF fill.
    /// </summary>
    public int Level
    {
      get
      {
        int Level = 0;
        for (int i = 0; i < SoundBuffer[RecordingBufferID].Length; i++)
        {
          int Work = Math.Abs((Int16)CCommonLogic.ULawToPCM(SoundBuffer[RecordingBufferID][i]));
          if (Level < Work)
          {
            Level = Work;
          }
        }
        return (Level);
      }
    }
    /// <summary>
    /// Allocates the unmanaged header blocks for the ring here; the sample buffers and native data
    /// memory are made later, each time PrepareRecord runs.
    /// </summary>
    public CSoundRecord(CWaveHeader.FormatFlag flag, CWaveHeader.ChannelNum ch)
    {
      this.ErrorMessage = "";
      WaveStructur = new WAVEHDR[RingBufferNum];
      WaveStructPtr = new IntPtr[RingBufferNum];
      for (int i = 0; i < RingBufferNum; i++)
      {
        WaveStructPtr[i] = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WAVEHDR)));
      }
      SoundBuffer = new byte[RingBufferNum][];
      TimeStructur = new MMTIME();
      RecordLength = 0;

      FormatInfo.FormatId = CWaveHeader.FormatFlagToFormatId(flag);
      FormatInfo.ChannelNum = ch;
      FormatInfo.Frequency = CWaveHeader.FormatFlagToFs(flag);
      FormatInfo.BitPerSample = CWaveHeader.FormatFlagToBPS(flag);
      WritingBufferID = 0;
      RecordingBufferID = 0;
    }
    /// <summary>
    /// Opens the device and queues every ring buffer; on any winmm failure it stores the error text
    /// and returns false, leaving the handle and buffers allocated so far as they are.
    /// </summary>
    private bool PrepareRecord()
    {
      try 
      {
        int Result = 0;
        StringBuilder StrBuilder = new StringBuilder(256);
        for (int i = 0; i < RingBufferNum; i++)
        {
          // Bytes for 100 ms: channels × rate × bytes per sample × 100 / 1000; for instance, if
          // the casts give 1, 8000 and 8, that is 1 × 8000 × 1 × 100 / 1000 = 800 bytes.
          SoundBuffer[i] = new byte[((int)FormatInfo.ChannelNum) * ((int)FormatInfo.Frequency) * (((int)FormatInfo.BitPerSample) / 8) * 100 / 1000];
          for (int j = 0; j < SoundBuffer[i].Length; j++)
          {
            SoundBuffer[i][j] = 0xFF;//Expansion AlignmentArea(ulaw)
          }
        }
        CWaveHeader Header = new CWaveHeader(FormatInfo.FormatId, FormatInfo.ChannelNum, FormatInfo.Frequency, FormatInfo.BitPerSample, ((uint)SoundBuffer[0].Length));
        WaveInCallBack = new waveInProc(WaveInProcCallback);
        // Uses the callback form, so every completed buffer arrives at WaveInProcCallback on a
        // thread the caller does not control.
        Result = waveInOpen(ref WaveInHandler, -1, ref Header.WaveOutHeader, WaveInCallBack, IntPtr.Zero, WaveOutOpenFlags.CALLBACK_FUNCTION);
        if (Result != 0)
        {
          waveInGetErrorText(Result, StrBuilder, (uint)StrBuilder.Capacity); ;
          this.ErrorMessage = "WaveIn ErrorCode : " + Result.ToString() + "\r\n" + StrBuilder.ToString() + "\r\n";
          return (false);
        }
        for (int i = 0; i < RingBufferNum; i++)
        {
          // Each buffer gets its own native memory, seeded with the managed fill, and the header
          // is copied into unmanaged memory before it is prepared, because winmm keeps and changes
          // that pointer while the buffer is queued.
          WaveStructur[i].lpData = Marshal.AllocCoTaskMem(SoundBuffer[i].Length);
          Marshal.Copy(SoundBuffer[i], 0, WaveStructur[i].lpData, SoundBuffer[i].Length);
          WaveStructur[i].dwBufferLength = (uint)SoundBuffer[i].Length;
          WaveStructur[i].dwFlags = 0;
          Marshal.StructureToPtr(WaveStructur[i], WaveStructPtr[i], true);
          Result = waveInPrepareHeader(this.WaveInHandler, WaveStructPtr[i], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
          if (Result != 0)
          {
            waveInGetErrorText(Result, StrBuilder, (uint)StrBuilder.Capacity); ;
            this.ErrorMessage = "WaveIn ErrorCode : " + Result.ToString() + "\r\n" + StrBuilder.ToString() + "\r\n";
            return (false);
          }
          Result = waveInAddBuffer(this.WaveInHandler, WaveStructPtr[i], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
          if (Result != 0)
          {
            waveInGetErrorText(Result, StrBuilder, (uint)StrBuilder.Capacity); ;
            this.ErrorMessage = "WaveIn ErrorCode : " + Result.ToString() + "\r\n" + StrBuilder.ToString() + "\r\n";
            return (false);
          }
        }
        // Both indices restart at 0 because the device returns buffers in the order they were
        // added, starting with buffer 0.
        WritingBufferID = 0;
        RecordingBufferID = 0;

        return (true);
      }
      catch (Exception Exp)
      {
        CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + Exp.Message);
        return (false);
      }
    }
    /// <summary>
    /// Starts recording; an active monitoring session is stopped first because PrepareRecord opens
    /// a new device handle and would replace the current one.
    /// </summary>
    public bool Record()
    {
      try
      {
        int Result = 0;
        StringBuilder StrBuilder = new StringBuilder(256);

        if (this.RecordStatus == RecordState.Monitoring)
        {
          StopMonitor();
        }

        if (!this.PrepareRecord())
        {
          return (false);
        }

        // The temporary file is created before waveInStart so the first DATA callback always has a
        // stream to write to.
        WaveTempWriter = new FileStream(CDefines.TempRecordFile, FileMode.Create);

        Result = waveInStart(this.WaveInHandler);
        if (Result != 0)
        {
          waveInGetErrorText(Result, StrBuilder, (uint)StrBuilder.Capacity); ;
          this.ErrorMessage = "WaveIn ErrorCode : " + Result.ToString() + "\r\n" + StrBuilder.ToString() + "\r\n";
          return (false);
        }

        // RecordCount is reset and the state set only after the device starts, so a failed start
        // leaves the previous state unchanged.
        this.RecordCount = 0;
        this.RecordStatus = RecordState.Recording;

        return (true);
      }
      catch (Exception Exp)
      {
        CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + Exp.Message);
        return (false);
      }
    }
    /// <summary>
    /// Same set-up as Record but without a temporary file, so the callback only refreshes the
    /// buffers that Level reads.
    /// </summary>
    public bool Monitor()
    {
      try
      {
        int Result = 0;
        StringBuilder StrBuilder = new StringBuilder(256);

        if (!PrepareRecord())
        {
          return (false);
        }

        Result = waveInStart(this.WaveInHandler);
        if (Result != 0)
        {
          waveInGetErrorText(Result, StrBuilder, (uint)StrBuilder.Capacity); ;
          this.ErrorMessage = "WaveIn ErrorCode : " + Result.ToString() + "\r\n" + StrBuilder.ToString() + "\r\n";
          return (false);
        }

        this.RecordStatus = RecordState.Monitoring;

        return (true);
      }
      catch (Exception Exp)
      {
        CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + Exp.Message);
        return (false);
      }

    }
    /// <summary>
    /// Saving and Waiting have no active session here, so they return false without touching the
    /// device.
    /// </summary>
    public bool Stop(string file)
    {
      switch (this.RecordStatus)
      {
        case RecordState.Monitoring:
        case RecordState.MonitoringError:
          return StopMonitor();
        case RecordState.Recording:
        case RecordState.StopLengthOver:
        case RecordState.RecordingError:
          return (StopRecord(file));
        default:
          return false;
      }
    }
    /// <summary>
    /// Sets Saving before the reset so that the buffers the reset returns through the callback are
    /// neither copied nor queued again.
    /// </summary>
    private bool StopMonitor()
    {
      try
      {
        int Result = 0;
        StringBuilder StrBuilder = new StringBuilder(256);

        this.RecordStatus = RecordState.Saving;

        Result = waveInReset(this.WaveInHandler);
        if (Result != 0)
        {
          waveInGetErrorText(Result, StrBuilder, (uint)StrBuilder.Capacity); ;
          this.ErrorMessage = "WaveIn ErrorCode : " + Result.ToString() + "\r\n" + StrBuilder.ToString() + "\r\n";
          return (false);
        }
        // Headers are unprepared before the close, and the native data memory is freed only after
        // the device no longer uses it.
        for (int i = 0; i < RingBufferNum; i++)
        {
          waveInUnprepareHeader(this.WaveInHandler, WaveStructPtr[i], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
        }
        waveInClose(this.WaveInHandler);
        for (int i = 0; i < RingBufferNum; i++)
        {
          if (WaveStructur[i].lpData != IntPtr.Zero)
          {
            Marshal.FreeCoTaskMem(WaveStructur[i].lpData);
            WaveStructur[i].lpData = IntPtr.Zero;
          }
        }
        return (true);

      }
      catch (Exception Exp)
      {
        CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + Exp.Message);
        return (false);
      }
    }
    /// <summary>
    /// Writes the tail of the capture to the temporary file, then either releases the device (empty
    /// file) or writes the header and the whole temporary data to file; the finally block always
    /// returns the state to Waiting and deletes the temporary file.
    /// </summary>
    private bool StopRecord(string file)
    {
      int ReadSize = 0;
      int Result;
      StringBuilder StrBuilder = new StringBuilder(256);

      try
      {
        // A closed FileStream reports CanRead false, so the temporary file is opened again to
        // continue writing.
        if (!WaveTempWriter.CanRead)
        {
          WaveTempWriter = new FileStream(CDefines.TempRecordFile, FileMode.Open);
        }
        // The position is read before the reset, and the state becomes Saving first so that the
        // reset's returned buffers are not appended by the callback as well.
        TimeStructur.wType = 4;
        waveInGetPosition(WaveInHandler, ref TimeStructur, ((uint)Marshal.SizeOf(typeof(MMTIME))));
        RecordStatus = RecordState.Saving;
        Result = waveInReset(WaveInHandler);
        if (Result != 0)
        {
          waveInGetErrorText(Result, StrBuilder, (uint)StrBuilder.Capacity); ;
          ErrorMessage = "WaveIn ErrorCode : " + Result.ToString() + "\r\n" + StrBuilder.ToString() + "\r\n";
          RecordStatus = RecordState.Waiting;
          WaveTempWriter.Close();
          return (false);
        }
        if ((int)TimeStructur.cb < 4800000)
        {
          // The tail is whatever the device captured past the full buffers already written; for
          // example, with 800-byte buffers, RecordCount 3 and cb 2650, 2650 − 2400 = 250 bytes are
          // copied from the part-filled buffer.
          if ((int)TimeStructur.cb - SoundBuffer[RecordingBufferID].Length * RecordCount > 0)
          {
            Marshal.Copy(WaveStructur[RecordingBufferID].lpData, SoundBuffer[RecordingBufferID], 0, SoundBuffer[RecordingBufferID].Length);
            WaveTempWriter.Write(SoundBuffer[RecordingBufferID], 0, (int)TimeStructur.cb - SoundBuffer[RecordingBufferID].Length * RecordCount);
          }
          // Padding bytes from NonSoundAlignment are appended after the sound data, and
          // RecordLength includes them.
          byte[] Work = CCommonLogic.NonSoundAlignment(TimeStructur.cb, FormatInfo.FormatId, false);
          WaveTempWriter.Write(Work, 0, Work.Length);
          RecordLength = (int)TimeStructur.cb + Work.Length;
        }
        else
        {
          // Past the limit the output is cut to exactly the limit, and any room left after the
          // full buffers is filled from the current buffer.
          if (SoundBuffer[RecordingBufferID].Length * RecordCount < 4800000)
          {
            Marshal.Copy(WaveStructur[RecordingBufferID].lpData, SoundBuffer[RecordingBufferID], 0, SoundBuffer[RecordingBufferID].Length);
            WaveTempWriter.Write(SoundBuffer[RecordingBufferID], 0, 4800000 - SoundBuffer[RecordingBufferID].Length * RecordCount);
          }
          RecordLength = 4800000;
        }
        WaveTempWriter.Close();

        // With no file name the capture is thrown away: the device is released and the finally
        // block deletes the temporary file.
        if (string.IsNullOrEmpty(file))
        {
          for (int i = 0; i < RingBufferNum; i++)
          {
            waveInUnprepareHeader(this.WaveInHandler, WaveStructPtr[i], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
            if (WaveStructur[i].lpData != IntPtr.Zero)
            {
              Marshal.FreeCoTaskMem(WaveStructur[i].lpData);
              WaveStructur[i].lpData = IntPtr.Zero;
            }
          }
          waveInClose(this.WaveInHandler);
          return (true);
        }

        using (FileStream Writer = new FileStream(file, FileMode.Create))
        {
          using (FileStream TempReader = new FileStream(CDefines.TempRecordFile, FileMode.Open))
          {
            // The output header is always built for ulaw8k8bit mono, whatever FormatInfo holds,
            // with RecordLength as the data size.
            CWaveHeader DataHeader = new CWaveHeader(((uint)RecordLength), CWaveHeader.FormatFlag.ulaw8k8bit, CWaveHeader.ChannelNum.Mono, 0, 0, CWaveHeader.Talker.None);
            byte[] Item1 = CFileLogic.HeaderInfo.MakeHeader((uint)RecordLength, DataHeader.GetPrivateFileHeader());

            Writer.Write(Item1, 0, Item1.Length);
            // Copies the temporary file in chunks the size of one ring buffer, reusing
            // SoundBuffer[0] as the transfer buffer, until RecordLength bytes have been moved.
            while (ReadSize < RecordLength)
            {
              Result = TempReader.Read(SoundBuffer[0], 0, SoundBuffer[0].Length);
              Writer.Write(SoundBuffer[0], 0, Result);
              ReadSize += Result;
            }
            for (int i = 0; i < RingBufferNum; i++)
            {
              waveInUnprepareHeader(this.WaveInHandler, WaveStructPtr[i], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
              if (WaveStructur[i].lpData != IntPtr.Zero)
              {
                Marshal.FreeCoTaskMem(WaveStructur[i].lpData);
                WaveStructur[i].lpData = IntPtr.Zero;
              }
            }
            waveInClose(this.WaveInHandler);
          }
        }
      }
      catch (Exception Exp)
      {
        CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + Exp.Message);
        return (false);
      }
      finally
      {
        // Runs on every path, including the early false return after a failed reset, so the
        // temporary file never outlives a stop.
        this.RecordStatus = RecordState.Waiting;
        try
        {
          if (File.Exists(CDefines.TempRecordFile))
          {
            File.Delete(CDefines.TempRecordFile);
          }
        }
        catch (Exception Exp)
        {
          CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + Exp.Message);
        }
      }
      return (true);
    }
    /// <summary>
    /// Runs on a winmm thread; any exception is logged and swallowed so that it never crosses back
    /// into native code.
    /// </summary>
    public void WaveInProcCallback(IntPtr hWaveIn, WaveInMessage uMsg, IntPtr dwInstance, UInt32 dwParam1, UInt32 dwParam2)
    {
      try
      {
        switch (uMsg)
        {
          case WaveInMessage.OPEN:
            break;
          case WaveInMessage.CLOSE:
            // When the device reports close, the managed buffers and handle are cleared, so a new
            // session must go through PrepareRecord again.
            this.RecordStatus = RecordState.Waiting;
            for (int i = 0; i < RingBufferNum; i++)
            {
              SoundBuffer[i] = null;
            }
            this.WaveInHandler = IntPtr.Zero;
            WritingBufferID = 0;
            RecordingBufferID = 0;
            break;
          case WaveInMessage.DATA:
            if (this.RecordStatus == RecordState.Recording)
            {
              // The buffer just returned is copied out of native memory, appended to the temporary
              // file and queued again, and only then does WritingBufferID move on; with two
              // buffers the indices go 0, 1, 0, 1.
              RecordingBufferID = (RecordingBufferID + 1) % RingBufferNum;
              Marshal.Copy(WaveStructur[WritingBufferID].lpData, SoundBuffer[WritingBufferID], 0, SoundBuffer[WritingBufferID].Length);
              WaveTempWriter.Write(SoundBuffer[WritingBufferID], 0, SoundBuffer[WritingBufferID].Length);
              RecordCount++;

              StringBuilder StrBuilder = new StringBuilder(256);
              int Result = waveInAddBuffer(this.WaveInHandler, WaveStructPtr[WritingBufferID], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
              if (Result != 0)
              {
                waveInGetErrorText(Result, StrBuilder, (uint)StrBuilder.Capacity); ;
                this.ErrorMessage = "WaveIn ErrorCode : " + Result.ToString() + "\r\n" + StrBuilder.ToString() + "\r\n";
                // A failed re-queue marks the session RecordingError, which the Monitoring check
                // below does not match, so nothing further is written and Stop still routes to
                // StopRecord.
                this.RecordStatus = RecordState.RecordingError;
              }
              WritingBufferID = (WritingBufferID + 1) % RingBufferNum;
            }
            // Monitoring repeats the copy and re-queue without writing to the file, which keeps
            // the buffers Level reads current.
            if (this.RecordStatus == RecordState.Monitoring)
            {
              RecordingBufferID = (RecordingBufferID + 1) % RingBufferNum;
              Marshal.Copy(WaveStructur[WritingBufferID].lpData, SoundBuffer[WritingBufferID], 0, SoundBuffer[WritingBufferID].Length);

              StringBuilder StrBuilder = new StringBuilder(256);
              int Result = waveInAddBuffer(this.WaveInHandler, WaveStructPtr[WritingBufferID], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
              if (Result != 0)
              {
                waveInGetErrorText(Result, StrBuilder, (uint)StrBuilder.Capacity); ;
                this.ErrorMessage = "WaveIn ErrorCode : " + Result.ToString() + "\r\n" + StrBuilder.ToString() + "\r\n";
                this.RecordStatus = RecordState.MonitoringError;
              }
              WritingBufferID = (WritingBufferID + 1) % RingBufferNum;
            }
            break;
        }
      }
      catch (Exception Exp)
      {
        CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + Exp.Message);
      }
    }



    #region IDisposable

    /// <summary>
    /// Only the first call does any work; Stop(null) releases an active device, and for a recording
    /// it discards the capture.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        if (this != null)
        {
          Stop(null);
        }
        disposedValue = true;
      }
    }

    ~CSoundRecord()
    {
      // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
      Dispose(false);
    }
    public void Dispose()
    {
      // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

    /// <summary>
    /// Set by the first Dispose so that repeated calls, or the finalizer after an explicit Dispose,
    /// do nothing.
    /// </summary>
    private bool disposedValue = false;        // 重複する呼び出しを検出するには
  }
}
