/*
 * RadioButtonItem wraps one RadioButton, passing Text, Location, Size and Checked through to it
 * and adding an int Value that starts at int.MinValue. A new item shows placeholder text and sits
 * at (-32768, -32768), the marker UCRadioButtonMultiple uses to find items it has not placed.
 * RadioButtonCollection is an ArrayList with a typed indexer and AddRange for the collection
 * editor.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// ラジオボタン１項目
    /// </summary>
    [DesignTimeVisible(false)]
    public class RadioButtonItem : Component
    {
        /// <summary>メモ</summary>
        public const string memo = "一度OKで画面反映後に編集してください";

        /// <summary>ラジオボタン値</summary>
        public int Value { get; set; } = int.MinValue;

        /// <summary>ラジオボタンテキスト</summary>        
        public string Text
        {
            get { return radioButton.Text; }
            set { radioButton.Text = value; }
        }

        /// <summary>ラジオボタン座標</summary>
        public Point Location
        {
            // The position is kept only on the wrapped button, so the layout's marker check reads
            // where the button currently is.
            get { return this.radioButton.Location; }
            set { this.radioButton.Location = value; }
        }

        /// <summary>ラジオボタン大きさ</summary>
        public Size Size
        {
            get { return this.radioButton.Size; }
            set { this.radioButton.Size = value; }
        }

        /// <summary>選択状態</summary>
        public bool Checked
        {
            get { return this.radioButton.Checked; }
            set { this.radioButton.Checked = value; }
        }

        /// <summary>ラジオボタンコレクションエディター表示項目</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadioButton radioButton { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RadioButtonItem()
        {
            // ラジオボタン定義
            this.radioButton = new RadioButton();
            // 初期テキスト
            this.radioButton.Text = memo;
            // 初期非表示
            this.radioButton.Location = new Point(-32768, -32768);
        }
    }

    /// <summary>
    /// ラジオボタンコレクションエディター表示項目管理
    /// </summary>
    public class RadioButtonCollection : ArrayList
    {
        /// <summary>
        /// ひいた番号の
        /// </summary>
        public RadioButtonItem this[int index]
        {
            // The cast throws InvalidCastException if something other than a RadioButtonItem was
            // stored through the untyped ArrayList members.
            get { return (RadioButtonItem)base[index]; }
            set { base[index] = value; }
        }

        public RadioButtonCollection()
        {
            ;
        }

        /// <summary>
        /// ラジオボタン設定
        /// </summary>
        /// <param name="obj"></param>
        public void AddRange(RadioButtonItem[] obj)
        {
            // Adds the items in array order, which is also the order they are laid out in and the
            // order SelectedValue searches.
            base.AddRange(obj); //ArrayListの共用
        }
    }
}
