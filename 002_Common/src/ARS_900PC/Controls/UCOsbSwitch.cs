/*
 * A user control made of a button, a number label and two name labels. Button clicks raise
 * OsbSwClicked. Clicks on any label or on the control surface raise OsbSwSelect. A name set
 * through OneTouchName is split over the two labels, seven characters each. ChangeOsbSwImg swaps
 * the button image between two images supplied by the caller. OsbSwEnable, SwSelect,
 * OneTouchNumber and the Disable image are only stored here.
 */
namespace ARS_900PC.Controls
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// OSBスイッチコントロール
    /// </summary>
    public class UCOsbSwitch: UserControl
    {
        #region Field

        /// <summary>ワンタッチグループ名</summary>
        private string OneTouchNameFull = string.Empty;

        /// <summary>コンテナ</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer-created child controls. The three labels and the control surface share one
        /// MouseClick handler.
        /// </summary>
        private Button btnSwitch;
        private Label lblNumber;
        private Label lblOneTouchName_1;
        private Label lblOneTouchName_2;

        #endregion Field

        #region Constructors

        /// <summary>
        /// 初期化<para></para>
        /// </summary>
        public UCOsbSwitch()
        {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Event

        /// <summary>
        /// OSBスイッチクリック時
        /// </summary>
        [Category("動作")]
        [Description("OSBスイッチがクリック時に発生するイベントハンドラを取得または設定します。")]
        public event System.EventHandler OsbSwClicked;

        /// <summary>
        /// OSBスイッチ領域クリック時
        /// </summary>
        [Category("動作")]
        [Description("OSBスイッチ領域がクリック時に発生するイベントハンドラを取得または設定します。")]
        public event System.EventHandler OsbSwSelect;

        #endregion

        #region Property

        /// <summary>
        /// OSBスイッチ制御コード[get,set]
        /// </summary>
        public bool OsbSwEnable { get; set; }

        /// <summary>
        /// ワンタッチ番号[get,set]
        /// </summary>
        public int OneTouchNumber { get; set; }

        /// <summary>
        /// ワンタッチグループ名[get,set]<para></para>
        /// プロパティを設定すると、 Osb スイッチ名１ラベル、 Osb スイッチ名２ラベルを。<para></para>
        /// プロセスで作成し直す。
        /// </summary>
        public string OneTouchName
        {
            get
            {
                return this.OneTouchNameFull;
            }

            set
            {
                this.OneTouchNameFull = value;
                // Padding with 14 spaces keeps both Substring calls in range for short or null
                // names, since null concatenates as empty. Example: "ABCDEFGHIJ" gives "ABCDEFG"
                // and "HIJ    ". Characters past the 14th are not shown but stay in
                // OneTouchNameFull.
                string itpName = this.OneTouchNameFull + new string(' ', 14);
                this.lblOneTouchName_1.Text = itpName.Substring(0, 7);
                this.lblOneTouchName_2.Text = itpName.Substring(7, 7);
            }
        }

        /// <summary>
        /// 選択ON/OFF[get,set]<para></para>
        /// ※機能スイッチ用
        /// </summary>
        public bool SwSelect { get; set; }

        /// <summary>
        /// 再報知段数取得<para></para>
        /// </summary>
        public string NoticeRankNumber
        {
            get
            {
                // Returns the button's caption text. This property has no setter.
                return this.btnSwitch.Text;
            }
        }

        /// <summary>
        /// OSBスイッチ背景画像[get,set]
        /// </summary>
        public Image OsbSwBakImg
        {
            get
            {
                // This is the UserControl's own background, separate from the button image behind
                // BtnBakImg.
                return this.BackgroundImage;
            }

            set
            {
                this.BackgroundImage = value;
            }
        }

        /// <summary>
        /// 表示背景画像(選択可能OFF )[get,set]
        /// </summary>
        public Image btnBakImg_EnableSelect { get; set; }

        /// <summary>
        /// 表示背景画像(選択可能ON )[get,set]
        /// </summary>
        public Image btnBakImg_EnableNonSelect { get; set; }

        /// <summary>
        /// 表示背景画像(選択不可)[get,set]
        /// </summary>
        public Image btnBakImg_Disable { get; set; }

        /// <summary>
        /// OSBスイッチボタン背景画像[get,set]
        /// </summary>
        public Image BtnBakImg
        {
            get
            {
                return this.btnSwitch.BackgroundImage;
            }

            set
            {
                this.btnSwitch.BackgroundImage = value;
            }
        }

        /// <summary>
        /// ワンタッチ番号背景画像[get,set]
        /// </summary>
        public Image OneTouchNumImg
        {
            get
            {
                return this.lblNumber.BackgroundImage;
            }

            set
            {
                this.lblNumber.BackgroundImage = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is disposed value.
        /// </summary>
        private bool IsDisposedValue { get; set; } = false;

        #endregion Property

        #region Method

        #region EventHandler

        /// <summary>
        /// OSBスイッチクリック時のイベント<para></para>
        /// </summary>
        /// <param name="e">イベントの状態</param>
        protected virtual void OnOsbSwClicked(System.EventArgs e)
        {
            try
            {
                // The button is disabled while the handlers run, so clicks during a long handler
                // are not processed. The finally block re-enables it even when a handler throws.
                this.btnSwitch.Enabled = false;
                // With no subscribers, nothing is raised.
                this.OsbSwClicked?.Invoke(this, e);
            }
            finally
            {
                this.btnSwitch.Enabled = true;
            }
        }

        /// <summary>
        /// OSBスイッチ領域クリック時のイベント<para></para>
        /// </summary>
        /// <param name="e">イベントの状態</param>
        protected virtual void OnOsbSwSelect(System.EventArgs e)
        {
            this.OsbSwSelect?.Invoke(this, e);
        }

        /// <summary>
        /// OSBスイッチClickイベントメソッド<para></para>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BtnSwitch_Click(object sender, System.EventArgs e)
        {
            this.OnOsbSwClicked(e);
        }

        /// <summary>
        /// OSBスイッチ領域Clickイベントメソッド<para></para>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ImgSwitch_Click(object sender, MouseEventArgs e)
        {
            // The MouseEventArgs is passed on as EventArgs. Subscribers can cast it back to read
            // the mouse button and position.
            this.OnOsbSwSelect(e);
        }

        #endregion EventHandler

        /// <summary>
        /// OSBスイッチの背景色を変更<para></para>
        /// </summary>
        /// <param name="On">ON/OFF</param>
        public void ChangeOsbSwImg(bool On)
        {
            // The chosen image is whatever the caller stored in the property. An unset property is
            // null, which clears the button's image.
            if (On)
            {
                this.btnSwitch.BackgroundImage = this.btnBakImg_EnableSelect;
            }
            else
            {
                this.btnSwitch.BackgroundImage = this.btnBakImg_EnableNonSelect;
            }
        }

        /// <summary>
        /// 明示的な Dispose メソッドの呼び出しまたは C# デストラクタの<para></para>
        /// 呼び出しによって、UCOsbSwitch の Dispose メソッドを呼びます。<para></para>
        /// </summary>
        /// <param name="disposing">マネージ リソースとアンマネージ リソースの両方を解放する場合は true、マネージ リソースのみを解放する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so components and base are released only once.
            if (this.IsDisposedValue)
            {
                return;
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The flag is set only after base.Dispose completes.
            base.Dispose(disposing);
            // ここからこのクラスで使用するリソースが解放される
            this.IsDisposedValue = true;
        }

        #endregion Method

        #region Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を<para></para>
        /// コード エディターで変更しないでください。<para></para>
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCOsbSwitch));
            this.btnSwitch = new System.Windows.Forms.Button();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblOneTouchName_1 = new System.Windows.Forms.Label();
            this.lblOneTouchName_2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSwitch
            // 
            this.btnSwitch.BackColor = System.Drawing.Color.White;
            this.btnSwitch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSwitch.FlatAppearance.BorderSize = 0;
            this.btnSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSwitch.Location = new System.Drawing.Point(38, 47);
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Size = new System.Drawing.Size(30, 30);
            this.btnSwitch.TabIndex = 25;
            this.btnSwitch.UseVisualStyleBackColor = false;
            this.btnSwitch.Click += new System.EventHandler(this.BtnSwitch_Click);
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(13, 54);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(16, 16);
            this.lblNumber.TabIndex = 26;
            this.lblNumber.Text = "";
            this.lblNumber.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ImgSwitch_Click);
            // 
            // lblOneTouchName_1
            // 
            this.lblOneTouchName_1.AutoSize = false;
            this.lblOneTouchName_1.BackColor = System.Drawing.Color.Transparent;
            this.lblOneTouchName_1.Font = new System.Drawing.Font("メイリオ", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOneTouchName_1.Location = new System.Drawing.Point(2, 3);
            this.lblOneTouchName_1.Name = "lblOneTouchName_1";
            this.lblOneTouchName_1.Size = new System.Drawing.Size(80, 16);
            this.lblOneTouchName_1.TabIndex = 27;
            this.lblOneTouchName_1.Text = "ワンタッチ名１";
            this.lblOneTouchName_1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ImgSwitch_Click);
            // 
            // lblOneTouchName_2
            // 
            this.lblOneTouchName_2.AutoSize = false;
            this.lblOneTouchName_2.BackColor = System.Drawing.Color.Transparent;
            this.lblOneTouchName_2.Font = new System.Drawing.Font("メイリオ", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOneTouchName_2.Location = new System.Drawing.Point(2, 24);
            this.lblOneTouchName_2.Name = "lblOneTouchName_2";
            this.lblOneTouchName_2.Size = new System.Drawing.Size(80, 16);
            this.lblOneTouchName_2.TabIndex = 27;
            this.lblOneTouchName_2.Text = "一一一一一一一";
            this.lblOneTouchName_2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ImgSwitch_Click);
            // 
            // UCOsbSwitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblOneTouchName_1);
            this.Controls.Add(this.lblOneTouchName_2);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.btnSwitch);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ImgSwitch_Click);
            this.Name = "UCOsbSwitch";
            this.Size = new System.Drawing.Size(80, 82);
            this.ResumeLayout(false);
        }

        #endregion Designer generated code
    }
}
