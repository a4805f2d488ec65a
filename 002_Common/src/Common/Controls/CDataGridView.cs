using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// DataGridView that draws flat column headers, can keep the vertical scrollbar visible, and
    /// can optionally treat Enter as Tab.
    /// </summary>
    public class CDataGridView : DataGridView
    {
        /// <summary>
        /// 縦スクロールバーを常時表示するかどうかを取得または設定します。
        /// </summary>
        [Category("動作")]
        [Description("縦スクロールバーを常時表示するかどうかを示します。")]
        public bool AlwaysShowVerticalScrollbar { get; set; }

        /// <summary>
        /// Enterキーが押された時は、Tabキーが押されたようにする（現在のセルを隣のセルに移動する）
        /// 機能を使用するかどうかを取得または設定します。
        /// </summary>
        [Category("動作")]
        [Description("Enterキーが押された時は、Tabキーが押されたようにする（現在のセルを隣のセルに移動する）機能を使用するかどうかを示します。")]
        public bool EnterTab { get; set; }

        /// <summary>Form内のVスクロールバー</summary>
        private VScrollBar vsBar;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDataGridView()
        {
            // Header painting is taken over in DataGridView_CellPainting, which sets Handled so
            // the default header look is not drawn.
            CellPainting += new DataGridViewCellPaintingEventHandler(DataGridView_CellPainting);
            DoubleBuffered = true;
            // Looks for the grid's own child VScrollBar. If none is found, vsBar stays null and
            // the visibility hook is never attached.
            foreach (Control c in Controls)
            {
                var vs = c as VScrollBar;
                if (vs != null)
                {
                    this.vsBar = vs;
                    this.vsBar.Visible = true;
                    this.vsBar.VisibleChanged += new EventHandler(this.vsBar_VisibleChanged);
                    break;
                }
            }
        }

#region 独自イベント
        /// <summary>
        /// 数値表示領域の背景色を指定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //DesignModeなら何もしない
            if (this.DesignMode)
            {
                return;
            }
            //列見出し行なら
            if (e.ColumnIndex >= 0 && e.RowIndex < 0)
            {
                //背景色で塗りつぶす
                e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLightLight), e.CellBounds);
                //他の部分を描画してもらう
                e.Paint(e.ClipBounds, e.PaintParts ^ DataGridViewPaintParts.Background);

                // A copy of CellBounds, so DrawCell can draw the border over the painted content.
                Rectangle r = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                //セルの境界線を描画する
                DrawCell(e.Graphics, r);

                //後の描画をキャンセルする
                e.Handled = true;
            }
        }

        /// <summary>
        /// 列ヘッダーの境界線を描画する
        /// </summary>
        /// <param name="g">描画に使うGraphics</param>
        /// <param name="rect">セルを囲む長方形</param>
        private void DrawCell(System.Drawing.Graphics g, System.Drawing.Rectangle rect)
        {
            //左と上を白で線を引く
            g.DrawLine(Pens.White, rect.Left, rect.Top, rect.Right - 1, rect.Top);
            // The top and left edges are white and the bottom and right are grey, which gives the
            // header a raised look.
            g.DrawLine(Pens.White, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);

            //右と下に灰色で線を引く
            g.DrawLine(new Pen(SystemColors.ControlLight),
                rect.Right - 1, rect.Top + 1, rect.Right - 1, rect.Bottom);
            // Pens created here and in CellPainting with new are not disposed, so each header
            // repaint allocates GDI objects.
            g.DrawLine(new Pen(SystemColors.ControlDark),
                rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
        }

        /// <summary>
        /// vsBar_VisibleChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vsBar_VisibleChanged(object sender, EventArgs e)
        {
            // 常時表示する
            if (this.AlwaysShowVerticalScrollbar)
            {
                // スクロールバー表示設定
                if (this.ScrollBars == ScrollBars.Vertical ||
                    this.ScrollBars == ScrollBars.Both)
                {
                    // 常時表示
                    if (this.vsBar.Visible == false)
                    {
                        // 1 px inset from the grid's top and right edges. With a 200 px tall
                        // client area, the bar is 198 px tall.
                        int nMargin = 1;

                        // スクロールバー位置変更
                        this.vsBar.Location = new System.Drawing.Point(
                            this.ClientRectangle.Width - this.vsBar.Width - nMargin,
                            nMargin);
                        this.vsBar.Size = new System.Drawing.Size(
                            this.vsBar.Width,
                            this.ClientRectangle.Height - nMargin - nMargin
                            );

                        // 縦スクロールバー表示
                        this.vsBar.Show();
                    }
                }
            }
        }
#endregion

#region フォーム内ボタン処理 Enter→Tab
        /// <summary>
        /// ProcessDialogKey
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        [UIPermission(SecurityAction.Demand, Window = UIPermissionWindow.AllWindows)]
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The key code is masked out, so Shift+Enter and Ctrl+Enter are also sent to
            // ProcessTabKey along with their modifiers.
            if (EnterTab && (keyData & Keys.KeyCode) == Keys.Return)
            {
                // ProcessTabKey receives the full keyData, so Shift+Enter moves to the previous
                // cell the way Shift+Tab does.
                return ProcessTabKey(keyData);
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// ProcessDataGridViewKey
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Enter is also intercepted here because, during grid navigation, it reaches
            // ProcessDataGridViewKey and not ProcessDialogKey.
            if (EnterTab && e.KeyCode == Keys.Return)
            {
                // Only the key code is passed here, without modifiers, so this path always moves
                // forward.
                return ProcessTabKey(e.KeyCode);
            }
            return base.ProcessDataGridViewKey(e);
        }

#endregion
    }
}
