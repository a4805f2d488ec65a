/*
 * A user control that edits an IPv4 address as four three-character digit boxes with dot labels
 * between them. The constructor builds the boxes and three labels, tagging each label with the
 * index of the box to its right. OnLayout splits the width evenly and places each dot just left of
 * its box. IPString joins or splits the four box texts, and OnEnabledChanged greys the background
 * when the control is disabled.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// IPアドレス入力（4つのオクテット入力欄）
    /// </summary>
    public class UCIPTextBox : UserControl
    {
        private readonly CDigitTextBox[] Octets = new CDigitTextBox[4];

        public UCIPTextBox()
        {
            // 4つの入力欄がそろうまで配置しない（OnLayout が未作成の欄を参照しないように）
            this.SuspendLayout();
            for (int i = 0; i < Octets.Length; i++)
            {
                Octets[i] = new CDigitTextBox { BorderStyle = BorderStyle.None, MaxLength = 3, TextAlign = HorizontalAlignment.Center };
                this.Controls.Add(Octets[i]);
                if (i > 0)
                {
                    this.Controls.Add(new Label { Text = ".", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Tag = i });
                }
            }
            this.BackColor = SystemColors.Window;
            this.ResumeLayout(false);
        }

        /// <summary>第1～第4オクテット</summary>
        public string IP1 { get => Octets[0].Text; set => Octets[0].Text = value; }
        public string IP2 { get => Octets[1].Text; set => Octets[1].Text = value; }
        public string IP3 { get => Octets[2].Text; set => Octets[2].Text = value; }
        public string IP4 { get => Octets[3].Text; set => Octets[3].Text = value; }

        /// <summary>
        /// ドット区切りのIPアドレス（4つとも空欄なら空文字。設定時、4つに分けられない値は空欄にする）
        /// </summary>
        public string IPString
        {
            // Returns empty only when all four boxes are empty. A partly filled address is joined
            // as it stands, e.g. "192", "", "1", "5" gives "192..1.5".
            get { return Octets.All(x => x.Text.Length == 0) ? string.Empty : string.Join(".", Octets.Select(x => x.Text)); }
            set
            {
                string[] items = (value ?? string.Empty).Split('.');
                for (int i = 0; i < Octets.Length; i++)
                {
                    // A value that does not split into exactly four parts, such as "10.0.0" or
                    // null, clears all four boxes. Otherwise each part is copied as it is.
                    Octets[i].Text = items.Length == Octets.Length ? items[i] : string.Empty;
                }
            }
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.BackColor = this.Enabled ? SystemColors.Window : SystemColors.Control;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // 入力欄と区切りのドットを横に並べる
            int dot = 6;
            // Three dots of 6 pixels are taken off first. For a width of 200, each box is (200 -
            // 18) / 4 = 45 wide, placed at x = 0, 51, 102 and 153.
            int width = (this.ClientSize.Width - dot * 3) / 4;
            int top = (this.ClientSize.Height - Octets[0].PreferredHeight) / 2;
            for (int i = 0; i < Octets.Length; i++)
            {
                Octets[i].SetBounds(i * (width + dot), top, width, Octets[0].PreferredHeight);
            }
            foreach (Label lbl in this.Controls.OfType<Label>())
            {
                // The label tagged i sits at i * 51 - 6 in that example, giving 45, 96 and 147,
                // which is exactly the gap before box i.
                lbl.SetBounds((int)lbl.Tag * (width + dot) - dot, 0, dot, this.ClientSize.Height);
            }
        }
    }
}
