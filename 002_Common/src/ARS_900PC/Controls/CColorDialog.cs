/*
 * A fixed-size dialog of sixteen clickable color swatches. The constructor paints panel1 to
 * panel16 from PaletColor in array order. Load marks the swatch equal to SelectedColor with a
 * single-line border and gives the rest a 3D border. A click stores the clicked swatch's color and
 * moves the single border to it. The Select and Close buttons carry DialogResult OK and Cancel, so
 * with ShowDialog they close the dialog, and the caller then reads SelectedColor.
 */
namespace ARS_900PC.Controls
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using SoundApp.SoundLogic;

    /// <summary>
    /// 拡張カラーダイアログ
    /// </summary>
    public class CColorDialog: Form
    {
        #region Fields & Constructors

        /// <summary>選択色</summary>
        private Color _SelectedColor;

        /// <summary>コンテナ</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer-created controls. The swatches are found by their Name "panelN" at run time,
        /// not through these fields.
        /// </summary>
        private Button btnClose;
        private Button btnSelect;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Panel panel9;
        private Panel panel10;
        private Panel panel11;
        private Panel panel12;
        private Panel panel13;
        private Panel panel14;
        private Panel panel15;
        private Panel panel16;
        private GroupBox grpColor;

        /// <summary>
        /// 初期化<para></para>
        /// </summary>
        public CColorDialog()
        {
            // InitializeComponent must run first so the panels exist for Controls.Find. PaletColor
            // is a field initializer, so it is already filled before this body runs.
            this.InitializeComponent();
            // Find searches child controls because the panels sit inside grpColor. Entry i goes to
            // "panel{i+1}", and First throws if a name is missing, so PaletColor length must stay
            // matched to the panel count.
            for (int i = 0; i < PaletColor.Length; i++)
            {
                ((Panel)this.Controls.Find(string.Format("panel{0}", i + 1), true).First()).BackColor = CCommonLogic.IntToColor(this.PaletColor[i]);
            }
        }

        #endregion Fields & Constructors

        #region Properties

        /// <summary>
        /// 選択色[get,set]
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("選択色")]
        [System.ComponentModel.Category("動作")]
        public Color SelectedColor
        {
            get
            {
                return this._SelectedColor;
            }
            set
            {
                this._SelectedColor = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is disposed value.
        /// </summary>
        private bool IsDisposedValue { get; set; } = false;

        #endregion Properties

        #region Methods

        /// <summary>
        /// 明示的な Dispose メソッドの呼び出しまたは C# デストラクタの<para></para>
        /// 呼び出しによって、CColorDialog の Dispose メソッドを呼びます。<para></para>
        /// </summary>
        /// <param name="disposing">マネージ リソースとアンマネージ リソースの両方を解放する場合は true、マネージ リソースのみを解放する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (this.IsDisposedValue)
            {
                return;
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
            // ここからこのクラスで使用するリソースが解放される
            this.IsDisposedValue = true;
        }

        #region EventHandler

        /// <summary>
        /// ロードイベント処理<para></para>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CColorDialog_Load(object sender, EventArgs e)
        {
            // Opaque white is treated as "nothing chosen". Every swatch gets a 3D border, panel1's
            // color becomes SelectedColor, and only panel1 gets the single border.
            if (this._SelectedColor == Color.FromArgb(255, 255, 255, 255))
            {
                for (int i = 0; i < PaletColor.Length; i++)
                {
                    ((Panel)this.Controls.Find(string.Format("panel{0}", i + 1), true).First()).BorderStyle = BorderStyle.Fixed3D;
                }

                Panel itpSelect = ((Panel)this.Controls.Find(string.Format("panel{0}", 1), true).First());
                this._SelectedColor = itpSelect.BackColor;

                itpSelect.BorderStyle = BorderStyle.FixedSingle;
                return;
            }

            // Exactly the swatches whose BackColor equals SelectedColor get the single border. If
            // none match, all stay 3D and SelectedColor is left unchanged.
            for (int i = 0; i < PaletColor.Length; i++)
            {
                Panel itpSelect = ((Panel)this.Controls.Find(string.Format("panel{0}", i + 1), true).First());

                if (itpSelect.BackColor == this._SelectedColor)
                {
                    itpSelect.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    itpSelect.BorderStyle = BorderStyle.Fixed3D;
                }
            }
        }

        /// <summary>
        /// ボタンクリックイベント処理<para></para>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void color_Click(object sender, EventArgs e)
        {
            // Every swatch's Click is wired here in InitializeComponent, so the sender is always
            // one of the panels.
            this._SelectedColor = ((Panel)sender).BackColor;
            // Resetting every swatch first and then marking the sender keeps exactly one swatch
            // with the single border.
            for (int i = 0; i < PaletColor.Length; i++)
            {
                ((Panel)this.Controls.Find(string.Format("panel{0}", i + 1), true).First()).BorderStyle = BorderStyle.Fixed3D;
            }

            ((Panel)sender).BorderStyle = BorderStyle.FixedSingle;
        }

        #endregion EventHandler
        #endregion Methods

        #region Constants

        /// <summary>機能ボタンパレット色一覧</summary>
        private int[] PaletColor = new int[]
        {
                13558271,
                13434879,
                13565922,
                14155726,
                16711630,
                16764878,
                16764660,
                14864127,
                5599725,
                5623021,
                5631410,
                11398485,
                15570005,
                15553935,
                13719021,
                7755245,
        };

        #endregion Constants

        #region Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を<para></para>
        /// コード エディターで変更しないでください。<para></para>
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            panel1 = new Panel();
            panel2 = new Panel();
            panel3 = new Panel();
            panel4 = new Panel();
            panel5 = new Panel();
            panel6 = new Panel();
            panel7 = new Panel();
            panel8 = new Panel();
            panel9 = new Panel();
            panel10 = new Panel();
            panel11 = new Panel();
            panel12 = new Panel();
            panel13 = new Panel();
            panel14 = new Panel();
            panel15 = new Panel();
            panel16 = new Panel();
            grpColor = new GroupBox();
            this.grpColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(209, 112);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnSelect
            // 
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Location = new System.Drawing.Point(120, 112);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "選択";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.ForeColor = SystemColors.ControlText;
            panel1.Location = new Point(15, 28);
            panel1.Name = "panel1";
            panel1.Size = new Size(25, 20);
            panel1.TabIndex = 0;
            panel1.Click += new EventHandler(color_Click);
            // 
            // panel2
            // 
            panel2.BorderStyle = BorderStyle.Fixed3D;
            panel2.ForeColor = SystemColors.ControlText;
            panel2.Location = new Point(46, 28);
            panel2.Name = "panel2";
            panel2.Size = new Size(25, 20);
            panel2.TabIndex = 1;
            panel2.Click += new EventHandler(color_Click);
            // 
            // panel3
            // 
            panel3.BorderStyle = BorderStyle.Fixed3D;
            panel3.ForeColor = SystemColors.ControlText;
            panel3.Location = new Point(77, 28);
            panel3.Name = "panel3";
            panel3.Size = new Size(25, 20);
            panel3.TabIndex = 2;
            panel3.Click += new EventHandler(color_Click);
            // 
            // panel4
            // 
            panel4.BorderStyle = BorderStyle.Fixed3D;
            panel4.ForeColor = SystemColors.ControlText;
            panel4.Location = new Point(108, 28);
            panel4.Name = "panel4";
            panel4.Size = new Size(25, 20);
            panel4.TabIndex = 3;
            panel4.Click += new EventHandler(color_Click);
            // 
            // panel5
            // 
            panel5.BorderStyle = BorderStyle.Fixed3D;
            panel5.ForeColor = SystemColors.ControlText;
            panel5.Location = new Point(139, 28);
            panel5.Name = "panel5";
            panel5.Size = new Size(25, 20);
            panel5.TabIndex = 4;
            panel5.Click += new EventHandler(color_Click);
            // 
            // panel6
            // 
            panel6.BorderStyle = BorderStyle.Fixed3D;
            panel6.ForeColor = SystemColors.ControlText;
            panel6.Location = new Point(170, 28);
            panel6.Name = "panel6";
            panel6.Size = new Size(25, 20);
            panel6.TabIndex = 5;
            panel6.Click += new EventHandler(color_Click);
            // 
            // panel7
            // 
            panel7.BorderStyle = BorderStyle.Fixed3D;
            panel7.ForeColor = SystemColors.ControlText;
            panel7.Location = new Point(201, 28);
            panel7.Name = "panel7";
            panel7.Size = new Size(25, 20);
            panel7.TabIndex = 6;
            panel7.Click += new EventHandler(color_Click);
            // 
            // panel8
            // 
            panel8.BorderStyle = BorderStyle.Fixed3D;
            panel8.ForeColor = SystemColors.ControlText;
            panel8.Location = new Point(232, 28);
            panel8.Name = "panel8";
            panel8.Size = new Size(25, 20);
            panel8.TabIndex = 7;
            panel8.Click += new EventHandler(color_Click);
            // 
            // panel9
            // 
            panel9.BorderStyle = BorderStyle.Fixed3D;
            panel9.ForeColor = SystemColors.ControlText;
            panel9.Location = new Point(15, 54);
            panel9.Name = "panel9";
            panel9.Size = new Size(25, 20);
            panel9.TabIndex = 8;
            panel9.Click += new EventHandler(color_Click);
            // 
            // panel10
            // 
            panel10.BorderStyle = BorderStyle.Fixed3D;
            panel10.ForeColor = SystemColors.ControlText;
            panel10.Location = new Point(46, 54);
            panel10.Name = "panel10";
            panel10.Size = new Size(25, 20);
            panel10.TabIndex = 9;
            panel10.Click += new EventHandler(color_Click);
            // 
            // panel11
            // 
            panel11.BorderStyle = BorderStyle.Fixed3D;
            panel11.ForeColor = SystemColors.ControlText;
            panel11.Location = new Point(77, 54);
            panel11.Name = "panel11";
            panel11.Size = new Size(25, 20);
            panel11.TabIndex = 10;
            panel11.Click += new EventHandler(color_Click);
            // 
            // panel12
            // 
            panel12.BorderStyle = BorderStyle.Fixed3D;
            panel12.ForeColor = SystemColors.ControlText;
            panel12.Location = new Point(108, 54);
            panel12.Name = "panel12";
            panel12.Size = new Size(25, 20);
            panel12.TabIndex = 11;
            panel12.Click += new EventHandler(color_Click);
            // 
            // panel13
            // 
            panel13.BorderStyle = BorderStyle.Fixed3D;
            panel13.ForeColor = SystemColors.ControlText;
            panel13.Location = new Point(139, 54);
            panel13.Name = "panel13";
            panel13.Size = new Size(25, 20);
            panel13.TabIndex = 12;
            panel13.Click += new EventHandler(color_Click);
            // 
            // panel14
            // 
            panel14.BorderStyle = BorderStyle.Fixed3D;
            panel14.ForeColor = SystemColors.ControlText;
            panel14.Location = new Point(170, 54);
            panel14.Name = "panel14";
            panel14.Size = new Size(25, 20);
            panel14.TabIndex = 13;
            panel14.Click += new EventHandler(color_Click);
            // 
            // panel15
            // 
            panel15.BorderStyle = BorderStyle.Fixed3D;
            panel15.ForeColor = SystemColors.ControlText;
            panel15.Location = new Point(201, 54);
            panel15.Name = "panel15";
            panel15.Size = new Size(25, 20);
            panel15.TabIndex = 14;
            panel15.Click += new EventHandler(color_Click);
            // 
            // panel16
            // 
            panel16.BorderStyle = BorderStyle.Fixed3D;
            panel16.ForeColor = SystemColors.ControlText;
            panel16.Location = new Point(232, 54);
            panel16.Name = "panel16";
            panel16.Size = new Size(25, 20);
            panel16.TabIndex = 15;
            panel16.Click += new EventHandler(color_Click);
            // 
            // grpColor
            // 
            grpColor.Controls.Add(panel3);
            grpColor.Controls.Add(panel16);
            grpColor.Controls.Add(panel1);
            grpColor.Controls.Add(panel15);
            grpColor.Controls.Add(panel2);
            grpColor.Controls.Add(panel14);
            grpColor.Controls.Add(panel4);
            grpColor.Controls.Add(panel13);
            grpColor.Controls.Add(panel5);
            grpColor.Controls.Add(panel12);
            grpColor.Controls.Add(panel6);
            grpColor.Controls.Add(panel11);
            grpColor.Controls.Add(panel7);
            grpColor.Controls.Add(panel10);
            grpColor.Controls.Add(panel8);
            grpColor.Controls.Add(panel9);
            grpColor.Location = new Point(12, 12);
            grpColor.Name = "grpColor";
            grpColor.Size = new Size(272, 94);
            grpColor.TabIndex = 0;
            grpColor.TabStop = false;
            grpColor.Text = "色";
            // 
            // CColorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 147);
            this.Controls.Add(this.grpColor);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CColorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "色選択";
            this.Load += new System.EventHandler(this.CColorDialog_Load);
            this.grpColor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer generated code
    }
}
