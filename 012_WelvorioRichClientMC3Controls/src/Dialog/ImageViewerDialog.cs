using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Shows one image of a record (a licence scan, a signature, a vehicle photo) at full size,
    /// scaled to the window.
    /// </summary>
    public class ImageViewerDialog : AppFormBase
    {
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public ImageViewerDialog(ApplicationUserContext userContext, DOBase dataObject, Image image) : base(userContext, dataObject)
        {
            Text = dataObject != null ? dataObject.Caption : string.Empty;
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            Image = image;
            Controls.Add(picture);
            var btnClose = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            Controls.Add(btnClose);
            CancelButton = btnClose;
        }

        /// <summary>The image shown, as a copy: Mono's picture box draws nothing of a JPEG read as it is.</summary>
        protected Image Image
        {
            get { return picture.Image; }
            set { picture.Image = value != null ? new Bitmap(value) : null; }
        }
    }
}
