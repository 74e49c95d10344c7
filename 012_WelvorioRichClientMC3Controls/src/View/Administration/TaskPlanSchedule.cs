/*
 * Edits a task plan's generation schedule: the period, the days of the week, up to four times of
 * day, and whether dates in the past produce tasks. Bind reads the plan's schedule into the
 * controls while IsBinding is set, so the change handlers stay quiet, and then calls
 * SyncSchedulePeriod once. Fill reads the controls back and hands them to SetSchedule.
 * SyncSchedulePeriod shows or hides panels for the chosen period and enables each optional time
 * box only while its checkbox is ticked. The period combo gets its items only in Bind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class TaskPlanSchedule: AppViewBase
    {
		#region Constructors and Destructors

        public TaskPlanSchedule()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

		#region Non-Public Methods

		/// <summary>
		/// All four panels dock to the top. After the SetChildIndex calls the order is pnl2, pnl4,
		/// pnl1, pnlPeriod. WinForms docks the highest index first, so they stack from the top as
		/// period, days of week, times, past dates, which matches their Location values.
		/// </summary>
		private void InitializeComponent(){
			this.datTimeAdd = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
			this.cboSchedulePeriod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.pnl4 = new System.Windows.Forms.Panel();
			this.lblDay = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.chkWeekday7 = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.chkWeekday2 = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.chkWeekday1 = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.datTimeWeekday7 = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
			this.datTimeWeekday2 = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
			this.lblWeekday = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.datTimeWeekday1 = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
			this.pnlPeriod = new System.Windows.Forms.Panel();
			this.pnl1 = new System.Windows.Forms.Panel();
			this.chkDayOfWeek7 = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.chkDayOfWeek6 = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.chkDayOfWeek5 = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.chkDayOfWeek4 = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.chkDayOfWeek3 = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.chkDayOfWeek2 = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.chkDayOfWeek1 = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.lblDayOfWeek = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.pnl2 = new System.Windows.Forms.Panel();
			this.chkPastDates = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.pnl4.SuspendLayout();
			this.pnlPeriod.SuspendLayout();
			this.pnl1.SuspendLayout();
			this.pnl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// datTimeAdd
			// 
			this.datTimeAdd.Caption = "Add Time";
			this.datTimeAdd.CustomFormat = null;
			this.datTimeAdd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.datTimeAdd.Location = new System.Drawing.Point(142, 0);
			this.datTimeAdd.Name = "datTimeAdd";
			this.datTimeAdd.ShowCaption = false;
			this.datTimeAdd.Size = new System.Drawing.Size(92, 24);
			this.datTimeAdd.TabIndex = 3;
			// 
			// cboSchedulePeriod
			// 
			this.cboSchedulePeriod.Caption = "Schedule Period";
			this.cboSchedulePeriod.Location = new System.Drawing.Point(0, 0);
			this.cboSchedulePeriod.Name = "cboSchedulePeriod";
			this.cboSchedulePeriod.Size = new System.Drawing.Size(420, 24);
			this.cboSchedulePeriod.TabIndex = 0;
			this.cboSchedulePeriod.ValueChanged += new System.EventHandler(this.HandleCboSchedulePeriodValueChanged);
			// 
			// pnl4
			// 
			this.pnl4.Controls.Add(this.lblDay);
			this.pnl4.Controls.Add(this.chkWeekday7);
			this.pnl4.Controls.Add(this.chkWeekday2);
			this.pnl4.Controls.Add(this.chkWeekday1);
			this.pnl4.Controls.Add(this.datTimeWeekday7);
			this.pnl4.Controls.Add(this.datTimeWeekday2);
			this.pnl4.Controls.Add(this.lblWeekday);
			this.pnl4.Controls.Add(this.datTimeAdd);
			this.pnl4.Controls.Add(this.datTimeWeekday1);
			this.pnl4.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl4.Location = new System.Drawing.Point(3, 105);
			this.pnl4.Name = "pnl4";
			this.pnl4.Size = new System.Drawing.Size(554, 100);
			this.pnl4.TabIndex = 3;
			// 
			// lblDay
			// 
			this.lblDay.Caption = "Day";
			this.lblDay.HelpTopic = null;
			this.lblDay.Location = new System.Drawing.Point(260, 0);
			this.lblDay.Name = "lblDay";
			this.lblDay.Size = new System.Drawing.Size(40, 24);
			this.lblDay.TabIndex = 13;
			this.lblDay.TabStop = false;
			// 
			// chkWeekday7
			// 
			this.chkWeekday7.Caption = "Add Time";
			this.chkWeekday7.Location = new System.Drawing.Point(298, 63);
			this.chkWeekday7.Name = "chkWeekday7";
			this.chkWeekday7.Size = new System.Drawing.Size(24, 24);
			this.chkWeekday7.TabIndex = 11;
			this.chkWeekday7.ValueChanged += new System.EventHandler(this.HandleChkValueChanged);
			// 
			// chkWeekday2
			// 
			this.chkWeekday2.Caption = "Add Time";
			this.chkWeekday2.Location = new System.Drawing.Point(298, 33);
			this.chkWeekday2.Name = "chkWeekday2";
			this.chkWeekday2.Size = new System.Drawing.Size(24, 24);
			this.chkWeekday2.TabIndex = 8;
			this.chkWeekday2.ValueChanged += new System.EventHandler(this.HandleChkValueChanged);
			// 
			// chkWeekday1
			// 
			this.chkWeekday1.Caption = "Add Time";
			this.chkWeekday1.Location = new System.Drawing.Point(298, 3);
			this.chkWeekday1.Name = "chkWeekday1";
			this.chkWeekday1.Size = new System.Drawing.Size(24, 24);
			this.chkWeekday1.TabIndex = 5;
			this.chkWeekday1.ValueChanged += new System.EventHandler(this.HandleChkValueChanged);
			// 
			// datTimeWeekday7
			// 
			this.datTimeWeekday7.Caption = "Time";
			this.datTimeWeekday7.CustomFormat = null;
			this.datTimeWeekday7.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.datTimeWeekday7.Location = new System.Drawing.Point(328, 60);
			this.datTimeWeekday7.Name = "datTimeWeekday7";
			this.datTimeWeekday7.ShowCaption = false;
			this.datTimeWeekday7.Size = new System.Drawing.Size(92, 24);
			this.datTimeWeekday7.TabIndex = 12;
			// 
			// datTimeWeekday2
			// 
			this.datTimeWeekday2.Caption = "Time";
			this.datTimeWeekday2.CustomFormat = null;
			this.datTimeWeekday2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.datTimeWeekday2.Location = new System.Drawing.Point(328, 30);
			this.datTimeWeekday2.Name = "datTimeWeekday2";
			this.datTimeWeekday2.ShowCaption = false;
			this.datTimeWeekday2.Size = new System.Drawing.Size(92, 24);
			this.datTimeWeekday2.TabIndex = 9;
			// 
			// lblWeekday
			// 
			this.lblWeekday.Caption = "Weekday (1-5)";
			this.lblWeekday.HelpTopic = null;
			this.lblWeekday.Location = new System.Drawing.Point(0, 0);
			this.lblWeekday.Name = "lblWeekday";
			this.lblWeekday.Size = new System.Drawing.Size(136, 24);
			this.lblWeekday.TabIndex = 0;
			this.lblWeekday.TabStop = false;
			// 
			// datTimeWeekday1
			// 
			this.datTimeWeekday1.Caption = "Time";
			this.datTimeWeekday1.CustomFormat = null;
			this.datTimeWeekday1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.datTimeWeekday1.Location = new System.Drawing.Point(328, 0);
			this.datTimeWeekday1.Name = "datTimeWeekday1";
			this.datTimeWeekday1.ShowCaption = false;
			this.datTimeWeekday1.Size = new System.Drawing.Size(92, 24);
			this.datTimeWeekday1.TabIndex = 6;
			// 
			// pnlPeriod
			// 
			this.pnlPeriod.Controls.Add(this.cboSchedulePeriod);
			this.pnlPeriod.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlPeriod.Location = new System.Drawing.Point(3, 3);
			this.pnlPeriod.Name = "pnlPeriod";
			this.pnlPeriod.Size = new System.Drawing.Size(554, 40);
			this.pnlPeriod.TabIndex = 0;
			// 
			// pnl1
			// 
			this.pnl1.Controls.Add(this.chkDayOfWeek7);
			this.pnl1.Controls.Add(this.chkDayOfWeek6);
			this.pnl1.Controls.Add(this.chkDayOfWeek5);
			this.pnl1.Controls.Add(this.chkDayOfWeek4);
			this.pnl1.Controls.Add(this.chkDayOfWeek3);
			this.pnl1.Controls.Add(this.chkDayOfWeek2);
			this.pnl1.Controls.Add(this.chkDayOfWeek1);
			this.pnl1.Controls.Add(this.lblDayOfWeek);
			this.pnl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl1.Location = new System.Drawing.Point(3, 43);
			this.pnl1.Name = "pnl1";
			this.pnl1.Size = new System.Drawing.Size(554, 62);
			this.pnl1.TabIndex = 2;
			// 
			// chkDayOfWeek7
			// 
			this.chkDayOfWeek7.Caption = "Friday";
			this.chkDayOfWeek7.Location = new System.Drawing.Point(220, 26);
			this.chkDayOfWeek7.Name = "chkDayOfWeek7";
			this.chkDayOfWeek7.Size = new System.Drawing.Size(80, 24);
			this.chkDayOfWeek7.TabIndex = 6;
			// 
			// chkDayOfWeek6
			// 
			this.chkDayOfWeek6.Caption = "Saturday";
			this.chkDayOfWeek6.Location = new System.Drawing.Point(300, 26);
			this.chkDayOfWeek6.Name = "chkDayOfWeek6";
			this.chkDayOfWeek6.Size = new System.Drawing.Size(80, 24);
			this.chkDayOfWeek6.TabIndex = 7;
			// 
			// chkDayOfWeek5
			// 
			this.chkDayOfWeek5.Caption = "Thursday";
			this.chkDayOfWeek5.Location = new System.Drawing.Point(140, 26);
			this.chkDayOfWeek5.Name = "chkDayOfWeek5";
			this.chkDayOfWeek5.Size = new System.Drawing.Size(80, 24);
			this.chkDayOfWeek5.TabIndex = 5;
			// 
			// chkDayOfWeek4
			// 
			this.chkDayOfWeek4.Caption = "Wednesday";
			this.chkDayOfWeek4.Location = new System.Drawing.Point(380, 0);
			this.chkDayOfWeek4.Name = "chkDayOfWeek4";
			this.chkDayOfWeek4.Size = new System.Drawing.Size(88, 24);
			this.chkDayOfWeek4.TabIndex = 4;
			// 
			// chkDayOfWeek3
			// 
			this.chkDayOfWeek3.Caption = "Monday";
			this.chkDayOfWeek3.Location = new System.Drawing.Point(220, 0);
			this.chkDayOfWeek3.Name = "chkDayOfWeek3";
			this.chkDayOfWeek3.Size = new System.Drawing.Size(80, 24);
			this.chkDayOfWeek3.TabIndex = 2;
			// 
			// chkDayOfWeek2
			// 
			this.chkDayOfWeek2.Caption = "Tuesday";
			this.chkDayOfWeek2.Location = new System.Drawing.Point(300, 0);
			this.chkDayOfWeek2.Name = "chkDayOfWeek2";
			this.chkDayOfWeek2.Size = new System.Drawing.Size(80, 24);
			this.chkDayOfWeek2.TabIndex = 3;
			// 
			// chkDayOfWeek1
			// 
			this.chkDayOfWeek1.Caption = "Sunday";
			this.chkDayOfWeek1.Location = new System.Drawing.Point(140, 0);
			this.chkDayOfWeek1.Name = "chkDayOfWeek1";
			this.chkDayOfWeek1.Size = new System.Drawing.Size(80, 24);
			this.chkDayOfWeek1.TabIndex = 1;
			// 
			// lblDayOfWeek
			// 
			this.lblDayOfWeek.Caption = "Day of Week (1-7)";
			this.lblDayOfWeek.HelpTopic = null;
			this.lblDayOfWeek.Location = new System.Drawing.Point(0, 0);
			this.lblDayOfWeek.Name = "lblDayOfWeek";
			this.lblDayOfWeek.Size = new System.Drawing.Size(136, 24);
			this.lblDayOfWeek.TabIndex = 0;
			this.lblDayOfWeek.TabStop = false;
			// 
			// pnl2
			// 
			this.pnl2.Controls.Add(this.chkPastDates);
			this.pnl2.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl2.Location = new System.Drawing.Point(3, 205);
			this.pnl2.Name = "pnl2";
			this.pnl2.Size = new System.Drawing.Size(554, 43);
			this.pnl2.TabIndex = 1;
			// 
			// chkPastDates
			// 
			this.chkPastDates.Caption = "Generate tasks dates occurring in the past";
			this.chkPastDates.Location = new System.Drawing.Point(140, 0);
			this.chkPastDates.Name = "chkPastDates";
			this.chkPastDates.Size = new System.Drawing.Size(280, 18);
			this.chkPastDates.TabIndex = 0;
			// 
			// TaskPlanSchedule
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.Controls.Add(this.pnl2);
			this.Controls.Add(this.pnl4);
			this.Controls.Add(this.pnl1);
			this.Controls.Add(this.pnlPeriod);
			this.Name = "TaskPlanSchedule";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Size = new System.Drawing.Size(560, 313);
			this.Controls.SetChildIndex(this.pnlPeriod, 0);
			this.Controls.SetChildIndex(this.pnl1, 0);
			this.Controls.SetChildIndex(this.pnl4, 0);
			this.Controls.SetChildIndex(this.pnl2, 0);
			this.pnl4.ResumeLayout(false);
			this.pnlPeriod.ResumeLayout(false);
			this.pnl1.ResumeLayout(false);
			this.pnl2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

        /// <summary>
        /// Changes made by Bind are ignored here. Bind syncs once itself after every control holds
        /// its value.
        /// </summary>
        private void HandleCboSchedulePeriodValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                SyncSchedulePeriod();
            }
        }
        /// <summary>
        /// The three optional-time checkboxes share this handler, so ticking one enables its time
        /// box.
        /// </summary>
        private void HandleChkValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                SyncSchedulePeriod();
            }
        }

        private void SyncSchedulePeriod()
        {
            // The cast assumes an item is selected and that it is a DOLookupInternal. Its Member
            // holds the SchedulePeriod as an integer.
            DOLookupInternal doLookupInternal = (DOLookupInternal)cboSchedulePeriod.SelectedValue;
            SchedulePeriod schedulePeriod = (SchedulePeriod)doLookupInternal.Member;

            // Undefined hides everything. Daily shows times and past dates but hides the days of
            // the week. Weekly shows all three panels. Any other period leaves visibility as it
            // was.
            if (schedulePeriod == SchedulePeriod.Undefined)
            {
                pnl2.Visible = false;
                pnl4.Visible = false;
                pnl1.Visible = false;
            }
            else if (schedulePeriod == SchedulePeriod.Daily)
            {
                pnl2.Visible = true;
                pnl4.Visible = true;
                pnl1.Visible = false;
            }
            else if (schedulePeriod == SchedulePeriod.Weekly)
            {
                pnl2.Visible = true;
                pnl4.Visible = true;
                pnl1.Visible = true;
            }
            // The time boxes follow their checkboxes whatever the period is.
            datTimeWeekday1.Enabled = chkWeekday1.Value;
            datTimeWeekday2.Enabled = chkWeekday2.Value;
            datTimeWeekday7.Enabled = chkWeekday7.Value;
        }
		#endregion
		
		#region Public Methods

        public override void Bind(DOBase doBase)
        {
            DOTaskPlan doTaskPlan = doBase as DOTaskPlan;
            if (doTaskPlan != null)
            {
                try
                {
                    // IsBinding is reset in the finally block, so a failing lookup or cast cannot
                    // leave the handlers switched off.
                    IsBinding = true;

                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    BFCompany bfCompany = GetBFCompany(CurrentUserContext);

                    SchedulePeriod schedulePeriod = SchedulePeriod.None;
                    List<DayOfWeek> dayOfWeekList = new List<DayOfWeek>();
                    List<TimeSpan> timeSpanList = new List<TimeSpan>();
                    doTaskPlan.GetSchedule(out schedulePeriod, out dayOfWeekList, out timeSpanList);

                    // The lookup items are loaded first. Then the item whose Member equals the
                    // stored period is selected. If none matches, the selection stays wherever
                    // SetItems left it.
                    DOBaseCollection doBaseCollection = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.TaskGenerationSchedule, Guid.Empty, false);
                    cboSchedulePeriod.SetItems(doBaseCollection);
                    foreach (DOLookupInternal doLookupInternal in doBaseCollection)
                    {
                        if (doLookupInternal.Member == (int)schedulePeriod)
                        {
                            cboSchedulePeriod.SelectedGuid = doLookupInternal.Id;
                        }
                    }
                    chkPastDates.Value = (doTaskPlan.PastRule == TaskCreationPastRule.PublishIfLookBackMinuteLimit);
                    // The digits in the checkbox names do not follow day order: 3 is Monday, 7 is
                    // Friday and 6 is Saturday. The captions and this mapping are what count.
                    chkDayOfWeek1.Value = dayOfWeekList.Contains(DayOfWeek.Sunday);
                    chkDayOfWeek3.Value = dayOfWeekList.Contains(DayOfWeek.Monday);
                    chkDayOfWeek2.Value = dayOfWeekList.Contains(DayOfWeek.Tuesday);
                    chkDayOfWeek4.Value = dayOfWeekList.Contains(DayOfWeek.Wednesday);
                    chkDayOfWeek5.Value = dayOfWeekList.Contains(DayOfWeek.Thursday);
                    chkDayOfWeek7.Value = dayOfWeekList.Contains(DayOfWeek.Friday);
                    chkDayOfWeek6.Value = dayOfWeekList.Contains(DayOfWeek.Saturday);
                    // Time slot 0 always goes to datTimeAdd, and slots 1 to 3 go to the optional
                    // boxes. A box is ticked only if the list reaches its slot. For example,
                    // [08:00, 17:00] gives Add 08:00 and Weekday1 ticked at 17:00. The other two
                    // boxes are unticked and set to today at midnight. Each time is put on today's
                    // date because the box holds a DateTime.
                    datTimeAdd.Value = (timeSpanList.Count > 0 ? DateTime.Today.Add(timeSpanList[0]) : DateTime.Today);
                    chkWeekday1.Value = (timeSpanList.Count > 1);
                    datTimeWeekday1.Value = (timeSpanList.Count > 1 ? DateTime.Today.Add(timeSpanList[1]) : DateTime.Today);
                    chkWeekday2.Value = (timeSpanList.Count > 2);
                    datTimeWeekday2.Value = (timeSpanList.Count > 2 ? DateTime.Today.Add(timeSpanList[2]) : DateTime.Today);
                    chkWeekday7.Value = (timeSpanList.Count > 3);
                    datTimeWeekday7.Value = (timeSpanList.Count > 3 ? DateTime.Today.Add(timeSpanList[3]) : DateTime.Today);
                    SyncSchedulePeriod();
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }
        /// <summary>
        /// Objects that are not a DOTaskPlan are left untouched, as in Bind.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOTaskPlan doTaskPlan = doBase as DOTaskPlan;
            if (doTaskPlan != null)
            {
                SchedulePeriod schedulePeriod = SchedulePeriod.None;
                List<DayOfWeek> dayOfWeekList = new List<DayOfWeek>();
                List<TimeSpan> timeSpanList = new List<TimeSpan>();

                DOLookupInternal doLookupInternal = (DOLookupInternal)cboSchedulePeriod.SelectedValue;
                schedulePeriod = (SchedulePeriod)doLookupInternal.Member;

                // Unticked always writes DoNotPublish, so a past rule other than these two is
                // replaced on save.
                doTaskPlan.PastRule = (chkPastDates.Value ? TaskCreationPastRule.PublishIfLookBackMinuteLimit : TaskCreationPastRule.DoNotPublish);

                if (chkDayOfWeek1.Value)
                {
                    dayOfWeekList.Add(DayOfWeek.Sunday);
                }
                if (chkDayOfWeek3.Value)
                {
                    dayOfWeekList.Add(DayOfWeek.Monday);
                }
                if (chkDayOfWeek2.Value)
                {
                    dayOfWeekList.Add(DayOfWeek.Tuesday);
                }
                if (chkDayOfWeek4.Value)
                {
                    dayOfWeekList.Add(DayOfWeek.Wednesday);
                }
                if (chkDayOfWeek5.Value)
                {
                    dayOfWeekList.Add(DayOfWeek.Thursday);
                }
                if (chkDayOfWeek7.Value)
                {
                    dayOfWeekList.Add(DayOfWeek.Friday);
                }
                if (chkDayOfWeek6.Value)
                {
                    dayOfWeekList.Add(DayOfWeek.Saturday);
                }

                // The first time is always stored, even when its panel is hidden. Optional times
                // are appended only when ticked, so gaps close up. For example, ticking 1 and 7
                // saves [add, t1, t7], and the next Bind shows t7 in the Weekday2 box.
                timeSpanList.Add(datTimeAdd.Value.TimeOfDay);
                if (chkWeekday1.Value)
                {
                    timeSpanList.Add(datTimeWeekday1.Value.TimeOfDay);
                }
                if (chkWeekday2.Value)
                {
                    timeSpanList.Add(datTimeWeekday2.Value.TimeOfDay);
                }
                if (chkWeekday7.Value)
                {
                    timeSpanList.Add(datTimeWeekday7.Value.TimeOfDay);
                }
                doTaskPlan.SetSchedule(schedulePeriod, dayOfWeekList, timeSpanList);
            }
        }
		#region Private Vars
		private Base.AppDateTimeBox datTimeAdd;
		private Base.AppComboBox cboSchedulePeriod;
		private System.Windows.Forms.Panel pnl4;
		private Base.AppLabel lblDay;
		/// <summary>
		/// The checkboxes chkWeekday1, 2 and 7 each pair with the datTimeWeekday box of the same
		/// digit.
		/// </summary>
		private Base.AppCheckBox chkWeekday7;
		private Base.AppCheckBox chkWeekday2;
		private Base.AppCheckBox chkWeekday1;
		private Base.AppDateTimeBox datTimeWeekday7;
		private Base.AppDateTimeBox datTimeWeekday2;
		private Base.AppLabel lblWeekday;
		private Base.AppDateTimeBox datTimeWeekday1;
		private System.Windows.Forms.Panel pnlPeriod;
		private System.Windows.Forms.Panel pnl1;
		private Base.AppCheckBox chkDayOfWeek7;
		private Base.AppCheckBox chkDayOfWeek6;
		private Base.AppCheckBox chkDayOfWeek5;
		private Base.AppCheckBox chkDayOfWeek4;
		private Base.AppCheckBox chkDayOfWeek3;
		private Base.AppCheckBox chkDayOfWeek2;
		private Base.AppCheckBox chkDayOfWeek1;
		private Base.AppLabel lblDayOfWeek;
		private System.Windows.Forms.Panel pnl2;
		private Base.AppCheckBox chkPastDates;
		/// <summary>
		/// Dispose releases this container when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion
		#endregion
	}
}
