/*
 * Shows and edits a contact's sales and website options, commission summary, email signature
 * bitmap and contact photo. Bind keeps the contact and loads every control from it. Fill writes
 * back only the three check boxes. The signature and photo buttons act at click time: signature
 * bytes go onto the contact's extension-user record, which is created on demand through the
 * business facade. Photos are uploaded or deleted through the facade right away, and only their
 * URL is kept on the contact. Every handler uses the contact from Bind, so Bind must run first.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class UserMoreDetails : AppViewBase
	{
		private AppButton btnCommission;
		private AppLabel lbl1;
		private AppLabel lblCommissionSummary;
		private AppCheckBox cbAcceptWebOpp;
		private AppLabel lblInstruection;
		private AppButton btnClear;
		private AppButton btnBrose;
		private PictureBox picSignature;
		private AppLabel lbl2;
		private AppLabel lblLearnMore;
		private IContainer components;
		/// <summary>
		/// Contact from the last Bind; each button handler reads or changes it.
		/// </summary>
		private DOContactBase contact;
		private AppLabel lblWebsiteConfig;
		private AppCheckBox cbWebContactPage;
		private AppCheckBox cbWebVehiclePage;
		private PictureBox pictureBoxPhoto;
		private AppButton btnClearPhoto;
		private AppButton btnUploadPhoto;
		private AppLabel lblPhotoAssistance;

		//###########################
		public UserMoreDetails()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCommission = new AppButton();
			this.lbl1 = new AppLabel();
			this.lblCommissionSummary = new AppLabel();
			this.cbAcceptWebOpp = new AppCheckBox();
			this.lblInstruection = new AppLabel();
			this.btnClear = new AppButton();
			this.btnBrose = new AppButton();
			this.picSignature = new PictureBox();
			this.lbl2 = new AppLabel();
			this.lblLearnMore = new AppLabel(); 
			this.lblWebsiteConfig = new AppLabel();
			this.cbWebContactPage = new AppCheckBox();
			this.cbWebVehiclePage = new AppCheckBox();
			this.pictureBoxPhoto = new PictureBox();
			this.btnClearPhoto = new AppButton();
			this.btnUploadPhoto = new AppButton();
			this.lblPhotoAssistance = new AppLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picSignature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).BeginInit();
            this.SuspendLayout();
			//
			// btnCommission
			//
			this.btnCommission.Caption = "Commission";
			this.btnCommission.Location = new System.Drawing.Point(399, 3);
			this.btnCommission.Name = "btnCommission";
			this.btnCommission.Size = new System.Drawing.Size(110, 22);
			this.btnCommission.TabIndex = 2;
			this.btnCommission.Click += new System.EventHandler(this.btnCommission_Click);
            //
            // lbl1
            //
            this.lbl1.Caption = "Commission";
			this.lbl1.ImageSize = new System.Drawing.Size(0, 0);
			this.lbl1.Location = new System.Drawing.Point(3, 3);
			this.lbl1.Name = "lbl1";
            this.lbl1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lbl1.Size = new System.Drawing.Size(134, 22);
            this.lbl1.TabIndex = 0;
            this.lbl1.TabStop = false;
			//
			// lblCommissionSummary
			//
			this.lblCommissionSummary.ImageSize = new System.Drawing.Size(0, 0);
			this.lblCommissionSummary.Location = new System.Drawing.Point(144, 5);
			this.lblCommissionSummary.Name = "lblCommissionSummary";
			this.lblCommissionSummary.Size = new System.Drawing.Size(249, 22);
			this.lblCommissionSummary.TabIndex = 1;
			this.lblCommissionSummary.TabStop = false;
			//
			// cbAcceptWebOpp
			//
			this.cbAcceptWebOpp.Caption = "Accept Web Opportunity Assignment";
			this.cbAcceptWebOpp.Location = new System.Drawing.Point(142, 32);
			this.cbAcceptWebOpp.Name = "cbAcceptWebOpp";
			this.cbAcceptWebOpp.Size = new System.Drawing.Size(169, 17);
			this.cbAcceptWebOpp.TabIndex = 4;
			//
            // lblWebsiteConfig
            //
            this.lblWebsiteConfig.Caption = "Website Config";
			this.lblWebsiteConfig.ImageSize = new System.Drawing.Size(0, 0);
			this.lblWebsiteConfig.Location = new System.Drawing.Point(3, 31);
			this.lblWebsiteConfig.Name = "lblWebsiteConfig";
            this.lblWebsiteConfig.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblWebsiteConfig.Size = new System.Drawing.Size(132, 22);
            this.lblWebsiteConfig.TabIndex = 3;
            this.lblWebsiteConfig.TabStop = false;
			//
			// btnClear
			//
			this.btnClear.Caption = "Clear";
			this.btnClear.Location = new System.Drawing.Point(399, 210);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(55, 24);
			this.btnClear.TabIndex = 13;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			//
			// btnBrose
			//
			this.btnBrose.Caption = "Browse";
			this.btnBrose.Location = new System.Drawing.Point(400, 180);
			this.btnBrose.Name = "btnBrose";
            this.btnBrose.Size = new System.Drawing.Size(54, 24);
            this.btnBrose.TabIndex = 12;
            this.btnBrose.Click += new System.EventHandler(this.btnBrose_Click);
            //
			// picSignature
			//
			this.picSignature.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSignature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picSignature.Location = new System.Drawing.Point(142, 176);
			this.picSignature.Name = "picSignature";
			this.picSignature.Size = new System.Drawing.Size(251, 65);
			this.picSignature.TabIndex = 25;
			this.picSignature.TabStop = false;
			//
            // lbl2
            //
            this.lbl2.Caption = "eDealer Email Signature";
			this.lbl2.ImageSize = new System.Drawing.Size(0, 0);
			this.lbl2.Location = new System.Drawing.Point(3, 180);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(132, 32);
			this.lbl2.TabIndex = 11;
            this.lbl2.TabStop = false;
			//
			// lblLearnMore
			//
			this.lblLearnMore.Caption = "[http://support.example/index.php?/eDealer/Downloads/Item/54f6c484a508465255aa0b54 Click here to learn more]";
			this.lblLearnMore.ImageSize = new System.Drawing.Size(0, 0);
			this.lblLearnMore.LinkTarget = "http://support.example/index.php?/eDealer/Downloads/Item/54f6c484a508465255aa0b54";
			this.lblLearnMore.Location = new System.Drawing.Point(460, 180);
			this.lblLearnMore.Name = "lblLearnMore";
			this.lblLearnMore.Size = new System.Drawing.Size(85, 36);
			this.lblLearnMore.TabIndex = 14;
			this.lblLearnMore.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
            // lblInstruection
            //
            this.lblInstruection.Caption = "Digital Signature";
			this.lblInstruection.ImageSize = new System.Drawing.Size(0, 0);
			this.lblInstruection.Location = new System.Drawing.Point(3, 59);
			this.lblInstruection.Name = "lblInstruection";
            this.lblInstruection.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblInstruection.Size = new System.Drawing.Size(132, 22);
            this.lblInstruection.TabIndex = 5;
            this.lblInstruection.TabStop = false;
            //
            // cbWebContactPage
            //
            this.cbWebContactPage.Caption = "Include in Who We Are Page";
            this.cbWebContactPage.Location = new System.Drawing.Point(142, 60);
            this.cbWebContactPage.Name = "cbWebOpp";
            this.cbWebContactPage.Size = new System.Drawing.Size(169, 17);
            this.cbWebContactPage.TabIndex = 6;
            //
            // cbWebVehiclePage
            //
            this.cbWebVehiclePage.Caption = "Include in Vehicles Page";
            this.cbWebVehiclePage.Location = new System.Drawing.Point(142, 82);
			this.cbWebVehiclePage.Name = "cbWebVehiclePage";
			this.cbWebVehiclePage.Size = new System.Drawing.Size(169, 17);
			this.cbWebVehiclePage.TabIndex = 7;
			//
            // pictureBoxPhoto
            //
            this.pictureBoxPhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPhoto.Location = new System.Drawing.Point(142, 105);
            this.pictureBoxPhoto.Name = "pictureBoxPhoto";
            this.pictureBoxPhoto.Size = new System.Drawing.Size(251, 65);
			this.pictureBoxPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPhoto.TabIndex = 29;
            this.pictureBoxPhoto.TabStop = false;
            //
            // btnClearPhoto
            //
            this.btnClearPhoto.Caption = "Clear";
            this.btnClearPhoto.Location = new System.Drawing.Point(399, 139);
            this.btnClearPhoto.Name = "btnClearPhoto";
            this.btnClearPhoto.Size = new System.Drawing.Size(55, 24);
			this.btnClearPhoto.TabIndex = 10;
            this.btnClearPhoto.Click += new System.EventHandler(this.btnClearPhoto_Click);
            //
            // btnUploadPhoto
            //
            this.btnUploadPhoto.Caption = "Browse";
            this.btnUploadPhoto.Location = new System.Drawing.Point(400, 109);
			this.btnUploadPhoto.Name = "btnUploadPhoto";
            this.btnUploadPhoto.Size = new System.Drawing.Size(54, 24);
			this.btnUploadPhoto.TabIndex = 9;
			this.btnUploadPhoto.Click += new System.EventHandler(this.btnUploadPhoto_Click);
			//
			// lblPhotoAssistance
			//
			this.lblPhotoAssistance.Caption = "Contact Photo";
			this.lblPhotoAssistance.ImageSize = new System.Drawing.Size(0, 0);
			this.lblPhotoAssistance.Location = new System.Drawing.Point(3, 109);
			this.lblPhotoAssistance.Name = "lblPhotoAssistance";
			this.lblPhotoAssistance.Size = new System.Drawing.Size(134, 32);
			this.lblPhotoAssistance.TabIndex = 8;
			this.lblPhotoAssistance.TabStop = false;
			//
			// UserMoreDetails
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pictureBoxPhoto);
			this.Controls.Add(this.btnClearPhoto);
			this.Controls.Add(this.btnUploadPhoto);
			this.Controls.Add(this.lblPhotoAssistance);
			this.Controls.Add(this.cbWebVehiclePage);
			this.Controls.Add(this.lblInstruection);
            this.Controls.Add(this.cbWebContactPage);
			this.Controls.Add(this.picSignature);
			this.Controls.Add(this.lblLearnMore);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnBrose);
			this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblWebsiteConfig);
			this.Controls.Add(this.cbAcceptWebOpp);
			this.Controls.Add(this.lblCommissionSummary);
			this.Controls.Add(this.lbl1);
			this.Controls.Add(this.btnCommission);
			this.Font = new System.Drawing.Font("Segoe UI", 8.15f);
			this.Name = "UserMoreDetails";
			this.Size = new System.Drawing.Size(603, 392);
			((System.ComponentModel.ISupportInitialize)(this.picSignature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		//###########################
		private DOContactBase _Contact
		{
			get{ return this.contact; }
			set{ this.contact = value; }
		}

		//###########################
		public override void Bind(DOBase doBase)
		{
			DOContactBase contactBase = doBase as DOContactBase;
			if (contactBase != null)
			{
                this._Contact = contactBase;
				cbAcceptWebOpp.Value = contactBase.SalesStatusAcceptWebOpport;
				cbWebContactPage.Value = contactBase.WebsiteConfigIncludeInContactPage;
				cbWebVehiclePage.Value = contactBase.WebsiteConfigIncludeInVehiclePage;
				lblCommissionSummary.Caption = contactBase.CommissionSummary;

				// Commission editing is switched off for the OrangeCounty edition.
				if (CachedLicense.ElbelioEdition == ElbelioEdition.OrangeCounty)
				{
                    btnCommission.Enabled = false;
				}

				// An empty or null URL clears the photo, so one from an earlier bind is not shown.
				if (!string.IsNullOrEmpty(_Contact.PhotoUrl))
				{
					// Setting ImageLocation makes the PictureBox load the picture from that
					// location.
					pictureBoxPhoto.ImageLocation = _Contact.PhotoUrl;
				}
				else
				{
					pictureBoxPhoto.ImageLocation = null;
					pictureBoxPhoto.Image = null;
					pictureBoxPhoto.BackgroundImage = null;
				}
				
				if (_Contact.ContactExtUser != null)
				{
					// The signature comes from the extension-user record; with no record, a
					// picture from an earlier bind is cleared.
					picSignature.BackgroundImage = _Contact.ContactExtUser.SignatureImageBitmap;
				}
				else
				{
					picSignature.BackgroundImage = null;
				}
			}
		}
		//###########################
		public override void Fill(DOBase doBase)
		{
			DOContactBase contactBase = doBase as DOContactBase;
			if (contactBase != null)
			{
				contactBase.SalesStatusAcceptWebOpport = cbAcceptWebOpp.Value;
                contactBase.WebsiteConfigIncludeInContactPage = cbWebContactPage.Value;
				contactBase.WebsiteConfigIncludeInVehiclePage = cbWebVehiclePage.Value;
			}
		}
		//###########################
		private void btnCommission_Click(object sender, System.EventArgs e) 
		{
			// Creates the extension-user record on first use, since the commission form edits that
			// record.
			if (_Contact.ContactExtUser == null)
			{
				BFCompany bo = this.GetBFCompany( CurrentUserContext );
				_Contact.ContactExtUser = bo.CreateContactExtUser(_Contact);
			}

			Contact.ContactExtensionUserForm form = new Contact.ContactExtensionUserForm(CurrentUserContext, _Contact.ContactExtUser);
			form.ShowDialog(this);

			// Refreshes the summary after the modal form closes, as the form may have changed the
			// commission data.
			lblCommissionSummary.Caption = _Contact.CommissionSummary;
		}
		//###########################
		private void btnBrose_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Bitmap Files | *.bmp";
			if (openFileDialog.ShowDialog(this)  == DialogResult.OK)
			{
				FileStream fs = null;
				try
				{
					fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
					// Reads the whole file into memory; the same bytes are both displayed and
					// stored on the record.
					byte[] data = new byte[fs.Length];
					fs.Read(data, 0, (int)fs.Length);
					// Decoding runs before the record is touched, so a file that is not a valid
					// image throws and leaves the contact unchanged, while finally still closes
					// the file.
					picSignature.BackgroundImage = Image.FromStream(new MemoryStream(data));

					if (_Contact.ContactExtUser == null)
					{
						BFCompany bo = this.GetBFCompany( CurrentUserContext );
						_Contact.ContactExtUser = bo.CreateContactExtUser(_Contact);  
					}

					_Contact.ContactExtUser.SignatureImage = data;
				}
				finally
				{
					if (fs != null)
						fs.Close();
				}
			}
		}
		//###########################
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			picSignature.BackgroundImage = null;
			if (_Contact.ContactExtUser != null)
			{
				// Stores an empty array rather than null to mark the signature as cleared; with no
				// record there is nothing to clear.
				_Contact.ContactExtUser.SignatureImage = new byte[0];
			}
		}

		//###########################
		private void btnUploadPhoto_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Image Files(*.gif;*.jpg;*.jpeg;*.png;)|*.gif;*.jpg;*.jpeg;*.png;";
			if (openFileDialog.ShowDialog(this)  == DialogResult.OK)
			{
				FileStream fs = null;
				try
				{
					fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
					byte[] filestream = new byte[fs.Length];
					fs.Read(filestream, 0, (int) fs.Length);

					// The upload happens immediately, not at Fill; the returned document's URL
					// becomes the contact's photo and the picture is loaded from it.
					DOCloudDocument cloudDoc = this.GetBFCompany(CurrentUserContext).UploadContactPhoto(_Contact, openFileDialog.FileName, filestream);
					_Contact.PhotoUrl = cloudDoc.Url;
                    pictureBoxPhoto.ImageLocation = cloudDoc.Url;
				}
				finally
				{
					if (fs != null)
						fs.Close();
				}
			}
		}

		//###########################
		private void btnClearPhoto_Click(object sender, System.EventArgs e)
		{
			// Does nothing when no photo is set; otherwise it deletes the photo through the facade
			// and stores an empty URL, which Bind treats as no photo.
			if (!string.IsNullOrEmpty(_Contact.PhotoUrl))
			{
				BFCompany bf = (BFCompany) this.GetBFCompany(CurrentUserContext);
				bf.DeleteContactPhoto(_Contact);
				_Contact.PhotoUrl = string.Empty;
                pictureBoxPhoto.Image = null;
			}
		}
    }
}
