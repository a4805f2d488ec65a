/*
 * Provides phone-number text boxes that accept ASCII digits plus '*' and '#', and also '/' while
 * AllowKyePause is true. The base class filters typed characters in OnKeyPress; on a text paste it
 * drops every other character before the rest replaces the selection. IME is disabled, and the
 * ImeMode and Multiline setters ignore assignments. The derived class keeps that key filter,
 * changes only the paste path, and also cuts the filtered text to the room MaxLength leaves. Both
 * read AllowKyePause at each key or paste, so it can be toggled at run time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;


namespace Common.Controls
{
    /// <summary>
    /// 電話番号に特化したテキストボックス
    /// </summary>
    public class CPhoneNumTextBox : TextBox
    {
        /// <summary>
        /// 入力を許可する値
        /// </summary>
        private char[] AllowKeyChars = new char[] {
            ControlChars.Back           // バックスペース
            , '*', '#'
        };


        /// <summary>
        /// 入力を許可する値
        /// </summary>
        private char[] AllowKeyCharsPause = new char[] {
            ControlChars.Back           // バックスペース
            , '*', '#', '/'
        };

        /// <summary>
        /// デフォルト値
        /// </summary>
        [DescriptionAttribute("コントロールの初期値を設定します。")]
        [CategoryAttribute("データ")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public string DefaultValue { get; set; } = string.Empty;

        public CPhoneNumTextBox()
        {
            // Set on base because the ImeMode override below discards every assignment.
            base.ImeMode = ImeMode.Disable;
        }

        /// <summary>
        /// 数字以外の入力可能文字にポーズ（/）を追加する
        /// </summary>
        [DescriptionAttribute("数字以外で入力可能な文字にポーズを追加します。")]
        [CategoryAttribute("データ")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool AllowKyePause { get; set; }

        [BrowsableAttribute(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public new ImeMode ImeMode
        {
            get { return base.ImeMode; }
            // Assignments are dropped, so IME stays disabled.
            set { }
        }

        [BrowsableAttribute(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public new bool Multiline
        {
            get { return base.Multiline; }
            // The ignored setter keeps the box single-line.
            set { }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Copies DefaultValue into Text; nothing else is reset.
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
                // Backspace and Ctrl shortcut codes pass unchecked; pastes are then filtered in
                // WndProc.
                return;
            }

            // 数値もしくは許可された記号以外は無効
            if (AllowKyePause)
            {
                // Pause mode folds both tests into one condition: a character is rejected only
                // when it is neither a digit nor in AllowKeyCharsPause, so '/' passes here but not
                // in the branch below.
                if ((e.KeyChar < '0' || '9' < e.KeyChar) && Array.IndexOf(AllowKeyCharsPause, e.KeyChar) < 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (e.KeyChar < '0' || '9' < e.KeyChar)
                {
                    // E.g. '-' or '(' is neither a digit nor '*' or '#', so it is rejected.
                    if (Array.IndexOf(AllowKeyChars, e.KeyChar) < 0)
                    {
                        e.Handled = true;
                    }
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
                IEnumerable<char> AllowedCharacters = null;

                // Chooses the character set at paste time: '12/34#' is pasted whole with pause on,
                // and as '1234#' with it off.
                if (AllowKyePause)
                {
                    AllowedCharacters = "0123456789".ToCharArray().Concat(AllowKeyCharsPause);
                }
                else
                {
                    AllowedCharacters = "0123456789".ToCharArray().Concat(AllowKeyChars);
                }

                // クリップボードに格納された値に対して不許可値を除去する
                var ValideClipboardValue = new string((from w in Clipboard.GetText().ToCharArray().ToList()
                                                       where AllowedCharacters.Any(a => a == w)
                                                       select w).ToArray());

                // 選択されたテキストを置き換え
                SelectedText = ValideClipboardValue;
            }
            else
            {
                // Default handling for everything except a paste with text on the clipboard.
                base.WndProc(ref m);
            }
        }
    }

    /// <summary>
    /// CPhoneNumTextBoxを拡張した独自コントロール
    /// </summary>
    public class CPhoneNumTextBoxEx : CPhoneNumTextBox
    {
        /// <summary>
        /// 入力を許可する値
        /// </summary>
        private char[] AllowKeyChars = new char[] {
            ControlChars.Back           // バックスペース
            , '*', '#'
        };

        /// <summary>
        /// 入力を許可する値
        /// </summary>
        private char[] AllowKeyCharsPause = new char[] {
            ControlChars.Back           // バックスペース
            , '*', '#', '/'
        };

        /// <summary>
        /// Nothing extra to set up: the base constructor has already disabled IME.
        /// </summary>
        public CPhoneNumTextBoxEx()
        {
        }

        /// <summary>
        /// Repeats the paste filter with its own copies of the character arrays, because the base
        /// arrays are private. It then limits the result to the room left, computed as MaxLength -
        /// (TextLength - selected length). With MaxLength 11, 9 characters present and 2 selected,
        /// the room is 4, so '090-1234-5678', filtered to '09012345678', inserts only '0901'. Typed
        /// keys still go through the inherited OnKeyPress.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 貼り付け
            if (m.Msg == Win32API.WM_PASTE && Clipboard.ContainsText())
            {
                // 入力を許可する値を取得
                IEnumerable<char> AllowedCharacters = null;

                // The pause flag is inherited, so the same switch governs typing and this paste
                // path.
                if (AllowKyePause)
                {
                    AllowedCharacters = "0123456789".ToCharArray().Concat(AllowKeyCharsPause);
                }
                else
                {
                    AllowedCharacters = "0123456789".ToCharArray().Concat(AllowKeyChars);
                }

                // クリップボードに格納された値に対して不許可値を除去する
                string GetClipboardValue = new string((from w in Clipboard.GetText().ToCharArray().ToList()
                                                       where AllowedCharacters.Any(a => a == w)
                                                       select w).ToArray());

                // 残りの入力可能文字数を取得
                int iRemLength = MaxLength - (TextLength - SelectedText.Length);

                // 残りの入力可能文字数が貼り付けする文字数に満たない場合
                if (iRemLength < GetClipboardValue.Length)
                {
                    // 最大長さ以外は入力できないので、入力可能な文字数の残りの数の場所数分だけ数値を貼る
                    GetClipboardValue = GetClipboardValue.Substring(0, iRemLength);
                }

                // 選択されたテキストを置き換え
                SelectedText = GetClipboardValue;
            }
            else
            {
                // Other messages go to the base class's WndProc, which passes them on to the
                // default TextBox handling.
                base.WndProc(ref m);
            }
        }
    }
}
