/*
 * Edits when a task plan runs, in one of two modes chosen by radio buttons. The first mode uses a
 * reference date, with a date box shown when the chosen reference has Member 800100. The second
 * uses a count, a period, a relation and a reference date from the second set of combos. Bind
 * loads every lookup list, selects entries whose Member matches the plan's enum values, loads
 * companies and then calls EnableControls, all under IsBinding so the change handlers stay quiet.
 * Fill casts the selected lookups' Member numbers back to the plan's enums.
 */
#region

using System;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
   

    public class TaskPlanTrigger : AppViewBase
    {
        private AppLabel lblCaption;
        /// <summary>
        /// Panel holding both radio buttons and every control they switch between; the company
        /// combo sits outside it.
        /// </summary>
        private System.Windows.Forms.Panel pnlChoices;
        private AppRadioButton radTimeRelationSchedule;
        private AppRadioButton radTimeRelationNext;
        private AppComboBox cboTimePeriod;
        private AppDecimalBox decTimePeriodCount;
        private AppComboBox cboTimeRelation;
        private AppComboBox cboRefDate;
        private AppComboBox cboRefDateNext;
        private AppDateTimeBox dtSpecificDate;
        private AppComboBox cboCompany;

        private System.ComponentModel.IContainer components = null;
       
        /// <summary>
        /// Constructor
        /// </summary>
        public TaskPlanTrigger()
        {
            this.InitializeComponent();
        } //end Administration.TaskPlanTrigger
        #region Cleanup inquired

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates if disposing is to occur.</param>
        protected override void Dispose( Boolean disposing )
        {
            if( disposing )
            {
                if( components != null ) 
                {
                    components.Dispose();
                }
            } //if
            base.Dispose( disposing );
        } //end Administration.TaskPlanTrigger.Dispose
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlChoices = new System.Windows.Forms.Panel();
            this.dtSpecificDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.cboRefDateNext = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboTimeRelation = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboTimePeriod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.decTimePeriodCount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.cboRefDate = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.radTimeRelationSchedule = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.radTimeRelationNext = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.cboCompany = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.pnlChoices.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Caption = "";
            this.lblCaption.HelpTopic = null;
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(136, 26);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.TabStop = false;
            // 
            // pnlChoices
            // 
            this.pnlChoices.Controls.Add(this.dtSpecificDate);
            this.pnlChoices.Controls.Add(this.cboRefDateNext);
            this.pnlChoices.Controls.Add(this.cboTimeRelation);
            this.pnlChoices.Controls.Add(this.cboTimePeriod);
            this.pnlChoices.Controls.Add(this.decTimePeriodCount);
            this.pnlChoices.Controls.Add(this.cboRefDate);
            this.pnlChoices.Controls.Add(this.radTimeRelationSchedule);
            this.pnlChoices.Controls.Add(this.radTimeRelationNext);
            this.pnlChoices.Location = new System.Drawing.Point(145, 3);
            this.pnlChoices.Name = "pnlChoices";
            this.pnlChoices.Size = new System.Drawing.Size(314, 120);
            this.pnlChoices.TabIndex = 1;
            // 
            // dtSpecificDate
            // 
            this.dtSpecificDate.Caption = "Starting";
            this.dtSpecificDate.CaptionWidth = 66;
            this.dtSpecificDate.CustomFormat = null;
            this.dtSpecificDate.Location = new System.Drawing.Point(26, 30);
            this.dtSpecificDate.Name = "dtSpecificDate";
            this.dtSpecificDate.Size = new System.Drawing.Size(252, 24);
            this.dtSpecificDate.TabIndex = 2;
            this.dtSpecificDate.Visible = false;
            // 
            // cboRefDateNext
            // 
            this.cboRefDateNext.Caption = "";
            this.cboRefDateNext.Location = new System.Drawing.Point(26, 90);
            this.cboRefDateNext.Name = "cboRefDateNext";
            this.cboRefDateNext.ShowCaption = false;
            this.cboRefDateNext.Size = new System.Drawing.Size(252, 26);
            this.cboRefDateNext.TabIndex = 7;
            // 
            // cboTimeRelation
            // 
            this.cboTimeRelation.Caption = "";
            this.cboTimeRelation.Location = new System.Drawing.Point(188, 60);
            this.cboTimeRelation.Name = "cboTimeRelation";
            this.cboTimeRelation.ShowCaption = false;
            this.cboTimeRelation.Size = new System.Drawing.Size(90, 24);
            this.cboTimeRelation.TabIndex = 6;
            // 
            // cboTimePeriod
            // 
            this.cboTimePeriod.Caption = "";
            this.cboTimePeriod.Location = new System.Drawing.Point(92, 60);
            this.cboTimePeriod.Name = "cboTimePeriod";
            this.cboTimePeriod.ShowCaption = false;
            this.cboTimePeriod.Size = new System.Drawing.Size(90, 24);
            this.cboTimePeriod.TabIndex = 5;
            // 
            // decTimePeriodCount
            // 
            this.decTimePeriodCount.Caption = "";
            this.decTimePeriodCount.Location = new System.Drawing.Point(26, 60);
            this.decTimePeriodCount.Name = "decTimePeriodCount";
            this.decTimePeriodCount.Precision = 0;
            this.decTimePeriodCount.ShowCaption = false;
            this.decTimePeriodCount.Size = new System.Drawing.Size(60, 24);
            this.decTimePeriodCount.TabIndex = 4;
            this.decTimePeriodCount.TextBoxHeight = 24;
            // 
            // cboRefDate
            // 
            this.cboRefDate.Caption = "";
            this.cboRefDate.Location = new System.Drawing.Point(54, 0);
            this.cboRefDate.Name = "cboRefDate";
            this.cboRefDate.ShowCaption = false;
            this.cboRefDate.Size = new System.Drawing.Size(224, 24);
            this.cboRefDate.TabIndex = 1;
            this.cboRefDate.ValueChanged += new System.EventHandler(this.cboRefDate_ValueChanged);
            // 
            // radTimeRelationSchedule
            // 
            this.radTimeRelationSchedule.Caption = "";
            this.radTimeRelationSchedule.Location = new System.Drawing.Point(3, 0);
            this.radTimeRelationSchedule.Name = "radTimeRelationSchedule";
            this.radTimeRelationSchedule.Size = new System.Drawing.Size(45, 24);
            this.radTimeRelationSchedule.TabIndex = 0;
            this.radTimeRelationSchedule.ValueChanged += new System.EventHandler(this.radButtonChanged);
            // 
            // radTimeRelationNext
            // 
            this.radTimeRelationNext.Caption = "";
            this.radTimeRelationNext.Location = new System.Drawing.Point(3, 60);
            this.radTimeRelationNext.Name = "radTimeRelationNext";
            this.radTimeRelationNext.Size = new System.Drawing.Size(16, 24);
            this.radTimeRelationNext.TabIndex = 3;
            this.radTimeRelationNext.ValueChanged += new System.EventHandler(this.radTimeRelationNext_ValueChanged);
            // 
            // cboCompany
            // 
            this.cboCompany.Caption = "";
            this.cboCompany.Location = new System.Drawing.Point(3, 150);
            this.cboCompany.Name = "cboCompany";
            this.cboCompany.Size = new System.Drawing.Size(420, 24);
            this.cboCompany.TabIndex = 5;
            // 
            // TaskPlanTrigger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.cboCompany);
            this.Controls.Add(this.pnlChoices);
            this.Controls.Add(this.lblCaption);
            this.Name = "TaskPlanTrigger";
            this.Size = new System.Drawing.Size(560, 313);
            this.Controls.SetChildIndex(this.lblCaption, 0);
            this.Controls.SetChildIndex(this.pnlChoices, 0);
            this.Controls.SetChildIndex(this.cboCompany, 0);
            this.pnlChoices.ResumeLayout(false);
            this.ResumeLayout(false);
        } //end InitializeComponent
        #endregion

        public override void Bind(DOBase doBase)
        {
            var doTaskPlan = doBase as DOTaskPlan;
            if (doTaskPlan != null)
            {
                try
                {
                    // IsBinding stays true until the finally block. While it is set, ValueChanged
                    // events raised by the assignments below neither call EnableControls early nor
                    // reset the specific date to the current time.
                    IsBinding = true;
                    var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    var bfCompany = GetBFCompany(CurrentUserContext);
                    // Schedule mode means TimeRelation is SpecificDate; the Next radio is set to
                    // the opposite, so exactly one of the two starts checked.
                    radTimeRelationSchedule.Value = doTaskPlan.TimeRelation == TaskPlanTimeRelation.SpecificDate;
                    radTimeRelationNext.Value = !radTimeRelationSchedule.Value;
                    var collectionTimeRelation = new DOBaseCollection();
                    // The relation combo offers just two lookups, fetched by member 30 and then
                    // 20, in that order.
                    collectionTimeRelation.Add(bfEnvironment.SelectLookupInternal(LookupInternalCollection.TaskPlanTimeRelation, 30));
                    collectionTimeRelation.Add(bfEnvironment.SelectLookupInternal(LookupInternalCollection.TaskPlanTimeRelation, 20));
                    cboTimeRelation.SetItems(collectionTimeRelation);
                    // Selection matches Member against the plan's enum value cast to int. If
                    // several lookups matched, the last would win; if none match, this loop makes
                    // no selection.
                    foreach (DOLookupInternal doLookup in collectionTimeRelation)
                    {
                        if (doLookup.Member == (int)doTaskPlan.TimeRelation)
                        {
                            cboTimeRelation.SelectedGuid = doLookup.Id;
                        } //if
                    } //foreach
                    dtSpecificDate.Value = doTaskPlan.SpecificDate;
                    decTimePeriodCount.Value = doTaskPlan.TimePeriodCount;
                    var collectionTimePeriod = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.TaskPlanTimePeriod, Guid.Empty, false);
                    cboTimePeriod.SetItems(collectionTimePeriod);
                    foreach (DOLookupInternal doLookup in collectionTimePeriod)
                    {
                        if (doLookup.Member == (int)doTaskPlan.TimePeriod)
                        {
                            cboTimePeriod.SelectedGuid = doLookup.Id;
                        } //if
                    } //foreach
                    var collectionRefDate = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.TaskPlanReferenceDate, Guid.Empty, false);
                    cboRefDate.SetItems(collectionRefDate);
                    foreach (DOLookupInternal doLookup in collectionRefDate)
                    {
                        // The Contains check makes sure only an Id that the combo actually holds
                        // is selected.
                        if (doLookup.Member == (int)doTaskPlan.ReferenceDate && cboRefDate.Contains(doLookup.Id))
                        {
                            cboRefDate.SelectedGuid = doLookup.Id;
                        } //if
                    } //foreach
                    var collectionTimeEnd =new DOBaseCollection();
                    foreach (DOLookupInternal doLookup in collectionRefDate)
                    {
                        // The next-mode reference list is the full reference list minus the Member
                        // 800100 entry, which only schedule mode uses together with the date box.
                        if (doLookup.Member!=800100)
                        {
                            collectionTimeEnd.Add(doLookup);
                        } //if
                    } //foreach

                    cboRefDateNext.SetItems(collectionTimeEnd);
                    foreach (DOLookupInternal doLookup in collectionRefDate)
                    {
                        // For a plan whose ReferenceDate is that excluded member, Contains fails
                        // and cboRefDateNext gets no selection from this loop.
                        if (doLookup.Member == (int)doTaskPlan.ReferenceDate && cboRefDateNext.Contains(doLookup.Id))
                        {
                            cboRefDateNext.SelectedGuid = doLookup.Id;
                        } //if
                    } //foreach
                    cboCompany.ClearItems();
                    // The company combo is rebuilt from dealerships for the plan's company, and
                    // then that company is selected.
                    cboCompany.AddItems(bfCompany.SelectDealerships(doTaskPlan.CompanyId, true));
                    cboCompany.SelectedGuid = doTaskPlan.CompanyId;
                    // Called directly because the guarded handlers skip it during binding; focus
                    // then goes to the first control of the active mode.
                    EnableControls();
                    if (radTimeRelationSchedule.Value)
                    {
                        cboRefDate.Focus();
                    }
                    else if (radTimeRelationNext.Value)
                    {
                        decTimePeriodCount.Focus();
                    } //if
                }
                finally
                {
                    IsBinding = false;
                }
                
            } //if
        } //end Bind

        public override void Fill(DOBase doBase)
        {
            var doTaskPlan = doBase as DOTaskPlan;
            if (doTaskPlan != null)
            {
                // In schedule mode TimeRelation is forced to SpecificDate and the reference comes
                // from cboRefDate. Otherwise both come from the next-mode combos.
                if (radTimeRelationSchedule.Value)
                {
                    doTaskPlan.TimeRelation = TaskPlanTimeRelation.SpecificDate;
                    var doRefDate = (DOLookupInternal)cboRefDate.SelectedValue;
                    doTaskPlan.ReferenceDate = (TaskPlanReferenceDate)doRefDate.Member;
                }
                else
                {
                    var doTimeRelation = (DOLookupInternal)cboTimeRelation.SelectedValue;
                    doTaskPlan.TimeRelation = (TaskPlanTimeRelation)doTimeRelation.Member;
                    var doRefDate = (DOLookupInternal)cboRefDateNext.SelectedValue;
                    doTaskPlan.ReferenceDate = (TaskPlanReferenceDate)doRefDate.Member;
                } //if
                // These values are written in both modes, so disabled or hidden controls still
                // feed SpecificDate, the count, the period and the company.
                doTaskPlan.SpecificDate = dtSpecificDate.Value;
                // The cast to int drops any fraction; for example, 2.7 becomes 2.
                doTaskPlan.TimePeriodCount = (int)decTimePeriodCount.Value;
                var doPeriod = (DOLookupInternal)cboTimePeriod.SelectedValue;
                doTaskPlan.TimePeriod = (TaskPlanTimePeriod)doPeriod.Member;
                doTaskPlan.CompanyId = cboCompany.SelectedGuid;
            } //if
        } //end Fill

        private void radButtonChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                EnableControls();
            } //if
        }

        private void radTimeRelationNext_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                EnableControls();
            } //if
        }
        private void cboRefDate_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                // A user change of reference date resets the date box to the environment's current
                // date and time before visibility is recomputed. During Bind this is skipped, so
                // the plan's stored date survives.
                var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                dtSpecificDate.Value = bfEnvironment.GetCurrentDateTime();
                EnableControls();
            } //if
        }

        /// <summary>
        /// Applies the mode rules. Schedule mode enables only cboRefDate and shows the date box
        /// when its selected entry's Member is 800100. Next mode does the reverse and always hides
        /// the date box. With neither radio set, nothing changes.
        /// </summary>
        private void EnableControls()
        {
            if (radTimeRelationSchedule.Value)
            {
                decTimePeriodCount.Enabled = false;
                cboTimePeriod.Enabled = false;
                cboTimeRelation.Enabled = false;
                cboRefDateNext.Enabled = false;
                cboRefDate.Enabled = true;
                var doSpecificDate = (DOLookupInternal)cboRefDate.SelectedValue;
                if (doSpecificDate.Member == 800100) //Specific time selected
                {
                    dtSpecificDate.Visible = true;
                }
                else
                {
                    dtSpecificDate.Visible = false;
                } //if
            }
            else if (radTimeRelationNext.Value)
            {
                cboRefDate.Enabled = false;
                dtSpecificDate.Visible = false;
                decTimePeriodCount.Enabled = true;
                cboTimePeriod.Enabled = true;
                cboTimeRelation.Enabled = true;
                cboRefDateNext.Enabled = true;
            } //if
        } //end EnableControls
    } //end Administration.TaskPlanTrigger
} //end namespace
