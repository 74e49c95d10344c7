using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// Implements a text layout similar to the busy items list on the busy items list tree bar.
    [ToolboxBitmapAttribute(typeof(System.Windows.Forms.Panel))]
    public class AppComplexListItem : System.Windows.Forms.Panel
    {
        /// The primary background color used to display text and graphics in the control.
        [Category("Appearance"), DefaultValue(typeof (Color), "Window"), Description("The primary background color used to display text and graphics in the control.")]
        public Color TopBackColor1 { get { return topBackColor1; } set { topBackColor1 = value; if (this.DesignMode) this.Invalidate();} }

        /// The secondary background color used to paint the control.
        [Category("Appearance"), DefaultValue(typeof (Color), "Window"), Description("The secondary background color used to paint the control.")]
        public Color TopBackColor2 { get { return topBackColor2; } set { topBackColor2 = value; if (this.DesignMode) this.Invalidate();} }

        /// The primary background color used to display text and graphics in the control.
        [Category("Appearance"), DefaultValue(typeof (Color), "Window"), Description("The primary background color used to display text and graphics in the control.")]
        public Color BottomBackColor1 { get { return bottomBackColor1; } set { bottomBackColor1 = value; if (this.DesignMode) this.Invalidate();} }

        /// The secondary background color used to paint the control.
        [Category("Appearance"), DefaultValue(typeof (Color), "Window"), Description("The secondary background color used to paint the control.")]
        public Color BottomBackColor2 { get { return bottomBackColor2; } set { bottomBackColor2 = value; if (this.DesignMode) this.Invalidate();} }

        /// The border color used to paint the control.
        [Category("Appearance"), DefaultValue(typeof (Color), "WindowFrame"), Description("The border color used to paint the control.")]
        public Color OuterBorderColor { get { return outerBorderColor; } set { outerBorderColor = value; if (this.DesignMode) this.Invalidate();} }

        /// The width of the border used to paint the control.
        [Category("Appearance"), DefaultValue(typeof (int), "1"), Description("The width of the border used to paint the control.")]
        public int OuterBorderWidth { get { return outerBorderWidth; } set { outerBorderWidth = value; if (this.DesignMode) this.Invalidate();} }

        /// The border color used to paint the control.
        [Category("Appearance"), DefaultValue(typeof (Color), "WindowFrame"), Description("The border color used to paint the control.")]
        public Color InnerBorderColor { get { return innerBorderColor; } set { innerBorderColor = value; if (this.DesignMode) this.Invalidate();} }

        /// The width of the border used to paint the control.
        [Category("Appearance"), DefaultValue(typeof (int), "1"), Description("The width of the border used to paint the control.")]
        public int InnerBorderWidth { get { return innerBorderWidth; } set { innerBorderWidth = value; if (this.DesignMode) this.Invalidate();} }

        /// The image to be displayed as an icon
        [Category("Appearance"), DefaultValue(typeof (System.Drawing.Image), "")]
        public System.Drawing.Image IconImage {get{return iconImage;} set{iconImage = value; if (this.DesignMode) this.Invalidate();}}

        /// The first description line of the text.
        [Category("Appearance"), DefaultValue(typeof(String), "Title")]
        public String Title {get{return title;} set{title = value; if (this.DesignMode) this.Invalidate();}}

        /// The short description of the text.
        [Category("Appearance"), DefaultValue(typeof(String), "Short Description")]
        public String ShortDesc {get{return shortDesc;} set{shortDesc = value; if (this.DesignMode) this.Invalidate();}}

        /// The preferred icon width.  Image must not be wider than this and is centered both horizontally and vertically within
        /// this space.
        [Category("Appearance"), DefaultValue(32)]
        public int ImageWidth {get{return imageWidth;} set{imageWidth = value; if (this.DesignMode) this.Invalidate();}}

        /// The preferred icon height.  Image must not be taller than this and is centered both horizontally and vertically within
        /// this space.
        [Category("Appearance"), DefaultValue(32)]
        public int ImageHeight {get{return imageHeight;} set{imageHeight = value; if (this.DesignMode) this.Invalidate();}}
        
        /// The offsets from the edge of the cell to an edge of the text.
        [Category("Appearance"), DefaultValue(0)]
        public Padding PaintPadding {get{return paintPadding;} set{paintPadding = value; if (this.DesignMode) this.Invalidate();}}

        /// <summary>
        /// The property setters repaint only in the designer. At run time a change appears on the
        /// next paint unless the caller calls Invalidate.
        /// </summary>
        private System.Drawing.Image iconImage;
        private String title;
        private String shortDesc;
        private Color topBackColor1 = SystemColors.Window;
        private Color topBackColor2 = SystemColors.Window;
        private Color bottomBackColor1 = SystemColors.Window;
        private Color bottomBackColor2 = SystemColors.Window;
        private Color outerBorderColor = SystemColors.WindowFrame;
        private int outerBorderWidth = 1;
        private Color innerBorderColor = SystemColors.WindowFrame;
        private int innerBorderWidth = 1;
        private int imageWidth = 32;
        private int imageHeight = 32;
        private Padding paintPadding = new Padding(0);

        /// Constructor.
        public AppComplexListItem()
        {
            Init();
            InitializeComponent();
        }

        private void Init()
        {
            // All drawing happens in OnPaintBackground. Double buffering avoids flicker, and
            // ResizeRedraw repaints the whole item because the layout depends on its size.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// The transparent BackColor lets base.OnPaintBackground paint the parent underneath. The
        /// border fill then covers the whole client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.BackColor = Color.Transparent;
            this.BorderStyle = BorderStyle.None;

            this.ResumeLayout(false);
        }

        /// Override paint background to properly draw the control. 
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Gap in pixels between the border, the icon, the title and the description.
            int padding = 4;

            base.OnPaintBackground(pevent);

            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Border background
            SolidBrush bgOuterBorderBrush = new SolidBrush (outerBorderColor);
            Rectangle rOuterBorder = this.ClientRectangle;

            pevent.Graphics.FillRectangle (bgOuterBorderBrush, rOuterBorder);
            bgOuterBorderBrush.Dispose();

            SolidBrush bgInnerBorderBrush = new SolidBrush (innerBorderColor);
            // On a 200x60 client with outer width 1, the inner rectangle is (1, 1, 197, 57).
            Rectangle rInnerBorder = new Rectangle(outerBorderWidth, outerBorderWidth, rOuterBorder.Width - outerBorderWidth*2 - 1, rOuterBorder.Height - outerBorderWidth*2 - 1);

            pevent.Graphics.FillRectangle (bgInnerBorderBrush, rInnerBorder);
            bgInnerBorderBrush.Dispose();

            // Background (top)
            int x = rInnerBorder.X + innerBorderWidth - 1;
            // With innerBorderWidth 1, the x, y, w and h below match the inner rectangle, so no
            // inner border colour shows. Each extra pixel of width insets the gradient by one
            // pixel. With width 2 on the example above this gives (2, 2, 195, 55).
            int y = rInnerBorder.Y + innerBorderWidth - 1;
            int w = rInnerBorder.Width - innerBorderWidth*2 + 2;
            int h = rInnerBorder.Height - innerBorderWidth*2 + 2;

            // The top band is 40% of the height, with integer division. h 57 gives 22.
            Rectangle rTop = new Rectangle(x, y, w, h*4/10);
            // The brush rectangle is one pixel larger than the fill, so the filled area never
            // reaches the brush edge, where the tiled gradient starts again.
            LinearGradientBrush bgTopBrush = new LinearGradientBrush (new Rectangle (rTop.X, rTop.Y, rTop.Width + 1, rTop.Height + 1), topBackColor1, topBackColor2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            pevent.Graphics.FillRectangle (bgTopBrush, rTop);
            bgTopBrush.Dispose();

            // Background (bottom)
            Rectangle rBottom = new Rectangle(x, rTop.Bottom - 1, w, h-rTop.Height);
            // The bottom band starts one row above the top band's bottom, overlapping it by one
            // row, and takes the rest of the height. With y 1, top height 22 and h 57, it runs
            // from y 22 with height 35.
            LinearGradientBrush bgBottomBrush = new LinearGradientBrush (new Rectangle (rBottom.X, rBottom.Y, rBottom.Width + 1, rBottom.Height + 1), bottomBackColor1, bottomBackColor2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            pevent.Graphics.FillRectangle (bgBottomBrush, rBottom);
            bgBottomBrush.Dispose();

            // l and t are the running origin for the icon and then the text. Each section moves
            // them right or down.
            int l = padding + this.PaintPadding.Left;
            int t = padding + this.PaintPadding.Top;

            if (iconImage != null)
            {
                int borderX = 0;
                int borderY = 0;
                int drawWidth = iconImage.Width;
                int drawHeight = iconImage.Height;

                // A smaller image is centred in the slot. A 24x24 image in a 32x32 slot is offset
                // by 4 and 4.
                if (iconImage.Width <= imageWidth && iconImage.Height <= imageHeight)
                {
                    borderX = (imageWidth - iconImage.Width)/2;
                    borderY = (imageHeight - iconImage.Height)/2;
                }
                else
                {
                    // The larger ratio decides which slot dimension is scaled. For a 64x48 image
                    // in 32x32, scaleX 2 beats scaleY 1.5, so the drawn height is round(48/2) = 24
                    // and borderY is 4. The slot itself keeps its configured size.
                    float scaleX = (float)iconImage.Width / (float)imageWidth;
                    float scaleY = (float)iconImage.Height / (float)imageHeight;

                    if (scaleX > scaleY)
                    {
                        // ToEven rounds a half to the even integer, so 22.5 gives 22.
                        int newImageHeight = (int)Math.Round(iconImage.Height/scaleX, MidpointRounding.ToEven);
                        borderY = (imageHeight - newImageHeight)/2;
                        drawWidth = imageWidth;
                        drawHeight = newImageHeight;
                    }
                    else
                    {
                        int newImageWidth = (int)Math.Round(iconImage.Width/scaleY, MidpointRounding.ToEven);
                        borderX = (imageWidth - newImageWidth)/2;
                        drawWidth = newImageWidth;
                        drawHeight = imageHeight;
                    }
                }

                pevent.Graphics.DrawImage(iconImage, new Rectangle (l + borderX, t + borderY, drawWidth, drawHeight));
                // Text starts after the whole slot width plus padding, whatever the drawn image
                // size. With no icon, text starts at 4 plus the left PaintPadding.
                l += imageWidth + padding;
            }

            if (title != null)
            {
                Font titleFont = new Font(this.Font, this.Font.Style | FontStyle.Bold);

                SolidBrush textBrush = new SolidBrush(this.ForeColor);

                // The title box is exactly one measured height tall. WriteText draws only the
                // lines whose full font height fits inside it.
                SizeF textSize = pevent.Graphics.MeasureString(title, titleFont);

                WriteText (pevent.Graphics, title, titleFont, textBrush, new Rectangle(l, t, this.Width - l - padding - this.PaintPadding.Right, (int)textSize.Height));

                textBrush.Dispose();
                titleFont.Dispose();

                // A non-null title, even an empty one, moves the description down by its measured
                // height plus padding.
                t += (int)textSize.Height + padding;
            }

            if (shortDesc != null)
            {
                SolidBrush textBrush = new SolidBrush(this.ForeColor);

                // The description gets all the remaining height down to the bottom padding. Lines
                // that do not fully fit are dropped.
                WriteText (pevent.Graphics, shortDesc, this.Font, textBrush, new Rectangle(l, t, this.Width - l - padding - this.PaintPadding.Right, this.Height - t - padding));

                textBrush.Dispose();
            }
        }

        /// <summary>
        /// Greedy word wrap on single spaces. A line is drawn only if a whole font height fits
        /// above the bottom of r. Empty text draws nothing.
        /// </summary>
        private void WriteText (Graphics g, string text, Font font, Brush brush, Rectangle r)
        {
            int y = r.Y;
            string line = string.Empty;
            for (int i=0; i < text.Length; i++)
            {
                string nibble = string.Empty;

                // The index is that of the next space at or after i, not the last one. The word
                // runs up to it, or to the end of the text.
                int lastSpace = text.IndexOf(" ", i);
                if (lastSpace >= 0)
                    nibble = text.Substring(i, lastSpace - i);
                else
                    nibble = text.Substring(i);

                string line2 = line + (line.Length > 0 ? " " : "") + nibble;

                // The line must be strictly narrower than r.Width to take the word.
                if (g.MeasureString(line2, font).Width < r.Width)
                {
                    line = line2;
                    // Skips the word; the loop's i++ then skips the space. For "ab cd", i goes
                    // from 0 to 2 and then 3, which is the start of "cd". Two spaces in a row give
                    // an empty word, which adds an extra space to the line.
                    i += nibble.Length;

                    // The last word is drawn here, because no later pass through the loop would
                    // draw it.
                    if (i >= text.Length - 1 && y + font.Height <= r.Y+r.Height)
                    {
                        // write it, we are at the end of the string
                        g.DrawString (line, font, brush, r.X, y);
                        y += font.Height;
                    }
                }
                else
                {
                    // The line that could not take the word is drawn first. The word that did not
                    // fit then starts the next line.
                    if (y + font.Height <= r.Y+r.Height)
                    {
                        // write it, since it doesn't fit and a word will be trimmed in the next loop
                        g.DrawString (line, font, brush, r.X, y);
                        y += font.Height;
                    }

                    line = nibble;
                    i += nibble.Length;

                    if (i >= text.Length - 1 && y + font.Height <= r.Y+r.Height)
                    {
                        // write it, we are at the end of the string
                        g.DrawString (line, font, brush, r.X, y);
                        y += font.Height;
                    }
                }
            }
        }

        /// Gets a GraphicsPath that represents the bounds of this control.
        /// GraphicsPath representing the bounds of this control
        protected GraphicsPath GetPath()
        {
            // A new path is built on every call. The caller owns it and must dispose it.
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(this.ClientRectangle);
            return path;
        }
    }
}
