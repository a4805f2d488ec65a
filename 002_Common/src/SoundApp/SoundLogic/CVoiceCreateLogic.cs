/*
 * Drives a native Japanese text-to-speech library. It loads two talker voice databases, applies
 * speed, volume and pitch from a settings table, loads an optional user dictionary, and
 * synthesizes text into raw or wave files. It also wraps raw audio into a private-format file with
 * a header and the UTF-8 sentence appended. Alongside this it keeps a list of VTML tags placed by
 * character index; callers add, shift, copy and paste tags as the sentence is edited, and
 * InsertTag renders them into the text. LoadVoiceTextLibrary retries loading and then proves each
 * talker works by synthesizing a test sentence. Most methods catch exceptions, log them and return
 * false or empty, and library error codes are left in ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ARS_900PC.Base;
using Common.Base;
using Common.Database;
using Common.Database.Entities;
using Common.Logic;
using VoiceText;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 音声作成ロジック
    /// </summary>
    public class CVoiceCreateLogic : IDisposable
    {
        /// <summary>音声ライブラリ読込み待ち時間（短）</summary>
        private const int VTLibWaitShort = 500;
        /// <summary>音声ライブラリ読込み待ち時間（長）</summary>
        private const int VTLibWaitLong = 1000;
        /// <summary>音声ライブラリ確認用音声の読込み確認長</summary>
        private const int AudioLengthThreshold = 15;
        /// <summary>音声ライブラリコピーアップ防止用 コピーアップ確認回数</summary>
        public const int ChekcVoiceTextLimit = 2;

        /// <summary>ＶＴＭＬタグリスト</summary>
        public CTagList VtmlTagList;
        /// <summary>コピー元ＶＴＭＬタグリスト</summary>
        public CTagList CopyTagList;
        /// <summary>設定情報</summary>
        public List<TAB_SETTING> SetTbl;
        /// <summary>更新前メッセージ</summary>
        public String OldSentence;

        /// <summary>システム設定テーブル操作クラス</summary>
        private CDbTable_Setting DBSetting;
        /// <summary>読み上げ作成文字列の文字長</summary>
        public int CreateLength;
        /// <summary>エラーメッセージ</summary>
        public string ErrorMessage;

        /// <summary>音声ライブラリに渡す文字列のエンコーディング</summary>
        private Encoding _enc = Encoding.GetEncoding("Shift-JIS");

        /// <summary>
        /// コンストラクタ（音声合成ライブラリ用）
        /// </summary>
        public CVoiceCreateLogic()
        {
            // Builds empty tag lists and a settings accessor on its default connection; any
            // exception is only logged, so fields assigned after the failing step stay null.
            try
            {
                VtmlTagList = new CTagList();
                CopyTagList = new CTagList();
                DBSetting = new CDbTable_Setting();
                // Only Section and KeyName are filled here; KeyValue is read later by
                // SetVoiceTextParam, CheckCreateVoice and UpdatePauseTime, and ReadSetting hands
                // this list to the settings table reader.
                SetTbl = new List<TAB_SETTING>()
                {
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "Speed" },
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "Volume" },
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "Pitch" },
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "PouseLong" },
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "PouseMiddle" },
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "PouseShort" },
                };

                // Starting empty means the first UpdateTag call treats the whole new sentence as
                // inserted text, e.g. a first sentence of 5 characters gives a length difference
                // of +5.
                OldSentence = "";
                CreateLength = 0;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sqlite"></param>
		public CVoiceCreateLogic(CSqLite sqlite)
        {
            try
            {
                VtmlTagList = new CTagList();
                CopyTagList = new CTagList();
                // Same setup as the parameterless constructor, except the settings table works
                // through the given SQLite connection.
                DBSetting = new CDbTable_Setting(sqlite);
                SetTbl = new List<TAB_SETTING>()
                {
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "Speed" },
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "Volume" },
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "Pitch" },
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "PouseLong" },
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "PouseMiddle" },
                    new TAB_SETTING() { Section = "Obnovik", KeyName = "PouseShort" },
                };


                OldSentence = "";
                CreateLength = 0;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        #region "音声ライブラリ操作"

        /// <summary>
        /// Native entry point with the Cdecl convention; strings cross as byte arrays, so callers
        /// must encode them first (the database path as Shift-JIS, the license as ASCII) and the
        /// result comes back as a 16-bit code.
        /// </summary>
        [DllImport("vt_jpn.dll", EntryPoint = "VT_LOADTTS_EXT_JPN", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern Int16 VT_LOADTTS_EXT_JPN_internal(int hWnd, int nSpeakerID, byte[] db_path, byte[] pDBPtr, int nDBSize, byte[] licensefile, byte[] pLicensePtr, int nLicenseSize);

        /// <summary>
        /// Returns -111 without touching the library when the ASCII text of the license bytes does
        /// not contain pszParam; otherwise passes the path, a null database pointer with size -1, a
        /// null license file, and the license bytes with their length.
        /// </summary>
        public static short VT_Load_JPN_TK(string pszParam, int hWnd, int nSpeakerID, byte[] db_path, byte[] licensefile)
        {
            if (Encoding.ASCII.GetString(licensefile).IndexOf(pszParam) == -1)
                return -111;

            int nLicenseSize = licensefile.Length;

            return VT_LOADTTS_EXT_JPN_internal(hWnd, nSpeakerID, db_path, null, -1, null, licensefile, nLicenseSize);
        }
        
        /// <summary>
        /// 音声ライブラリロード
        /// </summary>
        /// <param name="talker">再生者</param>
        /// <param name="DBpath">DBフォルダパス</param>
        /// <returns>ロード結果(true:成功・false:失敗)</returns>
        public bool LoadVoiceText(CWaveHeader.Talker talker, String DBpath)
        {
            // The license text must contain the name passed on the next call, or VT_Load_JPN_TK
            // returns -111 and nothing is loaded.
            String license = "YOUR_VOICETEXT_LICENSE user=\"ExampleLicensee\"";

            try
            {
                // hWnd is 0 and the speaker ID is the integer value of the talker enum; the folder
                // path is encoded with the Shift-JIS encoder held in _enc.
                int result = VT_Load_JPN_TK("ExampleLicensee", 0, (int)talker, _enc.GetBytes(DBpath), Encoding.ASCII.GetBytes(license));

                // Any nonzero code is a failure; the code is kept in ErrorMessage with a trailing
                // CRLF, so a later dialog can show it.
                if (result != 0)
                {
                    ErrorMessage = "VT_LOADTTS ErrorCode : " + result + "\r\n";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 音声ライブラリに初期パラメータを設定
        /// </summary>
        /// <param name="talker">音声合成者</param>
        /// <returns>設定結果(true:成功・false:失敗)</returns>
        public bool SetVoiceTextParam(CWaveHeader.Talker talker)
        {
            try
            {
                // First() throws when a key is missing from SetTbl; that lands in the catch below,
                // which shows a dialog rather than only logging.
                int speed = Function.ToInt(SetTbl.Where(x => x.KeyName == "Speed").Select(x => x.KeyValue).First());
                int volume = Function.ToInt(SetTbl.Where(x => x.KeyName == "Volume").Select(x => x.KeyValue).First());
                int pitch = Function.ToInt(SetTbl.Where(x => x.KeyName == "Pitch").Select(x => x.KeyValue).First());

                // The library takes pitch, speed, volume in that order, unlike the read order
                // above, and the pause argument is fixed at 800 for every talker.
                vt_jpn.VT_SetPitchSpeedVolumePause_JPN(pitch, speed, volume, 800, (int)talker);

                return true;
            }
            catch (Exception ex)
            {
                // This is the only library method that reports failure with a dialog, and the
                // dialog has no owner window.
                CMessageDlg.ShowMessageDialog( null, CMessageDlg.MsgName.SoundLlbraryInitialSettingsErr, CMessageDlg.MsgSubCode.LIBRARY, ex.Message);
                return false;
            }

        }

        /// <summary>
        /// 音声ライブラリに外部音素辞書をロード
        /// </summary>
        /// <returns>設定結果(true:成功・false:失敗)</returns>
        public bool LoadUserDictionary()
        {
            try
            {
                // A missing or zero-length dictionary file skips loading and still counts as
                // success.
                if (File.Exists(CDefines.DictionaryFile) && new FileInfo(CDefines.DictionaryFile).Length != 0)
                {
                    // Passes 1 and the Shift-JIS path; UnloadUserDictionary passes the same 1.
                    int result = vt_jpn.VT_LOAD_UserDict_JPN(1, _enc.GetBytes(CDefines.DictionaryFile));

                    // Codes 1 and -2 both count as success; any other code goes to ErrorMessage,
                    // and VTLoadLibrary then deletes the dictionary file.
                    if (result != 1 && result != -2)
                    {
                        ErrorMessage = "VT_LOAD_USERDICT ErrorCode : " + result + "\r\n";
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 音声ライブラリ解放
        /// </summary>
        /// <param name="talker">音声合成者</param>
        public void UnloadVoiceText(CWaveHeader.Talker talker)
        {
            try
            {
                // The library's return value is not checked; only exceptions are logged.
                vt_jpn.VT_UNLOADTTS_JPN((int)talker);
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 音声ライブラリに外部音素辞書を解放
        /// </summary>
        /// <returns>解放結果(true:成功・false:失敗)</returns>
        public bool UnloadUserDictionary()
        {
            try
            {
                // Codes 1 and -1 count as success here, which differs from the pair accepted on
                // load.
                int result = vt_jpn.VT_UNLOAD_UserDict_JPN(1);

                if (result != 1 && result != -1)
                {
                    ErrorMessage = "VT_UNLOAD_USERDICT ErrorCode : " + result + "\r\n";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        ///   音声合成を行い、RAW音声ファイルを作成
        /// </summary>
        /// <param name="text">音声研修文字列</param>
        /// <param name="file">作成予定絶対パス</param>
        /// <param name="format">音声フォーマットフラグ</param>
        /// <param name="talker">音声合成者</param>
        /// <param name="CreateVoice">音声データ生成判断</param>
        /// <returns>作成結果(true:成功・false:失敗)</returns>
        public bool CreateVoiceToRawFile(String text, String file, CWaveHeader.FormatFlag format, CWaveHeader.Talker talker,ref bool CreateVoice)
        {
            try
            {
                // Reset first so the caller sees false if an exception occurs or no audio bytes
                // are produced.
                CreateVoice = false;

                byte[] buffer = null;
                int rc = 0;
                // Formats with no buffer-API mapping give -1, which is passed to the library
                // unchanged.
                int fmt = FormatFlagToVT_BUFFER_API_FMT(format);
                int mode = 0;

                // FileMode.Create truncates any existing file at this path, so an earlier result
                // is lost even if synthesis then fails.
                using (FileStream fs = new FileStream(file, FileMode.Create))
                {
                    int lSize;

                    //取得バイト数を取得
                    vt_jpn.VT_TextToBuffer_JPN(fmt, null, null, out lSize, -1, 0, (int)talker, -1, -1, -1, -1, -1, -1);

                    // The preceding call, with null text and buffer and mode -1, only reports a
                    // chunk size in lSize; the buffer is sized to it and reused for every chunk.
                    buffer = new byte[lSize];

                    // CreateLength counts every byte written, including both silences, and the
                    // trailing silence is derived from it.
                    CreateLength = 0;

                    // Leading silence in the target format, its length taken from
                    // LocalData.PreviousSilenceMilliseconds, so the audio does not start
                    // immediately.
                    byte[] previousSilence = CCommonLogic.CreateSilence(Common.LocalData.PreviousSilenceMilliseconds, CWaveHeader.FormatFlagToFormatId(format));
                    fs.Write(previousSilence, 0, previousSilence.Length);
                    CreateLength += previousSilence.Length;

                    //合成処理
                    while (rc == 0)
                    {
                        // The first pass uses mode 0 and later passes mode 1; each call fills the
                        // buffer and sets lSize to the bytes produced, and the loop stops once rc
                        // is nonzero.
                        rc = vt_jpn.VT_TextToBuffer_JPN(fmt, _enc.GetBytes(text), buffer, out lSize, mode, 0, (int)talker, -1, -1, -1, -1, 1, -1);

                        // The chunk is written before rc is checked, so data from the call that
                        // ends the loop is kept.
                        fs.Write(buffer, 0, lSize);
                        CreateLength += lSize;

                        // CreateVoice becomes true once any chunk has bytes, which lets
                        // CheckCreateVoice tell an empty synthesis from a real one.
                        if(lSize > 0)
                        {
                            CreateVoice = true;
                        }

                        if (mode == 0)
                        {
                            mode = 1;
                        }
                    }

                    // NonSoundAlignment receives the byte total so far, so the trailing block
                    // depends on CreateLength; its bytes are appended and added to the total.
                    byte[] nextSilence = CCommonLogic.NonSoundAlignment((uint)CreateLength, CWaveHeader.FormatFlagToFormatId(format), true);
                    fs.Write(nextSilence, 0, nextSilence.Length);
                    CreateLength += nextSilence.Length;
                }

                // rc is checked only after the file is closed; only 1 means success, and on any
                // other code the partly written file stays on disk.
                if (rc != 1)
                {
                    ErrorMessage = "VT_BUFFER ErrorCode : " + rc + "\r\n";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 音声合成を行い、WAVE音声ファイルを作成(ファイル出力API版)
        /// </summary>
        /// <param name="text">音声研修文字列</param>
        /// <param name="file">作成予定絶対パス</param>
        /// <param name="format">音声フォーマットフラグ</param>
        /// <param name="talker">音声合成者</param>
        /// <returns>作成結果(true:成功・false:失敗)</returns>
        public bool CreateVoiceToWaveFile(String text, String file, CWaveHeader.FormatFlag format, CWaveHeader.Talker talker)
        {
            try
            {
                // One library call writes the whole file; the text and the path are both Shift-JIS
                // encoded, and unmapped formats pass -1.
                int rc = vt_jpn.VT_TextToFile_JPN(FormatFlagToVT_FILE_API_FMT(format), _enc.GetBytes(text), _enc.GetBytes(file), (int)talker, -1, -1, -1, -1, 1, -1);

                if (rc != 1)
                {
                    ErrorMessage = "VT_FILE ErrorCode : " + rc + "\r\n";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Raw音声ファイルからプライベートフォーマット音声ファイルに変換して保存
        /// </summary>
        /// <param name="raw_file">Raw音声ファイル</param>
        /// <param name="pri_file">プライベートフォーマット音声ファイル</param>
        /// <param name="channelType">CH区分(0:両声 1:L 2:R)</param>
        /// <param name="channel">接続CH番号</param>
        /// <param name="format">音声フォーマットフラグ</param>
        /// <param name="talker">音声合成者</param>
        /// <param name="sentence">メッセージ文章</param>
        /// <returns>作成結果(true:成功・false:失敗)</returns>
        public bool CopyRawFileToPrivateFile(String raw_file, String pri_file, int channelType, int channel, CWaveHeader.FormatFlag format, CWaveHeader.Talker talker, int MessageByteLength, String sentence)
        {
            try
            {
                // Output is always mono; the sample rate and bit depth come from the format flag.
                CWaveHeader.ChannelNum channelNum = CWaveHeader.ChannelNum.MONORAL;
                CWaveHeader.Frequency fs = CWaveHeader.FormatFlagToFs(format);
                CWaveHeader.BitPerSample bps = CWaveHeader.FormatFlagToBPS(format);

                using (FileStream fw = new FileStream(pri_file, FileMode.Create))
                {
                    // pri_file is created before raw_file is opened, so a missing raw file leaves
                    // pri_file empty or truncated before the exception is logged.
                    using (FileStream fr = new FileStream(raw_file, FileMode.Open))
                    {

                        //文章テキスト化
                        byte[] messageByte = Encoding.GetEncoding("utf-8").GetBytes(sentence);

                        //WAVEヘッダ作成
                        CWaveHeader wavHed = new CWaveHeader((uint)fr.Length, format, channelNum, channelType, channel, talker);

                        //プライベートフォーマットヘッダ作成
                        byte[] priHeader = CFileLogic.HeaderInfo.MakeHeader((uint)(MessageByteLength + messageByte.Length), wavHed.GetPrivateFileHeader());

                        //プライベートフォーマットヘッダ書込
                        fw.Write(priHeader, 0, priHeader.Length);

                        //CH0,CH1出力
                        byte[] readBuf = new byte[(ushort)channelNum * (uint)fs * (ushort)bps / 8];
                        // readBuf holds one second of audio, channels × rate × bits ÷ 8 bytes; for
                        // example, with enum values 1, 8000 and 16 it would be 16000 bytes. The
                        // header built above records the raw length and MessageByteLength plus the
                        // sentence's UTF-8 byte count.
                        int len = 0;

                        // Copies the raw audio in buffer-sized blocks and stops after the first
                        // read that returns fewer bytes than the buffer, including a final read of
                        // 0 bytes.
                        do
                        {
                            len = fr.Read(readBuf, 0, readBuf.Length);
                            fw.Write(readBuf, 0, len);
                        } while (len >= readBuf.Length);

                        // 文章テキスト作成
                        fw.Write(messageByte, 0, messageByte.Length);
                    }
                }

                // The UTF-8 sentence has been written right after the audio, so the file is
                // header, audio, then text.
                return true;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }
        #endregion

        #region "コンバート"

        /// <summary>
        /// ファイルフォーマットフラグをVT_BUFFER引数のファイル形式オプションに変換
        /// </summary>
        /// <param name="format">音声フォーマットフラグ</param>
        /// <returns>ファイル形式オプション</returns>
        /// <remarks>
        /// 0:WAVE8bit
        /// 0:WAVE16bit
        /// -1:WAVE22kbps
        /// -1:WAVE32kbps
        /// -1:WAVE44kbps
        /// 2:WAVE_MU_LAW
        /// </remarks>
        private int FormatFlagToVT_BUFFER_API_FMT(CWaveHeader.FormatFlag format)
        {
            // Only PCM8, PCM16 (both 0) and MU_LAW8 (2) map to a buffer-API code; every other flag
            // gives -1.
            switch (format)
            {
                case CWaveHeader.FormatFlag.PCM8: return 0;
                case CWaveHeader.FormatFlag.PCM16: return 0;
                case CWaveHeader.FormatFlag.PCM22: return -1;
                case CWaveHeader.FormatFlag.PCM32: return -1;
                case CWaveHeader.FormatFlag.PCM44: return -1;
                case CWaveHeader.FormatFlag.MU_LAW8: return 2;
                case CWaveHeader.FormatFlag.MU_LAW16: return -1;
                case CWaveHeader.FormatFlag.MU_LAW22: return -1;
                case CWaveHeader.FormatFlag.MU_LAW32: return -1;
                case CWaveHeader.FormatFlag.MU_LAW44: return -1;
                default: return -1;
            }
        }

        /// <summary>
        /// ファイルフォーマットフラグをVT_FILE引数のファイル形式オプションに変換
        /// </summary>
        /// <param name="format">音声フォーマットフラグ</param>
        /// <returns>ファイル形式オプション</returns>
        /// <remarks>
        /// -1:WAVE8bit
        /// 4:WAVE16bit
        /// -1:WAVE22kbps
        /// -1:WAVE32kbps
        /// -1:WAVE44kbps
        /// 8:WAVE_MU_LAW
        /// </remarks>
        private int FormatFlagToVT_FILE_API_FMT(CWaveHeader.FormatFlag format)
        {
            // Only PCM16 (4) and MU_LAW8 (8) map to a file-API code; every other flag, including
            // PCM8, gives -1.
            switch (format)
            {
                case CWaveHeader.FormatFlag.PCM8: return -1;
                case CWaveHeader.FormatFlag.PCM16: return 4;
                case CWaveHeader.FormatFlag.PCM22: return -1;
                case CWaveHeader.FormatFlag.PCM32: return -1;
                case CWaveHeader.FormatFlag.PCM44: return -1;
                case CWaveHeader.FormatFlag.MU_LAW8: return 8;
                case CWaveHeader.FormatFlag.MU_LAW16: return -1;
                case CWaveHeader.FormatFlag.MU_LAW22: return -1;
                case CWaveHeader.FormatFlag.MU_LAW32: return -1;
                case CWaveHeader.FormatFlag.MU_LAW44: return -1;
                default: return -1;
            }
        }
        #endregion

        #region "音声ライブラリ管理"

        /// <summary>音声ライブラリ読込み状態</summary>
        public enum VoiceTextLoad
        {
            /// <summary>未読込み</summary>
            None,
            /// <summary>アナウンサ:アキラ</summary>
            LoadAkira,
            /// <summary>アナウンサ:リサ</summary>
            LoadRisa,
            /// <summary>音声ライブラリの再生者初期パラメータ設定</summary>
            TextParam,
            /// <summary>外部音素辞書</summary>
            Dictionary,
            /// <summary>音声ライブラリ有効化成功</summary>
            Success
        }
        /// <summary>
        /// 音声ライブラリ初期化
        /// </summary>
        /// <returns>
        /// None(初期状態)
        /// LoadAkira(アナウンサ:アキラ)
        /// LoadRisa(アナウンサ:リサ)
        /// TextParam(音声ライブラリの再生者初期パラメータ設定)
        /// Dictionary(外部音素辞書)
        /// Success(成功:音声ライブラリ有効化成功)
        /// </returns>
        public VoiceTextLoad VTLoadLibrary()
        {
            // Each stage runs only if the previous one succeeded, and the result names the first
            // stage that failed; Dictionary means every stage except the user dictionary
            // succeeded.
            VoiceTextLoad ret = VoiceTextLoad.None;

            //アナウンサ【アキラ】読み込み
            if (LoadVoiceText(CWaveHeader.Talker.Akira, ".\\VoiceDB"))
            {
                // The code waits 500 ms after the first talker loads and 1000 ms after the second
                // before setting parameters.
                Thread.Sleep(VTLibWaitShort);

                //アナウンサ【リサ】読み込み
                if (LoadVoiceText(CWaveHeader.Talker.Risa, ".\\VoiceDB"))
                {
                    Thread.Sleep(VTLibWaitLong);

                    //再生者初期パラメータ設定
                    if (SetVoiceTextParam(CWaveHeader.Talker.Akira) && SetVoiceTextParam(CWaveHeader.Talker.Risa))
                    {
                        //外部音素辞書読み込み
                        if (!LoadUserDictionary())
                        {
                            // 失敗の場合外部音素辞書ファイルを削除
                            if (File.Exists(CDefines.DictionaryFile))
                            {
                                // Deleting the file means a later load finds no dictionary, which
                                // LoadUserDictionary treats as success, so a retry can reach
                                // Success.
                                File.Delete(CDefines.DictionaryFile);
                            }

                            // LoadVoiceTextLibrary treats this the same as Success when it decides
                            // whether to run the synthesis check.
                            ret = VoiceTextLoad.Dictionary;
                        }
                        else
                        {
                            ret = VoiceTextLoad.Success;
                        }
                    }
                    else
                    {
                        // The && short-circuits, so when the first talker's parameters fail, the
                        // second talker's are never set.
                        ret = VoiceTextLoad.TextParam;
                    }
                }
                else
                {
                    //アナウンサ【リサ】読み込み失敗
                    ret = VoiceTextLoad.LoadRisa;
                }
            }
            else
            {
                //アナウンサ【アキラ】読み込み失敗
                ret = VoiceTextLoad.LoadAkira;
            }
            return ret;
        }

        /// <summary>
        /// 音声ライブラリ解放
        /// </summary>
        public void VTUnloadLibrary()
        {
            // Both talkers are unloaded whether or not they were loaded, then the code waits 500
            // ms before returning.
            UnloadVoiceText(CWaveHeader.Talker.Akira);
            UnloadVoiceText(CWaveHeader.Talker.Risa);
            Thread.Sleep(VTLibWaitShort);
        }

        /// <summary>
        /// 音声合成可否確認
        /// </summary>
        /// <param name="talker">再生者</param>
        /// <returns>true:成功 false:失敗</returns>
        public Boolean CheckCreateVoice(CWaveHeader.Talker talker, CWaveHeader.FormatFlag formatFlag, IWin32Window frm)
        {
            Boolean IsSucces = false;
            try
            {
                // The test text is 153 copies of "あ、" plus one "あ", 307 characters in all,
                // synthesized into CDefines.TempVoiceFile and overwriting it each time.
                Boolean blnCreateVoice = false;

                //先頭に無音が入り、合成ライブラリによっては音声ファイルの先頭を取りこぼすのでダミー的な意味で「あ、」を合成
                String text = String.Join("", Enumerable.Repeat("あ、", 153)) + "あ";

                //音声合成処理時間計測
                Stopwatch sw = new Stopwatch();
                // Timing covers only the synthesis call; the elapsed time is logged only when the
                // output is too short.
                sw.Start();

                CLogFile.Info(String.Format("音声ファイル作成 TalkerID:{0}", talker));

                IsSucces = CreateVoiceToRawFile(text, CDefines.TempVoiceFile, formatFlag, talker,ref blnCreateVoice);

                sw.Stop();

                // Failure covers both a library error code and a run that produced no audio bytes;
                // ErrorMessage is logged in either case.
                if (!IsSucces || !blnCreateVoice)
                {
                    CLogFile.Info("音声ファイル作成：(" + ErrorMessage + ")");

                    IsSucces = false;
                }
                else
                {
                    //作成された音声の長さが足りているかを確認
                    using (FileStream fs = new FileStream(CDefines.TempVoiceFile, FileMode.Open))
                    {
                        // The threshold is 15 × 8000 = 120000 bytes of file length, including the
                        // leading and trailing silences; shorter output is treated as a failed
                        // library.
                        if (fs.Length < AudioLengthThreshold * 8000L)
                        {
                            CLogFile.Info(String.Format("音声合成ライブラリ({0})", talker));
                            // FirstOrDefault with ?. means a missing key logs an empty value here
                            // instead of throwing.
                            string speed = SetTbl.FirstOrDefault(x => x.KeyName == "Speed")?.KeyValue;
                            string pitch = SetTbl.FirstOrDefault(x => x.KeyName == "Pitch")?.KeyValue;
                            CLogFile.Info(string.Format("速さ:{0} ピッチ:{1} 読込:{2} 音声時間:{3}", speed, pitch, ProgramBase.SwToString(sw), fs.Length));
                            IsSucces = false;
                        }
                        else
                        {
                            IsSucces = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                IsSucces = false;
            }
            return IsSucces;
        }

        /// <summary>
        /// 音声ライブラリ読み込みからスペックチェックまで
        /// </summary>
        /// <param name="formatFlag">サンプリング周波数＆Bit数フォーマット</param>
        /// <param name="frm">メッセージボックス表示のための親Formを指定</param>
        /// <param name="load">true:常にtrueを返す false:確認結果を返す</param>
        /// <returns>true：スペック良好　false：エラー表示するのでメッセージ表示不要</returns>
        public bool LoadVoiceTextLibrary(CWaveHeader.FormatFlag formatFlag, IWin32Window frm,bool load)
        {
            bool IsSucces = false;
            VoiceTextLoad ret = VoiceTextLoad.None;
            String dictionaryError = string.Empty;

            // Tries at most ChekcVoiceTextLimit (2) times; the loop stops early once both talkers
            // pass the synthesis check.
            for (int i = 0; i < ChekcVoiceTextLimit; i++)
            {
                //音声合成ライブラリ読込み処理時間計測
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // With load true, the first attempt loads without unloading first; every other
                // attempt, and every attempt with load false, unloads both talkers before
                // reloading.
                if (!load || i != 0)
                    VTUnloadLibrary();
                ret = VTLoadLibrary();
                sw.Stop();

                // Logs how long the load took and which stage VTLoadLibrary reached.
                CLogFile.Info(String.Format("音声合成ライブラリ読込:{0} ret:{1}", ProgramBase.SwToString(sw), ret));

                // dictionaryError is never cleared, so if any attempt reached Dictionary, the
                // dialog below appears even when a later attempt succeeds.
                if (ret == VoiceTextLoad.Dictionary)
                {
                    dictionaryError = ErrorMessage;
                }

                if (ret == VoiceTextLoad.Success || ret == VoiceTextLoad.Dictionary)
                {
                    // Both talkers must produce long enough audio, and && skips the second check
                    // if the first fails.
                    IsSucces = (CheckCreateVoice(CWaveHeader.Talker.Akira, formatFlag,frm) && CheckCreateVoice(CWaveHeader.Talker.Risa, formatFlag,frm));

                    if (IsSucces)
                    {
                        break;
                    }
                }
            }

            // The dictionary error is shown at most once, after all attempts, with frm as owner.
            if (!String.IsNullOrWhiteSpace(dictionaryError))
            {
                CMessageDlg.ShowMessageDialog( frm, CMessageDlg.MsgName.DicReadErr, CMessageDlg.MsgSubCode.FILE_READ, dictionaryError);
            }

            if(!IsSucces)
            {
                // After a final failure both talkers are unloaded, so nothing stays loaded in a
                // half-working state.
                VTUnloadLibrary();
            }

            if (load)
            {
                // With load true the caller always gets true, even when the check failed and the
                // library was unloaded above.
                return true;
            }

            return IsSucces;
        }

        /// <summary>
        /// 音声ライブラリを再読み込みし、失敗時はエラーメッセージを表示
        /// </summary>
        /// <param name="formatFlag">サンプリング周波数＆Bit数フォーマット</param>
        /// <param name="frm">メッセージボックス表示のための親Formを指定</param>
        /// <returns>true：スペック良好　false：読み込み失敗</returns>
        public bool ReLoadVoiceTextLibraryShowMsg(CWaveHeader.FormatFlag formatFlag, IWin32Window frm)
        {
            // Passing false makes every attempt unload first and returns the real check result.
            bool load = LoadVoiceTextLibrary(formatFlag, frm, false);

            if (!load)
            {
                // ErrorMessage holds whichever message was set last, for example a load, buffer or
                // dictionary code from any attempt.
                CMessageDlg.ShowMessageDialog( frm, CMessageDlg.MsgName.SoundLlbraryLoadErr, CMessageDlg.MsgSubCode.LIBRARY, ErrorMessage);
            }

            return load;
        }
        #endregion

        #region "VTMLタグ"

        /// <summary>
        /// VTMLタグ挿入
        /// </summary>
        /// <param name="text">入力文章</param>
        /// <returns>出力文章</returns>
        public string InsertTag(string text)
        {
            try
            {
                // Null or empty text returns empty without reading the tag list.
                if (string.IsNullOrEmpty(text))
                {
                    return string.Empty;
                }
                // The whole text is the range, so this call never passes an out-of-range
                // substring.
                return InsertTag(text, 0, text.Length);
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// VTMLタグ挿入
        /// </summary>
        /// <param name="text">入力文章</param>
        /// <param name="start_index">開始</param>
        /// <param name="length">長さ</param>
        /// <returns>出力文章</returns>
        public string InsertTag(string text, int start_index, int length)
        {
            // Substring sits outside the try, so a bad range throws straight to the caller of this
            // overload.
            string output = text.Substring(start_index, length);

            try
            {
                //挿入位置が開始～終了の範囲内のタグ情報を取得
                List<CTagListElement> insert_tag = VtmlTagList.FindAll(x => start_index <= x.InsertIndex && x.InsertIndex <= (start_index + length));
                // Tags whose InsertIndex is in [start_index, start_index + length], inclusive at
                // both ends, so a tag at the very end goes after the last character.
                String insert_str = null;
                // nextIndexOffset counts characters inserted so far, because each insertion shifts
                // every later position in output.
                int nextIndexOffset = 0;

                //挿入位置＞挿入順番（開始OPEN＞終了CLOSE＞挿入INSERT）にソートしてループ
                foreach (CTagListElement tag in insert_tag.OrderBy(x => x.InsertIndex).ThenByDescending(t => t.Type))
                {
                    // Tags come sorted by position, with ties ordered by Type in descending enum
                    // order. MakeTag returns null for combinations it has no text for; Insert then
                    // throws, the catch logs it, and the text built so far is returned.
                    insert_str = MakeTag(tag.Tag, tag.Type, tag.Value);

                    // Example: start_index 5, tag at 8, and 3 characters already inserted gives 8
                    // - 5 + 3 = 6.
                    int index = tag.InsertIndex - start_index + nextIndexOffset;
                    // An out-of-range position shows one dialog per tag and skips that tag, and
                    // the loop goes on with the rest.
                    if (index < 0 || output.Length < index)
                    {
                        CMessageDlg.ShowMessageDialog( null, CMessageDlg.MsgName.IllegalPositionTag, CMessageDlg.MsgSubCode.NONE);
                    }
                    else
                    {
                        output = output.Insert(index, insert_str);
                        nextIndexOffset += insert_str.Length;
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }

            return output;
        }

        /// <summary>
        /// タグ列挙体をタグ文字列に変換
        /// </summary>
        /// <param name="tagNo">タグ列挙体</param>
        /// <param name="type">開始終了タイプ</param>
        /// <param name="value">値</param>
        /// <returns>タグ文字列</returns>
        private String MakeTag(CTagListElement.VTML_TagSet tagNo, CTagListElement.VTML_TagType type, int value)
        {
            // Stays null when the tag kind or type has no case below, for example CLOSE on a
            // single tag or any INSERT type.
            String tag = null;

            try
            {
                switch (tagNo)
                {
                    // 開始ー終了タグを指定するもの
                    case CTagListElement.VTML_TagSet.VTML_ACCENT:
                        // Paired tags: OPEN writes the start tag with value as its attribute, and
                        // CLOSE writes the matching end tag.
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "<vtml_accent level=\"" + value.ToString() + "\">";
                        else if (type == CTagListElement.VTML_TagType.CLOSE)
                            tag = "</vtml_accent>";
                        break;
                    // Break, pause and sentence-end produce one self-closing tag, only for OPEN.
                    case CTagListElement.VTML_TagSet.VTML_BREAK:
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "<vtml_break level=\"" + value.ToString() + "\"/>";
                        break;
                    case CTagListElement.VTML_TagSet.VTML_PAUSE:
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "<vtml_pause time=\"" + value.ToString() + "\"/>";
                        break;
                    case CTagListElement.VTML_TagSet.VTML_PHONEME:
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "<vtml_phoneme =\"" + value.ToString() + "\">";
                        else if (type == CTagListElement.VTML_TagType.CLOSE)
                            tag = "</vtml_phoneme>";
                        break;
                    case CTagListElement.VTML_TagSet.VTML_PITCH:
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "<vtml_pitch value=\"" + value.ToString() + "\">";
                        else if (type == CTagListElement.VTML_TagType.CLOSE)
                            tag = "</vtml_pitch>";
                        break;
                    case CTagListElement.VTML_TagSet.VTML_SAYAS:
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "<vtml_sayas =\"" + value.ToString() + "\">";
                        else if (type == CTagListElement.VTML_TagType.CLOSE)
                            tag = "</vtml_sayas>";
                        break;
                    case CTagListElement.VTML_TagSet.VTML_SENTEND:
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "<vtml_sentend level=\"" + value.ToString() + "\"/>";
                        break;
                    case CTagListElement.VTML_TagSet.VTML_SPEED:
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "<vtml_speed value=\"" + value.ToString() + "\">";
                        else if (type == CTagListElement.VTML_TagType.CLOSE)
                            tag = "</vtml_speed>";
                        break;
                    case CTagListElement.VTML_TagSet.VTML_SUB:
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "<vtml_sub =\"" + value.ToString() + "\">";
                        else if (type == CTagListElement.VTML_TagType.CLOSE)
                            tag = "</vtml_sub>";
                        break;
                    case CTagListElement.VTML_TagSet.VTML_VOLUME:
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "<vtml_volume value=\"" + value.ToString() + "\">";
                        else if (type == CTagListElement.VTML_TagType.CLOSE)
                            tag = "</vtml_volume>";
                        break;
                    // 単独タグを指定するもの
                    case CTagListElement.VTML_TagSet.VTML_NUMBER:
                        // The number marker is the two characters "^^" instead of a VTML tag.
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "^^";
                        break;
                        // タグを用いない記号で指定するもの
                    case CTagListElement.VTML_TagSet.ACCENT_MARK:
                        // Accent and break marks go into the text as the single characters "^" and
                        // "/" rather than tags.
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "^";
                        break;
                    case CTagListElement.VTML_TagSet.BREAK_MARK:
                        if (type == CTagListElement.VTML_TagType.OPEN)
                            tag = "/";
                        break;
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }

            return tag;
        }

        /// <summary>
        /// タグを追加
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="value">値</param>
        /// <param name="start_index">開始文字数</param>
        /// <param name="end_index">終了文字数</param>
        /// <param name="pause_type">無音区分(挿入の場合のみ使用)</param>
        public void AddTag(CTagListElement.VTML_TagSet tag, int value, int start_index, int end_index, CTagListElement.PauseTypeList pause_type)
        {
            try
            {
                // VtmlTagList.AddTagSet does the work; exceptions are only logged, so the caller
                // cannot tell whether the tag was added.
                VtmlTagList.AddTagSet(tag, value, start_index, end_index, pause_type);
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// タグを削除
        /// </summary>
        /// <param name="tag">タグ</param>
        /// <param name="start_index">開始文字数</param>
        /// <param name="end_index">終了文字数</param>
        public void DeleteTag(CTagListElement.VTML_TagSet tag, int start_index, int end_index)
        {
            try
            {
                // Removal is delegated to VtmlTagList.Delete with the tag kind and the range.
                VtmlTagList.Delete(tag, start_index, end_index);
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// タグ位置変更
        /// </summary>
        /// <param name="sentence">文章</param>
        /// <param name="index">文字数</param>
        public void UpdateTag(String sentence, int index)
        {
            try
            {
                // The difference is new length minus old length, e.g. old 10 and new 13 gives +3,
                // and a deletion gives a negative value; VtmlTagList.Update receives it with the
                // edit index.
                int len_diff = sentence.Length - OldSentence.Length;
                VtmlTagList.Update(index, len_diff);
                // OldSentence is saved only after Update succeeds, so the next call measures its
                // difference against this sentence.
                OldSentence = sentence;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// タグ全削除
        /// </summary>
        public void ClearTag()
        {
            try
            {
                // Clears only the main tag list; CopyTagList keeps its copied tags.
                VtmlTagList.Clear();
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// 無音区分の時間を更新
        /// </summary>
        public void UpdatePauseTime()
        {
            try
            {
                // Passes the short, middle and long pause values in that order; First throws on a
                // missing key, which is only logged.
                VtmlTagList.UpdatePauseTime(Function.ToInt(SetTbl.First(x => x.KeyName == "PouseShort").KeyValue),
                                             Function.ToInt(SetTbl.First(x => x.KeyName == "PouseMiddle").KeyValue),
                                            Function.ToInt(SetTbl.First(x => x.KeyName == "PouseLong").KeyValue));

            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// タグの情報を取得
        /// </summary>
        /// <param name="char_index">文字位置</param>
        /// <returns>タグ情報</returns>
        public string GetTagInfo(int char_index)
        {
            try
            {
                // Errors give an empty string, the same value used for a position with no tag
                // information.
                return VtmlTagList.GetTagInfo(char_index);
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                return string.Empty;
            }
            
        }
        #endregion

        #region "タグコピー＆ペースト"

        /// <summary>
        /// 指定文字列のタグをクロールタグリストにコピー
        /// </summary>
        /// <param name="start_index">コピー開始文字位置</param>
        /// <param name="copy_char_num">コピー文字数</param>
        public void CopyTag(int start_index, int copy_char_num)
        {
            try
            {
                CTagListElement tmp, tmp2 = null;
                // The copy list is cleared before anything else, so every copy replaces the
                // previous one, and an exception part-way leaves it partly filled.
                CopyTagList.Clear();
                //コピー位置が開始～終了の範囲内のタグ情報を取得
                List<CTagListElement> copy_tags = VtmlTagList.Where(x =>
                        //対象文字列内にあるタグ
                        start_index <= x.InsertIndex && x.InsertIndex <= (start_index + copy_char_num) ||
                        //対象文字列を丸っと含んでいるタグ
                        x.InsertIndex < start_index && (start_index + copy_char_num) < x.EndIndex).ToList();

                // copy_tags holds tags positioned inside [start_index, start_index +
                // copy_char_num] inclusive, plus tags that start before the range and end after
                // it.
                foreach (CTagListElement tag in copy_tags)
                {
                    // Each copy is shifted to positions relative to the range start; e.g. start 4
                    // and 6 characters turn InsertIndex 2 and EndIndex 12 into -2 and 8, clamped
                    // below to 0 and 6.
                    tmp = new CTagListElement(tag);

                    //開始終了位置再計算
                    tmp.InsertIndex -= start_index;
                    tmp.EndIndex -= start_index;

                    //コピー範囲外の位置は範囲内に収める
                    if (tmp.InsertIndex < 0)
                        tmp.InsertIndex = 0;
                    if (tmp.EndIndex > copy_char_num)
                        tmp.EndIndex = copy_char_num;

                    switch (tag.Type)
                    {
                        case CTagListElement.VTML_TagType.OPEN: //開始タグの場合
                            // An OPEN tag exactly at the range end is skipped because it would
                            // open with no text after it. If its CLOSE is not among copy_tags, a
                            // closing element at copy_char_num is added.
                            if (tag.InsertIndex != (start_index + copy_char_num))
                            {
                                CopyTagList.Add(tmp);
                                
                                //終了位置に終了タグがあるかどうか親戚タグを探す
                                if (!copy_tags.Any(x => x.InsertIndex == tag.EndIndex && x.Tag == tag.Tag && x.Type == CTagListElement.VTML_TagType.CLOSE))
                                {
                                    //なければ終了位置調整しコピー対象に追加
                                    CopyTagList.Add(new CTagListElement(tag.Tag, copy_char_num));
                                }
                            }
                            break;
                        case CTagListElement.VTML_TagType.CLOSE: //終了タグの場合
                            // A CLOSE tag exactly at the range start is skipped. If no OPEN with
                            // the same EndIndex was copied, that OPEN is looked up in the full
                            // list for its Value and a new element spanning 0 to the clamped end
                            // is added.
                            if (tag.InsertIndex != start_index)
                            {
                                CopyTagList.Add(tmp);

                                //開始位置に開始タグがあるかどうか親戚タグを探す
                                if (!copy_tags.Any(x => x.EndIndex == tag.EndIndex && x.Tag == tag.Tag && x.Type == CTagListElement.VTML_TagType.OPEN))
                                {
                                    //なければ開始位置調整しコピー対象に追加
                                    tmp2 = VtmlTagList.FirstOrDefault(x => x.EndIndex == tag.EndIndex && x.Tag == tag.Tag && x.Type == CTagListElement.VTML_TagType.OPEN);
                                    CopyTagList.Add(new CTagListElement(tag.Tag, tmp2.Value, 0, tmp.EndIndex));
                                }
                            }
                            break;
                        case CTagListElement.VTML_TagType.INSERT: //挿入タグの場合
                            // Insert tags exactly at the range start are left out, while those at
                            // the range end are kept.
                            if (tag.InsertIndex != start_index)
                            {
                                CopyTagList.Add(tmp);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        /// <summary>
        /// クロールタグリストのタグを指定文字列位置にペースト
        /// </summary>
        /// <param name="insert_index">ペースト開始文字位置</param>
        /// <param name="insert_char_num">ペースト文字数</param>
        public void PasteTag(int insert_index, int insert_char_num)
        {
            try
            {
                // SplitTag receives the paste position and length before any copied tag is added.
                VtmlTagList.SplitTag(insert_index, insert_char_num);
                CTagListElement tmp;
                foreach (CTagListElement tag in CopyTagList)
                {
                    // Each pasted tag is a new element built from the copied one and shifted by
                    // insert_index, so CopyTagList is unchanged and can be pasted again.
                    tmp = new CTagListElement(tag);
                    tmp.InsertIndex += insert_index;
                    tmp.EndIndex += insert_index;
                    VtmlTagList.Add(tmp);
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
            }
        }

        #endregion

        #region "メロリタンテーブル"

        /// <summary>
        /// 設定情報テーブルを取得する
        /// </summary>
        /// <returns>ロード結果</returns>
        public bool ReadSetting()
        {
            try
            {
                // SetTbl is passed by ref with false; on failure the accessor's ErrorMessage is
                // copied here for the caller.
                if (!DBSetting.ReadSystemSetting(ref SetTbl, false))
                {
                    ErrorMessage = DBSetting.ErrorMessage;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 設定情報テーブルを書き出しする
        /// </summary>
        /// <returns>ロード結果</returns>
        public bool WriteSetting()
        {
            try
            {
                // Writes SetTbl back as it currently stands; on failure the accessor's
                // ErrorMessage is copied here.
                if (!DBSetting.WriteSystemSetting(SetTbl))
                {
                    ErrorMessage = DBSetting.ErrorMessage;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                CLogFile.Error(this.GetType().Namespace + "->" + this.GetType().Name + "->" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "():" + ex.Message);
                return false;
            }
        }
        #endregion

        #region "デストラクタ"

        #region IDisposable Support

        private bool disposedValue;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">解放フラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!disposedValue)
            {
                // Lists are cleared and set to null and the settings accessor is disposed, so
                // later calls that use them throw, and most of those methods only log the error.
                if (disposing)
                {
                    VtmlTagList?.Clear();
                    VtmlTagList = null;

                    CopyTagList?.Clear();
                    CopyTagList = null;

                    SetTbl?.Clear();
                    SetTbl = null;

                    DBSetting?.Dispose();
                    DBSetting = null;
                }

                // Set even when disposing is false, so a later Dispose(true) does nothing.
                disposedValue = true;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを Dispose(bool disposing) に記述してください。
            Dispose(true);
        }
        #endregion

        #endregion
    }
}
