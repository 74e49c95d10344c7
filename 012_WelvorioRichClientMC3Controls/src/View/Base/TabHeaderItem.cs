using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class TabHeaderItem : AppViewBase
    {
        #region Data Members

        private ContextMenuStrip mQuickActionsMenu;
        private string mToolTip;
        
        #endregion

        public TabHeaderItem()
        {
            InitializeComponent();
        }

        #region Constructors and Overrides

        public Color TabColor
        {
            get { return this.pnlMain.BackColor; }
            set
            {
                this.pnlMain.BackColor = value;
                this.pnlMain.BackColor2 = value;
            }
        }

        /// <summary>
        /// The inner panel fills the tile and covers the control's own background, so the image is
        /// kept on the inner panel. The getter can run before InitializeComponent creates it.
        /// </summary>
        public override Image BackgroundImage
        {
            get
            {
                if (this.pnlMainInner == null) { return null; }
                return pnlMainInner.BackgroundImage;
            }
            set
            {
                pnlMainInner.BackgroundImage = value;
            }
        }

        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                if (pnlMainInner == null) { return ImageLayout.None; }
                return pnlMainInner.BackgroundImageLayout;
            }
            set
            {
                pnlMainInner.BackgroundImageLayout = value;
            }
        }

        public ContextMenuStrip QuickActionsMenu
        {
            get { return mQuickActionsMenu; }
            set
            {
                mQuickActionsMenu = value;
                // The arrow button is shown only when there is a menu for OpenContexMenu to open.
                this.pnlQuickActionsButton.Visible = (this.QuickActionsMenu != null);
            }
        }

        public string ToolTip
        {
            get { return mToolTip; }
            set
            {
                mToolTip = value;
                // An empty tooltip turns the whole ToolTip component off instead of showing an
                // empty tip.
                this.ToolTips.Active = !String.IsNullOrEmpty(mToolTip);
                this.ToolTips.SetToolTip(this.pnlMainInner, mToolTip);
            }
        }
        
        #endregion

        #region Event Handlers
        
        private void OpenContexMenu(object sender, EventArgs e)
        {
            // The menu opens at the button's right edge, level with its top.
            this.QuickActionsMenu.Show(this.pnlQuickActionsButton, this.pnlQuickActionsButton.Width, 0);
        }

        private void HeaderItem_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// A click on the badge acts as a click on the whole tile.
        /// </summary>
        private void Alerts_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        #endregion

        #region Methods

        public void BindNotifications(DOBaseCollection notifications)
        {
            // Only notifications not yet read by the current owner are counted. With none, the
            // badge is cleared.
            DOBaseCollection unreadNotifications = notifications.GetItems<DONotification>(delegate (DONotification c) { return !c.IsReadBy(CurrentUserContext.OwnerId); });
            if (unreadNotifications.Count > 0)
            {
                string value = unreadNotifications.Count.ToString();
                // Counts above 99 show "99+" so the text fits inside the 20-pixel circle.
                if(unreadNotifications.Count > 99)
                {
                    value = "99+";
                }

                Bitmap bitmap = Properties.Resources.GreenCircle;
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Font font = new Font(this.Font.FontFamily, this.Font.Size * 1.2f, FontStyle.Bold);
                    SizeF size = g.MeasureString(value, font);
                    // The text is centred using the panel's size, not the bitmap's. The Zoom
                    // layout then scales the bitmap to fit the panel.
                    RectangleF rect = new RectangleF((this.pnlGreenCircle.Width - size.Width) / 2, (this.pnlGreenCircle.Height - size.Height) / 2, size.Width, size.Height);
                    // The text is moved one pixel right for each character, so "7" moves 1 pixel
                    // and "99+" moves 3.
                    rect.X += (float)value.Length;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    g.DrawString(value, font, System.Drawing.Brushes.White, rect);
                    g.Flush();
                }
                this.pnlGreenCircle.BackgroundImage = bitmap;
            }
            else
            {
                this.pnlGreenCircle.BackgroundImage = null;
            }
        }
        
        #endregion
    }
}
