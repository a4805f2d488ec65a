/*
 * A ten-segment level meter drawn by the control itself. Setting Value counts how many
 * CDefines.LevelThreshold values the amplitude reaches and passes that count to Level. Level
 * clamps it to 0–10 and repaints only when it changes, and OnPaint lights the first Level
 * segments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SoundApp.SoundLogic;

namespace SoundApp.Controls
{
  /// <summary>
  /// 音声レベルメーター（10段）
  /// </summary>
  public class CSoundLevelCmp : UserControl
  {
    /// <summary>段数</summary>
    private const int SegmentCount = 10;

    /// <summary>段の閾値（CDefines.LevelThreshold の昇順）</summary>
    private static readonly int[] Thresholds = Enum.GetValues(typeof(CDefines.LevelThreshold)).Cast<int>().OrderBy(x => x).ToArray();

    private int _Level = 0;

    /// <summary>
    /// 点灯する段数（0～10）
    /// </summary>
    [Browsable(true)]
    [Description("点灯する段数")]
    public int Level
    {
      get { return _Level; }
      set
      {
        // Out-of-range input is pinned to the ends, e.g. 12 becomes 10 and -1 becomes 0.
        int level = Math.Max(0, Math.Min(SegmentCount, value));
        if (level != _Level)
        {
          _Level = level;
          // Invalidate is called only on a real change, so repeated equal readings cause no
          // redraw.
          Invalidate();
        }
      }
    }

    /// <summary>
    /// 音声の振幅（16bit PCM の絶対値）。閾値を超えた数を段数にする
    /// </summary>
    [Browsable(true)]
    [Description("音声の振幅")]
    public int Value
    {
      // A threshold counts when the value is at or above it. With thresholds 100, 500 and 1000, a
      // value of 500 lights 2 segments.
      set { Level = Thresholds.Count(x => x <= value); }
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CSoundLevelCmp()
    {
      // Double buffering avoids flicker on frequent level updates, and ResizeRedraw repaints the
      // whole control when its size changes.
      this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
      this.Name = "CSoundLevelCmp";
      this.Size = new Size(240, 60);
    }

    /// <summary>
    /// 段を描く（低い段は緑、上の2段は黄、最上段は赤）
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      int margin = 4;
      int gap = 3;
      // At the default 240 wide, each segment is (240 - 8 - 27) / 10 = 20 pixels.
      int width = (ClientSize.Width - margin * 2 - gap * (SegmentCount - 1)) / SegmentCount;
      int height = ClientSize.Height - margin * 2;
      for (int i = 0; i < SegmentCount; i++)
      {
        Color color;
        // Unlit segments are grey. Lit segments 0–6 are green, 7–8 gold, and 9 red.
        if (i >= _Level)
        {
          color = Color.DimGray;
        }
        else if (i == SegmentCount - 1)
        {
          color = Color.Red;
        }
        else if (i >= SegmentCount - 3)
        {
          color = Color.Gold;
        }
        else
        {
          color = Color.LimeGreen;
        }
        using (SolidBrush brush = new SolidBrush(color))
        {
          e.Graphics.FillRectangle(brush, margin + i * (width + gap), margin, width, height);
        }
      }
    }
  }
}
