/*
 * Restricts a single-line WinForms text box to the ASCII digits 0-9 on two paths: OnKeyPress
 * rejects typed characters, and WndProc catches the paste message, strips every other character
 * from the clipboard text and inserts the rest over the selection. IME input is switched off in
 * the constructor, and the ImeMode and Multiline setters discard assignments, so callers cannot
 * turn either back on. Init resets the text to DefaultValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Common.Controls
{
    public class CDigitTextBox : TextBox
    {
        /// <summary>
        /// 入力を許可する数値
        /// </summary>
        private char[] AllowKeyChars = new char[] {
            ControlChars.Back           // バックスペース
        };

        /// <summary>
        /// デフォルト値
        /// </summary>
        [DescriptionAttribute("コントロールの初期値を設定します。")]
        [CategoryAttribute("データ")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public string DefaultValue { get; set; } = string.Empty;

        public CDigitTextBox()
        {
            // Writes through base because this class's own ImeMode setter ignores every value.
            base.ImeMode = ImeMode.Disable;
        }

        [BrowsableAttribute(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public new ImeMode ImeMode
        {
            get { return base.ImeMode; }
            // Empty setter: assignments from code or the designer are dropped, so IME stays
            // disabled.
            set { }
        }

        [BrowsableAttribute(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public new bool Multiline
        {
            get { return base.Multiline; }
            // Writes are ignored, so the box stays single-line whatever callers set.
            set { }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            Text = DefaultValue;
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
                // Control characters such as Backspace and the Ctrl+C, Ctrl+V and Ctrl+X codes
                // return here before any check; the paste itself is then filtered in WndProc.
                return;
            }

            // 数値もしくはバックスペース以外は無効
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                // AllowKeyChars holds only Backspace, which the control-character check above
                // already let through, so in practice any non-digit, e.g. 'a' or '-', reaches the
                // Handled assignment.
                if (Array.IndexOf(AllowKeyChars, e.KeyChar) < 0)
                {
                    e.Handled = true;
                }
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
                IEnumerable<char> allowedCharacters = "0123456789".ToCharArray().Concat(AllowKeyChars);

                // クリップボードに格納された値に対して不許可値を除去する
                string ValideClipboardValue = new string((from w in Clipboard.GetText().ToCharArray().ToList()
                                                          where allowedCharacters.Any(a => a == w)
                                                          select w).ToArray());

                // 選択されたテキストを置き換え
                SelectedText = ValideClipboardValue;
            }
            else
            {
                // A paste with text on the clipboard is diverted above and never reaches base, so
                // the default paste does not run; e.g. '03-12a4' inserts '03124'. Every other
                // message, including a paste when the clipboard holds no text, gets the normal
                // TextBox handling.
                base.WndProc(ref m);
            }
        }
    }
}
