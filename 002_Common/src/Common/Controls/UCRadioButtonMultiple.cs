/*
 * User control that shows a variable set of radio buttons described by the RadioButtonItem entries
 * in Items and exchanges the choice as an int through SelectedValue. ControlArrangement, run on
 * Load and whenever RadioButtonCount is read in the designer, removes the hosted buttons. It then
 * places each item still at the off-screen marker (-32768, -32768) according to Arrangement and
 * the size properties, and adds every item's RadioButton back with its CheckedChanged routed to
 * ValueChanged. Items that already have a position keep it, so only new items, or all of them
 * after ResetLocation is set, get laid out. At run time, Items has to be filled before Load for
 * the buttons to appear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Common.Controls
{
	/// <summary>
	/// 概要の説明
	/// </summary>
	public class UCRadioButtonMultiple : UserControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>ラジオボタン数</summary>
        [Category("RadioButtonCollection"), Description("ラジオボタン数")]
        public int RadioButtonCount
        {
            // Reading this in the designer rebuilds the layout and repaints as a side effect,
            // which is how new items and a set ResetLocation take effect while designing; at run
            // time it only returns the count.
            get
            {
                if (DesignMode)
                {
                    ControlArrangement();
                    Invalidate();
                }
                return radioButtonCollection.Count;
            }
        }

        /// <summary>ラジオボタンコレクションエディター表示項目</summary>
        [Category("RadioButtonCollection"), Description("コレクションエディタで Items を編集するためのコード\r\n" +
                                                        "コントロール上のラジオボタンの編集はここから行います。\r\n" +
                                                        "\r\n" +
                                                        "実行時、画面のコンストラクタで以下の様に動的に項目生成も可能です。\r\n" +
                                                        "    ucRadioButtonMultiple.DefaultValue  = 0;\r\n" +
                                                        "    ucRadioButtonMultiple.ItemHeight    = 20;\r\n" +
                                                        "    ucRadioButtonMultiple.Arrangement   = RalviBex.Controls.UCRadioButtonMultiple.ArrangementMethod.automatic;\r\n" +
                                                        "    ucRadioButtonMultiple.Items.AddRange(\r\n" +
                                                        "        new RalviBex.Controls.RadioButtonItem[] \r\n" +
                                                        "        ｛\r\n" +
                                                        "            new RalviBex.Controls.RadioButtonItem｛ Value = 0, Text = ”値0” ｝,\r\n" +
                                                        "            new RalviBex.Controls.RadioButtonItem｛ Value = 1, Text = ”値1” ｝,\r\n" +
                                                        "            new RalviBex.Controls.RadioButtonItem｛ Value = 2, Text = ”値2” ｝,\r\n" +
                                                        "            new RalviBex.Controls.RadioButtonItem｛ Value = 3, Text = ”値3” } ,\r\n" +
                                                        "            new RalviBex.Controls.RadioButtonItem｛ Value = 4, Text = ”値4” ｝,\r\n" +
                                                        "            new RalviBex.Controls.RadioButtonItem｛ Value = 5, Text = ”値5” ｝,\r\n" +
                                                        "            new RalviBex.Controls.RadioButtonItem｛ Value = 6, Text = ”値6” ｝,\r\n" +
                                                        "        ｝);\r\n" +
                                                        "    ucRadioButtonMultiple.SelectedValue = 6; // 初期選択値は選択肢を追加後に設定する\r\n"), 
           DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadioButtonCollection Items
        {
            get { return radioButtonCollection; }
            // Replacing the collection does not lay out the control again; the new items appear
            // only when ControlArrangement next runs.
            set { radioButtonCollection = value; }
        }

        /// <summary>ボタン設定しなおし</summary>
        [Category("RadioButtonCollection"), Description("true選択でボタン再配置を実行します")]
        public bool ResetLocation { get; set; } = false;

        /// <summary>ボタン配置方法</summary>
        public enum ArrangementMethod { horizontal, vertical, automatic };
        /// <summary>ボタン配置方法</summary>
        [Category("RadioButtonCollection"), Description("ボタン配置方法\r\n" +
                                                        "新たに追加した項目かResetLocation時に影響します。\r\n" +
                                                        "配置済みの項目はそのままです。\r\n" +
                                                        "・horizontal - 水平（※縦横固定サイズで横に配置、入りきらないときは改行）\r\n" +
                                                        "・vertical   - 垂直（※縦横固定サイズで一項目ごとに改行）\r\n" +
                                                        "・automatic  - 自動（※縦固定、横幅AutoSizeで横に配置、入りきらないときは改行）\r\n")]
        public ArrangementMethod Arrangement { get; set; } = ArrangementMethod.horizontal;

        /// <summary>ラジオボタンの幅</summary>
        [Category("RadioButtonCollection"), Description("ラジオボタンの幅\r\nArrangementがautomatic時は無効")]
        public int ItemWidth { get; set; } = 104;
        /// <summary>ラジオボタンの高さ</summary>
        [Category("RadioButtonCollection"), Description("ラジオボタンの高さ")]
        public int ItemHeight { get; set; } = 24;
        /// <summary>ラジオボタンの隙間幅</summary>
        [Category("RadioButtonCollection"), Description("ラジオボタンの隙間幅（※テキストの末尾と次のラジオボタンの隙間）\r\nArrangementがautomatic時のみ有効")]
        public int ItemGapWidth { get; set; } = 30;

        /// <summary>ラジオボタン数</summary>
        RadioButtonCollection radioButtonCollection = new RadioButtonCollection();

        /// <summary>
        /// Layout is not done here but in the Load handler that InitializeComponent hooks up.
        /// </summary>
        public UCRadioButtonMultiple()
        {
            //初期化 
            InitializeComponent(); // フォームデザイナ サポートに必要
        }

        /// <summary>変更イベント</summary>
        [Category("データ"), Description("チェック状態が変わったときに発生します"), Browsable(true)]
        public event EventHandler ValueChanged;

        /// <summary>変更イベント</summary>
        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }


        /// <summary>
        /// コントロール変更イベント
        /// </summary>
        private void RdoChecked_CheckedChanged(object sender, EventArgs e)
        {
            // Every hosted button is routed here, so one user selection usually raises
            // ValueChanged twice: once for the button that becomes checked and once for the one
            // that becomes unchecked.
            OnValueChanged(e);
        }
        /// <summary>
        /// コンポーネントの初期化処理を行います。
        /// </summary>
        public void Init()
        {
            // Because SelectedValue falls back to DefaultValue, this checks the item whose Value
            // equals DefaultValue, or leaves all unchecked when none does.
            SelectedValue = DefaultValue;
        }

        /// <summary>
        /// 再配置・作成
        /// </summary>
        private void ControlArrangement()
        {
            // 一旦リセット
            // 1行目の次のコントロールの左側
            Point maxLocation = new Point(0, 0);
            // 1行目に配置したコントロール数
            int tempLocation = 0;
            // リセット用
            Point resetPoint = new Point(-32768, -32768);

            // Render時の再配置指示
            if (ResetLocation)
            {
                // With ResetLocation set, every item goes back to the marker, so the placement
                // loop below lays all of them out again starting from (0, 0).
                foreach (RadioButtonItem RdoButton in radioButtonCollection)
                {
                    RdoButton.Location = resetPoint;
                }
            }
            else
            {
                // 1行目MAX座標取得
                foreach (RadioButtonItem rdoButton in radioButtonCollection)
                {
                    // 初期値以外
                    if (rdoButton.Location != resetPoint)
                    {
                        // 配置数カウント
                        tempLocation += 1;

                        // 1行であるか
                        if (maxLocation.Y >= rdoButton.Location.Y)
                        {
                            // Y座標がかわれば1行目ではない
                            if (maxLocation.Y != rdoButton.Location.Y)
                            {
                                // maxLocation ends at the right edge of the lowest row of already
                                // placed items: a higher item is skipped, a lower one takes over,
                                // and on the same row the farthest right edge wins. With ItemWidth
                                // 104, items at (0,0), (104,0) and (0,24) give (104,0), then
                                // (208,0), then (104,24), so new items continue at x 104 on the
                                // row at y 24.
                                continue;
                            }
                            // Y座標が同じでかつ、座標Xが1行目バウンディングボックス内なら1行目
                            // そうでなければ別の行なので無視する。
                            if (maxLocation.X > rdoButton.Location.X + rdoButton.Size.Width)
                            {
                                // Same row, but its right edge is left of the current maximum, so
                                // the larger value is kept.
                                continue;
                            }
                        }
                        // 最大値取得
                        maxLocation = rdoButton.Location;
                        maxLocation.X += rdoButton.Size.Width;
                    }
                }
            }
            // フラグリセット
            ResetLocation = false;

            // コントロールから登録されたイベント削除
            foreach (RadioButton Control in Controls.Cast<RadioButton>().ToList())
            {
                // Removing the handler here, before the loop below adds it again, keeps a button
                // from being subscribed twice over repeated arrangements. The ToList copy lets
                // Controls change during the loop, and Cast assumes every child control is a
                // RadioButton.
                Control.CheckedChanged -= new EventHandler(RdoChecked_CheckedChanged);
                Controls.Remove(Control);
            }

            foreach (RadioButtonItem RdoButton in radioButtonCollection)
            {
                // 編集促し文字警告に初期値を当てはめる
                if (RdoButton.Text == RadioButtonItem.memo)
                {
                    // An item still showing the placeholder takes the first space-separated word
                    // of ToString(); for a Component that is its site name when it is sited, for
                    // example the name the designer gave it, and otherwise its full type name.
                    RdoButton.Text = RdoButton.ToString().Split(' ')[0];
                }

                //初期値
                if (RdoButton.Location.X == resetPoint.X
                        && RdoButton.Location.Y == resetPoint.Y)
                {
                    // リセット
                    RdoButton.radioButton.AutoSize = false;
                    // Turns off AutoSize and applies the fixed size; the automatic case below
                    // widens the item again.
                    RdoButton.Size = new Size(ItemWidth, ItemHeight);

                    // コントロール配置
                    switch (Arrangement)
                    {
                        // 水平
                        case ArrangementMethod.horizontal:
                            // Widthサイズで入りきらなかったら改行
                            if (maxLocation.X != 0 && maxLocation.X + ItemWidth > Width)
                            {
                                // Wraps only when the row already has an item and this one would
                                // pass the control's Width. With Width 320 and ItemWidth 104,
                                // items go at x 0, 104 and 208, and the fourth, at 312 + 104 = 416
                                // > 320, moves to x 0 on the next row.
                                maxLocation.X = 0;
                                maxLocation.Y += ItemHeight;
                            }
                            //配置
                            RdoButton.Location = new Point(maxLocation.X, maxLocation.Y);
                            // 次の配置位置を記憶   
                            maxLocation.X += ItemWidth;
                            break;

                        // 垂直
                        case ArrangementMethod.vertical:
                            // 1往復後は改行
                            if (tempLocation > 0)
                            {
                                // tempLocation counts items placed before this call and does not
                                // change inside this loop. Above zero, each new item starts its
                                // own row under the last placed row; at zero, the first item goes
                                // at (0, 0) and each item moves down a row after placing, so with
                                // ItemHeight 24 the items stack at y 0, 24, 48.
                                maxLocation.X = 0;
                                maxLocation.Y += ItemHeight;
                            }
                            //配置
                            RdoButton.Location = new Point(maxLocation.X, maxLocation.Y);
                            // 1つ目以外改行する。（デザインタイムのバグ防止）
                            if (tempLocation == 0)
                            {
                                maxLocation.X = 0;
                                maxLocation.Y += ItemHeight;
                            }
                            break;

                        // 自動
                        case ArrangementMethod.automatic:
                            // 必要なサイズに広げる
                            SizeF sizeF = TextRenderer.MeasureText(RdoButton.radioButton.Text, RdoButton.radioButton.Font);
                            // Width is the measured text plus ItemGapWidth plus 20 pixels, so with
                            // the default gap of 30, text measuring 50 gives a 100-pixel item;
                            // ItemWidth is not used in this case.
                            RdoButton.Size = new Size((int)sizeF.Width + ItemGapWidth + 20, ItemHeight);
                            // Widthサイズで入りきらなかったら改行
                            if (maxLocation.X != 0)
                            {
                                // Same wrap rule as horizontal, tested against this item's own
                                // width.
                                if (maxLocation.X + RdoButton.Size.Width > Width)
                                {
                                    maxLocation.X = 0;
                                    maxLocation.Y += ItemHeight;
                                }
                            }
                            // 配置
                            RdoButton.Location = new Point(maxLocation.X, maxLocation.Y);
                            // 次の配置位置を記憶
                            maxLocation.X += RdoButton.Size.Width;
                            break;
                        default:
                            break;
                    }
                }
                // 選択イベント追加
                RdoButton.radioButton.CheckedChanged += new EventHandler(RdoChecked_CheckedChanged);
                // コントロールにラジオボタンを表示
                Controls.Add(RdoButton.radioButton);
            }
        }

        /// <summary>
        /// 選択値
        /// </summary>
        [Category("データ"), Description("選択されているラジオボタンの値を取得\r\n" +
                                         "設定した値に該当するラジオボタンを選択状態にする"),
         EditorBrowsable(EditorBrowsableState.Never)]
        public int SelectedValue
        {
            set
            {
                int selectedValue = value;

                // まずは全てfalseにしておく
                foreach (RadioButtonItem RdoButton in radioButtonCollection)
                {
                    // Clearing first means nothing stays checked when neither the requested value
                    // nor DefaultValue matches an item; each change raises ValueChanged on buttons
                    // that are already hooked up.
                    RdoButton.Checked = false;
                }

                // 値に合致するラジオ
                if (radioButtonCollection != null && radioButtonCollection.ToArray().Any(w => w != null && ((RadioButtonItem)w).Value == selectedValue))
                {
                    ((RadioButtonItem)radioButtonCollection.ToArray().FirstOrDefault(w => ((RadioButtonItem)w).Value == selectedValue)).Checked = true;
                    // The first item with a matching Value wins if values repeat, and a missing
                    // value falls back to the item matching DefaultValue. With values 0 to 6 and
                    // DefaultValue 0, setting 6 checks item 6 and setting 9 checks item 0.
                    return;
                }
                // 初期値に合致するラジオ
                else if (radioButtonCollection != null && radioButtonCollection.ToArray().Any(w => ((RadioButtonItem)w)?.Value == DefaultValue))
                {
                    ((RadioButtonItem)radioButtonCollection.ToArray().FirstOrDefault(w => ((RadioButtonItem)w).Value == DefaultValue)).Checked = true;
                }
            }
            get
            {
                // Returns the Value of the first checked item, or DefaultValue when none is
                // checked, so a real selection of the default cannot be told apart from no
                // selection.
                int selectedValue = DefaultValue;

                // 選択されているコントロールの値
                if (radioButtonCollection != null && (radioButtonCollection.ToArray().Any(w => ((RadioButtonItem)w)?.Checked ?? false)))
                {
                    selectedValue = ((RadioButtonItem)radioButtonCollection.ToArray().FirstOrDefault(w => ((RadioButtonItem)w).Checked)).Value;
                }
                return selectedValue;
            }
        }

        /// <summary>初期値に戻す時の値</summary>
        [Category("データ"), Description("コントロールの初期値を設定します。"),
        EditorBrowsable(EditorBrowsableState.Never)]
        public int DefaultValue { get; set; } = 0;

        /// <summary>リソース解放済みチェック</summary>
        private bool IsDisposedValue { get; set; }
        /// <summary>再配置・作成処理抑止</summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new bool AutoSize
        {
            get { return base.AutoSize; }
            // The setter ignores the value, so this property cannot change AutoSize and the get
            // always returns the base setting.
            set { ; }
        }


        /// <summary>
        /// Compoment  の Diposed を書き換えます
        /// Diposed処理を継承する場合に追加してください
        /// </summary>
        /// <param name="disposing">Disposed</param>
        protected override void Dispose(bool disposing)
        {
            // 解放済みの場合抜け 
            if (IsDisposedValue) return;

            // IContainer 型オブジェクトがまだインスタンス化されている場合
            if (disposing && components != null)
            {
                // このオブジェクトからコンテナを省く
                components.Dispose();
            }
            // IsDisposedValue makes any later Dispose call return at the top.
            base.Dispose(disposing);
            IsDisposedValue = true;
        }
        /// <summary>
        /// Sets font-based scaling and GrowAndShrink sizing and hooks Load to the layout handler;
        /// no child controls are created here, since they come from Items.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCRadioButtonMultiple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Name = "UCRadioButtonMultiple";
            this.Load += new EventHandler(UCRadioButtonMultiple_Load);
            this.ResumeLayout(false);
        }

        private void UCRadioButtonMultiple_Load(object sender, EventArgs e)
        {
            // ControlArrangement is private and runs only here and in the design-time
            // RadioButtonCount getter, so items added after Load stay hidden until one of these
            // runs again.
            ControlArrangement();
            Invalidate();
        }
    }
}
