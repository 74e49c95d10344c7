/*
 * Edits an opportunity activity as an incoming email, with date, time, subject and body fields.
 * Bind copies the activity's values into the controls and keeps a reference to it. Fill writes the
 * controls back into whatever activity it is given. The browse button shows the current body text
 * in a web browser dialog. Both Bind and Fill do nothing when the object passed in is not a
 * DOOpportunityActivity.
 */
using Framework = GarveRo;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
	/// <summary>
	/// Summary description for IncomingEmailBasics.
	/// </summary>
	public class IncomingEmailBasics : AppViewBase
	{
		// Private Data Members =======================================================
		#region Private Data Members

		private Panel pnlDOIncomingEmailBasics;
		private AppDateTimeBox dtbStartDate;
		private AppGroupBox gbxBasics;
		private AppTextBox tbxDescription;
		private AppTextBox tbxName;
		private AppDateTimeBox dtbStartTime;
		private AppButton btnBrowse;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		private Package.Core.DataObjects.DOOpportunityActivity _DOOpportunityActivity;

		#endregion


		// Constructor/Dispose ========================================================
		#region Constructor/Dispose

		public IncomingEmailBasics()
		{
			InitializeComponent();
			// This must come after InitializeComponent, because btnBrowse is only created there
			// and would still be null before it.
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
		/// Builds the control tree: a panel fills the view, the Basics group fills the panel, and
		/// the four fields plus the browse button sit inside the group.
		/// </summary>
		private void InitializeComponent()
		{
			this.dtbStartDate = new AppDateTimeBox();
			this.pnlDOIncomingEmailBasics = new Panel();
			this.gbxBasics = new AppGroupBox();
			this.btnBrowse = new AppButton();
			this.dtbStartTime = new AppDateTimeBox();
			this.tbxName = new AppTextBox();
			this.tbxDescription = new AppTextBox();
			this.pnlDOIncomingEmailBasics.SuspendLayout();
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
			// pnlDOIncomingEmailBasics
			// 
			this.pnlDOIncomingEmailBasics.Controls.Add(this.gbxBasics);
			this.pnlDOIncomingEmailBasics.Dock = DockStyle.Fill;
			this.pnlDOIncomingEmailBasics.Location = new System.Drawing.Point(0, 0);
			this.pnlDOIncomingEmailBasics.Name = "pnlDOIncomingEmailBasics";
			this.pnlDOIncomingEmailBasics.Size = new System.Drawing.Size(686, 254);
			this.pnlDOIncomingEmailBasics.TabIndex = 0;
			// 
			// gbxBasics
			// 
			this.gbxBasics.Controls.Add(this.btnBrowse);
			this.gbxBasics.Controls.Add(this.dtbStartTime);
			this.gbxBasics.Controls.Add(this.tbxName);
			this.gbxBasics.Controls.Add(this.tbxDescription);
			this.gbxBasics.Controls.Add(this.dtbStartDate);
			this.gbxBasics.Dock = DockStyle.Fill;
			this.gbxBasics.Location = new System.Drawing.Point(0, 0);
			this.gbxBasics.Name = "gbxBasics";
			this.gbxBasics.Size = new System.Drawing.Size(686, 254);
			this.gbxBasics.TabIndex = 0;
			this.gbxBasics.TabStop = false;
			this.gbxBasics.Text = "Basics";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(458, 140);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(22, 22);
			this.btnBrowse.TabIndex = 5;
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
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
			// tbxName
			// 
			this.tbxName.Caption = "Subject";
			this.tbxName.CaptionWidth = 80;
			this.tbxName.Location = new System.Drawing.Point(20, 56);
			this.tbxName.Name = "tbxName";
			this.tbxName.Size = new System.Drawing.Size(432, 22);
			this.tbxName.TabIndex = 2;
			// 
			// tbxDescription
			// 
			this.tbxDescription.Caption = "Body";
			this.tbxDescription.CaptionWidth = 80;
			this.tbxDescription.Location = new System.Drawing.Point(20, 84);
			this.tbxDescription.Multiline = true;
			this.tbxDescription.Name = "tbxDescription";
			this.tbxDescription.Size = new System.Drawing.Size(432, 78);
			this.tbxDescription.TabIndex = 3;
			this.tbxDescription.TextBoxHeight = 76;
			// 
			// IncomingEmailBasics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.Controls.Add(this.pnlDOIncomingEmailBasics);
			this.Name = "IncomingEmailBasics";
			this.Size = new System.Drawing.Size(686, 254);
			this.pnlDOIncomingEmailBasics.ResumeLayout(false);
			this.gbxBasics.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#endregion

		#region Data Presently Being Edited/Viewed

		private Package.Core.DataObjects.DOOpportunityActivity DataBeingEdited
		{
			get { return _DOOpportunityActivity; }
			set { _DOOpportunityActivity = value; }
		}

		#endregion

		#region IDataView Overrides

		public override void Bind(Framework.Core.DataObjects.DOBase doBase)
		{
			Package.Core.DataObjects.DOOpportunityActivity DOOpportunityActivity = doBase as Package.Core.DataObjects.DOOpportunityActivity;
			if (DOOpportunityActivity != null)
			{
				try
				{
					// The flag is raised before any control is filled and is cleared in the
					// finally block, so an exception during binding cannot leave it set.
					IsBinding = true;
					DataBeingEdited = DOOpportunityActivity;

					dtbStartDate.Value = DOOpportunityActivity.StartDate;
					// Both boxes receive the same StartDate, but the "h:mm tt" format on the time
					// box shows only its clock part.
					dtbStartTime.Value = DOOpportunityActivity.StartDate;
					tbxName.Value = DOOpportunityActivity.Name;
					tbxDescription.Value = DOOpportunityActivity.Description;
				}
				finally
				{
					IsBinding = false;
				}
			}
		}

		public override void Fill(Framework.Core.DataObjects.DOBase doBase)
		{
			Package.Core.DataObjects.DOOpportunityActivity DOOpportunityActivity = doBase as Package.Core.DataObjects.DOOpportunityActivity;
			if (DOOpportunityActivity != null)
			{
				// Takes the day from the date box and the clock from the time box. For example,
				// day D with 2:30:45 PM gives D at 14:30:45. Milliseconds are dropped.
				DOOpportunityActivity.StartDate = new DateTime(
					dtbStartDate.Value.Year, dtbStartDate.Value.Month, dtbStartDate.Value.Day,
					dtbStartTime.Value.Hour, dtbStartTime.Value.Minute, dtbStartTime.Value.Second);
				DOOpportunityActivity.Name = tbxName.Value;
				DOOpportunityActivity.Description = tbxDescription.Value;
			}
		}

		#endregion


		private void btnBrowse_Click(object sender, EventArgs e)
		{
			// Passes the body text as it currently stands in the box, not the bound value. The
			// using block disposes the dialog after the modal ShowDialog returns.
			using (WebBrowserDialog dialog = new WebBrowserDialog(CurrentUserContext, EmailBrowserStrings.GalmedexSOL, tbxDescription.Value))
				dialog.ShowDialog(this);
		}
	}
}
