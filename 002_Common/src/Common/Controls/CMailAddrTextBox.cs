/*
 * Limits a single-line WinForms text box to the characters in LocalData.MailAddrInputLimit plus
 * Backspace. The same set applies to typed keys in OnKeyPress and to clipboard text in WndProc,
 * where disallowed characters are dropped and the rest replaces the selection. The permitted set
 * starts empty and only Init fills it, so Init must run before the user types; until then every
 * printable key and every pasted character is rejected. IME is disabled, and the ImeMode and
 * Multiline setters ignore assignments.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Common.Controls
{
    public class CMailAddrTextBox : TextBox
    {
        /// <summary>
        /// 入力を許可する値
        /// </summary>
        private char[] AllowKeyChars = new char[] { };


        /// <summary>
        /// 入力を許可する値
        /// </summary>
        private char[] OtherAllowKeyChars = new char[] { ControlChars.Back           // バックスペース
        };

        /// <summary>
        /// デフォルト値
        /// </summary>
        [DescriptionAttribute("コントロールの初期値を設定します。")]
        [CategoryAttribute("データ")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public string DefaultValue { get; set; } = string.Empty;

        public CMailAddrTextBox()
        {
            // Set on base because the ImeMode override below discards values.
            base.ImeMode = ImeMode.Disable;
        }

        [BrowsableAttribute(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public new ImeMode ImeMode
        {
            get { return base.ImeMode; }
            set { }
        }

        [BrowsableAttribute(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public new bool Multiline
        {
            get { return base.Multiline; }
            set { }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            Text = DefaultValue;
            // Replaces the empty initial set with a new array built from the setting as it is now,
            // so later changes to MailAddrInputLimit take effect only when Init runs again.
            AllowKeyChars = LocalData.MailAddrInputLimit.ToCharArray();
        }

        /// <summary>
        /// キー入力イベント
        /// エラーチェックは通過時のイベントで行う
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // コントロールキー（BackSpaceキー等）は常に通す
            if (char.IsControl(e.KeyChar))
            {
                // Control characters, including Backspace and Ctrl shortcut codes, skip the
                // filter.
                return;
            }

            // 許可された文字もしくはバックスペース以外は無効
            if (Array.IndexOf(AllowKeyChars, e.KeyChar) < 0 && Array.IndexOf(OtherAllowKeyChars, e.KeyChar) < 0)
            {
                // A character found in neither array is marked handled and is not inserted; e.g. a
                // space is rejected when the configured set lacks one.
                e.Handled = true;
            }
        }

        /// <summary>
        /// メッセージプロシージャ
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // 貼り付け
            if (m.Msg == Win32API.WM_PASTE && Clipboard.ContainsText())
            {
                // 入力を許可する値を取得
                var AllowedCharacters = OtherAllowKeyChars.Concat(AllowKeyChars);

                // クリップボードに格納された値に対して不許可値を除去する
                string ValideClipboardValue = new string((from w in Clipboard.GetText().ToCharArray().ToList()
                                                          where AllowedCharacters.Any(a => a == w)
                                                          select w).ToArray());

                // 選択されたテキストを置き換え
                SelectedText = ValideClipboardValue;
            }
            else
            {
                // Non-paste messages, and pastes with no text on the clipboard, get the default
                // TextBox handling; a text paste is replaced by the filtered insert above, and
                // base never sees it.
                base.WndProc(ref m);
            }
        }
    }
}
