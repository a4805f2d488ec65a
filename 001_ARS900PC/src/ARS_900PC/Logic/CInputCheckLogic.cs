/*
 * Validates user-entered IPv4 octets and text fields, and cuts strings by UTF-8 byte count.
 * CheckIpAdr rejects first octets of 0, 127 or above 223. It also rejects host parts that are all
 * zeros or all 255 for the first octet's range, and any last octet of 0 or 255, leaving the reason
 * in ErrorMessage. Both LengthCheck overloads test length first, then round-trip the text through
 * the shared Shift_JIS encoder and test each character's encoded bytes, reporting the first
 * failure through the ref message. LenB, LeftB, MidB and RightB count and cut UTF-8 bytes using
 * 1-based positions.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Common.Logic;

namespace ARS_900PC.Logic
{
    /// <summary>
    /// 入力チェックロジック(何も継承しない）。
    /// </summary>
    class CInputCheckLogic
    {
        #region プロパティ

        /// <summary>
        /// エラー時のエラー内容文字列を取得・設定します。
        /// </summary>
        public string ErrorMessage { get; set; }
        #endregion

        /// <summary>
        /// Shared by both LengthCheck overloads for the round-trip test; the two per-character
        /// checks build their own Shift_JIS encoder on each call.
        /// </summary>
        private static readonly Encoding ENC = Encoding.GetEncoding("Shift_JIS");

        #region コンストラクタ
        public CInputCheckLogic()
        {
        }
        #endregion

        #region メソッド

        /// <summary>
        /// IPアドレス入力値の制限をチェック・設定する。
        /// </summary>
        /// <param name="OneOct">IPアドレス1オクテット</param>
        /// <param name="TwoOct">IPアドレス2オクテット</param>
        /// <param name="ThreeOct">IPアドレス3オクテット</param>
        /// <param name="FourOct">IPアドレス4オクテット</param>
        /// <returns>true：チェック成功、false：チェック失敗</returns>
        public bool CheckIpAdr(int OneOct, int TwoOct, int ThreeOct, int FourOct)
        {
            if(OneOct == 0 || OneOct == 127 || 223 < OneOct)
            {
                ErrorMessage = "（クラスD、クラスE、ローカル・ループバックアドレス）";
                return false;
            }
            if(0 < OneOct && OneOct < 127 && TwoOct == 0 && ThreeOct == 0 && FourOct == 0)
            {
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            if(0 < OneOct && OneOct < 127 && TwoOct == 255 && ThreeOct == 255 && FourOct == 255)
            {
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            if(127 < OneOct && OneOct < 192 && ThreeOct == 0 && FourOct == 0)
            {
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            if(127 < OneOct && OneOct < 192 && ThreeOct == 255 && FourOct == 255)
            {
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            if(FourOct == 0)
            {
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            if(FourOct == 255)
            {
                ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 文字列の長さをチェックする。
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="workText">文字列</param>
        /// <param name="maxLength">MAXサイズ(byte)</param>
        /// <param name="isAnkOnly">半角文字のみ許可するか</param>
        /// <param name="mes">エラーメッセージ</param>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        public bool LengthCheck(string itemName, string workText, int maxLength, bool isAnkOnly, ref string mes)
        {
            // The checks run in order and stop at the first failure, and mes is left untouched
            // when all pass; a null workText throws inside LenB or the encoder.
            bool retVal = true;
            if(retVal)
            {
                // LenB counts UTF-8 bytes, where every non-ASCII character takes at least two, so
                // any difference means a non-ASCII character: "ab" gives 2 against 2, while "aé"
                // gives 3 against 2.
                if(isAnkOnly && LenB(workText) != workText.Length)
                {
                    mes = string.Format("{0}に全角文字は指定できません。", itemName);
                    retVal = false;
                }
            }
            // maxLength is measured in UTF-8 bytes, so "あい" counts 6 and fails a limit of 5.
            if(retVal && LenB(workText) > maxLength)
            {
                mes = string.Format("{0}の最大入力可能文字数({1}バイト) を超えています。({2}バイト)", itemName, maxLength, LenB(workText));
                retVal = false;
            }
            if(retVal)
            {
                // Characters Shift_JIS cannot map are replaced during encoding, so the decoded
                // text no longer equals the input; characters that survive the round trip are
                // still tested one by one by CheckDependentChar.
                byte[] chk = ENC.GetBytes(workText);
                if(workText != ENC.GetString(chk) || workText.Any(elm => CheckDependentChar(elm)))
                {
                    mes = string.Format("{0}に使用できない文字が含まれています。", itemName);
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// 文字列の長さをチェックする。
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="workText">文字列</param>
        /// <param name="maxLength">MAXサイズ(文字数)</param>
        /// <param name="mes">エラーメッセージ</param>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        public static bool LengthCheck(string itemName, string workText, int maxLength, ref string mes)
        {
            bool retVal = true;
            if(retVal)
            {
                // This overload measures maxLength in UTF-16 characters, not bytes, so "あい" counts
                // 2; a null workText throws here.
                if(workText.Length > maxLength)
                {
                    mes = string.Format("{0}は{1}文字以下になるように入力してください。", itemName, maxLength);
                    retVal = false;
                }
            }
            if(retVal)
            {
                byte[] chk = ENC.GetBytes(workText);
                // The name variant is used, which accepts every character that encodes to a single
                // byte.
                if(workText != ENC.GetString(chk) || workText.Any(elm => CheckDependentCharForName(elm)))
                {
                    // 「機種依存文字・特殊文字・UNICODE」を指定
                    mes = string.Format("{0}に機種依存文字、特殊文字は使用できません。", itemName);
                    retVal = false;
                }
            }
            return retVal;
        }
        #endregion

        #region 機種依存文字チェック
        /// <summary>
        /// 機種依存文字チェック
        /// </summary>
        /// <param name="chr">チェック文字</param>
        /// <returns>機種依存文字判定結果(true：機種依存文字あり、false：機種依存文字なし)</returns>
        private bool CheckDependentChar(char chr)
        {
            // Each character is encoded on its own, so the result length is normally 1 or 2; any
            // other length is treated as dependent.
            byte[] chk = Encoding.GetEncoding("Shift_JIS").GetBytes(new char[] { chr });
            // 1バイトチェック
            if(chk.Length == 1)
            {
                // 0xA0(半角カタカナ始まり)からNG
                return (0xA0 <= chk[0] && chk[0] <= 0xFF);
            }
            else if(chk.Length != 2)
            {
                // NG
                return true;
            }
            // 2バイトチェック
            UInt16 check = (UInt16)((chk[0] << 8) | (chk[1]));
            // The lead byte becomes the high byte, so the bytes 0x88, 0x9F form 0x889F, one past
            // the first range's end and outside the other two, which returns false.
            if((0x8540 <= check && check <= 0x889E) || (0xEB40 <= check && check <= 0xEFFC) || (0xF040 <= check && check <= 0xFFFF))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 機種依存文字チェック （氏名限定）
        /// </summary>
        /// <param name="chr">チェック文字</param>
        /// <returns>機種依存文字判定結果(true：機種依存文字あり、false：機種依存文字なし)</returns>
        private static bool CheckDependentCharForName(char chr)
        {
            // This differs from CheckDependentChar only in accepting every single-byte result,
            // including 0xA0 to 0xFF.
            byte[] chk = Encoding.GetEncoding("Shift_JIS").GetBytes(new char[] { chr });
            // 1バイトチェック
            if(chk.Length == 1)
            {
                // 1バイト文字はOK
                return false;
            }
            else if(chk.Length != 2)
            {
                // NG
                return true;
            }
            // 2バイトチェック
            UInt16 check = (UInt16)((chk[0] << 8) | (chk[1]));
            if((0x8540 <= check && check <= 0x889E) || (0xEB40 <= check && check <= 0xEFFC) || (0xF040 <= check && check <= 0xFFFF))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// バイト数を返します
        /// </summary>
        /// <param name="target">調査対象文字列</param>
        /// <returns>文字列のバイト数</returns>
        public static int LenB(string target)
        {
            // Counts UTF-8 bytes, not Shift_JIS bytes: "aあ" gives 1 + 3 = 4.
            Encoding enc = Encoding.GetEncoding("utf-8");
            return enc.GetByteCount(target);
        }

        /// <summary>
        /// 文字列の左からバイト数分を返します
        /// </summary>
        /// <param name="target">対象の文字列</param>
        /// <param name="size">バイト数</param>
        /// <returns>文字列の左からバイト数分の文字列</returns>
        public static string LeftB(string target, int size)
        {
            // size is clamped to the byte length, so LeftB("abc", 5) returns "abc"; a cut inside a
            // multi-byte character decodes to a replacement character.
            return MidB(target,1,Math.Min(size, LenB(target)));
        }

        /// <summary>
        /// 文字列の指定したバイト位置から全ての文字を返します。
        /// </summary>
        /// <param name="target">対象の文字列</param>
        /// <param name="pos">指定したバイト位置</param>
        /// <returns>指定したバイト位置から後の全ての文字</returns>
        public static string MidB(string target, int pos)
        {
            Encoding enc = Encoding.GetEncoding("utf-8");
            byte[] byteSJIS = enc.GetBytes(target);
            // pos is 1-based: MidB("abcde", 3) starts at byte index 2 and takes 3 bytes, giving
            // "cde"; a pos below 1 or above the byte length plus 1 throws
            // ArgumentOutOfRangeException.
            return enc.GetString(byteSJIS, (pos - 1), byteSJIS.Length - (pos - 1)); //(Utf8B)
        }

        /// <summary>
        /// 文字列の指定したバイト位置から指定したバイト数ぶんの文字列を返します
        /// </summary>
        /// <param name="target">対象の文字列</param>
        /// <param name="pos">指定したバイト位置</param>
        /// <param name="size">指定したバイト数</param>
        /// <returns>指定したバイト位置から指定したバイト数ぶんの文字列</returns>
        public static string MidB(string target, int pos, int size)
        {
            Encoding enc = Encoding.GetEncoding("utf-8");
            byte[] byteSJIS = enc.GetBytes(target);
            // The range is not clamped: MidB("abcde", 2, 2) gives "bc", and a range running past
            // the end throws ArgumentOutOfRangeException.
            return enc.GetString(byteSJIS, (pos - 1), size); //(Utf8B)
        }

        /// <summary>
        /// 文字列の右側から指定したバイト数ぶんの文字列を返します
        /// </summary>
        /// <param name="target">対象の文字列</param>
        /// <param name="size">指定したバイト数</param>
        /// <returns>右側から指定したバイト数ぶんの文字列</returns>
        public static string RightB(string target, int size)
        {
            Encoding enc = Encoding.GetEncoding("utf-8");
            byte[] byteSJIS = enc.GetBytes(target);
            // RightB("abcde", 2) starts at offset 5 - 2 = 3, giving "de"; a size above the byte
            // length makes the offset negative and throws.
            return enc.GetString(byteSJIS, byteSJIS.Length - size, size); //(Utf8B)
        }
        #endregion
    }
}
