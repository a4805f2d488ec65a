/*
 * Checks user-entered values before they are accepted. CheckIpAdr rejects some IPv4 octet
 * combinations and puts the reason in ErrorMessage. The two LengthCheck overloads test a text
 * against a length limit and a set of refused characters, and they write the reason through a ref
 * string only when the text fails. Both overloads round-trip the text through the shared Shift_JIS
 * encoder and then pass each character to a helper that inspects its Shift_JIS bytes. LenB, LeftB,
 * MidB and RightB measure and cut strings by UTF-8 byte position, so their byte counts differ from
 * the Shift_JIS bytes used by the character checks.
 */
namespace ARS_900PC.Logic
{
    using System.Linq;
    using System.Text;


    /// <summary>
    /// 入力値チェッククラス
    /// </summary>
    internal class CInputCheckLogic
    {
        /// <summary> エンコーダー </summary>
        private static readonly Encoding ENC = Encoding.GetEncoding("Shift_JIS");

        /// <summary> ErrorMessageプロパティ </summary>
        public string ErrorMessage { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInputCheckLogic()
        {
            // なにも実装しない
        }

        /// <summary>
        /// IPアドレスとして入力可能な値かチェック
        /// </summary>
        /// <param name="OneOct">1つ目オクテット</param>
        /// <param name="TwoOct">2つ目オクテット</param>
        /// <param name="ThreeOct">3つ目オクテット</param>
        /// <param name="FourOct">4つ目オクテット</param>
        /// <returns>入力可の場合TRUE、入力不可の場合FALSE</returns>
        public bool CheckIpAdr(int OneOct, int TwoOct, int ThreeOct, int FourOct)
        {
            switch (OneOct)
            {
                case 0:         // 自ノードアドレス
                case 127:       // ループバックアドレス
                    ErrorMessage = "（クラスD、クラスE、ローカル・ループバックアドレス）";
                    return false;
                default:
                    if (OneOct >= 224)      // クラスD、クラスE
                    {
                        ErrorMessage = "（クラスD、クラスE、ローカル・ループバックアドレス）";
                        return false;
                    }
                    // The switch falls through for 1–126, 128–223 and negative values, which are
                    // then tested against the host-part patterns below.
                    break;
            }

            // 入力不可のネットワーク部の場合はFALSEを返す
            // ディレクティッド・ブロードキャスト

            if (OneOct > 0 && OneOct < 127 && TwoOct == 0 && ThreeOct == 0 && FourOct == 0)         // クラスA
            {
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            else if (OneOct > 0 && OneOct < 127 && TwoOct == 255 && ThreeOct == 255 && FourOct == 255)  // クラスA
            {
                // Example: 10.255.255.255.
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            else if (OneOct > 127 && OneOct < 192 && ThreeOct == 0 && FourOct == 0)         // クラスB
            {
                // Example: 172.16.0.0. The second octet is not examined for the 128–191 range.
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            else if (OneOct > 127 && OneOct < 192 && ThreeOct == 255 && FourOct == 255)  // クラスB
            {
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            else if (FourOct == 0)  // クラスC
            {
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            else if (FourOct == 255) // クラスC
            {
                // Likewise, any address that ends in 255 is refused, such as 192.168.1.255.
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            // Reached for addresses such as 192.168.1.10. ErrorMessage is not cleared on success,
            // so it still holds the text from an earlier failed call.
            return true;
        }

        /// <summary>
        /// 文字列長チェック
        /// </summary>
        /// <param name="itemName">「項目名」</param>
        /// <param name="workText">入力値</param>
        /// <param name="maxLength">最大入力可能文字数</param>
        /// <param name="isAnkOnly">半角文字のみチェックならtrue</param>
        /// <param name="mes">エラーメッセージ</param>
        /// <returns>[正常]true　[異常]false</returns>
        public bool LengthCheck(string itemName, string workText, int maxLength, bool isAnkOnly, ref string mes)
        {
            // Each later check runs only while ret is true, so mes receives only the first
            // failure's text and is left untouched when the text passes.
            bool ret = true;

            // 半角文字列化チェック
            if (ret)
            {
                // LenB counts UTF-8 bytes, so it equals Length only for all-ASCII text. "abc"
                // gives 3 and 3, while "aあ" gives 4 and 2 and fails. Half-width katakana also take
                // 3 UTF-8 bytes and fail here.
                if ((isAnkOnly == true) && (CInputCheckLogic.LenB(workText) != workText.Length))
                {
                    mes = string.Format("{0}に全角文字は指定できません。", itemName);
                    ret = false;
                }
            }

            // 入力桁数チェック
            if (ret && (CInputCheckLogic.LenB(workText) > maxLength))
            {
                // The limit is in UTF-8 bytes, so with maxLength 10 "あいう" (9 bytes) passes and
                // "あいうえ" (12 bytes) fails. A null workText throws from GetByteCount here or in the
                // check above.
                mes = string.Format("{0}の最大入力可能文字数({1}バイト) を超えています。({2}バイト)", itemName, maxLength, CInputCheckLogic.LenB(workText));
                ret = false;
            }

            // 機種依存文字チェック
            if (ret == true)
            {
                // A character that Shift_JIS cannot represent comes back changed after this round
                // trip, so the comparison on the next test fails.
                byte[] bytes = CInputCheckLogic.ENC.GetBytes(workText);
                string convStr = CInputCheckLogic.ENC.GetString(bytes);

                // The text must pass both tests. The round trip rejects characters outside
                // Shift_JIS, and CheckDependentChar then rejects mapped characters in the listed
                // two-byte ranges or single bytes from 0xA0 up. Any stops at the first character
                // it rejects.
                if (workText != convStr || workText.Any(elm => CheckDependentChar(elm)))
                {
                    mes = string.Format("{0}に使用できない文字が含まれています。", itemName);
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// パラメータに入力可能な値かチェック
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="workText">入力値</param>
        /// <param name="maxLength">最大長</param>
        /// <param name="mes">エラーメッセージ</param>
        /// <returns>[正常]true　[異常]false</returns>
        public static bool LengthCheck(string itemName, string workText, int maxLength, ref string mes)
        {
            // Unlike the instance overload, this version has no ASCII-only option and limits
            // UTF-16 characters rather than bytes, so "あいう" counts as 3.
            bool ret = true;

            // 入力桁数チェック
            if (ret && (workText.Length > maxLength))
            {
                mes = string.Format("{0}は{1}文字以下になるように入力してください。", itemName, maxLength);
                ret = false;
            }

            // 機種依存文字チェック
            if (ret == true)
            {
                byte[] bytes = CInputCheckLogic.ENC.GetBytes(workText);
                string convStr = CInputCheckLogic.ENC.GetString(bytes);

                // Uses the name variant, which accepts every single-byte character, including the
                // bytes from 0xA0 up that the instance overload refuses.
                if (workText != convStr || workText.Any(elm => CheckDependentCharForName(elm)))
                {
                    mes = string.Format("{0}に機種依存文字、特殊文字は使用できません。", itemName);
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// 機種依存文字をチェックする
        /// </summary>
        /// <param name="chr">チェック対象文字</param>
        /// <returns>true:機種依存文字あり　false:機種依存文字なし</returns>
        private bool CheckDependentChar(char chr)
        {
            // The character is encoded on its own so that the byte count shows whether Shift_JIS
            // gives it one byte or a two-byte pair.
            byte[] bytes = CInputCheckLogic.ENC.GetBytes(new char[] { chr });

            // 1バイト文字は0xA0以上(半角カナ等)をNGとする
            if (bytes.Length == 1)
            {
                // Single bytes 0x00–0x9F pass, and 0xA0–0xFF are refused.
                return (0xA0 <= bytes[0] && bytes[0] <= 0xFF) ? true : false;
            }

            // バイト変換結果が2Byte以外はNG
            if (bytes.Length != 2)
            {
                // Any result other than one or two bytes counts as refused.
                return true;
            }

            // 2バイト連結
            ushort code = (ushort)((bytes[0] << 8) | bytes[1]);

            // 機種依存文字
            if (((0x8540 <= code && code <= 0x889E)    // [8540]～[889E]
                || (0xEB40 <= code && code <= 0xEFFC)   // [EB40]～[EFFC]
                || (0xF040 <= code && code <= 0xFFFF))  // [F040]～[FFFF]
                )
            {
                // 機種依存文字
                return true;
            }
            // Two-byte codes outside all three ranges pass. For example, lead 0x88 with trail 0x9F
            // forms 0x889F, just past the first range, and is accepted.
            return false;
        }

        /// <summary>
        /// 機種依存文字をチェックする(名称用)
        /// </summary>
        /// <param name="chr">チェック対象文字</param>
        /// <returns>true:機種依存文字あり　false:機種依存文字なし</returns>
        private static bool CheckDependentCharForName(char chr)
        {
            // Applies the same byte test as CheckDependentChar, except that every single-byte
            // result is accepted. It is static because the static LengthCheck calls it.
            byte[] bytes = CInputCheckLogic.ENC.GetBytes(new char[] { chr });

            // バイト数が1バイトはOK
            if (bytes.Length == 1)
            {
                return false;
            }

            // バイト変換結果が2Byte以外はNG
            if (bytes.Length != 2)
            {
                return true;
            }

            // 2バイト連結
            var code = (ushort)((bytes[0] << 8) | bytes[1]);

            // 機種依存文字
            if (
                (0x8540 <= code && code <= 0x889E)    // [8540]～[889E]
                || (0xEB40 <= code && code <= 0xEFFC) // [EB40]～[EFFC]
                || (0xF040 <= code && code <= 0xFFFF) // [F040]～[FFFF]
            )
            {
                // 機種依存文字
                return true;
            }
            return false;
        }

        /// <summary>
        /// バイト数取得 (LenB)
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>バイト数</returns>
        public static int LenB(string target)
        {
            // ASCII counts 1 byte and a typical Japanese character 3, so "aあ" gives 4. A null
            // target throws ArgumentNullException.
            return System.Text.Encoding.GetEncoding("utf-8").GetByteCount(target);
        }

        /// <summary>
        /// 前からのバイト数取得 (LeftB)
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="size">サイズ</param>
        /// <returns>文字列</returns>
        public static string LeftB(string target, int size)
        {
            // Positions are 1-based, so this takes the first size bytes. For example LeftB("abcd",
            // 2) gives "ab", and a size past the end gives the whole text.
            return CInputCheckLogic.MidB(target, 1, System.Math.Min(size, CInputCheckLogic.LenB(target)));
        }

        /// <summary>
        /// 指定位置以降のバイト取得 (MidB)
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="pos">位置</param>
        /// <returns>文字列</returns>
        public static string MidB(string target, int pos)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("utf-8");
            byte[] byteArray = enc.GetBytes(target);
            // Position pos is 1-based, and the result runs from that byte to the end. MidB("abcd",
            // 2) uses index 1 and count 4 - 2 + 1 = 3, giving "bcd". A pos below 1 or beyond the
            // byte length plus 1 throws, and a start inside a multi-byte character decodes as
            // replacement characters.
            return enc.GetString(byteArray, pos - 1, byteArray.Length - pos + 1);
        }

        /// <summary>
        /// 真ん中からのバイト数取得 (MidB)
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="pos">位置</param>
        /// <param name="size">サイズ</param>
        /// <returns>文字列</returns>
        public static string MidB(string target, int pos, int size)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("utf-8");
            byte[] byteArray = enc.GetBytes(target);
            // MidB("abcdef", 3, 2) gives "cd". The count is not capped here, so pos - 1 + size
            // beyond the byte length throws ArgumentOutOfRangeException. LeftB caps size with LenB
            // before calling this overload.
            return enc.GetString(byteArray, pos - 1, size);
        }

        /// <summary>
        /// 後ろからのバイト数取得 (RightB)
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="size">サイズ</param>
        /// <returns>文字列</returns>
        public static string RightB(string target, int size)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("utf-8");
            byte[] byteArray = enc.GetBytes(target);
            // The start index is the byte length minus size, so RightB("abcd", 2) starts at index
            // 2 and returns "cd". A size larger than the byte length gives a negative index and
            // throws.
            return enc.GetString(byteArray, byteArray.Length - size, size);
        }
    }
}
