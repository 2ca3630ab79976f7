using System.Windows.Forms;

namespace CaltaTor.MicomTool
{
    // カスタムプロパティグリッド
    public class CustomPropertyGrid : RowKeepingPropertyGrid
    {
        const int WM_LBUTTONDOWN = 0x0201; // Left Mouse Button Down
        const int WM_INITMENUPOPUP = 0x0117; // ContextMenu
        const int WM_CONTEXTMENU = 0x007B; // ContextMenu

        public CustomPropertyGrid()
        {
        }

        /// <summary>
        /// While the right button is held, the mouse capture is released once the mouse leaves the
        /// client area, so the grid does not stay in the held-button state.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs me)
        {
            // ドラッグアンドドロップを待つ待機状態から、違和感を感じないようにする
            if (me.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (!((0<=me.X) && (0<=me.Y) &&
                    (me.X < this.ClientSize.Width) && (me.Y < this.ClientSize.Height))
                   )
                {
                    // 右ボタンが押されたままの場合、押されていないように見せる
                    this.Capture = false;
                }
            }

            base.OnMouseMove(me);
        }

        /// <summary>
        /// A right button press returns without calling the base handler, so the grid does not take
        /// focus or change the selected row on right-click.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs me)
        {
            // 右クリック時はフォーカスを変更させたくないので、受け取ってしまうのにも関わらず無視
            if (me.Button == System.Windows.Forms.MouseButtons.Right)
            {
                return;
            }
            base.OnMouseDown(me);
        }

        /// <summary>
        /// Dropping WM_CONTEXTMENU before the base handler means the grid never shows its own
        /// right-click menu.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 右クリック時のプロパティは不要
            if (m.Msg == WM_CONTEXTMENU)
            {
                return;
            }
            
            base.WndProc(ref m);
        }
    }
}
