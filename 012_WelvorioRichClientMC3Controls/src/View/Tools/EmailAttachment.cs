/*
 * A list tile for one mail attachment. It shows the attachment's name, changes colour on hover and
 * selection, and raises AttachmentSelected on a single click. On a double click it writes the
 * attachment's bytes to a temporary file and opens that file with the shell. Mouse enter and leave
 * on the inner list item set IsHovered, the owner sets IsSelected, and both setters call
 * UpdateAppearance, which picks one of four colour sets.
 */
namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    using baa;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.View;
    using Welvorio.Utilities.BusinessUtilities;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.Common;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net.Mail;
    using System.Windows.Forms;

    public class EmailAttachment : AppViewBase
    {
        private Attachment attachment;
        private bool isSelected;
        private bool isHovered;
        private IContainer components;
        private Panel bottomPanel;
        private AppComplexListItem listItem;

        public event AttachmentSelectedEventHandler AttachmentSelected;

        /// <summary>
        /// InitializeComponent must run first because the name is measured with listItem's Font.
        /// The width is the measured text width truncated to an int plus 0x44 (68) pixels, so a
        /// name measuring 120.7 gives a tile 188 wide. Attachment is assigned last because its
        /// setter writes the title into listItem.
        /// </summary>
        public EmailAttachment(ApplicationUserContext currentUserContext, Attachment attachment)
        {
            this.InitializeComponent();
            SizeF ef;
            using (Graphics graphics = base.CreateGraphics())
            {
                ef = graphics.MeasureString(attachment.Name, this.listItem.Font);
            }
            base.Width = ((int) ef.Width) + 0x44;
            base.CurrentUserContext = currentUserContext;
            this.Attachment = attachment;
        }

        /// <summary>
        /// Every change repaints through UpdateAppearance, even when the value is unchanged.
        /// </summary>
        private bool IsHovered
        {
            get
            {
                return this.isHovered;
            }
            set
            {
                this.isHovered = value;
                this.UpdateAppearance();
            }
        }

        private void OnItemMouseEnter(object sender, EventArgs e)
        {
            this.IsHovered = true;
        }

        /// <summary>
        /// Sends the attachment itself inside ObjectEventArgs. Nothing happens when there are no
        /// subscribers.
        /// </summary>
        private void OnAttachmentSelected()
        {
            if (this.AttachmentSelected != null)
            {
                this.AttachmentSelected(this, new ObjectEventArgs(this.Attachment));
            }
        }

        /// <summary>
        /// The buffer is sized from the stream's Length. Position is reset to 0 before the read and
        /// again after it, so later readers of the same stream start at the beginning. The file
        /// goes under a product-named subfolder of the temp path, with a fresh GUID name plus the
        /// original extension. The GUID keeps names from clashing, and the extension lets the shell
        /// choose the program that opens it.
        /// </summary>
        private void OnItemDoubleClick(object sender, EventArgs e)
        {
            byte[] buffer = new byte[this.Attachment.ContentStream.Length];
            this.Attachment.ContentStream.Position = 0L;
            this.Attachment.ContentStream.Read(buffer, 0, buffer.Length);
            this.Attachment.ContentStream.Position = 0L;
            string path = Path.Combine(Path.GetTempPath(), Application.ProductName, Guid.NewGuid().ToString() + Path.GetExtension(this.Attachment.Name));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, buffer);
            Process.Start(path);
        }

        /// <summary>
        /// There are four states: selected and hovered, selected only, hovered only, and neither.
        /// The last set matches the colours given in InitializeComponent. Invalidate forces a
        /// repaint with the new colours.
        /// </summary>
        private void UpdateAppearance()
        {
            if (this.IsSelected)
            {
                if (this.IsHovered)
                {
                    this.listItem.OuterBorderColor = Color.FromArgb(0x30, 100, 0x8a);
                    this.listItem.TopBackColor1 = Color.FromArgb(0xcc, 0xea, 0xf9);
                    this.listItem.TopBackColor2 = Color.FromArgb(0x91, 0xd6, 0xfb);
                    this.listItem.BottomBackColor1 = Color.FromArgb(0x85, 0xcb, 0xf1);
                    this.listItem.BottomBackColor2 = Color.FromArgb(0x6f, 0xc1, 0xee);
                }
                else
                {
                    this.listItem.OuterBorderColor = Color.FromArgb(0x8e, 0x8d, 0x92);
                    this.listItem.TopBackColor1 = Color.White;
                    this.listItem.TopBackColor2 = Color.FromArgb(0xed, 0xed, 0xed);
                    this.listItem.BottomBackColor1 = Color.FromArgb(220, 220, 220);
                    this.listItem.BottomBackColor2 = Color.FromArgb(0xe0, 0xe0, 0xe0);
                }
            }
            else if (this.IsHovered)
            {
                this.listItem.OuterBorderColor = Color.FromArgb(0x45, 0x83, 0xac);
                this.listItem.TopBackColor1 = Color.FromArgb(240, 250, 0xfc);
                this.listItem.TopBackColor2 = Color.FromArgb(0xe2, 0xf4, 0xfe);
                this.listItem.BottomBackColor1 = Color.FromArgb(220, 240, 0xf9);
                this.listItem.BottomBackColor2 = Color.FromArgb(0xcc, 0xeb, 0xff);
            }
            else
            {
                this.listItem.OuterBorderColor = Color.FromArgb(210, 210, 210);
                this.listItem.TopBackColor1 = Color.White;
                this.listItem.TopBackColor2 = Color.FromArgb(0xf8, 0xf8, 0xf8);
                this.listItem.BottomBackColor1 = Color.FromArgb(0xf1, 0xf1, 0xf1);
                this.listItem.BottomBackColor2 = Color.FromArgb(0xf3, 0xf3, 0xf3);
            }
            base.Invalidate();
        }

        /// <summary>
        /// A click only raises the event and does not set IsSelected here. Selection is left to the
        /// subscriber.
        /// </summary>
        private void OnItemClick(object sender, EventArgs e)
        {
            this.OnAttachmentSelected();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnItemMouseLeave(object sender, EventArgs e)
        {
            this.IsHovered = false;
        }

        /// <summary>
        /// The two SetChildIndex calls leave listItem at index 0 and bottomPanel at index 1.
        /// WinForms docks from the highest index down, so the 3-pixel bottom strip is placed first
        /// and listItem fills the space that remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomPanel = new Panel();
            this.listItem = new AppComplexListItem();
            base.SuspendLayout();
            this.bottomPanel.BackColor = Color.White;
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Location = new Point(0, 230);
            this.bottomPanel.Name = baa.bij.aKl();
            this.bottomPanel.Size = new Size(0x12d, 3);
            this.bottomPanel.TabIndex = 4;
            this.listItem.BackColor = Color.Transparent;
            this.listItem.BottomBackColor1 = Color.FromArgb(0xf1, 0xf1, 0xf1);
            this.listItem.BottomBackColor2 = Color.FromArgb(0xf3, 0xf3, 0xf3);
            this.listItem.Dock = DockStyle.Fill;
            this.listItem.IconImage = global::A.B.ad();
            this.listItem.InnerBorderColor = Color.White;
            this.listItem.InnerBorderWidth = 1;
            this.listItem.Location = new Point(0, 0);
            this.listItem.Margin = new Padding(0);
            this.listItem.Name = baa.bij.aKM();
            this.listItem.OuterBorderColor = Color.FromArgb(210, 210, 210);
            this.listItem.ShortDesc = baa.bij.Bb();
            this.listItem.Size = new Size(0x12d, 230);
            this.listItem.TabIndex = 5;
            this.listItem.Title = null;
            this.listItem.TopBackColor1 = Color.White;
            this.listItem.TopBackColor2 = Color.FromArgb(0xf8, 0xf8, 0xf8);
            this.listItem.MouseLeave += new EventHandler(this.OnItemMouseLeave);
            this.listItem.Click += new EventHandler(this.OnItemClick);
            this.listItem.DoubleClick += new EventHandler(this.OnItemDoubleClick);
            this.listItem.MouseEnter += new EventHandler(this.OnItemMouseEnter);
            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.listItem);
            base.Controls.Add(this.bottomPanel);
            base.Name = baa.bij.aoI();
            base.Size = new Size(0x12d, 0xe9);
            base.Controls.SetChildIndex(this.bottomPanel, 0);
            base.Controls.SetChildIndex(this.listItem, 0);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The private setter copies Name into the list item's title, so the value must not be
        /// null.
        /// </summary>
        public Attachment Attachment
        {
            get
            {
                return this.attachment;
            }
            private set
            {
                this.attachment = value;
                this.listItem.Title = this.attachment.Name;
            }
        }

        /// <summary>
        /// Set by the owner. Each assignment repaints the tile.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                this.isSelected = value;
                this.UpdateAppearance();
            }
        }
    }
}
