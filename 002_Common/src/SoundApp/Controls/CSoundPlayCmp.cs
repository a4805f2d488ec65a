/*
 * A WinForms user control that plays sound through a CSoundPlay player, with a play/stop button,
 * total and elapsed time labels and a position slider. PlayMode picks the source: the WaveFile
 * path, a message channel path found through CChannelLogic, or the sentence modes, which load
 * through the parameterless SetData. A click raises PlayClick, which handlers can cancel with
 * PlayEventArgs.Continue. Playback then starts with a 250 ms timer that moves the display until
 * the player stops, and FinishPlay resets the controls and raises SoundStop.
 */
using AppCommon.Logic;
using Common.Base;
using Common.Logic;
using SoundApp.SoundLogic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using static SoundApp.SoundLogic.CDefines;

namespace SoundApp.Controls
{
  /// <summary>
  /// 音声再生コントロールビヘイビアクラス
  /// </summary>
  public class CSoundPlayCmp : UserControl
  {
    #region 公開デリゲート・イベント定義

    /// <summary>再生ボタン押下時のイベント</summary>
    [Browsable(true)]
    [Description("再生ボタンが押された時に発生するイベント")]
    public event EventHandler<PlayEventArgs>? PlayClick;

    /// <summary>音声を停止させることを通知するイベント</summary>
    [Browsable(true)]
    [Description("再生が停止した時に発生するイベント")]
    public event EventHandler<EventArgs>? SoundStop;
    #endregion

    /// <summary>PlayClickイベントに渡されるイベント引数</summary>
    public PlayEventArgs SoundPlayEventArgs;

    /// <summary>音声再生ロジックオブジェクト</summary>
    private CSoundPlay? Player = null;
    /// <summary>チャネルロジックオブジェクト</summary>
    protected CChannelLogic ChLogic;

    /// <summary>チャネルロジックオブジェクト</summary>
    public CChannelLogic SetChLogic { set { ChLogic = value; } }
    /// <summary>メッセージチャネル番号</summary>
    private int _MessageChannel = 0;
    /// <summary>
    /// メッセージチャネルプロパティ
    /// </summary>
    [Browsable(true)]
    [Description("メッセージチャネル")]
    public int MessageChannel
    {
      get { return _MessageChannel; }
      set
      {
        // The field is stored before SetChannelInfo runs because that method reads
        // _MessageChannel. In any other PlayMode the number is only kept. Setting it before
        // PlayMode = SoundFileFromChannelID loads no file, because that mode switch reads the
        // channel table but never calls SetChannelInfo.
        _MessageChannel = value;
        //再生設定がメッセージチャネルの場合はメッセージチャネルをもとにデータを読み直す
        if (this._PlayMode == PlayTarget.SoundFileFromChannelID) { SetChannelInfo(); }
      }
    }

    /// <summary>再生対象のwaveファイル名(フルパス)</summary>
    public string WaveFile;

    /// <summary>再生対処</summary>
    public enum PlayTarget
    {
      /// <summary>音声ファイル</summary>
      SoundFile,
      /// <summary>会話音声(通報時のみ)</summary>
      SentenceVoince,
      /// <summary>合成音声の部分再生(登録時のみ)</summary>
      SentencePartVoice,
      /// <summary>メッセージチャネル(チャネルID利用)</summary>
      SoundFileFromChannelID
    }

    /// <summary>再生対処</summary>
    protected PlayTarget _PlayMode = PlayTarget.SoundFile;
    /// <summary>再生設定プロパティ</summary>
    [Browsable(true)]
    [Description("再生モード")]
    public PlayTarget PlayMode
    {
      get { return _PlayMode; }
      set
      {
        // ReadDatabase runs on every assignment of this mode, even a repeat, and uses whatever
        // ChLogic holds at that moment, so pass a shared logic object through SetChLogic
        // beforehand.
        _PlayMode = value;
        //再生モードがメッセージチャネルだったら、データベースから情報を読み出す
        if (_PlayMode == PlayTarget.SoundFileFromChannelID) { ReadDatabase(); }
      }
    }

    /// <summary>再生中かどうかを返す</summary>
    [Browsable(true)]
    [Description("再生中かどうかのフラグ")]
    public bool Playing
    {
      //CSoundPlayクラスのフラグをそのまま返す
      get { return Player!.Playing; }
    }

    /// <summary>フォーマットIDを指定する/フォーマットIDを返す</summary>
    /// <value>Player.FormatInfo.FormatIdを返す/設定する</value>
    [Browsable(true)]
    [Description("フォーマットID")]
    public CWaveHeader.FormatId FormatId
    {
      // Dispose sets Player to null, so this property and the other format properties throw
      // NullReferenceException after disposal. The setters write through to the player's
      // FormatInfo.
      get { return Player!.FormatInfo.FormatId; }
      set { Player!.FormatInfo.FormatId = value; }

    }

    /// <summary>チャネル数を指定する/チャネル数を返す</summary>
    /// <value>Player.FormatInfo.ChannelNumを返す/設定する</value>
    [Browsable(true)]
    [Description("チャネル数")]
    public CWaveHeader.ChannelNum ChannelNum
    {
      get { return Player!.FormatInfo.ChannelNum; }
      set { Player!.FormatInfo.ChannelNum = value; }
    }

    /// <summary>サンプリング周波数を指定する/サンプリング周波数を返す</summary>
    /// <value>Player.FormatInfo.Frequencyを返す/設定する</value>
    [Browsable(true)]
    [Description("サンプリング周波数")]
    public CWaveHeader.Frequency Freaquency
    {
      get { return Player!.FormatInfo.Frequency; }
      set { Player!.FormatInfo.Frequency = value; }

    }

    /// <summary>ビットレートを指定する/ビットレートを返す</summary>
    /// <value>Player.FormatInfo.BitPerSampleを返す/設定する</value>
    [Browsable(true)]
    [Description("1サンプルあたりのビット数")]
    public CWaveHeader.BitPerSample BitPerSample
    {
      get { return Player!.FormatInfo.BitPerSample; }
      set { Player!.FormatInfo.BitPerSample = value; }

    }

    /// <summary>
    /// コントロールの操作可・不可を変更する/操作可能かどうかを返す
    /// </summary>
    /// <value>btnPlayコントロールのEnableの値を返す</value>
    [Browsable(true)]
    [Description("再生ボタン操作の可・不可")]
    public bool PlayButtonEnable
    {
      get { return btnPlay.Enabled; }
      set
      {
        // Enabling turns the slider on only when there is a WaveFile path or the sentence voice
        // flag is on. The PlaySentenceVoinceSet getter is evaluated only when WaveFile is blank,
        // and while its flag is on it also rewrites lblTotalTime with the saved text.
        if (value)
        {
          //ほかに再生できる前提となるデータがなければスライダーを無効にする
          if (string.IsNullOrWhiteSpace(WaveFile) && (!PlaySentenceVoinceSet))
          {
            tbTime.Enabled = false;
          }
          else
          {
            tbTime.Enabled = true;
          }
          btnPlay.Enabled = true;
          // The enabled image is reapplied each time, so a stop image left on the button is
          // replaced.
          btnPlay.BackgroundImage = this.EnabledImage;
        }
        else
        {
          //操作不可の場合はよべてのアイテムを無効にする
          tbTime.Enabled = false;
          btnPlay.Enabled = false;
          btnPlay.BackgroundImage = this.DisabledImage;
        }
      }
    }

    /// <summary>録音時間を返す</summary>
    /// <value>Player.TotalTimeを返す</value>
    [Browsable(true)]
    [Description("録音時間")]
    public int TotalTime
    {
      // Same scale as the slider: SetFileInfo copies this value into tbTime.Maximum, and the timer
      // copies PlayTime into tbTime.Value.
      get { return Player!.TotalTime; }
    }

    /// <summary>操作可能な状態のボタンの画像</summary>
    [Browsable(true)]
    [Description("操作可能時のボタンの画像")]
    public Image EnabledImage { get; set; }

    /// <summary>操作不可能な状態のボタンの画像</summary>
    [Browsable(true)]
    [Description("操作不可時のボタンの画像")]
    public Image DisabledImage { get; set; }

    /// <summary>再生中停止させるためのボタンの表示画像</summary>
    [Browsable(true)]
    [Description("再生中停止させるためのボタンの画像")]
    public Image StopImage { get; set; }

    /// <summary>再生ボタンの上に書かれたラベル</summary>
    /// <value>lblButtonTitleの文字列を取得・設定</value>
    [Browsable(true)]
    [Description("再生を促すラベル")]
    public string PlayText
    {
      get { return lblButtonTitle.Text; }
      set { lblButtonTitle.Text = value; }
    }

    /// <summary>再生モードが会話音声だった場合ラベル上の時間表示を「1.2秒」等に変更する</summary>
    public bool PlaySentenceVoinceFlag = false;

    /// <summary>再生モードが会話音声だった場合ラベル上の時間表示を「1.2秒」等に変更する</summary>
    /// <value>setの実行時PlaySentenceVoinceTextに現在の表示を状態を表す</value>
    private bool PlaySentenceVoinceSet {
      get
      {
        //フラグON中の時は今現在の時間表示の文字列に書き換える
        if (PlaySentenceVoinceFlag)
        {
          // Reading this property has a side effect: while the flag is on, it puts back the label
          // text that the setter captured.
          lblTotalTime.Text = PlaySentenceVoinceText;
        }
        return PlaySentenceVoinceFlag;
      }

      set
      {
        //フラグ管理と設定文字列更新
        PlaySentenceVoinceFlag = value;
        if (PlaySentenceVoinceFlag) { PlaySentenceVoinceText = lblTotalTime.Text; }
      }
    }

    /// <summary>再生ボタン上に書かれているテキスト</summary>
    private string PlaySentenceVoinceText = String.Empty;

    /// <summary>再生中は停止ボタンに切り替わるが、再生待機中に使用するボタン上のテキスト情報</summary>
    private string BtnText { get; set; }

    #region 部品定義
    /// <summary>コンポーネントコンテナ</summary>
    private IContainer components;
    /// <summary>再生中の表示更新タイマー</summary>
    private System.Windows.Forms.Timer tmrSoundPlay;
    /// <summary>再生ボタン</summary>
    protected Button btnPlay;
    /// <summary>再生ボタンのタイトルラベル</summary>
    protected Label lblButtonTitle;
    /// <summary>再生時間ラベル</summary>
    protected Label lblPlayTime;
    /// <summary>録音時間ラベル</summary>
    protected Label lblTotalTime;
    /// <summary>録音時間タイトルラベル</summary>
    protected Label lblTotalTimeTitle;
    /// <summary>再生時間タイトルラベル</summary>
    protected Label lblPlayTimeTitle;
    /// <summary>時間表示グループ</summary>
    public GroupBox gbTime;
    /// <summary>再生位置スライダー</summary>
    public TrackBar tbTime;
    /// <summary>音声再生パネル</summary>
    public Panel pnlSoundPlay;
    #endregion


    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CSoundPlayCmp()
    {
      // Controls are created before Player, so InitializeComponent must not use Player.
      // EnabledImage is still null when the designer code assigns it to the button.
      this.InitializeComponent();

      Player = new CSoundPlay();
      ChLogic = new CChannelLogic();
      SoundPlayEventArgs = new PlayEventArgs();
    }

    #region 音声再生開始・停止時の通知、関連イベント

    /// <summary>
    /// 再生ボタン押下を通知するイベントを発行する処理
    /// </summary>
    /// <param name="e">イベント引数インスタンス</param>
    [Browsable(true)]
    [Description("再生ボタンが押された時に発生するイベント")]
    protected virtual void OnPlayClick(PlayEventArgs e)
    {
      // The event is raised with the SoundPlayEventArgs field, not e. btnPlay_Click passes that
      // same object and reads its Continue after the handlers return, so a handler cancels
      // playback by setting Continue to false.
      PlayClick?.Invoke(this, SoundPlayEventArgs);
    }

    /// <summary>
    /// 音声停止を通知するイベントを発行する処理
    /// </summary>
    /// <param name="e">イベント引数</param>
    [Browsable(true)]
    [Description("再生が停止した時に発生するイベント")]
    protected virtual void OnStopSound(EventArgs e)
    {
      SoundStop?.Invoke(this, e);
    }
    #endregion

    /// <summary>
    /// 再生中止処理
    /// </summary>
    /// <param name="enable">再生ボタンの有効・無効</param>
    private void FinishPlay(bool enable)
    {
      // Listeners are told about the stop before the timer halts and the controls are reset.
      OnStopSound(EventArgs.Empty);
      this.tmrSoundPlay.Stop();


      // A pending player error is shown once and then cleared, so a later FinishPlay does not show
      // it again.
      if (!string.IsNullOrWhiteSpace(Player!.ErrorMessage))
      {
        CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.PlayErr, CMessageDlg.MsgSubCode.DEVICE, Player!.ErrorMessage);
        Player!.ErrorMessage = String.Empty;
      }
      if (enable)
      {
        this.btnPlay.BackgroundImage = this.EnabledImage;
      }
      else
      {
        // With the controls disabled there is nothing to play, so the total time label is also
        // cleared.
        this.btnPlay.BackgroundImage = this.DisabledImage;
        this.lblTotalTime.Text = "  00:00";
      }
      // Restores the caption that btnPlay_Click saved in BtnText, replacing the stop caption.
      this.lblButtonTitle.Text = BtnText;
      this.lblPlayTime.Text = "  00:00";
      // If the value changes here, tbTime_ValueChanged, seeing the player is no longer playing,
      // also sets Player.StartTime back to 0.
      this.tbTime.Value = 0;
      this.tbTime.Enabled = enable;
      this.btnPlay.Enabled = enable;
    }

    /// <summary>
    /// チャネルロジックからデータを読み出す処理
    /// </summary>
    private void ReadDatabase()
    {
      //デザイン時は行わない
      if (DesignMode) { return; }

      //チャネルロジックからメッセージチャネルの情報をよみこむ
      if (!ChLogic.ReadChannel())
      {
        //失敗の場合ダイアログ表示
        CMessageDlg.ShowMessageDialog(this.ParentForm, CMessageDlg.MsgName.SetReadErr, CMessageDlg.MsgSubCode.MSG_TBL, ChLogic.ErrorMessage);
      }
    }

    /// <summary>
    /// 指定されたメッセージチャネル番号からファイルパスを読み出し対象ファイル情報をセットする
    /// </summary>
    private void SetChannelInfo()
    {
      //チャネルロジックから目的のチャネル番号のファイル情報を取得、プレイヤに設定する
      if (ChLogic.GetFileAllocation(this._MessageChannel))
      {
        //フルパスを取得する
        WaveFile = ChLogic.GetWaveFullPath(this._MessageChannel);
        // Either branch ends in SetFileInfo. That method enables playback only when the path
        // exists and loads, so a channel with no allocation leaves the control unplayable.
        SetFileInfo();
      }
      else
      {
        //ない場合は再生不可となるだけ
        WaveFile = String.Empty;
        SetFileInfo();
      }
    }

    /// <summary>
    /// ファイルプレイヤに再生音声を設定する
    /// </summary>
    public void SetFileInfo(bool timeValueReset = true, bool enabled = true)
    {
      //表示をクリアする
      if (timeValueReset) { this.tbTime.Value = 0; }
      //得られたパスの情報が無事確認できた場合
      if (File.Exists(WaveFile))
      {
        //プレイヤに波形データをセットする。
        if (Player!.SetData(WaveFile))
        {
          // The label is floored here, while btnPlay_Click and SetImportFileInfo show the ceiling,
          // so the total shown can step up when playback starts.
          this.lblTotalTime.Text = CCommonLogic.GetSoundTimeStamp(Player!.TotalTime, TimeStampSetting.Floor);
          //全体秒数をスライダーの最大値にセットする
          this.tbTime.Maximum = Player!.TotalTime;
          //有効の状態で使われている場合のみボタン・スライダー有効化
          if (enabled)
          {
            // Even when enabled is false the file is still loaded and the time is set, so enabling
            // later needs no reload.
            this.btnPlay.Enabled = true;
            this.btnPlay.BackgroundImage = this.EnabledImage;
            this.tbTime.Enabled = true;
          }
          else
          {
            this.btnPlay.Enabled = false;
            this.btnPlay.BackgroundImage = this.DisabledImage;
            this.tbTime.Enabled = false;
          }
        }
        else //ひもづいたファイルのセット取りやめの場合
        {
          // On a load failure only a dialog is shown; the button, slider and label keep their
          // previous state.
          CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SoundInfoReadErr, CMessageDlg.MsgSubCode.FILE_OPEN);
        }
      }
      else
      {
        // For a missing or blank path, a Maximum of 0 pins the slider at the start and both
        // controls are disabled.
        this.tbTime.Maximum = 0;
        this.lblTotalTime.Text = "  00:00";
        this.btnPlay.Enabled = false;
        this.btnPlay.BackgroundImage = this.DisabledImage;
        this.tbTime.Enabled = false;
      }
    }

    /// <summary>取り込み時に使用するための情報設定・チェック</summary>
    /// <returns>正常の場合0 フォーマットエラー 1 長さエラー 2 その他 3</returns>
    public ImportCheckResult SetImportFileInfo()
    {
      this.tbTime.Value = 0;
      // The result starts as OtherError, which is returned when WaveFile does not exist. A load
      // failure and a rejected format both give FormatError.
      ImportCheckResult result = ImportCheckResult.OtherError;
      //得られたパスの情報が無事確認できた場合
      if (File.Exists(WaveFile))
      {
        //プレイヤに波形データをセットする。
        if (Player!.SetData(WaveFile))
        {
          //フォーマットのチェックに問題がない場合
          if (CheckImportFormat(Player.FormatInfo))
          {
            //長さのチェック 10分を超えていたらエラー
            if (CCommonLogic.CheckLength(Player.FormatInfo, 600))
            {
              // Import uses ceiling rounding for both the label and the slider maximum, the same
              // as btnPlay_Click uses once playback starts.
              this.lblTotalTime.Text = CCommonLogic.GetSoundTimeStamp(Player.TotalTime, TimeStampSetting.Ceil);
              //全体秒数をスライダーの最大値にセットする
              this.tbTime.Maximum = CCommonLogic.GetSoundTimeSecondRounding(Player.TotalTime, TimeStampSetting.Ceil);
              this.btnPlay.Enabled = true;
              this.btnPlay.BackgroundImage = this.EnabledImage;
              this.tbTime.Enabled = true;

              // Only success returns early; every error falls through to the disabling block
              // below.
              return ImportCheckResult.NoError;
            }
            else { result = ImportCheckResult.LengthError; }
          }
          else { result = ImportCheckResult.FormatError; }
        }
        else { result = ImportCheckResult.FormatError; }
      }

      //ここまで来たら再生不可としてエラー値を返す
      this.tbTime.Maximum = 0;
      this.lblTotalTime.Text = "  00:00";
      this.btnPlay.Enabled = false;
      this.btnPlay.BackgroundImage = this.DisabledImage;
      this.tbTime.Enabled = false;

      return result;
    }

    /// <summary>
    /// 再生中止処理
    /// </summary>
    public void StopPlaying()
    {
      // This only requests the stop. The button stays disabled until the next timer tick sees
      // Player.Playing false, closes the player and calls FinishPlay(true).
      this.btnPlay.Enabled = false;
      Player!.Stop();

    }

    /// <summary>
    /// 取り込み時のファイルフォーマットチェック
    /// </summary>
    /// <param name="format">フォーマット関連の格納変数</param>
    /// <returns>正常の場合Trueそうでない場合False</returns>
    private bool CheckImportFormat(CDefines.FORMAT_INFO format)
    {
      // A zero data length is rejected whatever the format.
      if (format.SoundDataLength != 0)
      {
        switch (format.FormatId)
        {
          //PCMだったら
          case CWaveHeader.FormatId.PCM:
            // PCM passes at F22 or F44 with B16 samples and any channel count. For example, F44
            // with B8 breaks out and returns false.
            switch (format.Frequency)
            {
              case CWaveHeader.Frequency.F22:
                if (format.BitPerSample == CWaveHeader.BitPerSample.B16) { return true; }
                break;

              case CWaveHeader.Frequency.F44:
                if (format.BitPerSample == CWaveHeader.BitPerSample.B16) { return true; }
                break;
            }
            break;

          //ムーロウだったら
          case CWaveHeader.FormatId.MU_LAW:
            // Mu-law passes only as F8, B8 and mono. Any other combination, or any other FormatId,
            // returns false.
            if (format.Frequency == CWaveHeader.Frequency.F8 &&
                format.BitPerSample == CWaveHeader.BitPerSample.B8 &&
                format.ChannelNum == CWaveHeader.ChannelNum.MONORAL) { return true; }
            break;
        }
      }

      //ここに来たら正常ではない
      return false;
    }

    /// <summary>
    /// Enabling only turns the slider on. Disabling also zeroes the slider and both time labels and
    /// clears PlaySentenceVoinceFlag through the field, so the setter's label capture is skipped.
    /// </summary>
    public void TimeBarReset(bool enable)
    {
      this.tbTime.Enabled = enable;
      if (!this.tbTime.Enabled)
      {
        this.tbTime.Value = 0;
        this.lblTotalTime.Text = "  00:00";
        this.lblPlayTime.Text = "  00:00";
        //会話音声フラグをOFFにして時間表示を戻す
        PlaySentenceVoinceFlag = false;
      }
    }

    #region 部品イベント
    #region 再生ボタン押下イベント
    /// <summary>
    /// 再生ボタン押下時の処理｜再生中だったら中止する
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void btnPlay_Click(object sender, EventArgs e)
    {
      //再生中でなければ
      if (Player!.Playing == false)
      {
        // The button stays disabled while handlers run and playback is prepared. It is re-enabled
        // only on cancel, on a successful start, or by FinishPlay(true); FinishPlay(false) leaves
        // it off.
        this.btnPlay.Enabled = false;//無効とする
        // The same args object is reused for every click, so Continue must be reset here or an
        // earlier cancel would stick.
        SoundPlayEventArgs.Continue = true;
        OnPlayClick(SoundPlayEventArgs);//イベントハンドラ関数を呼び出す
                                        //処理が中止されていた場合は有効にして終了する
        if (!SoundPlayEventArgs.Continue) { this.btnPlay.Enabled = true; return; }

        this.btnPlay.BackgroundImage = this.StopImage;
        // The idle caption is saved only when the label does not already read 停止, so the stop
        // caption never overwrites the saved one.
        if (lblButtonTitle.Text != "停止") { BtnText = lblButtonTitle.Text; }
        lblButtonTitle.Text = "停止";
        this.tbTime.Enabled = false;//再生中は無効化
        //再生開始処理：結果フラグ変数を初期化
        bool playing = false;
        //再生モードに応じて再生する前の準備を切り替える
        switch (_PlayMode)
        {
          //ファイルだったら開いて再生処理を開始する
          case CSoundPlayCmp.PlayTarget.SoundFile:
            // File modes do not load here. They rely on the player data set by the last
            // SetFileInfo or SetImportFileInfo call and on Player.SetDataResult.
            if (File.Exists(WaveFile) && Player.SetDataResult)
            {
              playing = Player!.Play();

            }
            break;
          // Both sentence modes load through the parameterless SetData rather than from WaveFile.
          case PlayTarget.SentenceVoince://会話のほうだったら再生準備をする
          case PlayTarget.SentencePartVoice:
            //データをセットする
            if (Player!.SetData())
            {
              //再生秒数をラベルに表示する
              _ = (lblTotalTime.Text = CCommonLogic.GetSoundTimeStamp(Player!.TotalTime, TimeStampSetting.Floor));
              //再生モードの情報を変更してから再生処理を開始する
              _ = (PlaySentenceVoinceSet = true);
              playing = Player.Play();

            }
            else
            {
              //失敗したら終了処理を行って終了
              _ = (PlaySentenceVoinceSet = false);
              // A load failure leaves the controls disabled and returns before the failure dialog
              // and log below.
              this.FinishPlay(false);
              return;
            }
            break;
          case PlayTarget.SoundFileFromChannelID://チャネルID利用だったら
                                                 //まずファイルが存在するか確認
            if (File.Exists(WaveFile) && Player.SetDataResult)
            {
              playing = Player!.Play();

            }
            break;
          //それ以外はデータをセットして再生する
          default:
            // PlayTarget has four named values, so this branch is reached only by a value cast
            // from outside that range.
            if (Player.SetData()) { playing = Player.Play(); }
            break;
        }

        if (playing)
        {
          // After a successful start, the label and slider maximum are recomputed with ceiling
          // rounding, replacing the floored value set in the sentence branch.
          _ = (lblTotalTime.Text = CCommonLogic.GetSoundTimeStamp(Player!.TotalTime, TimeStampSetting.Ceil));
          this.tbTime.Maximum = CCommonLogic.GetSoundTimeSecondRounding(Player!.TotalTime, TimeStampSetting.Ceil);
          // From here the timer updates the display every 250 ms until the player stops.
          this.tmrSoundPlay.Start();
          // Re-enabled so that the next click, while Playing is true, goes to StopPlaying.
          this.btnPlay.Enabled = true;
          return;
        }
        else
        {
          //再生状態を得られなかった場合
          bool ctrlEnabled;
          // The existence check uses WaveFile whatever the mode, so a sentence mode with a blank
          // WaveFile that fails to play also lands here and ends disabled.
          if (!File.Exists(WaveFile))
          {
            //ファイルがなかった場合ダイアログ表示して無効化
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MsgName.SoundInfoReadErr, CMessageDlg.MsgSubCode.NONE);
            ctrlEnabled = false;
          }
          else
          {
            //ドライバからエラーを返された場合
            //ドライバが返してきたエラー情報をログ保存して
            CLogFile.WriteTextLog(LogType.CAUTION, 768,
              LogLevel.LEVEL0, $"再生に失敗しました。{"\r\n"}スピーカーの接続、再生デバイスを確認してください。{"\r\n"}{Player!.ErrorMessage}");

            // For a device failure the error is logged as CAUTION and shown, and the controls stay
            // enabled so the user can try again.
            CMessageDlg.ShowMessageDialog(this.ParentForm, CMessageDlg.MsgName.PlayErr, CMessageDlg.MsgSubCode.NONE, Player!.ErrorMessage);
            ctrlEnabled = true;
          }
          Player!.Stop();
          //終了処理を行う(エラー情報はFinishPlayで取得処理される)
          FinishPlay(ctrlEnabled);
        }
      }
      else
      {
        //再生中だったら再生中止
        StopPlaying();
      }
    }
    #endregion

    #region タイマーイベント
    /// <summary>
    /// 再生中刻み時間のイベント
    /// </summary>
    /// <param name="sender">動作中タイマーオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void tmrSoundPlay_Tick(object sender, EventArgs e)
    {
      // Exceptions are logged and swallowed so the timer keeps ticking.
      try
      {
        //再生中だったら情報を更新する
        if (Player!.Playing)
        {
          //再生中：再生時間表示を更新する
          string playTimeHead = CCommonLogic.GetSoundTimeStamp(Player.PlayTime, TimeStampSetting.Floor);
          // The two stamps are compared as formatted strings, so the choice between floor and
          // round is made at the label's precision.
          string playTimeTail = CCommonLogic.GetSoundTimeStamp(Player.TotalTime, TimeStampSetting.Floor);
          //切り捨てと四捨五入を比べてみて何か変わっていたら四捨五入、一緒だったら切り捨て
          this.lblPlayTime.Text = (playTimeHead == playTimeTail) ? playTimeHead :
            CCommonLogic.GetSoundTimeStamp(Player.PlayTime, TimeStampSetting.Round);

          //再生位置表示を更新する
          this.tbTime.Value = Player.PlayTime;
        }
        else
        {
          //再生中ではなくなっていたら
          //データを閉じて再生中止イベントを発行し終了
          Player.Close();
          // Playback ended on its own or through StopPlaying. The player is closed before
          // FinishPlay(true) re-enables the controls.
          this.FinishPlay(true);
        }
      }
      catch (Exception ex)
      {
        CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod()!.Name}():{ex.Message}");
      }
    }

    /// <summary>
    /// スライダー再生ポイント変更時イベント
    /// </summary>
    /// <param name="sender">スライダーオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void tbTime_ValueChanged(object sender, EventArgs e)
    {
      try
      {
        // While playing, the timer writes tbTime.Value on every tick. This check stops those
        // updates from moving the start position.
        if (Player!.Playing == false)
        {

          this.lblPlayTime.Text = CCommonLogic.GetSoundTimeStamp(this.tbTime.Value, TimeStampSetting.Floor);
          //再生開始位置プロパティに値を渡す
          this.Player.StartTime = this.tbTime.Value;
        }
      }
      catch (Exception ex)
      {
        CLogFile.Error($"{GetType().Namespace}->{GetType().Name}->{MethodBase.GetCurrentMethod()!.Name}():{ex.Message}");
      }
    }
    #endregion
    #endregion

    #region IDisposable Support
    /// <summary>DisposableChecker・多重解放をチェックする</summary>
    private bool IsDisposedValue { get; set; } = false;

    /// <summary>Disposeメソッド</summary>
    /// <param name="disposing">trueの場合はmanagedとunmanaged両方解放、
    /// falseではunmanagedリソースのみ解放</param>
    protected override void Dispose(bool disposing)
    {
      // IsDisposedValue turns repeated Dispose calls into no-ops.
      if (!this.IsDisposedValue)
      {
        //managedリソースの解放
        if (disposing)
        {
          // The constructor always runs InitializeComponent, which creates components, so this
          // block runs on every disposing call.
          if (components != null)
          {
            SoundPlayEventArgs.Continue = false;
            //ロジッククラスの解放
            Player?.Dispose();
            Player = null;
            ChLogic?.Dispose();
            ChLogic = null;
            components.Dispose();
          }
        }

        // The base control is disposed on both the disposing and finalizer paths, and the flag is
        // set afterwards.
        base.Dispose(disposing);
        this.IsDisposedValue = true;

      }
    }
    #endregion

    #region コンポーネント初期化
    /// <summary>
    /// コントロールの部品を生成・配置する
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.pnlSoundPlay = new Panel();
      this.gbTime = new GroupBox();
      this.tbTime = new TrackBar();
      this.lblPlayTime = new Label();
      this.lblTotalTime = new Label();
      this.lblTotalTimeTitle = new Label();
      this.lblPlayTimeTitle = new Label();
      this.lblButtonTitle = new Label();
      this.btnPlay = new Button();
      this.tmrSoundPlay = new System.Windows.Forms.Timer(this.components);
      this.pnlSoundPlay.SuspendLayout();
      this.gbTime.SuspendLayout();
      ((ISupportInitialize)this.tbTime).BeginInit();
      this.SuspendLayout();
      //
      // pnlSoundPlay
      //
      this.pnlSoundPlay.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.pnlSoundPlay.Controls.Add(this.gbTime);
      this.pnlSoundPlay.Controls.Add(this.lblButtonTitle);
      this.pnlSoundPlay.Controls.Add(this.btnPlay);
      this.pnlSoundPlay.Location = new Point(0, 0);
      this.pnlSoundPlay.Name = "pnlSoundPlay";
      this.pnlSoundPlay.Size = new Size(344, 96);
      this.pnlSoundPlay.TabIndex = 7;
      //
      // gbTime
      //
      this.gbTime.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.gbTime.Controls.Add(this.tbTime);
      this.gbTime.Controls.Add(this.lblPlayTime);
      this.gbTime.Controls.Add(this.lblTotalTime);
      this.gbTime.Controls.Add(this.lblTotalTimeTitle);
      this.gbTime.Controls.Add(this.lblPlayTimeTitle);
      this.gbTime.Location = new Point(62, 4);
      this.gbTime.Name = "gbTime";
      this.gbTime.Size = new Size(280, 90);
      this.gbTime.TabIndex = 1;
      this.gbTime.TabStop = false;
      //
      // tbTime
      //
      this.tbTime.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.tbTime.AutoSize = false;
      this.tbTime.LargeChange = 500;
      this.tbTime.Location = new Point(7, 61);
      this.tbTime.Maximum = 10000;
      this.tbTime.Name = "tbTime";
      this.tbTime.Size = new Size(265, 25);
      this.tbTime.SmallChange = 100;
      this.tbTime.TabIndex = 0;
      this.tbTime.TickFrequency = 1000;
      this.tbTime.TickStyle = TickStyle.None;
      this.tbTime.ValueChanged += new EventHandler(this.tbTime_ValueChanged);
      //
      // lblPlayTime
      //
      this.lblPlayTime.AutoSize = true;
      this.lblPlayTime.Font = new Font("ＭＳ ゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.lblPlayTime.Location = new Point(65, 37);
      this.lblPlayTime.Name = "lblPlayTime";
      this.lblPlayTime.Size = new Size(63, 15);
      this.lblPlayTime.TabIndex = 0;
      this.lblPlayTime.Text = "  00:00";
      //
      // lblTotalTime
      //
      this.lblTotalTime.AutoSize = true;
      this.lblTotalTime.Font = new Font("ＭＳ ゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.lblTotalTime.Location = new Point(65, 18);
      this.lblTotalTime.Name = "lblTotalTime";
      this.lblTotalTime.Size = new Size(63, 15);
      this.lblTotalTime.TabIndex = 0;
      this.lblTotalTime.Text = "  00:00";
      //
      // lblTotalTimeTitle
      //
      this.lblTotalTimeTitle.AutoSize = true;
      this.lblTotalTimeTitle.Location = new Point(14, 20);
      this.lblTotalTimeTitle.Name = "lblTotalTimeTitle";
      this.lblTotalTimeTitle.Size = new Size(53, 12);
      this.lblTotalTimeTitle.TabIndex = 0;
      this.lblTotalTimeTitle.Text = "録音時間";
      //
      // lblPlayTimeTitle
      //
      this.lblPlayTimeTitle.AutoSize = true;
      this.lblPlayTimeTitle.Location = new Point(14, 39);
      this.lblPlayTimeTitle.Name = "lblPlayTimeTitle";
      this.lblPlayTimeTitle.Size = new Size(53, 12);
      this.lblPlayTimeTitle.TabIndex = 0;
      this.lblPlayTimeTitle.Text = "再生時間";
      //
      // lblButtonTitle
      //
      this.lblButtonTitle.Location = new Point(-1, 63);
      this.lblButtonTitle.Name = "lblButtonTitle";
      this.lblButtonTitle.Size = new Size(60, 15);
      this.lblButtonTitle.TabIndex = 0;
      this.lblButtonTitle.Text = "確認再生";
      this.lblButtonTitle.TextAlign = ContentAlignment.TopCenter;
      //
      // btnPlay
      //
      this.btnPlay.BackgroundImage = this.EnabledImage;
      this.btnPlay.BackgroundImageLayout = ImageLayout.None;
      this.btnPlay.FlatAppearance.BorderColor = SystemColors.Control;
      this.btnPlay.FlatAppearance.BorderSize = 0;
      this.btnPlay.FlatAppearance.MouseDownBackColor = SystemColors.Control;
      this.btnPlay.FlatAppearance.MouseOverBackColor = SystemColors.Control;
      this.btnPlay.FlatStyle = FlatStyle.Flat;
      this.btnPlay.Location = new Point(8, 19);
      this.btnPlay.Margin = new Padding(0);
      this.btnPlay.Name = "btnPlay";
      this.btnPlay.Size = new Size(40, 40);
      this.btnPlay.TabIndex = 0;
      this.btnPlay.UseVisualStyleBackColor = true;
      this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
      //
      // tmrSoundPlay
      //
      this.tmrSoundPlay.Interval = 250;
      this.tmrSoundPlay.Tick += new EventHandler(this.tmrSoundPlay_Tick);
      //
      // CSoundPlayCmp
      //
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.pnlSoundPlay);
      this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.MinimumSize = new Size(344, 96);
      this.Name = "CSoundPlayCmp";
      this.Size = new Size(344, 96);
      this.pnlSoundPlay.ResumeLayout(false);
      this.gbTime.ResumeLayout(false);
      this.gbTime.PerformLayout();
      ((ISupportInitialize)this.tbTime).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>取り込みファイル状態チェック用enum・列挙フラグ</summary>
    public enum ImportCheckResult
    {
      /// <summary>エラーなし</summary>
      NoError = 0,
      /// <summary>形式エラー</summary>
      FormatError = 1,
      /// <summary>長さエラー</summary>
      LengthError = 2,
      /// <summary>その他エラー</summary>
      OtherError = 3
    }
  }
}
