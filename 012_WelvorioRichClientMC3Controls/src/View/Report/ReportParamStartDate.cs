/*
 * Edits a date-range report parameter. A combo offers preset ranges plus a Custom entry, and two
 * date boxes hold the start and end that are returned as report parameters. SetValues gives the
 * controls keys based on the set's sequence and fills the combo from BuildDateRange, which
 * computes each preset from the environment's current date. Choosing a preset copies its dates
 * into the boxes and locks them; choosing Custom unlocks them. ApplyUserVariableField applies the
 * date boxes only for Custom.
 */
namespace Welvorio.RichClient.MC3Controls.View.Report
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Welvorio.Utilities.BusinessUtilities;
	using Welvorio.Utilities.BusinessUtilities.Session;
	using Welvorio.Utilities.BusinessUtilities.Events;
	using GarveRo.Core.DataObjects;
	using GarveRo.Core.BusinessFacade;
	using GarveRo.Core.Common.Constants;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.Package.Core.BusinessRules;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Welvorio.RichClient.MC3Controls.View.Report;

    public class ReportParamStartDate : ReportParamViewBase
    {
		#region Fields
		private AppDateTimeBox pStartDate;
		private AppDateTimeBox pEndDate;
		private AppComboBox pDateRange;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructors
		public ReportParamStartDate(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
			: base(userContext, reportParamSet)
        {
			InitializeComponent();
		}
		#endregion

		#region Static Methods
		#endregion

		#region Properties
		#endregion

		#region Frendly Methods
		#endregion

		#region Methods
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.pStartDate = new AppDateTimeBox();
			this.pEndDate = new AppDateTimeBox();
			this.pDateRange = new AppComboBox();
			this.SuspendLayout();
			// 
			// pStartDate
			// 
			this.pStartDate.Caption = ViewConstants.StartDateTime;
			this.pStartDate.CustomFormat = null;
			this.pStartDate.Location = new System.Drawing.Point(3, 33);
			this.pStartDate.Name = PartShortInfo.START_DATE;
			this.pStartDate.Size = new System.Drawing.Size(340, 24);
			this.pStartDate.TabIndex = 1;
			// 
			// pEndDate
			// 
			this.pEndDate.Caption = ViewConstants.EndDateTime;
			this.pEndDate.CustomFormat = null;
			this.pEndDate.IsDefaultMaximumDate = true;
			this.pEndDate.Location = new System.Drawing.Point(3, 63);
			this.pEndDate.Name = PartShortInfo.END_DATE;
			this.pEndDate.Size = new System.Drawing.Size(340, 26);
			this.pEndDate.TabIndex = 2;
			// 
			// pDateRange
			// 
			this.pDateRange.Caption = ViewConstants.DateRange + ":";
			this.pDateRange.Location = new System.Drawing.Point(3, 3);
			this.pDateRange.Name = PartShortInfo.DATE_RANGE;
			this.pDateRange.Size = new System.Drawing.Size(340, 24);
			this.pDateRange.TabIndex = 0;
			this.pDateRange.ValueChanged += new System.EventHandler(this.ReportParamStartDate_ValueChanged);
			// 
			// ReportParamStartDate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.Controls.Add(this.pDateRange);
			this.Controls.Add(this.pEndDate);
			this.Controls.Add(this.pStartDate);
			this.Name = ReportConstants.ReportParamStartDateReportParamView;
			this.Size = new System.Drawing.Size(560, 90);
			this.ResumeLayout(false);

		}
		
		public override void SetValues(DOReportParamSet reportParamSet)
        {
			if (reportParamSet != null)
			{
				// Each key is the enum name, the set's Sequence and a suffix, so two StartDate
				// sets on one report differ by Sequence and do not collide.
				pDateRange.Key = ReportParamSetType.StartDate.ToString() + reportParamSet.Sequence + ParameterName.INTERNAL_LOOKUP_ID;
				pStartDate.Key = ReportParamSetType.StartDate.ToString() + reportParamSet.Sequence + PartShortInfo.START_DATE;
				pEndDate.Key = ReportParamSetType.StartDate.ToString() + reportParamSet.Sequence + PartShortInfo.END_DATE;

				// The preset list is rebuilt on every call, so its dates reflect the current date
				// at the time SetValues runs.
				pDateRange.SetItems(BuildDateRange());

				if (reportParamSet.Name.Length > 0)
					pDateRange.Caption = reportParamSet.Name + ":";

				// Comment is read as the id of the range to preselect. new Guid throws
				// FormatException if Comment is not in a GUID format.
				if (reportParamSet.Comment.Length > 0)
					pDateRange.SelectedGuid = new Guid(reportParamSet.Comment);
			}
		}

		public override DOBaseCollection GetValues()
        {
            DOBaseCollection reportParams = new DOBaseCollection();

			// The combo selection itself is not returned; only the start and end values in the
			// boxes are.
			DOReportParam rp = new DOReportParam();
			rp.Name = PartShortInfo.START_DATE;
			rp.ParamValue = this.pStartDate.Value;
			reportParams.Add(rp);

			rp = new DOReportParam();
			rp.Name = PartShortInfo.END_DATE;
			rp.ParamValue = this.pEndDate.Value;
			reportParams.Add(rp);
			
			return reportParams;
		}
		
		public override void ApplyUserVariableField(DODictionary fieldDictionary)
		{
			ApplyUserVariableField(fieldDictionary, pDateRange);

			DOLookupInternal selectedDateRange = (DOLookupInternal) pDateRange.SelectedValue;
			// The explicit dates are applied only for Custom, whose id is Guid.Empty. For a
			// preset, only the combo is applied.
			if (selectedDateRange != null && selectedDateRange.LookupInternalId == Guid.Empty)
			{
				ApplyUserVariableField(fieldDictionary, pStartDate);
				ApplyUserVariableField(fieldDictionary, pEndDate);
			}
        }
		#endregion

		#region Event Handlers
		private void ReportParamStartDate_ValueChanged(object sender, EventArgs e)
		{
			this.RefreshDates();
		}
		#endregion

		#region Helper Methods
		private DOBaseCollection BuildDateRange()
		{
			DateTime currentDateTime = this.GetBFEnvironment(CurrentUserContext).GetCurrentDateTime();
			// Dropping the time of day puts every preset boundary at midnight.
			DateTime now = currentDateTime.Date;

			DOBaseCollection dateRange = new DOBaseCollection();

			DOLookupInternal today = new DOLookupInternal();
			today.LookupInternalId = new Guid(CommonGuid.TODAY);
			today.CreatedDate = now;
			today.ModifiedDate = now;
			today.Name = ViewConstants.Today;
			dateRange.Add(today);

			DOLookupInternal thisMonth = new DOLookupInternal();
			thisMonth.LookupInternalId = new Guid(CommonGuid.THIS_MONTH);
			thisMonth.CreatedDate = new DateTime(now.Year, now.Month, 1);
			// The first of this month plus one month, minus one day, gives the last day of this
			// month. For a 30-day month this is day 30.
			thisMonth.ModifiedDate = (new DateTime(now.Year, now.Month, 1).AddMonths(1)).AddDays(-1);
			thisMonth.Name = ViewConstants.ThisMonth;
			dateRange.Add(thisMonth);

			DOLookupInternal previousMonth = new DOLookupInternal();
			previousMonth.LookupInternalId = new Guid(CommonGuid.PREVIOUS_MONTH);
			// Runs from the first of last month to the day before the first of this month.
			// AddMonths and AddDays handle different month lengths and the year boundary.
			previousMonth.CreatedDate = (new DateTime(now.Year, now.Month, 1)).AddMonths(-1);
			previousMonth.ModifiedDate = (new DateTime(now.Year, now.Month, 1)).AddDays(-1);
			previousMonth.Name = ViewConstants.PreviousMonth;
			dateRange.Add(previousMonth);

			DOLookupInternal thisWeek = new DOLookupInternal();
			thisWeek.LookupInternalId = new Guid(CommonGuid.THIS_WEEK);
			// DayOfWeek counts from Sunday as 0, so weeks run from Sunday to Saturday. On a
			// Wednesday (3), this week starts 3 days back and ends 3 days ahead.
			thisWeek.CreatedDate = now.AddDays(-(int)now.DayOfWeek);
			thisWeek.ModifiedDate = now.AddDays(-((int)now.DayOfWeek) + 6);
			thisWeek.Name = ViewConstants.ThisWeek;
			dateRange.Add(thisWeek);

			DOLookupInternal prevWeek = new DOLookupInternal();
			prevWeek.LookupInternalId = new Guid(CommonGuid.PREVIOUS_WEEK);
			// On a Wednesday, the previous week runs from 10 days back to 4 days back: the Sunday
			// and Saturday just before this week.
			prevWeek.CreatedDate = now.AddDays(-((int)now.DayOfWeek) - 7);
			prevWeek.ModifiedDate = now.AddDays(-((int)now.DayOfWeek) - 1);
			prevWeek.Name = ViewConstants.PreviousWeek;
			dateRange.Add(prevWeek);


			DOLookupInternal all = new DOLookupInternal();
			all.LookupInternalId = new Guid(CommonGuid.ALL);
			all.CreatedDate = GeneralConstants.MinimumDate;
			all.ModifiedDate = GeneralConstants.MaximumDate;
			all.Name = ViewConstants.All;
			dateRange.Add(all);

			DOLookupInternal custom = new DOLookupInternal();
			// Custom has Guid.Empty as its id and no dates. RefreshDates and
			// ApplyUserVariableField both recognise it by that empty id.
			custom.LookupInternalId = Guid.Empty;
			custom.Name = ViewConstants.Custom;
			dateRange.Add(custom);

			return dateRange;
		}
		
		
		private void RefreshDates()
		{
			DOLookupInternal selDateRange = (DOLookupInternal)this.pDateRange.SelectedValue;
			// A null selection leaves both boxes as they are.
			if (selDateRange != null)
			{
				if (selDateRange.LookupInternalId == Guid.Empty)
				{
					this.pStartDate.Enabled = true;
					this.pEndDate.Enabled = true;
				}
				else
				{
					this.pStartDate.Enabled = false;
					this.pEndDate.Enabled = false;

					// For presets, CreatedDate and ModifiedDate serve as the range's start and
					// end. Selecting Custom keeps whatever values the boxes last held.
					this.pStartDate.Value = selDateRange.CreatedDate;
					this.pEndDate.Value = selDateRange.ModifiedDate;
				}
			}
		}
		#endregion

		#region Interface Implementations
		#endregion
	}
}
