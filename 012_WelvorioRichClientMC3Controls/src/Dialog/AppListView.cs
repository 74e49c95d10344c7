using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// List view of the attachment list: while items are dragged over it, the item at
    /// DropHighlighItemIndex is marked as the drop position by a bar at its left edge
    /// (-1 marks none).
    /// </summary>
    public class AppListView : ListView
    {
        private const int WM_PAINT = 0x000F;

        public AppListView()
        {
            this.DoubleBuffered = true;
        }

        public int DropHighlighItemIndex { get; set; } = -1;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT && this.DropHighlighItemIndex >= 0 && this.DropHighlighItemIndex < this.Items.Count)
            {
                Rectangle bounds = this.GetItemRect(this.DropHighlighItemIndex);
                using (Graphics graphics = this.CreateGraphics())
                {
                    graphics.FillRectangle(SystemBrushes.Highlight, bounds.Left, bounds.Top, 3, bounds.Height);
                }
            }
        }
    }
}
