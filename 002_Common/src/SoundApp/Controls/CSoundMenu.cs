/*
 * A three-button menu for switching between voice creation, recording and sound import. Each
 * button only raises its own event. The highlight moves only when the host sets SelectedButton,
 * which colours the matching button dark with white text and resets the other two. The constructor
 * builds the buttons first and then selects voice creation so that the initial highlight is drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SoundApp.Controls
{
  /// <summary>
  /// 機能メニュー（音声作成・録音・音声取込の切替ボタン）
  /// </summary>
  public class CSoundMenu : UserControl
  {
    /// <summary>機能</summary>
    public enum SoundFunc
    {
      /// <summary>音声作成</summary>
      VoiceCreate,
      /// <summary>録音</summary>
      Record,
      /// <summary>音声取込</summary>
      SoundImport
    }

    /// <summary>選択中のボタンの色</summary>
    private static readonly Color SelectedBackColor = Color.FromArgb(0, 51, 102);

    /// <summary>音声作成ボタン押下時のイベント</summary>
    [Browsable(true)]
    [Description("音声作成ボタンが押された時に発生するイベント")]
    public event EventHandler<EventArgs> VoiceCreateClick;

    /// <summary>録音ボタン押下時のイベント</summary>
    [Browsable(true)]
    [Description("録音ボタンが押された時に発生するイベント")]
    public event EventHandler<EventArgs> RecordClick;

    /// <summary>音声取込ボタン押下時のイベント</summary>
    [Browsable(true)]
    [Description("音声取込ボタンが押された時に発生するイベント")]
    public event EventHandler<EventArgs> SoundImportClick;

    private SoundFunc _SelectedButton = SoundFunc.VoiceCreate;

    /// <summary>
    /// 選択中の機能（ボタンを押しても変わらない。切り替えは呼出し側が行う）
    /// </summary>
    [Browsable(true)]
    [Description("選択中の機能")]
    public SoundFunc SelectedButton
    {
      get { return _SelectedButton; }
      set
      {
        // There is no equality check, so every assignment recolours all three buttons, even when
        // the value is unchanged.
        _SelectedButton = value;
        SetButtonColor(btnVoiceCreate, value == SoundFunc.VoiceCreate);
        SetButtonColor(btnRecord, value == SoundFunc.Record);
        SetButtonColor(btnSoundImport, value == SoundFunc.SoundImport);
      }
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CSoundMenu()
    {
      // Must run before SelectedButton is set, because the setter colours the buttons, which are
      // null until built here.
      InitializeComponent();
      SelectedButton = SoundFunc.VoiceCreate;
    }

    /// <summary>
    /// 選択状態の表示
    /// </summary>
    private static void SetButtonColor(Button btn, bool selected)
    {
      btn.BackColor = selected ? SelectedBackColor : SystemColors.Control;
      btn.ForeColor = selected ? Color.White : SystemColors.ControlText;
    }

    private void btnVoiceCreate_Click(object sender, EventArgs e)
    {
      // Nothing happens when no handler is attached. The selection is left unchanged for the host
      // to update.
      VoiceCreateClick?.Invoke(this, e);
    }

    private void btnRecord_Click(object sender, EventArgs e)
    {
      RecordClick?.Invoke(this, e);
    }

    private void btnSoundImport_Click(object sender, EventArgs e)
    {
      SoundImportClick?.Invoke(this, e);
    }

    #region コンポーネント初期化
    private Button btnVoiceCreate;
    private Button btnRecord;
    private Button btnSoundImport;

    /// <summary>
    /// コントロールの部品を生成・配置する
    /// </summary>
    private void InitializeComponent()
    {
      this.btnVoiceCreate = new Button();
      this.btnRecord = new Button();
      this.btnSoundImport = new Button();
      this.SuspendLayout();
      //
      // btnVoiceCreate
      //
      this.btnVoiceCreate.FlatStyle = FlatStyle.Flat;
      this.btnVoiceCreate.Location = new Point(4, 3);
      this.btnVoiceCreate.Name = "btnVoiceCreate";
      this.btnVoiceCreate.Size = new Size(140, 37);
      this.btnVoiceCreate.TabIndex = 0;
      this.btnVoiceCreate.Text = "音声作成";
      this.btnVoiceCreate.Click += new EventHandler(this.btnVoiceCreate_Click);
      //
      // btnRecord
      //
      this.btnRecord.FlatStyle = FlatStyle.Flat;
      this.btnRecord.Location = new Point(150, 3);
      this.btnRecord.Name = "btnRecord";
      this.btnRecord.Size = new Size(140, 37);
      this.btnRecord.TabIndex = 1;
      this.btnRecord.Text = "録音";
      this.btnRecord.Click += new EventHandler(this.btnRecord_Click);
      //
      // btnSoundImport
      //
      this.btnSoundImport.FlatStyle = FlatStyle.Flat;
      this.btnSoundImport.Location = new Point(296, 3);
      this.btnSoundImport.Name = "btnSoundImport";
      this.btnSoundImport.Size = new Size(140, 37);
      this.btnSoundImport.TabIndex = 2;
      this.btnSoundImport.Text = "音声取込";
      this.btnSoundImport.Click += new EventHandler(this.btnSoundImport_Click);
      //
      // CSoundMenu
      //
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.btnVoiceCreate);
      this.Controls.Add(this.btnRecord);
      this.Controls.Add(this.btnSoundImport);
      this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.Name = "CSoundMenu";
      this.Size = new Size(440, 43);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
