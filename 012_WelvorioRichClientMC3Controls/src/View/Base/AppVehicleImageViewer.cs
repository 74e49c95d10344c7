/*
 * Shows an attachment image in a docked PictureBox, with an optional watermark overlay drawn onto
 * it. Bind acts only on DOAttachmentBase objects; any other object leaves the viewer as it was.
 * With a full attachment, Bind builds a bitmap from the attachment bytes and stamps the overlay on
 * it when one applies. If there is no bitmap, it falls back to loading the attachment URL
 * asynchronously, and failing that to an unknown-attachment icon. Without a full attachment, Bind
 * loads the picture from FileName. Business facades are obtained from the base view's current user
 * context.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public class AppVehicleImageViewer : AppViewBase
    {
        private PictureBox imageViewer;

        /// <summary>Holds the container of aggregated child components.</summary>
        private Container components;

        /// <summary>Holds the image overlay to be used for the image.</summary>
        private DOLookupExtImage overlay;

        /// <summary>Initializes a new instance of the <see cref="AppVehicleImageViewer"/> class.</summary>
        public AppVehicleImageViewer()
        {
            this.InitializeComponent();
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.imageViewer = new PictureBox();
            ((ISupportInitialize)(this.imageViewer)).BeginInit();
            this.SuspendLayout();

            // imageViewer
            this.imageViewer.Dock = DockStyle.Fill;
            this.imageViewer.Location = new Point(0, 0);
            this.imageViewer.Name = "_imageViewer";
            this.imageViewer.Size = new Size(414, 265);
            this.imageViewer.TabIndex = 7;
            this.imageViewer.TabStop = false;

            // AppVehicleImageViewer
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.Controls.Add(this.imageViewer);
            this.Name = "AppVehicleImageViewer";
            this.Size = new Size(414, 265);
            this.Controls.SetChildIndex(this.imageViewer, 0);
            ((ISupportInitialize)(this.imageViewer)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>Gets or sets the overlay to be used</summary>
        public DOLookupExtImage Overlay
        {
            get
            {
                return this.overlay;
            }

            set
            {
                this.overlay = value;
            }
        }

        /// <summary>Binds the specifed business object to the view.</summary>
        /// <param name="doBase">The business object containing the image.</param>
        public override void Bind(DOBase doBase)
        {
            // A null or non-attachment object fails this cast, so the previously shown image stays
            // in place.
            DOAttachmentBase imageContainer = doBase as DOAttachmentBase;

            if (imageContainer != null)
            {
                if (imageContainer.FullAttachment != null)
                {
                    // Zoom scales the picture to fit the box and keeps its aspect ratio.
                    this.imageViewer.SizeMode = PictureBoxSizeMode.Zoom;
                    try
                    {
                        // create image based on blob
                        ImageHelper imageHelper = new ImageHelper();
                        Bitmap primaryImage = null;
                        // An empty byte array leaves primaryImage null. A null array throws on
                        // Length, and the catch then shows the unknown icon.
                        if (imageContainer.FullAttachment.ApplicableAttachment.Length > 0)
                        {
                            primaryImage = imageHelper.BuildImage(imageContainer.FullAttachment.ApplicableAttachment);
                        }

                        // draw watermark based on the image overlay
                        if (this.Overlay != null && this.Overlay.Id != Guid.Empty && this.Overlay.Image != null && this.Overlay.Image.Length > 0 && imageContainer.PosterId == Guid.Empty)
                        {
                            // When the bytes are empty but a URL exists, the vehicle facade is
                            // called before the image is rebuilt on the next line.
                            if (imageContainer.FullAttachment.ApplicableAttachment.Length == 0 && !string.IsNullOrWhiteSpace(imageContainer.FullAttachment.AttachmentUrl))
                            {
                                this.GetBFVehicle(this.CurrentUserContext).PopulateVehicleImageAzureBlob(imageContainer.FullAttachment);
                            }

                            // The image is rebuilt here even if it was already built above, so a
                            // populated attachment is used.
                            primaryImage = imageHelper.BuildImage(imageContainer.FullAttachment.ApplicableAttachment);

                            BFEnvironment bf = this.GetBFEnvironment(this.CurrentUserContext);
                            // The two lookups turn the overlay's resize ids into lookup records.
                            // Each record's Member is cast to ImageResize for DrawWatermark.
                            DOLookupInternal resizeHorType = bf.SelectLookupInternal(this.Overlay.HorResizeId);
                            DOLookupInternal resizeVerType = bf.SelectLookupInternal(this.Overlay.VerResizeId);

                            Bitmap overlayAsImage = imageHelper.BuildImage(this.Overlay.Image);
                            primaryImage = imageHelper.DrawWatermark(primaryImage, overlayAsImage, this.Overlay.Anchor, this.Overlay.HorOffset, this.Overlay.VerOffset, this.Overlay.NormalizedOpacity, (Welvorio.Utilities.Common.Text.ImageResize)resizeHorType.Member, this.Overlay.HorResizeDim, (Welvorio.Utilities.Common.Text.ImageResize)resizeVerType.Member, this.Overlay.VerResizeDim, this.Overlay.KeepAspectRatio);
                        }

                        // get the image and set the image viewer
                        if (primaryImage != null)
                        {
                            // A null image here means there were no bytes and the watermark path
                            // did not run.
                            this.imageViewer.Image = primaryImage;
                        }
                        else if (!string.IsNullOrWhiteSpace(imageContainer.FullAttachment.AttachmentUrl))
                        {
                            // LoadAsync fetches the URL in the background, so Bind returns before
                            // the picture appears.
                            this.imageViewer.LoadAsync(imageContainer.FullAttachment.AttachmentUrl);
                        }
                        else
                        {
                            this.imageViewer.Image = ClientImages.IconAttachmentUnknown;
                        }
                    }
                    catch
                    {
                        // Any failure while building, populating or watermarking shows the unknown
                        // icon instead of raising an error.
                        this.imageViewer.Image = ClientImages.IconAttachmentUnknown;
                    }
                }
                else
                {
                    // An empty FileName leaves both the size mode and the current image unchanged.
                    if (!string.IsNullOrEmpty(imageContainer.FileName))
                    {
                        this.imageViewer.SizeMode = PictureBoxSizeMode.Zoom;
                        this.imageViewer.ImageLocation = imageContainer.FileName;
                    }
                }
            }
        }
    }
}
