/*
 * Lets the user pick a date range for one marketing list condition, either from preset periods or
 * by entering from and to dates. SetValues stores the condition, keys the three boxes by its
 * sequence, and loads presets that GetDataSource builds from the environment facade's current
 * date. Choosing a preset runs SetEnableState, which copies that preset's start and end into the
 * date boxes and locks them. GetValues turns the two dates into report parameters tagged with the
 * condition's sequence, and ApplyUserVariableField pushes user variable fields into the boxes.
 * SetValues must run before GetValues, which reads the stored condition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Tools.MarketingListCondition
{
    /// <summary>
    ///  This class defines marketing list conditions that depend on date range.
    /// </summary>
    public class MarketingListConditionDateRange : MarketingListConditionViewBase
    {
        #region Methods - Constructors, finalizer
        /// <summary>
        ///  Construct this control with the application user context.
        /// </summary>
        /// <param name="userContext">the application user context.</param>
        public MarketingListConditionDateRange(
            Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext,
            DOLookupExternal marketingList) : base(userContext, marketingList)
        {
            // The base constructor receives the user context and marketing list;
            // InitializeComponent then builds the range combo and the two date boxes.
            InitializeComponent();
        }
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
        #region Methods - Initializing
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateFromBox = new AppDateTimeBox();
            this.dateToBox = new AppDateTimeBox();
            this.dateRangeBox = new AppComboBox();
            this.conditionBox = new AppGroupBox();
            this.conditionBox.SuspendLayout();
            this.SuspendLayout();
            //
            //  DateFromBox
            //
            this.dateFromBox.Caption = Threading.Resources.Language.GetNotLocalizedMessage("DateFrom");
            this.dateFromBox.CustomFormat = null;
            this.dateFromBox.Location = new Point(6, 39);
            this.dateFromBox.Name = Threading.Resources.Language.GetNotLocalizedMessage("DateFromBox");
            this.dateFromBox.Size = new Size(340, 24);
            this.dateFromBox.TabIndex = 1;
            //
            //  DateToBox
            //
            this.dateToBox.Caption = Threading.Resources.Language.GetNotLocalizedMessage("DateTo");
            this.dateToBox.CustomFormat = null;
            this.dateToBox.IsDefaultMaximumDate = true;
            this.dateToBox.Location = new Point(6, 69);
            this.dateToBox.Name = Threading.Resources.Language.GetNotLocalizedMessage("DateToBox");
            this.dateToBox.Size = new Size(340, 26);
            this.dateToBox.TabIndex = 2;
            //
            //  DateRangeBox
            //
            this.dateRangeBox.Caption = Threading.Resources.Language.GetNotLocalizedMessage("DateRange");
            this.dateRangeBox.Location = new Point(6, 9);
            this.dateRangeBox.Name = Threading.Resources.Language.GetNotLocalizedMessage("DateRangeBox");
            this.dateRangeBox.Size = new Size(340, 24);
            this.dateRangeBox.TabIndex = 0;
            this.dateRangeBox.ValueChanged += new EventHandler(DateRangeBox_ValueChanged);
            //
            //  ConditionBox
            //
            this.conditionBox.Controls.Add(this.dateRangeBox);
            this.conditionBox.Controls.Add(this.dateFromBox);
            this.conditionBox.Controls.Add(this.dateToBox);
            this.conditionBox.Dock = DockStyle.Fill;
            this.conditionBox.Location = new Point(0, 0);
            this.conditionBox.Name = Threading.Resources.Language.GetNotLocalizedMessage("ConditionBox");
            this.conditionBox.Size = new Size(560, 92);
            this.conditionBox.TabIndex = 7;
            this.conditionBox.TabStop = false;
            //
            //  MarketingListConditionDateRange
            //
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.Controls.Add(this.conditionBox);
            this.Name = Threading.Resources.Language.GetNotLocalizedMessage("MarketingListConditionDateRange");
            this.Size = new Size(560, 92);
            this.conditionBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region Properties
        /// <summary>
        ///  Gets or sets the flag that indicates whether the condition has a group header control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override bool FirstCondition
        {
            get
            {
                // The flag lives in the group box's HideGroupHeader rather than in a field, so
                // reading it reports the box's current state.
                return conditionBox.HideGroupHeader;
            }
            set
            {
                conditionBox.HideGroupHeader = value;
            }
        }
        #endregion
        #region Methods - Setting data
        /// <summary>
        ///  Set this control to the data on the given marketing list condition.
        /// </summary>
        /// <param name="marketingListCondition">the marketing list condition.</param>
        public override void SetValues(DOLookupExternal marketingListCondition)
        {
            // A null condition leaves the controls and the stored condition unchanged.
            if (marketingListCondition != null)
            {
                this.CurrentMarketingListCondition = marketingListCondition;
                // Each key joins a looked-up prefix, the condition's sequence number and a suffix,
                // so conditions with different sequences get distinct keys for their range, from
                // and to boxes.
                this.dateRangeBox.Key = Threading.Resources.Language.GetNotLocalizedMessage("Date") + marketingListCondition.Sequence + Threading.Resources.Language.GetNotLocalizedMessage(
                        "RangeKey");
                this.dateFromBox.Key = Threading.Resources.Language.GetNotLocalizedMessage("Date") + marketingListCondition.Sequence + Threading.Resources.Language.GetNotLocalizedMessage(
                        "KeyFrom");
                this.dateToBox.Key = Threading.Resources.Language.GetNotLocalizedMessage("Date") + marketingListCondition.Sequence + Threading.Resources.Language.GetNotLocalizedMessage(
                        "KeyTo");
                // The presets are rebuilt on each call, so their dates follow the current date at
                // that moment.
                this.dateRangeBox.SetItems(this.GetDataSource());
                // With an empty name the design-time caption stays; Name must not be null here,
                // since its Length is read.
                if (marketingListCondition.Name.Length > 0)
                {
                    this.dateRangeBox.Caption = marketingListCondition.Name + Threading.Resources.Language.GetNotLocalizedMessage(
                            "Colon");
                }
            }
        }
        /// <summary>
        ///  Get the values from this control and use it to construct a lookup external collection.
        /// </summary>
        /// <returns>the lookup external collection that contains the value in this control.</returns>
        public override DOBaseCollection GetValues()
        {
            // Two parameters are returned, from first and then to, both carrying the stored
            // condition's sequence, so SetValues must have run first.
            DOBaseCollection params_ = new DOBaseCollection();
            DOReportParam fromParam = new DOReportParam();
            //
            fromParam.Name = Threading.Resources.Language.GetNotLocalizedMessage("KeyFrom");
            fromParam.ParamSequence = this.CurrentMarketingListCondition.Sequence;
            // The box value is used whether the user typed it or SetEnableState copied it from a
            // preset.
            fromParam.ParamValue = this.dateFromBox.Value;
            params_.Add(fromParam);
            //
            DOReportParam toParam = new DOReportParam();
            //
            toParam.Name = Threading.Resources.Language.GetNotLocalizedMessage("KeyTo");
            toParam.ParamSequence = this.CurrentMarketingListCondition.Sequence;
            toParam.ParamValue = this.dateToBox.Value;
            params_.Add(toParam);
            return params_;
        }
        /// <summary>
        ///  Apply the user variable fields to the controls of this condition.
        /// </summary>
        /// <param name="fieldDictionary">the dictionary of user variable fields.</param>
        public override void ApplyUserVariableField(DODictionary fieldDictionary)
        {
            // The range box is applied first and its selection read afterwards, so a range chosen
            // by the user variable decides whether the dates are applied too.
            this.ApplyUserVariableField(fieldDictionary, this.dateRangeBox);
            // The cast throws if the selection is not a DOLookupInternal.
            DOLookupInternal dateRange = (DOLookupInternal)this.dateRangeBox.SelectedValue;
            //
            // The dates only take part when the user enters the date range
            if (dateRange != null && dateRange.LookupInternalId == Guid.Empty)
            {
                // Only the entry whose id is Guid.Empty, the last one GetDataSource adds, lets the
                // date boxes take user variable values; it is the same entry SetEnableState
                // unlocks.
                this.ApplyUserVariableField(fieldDictionary, this.dateFromBox);
                this.ApplyUserVariableField(fieldDictionary, this.dateToBox);
            }
        }
        #endregion
        #region Methods - Helpers
        private DOBaseCollection GetDataSource()
        {
            DOBaseCollection dataSource = new DOBaseCollection();
            // Only the date part of the facade's current time is kept, so every preset starts and
            // ends at midnight.
            DateTime currentDate = this.GetBFEnvironment(this.CurrentUserContext).GetCurrentDateTime().Date;
            //
            {
                DOLookupInternal today = new DOLookupInternal();
                //
                today.LookupInternalId = new Guid(Threading.Resources.Language.GetNotLocalizedMessage("GuidForToday"));
                today.CreatedDate = currentDate;
                today.ModifiedDate = currentDate;
                today.Name = Threading.Resources.Language.GetNotLocalizedMessage("Today");
                dataSource.Add(today);
            }
            //
            {
                DOLookupInternal thisMonthToDate = new DOLookupInternal();
                //
                thisMonthToDate.LookupInternalId = new Guid(Threading.Resources.Language.GetNotLocalizedMessage("GuidForThisMonthToDate"));
                thisMonthToDate.CreatedDate = new DateTime(currentDate.Year, currentDate.Month, 1);
                // The end date is today: when the current date is 15 June the range is 1 to 15
                // June.
                thisMonthToDate.ModifiedDate = currentDate;
                thisMonthToDate.Name = Threading.Resources.Language.GetNotLocalizedMessage("ThisMonthToDate");
                dataSource.Add(thisMonthToDate);
            }
            //
            {
                DOLookupInternal lastMonth = new DOLookupInternal();
                //
                lastMonth.LookupInternalId = new Guid(Threading.Resources.Language.GetNotLocalizedMessage("GuidForLastMonth"));
                // On the 15th of a month, the 1st of this month minus one month gives the 1st of
                // last month, and minus one day gives last month's final day. In January both
                // dates fall in December of the year before.
                lastMonth.CreatedDate = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(-1);
                lastMonth.ModifiedDate = new DateTime(currentDate.Year, currentDate.Month, 1).AddDays(-1);
                lastMonth.Name = Threading.Resources.Language.GetNotLocalizedMessage("LastMonth");
                dataSource.Add(lastMonth);
            }
            //
            {
                DOLookupInternal thisWeekToDate = new DOLookupInternal();
                //
                thisWeekToDate.LookupInternalId = new Guid(Threading.Resources.Language.GetNotLocalizedMessage("GuidForThisWeekToDate"));
                // DayOfWeek counts Sunday as 0, so the week runs Sunday to Saturday: on Wednesday
                // 12 June (value 3) the range is 9 to 12 June.
                thisWeekToDate.CreatedDate = currentDate.AddDays(-(int)currentDate.DayOfWeek);
                thisWeekToDate.ModifiedDate = currentDate;
                thisWeekToDate.Name = Threading.Resources.Language.GetNotLocalizedMessage("ThisWeekToDate");
                dataSource.Add(thisWeekToDate);
            }
            //
            {
                DOLookupInternal lastWeek = new DOLookupInternal();
                //
                lastWeek.LookupInternalId = new Guid(Threading.Resources.Language.GetNotLocalizedMessage("GuidForLastWeek"));
                // On a Wednesday (DayOfWeek 3) the start is today minus 10 days, the Sunday before
                // last, and the end is today minus 4 days, last Saturday. On a Sunday the range
                // runs from 7 days back to yesterday.
                lastWeek.CreatedDate = currentDate.AddDays(-(int)currentDate.DayOfWeek - 7);
                lastWeek.ModifiedDate = currentDate.AddDays(-(int)currentDate.DayOfWeek - 1);
                lastWeek.Name = Threading.Resources.Language.GetNotLocalizedMessage("LastWeek");
                dataSource.Add(lastWeek);
            }
            //
            {
                DOLookupInternal allPeriods = new DOLookupInternal();
                //
                allPeriods.LookupInternalId = new Guid(Threading.Resources.Language.GetNotLocalizedMessage("GuidForCustom"));
                // The widest preset spans GeneralConstants.MinimumDate to MaximumDate.
                allPeriods.CreatedDate = GeneralConstants.MinimumDate;
                allPeriods.ModifiedDate = GeneralConstants.MaximumDate;
                allPeriods.Name = Threading.Resources.Language.GetNotLocalizedMessage("Custom");
                dataSource.Add(allPeriods);
            }
            //
            {
                DOLookupInternal empty = new DOLookupInternal();
                //
                empty.LookupInternalId = Guid.Empty;
                empty.Name = Threading.Resources.Language.GetNotLocalizedMessage("Empty");
                dataSource.Add(empty);
            }
            return dataSource;
        }
        private void SetEnableState()
        {
            // When there is no selection, or it is not a DOLookupInternal, the boxes are left as
            // they are.
            DOLookupInternal dateRange = this.dateRangeBox.SelectedValue as DOLookupInternal;
            //
            if (dateRange != null)
            {
                // If custom, user has to enter the date range
                if (dateRange.LookupInternalId == Guid.Empty)
                {
                    // The boxes keep whatever values they last held and become editable.
                    this.dateFromBox.Enabled = true;
                    this.dateToBox.Enabled = true;
                }
                else
                {
                    // Any other preset locks both boxes and overwrites typed dates with the
                    // preset's CreatedDate and ModifiedDate.
                    this.dateFromBox.Enabled = false;
                    this.dateToBox.Enabled = false;
                    //
                    // Set the date range appropriately short-cutting the user
                    this.dateFromBox.Value = dateRange.CreatedDate;
                    this.dateToBox.Value = dateRange.ModifiedDate;
                }
            }
        }
        private void DateRangeBox_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the date boxes in step with the range box on each change of its value.
            this.SetEnableState();
        }
        #endregion
        #region Locals
        private AppDateTimeBox dateFromBox;
        private AppDateTimeBox dateToBox;
        /// <summary>
        /// Keyed by sequence in SetValues; its selection drives SetEnableState and
        /// ApplyUserVariableField.
        /// </summary>
        private AppComboBox dateRangeBox;
        /// <summary>
        /// Its HideGroupHeader backs the FirstCondition property.
        /// </summary>
        private AppGroupBox conditionBox;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
