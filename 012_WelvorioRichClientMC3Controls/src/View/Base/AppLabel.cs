using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Label shown with an optional leading image (help, warning). With a LinkTarget it is drawn
    /// as a link: an Email link opens the mail program, any other click is reported through
    /// CommandInvoked, with the link target as the command.
    /// </summary>
    public class AppLabel : Label
    {
        private AppImage image = AppImage.None;
        private Size imageSize = new Size(16, 16);
        private string linkTarget;
        private string tooltipCaption;
        private Color linkColor = Color.Blue;
        private ToolTip toolTip;

        public AppLabel()
        {
            TextAlign = ContentAlignment.TopLeft;
        }

        /// <summary>Raised when the label is clicked while it shows a link, or has a handler.</summary>
        public event CommandInvokedEventHandler CommandInvoked;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ApplicationUserContext CurrentUserContext { get; set; }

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
        [DefaultValue(AppImage.None)]
        public new AppImage Image
        {
            get { return image; }
            set
            {
                image = value;
                base.Image = GetImage(value);
                base.ImageAlign = ContentAlignment.MiddleLeft;
                UpdatePadding();
            }
        }

        [Browsable(true)]
        [Category("Application")]
        public Size ImageSize
        {
            get { return imageSize; }
            set
            {
                imageSize = value;
                base.Image = GetImage(image);
                UpdatePadding();
            }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(null)]
        public string HelpTopic { get; set; }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(LinkType.None)]
        public LinkType LinkType { get; set; }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(null)]
        public string LinkTarget
        {
            get { return linkTarget; }
            set
            {
                linkTarget = value;
                bool isLink = IsLink;
                Cursor = isLink ? Cursors.Hand : Cursors.Default;
                Font = new Font(Font, isLink ? Font.Style | FontStyle.Underline : Font.Style & ~FontStyle.Underline);
                ForeColor = isLink ? linkColor : SystemColors.ControlText;
            }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(null)]
        public string TooltipCaption
        {
            get { return tooltipCaption; }
            set
            {
                tooltipCaption = value;
                if (toolTip == null)
                    toolTip = new ToolTip();
                toolTip.SetToolTip(this, value);
            }
        }

        private bool IsLink
        {
            get { return !string.IsNullOrEmpty(linkTarget); }
        }

        public void SetLinkColor(Color color)
        {
            linkColor = color;
            if (IsLink)
                ForeColor = color;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (IsLink && LinkType == LinkType.Email)
                System.Diagnostics.Process.Start("mailto:" + linkTarget);
            else if (IsLink || CommandInvoked != null)
                CommandInvoked?.Invoke(this, new CommandEventArgs(linkTarget ?? HelpTopic ?? string.Empty));
        }

        private void UpdatePadding()
        {
            int left = base.Image != null ? imageSize.Width + 4 : 0;
            Padding = new Padding(left, Padding.Top, Padding.Right, Padding.Bottom);
        }

        private Image GetImage(AppImage value)
        {
            if (value == AppImage.None || imageSize.Width <= 0 || imageSize.Height <= 0)
                return null;
            Icon icon = value == AppImage.Warning ? SystemIcons.Warning : value == AppImage.Information ? SystemIcons.Information : SystemIcons.Question;
            return new Bitmap(icon.ToBitmap(), imageSize);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
