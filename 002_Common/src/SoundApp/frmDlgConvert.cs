/*
 * A progress dialog that converts one sound file into a new file with a chosen format, sample rate
 * and bit depth, adding a leading and a trailing block of silence. When the form is shown it
 * creates the output file and starts the background worker. DoWork reads the source header and
 * writes a header sized from the expected output length, then picks one of four conversion
 * routines by how the source and target formats differ. The routines share output_data as a
 * one-second write buffer, OutputLength as a running byte count, and FileWriter. While Converting
 * is set, a close request becomes a cancellation that the routines poll.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using System.IO;
using Common.Base;
using System.Data.SQLite;
using Common.Logic;

using SoundApp.SoundLogic;

namespace SoundApp
{
    public class frmDlgConvert : frmDlgProgress
    {
        #region Properties
        
        private CDefines.FORMAT_INFO OriginFormat;             //  変換元フォーマット
        private CDefines.FORMAT_INFO ConvertFormat;            //  変換後フォーマット

        private string       InputFile;                //  変換元ファイル名
        private string       OutputFile;               //  変換後ファイル名
        /// <summary>
        /// OutputChannelType and OutputChannelId are only passed through to the CWaveHeader written
        /// at the start of the output file.
        /// </summary>
        private int          OutputChannelType;
        private int          OutputChannelId;
        /// <summary>
        /// The routines reset this and count data plus trailing silence into it, but DoWork
        /// overwrites it at the end with the length declared in the header.
        /// </summary>
        public  int          OutputLength;             //  出力先サイズ
        private FileStream   FileWriter;               //  出力先ファイルストリーム
        /// <summary>
        /// Set on the worker thread when DoWork starts and cleared in RunWorkerCompleted;
        /// FormClosing reads it to decide whether to refuse a close.
        /// </summary>
        public  bool         Converting;
        private int          PreviousSilenceMilliseconds;

        private const string ConversionFailure = "変換に失敗しました。";

        /// <summary>
        /// Converts the leading silence time to bytes at 8000 bytes per second; for example, 500 ms
        /// gives 8000 * 500 / 1000 = 4000. The routines add this to the data length they pass to
        /// NonSoundAlignment, so the trailing silence is sized over the whole body including the
        /// leading silence.
        /// </summary>
        private uint PreviousSilenceBlockSize { get { return (uint)(8000 * this.PreviousSilenceMilliseconds / 1000); } }

        #endregion Properties

        bool IsDisposedValue { get; set; } = false;

        /// <summary>
        /// When false, the dialog stays open after a successful conversion so the user can see the
        /// finish message.
        /// </summary>
        private bool             CloseAfterCompletion;      //  音声取込完了後にダイアログを閉じるかどうか

        #region Constructor

        public frmDlgConvert(string input_file,
                             CDefines.FORMAT_INFO convert_format,
                             string output_file,
                             int channelType, int ch,
                             int previousSilenceMilliseconds,
                             bool closeAfterCompletion)
        {
            // InitializeComponent runs first so that bgwConvert exists and its handlers are
            // attached before the dialog can be shown.
            this.InitializeComponent();
            this.InputFile          = input_file;
            this.ConvertFormat      = convert_format;
            this.OutputFile         = output_file;
            this.OutputChannelType  = channelType;
            this.OutputChannelId    = ch;
            this.Message            = "変換中です。しばらくお待ちください。";
            this.PreviousSilenceMilliseconds = previousSilenceMilliseconds;

            //  音声取込完了後にダイアログを閉じるかどうか
            this.CloseAfterCompletion = closeAfterCompletion;
        }

        #endregion Constructor

        #region Events

        /*--------------------------------------------------------*/
        /*  フォームイベント                                      */
        /*--------------------------------------------------------*/
        private void frmDlgConvert_Shown(object sender, EventArgs e)
        {
            // The output file is created, or an existing one truncated, before the worker starts,
            // because DoWork writes the header to FileWriter at once. If opening fails, the worker
            // never starts, Converting stays false, and the dialog can be closed normally.
            try
            {
                //  出力先ファイルを開く
                this.FileWriter = new FileStream(this.OutputFile, FileMode.Create);

                //  画面の有効/無効
                this.SetControlProcessing();

                this.btnCancel.Focus();

                //  バックグラウンド処理開始
                this.bgwConvert.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}" +
                               $"->{MethodBase.GetCurrentMethod().Name }():{ex.Message}");
                this.Message = ConversionFailure;
                return;
            }


        }

        private void frmDlgConvert_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //  非同期で実行中か
                if (this.Converting)
                {
                    // While the worker runs, the close is refused and only a cancellation is
                    // requested. The routines see CancellationPending at their next check, and
                    // RunWorkerCompleted then closes the form with Abort once Converting has been
                    // cleared.
                    e.Cancel = true;                        //  フォームクローズの取消
                    this.bgwConvert.CancelAsync();          //  バックグラウンド処理キャンセル
                }
                else
                {
                    // FileWriter is null when opening it failed in the Shown handler.
                    if (this.FileWriter != null) this.FileWriter.Close();
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}" +
                               $"->{MethodBase.GetCurrentMethod().Name }():{ex.Message}");
                this.Message = ConversionFailure;
                return;
            }

        }

        /*--------------------------------------------------------*/
        /*  バックグラウンドイベント                              */
        /*--------------------------------------------------------*/
        private void bgwConvert_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Every failure path sets e.Cancel, so RunWorkerCompleted
            // treats it exactly like a user cancellation.
            try
            {
                //  処理中フラグを立てる
                this.Converting = true;

                //  変換元のフォーマットを取得
                if (CSoundFileRead.ReadFileHeader(this.InputFile, ref this.OriginFormat) == false)
                {
                    e.Cancel = true;
                    return;
                }

                //  出力先のバイトフレームを求める（書込単位）
                int nFrame = (ushort)this.ConvertFormat.BitPerSample / 8 * (ushort)this.ConvertFormat.ChannelNum;

                //  書込バッファ（1秒分）
                byte[] output_data = new byte[(int)(uint)this.ConvertFormat.Frequency * nFrame];

                //  変換後のデータサイズを求める
                long nConvertTotalLength = (long)((ulong)this.OriginFormat.SoundDataLength * (ushort)this.ConvertFormat.BitPerSample
                                                  * (uint)this.ConvertFormat.Frequency * (ushort)this.ConvertFormat.ChannelNum)
                                           / (ushort)this.OriginFormat.BitPerSample
                                           / (uint)this.OriginFormat.Frequency
                                           / (ushort)this.OriginFormat.ChannelNum;

                //  プレ無音部を作成し、変換後のサイズに加える
                byte[] PreviousSilence = CCommonLogic.CreateSilence(this.PreviousSilenceMilliseconds, this.ConvertFormat.FormatId);
                // The leading silence counts toward the length declared in the header.
                nConvertTotalLength += PreviousSilence.Length;

                //  8000バイト単位に切り上げる
                if (nConvertTotalLength % 8000 != 0)
                {
                    nConvertTotalLength = (nConvertTotalLength / 8000 + 1) * 8000;
                }
                if (nConvertTotalLength < 8000)
                {
                    nConvertTotalLength = 8000;
                }

                //  最大長を超える場合は最大長にする
                bool isOverMaxLength = false;
                // The cap is enforced by cutting the file after conversion, not by stopping the
                // routine early, so the full source is still converted.
                if (nConvertTotalLength > 4800000)
                {
                    isOverMaxLength = true;
                    nConvertTotalLength = 4800000;
                }

                //  ヘッダ情報を作成
                CWaveHeader cHeader = new CWaveHeader
                     ((uint)nConvertTotalLength, CWaveHeader.GetFormatFlag(this.ConvertFormat.FormatId, this.ConvertFormat.Frequency), this.ConvertFormat.ChannelNum,
                      this.OutputChannelType, this.OutputChannelId, CWaveHeader.Talker.None);

                //  ヘッダを作成
                byte[] header_data = CFileLogic.HeaderInfo.MakeHeader((uint)nConvertTotalLength, cHeader.GetPrivateFileHeader());

                //  ヘッダとプレ無音部を書き込む
                this.FileWriter.Write(header_data, 0, header_data.Length);
                this.FileWriter.Write(PreviousSilence, 0, PreviousSilence.Length);

                //  変換方法を選択
                if (this.OriginFormat.FormatId                        == this.ConvertFormat.FormatId
                    && this.OriginFormat.Frequency        == this.ConvertFormat.Frequency
                    && this.OriginFormat.ChannelNum    == this.ConvertFormat.ChannelNum
                    && this.OriginFormat.BitPerSample     == this.ConvertFormat.BitPerSample)
                {
                    //  リサンプルなし
                    if (this.NoConvertPCMAndULaw(ref output_data) == false)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (this.OriginFormat.FormatId                   == CWaveHeader.FormatId.MU_LAW
                         && this.ConvertFormat.FormatId                       == CWaveHeader.FormatId.PCM
                         && this.OriginFormat.Frequency        == this.ConvertFormat.Frequency
                         && this.OriginFormat.ChannelNum    == this.ConvertFormat.ChannelNum
                         && this.OriginFormat.BitPerSample == CWaveHeader.BitPerSample.B8
                         && this.ConvertFormat.BitPerSample    == CWaveHeader.BitPerSample.B16)
                {
                    //  リサンプルなし
                    if (this.ConvertULawtoPCM(ref output_data) == false)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    if (OriginFormat.FormatId == CWaveHeader.FormatId.PCM && (ConvertFormat.FormatId == CWaveHeader.FormatId.PCM || ConvertFormat.FormatId == CWaveHeader.FormatId.MU_LAW))
                    {
                        //  リサンプルあり
                        if (this.ConvertPCM(ref output_data) == false)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        //  リサンプルあり
                        if (this.ConvertULaw(ref output_data) == false)
                        {
                            e.Cancel = true;
                            return;
                        }
                    
                    }
                }



                // A cancellation that arrives after a routine has finished successfully is still
                // honoured, and the dialog closes with Abort.
                if (((BackgroundWorker)sender).CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                //  最大長を超えた場合は、ヘッダと最大長までに切り詰める
                if (isOverMaxLength)
                {
                    // Keeps the header plus exactly the capped length the header declares,
                    // dropping everything written past it, including the trailing silence.
                    this.FileWriter.SetLength(header_data.Length + 4800000);
                }

                // This is the header's declared length, so it includes the leading silence and the
                // rounding, unlike the routine's own count.
                this.OutputLength = (int)nConvertTotalLength;
                
            }
            catch(Exception ex)
            {
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}" +
                               $"->{MethodBase.GetCurrentMethod().Name }():{ex.Message}");
                e.Cancel = true;
                this.Message = ConversionFailure;
                return;
            }
        }

        private void bgwConvert_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so Progress can be set here directly.
            this.Progress = e.ProgressPercentage;
        }

        private void bgwConvert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Converting is cleared first so that the Close calls below are not refused and
                // turned into a cancellation by FormClosing.
                this.Converting = false;

                //  書き込み先ファイルを閉じる
                this.FileWriter.Close();

                //  正常終了の判定
                if (e.Cancelled != true)
                {
                    //  進捗状況更新
                    this.Progress = 100;
                    this.Message = "変換が終了しました。";
                    //  画面の有効/無効
                    this.SetControlFinish();
                    if (this.CloseAfterCompletion)
                    {
                        this.Close();
                    }
                }
                else
                {
                    // The Abort result tells the caller that no usable output was produced.
                    this.DialogResult = DialogResult.Abort;                    
                    this.Close();
                }


            }
            catch (Exception ex)
            {
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}" +
                               $"->{MethodBase.GetCurrentMethod().Name }():{ex.Message}");
                this.Message = ConversionFailure;
                return;
            }


            return;
        }

        #endregion Events

        #region Privates

        /// <summary>
        /// Resamples a PCM source through an IIR filter running at a common base rate. Each input
        /// frame is fed to the filter nIIRCulc times, and every nWriteCulc-th filter output is
        /// kept. Stereo input is averaged to one value per frame, and each kept output writes one
        /// sample of bytes_data bytes. Returns false on cancellation, a read failure or an
        /// exception.
        /// </summary>
        private bool ConvertPCM(ref byte[] output_data)
        {
            CIIRFilter IIRFilter;

            int nIIRCulc;
            int nWriteCulc;
            int nOriginData;
            int bytes_per_sample;
            int bytes_per_frame;
            int bytes_data;

            double one_data;
            short two_data;
            byte[] output_byte;
            byte[] input_byte;
            uint nOriginPos;

            bool ret;
            try
            {
                //  変換処理を生成
                IIRFilter = new CIIRFilter(this.ConvertFormat.Frequency);
                IIRFilter.Init();

                //  1サンプルあたりの演算回数と、出力する周期を算出
                nIIRCulc   = IIRFilter.ConvertSamplingBase / (int)(uint)this.OriginFormat.Frequency;
                nWriteCulc = IIRFilter.ConvertSamplingBase / (int)(uint)this.ConvertFormat.Frequency;

                nOriginData = 0;

                //  変換元のサンプル・フレームのバイト数と、変換後のサンプルのバイト数
                bytes_per_sample = (ushort)this.OriginFormat.BitPerSample / 8;
                bytes_per_frame  = (ushort)this.OriginFormat.BitPerSample / 8 * (ushort)this.OriginFormat.ChannelNum;
                bytes_data       = (ushort)this.ConvertFormat.BitPerSample / 8;

                //  バイトデータ取得に用いる変数に初期値を代入
                one_data = 0;
                two_data = 0;

                output_byte              = new byte[bytes_data];
                // The input buffer is refilled each time the position reaches a multiple of
                // 28,800,000. This relies on the frame size dividing that number, so that the loop
                // lands exactly on each refill point.
                input_byte               = new byte[28800000];
                OutputLength             = 0;                              //  出力先のバイトカウントを初期化                 
                nOriginPos = 0;     //  読み込み先のバイトシークの位置を指定

                while (nOriginPos < this.OriginFormat.SoundDataLength)
                {
                    //  読み込みバッファの先頭に達した場合、変換元ファイルを読み込む
                    if (nOriginPos % 28800000 == 0)
                    {
                        // The final chunk reads only the bytes that remain.
                        int readSize = (this.OriginFormat.SoundDataLength - nOriginPos < 28800000)
                                       ? (int)(this.OriginFormat.SoundDataLength - nOriginPos) : 28800000;
                        if (CSoundFileRead.ReadWaveData(this.InputFile, this.OriginFormat, ref input_byte, nOriginPos, readSize) == false)
                        {
                            return false;
                        }
                    }

                    //  元信号を１サンプル読み込む（ステレオの場合は左右の平均）
                    if (this.OriginFormat.ChannelNum == CWaveHeader.ChannelNum.MONORAL)
                    {
                        // Index positions in input_byte are taken modulo the buffer size because
                        // the buffer holds only the current chunk of the source.
                        one_data = CCommonLogic.PCMToDouble(input_byte, (int)(nOriginPos % 28800000));
                    }
                    else
                    {
                        one_data = (CCommonLogic.PCMToDouble(input_byte, (int)(nOriginPos % 28800000))
                                    + CCommonLogic.PCMToDouble(input_byte, (int)(nOriginPos % 28800000) + bytes_per_sample)) / 2;
                    }

                    //  周波数変換を行う
                    for (int i = 0; i < nIIRCulc; i++)      
                    {
                        //  変換された値を求める
                        two_data = CCommonLogic.DoubleToPCM(IIRFilter.CalcurateIIR(one_data));

                        //  サンプル番号が、演算周期を経過した場合、計算結果を出力する
                        nOriginData++;
                        // nOriginData counts filter steps across input frames, so the output
                        // period need not line up with frame boundaries.
                        if (nOriginData == nWriteCulc)
                        {

                            //  フォーマットに応じて、変換後の値を出力
                            switch (this.ConvertFormat.FormatId)
                            {
                                case CWaveHeader.FormatId.PCM:
                                    //  PCM値にする
                                    output_byte = BitConverter.GetBytes(two_data);

                                    //  書込領域に用いる変数に値を代入
                                    for (int j = 0; j < bytes_data; j++)
                                    {
                                        // Offsets wrap modulo the one-second buffer, so
                                        // OutputLength serves both as the total count and as the
                                        // position within the buffer.
                                        output_data[(OutputLength % output_data.Length) + j]
                                            = output_byte[j];
                                    }
                                    break;

                                // Writes a single byte, which matches bytes_data only for an 8-bit
                                // target.
                                case CWaveHeader.FormatId.MU_LAW:

                                    //  mu-lawにする
                                    output_data[OutputLength % output_data.Length] = CCommonLogic.PCMToULaw(two_data);
                                    break;
                            }

                            //  初期化
                            nOriginData = 0;

                            //  出力済みのバイト数を更新
                            OutputLength += bytes_data;

                            //  書込バッファが一杯になった場合
                            if (OutputLength % output_data.Length == 0)
                            {
                                //  バックグラウンドの更新状態確認
                                if (this.bgwConvert.CancellationPending == true)
                                {
                                    return false;
                                }

                                //  変換後データを書き込む
                                this.FileWriter.Write(output_data, 0, output_data.Length);
                                this.bgwConvert.ReportProgress((int)((ulong)nOriginPos * 100 / this.OriginFormat.SoundDataLength));
                            }
                        }
                    }
                    nOriginPos += (uint)bytes_per_frame;  //  読み込み先の位置を更新する
                }

                //  バックグラウンドの更新状態確認
                if (this.bgwConvert.CancellationPending == true)
                {
                    return false;
                }

                //  書込バッファに残っている部分を書き込む
                if (OutputLength % output_data.Length != 0)
                {
                    this.FileWriter.Write(output_data, 0, (OutputLength % output_data.Length));
                }

                //  後無音部を書き込む
                byte[] PostSilence = CCommonLogic.NonSoundAlignment((uint)OutputLength + this.PreviousSilenceBlockSize,
                                                                    this.ConvertFormat.FormatId, false);
                this.FileWriter.Write(PostSilence, 0, PostSilence.Length);
                this.OutputLength += PostSilence.Length;

                ret = true;
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}" +
                               $"->{MethodBase.GetCurrentMethod().Name }():{ex.Message}");
                this.Message = ConversionFailure;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Same resampling loop as ConvertPCM, but each source byte is first expanded from mu-law
        /// to a PCM short, which PCMToDouble then reads from offset 0 of that short's bytes.
        /// </summary>
        private bool ConvertULaw(ref byte[] output_data)
        {
            CIIRFilter IIRFilter;

            int nIIRCulc;
            int nWriteCulc;
            int nOriginData;
            int bytes_per_sample;
            int bytes_per_frame;
            int bytes_data;

            double one_data;
            short two_data;
            byte[] output_byte;
            byte[] input_byte;
            uint nOriginPos;

            bool ret;
            try
            {
                //  変換処理を生成
                IIRFilter = new CIIRFilter(this.ConvertFormat.Frequency);
                IIRFilter.Init();

                //  1サンプルあたりの演算回数と、出力する周期を算出
                nIIRCulc   = IIRFilter.ConvertSamplingBase / (int)(uint)this.OriginFormat.Frequency;
                nWriteCulc = IIRFilter.ConvertSamplingBase / (int)(uint)this.ConvertFormat.Frequency;

                nOriginData = 0;

                //  変換元のサンプル・フレームのバイト数と、変換後のサンプルのバイト数
                bytes_per_sample = (ushort)this.OriginFormat.BitPerSample / 8;
                bytes_per_frame  = (ushort)this.OriginFormat.BitPerSample / 8 * (ushort)this.OriginFormat.ChannelNum;
                bytes_data       = (ushort)this.ConvertFormat.BitPerSample / 8;

                //  バイトデータ取得に用いる変数に初期値を代入
                one_data = 0;
                two_data = 0;

                output_byte              = new byte[bytes_data];
                // Uses the same 28,800,000-byte refill rule as ConvertPCM, so the frame size must
                // divide it.
                input_byte               = new byte[28800000];
                OutputLength             = 0;
                nOriginPos = 0;     //  読み込み先のバイトシークの位置を指定   

                while(nOriginPos < this.OriginFormat.SoundDataLength)
                {
                    //  読み込みバッファの先頭に達した場合、変換元ファイルを読み込む
                    if (nOriginPos % 28800000 == 0)
                    {
                        int readSize = (this.OriginFormat.SoundDataLength - nOriginPos < 28800000)
                                       ? (int)(this.OriginFormat.SoundDataLength - nOriginPos) : 28800000;
                        if (CSoundFileRead.ReadWaveData(this.InputFile, this.OriginFormat, ref input_byte, nOriginPos, readSize) == false)
                        {
                            return false;
                        }
                    }

                    //  元信号を１サンプル読み込む（ステレオの場合は左右の平均）
                    if (this.OriginFormat.ChannelNum == CWaveHeader.ChannelNum.MONORAL)
                    {
                        // Each mu-law source sample is one byte, so the stereo case reads the
                        // second channel one bytes_per_sample further on.
                        one_data = CCommonLogic.PCMToDouble(BitConverter.GetBytes(CCommonLogic.ULawToPCM(input_byte[(int)(nOriginPos % 28800000)])), 0);
                    }
                    else
                    {
                        one_data = (CCommonLogic.PCMToDouble(BitConverter.GetBytes(CCommonLogic.ULawToPCM(input_byte[(int)(nOriginPos % 28800000)])), 0)
                                  + CCommonLogic.PCMToDouble(BitConverter.GetBytes(CCommonLogic.ULawToPCM(input_byte[(int)(nOriginPos % 28800000) + bytes_per_sample])), 0)) / 2;
                    }

                    //  周波数変換を行う
                    for (int i = 0; i < nIIRCulc; i++)
                    {
                        //  変換された値を求める
                        two_data = CCommonLogic.DoubleToPCM(IIRFilter.CalcurateIIR(one_data));

                        //  サンプル番号が、周波数変換周期を経過した場合、計算結果を出力する
                        nOriginData++;

                        if (nOriginData == nWriteCulc)
                        {
                            //  フォーマットに応じて、変換後の値を出力
                            switch (this.ConvertFormat.FormatId)
                            {
                                case CWaveHeader.FormatId.PCM:
                                    //  PCM値にする
                                    output_byte = BitConverter.GetBytes(two_data);

                                    //  書込領域に用いる変数に値を代入
                                    for (int j = 0; j < bytes_data; j++)
                                    {
                                        output_data[(OutputLength % output_data.Length) + j]
                                            = output_byte[j];
                                    }
                                    break;

                                case CWaveHeader.FormatId.MU_LAW:
                                    //  mu-lawにする
                                    output_data[OutputLength % output_data.Length] = CCommonLogic.PCMToULaw(two_data);
                                    break;
                            }
                            //  初期化
                            nOriginData = 0;

                            //  出力済みのバイト数を更新
                            OutputLength +=  bytes_data;

                            //  書込バッファが一杯になった場合
                            if (OutputLength % output_data.Length == 0)
                            {
                                //  バックグラウンドの更新状態確認
                                if (this.bgwConvert.CancellationPending == true)
                                {
                                    return false;
                                }

                                //  変換後データを書き込む
                                this.FileWriter.Write(output_data, 0, output_data.Length);
                                this.bgwConvert.ReportProgress((int)((ulong)nOriginPos * 100 / this.OriginFormat.SoundDataLength));
                            }
                        }
                    }
                    nOriginPos += (uint)bytes_per_frame;  //  読み込み先の位置を更新する
                }

                //  バックグラウンドの更新状態確認
                if (this.bgwConvert.CancellationPending == true)
                {
                    return false;
                }

                //  書込バッファに残っている部分を書き込む
                if (OutputLength % output_data.Length != 0)
                {
                    this.FileWriter.Write(output_data, 0, (OutputLength % output_data.Length));
                }

                //  後無音部を書き込む
                byte[] PostSilence = CCommonLogic.NonSoundAlignment((uint)OutputLength + this.PreviousSilenceBlockSize,
                                                                    this.ConvertFormat.FormatId, false);
                this.FileWriter.Write(PostSilence, 0, PostSilence.Length);
                this.OutputLength += PostSilence.Length;

                ret = true;
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}" +
                               $"->{MethodBase.GetCurrentMethod().Name }():{ex.Message}");
                this.Message = ConversionFailure;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Copies the source data unchanged in steps of output_data.Length bytes, which is one
        /// second of the target and therefore of the identical source format. output_data is used
        /// only for its length.
        /// </summary>
        private bool NoConvertPCMAndULaw(ref byte[] output_data)
        {
            byte[] buffer;
            uint WriteSize;
            uint nOriginPos;
            bool ret;

            try
            {
                //  変換バッファ生成
                buffer    = new byte[28800000];
                WriteSize = (uint)output_data.Length;

                //  指定バイト単位で書き込んでいく
                for (nOriginPos = 0; nOriginPos < this.OriginFormat.SoundDataLength; nOriginPos += WriteSize)
                {
                    //  バックグラウンドの更新状態確認
                    if (this.bgwConvert.CancellationPending == true)
                    {
                        return false;
                    }

                    //  ファイルを読み込む
                    if (nOriginPos % 28800000 == 0)
                    {
                        int readSize = (this.OriginFormat.SoundDataLength - nOriginPos < 28800000)
                                       ? (int)(this.OriginFormat.SoundDataLength - nOriginPos) : 28800000;
                        if (CSoundFileRead.ReadWaveData(this.InputFile, this.OriginFormat, ref buffer,
                                                        nOriginPos, readSize) == false)
                        {
                            return false;
                        }
                    }

                    //  指定バイト単位で書き込む
                    uint writeLength = (nOriginPos + WriteSize < this.OriginFormat.SoundDataLength)
                                       ? WriteSize : this.OriginFormat.SoundDataLength - nOriginPos;
                    this.FileWriter.Write(buffer, (int)(nOriginPos % 28800000), (int)writeLength);

                    //  変換が終了したか
                    if (nOriginPos + WriteSize < this.OriginFormat.SoundDataLength)
                    {
                        this.bgwConvert.ReportProgress((int)((ulong)nOriginPos * 100 / this.OriginFormat.SoundDataLength));
                    }
                    else
                    {
                        //  後無音部を書き込む
                        byte[] PostSilence
                            = CCommonLogic.NonSoundAlignment(this.OriginFormat.SoundDataLength + this.PreviousSilenceBlockSize,
                                                            this.ConvertFormat.FormatId, false);
                        this.FileWriter.Write(PostSilence, 0, PostSilence.Length);
                        OutputLength = (int)(this.OriginFormat.SoundDataLength + PostSilence.Length);
                    }
                }

                ret = true;
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}" +
                               $"->{MethodBase.GetCurrentMethod().Name }():{ex.Message}");
                this.Message = ConversionFailure;
                ret = false;
            }
            return ret;
        }

         /// <summary>
         /// Expands 8-bit mu-law into 16-bit PCM at the same rate and channel count. Each source
         /// byte becomes two output bytes, so each step reads half the one-second buffer's length
         /// from the source.
         /// </summary>
         private bool ConvertULawtoPCM(ref byte[] output_data)
        {
            byte[] buffer;
            uint WriteSize;
            uint nOriginPos;
            bool ret;

            try
            {
                //  変換バッファ生成
                buffer    = new byte[28800000];
                // Example: an 8000 Hz 16-bit mono target has a 16000-byte buffer, so each step
                // converts 8000 source bytes.
                WriteSize = (uint)output_data.Length / 2;

                //  指定バイト単位で書き込んでいく
                for (nOriginPos = 0; nOriginPos < this.OriginFormat.SoundDataLength; nOriginPos += WriteSize)
                {
                    //  バックグラウンドの更新状態確認
                    if (this.bgwConvert.CancellationPending == true)
                    {
                        return false;
                    }

                    //  ファイルを読み込む
                    if (nOriginPos % 28800000 == 0)
                    {
                        if (this.OriginFormat.SoundDataLength - nOriginPos < 28800000)
                        {
                            if (CSoundFileRead.ReadWaveData(this.InputFile, this.OriginFormat, ref buffer,
                                            nOriginPos, (int)(this.OriginFormat.SoundDataLength - nOriginPos)) == false)
                            {
                                return false;
                            }
                        }
                        else if (CSoundFileRead.ReadWaveData(this.InputFile, this.OriginFormat, ref buffer,
                                                        nOriginPos, 28800000) == false)
                        {
                            return false;
                        }
                    }

                    //  指定バイト単位でmu-lawをPCMに変換して書き込む
                    WriteSize = (uint)((nOriginPos + WriteSize < this.OriginFormat.SoundDataLength)
                                       ? (uint)output_data.Length / 2 : this.OriginFormat.SoundDataLength - nOriginPos);
                    for (uint j = 0; j < WriteSize; j++)
                    {
                        // Low and high bytes come from BitConverter's byte order for the converted
                        // short; ULawToPCM is called once for each byte.
                        output_data[j * 2] = BitConverter.GetBytes(CCommonLogic.ULawToPCM(buffer[(nOriginPos % 28800000) + j]))[0];
                        output_data[(j * 2) + 1] = BitConverter.GetBytes(CCommonLogic.ULawToPCM(buffer[(nOriginPos % 28800000) + j]))[1];
                    }
                    this.FileWriter.Write(output_data, 0, (int)WriteSize * 2);

                    //  変換が終了したか
                    if (nOriginPos + WriteSize < this.OriginFormat.SoundDataLength)
                    {
                        this.bgwConvert.ReportProgress((int)((ulong)nOriginPos * 100 / this.OriginFormat.SoundDataLength));
                    }
                    else
                    {
                        //  後無音部を書き込む
                        byte[] PostSilence
                            = CCommonLogic.NonSoundAlignment(this.OriginFormat.SoundDataLength * 2 + this.PreviousSilenceBlockSize,
                                                            this.ConvertFormat.FormatId, false);
                        this.FileWriter.Write(PostSilence, 0, PostSilence.Length);
                        OutputLength = (int)(this.OriginFormat.SoundDataLength * 2 + PostSilence.Length);
                    }
                }

                ret = true;
            }
            catch (Exception ex)
            {
                CLogFile.Error($"{this.GetType().Namespace}->{this.GetType().Name}" +
                               $"->{MethodBase.GetCurrentMethod().Name }():{ex.Message}");
                this.Message = ConversionFailure;
                ret = false;
            }
            return ret;
         }

        #endregion Privates

        #region IDisposable Support

        /// <summary>
        /// FileWriter is released here only when disposing and when components is non-null.
        /// Otherwise it is closed in RunWorkerCompleted or FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposedValue == true) return;

            if (disposing == true && this.components != null)
            {
                FileWriter?.Close();
                FileWriter?.Dispose();
                FileWriter = null;
                components.Dispose();
            }   

            base.Dispose(disposing);
            this.IsDisposedValue = true;
        }
        #endregion IDisposable Support

        #region VS generated codes

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Configured in InitializeComponent to report progress and support cancellation, both of
        /// which the conversion routines depend on.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwConvert;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDlgConvert));
            this.bgwConvert = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Abort;
            // 
            // bgwConvert
            // 
            this.bgwConvert.WorkerReportsProgress = true;
            this.bgwConvert.WorkerSupportsCancellation = true;
            this.bgwConvert.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwConvert_DoWork);
            this.bgwConvert.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwConvert_ProgressChanged);
            this.bgwConvert.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwConvert_RunWorkerCompleted);
            // 
            // frmDlgConvert
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 112);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmDlgConvert";
            this.Text = "音声取込";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDlgConvert_FormClosing);
            this.Shown += new System.EventHandler(this.frmDlgConvert_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
