/*
 * Two-option radio control whose state lives only in rdoChecked: CurrentValue and SelectedValue
 * report CheckedValue when it is checked and UncheckedValue otherwise. SelectedValue accepts any
 * object whose text parses as an int equal to one of those two values and ignores anything else.
 * DefaultValue only stores such a value and Init applies it, and both compare against CheckedValue
 * and UncheckedValue as they are at that moment, so those need setting first. ValueChanged is
 * raised from rdoChecked's CheckedChanged, which fires whichever side is picked because the two
 * buttons uncheck each other.
 */
using System;
using System.ComponentModel;

namespace Common.Controls
{
	/// <summary>
	///オプションボタン
	/// </summary>
	public partial class UCRadioCheckBox : System.Windows.Forms.UserControl
    {
        public UCRadioCheckBox()
        {
            InitializeComponent();
        }

        /// <summary>変更イベント</summary>
        [Browsable(true), Description("チェック状態が変わったときに発生します")]
        public event EventHandler ValueChanged;

        /// <summary>変更イベント</summary>
        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        //-----------------
        //プロパティ
        //-----------------
        /// <summary>
        /// チェックされている場合の値
        /// </summary>
        [Category("データ"), DefaultValue(1),
        Description("チェックされてる場合の値を設定します。"),
        EditorBrowsable(EditorBrowsableState.Always)]
        public int CheckedValue { get; set; } = 1;

        /// <summary>
        /// コンポーネントがチェックされている状態かどうかを取得または設定します。
        /// </summary>
        [Category("表示"), DefaultValue(false),
        Description("コンポーネントがチェックされている状態かどうかを示します。"),
        EditorBrowsable(EditorBrowsableState.Always)]
        public bool Checked
        {
            set
            {
                // Checking rdoUnchecked clears rdoChecked through radio-button grouping, which is
                // why false is applied to the other button.
                if (value)
                    rdoChecked.Checked = true;
                else
                    rdoUnchecked.Checked = true;
            }
            get { return rdoChecked.Checked; }
        }

        /// <summary>
        /// チェックされている場合のテキスト表示
        /// </summary>
        [Category("表示"), DefaultValue("する"),
            Description("チェックついている側のコントロールに関連付けられたテキストです。"),
            EditorBrowsable(EditorBrowsableState.Always)]
        public String CheckedText
        {
            set { rdoChecked.Text = value; }
            get { return rdoChecked.Text; }
        }

        /// <summary>
        /// チェックされていない場合のテキスト表示
        /// </summary>
        [Category("表示"), DefaultValue("しない"),
         Description("チェックされていない側のコントロールに関連付けられたテキストです。"),
         EditorBrowsable(EditorBrowsableState.Always)]
        public String UncheckedText
        {
            set { rdoUnchecked.Text = value; }
            get { return rdoUnchecked.Text; }
        }

        /// <summary>
        /// チェックされていない場合の値
        /// </summary>
        [Category("データ"), DefaultValue(0),
        Description("チェックされていない場合の値を設定します。"),
        EditorBrowsable(EditorBrowsableState.Always)]
        public int UncheckedValue { get; set; } = 0;

        /// <summary>
        /// 現在の値
        /// チェック状態に応じて CheckedValue/UncheckedValue を返却する
        /// </summary>
        [Category("データ"), Description("選択状態の示す値を取得します。"),
        EditorBrowsable(EditorBrowsableState.Never)]
        public int CurrentValue
        {
            get { return rdoChecked.Checked ? CheckedValue : UncheckedValue; }
        }

        /// <summary>
        /// Dataテーブルの値を選択状態とする
        /// CheckedValue / UncheckedValueに応じてチェック状態を更新する
        /// </summary>
        [Category("データ"), Description("データベースから取得した値を設定します。"),
        EditorBrowsable(EditorBrowsableState.Never)]
        public object SelectedValue
        {
            // Same result as CurrentValue, returned as a boxed int.
            get { return rdoChecked.Checked ? CheckedValue : UncheckedValue; }
            set
            {
                // 文字列からの場合、辿れば int に変換
                int c;
                // value.ToString() is called unguarded, so null throws NullReferenceException;
                // strings such as "1" and numbers both work. With the default values 1 and 0, "1"
                // checks rdoChecked, 0 checks rdoUnchecked, and 5 or "yes" leaves the state as it
                // was.
                if (int.TryParse(value.ToString(), out c))
                {
                    // 数値判定
                    if (c == CheckedValue || c == UncheckedValue)
                    {
                        rdoChecked.Checked = (c == CheckedValue);
                        rdoUnchecked.Checked = (c == UncheckedValue);
                    }
                }
            }
        }

        /// <summary>
        /// 初期値（object型）
        /// </summary>
        private object InitValue = 0;  // ← この変数を初期値として用いる
        /// <summary>
        /// 初期値
        /// 性別を「男」とする場合は1とする
        /// getは、各コントロールはInit時の初期値保存しない仕様
        /// リロード対応する場合は各Form層（Controlのある層）で記憶させてください。
        /// </summary>
        [Category("データ"), Description("コントロールの初期値を設定します。"),
        EditorBrowsable(EditorBrowsableState.Never)]
        public object DefaultValue
        {
            get { return InitValue; }
            set
            {
                // 文字列からの場合、辿れば int に変換
                int c;
                // Stores the parsed int, so a later get returns an int even if a string was set; a
                // value matching neither CheckedValue nor UncheckedValue is dropped and the
                // previous default stays.
                if (int.TryParse(value.ToString(), out c))
                {
                    // 数値判定
                    if (c == CheckedValue || c == UncheckedValue)
                    {
                        // ← 変数にのみ代入
                        InitValue = c;
                    }
                }
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Applies the stored default through SelectedValue, which raises ValueChanged if the
            // state changes; with the initial InitValue of 0 and the default values, this selects
            // rdoUnchecked.
            SelectedValue = InitValue;  // ← コントロールへの反映はここで！
        }

        /// <summary>
        /// コントロール変更イベント
        /// </summary>
        private void RdoChecked_CheckedChanged(object sender, EventArgs e)
        {
            OnValueChanged(e);
        }

        //-----------------
        //ラジオ超の初期化
        //-----------------
        /// <summary>
        /// リソースを解放済みであるか
        /// </summary>
        private bool IsDisposedValue { get; set; }
        /// <summary>
        /// Compoment  の Diposed を書き換えます
        /// Diposed処理を継承する場合に追加してください
        /// </summary>
        /// <param name="disposing">マネージリソースを解放するか</param>
        protected override void Dispose(bool disposing)
        {
            // 解放済みの場合抜け 
            if (IsDisposedValue) return;

            // IContainer 型オブジェクトがまだインスタンス化されている場合
            if (disposing && components != null)
                // このオブジェクトからコンテナを除く
                components.Dispose();

            base.Dispose(disposing);
            // Marks the control disposed so a repeated Dispose returns at the top.
            IsDisposedValue = true;
        }
    }
}
