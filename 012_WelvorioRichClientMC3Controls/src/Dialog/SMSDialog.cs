/*
 * Builds a text message to one or more mobile numbers, merges it with the related records, appends
 * a signature and sends one message per number. Callers fill the Related collections and call
 * AddMessageTo before showing the dialog. The Send handler splits the To box, runs PreviewSms once
 * over all four collections, and sends the same merged body to each number. The first related
 * contact supplies the recipient id for every message and, when AddOutgoingActivity is set, for a
 * single saved outgoing-SMS activity. The dialog is closed with OK only after every send has
 * returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
	/// <summary>
	/// Dialog that composes a text message to one or more mobile numbers, merges the related
	/// records into it (BFEnvironment.PreviewSms) and sends it through BFEnvironment.SendSMS.
	/// With AddOutgoingActivity an outgoing SMS activity is saved for the first related contact.
	/// OK is returned only after the message was sent.
	/// </summary>
	public class SMSDialog : AppFormBase
	{
		/// <summary>
		/// Holds the numbers as AddMessageTo joins them with "; ". The Send handler splits on
		/// either ';' or ','.
		/// </summary>
		private readonly TextBox txtTo = new TextBox();
		private readonly TextBox txtBody = new TextBox();
		/// <summary>
		/// Empty until the body first changes. It sits in the button flow, to the left of Send.
		/// </summary>
		private readonly Label lblCount = new Label();

		/// <summary>
		/// All four Related collections go into one sources collection for PreviewSms. Only the
		/// first contact and the first vehicle are also used on their own.
		/// </summary>
		public DOBaseCollection RelatedContacts { get; } = new DOBaseCollection();
		public DOBaseCollection RelatedSales { get; } = new DOBaseCollection();
		public DOBaseCollection RelatedVehicles { get; } = new DOBaseCollection();
		public DOBaseCollection RelatedActivities { get; } = new DOBaseCollection();
		public string CurrentSmsTextLibraryCode { get; set; }
		public bool AddOutgoingActivity { get; set; }

		public SMSDialog(ApplicationUserContext userContext)
		{
			CurrentUserContext = userContext;
			Text = "SMS Message";
			ClientSize = new Size(440, 260);
			StartPosition = FormStartPosition.CenterParent;
			txtBody.Multiline = true;
			txtBody.ScrollBars = ScrollBars.Vertical;
			// Length counts UTF-16 code units, not what the carrier bills.
			txtBody.TextChanged += (s, e) => lblCount.Text = txtBody.Text.Length + " characters";
			var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
			layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			txtTo.Dock = DockStyle.Fill;
			txtBody.Dock = DockStyle.Fill;
			layout.Controls.Add(new Label { Text = "To", AutoSize = true }, 0, 0);
			layout.Controls.Add(txtTo, 1, 0);
			layout.Controls.Add(new Label { Text = "Message", AutoSize = true }, 0, 1);
			layout.Controls.Add(txtBody, 1, 1);
			var btnSend = new Button { Text = "Send" };
			var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			btnSend.Click += btnSend_Click;
			// Right-to-left flow: Cancel, added first, sits rightmost, then Send, then the
			// counter.
			var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill, AutoSize = true };
			buttons.Controls.Add(btnCancel);
			buttons.Controls.Add(btnSend);
			buttons.Controls.Add(lblCount);
			layout.Controls.Add(buttons, 1, 2);
			Controls.Add(layout);
			// No AcceptButton is set, so Enter in the To box does not send.
			CancelButton = btnCancel;
		}

		public void AddMessageTo(string mobile)
		{
			if (string.IsNullOrWhiteSpace(mobile)) return;
			// Example: "" plus "0712" gives "0712"; adding "0799" then gives "0712; 0799". Blank
			// input is ignored by the guard above.
			txtTo.Text = string.IsNullOrEmpty(txtTo.Text) ? mobile : txtTo.Text + "; " + mobile;
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			// "0712; 0799" splits to "0712" and " 0799"; the leading space is trimmed when
			// sending.
			string[] numbers = txtTo.Text.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
			if (numbers.Length == 0 || string.IsNullOrWhiteSpace(txtBody.Text))
			{
				MessageBox.Show(this, "Enter a mobile number and a message.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
			var sources = new DOBaseCollection();
			sources.Add(RelatedContacts);
			sources.Add(RelatedSales);
			sources.Add(RelatedVehicles);
			sources.Add(RelatedActivities);
			// The merge and the signature are done once, and the signature is computed from the
			// merged body, so every number receives identical text.
			string body = bfEnvironment.PreviewSms(txtBody.Text, sources);
			body += bfEnvironment.GetSMSSignature(body);
			DOContact user = GetBFCompany(CurrentUserContext).GetCurrentUser(true);
			// With no current user the sender address is an empty string rather than null.
			string fromEmail = user == null ? string.Empty : user.PrimaryEmail;
			// If the first related record is not a DOContactBase, contact is null and Guid.Empty
			// is sent as the contact id.
			DOContactBase contact = RelatedContacts.Count > 0 ? RelatedContacts[0] as DOContactBase : null;
			foreach (string number in numbers)
			{
				bfEnvironment.SendSMS(fromEmail, contact == null ? Guid.Empty : contact.Id, number.Trim(), body);
			}
			// One activity is saved however many numbers were sent to. If any SendSMS throws, no
			// activity is saved and the dialog stays open.
			if (AddOutgoingActivity)
			{
				BFTrade bfTrade = GetBFTrade(CurrentUserContext);
				DOVehicle vehicle = RelatedVehicles.Count > 0 ? RelatedVehicles[0] as DOVehicle : null;
				// vehicle is null unless the first related vehicle is a DOVehicle.
				DOOpportunityActivity activity = bfTrade.CreateOpportunityActivity(OpportunityActivityType.OutgoingSMS, contact, vehicle);
				bfTrade.SaveOpportunityActivity(null, activity);
			}
			// This is the only place the result becomes OK, and it is reached only after all
			// sends.
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
