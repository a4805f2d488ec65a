/*
 * Shows speech text as a grid that wraps at CharNumByLine full-width cells and draws tag marks
 * under each row, while a 1×1 TextBox hidden behind the picture box does the real editing. Every
 * text change goes through txtInput_TextChanged: it diffs against OldText, UpdateLayout rebuilds
 * the per-character Cells, the input and paste events are raised, and SelectionMoved raises the
 * cursor or selection event, scrolls and repaints. Mouse actions on the picture are mapped back to
 * character indices by HitTest and applied as the TextBox selection. That selection is what
 * painting and the events read, and Cells, TopLine and the scrollbar are kept in step by
 * UpdateLayout and SetTopLine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SoundApp.SoundLogic;

namespace SoundApp.Controls
{
  /// <summary>
  /// 音声合成の文章入力ボックス。文章を1行 CharNumByLine 文字（全角 CharSize ピクセル）の升目に描き、
  /// 各行の下にタグ（アクセントの範囲、ポーズの位置）を重ねて表示する。キー入力は裏の TextBox が受ける
  /// </summary>
  public class CTextBoxForHoyaCmp : UserControl
  {
    #region 公開イベント
    /// <summary>文章が入力・削除された時のイベント（CursorIndex + CharOffset が編集位置）</summary>
    [Browsable(true)]
    [Description("文章が変わった時に発生するイベント")]
    public event EventHandler<TextInputEventArgs> SpeechTextInputEH;

    /// <summary>コピー・切り取りの時のイベント（文章が変わる前に発生）</summary>
    [Browsable(true)]
    [Description("コピー時に発生するイベント")]
    public event EventHandler<TextCopyEventArgs> SpeechTextCopyEH;

    /// <summary>貼り付けの時のイベント（SpeechTextInputEH の後に発生）</summary>
    [Browsable(true)]
    [Description("貼り付け時に発生するイベント")]
    public event EventHandler<TextPasteEventArgs> SpeechTextPasteEH;

    /// <summary>文章を右クリックした時のイベント（RightClickCharIndex が対象文字）</summary>
    [Browsable(true)]
    [Description("右クリック時に発生するイベント")]
    public event EventHandler<EventArgs> SpeechPictureRightClick;

    /// <summary>カーソルが移動した時のイベント</summary>
    [Browsable(true)]
    [Description("カーソル移動時に発生するイベント")]
    public event EventHandler<EventArgs> SpeechTextSetCursor;

    /// <summary>範囲選択が変わった時のイベント</summary>
    [Browsable(true)]
    [Description("範囲選択時に発生するイベント")]
    public event EventHandler<EventArgs> SelectionChangedSpeechText;
    #endregion

    /// <summary>入力を受ける TextBox（コピー・貼り付けのキーを処理前に知らせる）</summary>
    private class SpeechInputBox : TextBox
    {
      /// <summary>
      /// Raised with the raw key combination before the TextBox acts on it, so the owner can see
      /// copy, cut and paste keys while the text and selection are still unchanged.
      /// </summary>
      public event Action<Keys> CommandKey;

      protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
      {
        // Invoked ahead of base.ProcessCmdKey so txtInput_CommandKey records the selection as it
        // was before a cut or paste changes it.
        CommandKey?.Invoke(keyData);
        return base.ProcessCmdKey(ref msg, keyData);
      }
    }

    /// <summary>1文字の配置</summary>
    private struct CharCell
    {
      /// <summary>
      /// Line is the zero-based wrapped row, X the pixel offset within that row, and Width is 0 for
      /// '\r', '\n' and the end-of-text entry, which painting and hit testing treat as
      /// non-drawable.
      /// </summary>
      public int Line;
      public int X;
      public int Width;
    }

    /// <summary>文字の下のタグ表示域の高さ</summary>
    private const int TagAreaHeight = 8;
    /// <summary>余白</summary>
    private const int CellMargin = 4;

    /// <summary>
    /// With these defaults the grid is 25 full-width cells by 100 rows, so UpdateLayout sets
    /// MaxLength to 2500 characters.
    /// </summary>
    private int _CharNumByLine = 25;
    private int _CharSize = 12;
    private int _LineNum = 100;
    private bool _EditEnable = true;
    /// <summary>表示するタグ</summary>
    private CTagList TagList = null;
    /// <summary>直前の文章（編集位置を求める）</summary>
    private string OldText = string.Empty;
    /// <summary>SpeechText の設定中（入力イベントを出さない）</summary>
    private bool SettingText = false;
    /// <summary>貼り付け位置（貼り付け待ちでなければ-1）</summary>
    private int PasteStart = -1;
    /// <summary>貼り付け前の、選択部分を除いた文字数</summary>
    private int PasteBaseLength = 0;
    /// <summary>ドラッグ選択の起点</summary>
    private int DragAnchor = 0;
    /// <summary>前回の選択</summary>
    private int LastSelectionStart = 0;
    /// <summary>
    /// SelectionMoved compares the current selection against this pair and raises an event only
    /// when one of them differs.
    /// </summary>
    private int LastSelectionLength = 0;
    /// <summary>表示先頭行</summary>
    private int TopLine = 0;
    /// <summary>各文字の配置（末尾は文章の終わりの位置）</summary>
    private List<CharCell> Cells = new List<CharCell>();
    /// <summary>行数</summary>
    private int LineCount = 1;

    #region プロパティ
    /// <summary>1行の文字数（全角）</summary>
    [Browsable(true)]
    [Description("1行の文字数")]
    public int CharNumByLine
    {
      get { return _CharNumByLine; }
      // Clamped to at least 1 so the line width never becomes 0, which would make every character
      // wrap onto its own row; UpdateLayout then re-wraps and resets MaxLength.
      set { _CharNumByLine = Math.Max(1, value); UpdateLayout(); }
    }

    /// <summary>全角1文字の幅（ピクセル）</summary>
    [Browsable(true)]
    [Description("文字の大きさ")]
    public int CharSize
    {
      get { return _CharSize; }
      // The lower bound of 2 keeps the half-width cell (_CharSize / 2) at least 1 pixel wide.
      set { _CharSize = Math.Max(2, value); UpdateLayout(); }
    }

    /// <summary>行数（入力できる文字数は CharNumByLine × LineNum）</summary>
    [Browsable(true)]
    [Description("行数")]
    public int LineNum
    {
      get { return _LineNum; }
      set { _LineNum = Math.Max(1, value); UpdateLayout(); }
    }

    /// <summary>ドラッグで範囲選択中か</summary>
    [Browsable(true)]
    [Description("ドラッグ中")]
    public bool Draging { get; set; }

    /// <summary>編集できるか</summary>
    [Browsable(true)]
    [Description("編集可否")]
    public bool EditEnable
    {
      get { return _EditEnable; }
      // ReadOnly stops typing in the hidden box, and txtInput_CommandKey also checks _EditEnable
      // before it marks a paste as pending.
      set { _EditEnable = value; txtInput.ReadOnly = !value; }
    }

    /// <summary>文章（設定しても SpeechTextInputEH は発生しない）</summary>
    [Browsable(true)]
    [Description("文章")]
    public string SpeechText
    {
      get { return txtInput.Text; }
      set
      {
        // The flag makes txtInput_TextChanged return at once, so a programmatic set raises no
        // input or paste event.
        SettingText = true;
        txtInput.Text = value ?? string.Empty;
        SettingText = false;
        // OldText is taken from the box and not from value, so a null assignment is stored as the
        // empty text that the next diff starts from.
        OldText = txtInput.Text;
        UpdateLayout();
      }
    }

    /// <summary>カーソル位置（選択開始位置）</summary>
    [Browsable(false)]
    public int CursorIndex
    {
      // Changes when the caret moves, so a handler of SpeechTextInputEH reads the position after
      // the edit.
      get { return txtInput.SelectionStart; }
    }

    /// <summary>選択文字数</summary>
    [Browsable(false)]
    public int SelectionLength
    {
      get { return txtInput.SelectionLength; }
    }

    /// <summary>文章の一部を選択しているか</summary>
    [Browsable(false)]
    public bool IsSentencePart
    {
      get { return txtInput.SelectionLength > 0; }
    }

    /// <summary>右クリックされた文字の位置</summary>
    [Browsable(false)]
    public int RightClickCharIndex { get; private set; }
    #endregion

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CTextBoxForHoyaCmp()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because UpdateLayout does nothing while txtInput is still
      // null.
      UpdateLayout();
    }

    #region 公開メソッド
    /// <summary>
    /// タグを表示する
    /// </summary>
    public void DrawTagPicture(CTagList tags)
    {
      // Only the reference is kept; each paint reads the list again, so changes made to it later
      // show at the next repaint.
      TagList = tags;
      pctSpeech.Invalidate();
    }

    /// <summary>
    /// タグの表示を消す
    /// </summary>
    public void ClearTagPicture()
    {
      TagList = null;
      pctSpeech.Invalidate();
    }

    /// <summary>
    /// カーソルを先頭に置き、先頭行を表示する
    /// </summary>
    public void CursorSetTopLine()
    {
      txtInput.Select(0, 0);
      // Resetting the remembered selection together with the caret means the next SelectionMoved
      // finds nothing changed, so this move raises no cursor event.
      LastSelectionStart = LastSelectionLength = 0;
      SetTopLine(0);
    }
    #endregion

    #region 配置
    /// <summary>
    /// 文字の配置を求め直す（改行と1行の幅で折り返す。半角は全角の半分の幅）
    /// </summary>
    private void UpdateLayout()
    {
      if (txtInput == null) return;
      // The limit counts characters and not cell widths, e.g. 25 × 100 = 2500 whether they are
      // full-width or half-width.
      txtInput.MaxLength = _CharNumByLine * _LineNum;
      // The list is rebuilt with one entry per character plus a final end-of-text entry, so
      // Cells.Count is always text length + 1 and Cells[i] matches text[i].
      Cells.Clear();
      string text = txtInput.Text;
      int lineWidth = _CharNumByLine * _CharSize;
      int line = 0;
      int x = 0;
      foreach (char c in text)
      {
        // Both line-break characters get a zero-width entry so indices stay aligned with the text;
        // only '\n' starts a new row, so in "\r\n" both entries sit at the end of the current row.
        if (c == '\r' || c == '\n')
        {
          Cells.Add(new CharCell { Line = line, X = x, Width = 0 });
          if (c == '\n')
          {
            line++;
            x = 0;
          }
          continue;
        }
        // Characters below U+0100 and those in U+FF61–U+FF9F take half a cell, e.g. 6 pixels when
        // CharSize is 12; all others take a full cell.
        int width = (c < 0x100 || (0xFF61 <= c && c <= 0xFF9F)) ? _CharSize / 2 : _CharSize;
        // Wraps before a character that would overflow: with a 300-pixel line (25 × 12), the 25th
        // full-width character spans x 288–300 and fits, and the 26th would reach 312, so it
        // starts the next row at x 0.
        if (x + width > lineWidth)
        {
          line++;
          x = 0;
        }
        Cells.Add(new CharCell { Line = line, X = x, Width = width });
        x += width;
      }
      // The end-of-text entry gives the caret a position after the last character, including on an
      // empty text, where it is the only entry.
      Cells.Add(new CharCell { Line = line, X = x, Width = 0 });
      LineCount = line + 1;
      // LargeChange equal to the visible rows makes the highest value the user can scroll to
      // Maximum − LargeChange + 1, i.e. LineCount − 1; e.g. 10 lines and 4 visible rows give
      // Maximum 12 and a top value of at most 9.
      vsbLine.LargeChange = VisibleLines;
      vsbLine.Maximum = Math.Max(0, LineCount - 1) + VisibleLines - 1;
      // Pulls TopLine back when the text shrinks so the view is not left past the end; e.g. with
      // 10 lines and 4 visible rows the top is kept at 6 or less.
      SetTopLine(Math.Min(TopLine, Math.Max(0, LineCount - VisibleLines)));
    }

    /// <summary>1行の高さ</summary>
    private int LineHeight
    {
      // Room for the glyph, the tag strip and a 2-pixel gap, e.g. 12 + 8 + 2 = 22 pixels when
      // CharSize is 12.
      get { return _CharSize + TagAreaHeight + 2; }
    }

    /// <summary>表示できる行数</summary>
    private int VisibleLines
    {
      // Counts only whole rows inside the margins, e.g. a 150-pixel-high picture gives (150 − 8) /
      // 22 = 6, and never returns less than 1.
      get { return Math.Max(1, (pctSpeech.Height - CellMargin * 2) / LineHeight); }
    }

    /// <summary>文字の表示位置</summary>
    private Point CellPoint(int index)
    {
      CharCell cell = Cells[index];
      // The Y value is relative to TopLine, so rows above the view come out negative; callers skip
      // rows outside the view before drawing.
      return new Point(CellMargin + cell.X, CellMargin + (cell.Line - TopLine) * LineHeight);
    }

    /// <summary>
    /// 表示先頭行を変える
    /// </summary>
    private void SetTopLine(int line)
    {
      // The top is kept within 0..LineCount − 1 only, so the mouse wheel can scroll until the last
      // line is at the top.
      TopLine = Math.Max(0, Math.Min(line, Math.Max(0, LineCount - 1)));
      // Setting Value above Maximum throws ArgumentOutOfRangeException in WinForms, so the
      // scrollbar is only updated when the new top is within its range.
      if (vsbLine.Value != TopLine && TopLine <= vsbLine.Maximum)
      {
        vsbLine.Value = TopLine;
      }
      pctSpeech.Invalidate();
    }

    /// <summary>
    /// カーソルの行が見えるようにする
    /// </summary>
    private void EnsureCaretVisible()
    {
      // 範囲選択中は起点と反対の端（動かしている側）を見せる
      int index = txtInput.SelectionStart;
      // When the selection starts at the anchor, the moving end is its far end; e.g. anchor 5
      // dragged to 9 gives start 5 and length 4, so index 9 is kept in view.
      if (index == DragAnchor)
      {
        index += txtInput.SelectionLength;
      }
      // Clamped to the end-of-text entry so the lookup stays inside Cells.
      index = Math.Min(index, Cells.Count - 1);
      int line = Cells[index].Line;
      if (line < TopLine)
      {
        SetTopLine(line);
      }
      else if (line >= TopLine + VisibleLines)
      {
        SetTopLine(line - VisibleLines + 1);
      }
    }

    /// <summary>
    /// 表示位置から文字位置を求める
    /// </summary>
    /// <param name="pt">表示位置</param>
    /// <param name="boundary">true:近い文字の境目（カーソル位置） false:位置を含む文字</param>
    private int HitTest(Point pt, bool boundary)
    {
      // The row is clamped to the existing lines, so clicks below the text act on the last line.
      int line = Math.Max(0, Math.Min(LineCount - 1, TopLine + (pt.Y - CellMargin) / LineHeight));
      int x = pt.X - CellMargin;
      int last = -1;
      for (int i = 0; i < Cells.Count; i++)
      {
        CharCell cell = Cells[i];
        if (cell.Line < line) continue;
        if (cell.Line > line) break;
        // In boundary mode the split point is the middle of a cell, e.g. a 12-pixel cell at X 24
        // returns its own index for x up to 29 and the next index from x 30; a zero-width entry
        // ends the search, so clicks past the end of a row land before its line break.
        if (cell.Width == 0 || x < cell.X + (boundary ? cell.Width / 2 : cell.Width))
        {
          // In character mode the end-of-text entry is never returned; it is clamped to the last
          // real character, or to 0 for an empty text.
          return boundary ? i : Math.Min(i, Math.Max(0, txtInput.TextLength - 1));
        }
        last = i;
      }
      // Reached when the click is past the last cell of a wrapped row; boundary mode then returns
      // the index just after that cell, which is the first index of the next row.
      return boundary ? last + 1 : Math.Max(0, last);
    }
    #endregion

    #region 入力
    /// <summary>
    /// 文章が変わった：編集位置を知らせ、貼り付けなら続けて知らせる
    /// </summary>
    private void txtInput_TextChanged(object sender, EventArgs e)
    {
      // Changes made by the SpeechText setter are not reported.
      if (SettingText) return;
      string text = txtInput.Text;
      int start = 0;
      // Finds the length of the common prefix of the old and new text.
      while (start < OldText.Length && start < text.Length && OldText[start] == text[start])
      {
        start++;
      }
      // Caps the prefix at the caret; e.g. old "abc" becomes "abbc" by typing at 2, the prefix is
      // 2 and the caret is 3, so CharOffset is −1 and CursorIndex + CharOffset = 2 is the edit
      // position.
      start = Math.Min(start, txtInput.SelectionStart);
      OldText = text;
      UpdateLayout();
      // The input event goes first, so handlers of the paste event see their input processing
      // already done.
      SpeechTextInputEH?.Invoke(this, new TextInputEventArgs { CharOffset = start - txtInput.SelectionStart });
      if (PasteStart >= 0)
      {
        // The number of characters pasted is the growth over the text without the replaced
        // selection, e.g. 10 characters with 3 selected and 5 pasted gives 12 − 7 = 5.
        TextPasteEventArgs paste = new TextPasteEventArgs { InsertIndex = PasteStart, InsertCharNum = text.Length - PasteBaseLength };
        // Cleared before raising the event so the same paste is reported only once.
        PasteStart = -1;
        SpeechTextPasteEH?.Invoke(this, paste);
      }
      SelectionMoved();
    }

    /// <summary>
    /// コピー・切り取り・貼り付けのキー
    /// </summary>
    private void txtInput_CommandKey(Keys keyData)
    {
      // The copy group also covers the cut keys (Ctrl+X, Shift+Delete), so the copy event is
      // raised for a cut before the text is removed.
      bool copy = keyData == (Keys.Control | Keys.C) || keyData == (Keys.Control | Keys.Insert)
               || keyData == (Keys.Control | Keys.X) || keyData == (Keys.Shift | Keys.Delete);
      bool paste = keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert);
      if (copy && txtInput.SelectionLength > 0)
      {
        SpeechTextCopyEH?.Invoke(this, new TextCopyEventArgs { StartIndex = txtInput.SelectionStart, CopyCharNum = txtInput.SelectionLength });
      }
      else if (paste && _EditEnable)
      {
        // Records where the paste lands and the text length without the selection;
        // txtInput_TextChanged uses both when the pasted text arrives.
        PasteStart = txtInput.SelectionStart;
        PasteBaseLength = txtInput.TextLength - txtInput.SelectionLength;
      }
    }

    /// <summary>
    /// キー処理の後に選択の変化を調べる
    /// </summary>
    private void txtInput_KeyDown(object sender, KeyEventArgs e)
    {
      // BeginInvoke defers this until the TextBox has handled the key; clearing PasteStart there
      // drops a paste mark that no text change consumed, e.g. when nothing was pasted.
      BeginInvoke((Action)(() =>
      {
        PasteStart = -1;
        SelectionMoved();
      }));
    }

    /// <summary>
    /// 選択が変わっていれば知らせて描き直す
    /// </summary>
    private void SelectionMoved()
    {
      // Selection events are raised only on a real change: SelectionChangedSpeechText when text is
      // selected, SpeechTextSetCursor when it is only a caret.
      if (txtInput.SelectionStart != LastSelectionStart || txtInput.SelectionLength != LastSelectionLength)
      {
        LastSelectionStart = txtInput.SelectionStart;
        LastSelectionLength = txtInput.SelectionLength;
        if (txtInput.SelectionLength > 0)
        {
          SelectionChangedSpeechText?.Invoke(this, EventArgs.Empty);
        }
        else
        {
          SpeechTextSetCursor?.Invoke(this, EventArgs.Empty);
        }
      }
      // Runs even with no change, because an edit can move the caret to another row or change the
      // text to paint.
      EnsureCaretVisible();
      pctSpeech.Invalidate();
    }

    private void txtInput_FocusChanged(object sender, EventArgs e)
    {
      // The caret is painted only while the hidden box has focus, so focus changes need a repaint.
      pctSpeech.Invalidate();
    }

    private void Speech_MouseWheel(object sender, MouseEventArgs e)
    {
      // Each wheel notch scrolls three rows; a positive Delta (wheel away from the user) moves the
      // view up.
      SetTopLine(TopLine - Math.Sign(e.Delta) * 3);
    }

    private void vsbLine_Scroll(object sender, ScrollEventArgs e)
    {
      SetTopLine(e.NewValue);
    }

    /// <summary>
    /// 左ボタン：カーソル位置（Shiftで範囲）、右ボタン：文字を指定して知らせる
    /// </summary>
    private void pctSpeech_MouseDown(object sender, MouseEventArgs e)
    {
      // No mouse action while the control is disabled.
      if (!Enabled) return;
      if (e.Button == MouseButtons.Right)
      {
        // A right click picks the character under the pointer without moving the caret or
        // selection.
        RightClickCharIndex = HitTest(e.Location, false);
        SpeechPictureRightClick?.Invoke(this, EventArgs.Empty);
        return;
      }
      if (e.Button != MouseButtons.Left) return;
      // Focus moves to the hidden box so that keys go to it and the caret is painted.
      txtInput.Focus();
      int index = HitTest(e.Location, true);
      // With Shift held the earlier anchor is kept, so the click extends the existing selection.
      if ((ModifierKeys & Keys.Shift) == 0)
      {
        DragAnchor = index;
      }
      SelectTo(index);
      // Draging stays true until the button is released, so mouse moves keep extending the
      // selection.
      Draging = true;
    }

    private void pctSpeech_MouseMove(object sender, MouseEventArgs e)
    {
      if (Draging)
      {
        SelectTo(HitTest(e.Location, true));
      }
    }

    private void pctSpeech_MouseUp(object sender, MouseEventArgs e)
    {
      Draging = false;
    }

    /// <summary>
    /// 起点から指定位置までを選択する
    /// </summary>
    private void SelectTo(int index)
    {
      // Works in either direction, e.g. anchor 8 and index 3 select from 3 with length 5.
      txtInput.Select(Math.Min(DragAnchor, index), Math.Abs(index - DragAnchor));
      SelectionMoved();
    }
    #endregion

    #region 描画
    /// <summary>
    /// 文章・選択・カーソル・タグを描く
    /// </summary>
    private void pctSpeech_Paint(object sender, PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      g.Clear(Enabled ? SystemColors.Window : SystemColors.Control);
      int selStart = txtInput.SelectionStart;
      int selEnd = selStart + txtInput.SelectionLength;
      string text = txtInput.Text;
      // Each character is painted one by one at its own cell, so half-width and full-width
      // characters line up in the grid.
      for (int i = 0; i < text.Length && i < Cells.Count; i++)
      {
        CharCell cell = Cells[i];
        // Line breaks, the end-of-text entry and rows outside the view are skipped.
        if (cell.Width == 0 || cell.Line < TopLine || cell.Line >= TopLine + VisibleLines) continue;
        Point pt = CellPoint(i);
        bool selected = selStart <= i && i < selEnd;
        if (selected)
        {
          g.FillRectangle(SystemBrushes.Highlight, pt.X, pt.Y, cell.Width, _CharSize + 2);
        }
        Color color = !Enabled ? SystemColors.GrayText : (selected ? SystemColors.HighlightText : SystemColors.WindowText);
        // The rectangle is half a cell wider than the cell so a glyph slightly wider than its cell
        // is not clipped; NoPrefix draws '&' literally instead of as a mnemonic marker.
        TextRenderer.DrawText(g, text[i].ToString(), Font, new Rectangle(pt.X, pt.Y, cell.Width + _CharSize / 2, _CharSize + 2), color,
                              TextFormatFlags.NoPadding | TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.NoPrefix);
      }
      if (TagList != null)
      {
        DrawTags(g);
      }
      // The caret is drawn only with focus and no selection; it is a vertical line at the left
      // edge of the cell at SelectionStart, which may be the end-of-text entry.
      if (txtInput.Focused && txtInput.SelectionLength == 0 && selStart < Cells.Count)
      {
        Point pt = CellPoint(selStart);
        g.DrawLine(SystemPens.WindowText, pt.X, pt.Y, pt.X, pt.Y + _CharSize + 1);
      }
    }

    /// <summary>
    /// タグを描く：範囲タグは文字の下の線（アクセントは強いと赤、弱いと青）、ポーズは文字の前の三角（大・中・小で色分け）
    /// </summary>
    private void DrawTags(Graphics g)
    {
      // Only opening elements are drawn: those with EndIndex ≥ 0 as an underline over a range, the
      // others as a pause mark at one position.
      foreach (CTagListElement tag in TagList.Where(x => x.Type == CTagListElement.VTML_TagType.OPEN))
      {
        if (tag.EndIndex >= 0)
        {
          // Non-accent ranges are gray; an accent with Value above 5 is orange-red and any lower
          // value is blue, e.g. 6 is orange-red and 5 is blue.
          Color color = (tag.Tag != CTagListElement.VTML_TagSet.VTML_ACCENT) ? Color.Gray : (tag.Value > 5 ? Color.OrangeRed : Color.RoyalBlue);
          using (SolidBrush brush = new SolidBrush(color))
          {
            // Covers InsertIndex (raised to 0 if negative) up to but not including EndIndex, and
            // stops before the end-of-text entry.
            for (int i = Math.Max(0, tag.InsertIndex); i < tag.EndIndex && i < Cells.Count - 1; i++)
            {
              if (Cells[i].Width == 0) continue;
              Point pt = CellPoint(i);
              // A 3-pixel bar drawn one pixel below the glyph area, inside the tag strip of the
              // row.
              g.FillRectangle(brush, pt.X, pt.Y + _CharSize + 3, Cells[i].Width, 3);
            }
          }
        }
        else if (0 <= tag.InsertIndex && tag.InsertIndex < Cells.Count)
        {
          // The pause type picks the color; any other value is gray.
          Color color;
          switch (tag.PauseType)
          {
            case CTagListElement.PauseTypeList.Long: color = Color.Red; break;
            case CTagListElement.PauseTypeList.Middle: color = Color.DarkOrange; break;
            case CTagListElement.PauseTypeList.Short: color = Color.Green; break;
            default: color = Color.Gray; break;
          }
          // The mark sits at the left edge of the cell at InsertIndex, so an index equal to the
          // text length puts it after the last character.
          Point pt = CellPoint(tag.InsertIndex);
          int top = pt.Y + _CharSize + 2;
          using (SolidBrush brush = new SolidBrush(color))
          {
            // The triangle points up from just below the glyph and is 8 pixels wide and
            // TagAreaHeight pixels tall.
            g.FillPolygon(brush, new[] { new Point(pt.X, top), new Point(pt.X - 4, top + TagAreaHeight), new Point(pt.X + 4, top + TagAreaHeight) });
          }
        }
      }
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
      base.OnEnabledChanged(e);
      // Painting uses Enabled for the background and text color.
      pctSpeech.Invalidate();
    }

    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
      // Painting uses the control's Font for every glyph.
      pctSpeech.Invalidate();
    }
    #endregion

    #region コンポーネント初期化
    /// <summary>
    /// txtInput is 1×1 and under pctSpeech, so it takes keyboard input while the picture box shows
    /// the text.
    /// </summary>
    private SpeechInputBox txtInput;
    private PictureBox pctSpeech;
    private VScrollBar vsbLine;

    /// <summary>
    /// コントロールの部品を生成・配置する
    /// </summary>
    private void InitializeComponent()
    {
      this.txtInput = new SpeechInputBox();
      this.pctSpeech = new PictureBox();
      this.vsbLine = new VScrollBar();
      ((ISupportInitialize)this.pctSpeech).BeginInit();
      this.SuspendLayout();
      //
      // txtInput（pctSpeech の下に隠れて入力を受ける）
      //
      this.txtInput.AcceptsReturn = true;
      this.txtInput.Location = new Point(0, 0);
      this.txtInput.Multiline = true;
      this.txtInput.Name = "txtInput";
      this.txtInput.Size = new Size(1, 1);
      this.txtInput.TabIndex = 0;
      this.txtInput.WordWrap = false;
      this.txtInput.CommandKey += new Action<Keys>(this.txtInput_CommandKey);
      this.txtInput.TextChanged += new EventHandler(this.txtInput_TextChanged);
      this.txtInput.KeyDown += new KeyEventHandler(this.txtInput_KeyDown);
      this.txtInput.GotFocus += new EventHandler(this.txtInput_FocusChanged);
      this.txtInput.LostFocus += new EventHandler(this.txtInput_FocusChanged);
      this.txtInput.MouseWheel += new MouseEventHandler(this.Speech_MouseWheel);
      //
      // pctSpeech
      //
      this.pctSpeech.BorderStyle = BorderStyle.Fixed3D;
      this.pctSpeech.Cursor = Cursors.IBeam;
      this.pctSpeech.Dock = DockStyle.Fill;
      this.pctSpeech.Name = "pctSpeech";
      this.pctSpeech.TabStop = false;
      this.pctSpeech.Paint += new PaintEventHandler(this.pctSpeech_Paint);
      this.pctSpeech.MouseDown += new MouseEventHandler(this.pctSpeech_MouseDown);
      this.pctSpeech.MouseMove += new MouseEventHandler(this.pctSpeech_MouseMove);
      this.pctSpeech.MouseUp += new MouseEventHandler(this.pctSpeech_MouseUp);
      this.pctSpeech.MouseWheel += new MouseEventHandler(this.Speech_MouseWheel);
      this.pctSpeech.Resize += new EventHandler((s, e) => UpdateLayout());
      //
      // vsbLine
      //
      this.vsbLine.Dock = DockStyle.Right;
      this.vsbLine.Name = "vsbLine";
      this.vsbLine.TabStop = false;
      this.vsbLine.Scroll += new ScrollEventHandler(this.vsbLine_Scroll);
      //
      // CTextBoxForHoyaCmp
      //
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.txtInput);
      this.Controls.Add(this.pctSpeech);
      this.Controls.Add(this.vsbLine);
      this.Name = "CTextBoxForHoyaCmp";
      this.Size = new Size(328, 158);
      this.pctSpeech.BringToFront();
      ((ISupportInitialize)this.pctSpeech).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
