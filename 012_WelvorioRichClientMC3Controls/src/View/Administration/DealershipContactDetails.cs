/*
 * Edits a dealership contact's phone, fax, email, website, vehicle URL format, logo and signature
 * image. Bind copies a DOContactBase into the controls and keeps a reference to it. Fill later
 * writes only the text fields back. The image Select and Clear handlers write bytes straight into
 * that kept contact, so they need Bind to have run with a DOContactBase first. The Save As menu
 * items write the stored bytes to a file the user picks.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

using Welvorio.Package.Core.DataObjects;
using System.IO;
using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public partial class DealershipContactDetails : Welvorio.RichClient.MC3Controls.View.Base.AppViewBase
    {
        /// <summary>
        /// Contact from the last successful Bind; the image handlers and Save As items read and
        /// write through it, and it stays null until then.
        /// </summary>
        private DOContactBase contactDetails;

        public DealershipContactDetails()
            : base()
        {
            InitializeComponent();
        }

        public override void Bind(GarveRo.Core.DataObjects.DOBase doBase)
        {
            // The as cast yields null for any other DOBase, and then neither the controls nor the
            // kept contact change.
            DOContactBase contact = doBase as DOContactBase;
            if (contact != null)
            {
                // Kept before the controls are filled so that later image edits land on the same
                // object that Fill receives.
                this.ContactDetails = contact;

                txtPhone.Value = contact.Phone;
                txtFax.Value = contact.Fax;
                txtPrimaryEmail.Value = contact.PrimaryEmail;
                txtWebsite.Value = contact.Website;
                logoImageBox.BackgroundImage = contact.LogoBitmap;

                // The dealership extension is optional; without it the signature box and vehicle
                // URL field keep whatever they showed before.
                if (contact.ContactExtDealership != null)
                {
                    imageSignatureImageBox.BackgroundImage = contact.ContactExtDealership.SignatureImageBitmap;
                    websiteVehicleURLFormatTxtbox.Value = contact.ContactExtDealership.WebsiteVehicleUrlFormat;
                }
            }
        }


        /// <summary>
        /// Writes text values only; the logo and signature bytes were already set on the contact by
        /// the Select and Clear handlers.
        /// </summary>
        public override void Fill(GarveRo.Core.DataObjects.DOBase doBase)
        {
            DOContactBase contact = doBase as DOContactBase;
            if (contact != null)
            {
                contact.Phone = txtPhone.Value;
                contact.Fax = txtFax.Value;
                contact.PrimaryEmail = txtPrimaryEmail.Value;
                contact.Website = txtWebsite.Value;

                if (contact.ContactExtDealership != null)
                {
                    // Saved only when the extension exists, matching Bind, so an edited URL is
                    // dropped for a contact without one.
                    contact.ContactExtDealership.WebsiteVehicleUrlFormat = websiteVehicleURLFormatTxtbox.Value;
                }

                //logo comes from already saved within impl
            }
        }

        private void btnLogoSelect_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);

                    // The whole file is read into an array sized to its length, so a file of 5,000
                    // bytes gives a 5,000-byte logo.
                    int fileLength = (int)fs.Length;
                    Byte[] logo = new Byte[fileLength];
                    fs.Read(logo, 0, fileLength);
                    // The image is decoded from an in-memory copy rather than from the file
                    // stream, so closing fs in finally leaves the shown image usable.
                    logoImageBox.BackgroundImage = Image.FromStream(new MemoryStream(logo));
                    // The raw file bytes are stored without re-encoding, and Save As writes these
                    // same bytes back out.
                    this.ContactDetails.Logo = logo;
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
        }

        private void btnLogoClear_Click(object sender, EventArgs e)
        {
            logoImageBox.BackgroundImage = null;
            // An empty array, not null, marks the logo as cleared; the save handler treats empty
            // and null alike as no image.
            this.ContactDetails.Logo = new Byte[0];
        }

        private void saveLogoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A never-set logo (null) and a cleared logo (length 0) both take this branch and show
            // the error instead of a save dialog.
            if (this.ContactDetails.Logo == null || this.ContactDetails.Logo.Length == 0)
            {
                ShowMessage(Resources.Ids.NoImagesAvailableToSaveMsg, Resources.Ids.NoImagesAvailable,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = Resources.Ids.ImageFilDiagStringPng;
            dialog.FileName = Resources.Ids.CompanyLogoPng;
            if (dialog.ShowDialog(this) == DialogResult.OK)
                File.WriteAllBytes(dialog.FileName, this.ContactDetails.Logo);
        }

        private void btnImageSigSelect_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);

                    int fileLength = (int)fs.Length;
                    Byte[] imageSignature = new Byte[fileLength];
                    fs.Read(imageSignature, 0, fileLength);
                    // Without the dealership extension the signature is neither shown nor stored;
                    // the clear button likewise skips storing.
                    if (this.ContactDetails.ContactExtDealership != null)
                    {
                        imageSignatureImageBox.BackgroundImage = Image.FromStream(new MemoryStream(imageSignature));
                        this.ContactDetails.ContactExtDealership.SignatureImage = imageSignature;
                    }
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
        }

        private void btnImageSigClear_Click(object sender, EventArgs e)
        {
            imageSignatureImageBox.BackgroundImage = null;
            if (this.ContactDetails.ContactExtDealership != null)
                this.ContactDetails.ContactExtDealership.SignatureImage = new Byte[0];
        }

        private void saveImageSignatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The extension is checked first, so the short-circuit stops before SignatureImage is
            // read on a null extension.
            if (this.ContactDetails.ContactExtDealership == null || this.ContactDetails.ContactExtDealership.SignatureImage == null || this.ContactDetails.ContactExtDealership.SignatureImage.Length == 0)
            {
                ShowMessage(Resources.Ids.NoImagesAvailableToSaveMsg, Resources.Ids.NoImagesAvailable,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = Resources.Ids.ImageFilDiagStringPng;
            dialog.FileName = Resources.Ids.ImageSignaturePng;
            if (dialog.ShowDialog(this) == DialogResult.OK)
                File.WriteAllBytes(dialog.FileName, ContactDetails.ContactExtDealership.SignatureImage);
        }


        private DOContactBase ContactDetails
        {
            get { return contactDetails; }
            set { contactDetails = value; }
        }
    }
}
