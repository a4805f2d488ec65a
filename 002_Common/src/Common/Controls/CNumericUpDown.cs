/*
 * Extends NumericUpDown so that, while wrapping is on, stepping past either end jumps to the
 * opposite end. In wrap mode, Maximum and Minimum are stored one step outside the range that
 * callers see through MaximumValue and MinimumValue. When Value lands on one of those outer
 * bounds, OnValueChanged calls RotateNumericValue to move it before the event is raised. Enter
 * runs the same check on the typed text but clamps to the nearer end instead. OnKeyDown suppresses
 * keys other than digits, editing keys and arrow keys.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Common.Controls
{
    public class CNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// 循環
        /// </summary>
        private bool IsWrap = true;

        /// <summary>
        /// 初期値
        /// </summary>
        private object InitValue = 0;

        public CNumericUpDown()
        {
            this.TextAlign = HorizontalAlignment.Right;
            base.ImeMode = ImeMode.Disable;
            // Goes through the ValueWrap setter, so the default 0..100 range is stored as Minimum
            // -1 and Maximum 101, while MinimumValue and MaximumValue still report 0..100.
            ValueWrap = IsWrap;
        }

        /// <summary>
        /// 入力可能な最大文字数
        /// </summary>
        [DescriptionAttribute("コントロールに入力できる最大文字数を指定します。")]
        [CategoryAttribute("動作")]
        [EditorBrowsableAttribute(EditorBrowsableState.Always)]
        [DefaultValueAttribute(32767)]
        public new int MaxLength
        {
            // Reaches the inner edit box as the second child control; the cast assumes that child
            // is a TextBox.
            get { return ((TextBox)this.Controls[1]).MaxLength; }
            set { ((TextBox)this.Controls[1]).MaxLength = value; }
        }

        /// <summary>
        /// 値の循環有無
        /// </summary>
        [DescriptionAttribute("値が最小値から最大値またはその逆にループするか指定します。")]
        [CategoryAttribute("動作")]
        [EditorBrowsableAttribute(EditorBrowsableState.Always)]
        [DefaultValueAttribute(true)]
        public new bool ValueWrap
        {
            get { return IsWrap; }
            set
            {
                IsWrap = value;

                // Each assignment shifts the bounds, even when the flag already had that value, so
                // setting true twice widens the stored range by two steps on each side.
                if (IsWrap)
                {
                    this.Maximum += 1;
                    this.Minimum -= 1;
                }
                else
                {
                    this.Maximum -= 1;
                    this.Minimum += 1;
                }
            }
        }

        /// <summary>
        /// 入力可能な最大値
        /// </summary>
        [DescriptionAttribute("入力可能な最大値を指定します。")]
        [CategoryAttribute("動作")]
        [EditorBrowsableAttribute(EditorBrowsableState.Always)]
        public new decimal MaximumValue
        {
            // With wrap on, e.g. a stored Maximum of 10 reads as 9; the setter adds the step back,
            // so MaximumValue = 9 stores 10.
            get { return IsWrap ? this.Maximum - 1 : this.Maximum; }
            set { this.Maximum = IsWrap ? value + 1 : value; }
        }

        /// <summary>
        /// 入力可能な最小値
        /// </summary>
        [DescriptionAttribute("入力可能な最小値を指定します。")]
        [CategoryAttribute("動作")]
        [EditorBrowsableAttribute(EditorBrowsableState.Always)]
        public new decimal MinimumValue
        {
            get { return IsWrap ? this.Minimum + 1 : this.Minimum; }
            // Mirror of MaximumValue: while wrapping, MinimumValue = 0 stores Minimum -1.
            set { this.Minimum = IsWrap ? value - 1 : value; }
        }

        /// <summary>
        /// 値
        /// </summary>
        [DescriptionAttribute("データベースから取得した値を設定します。")]
        [CategoryAttribute("データ")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public object SelectedValue
        {
            get
            {
                // A blank or whitespace box returns the text itself, so callers get a string
                // rather than a decimal and can tell an empty field from 0.
                if (string.IsNullOrWhiteSpace(Text))
                {
                    return Text;
                }
                else
                {
                    return this.Value;
                }
            }
            set
            {
                // Any value whose string form parses as a decimal goes on to the range check;
                // input that does not parse is ignored without error.
                if (decimal.TryParse(value.ToString(), out decimal dResult))
                {
                    // The check uses the stored bounds, so in wrap mode the outer sentinel values
                    // themselves pass, and OnValueChanged then handles them.
                    if (dResult >= Minimum && dResult <= Maximum)
                    {
                        this.Value = dResult;
                        this.Text = this.Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// デフォルト値
        /// </summary>
        [DescriptionAttribute("コントロールの初期値を設定します。")]
        [CategoryAttribute("データ")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public object DefaultValue
        {
            get { return InitValue; }
            set
            {
                // Same parse and bounds check as SelectedValue; an accepted value is stored as a
                // decimal, and any other value keeps the previous default, initially the integer
                // 0.
                if (decimal.TryParse(value.ToString(), out decimal dResult))
                {
                    if (dResult >= Minimum && dResult <= Maximum)
                    {
                        InitValue = dResult;
                    }
                }
            }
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
        public new decimal Maximum
        {
            // Hidden from the designer so the range is edited through MaximumValue; direct writes
            // skip the wrap offset.
            get { return base.Maximum; }
            set { base.Maximum = value; }
        }

        [BrowsableAttribute(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public new decimal Minimum
        {
            get { return base.Minimum; }
            set { base.Minimum = value; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Reuses SelectedValue's parse and range check, so a default that no longer fits
            // bounds changed since it was set is skipped without notice.
            SelectedValue = InitValue;
        }

        /// <summary>
        /// 値域設定ボタンクリック時の挙動
        /// Maximum(Minimum)で止まらず循環するように
        /// </summary>
        private void RotateNumericValue(bool pressEnterKey)
        {
            // Without wrap the base NumericUpDown keeps Value within Minimum and Maximum, and
            // nothing is done here.
            if (!IsWrap)
            {
                return;
            }

            // Non-integer text such as an empty box or '1.5' counts as Minimum, which the Enter
            // branch then turns into the lowest visible value.
            if (!int.TryParse(Text, out int iNu))
            {
                iNu = (int)Minimum;
            }

            // After Enter, or while unfocused, the typed text is checked and clamped to the nearer
            // visible end: with visible 0..9 (stored -1..10), typing 15 gives 9 and an empty box
            // gives 0.
            if (pressEnterKey || !this.Focused)
            {
                if (this.Maximum <= iNu)
                {
                    this.Text = $"{Maximum - 1}";
                    this.Value = this.Maximum - 1;
                }
                else if (iNu <= Minimum)
                {
                    this.Text = $"{Minimum + 1}";
                    this.Value = this.Minimum + 1;
                }
            }
            else
            {
                // Otherwise, as with an arrow key while focused, a Value on an outer bound wraps
                // to the opposite end: up from 9 reaches 10 and becomes 0, and down from 0 reaches
                // -1 and becomes 9.
                if (this.Maximum <= Value)
                {
                    this.Value = this.Minimum + 1;
                }
                else if (this.Value <= Minimum)
                {
                    this.Value = this.Maximum - 1;
                }
            }
        }

        /// <summary>
        /// キー入力時イベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Enter is checked before the base handler runs.
            if (e.KeyData == Keys.Return)
            {
                RotateNumericValue(true);
            }
            else if (Keys.D0 > e.KeyData || e.KeyData > Keys.D9)
            {
                if (Keys.NumPad0 > e.KeyData || e.KeyData > Keys.NumPad9)
                {
                    // Keys outside the top-row digits, the keypad digits and this editing list are
                    // suppressed, including '-' and '.'; combinations with a modifier such as
                    // Shift+1 or Ctrl+V are suppressed too, because KeyData carries the modifier
                    // bits.
                    if (e.KeyData != Keys.Delete && e.KeyData != Keys.Back && e.KeyData != Keys.Left && e.KeyData != Keys.Right && e.KeyData != Keys.Up && e.KeyData != Keys.Down)
                    {
                        e.SuppressKeyPress = true;
                    }
                }
            }

            // Called for every key, so the base handling and KeyDown subscribers see
            // SuppressKeyPress already set.
            base.OnKeyDown(e);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (IsWrap)
            {
                // Rotation runs before the event is raised; after a wrap, the Value assignment
                // inside it re-enters this method, so ValueChanged is raised once by the inner
                // call and once more here, both after the new value is set.
                RotateNumericValue(false);
            }

            base.OnValueChanged(e);
        }
    }
}
