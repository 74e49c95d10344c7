/*
 * Edits an opportunity activity as an outgoing email and exposes whether it should be sent and
 * which reply-to address to use. Bind fills the date, time, subject and body. When the customer
 * has a primary email, it enables the send option and loads the reply-to list from the general
 * configuration. When the activity carries the RequestAppointment flag, the option is forced on
 * and the fields are locked. Fill copies only the date, time, subject and body back. Callers read
 * SendEmail and MailReplyTo separately.
 */
using Framework = GarveRo;
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
	/// <summary>
	/// Summary description for OutgoingEmailBasics.
	/// </summary>
	public class OutgoingEmailBasics : AppViewBase
	{
		// Private Data Members =======================================================
		#region Private Data Members

		private Panel pnlDOOutgoingEmailBasics;
		private AppDateTimeBox dtbStartDate;
		private AppGroupBox gbxBasics;
		private AppTextBox tbxBody;
		private AppTextBox tbxSubject;
		private AppDateTimeBox dtbStartTime;
		private AppGroupBox gbxEmailOptions;
		private AppCheckBox cbxSendEmail;
		private AppComboBox cmbEmailAddress;
		private AppLabel lblEmailAddress;
		private AppButton btnBrowse;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		private DOOpportunityActivity _DOOpportunityActivity;

		#endregion


		// Constructor/Dispose ========================================================
		#region Constructor/Dispose

		public OutgoingEmailBasics()
		{
			InitializeComponent();
			btnBrowse.SetImage(ClientImages.IconBrowse);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				components?.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// The Email group, which is docked to Fill, is added to the panel before the Basics group,
		/// which is docked to Top. WinForms therefore docks Basics first at 168 pixels, and Email
		/// takes the remaining 86 of the 254.
		/// </summary>
		private void InitializeComponent()
		{
			this.dtbStartDate = new AppDateTimeBox();
			this.pnlDOOutgoingEmailBasics = new Panel();
			this.gbxEmailOptions = new AppGroupBox();
			this.cmbEmailAddress = new AppComboBox();
			this.lblEmailAddress = new AppLabel();
			this.cbxSendEmail = new AppCheckBox();
			this.gbxBasics = new AppGroupBox();
			this.btnBrowse = new AppButton();
			this.dtbStartTime = new AppDateTimeBox();
			this.tbxSubject = new AppTextBox();
			this.tbxBody = new AppTextBox();
			this.pnlDOOutgoingEmailBasics.SuspendLayout();
			this.gbxEmailOptions.SuspendLayout();
			this.gbxBasics.SuspendLayout();
			this.SuspendLayout();
			// 
			// dtbStartDate
			// 
			this.dtbStartDate.Caption = "Date";
			this.dtbStartDate.CaptionWidth = 80;
			this.dtbStartDate.Location = new System.Drawing.Point(20, 28);
			this.dtbStartDate.Name = "dtbStartDate";
			this.dtbStartDate.Size = new System.Drawing.Size(200, 22);
			this.dtbStartDate.TabIndex = 0;
			// 
			// pnlDOOutgoingEmailBasics
			// 
			this.pnlDOOutgoingEmailBasics.Controls.Add(this.gbxEmailOptions);
			this.pnlDOOutgoingEmailBasics.Controls.Add(this.gbxBasics);
			this.pnlDOOutgoingEmailBasics.Dock = DockStyle.Fill;
			this.pnlDOOutgoingEmailBasics.Location = new System.Drawing.Point(0, 0);
			this.pnlDOOutgoingEmailBasics.Name = "pnlDOOutgoingEmailBasics";
			this.pnlDOOutgoingEmailBasics.Size = new System.Drawing.Size(686, 254);
			this.pnlDOOutgoingEmailBasics.TabIndex = 0;
			// 
			// gbxEmailOptions
			// 
			this.gbxEmailOptions.Controls.Add(this.cmbEmailAddress);
			this.gbxEmailOptions.Controls.Add(this.lblEmailAddress);
			this.gbxEmailOptions.Controls.Add(this.cbxSendEmail);
			this.gbxEmailOptions.Dock = DockStyle.Fill;
			this.gbxEmailOptions.Location = new System.Drawing.Point(0, 168);
			this.gbxEmailOptions.Name = "gbxEmailOptions";
			this.gbxEmailOptions.Size = new System.Drawing.Size(686, 86);
			this.gbxEmailOptions.TabIndex = 1;
			this.gbxEmailOptions.TabStop = false;
			this.gbxEmailOptions.Text = "Email";
			// 
			// cmbEmailAddress
			// 
			this.cmbEmailAddress.Caption = "";
			this.cmbEmailAddress.CaptionWidth = 0;
			this.cmbEmailAddress.Location = new System.Drawing.Point(259, 28);
			this.cmbEmailAddress.Name = "cmbEmailAddress";
			this.cmbEmailAddress.Size = new System.Drawing.Size(193, 22);
			this.cmbEmailAddress.TabIndex = 10;
			// 
			// lblEmailAddress
			// 
			this.lblEmailAddress.Caption = "Reply to";
			this.lblEmailAddress.Location = new System.Drawing.Point(200, 30);
			this.lblEmailAddress.Name = "appLabel1";
			this.lblEmailAddress.Size = new System.Drawing.Size(57, 22);
			this.lblEmailAddress.TabIndex = 9;
			this.lblEmailAddress.TabStop = false;
			// 
			// cbxSendEmail
			// 
			this.cbxSendEmail.Caption = "Send Email";
			this.cbxSendEmail.Location = new System.Drawing.Point(20, 28);
			this.cbxSendEmail.Name = "cbxSendEmail";
			this.cbxSendEmail.Size = new System.Drawing.Size(177, 19);
			this.cbxSendEmail.TabIndex = 0;
			this.cbxSendEmail.ValueChanged += new EventHandler(this.cbxSendEmail_ValueChanged);
			// 
			// gbxBasics
			// 
			this.gbxBasics.Controls.Add(this.btnBrowse);
			this.gbxBasics.Controls.Add(this.dtbStartTime);
			this.gbxBasics.Controls.Add(this.tbxSubject);
			this.gbxBasics.Controls.Add(this.tbxBody);
			this.gbxBasics.Controls.Add(this.dtbStartDate);
			this.gbxBasics.Dock = DockStyle.Top;
			this.gbxBasics.Location = new System.Drawing.Point(0, 0);
			this.gbxBasics.Name = "gbxBasics";
			this.gbxBasics.Size = new System.Drawing.Size(686, 168);
			this.gbxBasics.TabIndex = 0;
			this.gbxBasics.TabStop = false;
			this.gbxBasics.Text = "Basics";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(458, 140);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(22, 22);
			this.btnBrowse.TabIndex = 4;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// dtbStartTime
			// 
			this.dtbStartTime.Caption = "Start";
			this.dtbStartTime.CaptionWidth = 80;
			this.dtbStartTime.CustomFormat = "h:mm tt";
			this.dtbStartTime.Format = DateTimePickerFormat.Custom;
			this.dtbStartTime.Location = new System.Drawing.Point(252, 28);
			this.dtbStartTime.Name = "dtbStartTime";
			this.dtbStartTime.Size = new System.Drawing.Size(200, 22);
			this.dtbStartTime.TabIndex = 1;
			// 
			// tbxSubject
			// 
			this.tbxSubject.Caption = "Subject";
			this.tbxSubject.CaptionWidth = 80;
			this.tbxSubject.Location = new System.Drawing.Point(20, 56);
			this.tbxSubject.Name = "tbxSubject";
			this.tbxSubject.Size = new System.Drawing.Size(432, 22);
			this.tbxSubject.TabIndex = 2;
			// 
			// tbxBody
			// 
			this.tbxBody.Caption = "Body";
			this.tbxBody.CaptionWidth = 80;
			this.tbxBody.Location = new System.Drawing.Point(20, 84);
			this.tbxBody.Multiline = true;
			this.tbxBody.Name = "tbxBody";
			this.tbxBody.Size = new System.Drawing.Size(432, 78);
			this.tbxBody.TabIndex = 3;
			this.tbxBody.TextBoxHeight = 76;
			// 
			// OutgoingEmailBasics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.Controls.Add(this.pnlDOOutgoingEmailBasics);
			this.Name = "OutgoingEmailBasics";
			this.Size = new System.Drawing.Size(686, 254);
			this.pnlDOOutgoingEmailBasics.ResumeLayout(false);
			this.gbxEmailOptions.ResumeLayout(false);
			this.gbxBasics.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#endregion


		#region Data Presently Being Edited/Viewed

		private DOOpportunityActivity DataBeingEdited
		{
			get { return _DOOpportunityActivity; }
			set { _DOOpportunityActivity = value; }
		}

		#endregion

		#region Properties

		public bool SendEmail
		{
			get { return cbxSendEmail.Value; }
			set { cbxSendEmail.Value = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string MailReplyTo
		{
			// Returns null when nothing is selected in the combo, for example when Bind found no
			// customer email and never filled the list.
			get { return cmbEmailAddress.SelectedValue?.Name; }
		}

		#endregion

		#region IDataView Overrides

		public override void Bind(Framework.Core.DataObjects.DOBase doBase)
		{
			DOOpportunityActivity DOOpportunityActivity = doBase as DOOpportunityActivity;
			if (DOOpportunityActivity != null)
			{
				try
				{
					IsBinding = true;
					// The environment and configuration are fetched on every Bind, even when the
					// customer has no email and they go unused.
					var Environment = GetBFEnvironment(CurrentUserContext);
					var Config = Environment.SelectConfigGeneral();

					DataBeingEdited = DOOpportunityActivity;

					dtbStartDate.Value = DOOpportunityActivity.StartDate;
					dtbStartTime.Value = DOOpportunityActivity.StartDate;
					tbxSubject.Value = DOOpportunityActivity.Name;
					tbxBody.Value = DOOpportunityActivity.Description;

					//need to determine if we have a email to send the outgoing Email
					// Email option needs to be disabled

					if (DOOpportunityActivity.Customer != null &&
						!string.IsNullOrWhiteSpace(DOOpportunityActivity.Customer.PrimaryEmail))
					{
						// A primary email that is null, empty or only whitespace counts as
						// missing. In that case the else branch unticks and disables the send
						// option.
						cbxSendEmail.Enabled = true;

						var AvailableReplyTo = Environment.GetAvailableReplyToAddresses(Config);
						cmbEmailAddress.SetItems(AvailableReplyTo);
						// Picks the first available reply-to address as the default. First throws
						// InvalidOperationException if the configuration yields no addresses.
						cmbEmailAddress.SelectedGuid = AvailableReplyTo.First().Id;

						cmbEmailAddress.Enabled = true;
					}
					else
					{
						cbxSendEmail.Value = false;
						cbxSendEmail.Enabled = false;
					}

					// This check runs after the email check, so it overrides it. Even when the
					// customer has no email, the send box ends up ticked and disabled, and all the
					// editable fields are locked.
					if (DOOpportunityActivity.OutgoingEmailOpportunityEmailFlags.HasFlag(OpportunityEmailFlags.RequestAppointment))
					{
						cbxSendEmail.Value = true;
						cbxSendEmail.Enabled = false;
						cmbEmailAddress.Enabled = false;
						dtbStartDate.Enabled = false;
						tbxBody.Enabled = false;
						tbxSubject.Enabled = false;
						dtbStartTime.Enabled = false;
					}
				}
				finally
				{
					IsBinding = false;
				}
			}
		}

		public override void Fill(Framework.Core.DataObjects.DOBase doBase)
		{
			DOOpportunityActivity DOOpportunityActivity = doBase as DOOpportunityActivity;
			if (DOOpportunityActivity != null)
			{
				// The same date-and-time merge as the other views. The subject maps to Name and
				// the body maps to Description.
				DOOpportunityActivity.StartDate = new DateTime(
					dtbStartDate.Value.Year, dtbStartDate.Value.Month, dtbStartDate.Value.Day,
					dtbStartTime.Value.Hour, dtbStartTime.Value.Minute, dtbStartTime.Value.Second);
				DOOpportunityActivity.Name = tbxSubject.Value;
				DOOpportunityActivity.Description = tbxBody.Value;
			}
		}

		#endregion


		// Event Handlers =============================================================
		#region Event Handlers

		private void cbxSendEmail_ValueChanged(object sender, EventArgs e)
		{
			// Keeps the reply-to combo usable only while sending is ticked.
			cmbEmailAddress.Enabled = cbxSendEmail.Value;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (var dialog = new WebBrowserDialog(CurrentUserContext, EmailBrowserStrings.GalmedexSOL, tbxBody.Value))
				dialog.ShowDialog(this);
		}

		#endregion
	}
}
