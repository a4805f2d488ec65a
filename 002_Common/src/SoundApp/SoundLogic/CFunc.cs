/*
 * Validates a text value for a named item. The text must fit within a character limit, must
 * survive conversion to Shift_JIS unchanged, and must not use the two-byte code ranges that
 * CheckDependentCharForName rejects. On failure LengthCheck returns false and writes a message
 * naming the item into mes; on success mes keeps the value the caller passed in.
 */
using System.Text;
using System.Linq;

namespace SoundApp.SoundLogic
{
    public class CFunc
    {
        /// <summary>
        /// Three inclusive ranges of two-byte Shift_JIS codes, each written as lead byte × 256 +
        /// trail byte; a character whose encoding falls in any of them is rejected.
        /// </summary>
        private const ushort FIRST_MIN = 0x8540;
        private const ushort FIRST_MAX = 0x889E;
        private const ushort SECOND_MIN1 = 0xEB40;
        private const ushort SECOND_MAX1 = 0xEFFC;
        private const ushort THIRD_MIN = 0xF040;
        private const ushort THIRD_MAX = 0xFFFF;

        public static bool LengthCheck(string itemName, string workText, int maxLength, ref string mes)
        {
            bool ret = true;

            // Length counts UTF-16 chars. For example, "abcd" with maxLength 3 yields a message
            // that ends in (4文字), and the encoding check is skipped.
            if (ret && workText.Length > maxLength)
            {
                mes = string.Format("{0}の最大入力可能文字数({1}文字) を超えています。({2}文字)", itemName, maxLength, workText.Length);
                ret = false;
            }
            if (ret)
            {
                // Characters that Shift_JIS cannot encode are replaced during GetBytes, so
                // decoding the bytes no longer equals the input and the text fails. Text that
                // passes this check is then scanned character by character.
                Encoding win932 = Encoding.GetEncoding("Shift_JIS");
                //文字列をSJISに変換
                byte[] b1 = win932.GetBytes(workText);

                //SJISの文字列をUniCodeに変換し比較
                if (workText != win932.GetString(b1)
                    || workText.Any(elm => CheckDependentCharForName(elm)))
                {
                    mes = string.Format("{0}に使用できない文字が含まれています。", itemName);
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 文字コードチェック。機種依存文字が見つかったらTrue
        /// </summary>
        /// <returns>False 機種依存文字OK、True 機種依存文字NG</returns>
        private static bool CheckDependentCharForName(char chr)
        {
            byte[] b1 = Encoding.GetEncoding("Shift_JIS").GetBytes(new char[] { chr });
            if (b1.Length == 1)
            {
                return false;
            }
            else if (b1.Length == 2)
            {
                // The lead byte goes in the high half. Bytes 0x88 0x9E give 0x889E, the top of the
                // first range, which is rejected, while 0x88 0x9F give 0x889F, which passes.
                ushort us = (ushort)((b1[0] << 8) | b1[1]);
                if (
                     (FIRST_MIN <= us && us <= FIRST_MAX)
                  || (SECOND_MIN1 <= us && us <= SECOND_MAX1)
                  || (THIRD_MIN <= us && us <= THIRD_MAX)
                )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Any other byte count, zero included, counts as a dependent character.
                return true;
            }
        }

        #region "コンストラクタ/デストラクタ"
        public CFunc()
        {
        }
        #endregion
    }
}
