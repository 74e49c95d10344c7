/*
 * Two buttons built on the WinForms Button. AppButton keeps the caller's image and a target size,
 * rescales a copy whenever either changes, and creates its tooltip on first use. AppSplitButton
 * adds images swapped on hover, leave and enable changes, and draws a drop-down arrow when a
 * ContextMenuStrip is attached. It sends left clicks and Space, Enter and Down keys either to that
 * menu or to its ButtonClick event. The menu-or-click choice applies only to ButtonClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Push button whose image is set at run time; the image is scaled to ImageSize when one is
    /// given.
    /// </summary>
    public class AppButton : Button
    {
        private Image sourceImage;
        /// <summary>
        /// An empty size means no target, so the image is shown as given.
        /// </summary>
        private Size imageSize = Size.Empty;
        private ToolTip toolTip;
        private string toolTipText;

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue("")]
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(null)]
        public string ToolTip
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                // The tooltip is created on the first set and reused for every later one.
                if (toolTip == null)
                    toolTip = new ToolTip();
                toolTip.SetToolTip(this, value);
            }
        }

        public void SetImage(Image image)
        {
            sourceImage = image;
            ApplyImage();
        }

        public void SetImageSize(int width, int height)
        {
            imageSize = new Size(width, height);
            ApplyImage();
        }

        public void SetImageAlign(ContentAlignment alignment)
        {
            ImageAlign = alignment;
        }

        public void SetTextImageRelation(TextImageRelation relation)
        {
            TextImageRelation = relation;
        }

        public void SetFlatStyle(FlatStyle flatStyle)
        {
            FlatStyle = flatStyle;
        }

        private void ApplyImage()
        {
            // There is no rescale when there is no image, no size, or the sizes already match.
            // Otherwise a new Bitmap is made at imageSize: a 32x32 image after SetImageSize(16,
            // 16) becomes a 16x16 copy. The source is kept, so a later resize scales from the
            // original and not from an earlier copy.
            if (sourceImage == null || imageSize.IsEmpty || sourceImage.Size == imageSize)
                Image = sourceImage;
            else
                Image = new Bitmap(sourceImage, imageSize);
        }

        protected override void Dispose(bool disposing)
        {
            // The tooltip is disposed here because this button created it in the ToolTip setter.
            if (disposing && toolTip != null)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Button with a drop-down arrow on its right that opens its ContextMenuStrip. A click on the
    /// rest of the button raises ButtonClick, unless AlwaysDropDown is set, in which case every
    /// click opens the menu.
    /// </summary>
    public class AppSplitButton : AppButton
    {
        /// <summary>
        /// Width in pixels of the arrow zone at the right edge. On a 100-pixel button, releases at
        /// x 82 to 99 open the menu.
        /// </summary>
        private const int SplitWidth = 18;
        private Image normalImage;

        public event EventHandler ButtonClick;

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(false)]
        public bool AlwaysDropDown { get; set; }

        [DefaultValue(null)]
        public Image NormalImage
        {
            get { return normalImage; }
            // Setting a non-null normal image shows it at once. Null is stored but leaves the
            // current image in place.
            set { normalImage = value; if (value != null) Image = value; }
        }

        [DefaultValue(null)]
        public Image HoverImage { get; set; }

        [DefaultValue(null)]
        public Image ClickedImage { get; set; }

        [DefaultValue(null)]
        public Image DisabledImage { get; set; }

        [DefaultValue(null)]
        public Image FocusedImage { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (HoverImage != null)
                Image = HoverImage;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (normalImage != null)
                Image = normalImage;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabled shows DisabledImage and enabled goes back to NormalImage. A null choice
            // keeps whatever image is current.
            Image image = Enabled ? normalImage : DisabledImage;
            if (image != null)
                Image = image;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // Only a left-button release inside the button counts, so dragging off before
            // releasing does nothing.
            if (mevent.Button != MouseButtons.Left || !ClientRectangle.Contains(mevent.Location))
                return;
            // The menu opens under the button's bottom-left corner, and only when a menu is
            // attached and either AlwaysDropDown is set or the release falls in the arrow zone.
            // Otherwise ButtonClick fires.
            if (ContextMenuStrip != null && (AlwaysDropDown || mevent.X >= Width - SplitWidth))
                ContextMenuStrip.Show(this, new Point(0, Height));
            else
                ButtonClick?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            base.OnKeyUp(kevent);
            // Down opens the menu whenever one is attached, regardless of AlwaysDropDown. Space
            // and Enter make the same menu-or-click choice as the mouse, with no arrow zone to
            // test.
            if (kevent.KeyCode == Keys.Down && ContextMenuStrip != null)
                ContextMenuStrip.Show(this, new Point(0, Height));
            else if (kevent.KeyCode == Keys.Space || kevent.KeyCode == Keys.Enter)
            {
                if (AlwaysDropDown && ContextMenuStrip != null)
                    ContextMenuStrip.Show(this, new Point(0, Height));
                else
                    ButtonClick?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (ContextMenuStrip == null)
                return;
            // The arrow is a triangle 8 wide and 4 tall, starting 5 pixels into the 18-pixel zone,
            // with its top edge at Height/2 - 2. On a 100x30 button x is 82 and the points are
            // (87,13), (95,13) and (91,17).
            int x = Width - SplitWidth;
            int y = Height / 2 - 2;
            // The divider is drawn only while the main part still raises ButtonClick. With
            // AlwaysDropDown the whole button opens the menu, so no split is shown.
            if (!AlwaysDropDown)
                pevent.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
            Point[] arrow = { new Point(x + 5, y), new Point(x + 13, y), new Point(x + 9, y + 4) };
            pevent.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
        }
    }
}
