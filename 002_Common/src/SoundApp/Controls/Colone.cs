/*
 * Small EventArgs types carry data from controls to their subscribers: a character offset for
 * moving on, a copy range, a paste position and length, and PlayEventArgs. CSoundPlayCmp passes
 * PlayEventArgs to PlayClick handlers, which can stop playback by setting Continue to false.
 */
namespace SoundApp.Controls
{
  using System;
  using System.Windows.Forms;
  using Common.Base;
  using AppCommon.Logic;
  using Common.Logic;

  #region テキストイベント
  /// <summary>次へ移動通知を行うEventArgsクラス</summary>
  public class TextInputEventArgs : EventArgs
  {
    /// <summary>Offset文字数</summary>
    public int CharOffset;
    /// <summary>Constructor</summary>
    public TextInputEventArgs()
    {
      // The offset starts at 0; the code raising the event fills it in.
      CharOffset = 0;
    }
  }
  /// <summary>コピーを通知するEventArgsクラス</summary>
  public class TextCopyEventArgs : EventArgs
  {
    /// <summary>コピー対象開始インデックス</summary>
    public int StartIndex;
    /// <summary>コピー文字数</summary>
    public int CopyCharNum;
    /// <summary>Constructor</summary>
    public TextCopyEventArgs()
    {
      // Both fields start at 0, which is an empty range at the start.
      StartIndex = 0;
      CopyCharNum = 0;
    }
  }
  /// <summary>ペーストを通知するEventArgsクラス</summary>
  public class TextPasteEventArgs : EventArgs
  {
    /// <summary>挿入位置インデックス</summary>
    public int InsertIndex;
    /// <summary>挿入文字数</summary>
    public int InsertCharNum;
    /// <summary>Constructor</summary>
    public TextPasteEventArgs()
    {
      // Both fields start at 0, meaning nothing inserted at the start.
      InsertIndex = 0;
      InsertCharNum = 0;
    }
  }
  #endregion

  #region 再生情報引渡し用EventArgsクラス
  /// <summary>
  /// 再生情報引渡し用EventArgsクラス
  /// </summary>
  public class PlayEventArgs : EventArgs
  {
    /// <summary>処理を継続してもよいか</summary>
    public bool Continue;
    /// <summary>Constructor</summary>
    public PlayEventArgs()
    {
      //初期化
      Continue = true;
    }
  }
  #endregion
}
