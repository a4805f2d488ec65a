/*
 * Turns strings into DES-encrypted byte arrays and back, and converts byte arrays to and from
 * hexadecimal text. EncryptString and DecryptBytes each build a fresh provider through InitDes,
 * which takes both key and IV from one constant and sets ECB mode with zero padding. The two
 * directions therefore match only while that setup is unchanged. Errors are logged via CLogFile
 * and turned into return values instead of exceptions: an empty array, an empty or message string,
 * or null. ToHexString and FromHexString are inverse conversions that can carry the encrypted
 * bytes as text.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Common.Base;

namespace Common.Logic
{
    /// <summary>
    /// DESによる暗号化、複合化を行うstaticなclassです
    /// </summary>
    public class CCryptography
    {

        /// <summary>
        /// 暗号化キー
        /// </summary>
        private const string DES_KEY = "CHANGEME";


      
        /// <summary>
        /// 文字列をDESによる暗号化を行います
        /// </summary>
        /// <param name="stringIn">暗号化する文字列</param>
        /// <returns>暗号化したバイト配列 エラーの場合、空のバイト配列(0バイト)</returns>
        public static byte[] EncryptString(string stringIn)
        {
            // The result starts as a zero-length array, so any failure, including a null string
            // rejected by GetBytes, returns an empty array rather than null.
            byte[] returnBytes = new byte[0];

            try
            {
                byte[] inputByte = Encoding.UTF8.GetBytes(stringIn);

                using (DESCryptoServiceProvider des = InitDes())
                {
                    using (MemoryStream msE = new MemoryStream())
                    {
                        using (CryptoStream crE = new CryptoStream(msE, des.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            crE.Write(inputByte, 0, inputByte.Length);
                            // FlushFinalBlock pads the last block with zeros, so the output is a
                            // whole multiple of the 8-byte DES block size.
                            crE.FlushFinalBlock();
                        };
                        // The array is read after the CryptoStream block has closed the stream;
                        // MemoryStream.ToArray still works on a closed stream.
                        returnBytes = msE.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }

            return returnBytes;


        }

        /// <summary>
        /// DESによる暗号化したデータを復号化します
        /// </summary>
        /// <param name="bytesIn">暗号化した配列</param>
        /// <returns>暗号化していない文字列 エラーの場合、空文字</returns>
        public static string DecryptBytes(byte[] bytesIn)
        {
            string strRet = string.Empty;

            // Null input, empty input, or a length that is not a multiple of DES_KEY.Length
            // returns an empty string without any decryption attempt.
            if (bytesIn == null || bytesIn.Length == 0 ||
                (bytesIn.Length % DES_KEY.Length) != 0)
            {
                return string.Empty;
            }

            try
            {

                using (DESCryptoServiceProvider des = InitDes())
                {
                    using (MemoryStream msD = new MemoryStream(bytesIn))
                    {
                        using (CryptoStream crD = new CryptoStream(msD, des.CreateDecryptor(), CryptoStreamMode.Read))
                        {
                            using (StreamReader srD = new StreamReader(crD, Encoding.UTF8))
                            {
                                // The decryptor leaves zero padding in place, so trailing NUL
                                // characters are stripped here. Any NUL that was part of the
                                // original string is removed as well.
                                strRet = srD.ReadToEnd().Replace("\0", "");
                            }
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                // On a decryption failure the method returns a user-facing message with the
                // exception text, not an empty string, so the result is non-empty on this path.
                return string.Format("パスワードの複合化に失敗しました。パスワードを再設定してください。\n({0})", ex.Message);
            }

            return strRet;


        }
       

        /// <summary>
        /// DES暗号化、複合化を初期化を行います
        /// </summary>
        /// <returns>DESCryptoServiceProvider</returns>
        private static DESCryptoServiceProvider InitDes()
        {
            DESCryptoServiceProvider desRet = new DESCryptoServiceProvider();

            try
            {
                // The same key bytes are used as the IV. If the Key setter rejects them, the error
                // is logged and the provider is still returned with whatever settings were applied
                // before the failure.
                byte[] keyByte = Encoding.UTF8.GetBytes(DES_KEY);
                desRet.Key = keyByte;
                desRet.IV = keyByte;
                desRet.Mode = CipherMode.ECB;
                desRet.Padding = PaddingMode.Zeros;

            }
            catch (Exception ex)
            {
                CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + ex.Message);

            }
            return desRet;
        }


        /// <summary>
        /// Byteの配列を16進数(0～F)の文字列に変換します
        /// </summary>
        /// <param name="bytes">Byteの配列</param>
        /// <returns>バイナリ値</returns>
        public static string ToHexString(byte[] bytes)
        {
            try
            {
                // BitConverter produces text like "AB-01-FF". Removing the dashes gives uppercase
                // "AB01FF", two characters per byte. A null array throws here, and the method
                // returns an empty string.
                return BitConverter.ToString(bytes).Replace("-", string.Empty);
            }
            catch (Exception ex)
            {
                CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
                return string.Empty;
            }
        }



        /// <summary>
        /// 16進数(0～F)の文字列をByteの配列に変換します
        /// </summary>
        /// <param name="str">16進数文字列</param>
        /// <returns>FromHex値</returns>
        public static byte[] FromHexString(string str)
        {
            byte[] bytes = null;
            try
            {
                // An odd-length string ignores its last character, so "ABC" gives the single byte
                // 0xAB. If a pair is not valid hex, the partly filled array is returned. A null
                // str leaves bytes as null.
                int length = str.Length / 2;
                bytes = new byte[length];

                int offset = 0;
                for (int i = 0; i < length; i++)
                {
                    bytes[i] = Convert.ToByte(str.Substring(offset, 2), 16);
                    offset += 2;
                }
            }
            catch (Exception ex)
            {
                CLogFile.Error(MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }

            return bytes;
        }





    }
}
