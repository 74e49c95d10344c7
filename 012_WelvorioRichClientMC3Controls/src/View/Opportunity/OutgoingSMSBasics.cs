/*
 * Edits an opportunity activity as an outgoing SMS, with a date, time and message, and exposes the
 * send choice and the reply-to entry. Bind loads the activity. It allows sending only when the
 * customer has a mobile number, in which case it fills the reply-to combo from the general
 * configuration. The combo is enabled only when the send box is both enabled and ticked, and the
 * checkbox handler keeps that in step afterwards. Fill writes back the start date and the message,
 * which maps to Description. Name is left untouched.
 */
using Framework = GarveRo;
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
	/// <summary>
	/// Summary description for OutgoingSMSBasics.
	/// </summary>
	public class OutgoingSMSBasics : AppViewBase
	{
		// Private Data Members =======================================================
		#region Private Data Members

		private Panel pnlDOOutgoingSMSBasics;
		private AppDateTimeBox dtbStartDate;
		private AppGroupBox gbxBasics;
		private AppTextBox tbxMessage;
		private AppDateTimeBox dtbStartTime;
		private AppGroupBox gbxSMSOptions;
		private AppCheckBox cbxSendSMS;
		private AppComboBox cmbPhoneNumber;
		private AppLabel lblPhoneNumber;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		private DOOpportunityActivity _DOOpportunityActivity;

		#endregion


		// Constructor/Dispose ========================================================
		#region Constructor/Dispose

		public OutgoingSMSBasics()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				components?.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// The options group is added before the Top-docked Basics group. Basics then takes 140
		/// pixels and the options group fills the remaining 114 of the 254.
		/// </summary>
		private void InitializeComponent()
		{
			this.dtbStartDate = new AppDateTimeBox();
			this.pnlDOOutgoingSMSBasics = new Panel();
			this.gbxSMSOptions = new AppGroupBox();
			this.cmbPhoneNumber = new AppComboBox();
			this.lblPhoneNumber = new AppLabel();
			this.cbxSendSMS = new AppCheckBox();
			this.gbxBasics = new AppGroupBox();
			this.dtbStartTime = new AppDateTimeBox();
			this.tbxMessage = new AppTextBox();
			this.pnlDOOutgoingSMSBasics.SuspendLayout();
			this.gbxSMSOptions.SuspendLayout();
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
			// pnlDOOutgoingSMSBasics
			// 
			this.pnlDOOutgoingSMSBasics.Controls.Add(this.gbxSMSOptions);
			this.pnlDOOutgoingSMSBasics.Controls.Add(this.gbxBasics);
			this.pnlDOOutgoingSMSBasics.Dock = DockStyle.Fill;
			this.pnlDOOutgoingSMSBasics.Location = new System.Drawing.Point(0, 0);
			this.pnlDOOutgoingSMSBasics.Name = "pnlDOOutgoingSMSBasics";
			this.pnlDOOutgoingSMSBasics.Size = new System.Drawing.Size(686, 254);
			this.pnlDOOutgoingSMSBasics.TabIndex = 0;
			// 
			// gbxSMSOptions
			// 
			this.gbxSMSOptions.Controls.Add(this.cmbPhoneNumber);
			this.gbxSMSOptions.Controls.Add(this.lblPhoneNumber);
			this.gbxSMSOptions.Controls.Add(this.cbxSendSMS);
			this.gbxSMSOptions.Dock = DockStyle.Fill;
			this.gbxSMSOptions.Location = new System.Drawing.Point(0, 140);
			this.gbxSMSOptions.Name = "gbxSMSOptions";
			this.gbxSMSOptions.Size = new System.Drawing.Size(686, 114);
			this.gbxSMSOptions.TabIndex = 1;
			this.gbxSMSOptions.TabStop = false;
			this.gbxSMSOptions.Text = "Send SMS";
			// 
			// cmbPhoneNumber
			// 
			this.cmbPhoneNumber.Caption = "";
			this.cmbPhoneNumber.CaptionWidth = 0;
			this.cmbPhoneNumber.Location = new System.Drawing.Point(259, 28);
			this.cmbPhoneNumber.Name = "cmbPhoneNumber";
			this.cmbPhoneNumber.Size = new System.Drawing.Size(193, 22);
			this.cmbPhoneNumber.TabIndex = 12;
			// 
			// lblPhoneNumber
			// 
			this.lblPhoneNumber.Caption = "Reply to";
			this.lblPhoneNumber.Location = new System.Drawing.Point(200, 30);
			this.lblPhoneNumber.Name = "appLabel1";
			this.lblPhoneNumber.Size = new System.Drawing.Size(57, 22);
			this.lblPhoneNumber.TabIndex = 11;
			this.lblPhoneNumber.TabStop = false;
			// 
			// cbxSendSMS
			// 
			this.cbxSendSMS.Caption = "Send SMS";
			this.cbxSendSMS.Location = new System.Drawing.Point(20, 28);
			this.cbxSendSMS.Name = "cbxSendSMS";
			this.cbxSendSMS.Size = new System.Drawing.Size(200, 19);
			this.cbxSendSMS.TabIndex = 0;
			this.cbxSendSMS.ValueChanged += new EventHandler(this.cbxSendSMS_ValueChanged);
			// 
			// gbxBasics
			// 
			this.gbxBasics.Controls.Add(this.dtbStartTime);
			this.gbxBasics.Controls.Add(this.tbxMessage);
			this.gbxBasics.Controls.Add(this.dtbStartDate);
			this.gbxBasics.Dock = DockStyle.Top;
			this.gbxBasics.Location = new System.Drawing.Point(0, 0);
			this.gbxBasics.Name = "gbxBasics";
			this.gbxBasics.Size = new System.Drawing.Size(686, 140);
			this.gbxBasics.TabIndex = 0;
			this.gbxBasics.TabStop = false;
			this.gbxBasics.Text = "Basics";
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
			// tbxMessage
			// 
			this.tbxMessage.Caption = "Message";
			this.tbxMessage.CaptionWidth = 80;
			this.tbxMessage.Location = new System.Drawing.Point(20, 54);
			this.tbxMessage.Multiline = true;
			this.tbxMessage.Name = "tbxMessage";
			this.tbxMessage.Size = new System.Drawing.Size(432, 78);
			this.tbxMessage.TabIndex = 3;
			this.tbxMessage.TextBoxHeight = 76;
			// 
			// OutgoingSMSBasics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.Controls.Add(this.pnlDOOutgoingSMSBasics);
			this.Name = "OutgoingSMSBasics";
			this.Size = new System.Drawing.Size(686, 254);
			this.pnlDOOutgoingSMSBasics.ResumeLayout(false);
			this.gbxSMSOptions.ResumeLayout(false);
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

		public bool SendSMS
		{
			get { return cbxSendSMS.Value; }
			set { cbxSendSMS.Value = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string SmsReplyTo
		{
			// Requires a selected item in the combo. Bind selects one only when the customer has a
			// mobile number and the reply-to list is not empty.
			get { return cmbPhoneNumber.SelectedValue.Name; }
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
					var Environment = GetBFEnvironment(CurrentUserContext);
					var Config = Environment.SelectConfigGeneral();

					DataBeingEdited = DOOpportunityActivity;

					dtbStartDate.Value = DOOpportunityActivity.StartDate;
					dtbStartTime.Value = DOOpportunityActivity.StartDate;
					// The message maps to Description. This view neither shows nor edits the
					// activity's Name.
					tbxMessage.Value = DOOpportunityActivity.Description;
				
					// need to determine if we have a mobile number to send the outgoing SMS
					// SMS option needs to be disabled

					if (DOOpportunityActivity.Customer != null &&
						!string.IsNullOrWhiteSpace(DOOpportunityActivity.Customer.Mobile))
					{
						// A mobile number that is null, empty or only whitespace leaves the else
						// branch to untick and disable sending.
						cbxSendSMS.Enabled = true;

						var AvailableReplyTo = Environment.GetAvailableReplyToAddresses(Config);
						cmbPhoneNumber.SetItems(AvailableReplyTo);
						// Defaults to the first reply-to entry. First throws
						// InvalidOperationException when the list is empty.
						cmbPhoneNumber.SelectedGuid = AvailableReplyTo.First().Id;
					}
					else
					{
						cbxSendSMS.Value = false;
						cbxSendSMS.Enabled = false;
					}
					
					// For example, if the customer has a mobile number but the box is unticked,
					// the result is true and false, so the combo stays disabled. If there is no
					// mobile number, the box is disabled, so the combo is disabled as well.
					cmbPhoneNumber.Enabled = cbxSendSMS.Enabled && cbxSendSMS.Value;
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
				DOOpportunityActivity.StartDate = new DateTime(
					dtbStartDate.Value.Year, dtbStartDate.Value.Month, dtbStartDate.Value.Day,
					dtbStartTime.Value.Hour, dtbStartTime.Value.Minute, dtbStartTime.Value.Second);
				DOOpportunityActivity.Description = tbxMessage.Value;
			}
		}

		#endregion


		// Event Handlers =============================================================
		#region Event Handlers

		private void cbxSendSMS_ValueChanged(object sender, EventArgs e)
		{
			// Unlike Bind, this ignores whether the checkbox itself is enabled and follows only
			// its ticked state.
			cmbPhoneNumber.Enabled = cbxSendSMS.Value;
		}

		#endregion
	}
}
