/*
 * Draws a group box whose header is painted by this code. The header is the title text in
 * TitleColor at the top left, followed by a thin line from just past the text to near the right
 * edge, level with the middle of the text. The constructor turns on user painting, so the OnPaint
 * override replaces the standard group box drawing. When HideGroupHeader is true, that override
 * draws nothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    [ToolboxBitmap(typeof(GroupBox))]
    public class AppGroupBox : GroupBox
    {
        private bool hideGroupHeader;
        private Color titleColor = Color.DimGray;

        public AppGroupBox()
        {
            this.InitializeStyle();
        }

        /// <summary>Gets or sets the color used on the title painted by the control.</summary>
        [DefaultValue(typeof(Color), "DimGray")]
        [Category("Appearance")]
        [Description("The border color used to paint the control.")]
        public Color TitleColor
        {
            get { return this.titleColor; }

            set
            {
                this.titleColor = value;
                // Only in the designer does a new color force an immediate repaint; at run time it
                // shows up on the next paint.
                if (this.DesignMode)
                {
                    this.Invalidate();
                }
            }
        }

        /// <summary>Gets or sets a value indicating whether if the header should be hidden.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HideGroupHeader
        {
            get
            {
                return this.hideGroupHeader;
            }

            set
            {
                this.hideGroupHeader = value;
            }
        }

        private void InitializeStyle()
        {
            // UserPaint routes drawing to OnPaint. AllPaintingInWmPaint and OptimizedDoubleBuffer
            // cut flicker. ResizeRedraw repaints the whole surface on resize, so the line follows
            // the new width.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Paints the group box on the screen.</summary>
        /// <param name="e">The <see cref="PaintEventArgs" /> holding information about the event.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.HideGroupHeader == false)
            {
                SolidBrush textColorBrush = new SolidBrush(this.TitleColor);
                Pen linePen = new Pen(this.TitleColor);

                float textX = 0;
                float textTop = 3;
                e.Graphics.DrawString(this.Text, this.Font, textColorBrush, textX, textTop);

                SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);

                if (textSize.Width == 0)
                {
                    textX = 0;
                }

                float hashMarkSpace = 3;
                // For example, a title 50 wide and 14 high gives a line from x = 0 + 3 + 50 = 53
                // to Width - 3, at y = 3 + 14 / 2 = 10. An empty title starts the line at x = 3.
                float hashMarkLeft = textX + hashMarkSpace + textSize.Width;

                float hashMarkCenter = textTop + (textSize.Height / 2);

                e.Graphics.DrawLine(linePen, hashMarkLeft, hashMarkCenter, this.Width - hashMarkSpace, hashMarkCenter);

                // The brush and pen are made fresh on every paint and released here once drawing
                // is done.
                textColorBrush.Dispose();
                linePen.Dispose();
            }
        }
    }
}
