/*
 * Edits an opportunity activity as a note with a date, start time, title and notes. Bind loads the
 * activity into the controls under the IsBinding flag. Fill writes them back into the object it is
 * given, joining the two date boxes into one StartDate. Any object that is not a
 * DOOpportunityActivity is ignored by both.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
	/// <summary>
	/// Summary description for NoteBasics.
	/// </summary>
	public class NoteBasics : AppViewBase
	{
		// Private Data Members =======================================================
		#region Private Data Members

		private Panel pnlDONoteBasics;
		private AppDateTimeBox dtbStartDate;
		private AppGroupBox gbxBasics;
		private AppTextBox tbxDescription;
		private AppTextBox tbxName;
		private AppDateTimeBox dtbStartTime;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		private Package.Core.DataObjects.DOOpportunityActivity _DOOpportunityActivity;

		#endregion


		// Constructor/Dispose ========================================================
		#region Constructor/Dispose

		public NoteBasics()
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
		/// SuspendLayout and ResumeLayout bracket the setup, so layout runs once after every child
		/// has been added rather than after each property change.
		/// </summary>
		private void InitializeComponent()
		{
			this.dtbStartDate = new AppDateTimeBox();
			this.pnlDONoteBasics = new Panel();
			this.gbxBasics = new AppGroupBox();
			this.dtbStartTime = new AppDateTimeBox();
			this.tbxName = new AppTextBox();
			this.tbxDescription = new AppTextBox();
			this.pnlDONoteBasics.SuspendLayout();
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
			// pnlDONoteBasics
			// 
			this.pnlDONoteBasics.Controls.Add(this.gbxBasics);
			this.pnlDONoteBasics.Dock = DockStyle.Fill;
			this.pnlDONoteBasics.Location = new System.Drawing.Point(0, 0);
			this.pnlDONoteBasics.Name = "pnlDONoteBasics";
			this.pnlDONoteBasics.Size = new System.Drawing.Size(686, 254);
			this.pnlDONoteBasics.TabIndex = 0;
			// 
			// gbxBasics
			// 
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
			this.tbxName.Caption = "Title";
			this.tbxName.CaptionWidth = 80;
			this.tbxName.Location = new System.Drawing.Point(20, 56);
			this.tbxName.Name = "tbxName";
			this.tbxName.Size = new System.Drawing.Size(432, 22);
			this.tbxName.TabIndex = 2;
			// 
			// tbxDescription
			// 
			this.tbxDescription.Caption = "Notes";
			this.tbxDescription.CaptionWidth = 80;
			this.tbxDescription.Location = new System.Drawing.Point(20, 84);
			this.tbxDescription.Multiline = true;
			this.tbxDescription.Name = "tbxDescription";
			this.tbxDescription.Size = new System.Drawing.Size(432, 78);
			this.tbxDescription.TabIndex = 3;
			this.tbxDescription.TextBoxHeight = 76;
			// 
			// NoteBasics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.Controls.Add(this.pnlDONoteBasics);
			this.Name = "NoteBasics";
			this.Size = new System.Drawing.Size(686, 254);
			this.pnlDONoteBasics.ResumeLayout(false);
			this.gbxBasics.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#endregion

		#region Data Presently Being Edited/Viewed

		/// <summary>
		/// Holds the activity from the last Bind. Fill does not read it and writes only to its own
		/// argument.
		/// </summary>
		private Package.Core.DataObjects.DOOpportunityActivity DataBeingEdited
		{
			get { return _DOOpportunityActivity; }
			set { _DOOpportunityActivity = value; }
		}

		#endregion

		#region IDataView Overrides

		public override void Bind(GarveRo.Core.DataObjects.DOBase doBase)
		{
			Package.Core.DataObjects.DOOpportunityActivity DOOpportunityActivity = doBase as Package.Core.DataObjects.DOOpportunityActivity;
			if (DOOpportunityActivity != null)
			{
				try
				{
					// The flag stays set only while the controls are being loaded, and the finally
					// block clears it even if a getter throws.
					IsBinding = true;
					DataBeingEdited = DOOpportunityActivity;

					dtbStartDate.Value = DOOpportunityActivity.StartDate;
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

		public override void Fill(GarveRo.Core.DataObjects.DOBase doBase)
		{
			Package.Core.DataObjects.DOOpportunityActivity DOOpportunityActivity = doBase as Package.Core.DataObjects.DOOpportunityActivity;
			if (DOOpportunityActivity != null)
			{
				// Fill only changes StartDate, Name and Description. StartDate is rebuilt from the
				// date box's year, month and day and the time box's hour, minute and second, so
				// any sub-second part is lost.
				DOOpportunityActivity.StartDate = new DateTime(
					dtbStartDate.Value.Year, dtbStartDate.Value.Month, dtbStartDate.Value.Day,
					dtbStartTime.Value.Hour, dtbStartTime.Value.Minute, dtbStartTime.Value.Second);
				DOOpportunityActivity.Name = tbxName.Value;
				DOOpportunityActivity.Description = tbxDescription.Value;
			}
		}

		#endregion
	}
}
