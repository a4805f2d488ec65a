/*
 * Static helpers shared across the application. They cover tolerant parsing of text to numbers and
 * booleans with fallback defaults, packing dotted IP or version strings into four bytes, UTF-8
 * byte-based substrings, byte-array padding, slicing and copying, validating input length and
 * characters against Shift_JIS, folder creation and deletion, and percentage calculation. The
 * parse helpers use TryParse and return a default instead of throwing, and several byte and string
 * helpers catch exceptions, log them through CLogFile and return an empty result. Character
 * validation uses the shared Shift_JIS encoding Enc: a round trip rejects characters Shift_JIS
 * cannot hold, and code ranges flag machine-dependent and extension characters.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using Common.Base;
using Microsoft.VisualBasic.FileIO;
using ARS_900PC.Base;
using System.IO;
using System.Diagnostics;

namespace Common.Logic
{
    /// <summary>
    /// 共通機能クラスです
    /// </summary>
    public class Function
    {

        /// <summary>
        /// Shift-JISエンコーディングを保持
        /// </summary>
        static readonly Encoding Enc = Encoding.GetEncoding("Shift_JIS");



        /// <summary>
        /// Int32型への変換
        /// （変換エラー時は、初期値を返す）
        /// </summary>
        /// <param name="Output">[OUT]変換結果</param>
        /// <param name="Input">変換対象文字列</param>
        /// <param name="DefaultVal">初期値</param>
        /// <returns>True:正常変換 False:エラー</returns>
        public static bool ToInt(ref int Output, string Input, int DefaultVal)
        {
            int workVal = 0;

            // Output is always assigned: the parsed value on success, or DefaultVal otherwise,
            // including when Input is null.
            if (Int32.TryParse(Input, out workVal))
            {
                Output = workVal;
                return true;
            }
            else
            {
                Output = DefaultVal;
                return false;
            }
        }


        /// <summary>
        /// Int32型への変換
        /// （変換エラー時は、初期値を返す）
        /// </summary>
        /// <param name="Input">変換対象文字列</param>
        /// <param name="DefaultVal">初期値</param>
        /// <returns>変換結果</returns>
        public static int ToInt(string Input, int DefaultVal)
        {
            int workVal = 0;

            // Null, empty, out-of-range or non-integer text such as "1.5" or "3000000000" all
            // return DefaultVal.
            if (Int32.TryParse(Input, out workVal))
            {
                return workVal;
            }
            else
            {
                return DefaultVal;
            }
        }


        /// <summary>
        /// Int32型への変換
        /// （変換エラー時は、初期値を返す）
        /// </summary>
        /// <param name="inputValue">変換対象文字列</param>
        /// <returns>変換結果</returns>
        public static int ToInt(object inputValue)
        {
            // inputValue.ToString() means a null object throws instead of returning 0. A boxed
            // 12.7 becomes "12.7", which fails integer parsing and returns 0, not 12.
            return ToInt(inputValue.ToString(), 0);
        }


        /// <summary>
        /// Int32型への変換
        /// （変換エラー時は、初期値を返す）
        /// </summary>
        /// <param name="inputValue">変換対象文字列</param>
        /// <param name="defaultValue">初期値</param>
        /// <returns>変換結果</returns>
        public static int ToInt(object inputValue, int defaultValue)
        {
            // Same conversion through ToString, so a null object throws and a fractional number
            // falls back to defaultValue.
            return ToInt(inputValue.ToString(), defaultValue);
        }

        /// <summary>
        /// Byte型への変換
        /// （変換エラー時は、初期値を返す）
        /// </summary>
        /// <param name="input">変換対象文字列</param>
        /// <param name="defVal">初期値</param>
        /// <returns>変換結果</returns>
        public static byte ToByte(string input, byte defVal)
        {
            byte workVal = 0;

            // byte.TryParse rejects negative values and values above 255, so "256" and "-1" both
            // return defVal.
            if (byte.TryParse(input, out workVal))
            {
                return workVal;
            }
            else
            {
                return defVal;
            }
        }

        /// <summary>
        /// short型への変換
        /// （変換エラー時は、初期値を返す）
        /// </summary>
        /// <param name="input">変換対象文字列</param>
        /// <param name="defVal">初期値</param>
        /// <returns>変換結果</returns>
        public static short ToInt16(string input, short defVal)
        {
            short workVal = 0;

            // Values outside -32768 to 32767 fail parsing and return defVal.
            if (short.TryParse(input, out workVal))
            {
                return workVal;
            }
            else
            {
                return defVal;
            }
        }

        /// <summary>
        /// ushort型への変換
        /// （変換エラー時は、初期値を返す）
        /// </summary>
        /// <param name="input">変換対象文字列</param>
        /// <param name="defVal">初期値</param>
        /// <returns>変換結果</returns>
        public static ushort ToUInt16(string input, ushort defVal)
        {
            ushort workVal = 0;

            // Values outside 0 to 65535, such as "-1" or "70000", return defVal.
            if (ushort.TryParse(input, out workVal))
            {
                return workVal;
            }
            else
            {
                return defVal;
            }
        }


        #region ToBool

        /// <summary>
        /// Bool型への変換
        /// （変換エラー時は、初期値を返す）
        /// </summary>
        /// <param name="input">変換対象文字列</param>
        /// <param name="defVal">初期値</param>
        /// <returns>変換結果</returns>
        public static bool ToBool(string input, bool defVal)
        {
            bool workVal = false;

            // bool.TryParse accepts only "True" or "False", in any case and with surrounding
            // whitespace. "1" and "0" fall back to defVal; IntStrToBool handles those.
            if (bool.TryParse(input, out workVal))
            {
                return workVal;
            }
            else
            {
                return defVal;
            }
        }


        /// <summary>
        /// 数値文字列からBool型への変換
        /// （変換エラー時は、初期値を返す）
        /// </summary>
        /// <param name="input">変換対象文字列</param>
        /// <param name="defVal">初期値</param>
        /// <returns>変換結果</returns>
        public static bool IntStrToBool(string input, bool defVal)
        {
            // Only the exact strings "1" and "0" are recognised, so " 1", "01" and null return
            // defVal.
            if ("1" == input)
            {
                return true;
            }

            if ("0" == input)
            {
                return false;
            }

            return defVal;

        }

        /// <summary>
        /// Int型からBool型への変換
        /// （1ならTrue、それ以外ならFalse）
        /// </summary>
        /// <param name="Input"></param>
        /// <returns></returns>
        public static bool IntToBool(int Input)
        {
            // Only the value 1 maps to true; 0, 2 and -1 all give false.
            if (Input == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// BootからIntへの変換
        /// （Trueなら1、Falseなら0）
        /// </summary>
        /// <param name="Input"></param>
        /// <returns></returns>
        public static int BoolToInt(bool Input)
        {
            if (Input)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        
        }

        #endregion



        #region ToDecimal

        /// <summary>
        /// decimal型への変換
        /// （変換エラー時は、初期値を返す）
        /// </summary>
        /// <param name="inputValue">変換対象文字列</param>
        /// <returns>変換結果</returns>
        public static decimal ToDecimal(object inputValue)
        {
            // A null object throws from ToString. Parsing follows the current culture, so the
            // accepted decimal separator depends on it.
            return ToDecimal(inputValue.ToString(), decimal.Zero);
        }


        /// <summary>
        /// decimal型への変換
        /// （変換エラー時は、初期値を返す）
        /// </summary>
        /// <param name="Input">変換対象文字列</param>
        /// <param name="DefaultVal">初期値</param>
        /// <returns>変換結果</returns>
        public static decimal ToDecimal(string Input, decimal DefaultVal)
        {
            decimal workVal = 0;

            if (decimal.TryParse(Input, out workVal))
            {
                return workVal;
            }
            else
            {
                return DefaultVal;
            }
        }


        #endregion


        #region IpToBinary

        /// <summary>
        /// IPアドレスのbyte[]表現へ変換を行います
        /// </summary>
        /// <param name="ip">IP文字列　例 192.168.1.2</param>
        /// <returns>バイナリ (C0 A8 01 02)</returns>
        public static byte[] IpToBinary(string ip)
        {
            // Split followed by Resize to 4 always yields exactly four parts: missing parts become
            // null and parse to 0, and extra parts are dropped. Each part is parsed as an int and
            // cast to byte, so 300 wraps to 44 and non-numeric parts become 0. For example, "10.0"
            // gives 0A 00 00 00 and "1.2.3.4.5" gives 01 02 03 04.
            var workAryStr = ip.Split('.');
            Array.Resize(ref workAryStr, 4);

            return new byte[] { (byte)ToInt(workAryStr[0], 0) }
                    .Concat(new byte[] { (byte)ToInt(workAryStr[1], 0) })
                    .Concat(new byte[] { (byte)ToInt(workAryStr[2], 0) })
                    .Concat(new byte[] { (byte)ToInt(workAryStr[3], 0) })
                    .ToArray();

        }


        /// <summary>
        /// IPアドレスの文字列表現へ変換を行います
        /// </summary>
        /// <param name="ip">バイナリ (C0 A8 01 02)</param>
        /// <returns>IP文字列　例 192.168.1.2</returns>
        public static string BinaryToIp(byte[] ip)
        {
            var workRetByte = new ArraySegment<byte>(ip).ToArray();
            Array.Resize<byte>(ref workRetByte, 4);

            return string.Join(".", workRetByte.Select(i => i.ToString()).ToArray());


        }
        #endregion



        /// <summary>
        /// Byte数値の取得（String型）
        /// </summary>
        /// <param name="target">データ</param>
        /// <returns>Byte数値</returns>
        public static int LenB(string target)
        {
            try
            {
                // Counts UTF-8 bytes, so ASCII counts as 1 and most Japanese characters as 3; "aあ"
                // gives 4. A null target throws inside, and the method returns 0.
                return Encoding.GetEncoding("utf-8").GetByteCount(target);
            }
            catch (Exception ex)
            {
                CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return 0;
            }
        }


        /// <summary>
        /// 左から数えて、Byte数分の文字列の取り出し（String型）
        /// </summary>
        /// <param name="target">データ</param>
        /// <param name="size">取り出すByte数</param>
        /// <returns>文字列</returns>
        public static string LeftB(string target, int size)
        {

            // Positions are 1-based, so position 1 starts at the first byte.
            return MidB(target, 1, size);

        }

        /// <summary>
        /// 指定位置から、Byte数分の文字列の取り出し（String型）
        /// </summary>
        /// <param name="target">データ</param>
        /// <param name="pos">データの開始位置(Byte)</param>
        /// <returns>文字列</returns>
        public static string MidB(string target, int pos)
        {
            try
            {
                Encoding encoding = Encoding.GetEncoding("utf-8");
                byte[] src = encoding.GetBytes(target);
                // pos is a 1-based byte position, so "abcde" with pos 2 gives "bcde". Cutting
                // through a multi-byte UTF-8 sequence decodes the fragment as replacement
                // characters rather than throwing. A pos beyond the data throws, and the method
                // returns empty.
                return encoding.GetString(src, pos - 1, src.Length - pos + 1);

            }
            catch (Exception ex)
            {
                CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return string.Empty;
            }

        }

        /// <summary>
        /// 指定位置から、Byte数分の文字列の取り出し（String型）
        /// </summary>
        /// <param name="target">データ</param>
        /// <param name="pos">データの開始位置(Byte)</param>
        /// <param name="size">取り出すByte数</param>
        /// <returns>文字列</returns>
        public static string MidB(string target, int pos, int size)
        {
            try
            {
                Encoding encoding = Encoding.GetEncoding("utf-8");
                byte[] src = encoding.GetBytes(target);
                // For example, "abcdef" with pos 3 and size 2 gives "cd". A range running past the
                // end throws, and the method returns empty.
                return encoding.GetString(src, pos - 1, size);

            }
            catch (Exception ex)
            {
                CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return string.Empty;
            }

        }

        /// <summary>
        /// 右側から、Byte数分の文字列の取り出し（String型）
        /// </summary>
        /// <param name="target">データ</param>
        /// <param name="size">取り出すByte数</param>
        /// <returns>文字列</returns>
        public static string RightB(string target, int size)
        {
            try
            {
                Encoding encoding = Encoding.GetEncoding("utf-8");
                byte[] src = encoding.GetBytes(target);
                // Takes the last size bytes. A size larger than the byte count makes the start
                // negative, which throws, and the method returns empty.
                return encoding.GetString(src, src.Length - size, size);

            }
            catch (Exception ex)
            {
                CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// バイト配列のコピーを行います(Cntで指定した長さ分)
        /// 足りない場合は配列を0xFFで埋めて返します
        /// </summary>
        /// <param name="In">バイト配列</param>
        /// <param name="Cnt">Cntで指定した長さ分</param>
        /// <returns>0xFFで埋めたバイト配列</returns>
        public static byte[] BytesCopyPaddingff(byte[] In, int Cnt)
        {
            // Out is pre-filled with 0xFF, so any position not copied from In stays 0xFF, and a
            // longer In is truncated. For example, In {1,2} with Cnt 4 gives 01 02 FF FF.
            byte[] Out = Enumerable.Repeat((byte)0xff, Cnt).ToArray();

            if (In.Length > Cnt)
            {
                Array.Copy(In, Out, Cnt);
            }
            else
            {
                Array.Copy(In, Out, In.Length);
            }
            return Out;
        }

        /// <summary>
        /// バイト配列を0xFFが出るまでの個数を抑制します
        /// 上限を超えていた場合は上限までを返します
        /// </summary>
        /// <param name="In">バイト配列</param>
        /// <param name="Cnt">抑制する上限</param>
        /// <returns>0xFFで埋めたバイト配列</returns>
        public static byte[] BytesCopySuppressionff(byte[] In, int Cnt)
        {
            int cnt = 0;

            // Returns the part of In before the first 0xFF, looking at no more than Cnt bytes, so
            // {41,42,FF,43} with Cnt 4 gives {41,42}. If In is shorter than Cnt and has no earlier
            // 0xFF, indexing throws, and this method does not catch it.
            for (cnt = 0; cnt < Cnt; cnt++)
            {
                if (In[cnt] == 0xFF)
                {
                    break;
                }
            }

            byte[] Out = new byte[cnt];

            if (cnt > 0)
            {
                Array.Copy(In, Out, cnt);
            }
            return Out;
        }


        /// <summary>
        /// 配列の部分配列を返す
        /// </summary>
        /// <param name="val">配列</param>
        /// <param name="idx">開始位置</param>
        /// <param name="cnt">終了位置で指定した長さ分</param>
        /// <returns>部分配列</returns>
        public static byte[] GetSubArray(byte[] val, int idx, int cnt)
        {
            byte[] byteResult = null;

            try
            {
                // A null source becomes empty, so any positive cnt then throws inside Array.Copy
                // and the catch returns an empty array.
                if (null == val)
                {
                    val = new byte[0];
                }

                // The whole slice must lie inside val. Unlike BytesCopy, a short source is an
                // error rather than a zero-filled tail.
                byteResult = new byte[cnt];

                Array.Copy(val, idx, byteResult, 0, cnt);
            }
            catch (Exception ex)
            {
                byteResult = new byte[0];
                CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }

            return byteResult;
        }




        /// <summary>
        /// 部分配列を引数の配列に連結する
        /// </summary>
        /// <param name="val">配列</param>
        /// <param name="idx">開始位置</param>
        /// <param name="cnt">終了位置で指定した長さ分</param>
        /// <returns>部分配列</returns>
        public static byte[] ByteConcat(byte[] val, byte[] sub, int cnt)
        {
            byte[] byteResult = new byte[0];
            try
            {
                if (null == val)
                {
                    val = new byte[0];
                }

                // Takes the first cnt bytes of sub and appends them to val as a new array, so val
                // {1}, sub {7,8,9} and cnt 2 give {1,7,8}. A null or too-short sub returns an
                // empty array, which also discards val.
                byteResult = new byte[cnt];

                Array.Copy(sub, 0, byteResult, 0, cnt);

                val = val.Concat(byteResult).ToArray();


            }
            catch (Exception ex)
            {
                CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return new byte[0];
            }

            return val;
        }




        /// <summary>
        /// 入力文字のチェックを行います
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="workText">値</param>
        /// <param name="maxLength">最大バイト長</param>
        /// <param name="isAnkOnly">半角のみかどうか true半角のみ</param>
        /// <param name="mes">エラー時のメッセージ</param>
        /// <returns>true:OK false:NG</returns>
        public static bool LengthCheck(string itemName, string workText, int maxLength, bool isAnkOnly, ref string mes)
        {

            //存在するかどうか
            bool bolRetVal = true;

            //ANKのみ
            if (bolRetVal)
            {
                // LenB counts UTF-8 bytes, so it equals the character count only when every
                // character is one-byte ASCII. Half-width katakana take 3 UTF-8 bytes and are
                // rejected here too. Checks stop at the first failure, so only one message is
                // produced.
                if (isAnkOnly && LenB(workText) != workText.Length)
                {
                    mes = string.Format("{0}に全角文字は指定できません。", itemName);
                    bolRetVal = false;
                }
            }

            //バイト長チェック
            if (bolRetVal)
            {
                // maxLength is compared with the UTF-8 byte count, not the Shift_JIS one, so "あ"
                // counts as 3 bytes.
                if (LenB(workText) > maxLength)
                {
                    mes = string.Format("{0}の最大入力可能文字数({1}バイト) を超えています。({2}バイト)",
                                        itemName, maxLength, LenB(workText));
                    bolRetVal = false;

                }
            }

            //使用不可文字チェック
            if (bolRetVal)
            {
                // Encoding through Shift_JIS and back alters any character Shift_JIS cannot
                // represent, so an inequality means an unsupported character. Each character is
                // then checked by CheckDependentChar.
                byte[] src = Enc.GetBytes(workText);

                if (workText != Enc.GetString(src) || workText.Any(elm => CheckDependentChar(elm)))
                {
                    mes = string.Format("{0}に使用できない文字が含まれています。", itemName);
                    bolRetVal = false;
                }
            }

            // mes is written only when a check fails; on success it keeps the value it came in
            // with.
            return bolRetVal;

        }

        /// <summary>
        /// 入力文字のチェックを行います
        /// （文字列だけの判定を行い サーバー取得時と同じ処理)
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="workText">値</param>
        /// <param name="maxLength">最大バイト長</param>
        /// <param name="mes">エラー時のメッセージ</param>
        /// <returns>true:OK false:NG</returns>
        public static bool LengthCheck(string itemName, string workText, int maxLength, ref string mes)
        {

            //存在するかどうか
            bool bolRetVal = true;

            //バイト長チェック
            if (bolRetVal)
            {
                // This overload counts characters, not bytes, and does not reject half-width
                // characters as a group.
                if (workText.Length > maxLength)
                {
                    mes = string.Format("{0}の最大入力可能文字数({1}文字) を超えています。({2}文字)",
                                        itemName, maxLength, workText.Length);
                    bolRetVal = false;

                }
            }

            //使用不可文字チェック
            if (bolRetVal)
            {
                byte[] src = Enc.GetBytes(workText);

                // Uses the same Shift_JIS round trip, but CheckDependentCharForName accepts every
                // single-byte character, including half-width katakana.
                if (workText != Enc.GetString(src) || workText.Any(elm => CheckDependentCharForName(elm)))
                {
                    mes = string.Format("{0}に使用できない文字が含まれています。", itemName);
                    bolRetVal = false;
                }
            }

            return bolRetVal;

        }




        /// <summary>
        /// バイトデータに変換して1byteの場合は半角カナだけを弾き、
        /// それ以上のサイズの場合はShift-JISコードで機種依存文字・外字の領域を依存文字とする
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        public static bool CheckDependentChar(char chr)
        {

            // A single-byte Shift_JIS result of 0xA0 or above lies in the half-width katakana area
            // and counts as dependent, while lower values pass. Any encoding that is neither 1 nor
            // 2 bytes counts as dependent.
            byte[] src = Enc.GetBytes(new[] { chr });
            if (src.Length == 1)
            {
                return (0xA0 <= src[0]);
            }
            else if (src.Length != 2)
            {
                return true;
            }

            // The two bytes form a big-endian code. For example, bytes 0x87 0x40 give 0x8740,
            // which falls in 0x8540–0x889E and is flagged. Codes from 0xF040 up are flagged as
            // extension characters.
            var code = (ushort)((src[0] << 8) | (src[1] & 0xFF));

            //機種依存文字
            if (0x8540 <= code && code <= 0x889E)
            {
                return true;
            }
            //第2水準以降の領域
            if (0xEB40 <= code && code <= 0xEFFC)
            {
                return true;
            }

            //外字・拡張文字
            return (0xF040 <= code);
        }


        /// <summary>
        /// バイトデータに変換して1byteの場合は許可し、
        /// それ以上のサイズの場合はShift-JISコードで機種依存文字・外字の領域を依存文字とする
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        private static bool CheckDependentCharForName(char chr)
        {

            byte[] src = Enc.GetBytes(new[] { chr });
            if (src.Length == 1)
            {
                // Every single-byte character is allowed here; this is the only difference from
                // CheckDependentChar.
                return false;
            }
            else if (src.Length != 2)
            {
                return true;
            }

            var code = (ushort)((src[0] << 8) | (src[1] & 0xFF));

            //機種依存文字
            if (0x8540 <= code && code <= 0x889E)
            {
                return true;
            }
            //第2水準以降の領域
            if (0xEB40 <= code && code <= 0xEFFC)
            {
                return true;
            }

            //外字・拡張文字
            return (0xF040 <= code);
        }



        /// <summary>
        /// 指定したフォルダの作成を行います
        /// </summary>
        /// <param name="basePath">ベースフォルダ(フルパス)</param>
        /// <param name="dirName">作成するフォルダ名</param>
        public static void CreateDir(string basePath, string dirName)
        {
            // The folder path is joined with a backslash, and an existing folder is left
            // untouched.
            if (!FileSystem.DirectoryExists(String.Format(@"{0}\{1}", basePath, dirName)))
            {
                FileSystem.CreateDirectory(String.Format(@"{0}\{1}", basePath, dirName));
            }
        }


        /// <summary>
        /// 指定したフォルダの削除を行います
        /// </summary>
        /// <param name="dirPath">削除するパス</param>
        public static void DeleteDir(string dirPath)
        {

            if (FileSystem.DirectoryExists(dirPath))
            {
                DirectoryInfo target = new DirectoryInfo(dirPath);
                // Read-only attributes are cleared first because a recursive Delete fails on
                // read-only items.
                RemoveReadonlyFile(target);
                target.Delete(true);
            }
        
        }

        /// <summary>
        /// 指定したフォルダの読み取り属性を削除を行います
        /// </summary>
        /// <param name="dirPath">削除するパス</param>
        public static void RemoveReadonlyAttribute(string dirPath)
        {

            if (FileSystem.DirectoryExists(dirPath))
            {
                RemoveReadonlyFile(new DirectoryInfo(dirPath));
            }

        }

        /// <summary>
        /// DirectoryInfoで読み取り属性を削除します
        /// </summary>
        /// <param name="dirInfo">DirectoryInfo</param>
        private static void RemoveReadonlyFile(DirectoryInfo dirInfo)
        {
            // Clears ReadOnly on this folder and its files, then recurses into subfolders, so the
            // whole tree becomes writable. Setting Normal also drops other attributes such as
            // Hidden, but only on items that were read-only.
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                dirInfo.Attributes = FileAttributes.Normal;
            }

            foreach (FileInfo fileTarget in dirInfo.GetFiles())
            {
                if ((fileTarget.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fileTarget.Attributes = FileAttributes.Normal;
                }
            }

            foreach (DirectoryInfo dirTarget in dirInfo.GetDirectories())
            {
                RemoveReadonlyFile(dirTarget);
            }
        }


        /// <summary>
        /// アプリケーションのバージョン情報を取得して、バイナリで返します
        /// </summary>
        /// <returns>バイナリバージョン</returns>
        public static byte[] GetAppVer()
        {
            return IpToBinary(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }


        /// <summary>
        /// SoundApp.exeのバージョン情報を取得して、バイナリで返します
        /// </summary>
        /// <returns>バイナリバージョン</returns>
        public static byte[] GetSoundVer()
        {

            // A missing SoundApp.exe throws from GetVersionInfo, and a null FileVersion throws in
            // Split; neither is caught here.
            return  IpToBinary(FileVersionInfo.GetVersionInfo(ProgramBase.MakeFullPath("SoundApp.exe")).FileVersion);
        }

        /// <summary>
        /// バイト配列のコピーを行います(Cntで指定した長さ分)
        /// </summary>
        /// <param name="In">元データ</param>
        /// <param name="pos">開始位置</param>
        /// <param name="Cnt">Cof Byte</param>
        /// <returns></returns>
        public static byte[] BytesCopy(byte[] In, int pos, int Cnt)
        {
            byte[] Out = new byte[Cnt];

            // Bytes past the end of In stay 0. For example, a 5-byte In with pos 3 and Cnt 4
            // copies 2 bytes and returns {In[3], In[4], 0, 0}. A pos beyond In.Length gives a
            // negative length and throws.
            if (In.Length - pos > Cnt)
            {

                Array.Copy(In, pos, Out, 0, Cnt);
            }
            else
            {
                Array.Copy(In, pos, Out, 0, In.Length - pos);
            }
            return Out;
        }

        /// <summary>
        /// null値なら数値0を返却する
        /// </summary>
        /// <param name="value">チェック対象値</param>
        /// <returns>null時：数値0/上記以外：チェック対象値</returns>
        public static int NullToZero(string value)
        {
            int setValue = 0;

            // Any unparseable text, not just null, returns 0.
            if (int.TryParse(value, out setValue))
            {
                return setValue;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// 率計算（小数点以下は切り捨てる）
        /// （計算内容：valの値がamount値に対する割合を求める）
        /// </summary>
        /// <param name="val">対象値</param>
        /// <param name="amount">合計値</param>
        /// <returns>率値</returns>
        public static int CalcRate(int val, int amount)
        {
            int iPercentage = 0;

            if (amount != 0)
            {
                // The values go through decimal so the division is not integer division, and the
                // result is truncated toward zero. For example, val 2 and amount 3 give 66.66… and
                // return 66, while val -1 and amount 3 give -33. A result outside the Int32 range
                // fails ToInt and returns 0, and an amount of 0 returns 0 without dividing.
                iPercentage = ToInt(
                                    Math.Truncate(
                                        (Function.ToDecimal(val.ToString(), 0) /
                                         Function.ToDecimal(amount.ToString(), 0)
                                        ) * 100
                                        ).ToString(), 0);
            }

            return iPercentage;

        }


    }
}
