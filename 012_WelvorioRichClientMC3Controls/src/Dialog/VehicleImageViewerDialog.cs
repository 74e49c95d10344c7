using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Shows a vehicle image at full size; Left and Right step through the other images of the vehicle.
    /// An image whose full version is not loaded has the host load it (Refresh, as AppAttachmentList asks before
    /// the viewer opens), else shows its stored bytes; a full version with no bytes yet takes them from its
    /// address, as AppVehicleImageViewer does.
    /// </summary>
    public class VehicleImageViewerDialog : ImageViewerDialog
    {
        private readonly DOBaseCollection attachments;
        private int index;

        public VehicleImageViewerDialog(ApplicationUserContext userContext, DOAttachmentBase attachment)
            : this(userContext, attachment, null)
        {
        }

        public VehicleImageViewerDialog(ApplicationUserContext userContext, DOAttachmentBase attachment, DOBaseCollection attachments)
            : this(userContext, attachment, attachments, Guid.Empty, Guid.Empty)
        {
        }

        public VehicleImageViewerDialog(ApplicationUserContext userContext, DOAttachmentBase attachment, DOBaseCollection attachments, Guid overlay1Id, Guid overlay2Id)
            : base(userContext, attachment, null)
        {
            Image = ToImage(attachment);
            this.attachments = attachments ?? new DOBaseCollection();
            if (!this.attachments.Contains(attachment))
                this.attachments.Insert(0, attachment);
            index = this.attachments.IndexOf(attachment);
        }

        public event AttachmentEventHandler AttachmentCommandInvoked;

        // The arrows are dialog keys (they move the focus between the dialog's controls), so they are
        // taken here: they never reach KeyDown.
        protected override bool ProcessDialogKey(Keys keyData)
        {
            int step = keyData == Keys.Right ? 1 : keyData == Keys.Left ? -1 : 0;
            if (step != 0 && attachments.Count > 1)
            {
                index = (index + step + attachments.Count) % attachments.Count;
                DOAttachmentBase attachment = (DOAttachmentBase)attachments[index];
                Text = attachment.Caption;
                Image = ToImage(attachment);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private Image ToImage(DOAttachmentBase attachment)
        {
            if (attachment == null)
                return null;
            if (attachment.FullAttachment == null)
                AttachmentCommandInvoked?.Invoke(this, new AttachmentEventArgs(AttachmentCommandEnum.Refresh) { Attachment = attachment });
            if (!string.IsNullOrWhiteSpace(attachment.FullAttachment?.AttachmentUrl) && !(attachment.FullAttachment.ApplicableAttachment?.Length > 0))
                GetBFVehicle(CurrentUserContext).PopulateVehicleImageAzureBlob(attachment.FullAttachment);
            byte[] bytes = attachment.FullAttachment != null ? attachment.FullAttachment.ApplicableAttachment : null;
            if (bytes == null || bytes.Length == 0)
                bytes = attachment.ApplicableAttachment;
            if (bytes == null || bytes.Length == 0)
                return null;
            return Image.FromStream(new MemoryStream(bytes));
        }
    }
}
