/*
 * Wraps TextBox to add a DefaultValue that Init copies into Text; input is not filtered, and IME
 * and Multiline stay at the TextBox defaults.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// 汎用でテキストボックスとして使えそうなコントロール
    /// </summary>
    public class CStandardTextBox : TextBox
    {
        /// <summary>
        /// デフォルト値
        /// </summary>
        [DescriptionAttribute("コントロールの初期値を設定します。")]
        [CategoryAttribute("データ")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public string DefaultValue { get; set; } = string.Empty;

        public CStandardTextBox()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Resets the text to DefaultValue, which is an empty string unless it has been set.
            Text = DefaultValue;
        }

        /// <summary>
        /// キー入力イベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only forwards to the base, so every character is accepted.
            base.OnKeyPress(e);
        }
    }
}
