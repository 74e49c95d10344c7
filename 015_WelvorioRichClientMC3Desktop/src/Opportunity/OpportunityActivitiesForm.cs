/*
 * Shows the activities recorded against one vehicle and lets the user open, add or print them.
 * Commands come from three places: the add-activity drop-down menu, the Print button and the
 * embedded activity search control. All of them pass through CommandInvoke, which shows a wait
 * cursor while CommandInvokeInternal picks a branch by command. Records open in modal child forms
 * through ShowFormModal, which rebinds the activity list whenever a child reports a change and,
 * when a child closes with Retry, can chain into a follow-up sale or finance-application form.
 * Printing picks a report spec by activity type and checks the user's right to that spec first.
 */
using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Opportunity;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.RichClient.MC3Controls;
using System.Drawing;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
    /// <summary>
    /// Every command branch needs CurrentDataObject to be a DOVehicle; with any other object, or
    /// none, commands are ignored.
    /// </summary>
    public class OpportunityActivitiesForm : AppFormBase
    {
        #region Designer Fields

        private System.ComponentModel.IContainer components;
        private Panel m_pnlButtons;
        private AppButton m_btnClose;
        /// <summary>
        /// Supplies the selected activity for the Print, AddOpportunity and AddOpportunityActivity
        /// commands, and raises the CommandInvoked events that are routed to OnCommandInvoked; it
        /// is rebound whenever a child form reports a change.
        /// </summary>
        private OpportunityActivitySearch m_cOpportunityActivitySearch;
        /// <summary>
        /// Set up with AlwaysDropDown and with m_tsOpportunityActivities as its context menu, so it
        /// has no click handler of its own and works only through the menu items.
        /// </summary>
        private AppSplitButton m_btnAddActivity;
        /// <summary>
        /// Holds the fourteen add-activity items; BindFormData enables each one by security right
        /// before ReviewToolStrip is called on the menu.
        /// </summary>
        private ContextMenuStrip m_tsOpportunityActivities;
        private ToolStripMenuItem m_miActivityEnquiry;
        private ToolStripMenuItem m_miActivityTestDrive;
        private ToolStripMenuItem m_miActivityFeedback;
        private ToolStripMenuItem m_miActivityPassengerQuote;
        private ToolStripMenuItem m_miActivityFollowUp;
        private AppButton m_btnPrint;
        private ToolStripMenuItem m_miOpportunityPassengerFinanceApplication;
        private ToolStripMenuItem m_miActivityFinanceCalculationInquiry;
        private ToolStripMenuItem m_miActivityPriceMyTradeInTool;
        private ToolStripMenuItem m_miActivityGeneralNote;
        private ToolStripMenuItem m_miActivityOutgoingEmail;
        private ToolStripMenuItem m_miActivityIncomingEmail;
        private ToolStripMenuItem m_miActivityVehicleWanted;
        private ToolStripMenuItem m_miActivityOutgoingSMS;
        private ToolStripMenuItem m_miActivityIncomingSMS;

        #endregion

        #region Constructors

        /// <summary>
        /// Calls only InitializeComponent, so no user context or vehicle reaches the base and
        /// InitializeComponentApp is not run.
        /// </summary>
        public OpportunityActivitiesForm()
        {
            InitializeComponent();
        }

        public OpportunityActivitiesForm(ApplicationUserContext userContext, DOVehicle vehicle)
            : base(userContext, vehicle)
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the designer controls already exist when the base
            // form's setup runs.
            base.InitializeComponentApp();
        }

        #endregion

        #region Override Virtual Methods

        /// <summary>
        /// Ignores dataObject, so the caption is the same for every vehicle.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return Strings.OpportunityActivities;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Each item is enabled from one security right. Quote, finance application, test drive and
        /// price-my-trade have their own rights. The finance calculation item and the nine plain
        /// activity items share OpportFunctionsCreateOther.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            base.SetMenuItemEnabled(m_miActivityPassengerQuote, SecurityRight.OpportFunctionsCreateQuote);
            base.SetMenuItemEnabled(m_miOpportunityPassengerFinanceApplication, SecurityRight.OpportFunctionsCreateFinanceApp);
            base.SetMenuItemEnabled(m_miActivityFinanceCalculationInquiry, SecurityRight.OpportFunctionsCreateOther);
            base.SetMenuItemEnabled(m_miActivityTestDrive, SecurityRight.OpportFunctionsCreateTestDrive);
            base.SetMenuItemEnabled(m_miActivityPriceMyTradeInTool, SecurityRight.OpportFunctionsCreatePriceMyTrade);

            base.SetMenuItemEnabled(m_miActivityEnquiry, SecurityRight.OpportFunctionsCreateOther);
            base.SetMenuItemEnabled(m_miActivityFeedback, SecurityRight.OpportFunctionsCreateOther);
            base.SetMenuItemEnabled(m_miActivityFollowUp, SecurityRight.OpportFunctionsCreateOther);
            base.SetMenuItemEnabled(m_miActivityGeneralNote, SecurityRight.OpportFunctionsCreateOther);
            base.SetMenuItemEnabled(m_miActivityOutgoingEmail, SecurityRight.OpportFunctionsCreateOther);
            base.SetMenuItemEnabled(m_miActivityIncomingEmail, SecurityRight.OpportFunctionsCreateOther);
            base.SetMenuItemEnabled(m_miActivityOutgoingSMS, SecurityRight.OpportFunctionsCreateOther);
            base.SetMenuItemEnabled(m_miActivityIncomingSMS, SecurityRight.OpportFunctionsCreateOther);
            base.SetMenuItemEnabled(m_miActivityVehicleWanted, SecurityRight.OpportFunctionsCreateOther);

            // Called after every item's enabled state is set, so it sees the final states.
            base.ReviewToolStrip(m_tsOpportunityActivities);

            // The activity list shows the vehicle's activities in its layout's columns.
            m_cOpportunityActivitySearch.Bind(dataObject);
        }

        #endregion

        #region Menu Event Handlers

        /// <summary>
        /// Each menu handler below wraps one EventCommand in CommandEventArgs and passes it to
        /// CommandInvoke with the menu item as sender; the command decides which branch of
        /// CommandInvokeInternal runs.
        /// </summary>
        private void m_miActivityFollowUp_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityFollowUp);
            this.CommandInvoke(sender, eventArgs);
        }

        private void m_miActivityEnquiry_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityEnquiry);
            this.CommandInvoke(sender, eventArgs);
        }
        /// <summary>
        /// Wired to m_miActivityTestDrive even though its name says Opportunity; several handlers
        /// below follow the same naming, so find them through the Click wiring in
        /// InitializeComponent.
        /// </summary>
        private void m_miOpportunityTestDrive_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityTestDrive);
            this.CommandInvoke(sender, eventArgs);
        }
        private void m_miActivityVehicleWanted_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityVehicleWanted);
            this.CommandInvoke(sender, eventArgs);
        }
        private void m_miOpportunityPassengerFinApp_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityPassengerFinancialApplication);
            this.CommandInvoke(sender, eventArgs);
        }

        private void m_miActivityFinanceCalculationInquiry_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityFinanceCalculationInquiry);
            this.CommandInvoke(sender, eventArgs);
        }

        private void m_miActivityPassengerQuote_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityPassengerQuote);
            this.CommandInvoke(sender, eventArgs);
        }

        private void m_miOpportunityNote_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityGeneralNote);
            this.CommandInvoke(sender, eventArgs);
        }

        private void m_miOpportunityOutgoingEmail_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityOutgoingEmail);
            this.CommandInvoke(sender, eventArgs);
        }

        private void m_miOpportunityIncomingEmail_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityIncomingEmail);
            this.CommandInvoke(sender, eventArgs);
        }

        private void m_miOpportunityPriceMyTradeInTool_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityPriceMyTradeIn);
            this.CommandInvoke(sender, eventArgs);
        }

        private void m_miOpportunityFeedback_Click(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityFeedback);
            this.CommandInvoke(sender, eventArgs);
        }

        private void m_miOpportunityOutgoingSMS_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityOutgoingSMS);
            this.CommandInvoke(sender, eventArgs);
        }

        private void m_miOpportunityIncomingSMS_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.ActivityIncomingSMS);
            this.CommandInvoke(sender, eventArgs);
        }

        /// <summary>
        /// Wired to the Print button. With no row selected nothing is raised. The activity Id put
        /// into the event is not read by the Print branch, which takes the selection from the
        /// search control again.
        /// </summary>
        private void m_miOpportunityAttachment_Click(object sender, EventArgs e)
        {
            DOOpportunityActivity doActivity = m_cOpportunityActivitySearch.SelectedOpportunityActivity;

            if (doActivity != null)
            {
                CommandEventArgs eventArgs = new CommandEventArgs(EventCommand.Print, doActivity.Id);
                this.CommandInvoke(sender, eventArgs);
            }
        }

        #endregion

        #region CommandInvoked Event Handlers

        /// <summary>
        /// AddOpportunity and AddOpportunityActivity are handled in CommandInvokeInternal but are
        /// raised by none of this form's menu handlers; they come in here from the search control
        /// and join the same dispatch as the menu.
        /// </summary>
        private void OnCommandInvoked(object sender, CommandEventArgs e)
        {
            this.CommandInvoke(sender, e);
        }

        /// <summary>
        /// Attached to ObjectChanged on every child form opened here. The event data is ignored,
        /// and the list is rebound to this form's current data object so it is reloaded after the
        /// child reports a change.
        /// </summary>
        private void OnObjectSelecting(object sender, DataObjectEventArgs e)
        {
            m_cOpportunityActivitySearch.Bind(this.CurrentDataObject);
        }

        #endregion

        #region Private Command Handlers

        /// <summary>
        /// The finally block restores the default cursor even when the handler throws, so an error
        /// does not leave the wait cursor showing; the exception itself still propagates.
        /// </summary>
        void CommandInvoke(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                CommandInvokeInternal(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Branches by command in this order: finance calculation, quote and finance application
        /// each create a new record; the eleven plain activity commands create an activity of the
        /// matching type; AddOpportunity and AddOpportunityActivity act on the selected row; Print
        /// prints that row. Unlisted commands fall through with no effect.
        /// </summary>
        void CommandInvokeInternal(object sender, CommandEventArgs e)
        {
            // A null or non-vehicle current object skips every branch, including Print.
            DOVehicle doVehicle = this.CurrentDataObject as DOVehicle;

            if (doVehicle != null)
            {
                // Each create branch builds a new record through BFTrade from the current vehicle
                // and opens it through ShowFormModal, so the rebind and Retry handling apply to
                // it.
                if (e.Command == EventCommand.ActivityFinanceCalculationInquiry)
                {
                    DOOpportunityActivityFinanceCalc doFinAct = this.GetBFTrade(this.CurrentUserContext).CreateFinanceCalc(null, doVehicle);
                    Tools.FinanceCalculatorForm financeCalcForm = new Tools.FinanceCalculatorForm(this.CurrentUserContext, doFinAct);
                    this.ShowFormModal(financeCalcForm);
                }

                else if (e.Command == EventCommand.ActivityPassengerQuote)
                {
                    // Quote and finance application both create a DOSale and differ only by
                    // SaleRecordType; the same record type later picks the form in
                    // OnActivityResultInvoked.
                    DOSale doSale = this.GetBFTrade(this.CurrentUserContext).CreateSale(SaleRecordType.Quote, null, doVehicle);
                    Sale.PassengerQuoteForm passengerQuoteForm = new Sale.PassengerQuoteForm(this.CurrentUserContext, doSale);
                    this.ShowFormModal(passengerQuoteForm);
                }

                else if (e.Command == EventCommand.ActivityPassengerFinancialApplication)
                {
                    DOSale doSale = this.GetBFTrade(this.CurrentUserContext).CreateSale(SaleRecordType.FinanceApp, null, doVehicle);
                    Sale.PassengerFinanceAppForm passengerFinanceAppForm = new Sale.PassengerFinanceAppForm(this.CurrentUserContext, doSale);
                    this.ShowFormModal(passengerFinanceAppForm);
                }

                else if (e.Command == EventCommand.ActivityTestDrive ||
                    e.Command == EventCommand.ActivityPriceMyTradeIn ||
                    e.Command == EventCommand.ActivityEnquiry ||
                    e.Command == EventCommand.ActivityFeedback ||
                    e.Command == EventCommand.ActivityFollowUp ||
                    e.Command == EventCommand.ActivityGeneralNote ||
                    e.Command == EventCommand.ActivityOutgoingEmail ||
                    e.Command == EventCommand.ActivityIncomingEmail ||
                    e.Command == EventCommand.ActivityOutgoingSMS ||
                    e.Command == EventCommand.ActivityIncomingSMS ||
                    e.Command == EventCommand.ActivityVehicleWanted)
                {
                    // Every command admitted by the condition above has its own mapping below, so
                    // this Sale value is always replaced; for example, ActivityFeedback ends as
                    // OpportunityActivityType.Feedback.
                    OpportunityActivityType activityType = OpportunityActivityType.Sale;
                    if (e.Command == EventCommand.ActivityTestDrive)
                        activityType = OpportunityActivityType.TestDrive;
                    else if (e.Command == EventCommand.ActivityPriceMyTradeIn)
                        activityType = OpportunityActivityType.PriceMyTrade;
                    else if (e.Command == EventCommand.ActivityEnquiry)
                        activityType = OpportunityActivityType.Enquiry;
                    else if (e.Command == EventCommand.ActivityFeedback)
                        activityType = OpportunityActivityType.Feedback;
                    else if (e.Command == EventCommand.ActivityFollowUp)
                        activityType = OpportunityActivityType.FollowUp;
                    else if (e.Command == EventCommand.ActivityGeneralNote)
                        activityType = OpportunityActivityType.Note;
                    else if (e.Command == EventCommand.ActivityOutgoingEmail)
                        activityType = OpportunityActivityType.OutgoingEmail;
                    else if (e.Command == EventCommand.ActivityIncomingEmail)
                        activityType = OpportunityActivityType.IncomingEmail;
                    else if (e.Command == EventCommand.ActivityOutgoingSMS)
                        activityType = OpportunityActivityType.OutgoingSMS;
                    else if (e.Command == EventCommand.ActivityIncomingSMS)
                        activityType = OpportunityActivityType.IncomingSMS;
                    else if (e.Command == EventCommand.ActivityVehicleWanted)
                        activityType = OpportunityActivityType.VehicleWanted;

                    DOOpportunityActivity doActivity = this.GetBFTrade(this.CurrentUserContext).CreateOpportunityActivity(activityType, null, doVehicle);
                    // The factory picks the form for the activity type, so this one call covers
                    // all eleven types.
                    AppFormBase form = OpportunityActivityFormBase.CreateOpportunityActivityForm(this.CurrentUserContext, doActivity);
                    this.ShowFormModal(form);
                }
                else if (e.Command == EventCommand.AddOpportunity)
                {
                    // This branch opens the selected existing activity in its own form through
                    // DisplayOpportunityActivityForm; with no selection nothing happens.
                    DOOpportunityActivity doOppAct = m_cOpportunityActivitySearch.SelectedOpportunityActivity;
                    if (doOppAct != null)
                    {
                        this.DisplayOpportunityActivityForm(doOppAct);
                    }
                }
                else if (e.Command == EventCommand.AddOpportunityActivity)
                {
                    DOOpportunityActivity doOppAct = m_cOpportunityActivitySearch.SelectedOpportunityActivity;
                    if (doOppAct != null)
                    {
                        // Loads the opportunity that owns the selected activity and shows it with
                        // ShowDialog rather than ShowFormModal. Only the ObjectChanged rebind is
                        // attached, so a Retry result from this form starts no follow-up.
                        DOOpportunity doOpp = this.GetBFTrade(this.CurrentUserContext).SelectOpportunity(doOppAct.OpportId, true);
                        Opportunity.OpportunityForm oppForm = new Opportunity.OpportunityForm(this.CurrentUserContext, doOpp);
                        oppForm.ObjectChanged += new DataObjectEventHandler(OnObjectSelecting);
                        oppForm.ShowDialog(this);
                    }
                }
                else if (e.Command == EventCommand.Print)
                {
                    // Print reads the selection again instead of using the Id carried by the
                    // event.
                    DOOpportunityActivity doOppAct = m_cOpportunityActivitySearch.SelectedOpportunityActivity;
                    if (doOppAct != null)
                    {
                        OpenAttachment(doOppAct);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a follow-up record for doOppAct under doOpportunity. resultType is matched against
        /// the Strings result captions, and an unmatched caption keeps the Enquiry default.
        /// ShowFormModal calls it only with the passenger sale or finance application caption,
        /// which gives Sale or FinanceApp.
        /// </summary>
        void OnActivityResultInvoked(string resultType, DOOpportunity doOpportunity, DOOpportunityActivity doOppAct)
        {
            OpportunityActivityType activityType = OpportunityActivityType.Enquiry;

            if (resultType == Strings.ActivityResultPassengerSale)
                activityType = OpportunityActivityType.Sale;
            else if (resultType == Strings.ActivityResultPassengerQuote)
                activityType = OpportunityActivityType.Quote;
            else if (resultType == Strings.ActivitiyResultPassengerFinApp)
                activityType = OpportunityActivityType.FinanceApp;
            else if (resultType == Strings.ActivityResultTestDrive)
                activityType = OpportunityActivityType.TestDrive;
            else if (resultType == Strings.ActivityResultPriceMyTrade)
                activityType = OpportunityActivityType.PriceMyTrade;
            else if (resultType == Strings.ActivityResultEnquiry)
                activityType = OpportunityActivityType.Enquiry;
            else if (resultType == Strings.ActivityResultFeedback)
                activityType = OpportunityActivityType.Feedback;
            else if (resultType == Strings.ActivityResultFollowUp)
                activityType = OpportunityActivityType.FollowUp;
            else if (resultType == Strings.ActivityResultGeneralNote)
                activityType = OpportunityActivityType.Note;
            else if (resultType == Strings.ActivityResultOutgoingEmail)
                activityType = OpportunityActivityType.OutgoingEmail;
            else if (resultType == Strings.ActivityResultIncomingEmail)
                activityType = OpportunityActivityType.IncomingEmail;
            else if (resultType == Strings.ActivityResultOutgoingSMS)
                activityType = OpportunityActivityType.OutgoingSMS;
            else if (resultType == Strings.ActivityResultIncomingSMS)
                activityType = OpportunityActivityType.IncomingSMS;
                    
            // A null result ends here with no form shown. The runtime type of the source entity
            // picks the form; the finance calculation test comes first, so a source that matches
            // more than one cast opens the calculator.
            DOOpportunityActivityResult doActivityResult = GetBFTrade(this.CurrentUserContext).CreateOpportunityActivityResult(activityType, doOppAct);
            if(doActivityResult != null)
            {
                DOOpportunityActivityFinanceCalc doOppFinActivity = doActivityResult.SourceEntity as DOOpportunityActivityFinanceCalc;
                DOOpportunityActivity doOpportunityActivity = doActivityResult.SourceEntity as DOOpportunityActivity;
                DOSale doSale = doActivityResult.SourceEntity as DOSale;
                
                if (doOppFinActivity != null)
                {
                    // Finance calculation and activity sources are tied to the owning opportunity
                    // and flagged as child activities before their form opens; the sale branches
                    // below set OpportId only.
                    doOppFinActivity.OpportId = doOpportunity.OpportId;
                    doOppFinActivity.IsChildActivity = true;
                    Tools.FinanceCalculatorForm CalcForm = new Tools.FinanceCalculatorForm(this.CurrentUserContext, doOppFinActivity);
                    this.ShowFormModal(CalcForm);
                }
                else if (doOpportunityActivity != null)
                {
                    doOpportunityActivity.OpportId = doOpportunity.OpportId;
                    doOpportunityActivity.IsChildActivity = true;
                    
                    OpportunityActivityFormBase OppActForm = OpportunityActivityFormBase.CreateOpportunityActivityForm(this.CurrentUserContext, doOpportunityActivity);

                    // Goes through ShowFormModal again, so if this form also closes with Retry, it
                    // can chain into a further follow-up.
                    this.ShowFormModal(OppActForm);
                    
                }
                else if (doSale != null && doSale.RecordType == SaleRecordType.Sale)
                {
                    // A DOSale whose RecordType is not Sale, Quote or FinanceApp matches none of
                    // these branches and opens nothing.
                    doSale.OpportId = doOpportunity.OpportId;
                    Sale.PassengerSaleForm passengerSaleForm = new Sale.PassengerSaleForm(this.CurrentUserContext, doSale);
                    this.ShowFormModal(passengerSaleForm);
                }
                else if (doSale != null && doSale.RecordType == SaleRecordType.Quote)
                {
                    doSale.OpportId = doOpportunity.OpportId;
                    Sale.PassengerQuoteForm passengerQuoteForm = new Sale.PassengerQuoteForm(this.CurrentUserContext, doSale);
                    this.ShowFormModal(passengerQuoteForm);
                }
                else if (doSale != null && doSale.RecordType == SaleRecordType.FinanceApp)
                {
                    doSale.OpportId = doOpportunity.OpportId;
                    Sale.PassengerFinanceAppForm passengerFinanceAppForm = new Sale.PassengerFinanceAppForm(this.CurrentUserContext, doSale);
                    this.ShowFormModal(passengerFinanceAppForm);
                }
            }
        }

        /// <summary>
        /// Reloads the record by the activity's Id, with the loader chosen by ActivityType. Sale,
        /// quote and finance application all load a DOSale by that Id, the finance calculation
        /// loads its own record, and the eleven plain types reload the activity. Any other type
        /// opens nothing.
        /// </summary>
        void DisplayOpportunityActivityForm(DOOpportunityActivity doOpportunityActivity)
        {
            BFTrade boTrade = GetBFTrade(this.CurrentUserContext);

            if (doOpportunityActivity.ActivityType == OpportunityActivityType.Sale)
            {
                DOSale doSale = boTrade.SelectSale(doOpportunityActivity.Id, true);
                Sale.PassengerSaleForm passengerSaleForm = new Sale.PassengerSaleForm(this.CurrentUserContext, doSale);
                this.ShowFormModal(passengerSaleForm);
            }
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.FinanceCalc)
            {
                DOOpportunityActivityFinanceCalc doFinAct = boTrade.SelectFinanceCalc(doOpportunityActivity.Id, true);
                Tools.FinanceCalculatorForm financeCalcForm = new Tools.FinanceCalculatorForm(this.CurrentUserContext, doFinAct);
                this.ShowFormModal(financeCalcForm);
            }
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.Quote)
            {
                DOSale doSale = boTrade.SelectSale(doOpportunityActivity.Id, true);
                Sale.PassengerQuoteForm passengerQuoteForm = new Sale.PassengerQuoteForm(this.CurrentUserContext, doSale);
                this.ShowFormModal(passengerQuoteForm); 
            }
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.FinanceApp)
            {
                DOSale doSale = boTrade.SelectSale(doOpportunityActivity.Id, true);
                Sale.PassengerFinanceAppForm passengerFinanceAppForm = new Sale.PassengerFinanceAppForm(this.CurrentUserContext, doSale);
                this.ShowFormModal(passengerFinanceAppForm);
            }
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.TestDrive ||
                doOpportunityActivity.ActivityType == OpportunityActivityType.PriceMyTrade ||
                doOpportunityActivity.ActivityType == OpportunityActivityType.Enquiry ||
                doOpportunityActivity.ActivityType == OpportunityActivityType.Feedback ||
                doOpportunityActivity.ActivityType == OpportunityActivityType.FollowUp ||
                doOpportunityActivity.ActivityType == OpportunityActivityType.Note ||
                doOpportunityActivity.ActivityType == OpportunityActivityType.OutgoingEmail ||
                doOpportunityActivity.ActivityType == OpportunityActivityType.IncomingEmail ||
                doOpportunityActivity.ActivityType == OpportunityActivityType.OutgoingSMS ||
                doOpportunityActivity.ActivityType == OpportunityActivityType.IncomingSMS ||
                doOpportunityActivity.ActivityType == OpportunityActivityType.VehicleWanted)
            {
                DOOpportunityActivity doActivity = boTrade.SelectOpportunityActivity(doOpportunityActivity.Id, true);

                // Guid.Empty means no vehicle is linked; otherwise the vehicle is loaded and
                // attached before the form is built.
                if (doActivity.VehicleId != Guid.Empty)
                {
                    BFVehicle boVehicle = GetBFVehicle(this.CurrentUserContext);
                    doActivity.Vehicle = boVehicle.SelectVehicle(doActivity.VehicleId, true);
                }

                AppFormBase form = OpportunityActivityFormBase.CreateOpportunityActivityForm(this.CurrentUserContext, doActivity);
                this.ShowFormModal(form);
            }
        }
        /// <summary>
        /// Prints the selected activity with a report spec chosen by type, after checking the
        /// user's right to that spec; without the right an error message is shown instead.
        /// VehicleWanted and any other unlisted type match no branch, so printing them does
        /// nothing.
        /// </summary>
        void OpenAttachment(DOOpportunityActivity doOppAct)
        {
            BFTrade boTrade = GetBFTrade(this.CurrentUserContext);

            if (doOppAct.ActivityType == OpportunityActivityType.Quote ||
                   doOppAct.ActivityType == OpportunityActivityType.FinanceApp ||
                   doOppAct.ActivityType == OpportunityActivityType.Sale
                )
            {
                // The enclosing condition admits only the three types mapped below, so Guid.Empty
                // is always replaced. For example, a Quote activity prints with
                // ReportSpecId_OpportunityQuote against the DOSale loaded by the activity's Id.
                Guid reportSpecId = Guid.Empty;

                if (doOppAct.ActivityType == OpportunityActivityType.Sale)
                    reportSpecId = ExternalConstants.ReportSpecId_VOSA;
                else if (doOppAct.ActivityType == OpportunityActivityType.Quote)
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityQuote;
                else if (doOppAct.ActivityType == OpportunityActivityType.FinanceApp)
                    reportSpecId = ExternalConstants.ReportSpecId_FinanceApplication;

                if (this.HasSecurityRight(reportSpecId))
                {
                    DOSale doSale = boTrade.SelectSale(doOppAct.Id, true);
                    DOReportSpec doReportSpec = GetBFEnvironment(this.CurrentUserContext).SelectReportSpec(reportSpecId);
                    this.CommandReportLaunch(doReportSpec, doSale);
                }

                else
                {
                    this.ShowMessage(Strings.MessageNoPrintTitle, Strings.MessageNoPrintText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (
                    doOppAct.ActivityType == OpportunityActivityType.FinanceCalc
                )
            {
                // A finance calculation has a single report spec and prints its own reloaded
                // record rather than a sale.
                Guid reportSpecId = ExternalConstants.ReportSpecId_FinanceQuote;

                if (this.HasSecurityRight(reportSpecId))
                {
                    DOOpportunityActivityFinanceCalc doOpportunityActivity = boTrade.SelectFinanceCalc(doOppAct.Id, true);
                    DOReportSpec doReportSpec = GetBFEnvironment(this.CurrentUserContext).SelectReportSpec(reportSpecId);
                    this.CommandReportLaunch(doReportSpec, doOpportunityActivity); 
                }

                else
                {
                    this.ShowMessage(Strings.MessageNoPrintTitle, Strings.MessageNoPrintText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (
                doOppAct.ActivityType == OpportunityActivityType.TestDrive ||
                doOppAct.ActivityType == OpportunityActivityType.PriceMyTrade ||
                doOppAct.ActivityType == OpportunityActivityType.Enquiry ||
                doOppAct.ActivityType == OpportunityActivityType.Feedback ||
                doOppAct.ActivityType == OpportunityActivityType.FollowUp ||
                doOppAct.ActivityType == OpportunityActivityType.Note ||
                doOppAct.ActivityType == OpportunityActivityType.OutgoingEmail ||
                doOppAct.ActivityType == OpportunityActivityType.IncomingEmail ||
                doOppAct.ActivityType == OpportunityActivityType.OutgoingSMS ||
                doOppAct.ActivityType == OpportunityActivityType.IncomingSMS
                )
            {
                // Each of the ten types admitted above maps to its own spec, so the empty value is
                // always replaced before the right check.
                Guid reportSpecId = Guid.Empty;

                if (doOppAct.ActivityType == OpportunityActivityType.TestDrive)
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityTestDrive;
                else if (doOppAct.ActivityType == OpportunityActivityType.PriceMyTrade)
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityPriceMyTrade;
                else if (doOppAct.ActivityType == OpportunityActivityType.Enquiry)
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityEnquiry;
                else if (doOppAct.ActivityType == OpportunityActivityType.Feedback)
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityFeedback;
                else if (doOppAct.ActivityType == OpportunityActivityType.FollowUp)
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityFollowUp;
                else if (doOppAct.ActivityType == OpportunityActivityType.Note)
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityNote;
                else if (doOppAct.ActivityType == OpportunityActivityType.OutgoingEmail)
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityOutgoingEmail;
                else if (doOppAct.ActivityType == OpportunityActivityType.IncomingEmail)
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityIncomingEmail;
                else if (doOppAct.ActivityType == OpportunityActivityType.OutgoingSMS)
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityOutgoingSMS;
                else if (doOppAct.ActivityType == OpportunityActivityType.IncomingSMS)
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityIncomingSMS;


                if (this.HasSecurityRight(reportSpecId))
                {
                    DOOpportunityActivity doOpportunityActivity = boTrade.SelectOpportunityActivity(doOppAct.Id, true);
                    // As in DisplayOpportunityActivityForm, a linked vehicle is loaded and
                    // attached so the report receives it with the activity.
                    if (doOpportunityActivity.VehicleId != Guid.Empty)
                    {
                        BFVehicle boVehicle = GetBFVehicle(this.CurrentUserContext);
                        doOpportunityActivity.Vehicle = boVehicle.SelectVehicle(doOpportunityActivity.VehicleId, true);
                    }
                    DOReportSpec doReportSpec = GetBFEnvironment(this.CurrentUserContext).SelectReportSpec(reportSpecId);
                    this.CommandReportLaunch(doReportSpec, doOpportunityActivity);
                }
                else
                {
                    this.ShowMessage(Strings.MessageNoPrintTitle, Strings.MessageNoPrintText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Every child form opened from the dispatch and follow-up paths goes through here.
        /// ObjectChanged is hooked to OnObjectSelecting before ShowDialog, so changes made while
        /// the dialog is open rebind the list. A Retry result with the passenger sale or finance
        /// application command asks for a follow-up record; any other command or result ends here.
        /// </summary>
        void ShowFormModal(AppFormBase form)
        {
            form.ObjectChanged += new DataObjectEventHandler(OnObjectSelecting);
            DialogResult dialogResult = form.ShowDialog(this);
            if (dialogResult == DialogResult.Retry)
            {
                if (form.CurrentCommand == Strings.ActivityResultPassengerSale ||
                    form.CurrentCommand == Strings.ActivitiyResultPassengerFinApp)
                {
                    // Finds the activity for the child's data object among the search control's
                    // rows. If it is not there, or its opportunity does not load, no follow-up
                    // form opens.
                    DOOpportunityActivity doActivityResult = this.m_cOpportunityActivitySearch.GetActivityResult(form.CurrentDataObject.Id);
                    DOOpportunity doOpportunity = null; 
                    if(doActivityResult != null)
                    {
                        doOpportunity = this.GetBFTrade(this.CurrentUserContext).SelectOpportunity(doActivityResult.OpportId, false);
                    }
                    if(doOpportunity != null && doActivityResult != null)
                    {
                        OnActivityResultInvoked(form.CurrentCommand, doOpportunity, doActivityResult);
                    }
                }
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container, which also owns the context menu created with it, only
        /// when disposal is explicit.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout and wiring: the split button opens m_tsOpportunityActivities,
        /// each menu item's Click goes to its handler, Print goes to
        /// m_miOpportunityAttachment_Click and the search control's CommandInvoked goes to
        /// OnCommandInvoked. The Fill-docked search control is added before the Bottom-docked
        /// button panel, so the panel docks first and the list takes only the remaining space.
        /// Close carries DialogResult.Cancel and is the CancelButton, so Escape closes the form;
        /// equal minimum and maximum sizes stop the window from resizing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_pnlButtons = new Panel();
            this.m_btnPrint = new AppButton();
            this.m_btnAddActivity = new AppSplitButton();
            this.m_tsOpportunityActivities = new ContextMenuStrip(this.components);
            this.m_miActivityEnquiry = new ToolStripMenuItem();
            this.m_miActivityTestDrive = new ToolStripMenuItem();
            this.m_miActivityPriceMyTradeInTool = new ToolStripMenuItem();
            this.m_miActivityFeedback = new ToolStripMenuItem();
            this.m_miActivityFinanceCalculationInquiry = new ToolStripMenuItem();
            this.m_miActivityPassengerQuote = new ToolStripMenuItem();
            this.m_miOpportunityPassengerFinanceApplication = new ToolStripMenuItem();
            this.m_miActivityFollowUp = new ToolStripMenuItem();
            this.m_miActivityGeneralNote = new ToolStripMenuItem();
            this.m_miActivityOutgoingEmail = new ToolStripMenuItem();
            this.m_miActivityIncomingEmail = new ToolStripMenuItem();
            this.m_miActivityOutgoingSMS = new ToolStripMenuItem();
            this.m_miActivityIncomingSMS = new ToolStripMenuItem();
            this.m_miActivityVehicleWanted = new ToolStripMenuItem();
            this.m_btnClose = new AppButton();
            this.m_cOpportunityActivitySearch = new OpportunityActivitySearch();
            this.m_pnlButtons.SuspendLayout();
            this.m_tsOpportunityActivities.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlButtons
            // 
            this.m_pnlButtons.Controls.Add(this.m_btnPrint);
            this.m_pnlButtons.Controls.Add(this.m_btnAddActivity);
            this.m_pnlButtons.Controls.Add(this.m_btnClose);
            this.m_pnlButtons.Dock = DockStyle.Bottom;
            this.m_pnlButtons.Location = new Point(3, 437);
            this.m_pnlButtons.Name = "m_pnlButtons";
            this.m_pnlButtons.Size = new Size(675, 32);
            this.m_pnlButtons.TabIndex = 1;
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.Caption = Strings.ButtonPrint;
            this.m_btnPrint.Location = new Point(135, 3);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new Size(93, 26);
            this.m_btnPrint.TabIndex = 4;
            this.m_btnPrint.Click += new EventHandler(this.m_miOpportunityAttachment_Click);
            // 
            // m_btnAddActivity
            // 
            this.m_btnAddActivity.AlwaysDropDown = true;
            this.m_btnAddActivity.ClickedImage = Strings.SplitButtonClickedImage;
            this.m_btnAddActivity.ContextMenuStrip = this.m_tsOpportunityActivities;
            this.m_btnAddActivity.DisabledImage = Strings.SplitButtonDisabledImage;
            this.m_btnAddActivity.FocusedImage = Strings.SplitButtonFocusedImage;
            this.m_btnAddActivity.HoverImage = Strings.SplitButtonHoverImage;
            this.m_btnAddActivity.ImageAlign = ContentAlignment.MiddleRight;
            this.m_btnAddActivity.ImageKey = "SplitButtonNormalImage";
            this.m_btnAddActivity.Location = new Point(12, 3);
            this.m_btnAddActivity.Name = "m_btnAddActivity";
            this.m_btnAddActivity.NormalImage = Strings.SplitButtonNormalImage;
            this.m_btnAddActivity.Size = new Size(117, 26);
            this.m_btnAddActivity.TabIndex = 3;
            this.m_btnAddActivity.Text = Strings.ButtonAddActivity;
            this.m_btnAddActivity.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.m_btnAddActivity.UseVisualStyleBackColor = true;
            // 
            // m_tsOpportunityActivities
            // 
            this.m_tsOpportunityActivities.Items.AddRange(new ToolStripItem[] {
                this.m_miActivityEnquiry,
                this.m_miActivityTestDrive,
                this.m_miActivityPriceMyTradeInTool,
                this.m_miActivityFeedback,
                this.m_miActivityFinanceCalculationInquiry,
                this.m_miActivityPassengerQuote,
                this.m_miOpportunityPassengerFinanceApplication,
                this.m_miActivityFollowUp,
                this.m_miActivityGeneralNote,
                this.m_miActivityOutgoingEmail,
                this.m_miActivityIncomingEmail,
                this.m_miActivityOutgoingSMS,
                this.m_miActivityIncomingSMS,
                this.m_miActivityVehicleWanted});
            this.m_tsOpportunityActivities.Name = "m_tsOpportunityActivities";
            this.m_tsOpportunityActivities.Size = new Size(189, 334);
            // 
            // m_miActivityEnquiry
            // 
            this.m_miActivityEnquiry.Image = Images.Enquiry;
            this.m_miActivityEnquiry.Name = "m_miActivityEnquiry";
            this.m_miActivityEnquiry.Size = new Size(188, 22);
            this.m_miActivityEnquiry.Text = Strings.MenuActivityEnquiry;
            this.m_miActivityEnquiry.Click += new EventHandler(this.m_miActivityEnquiry_Click);
            // 
            // m_miActivityTestDrive
            // 
            this.m_miActivityTestDrive.Image = Images.TestDrive;
            this.m_miActivityTestDrive.Name = "m_miActivityTestDrive";
            this.m_miActivityTestDrive.Size = new Size(188, 22);
            this.m_miActivityTestDrive.Text = Strings.MenuActivityTestDrive;
            this.m_miActivityTestDrive.Click += new EventHandler(this.m_miOpportunityTestDrive_Click);
            // 
            // m_miActivityPriceMyTradeInTool
            // 
            this.m_miActivityPriceMyTradeInTool.Image = Images.PriceMyTrade;
            this.m_miActivityPriceMyTradeInTool.Name = "m_miActivityPriceMyTradeInTool";
            this.m_miActivityPriceMyTradeInTool.Size = new Size(188, 22);
            this.m_miActivityPriceMyTradeInTool.Text = Strings.MenuActivityPriceMyTrade;
            this.m_miActivityPriceMyTradeInTool.Click += new EventHandler(this.m_miOpportunityPriceMyTradeInTool_Click);
            // 
            // m_miActivityFeedback
            // 
            this.m_miActivityFeedback.Image = Images.Feedback;
            this.m_miActivityFeedback.Name = "m_miActivityFeedback";
            this.m_miActivityFeedback.Size = new Size(188, 22);
            this.m_miActivityFeedback.Text = Strings.MenuActivityFeedback;
            this.m_miActivityFeedback.Click += new EventHandler(this.m_miOpportunityFeedback_Click);
            // 
            // m_miActivityFinanceCalculationInquiry
            // 
            this.m_miActivityFinanceCalculationInquiry.Image = Images.FinanceCalculator;
            this.m_miActivityFinanceCalculationInquiry.Name = "m_miActivityFinanceCalculationInquiry";
            this.m_miActivityFinanceCalculationInquiry.Size = new Size(188, 22);
            this.m_miActivityFinanceCalculationInquiry.Text = Strings.MenuActivityFinanceCalculation;
            this.m_miActivityFinanceCalculationInquiry.Click += new EventHandler(this.m_miActivityFinanceCalculationInquiry_Click);
            // 
            // m_miActivityPassengerQuote
            // 
            this.m_miActivityPassengerQuote.Image = Images.Quote;
            this.m_miActivityPassengerQuote.Name = "m_miActivityPassengerQuote";
            this.m_miActivityPassengerQuote.Size = new Size(188, 22);
            this.m_miActivityPassengerQuote.Text = Strings.MenuActivityPassengerQuote;
            this.m_miActivityPassengerQuote.Click += new EventHandler(this.m_miActivityPassengerQuote_Click);
            // 
            // m_miOpportunityPassengerFinanceApplication
            // 
            this.m_miOpportunityPassengerFinanceApplication.Image = Images.FinanceApplication;
            this.m_miOpportunityPassengerFinanceApplication.Name = "m_miOpportunityPassengerFinanceApplication";
            this.m_miOpportunityPassengerFinanceApplication.Size = new Size(188, 22);
            this.m_miOpportunityPassengerFinanceApplication.Text = Strings.MenuActivityPassengerFinanceApplication;
            this.m_miOpportunityPassengerFinanceApplication.Click += new EventHandler(this.m_miOpportunityPassengerFinApp_Click);
            // 
            // m_miActivityFollowUp
            // 
            this.m_miActivityFollowUp.Image = Images.FollowUp;
            this.m_miActivityFollowUp.Name = "m_miActivityFollowUp";
            this.m_miActivityFollowUp.Size = new Size(188, 22);
            this.m_miActivityFollowUp.Text = Strings.MenuActivityFollowUp;
            this.m_miActivityFollowUp.Click += new EventHandler(this.m_miActivityFollowUp_Click);
            // 
            // m_miActivityGeneralNote
            // 
            this.m_miActivityGeneralNote.Image = Images.Note;
            this.m_miActivityGeneralNote.Name = "m_miActivityGeneralNote";
            this.m_miActivityGeneralNote.Size = new Size(188, 22);
            this.m_miActivityGeneralNote.Text = Strings.MenuActivityGeneralNote;
            this.m_miActivityGeneralNote.Click += new EventHandler(this.m_miOpportunityNote_Click);
            // 
            // m_miActivityOutgoingEmail
            // 
            this.m_miActivityOutgoingEmail.Image = Images.OutgoingEmail;
            this.m_miActivityOutgoingEmail.Name = "m_miActivityOutgoingEmail";
            this.m_miActivityOutgoingEmail.Size = new Size(188, 22);
            this.m_miActivityOutgoingEmail.Text = Strings.MenuActivityOutgoingEmail;
            this.m_miActivityOutgoingEmail.Click += new EventHandler(this.m_miOpportunityOutgoingEmail_Click);
            // 
            // m_miActivityIncomingEmail
            // 
            this.m_miActivityIncomingEmail.Image = Images.IncomingEmail;
            this.m_miActivityIncomingEmail.Name = "m_miActivityIncomingEmail";
            this.m_miActivityIncomingEmail.Size = new Size(188, 22);
            this.m_miActivityIncomingEmail.Text = Strings.MenuActivityIncomingEmail;
            this.m_miActivityIncomingEmail.Click += new EventHandler(this.m_miOpportunityIncomingEmail_Click);
            // 
            // m_miActivityOutgoingSMS
            // 
            this.m_miActivityOutgoingSMS.Image = Images.Sms;
            this.m_miActivityOutgoingSMS.Name = "m_miActivityOutgoingSMS";
            this.m_miActivityOutgoingSMS.Size = new Size(188, 22);
            this.m_miActivityOutgoingSMS.Text = Strings.MenuActivityOutgoingSMS;
            this.m_miActivityOutgoingSMS.Click += new EventHandler(this.m_miOpportunityOutgoingSMS_Click);
            // 
            // m_miActivityIncomingSMS
            // 
            this.m_miActivityIncomingSMS.Image = Images.Sms;
            this.m_miActivityIncomingSMS.Name = "m_miActivityIncomingSMS";
            this.m_miActivityIncomingSMS.Size = new Size(188, 22);
            this.m_miActivityIncomingSMS.Text = Strings.MenuActivityIncomingSMS;
            this.m_miActivityIncomingSMS.Click += new EventHandler(this.m_miOpportunityIncomingSMS_Click);
            // 
            // m_miActivityVehicleWanted
            // 
            this.m_miActivityVehicleWanted.Image = Images.VehicleWanted;
            this.m_miActivityVehicleWanted.Name = "m_miActivityVehicleWanted";
            this.m_miActivityVehicleWanted.Size = new Size(188, 22);
            this.m_miActivityVehicleWanted.Text = Strings.MenuActivityVehicleWanted;
            this.m_miActivityVehicleWanted.Click += new EventHandler(this.m_miActivityVehicleWanted_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnClose.Caption = Strings.ButtonClose;
            this.m_btnClose.DialogResult = DialogResult.Cancel;
            this.m_btnClose.Location = new Point(568, 3);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new Size(93, 26);
            this.m_btnClose.TabIndex = 1;
            // 
            // m_cOpportunityActivitySearch
            // 
            this.m_cOpportunityActivitySearch.Dock = DockStyle.Fill;
            this.m_cOpportunityActivitySearch.Location = new Point(3, 3);
            this.m_cOpportunityActivitySearch.Name = "m_cOpportunityActivitySearch";
            this.m_cOpportunityActivitySearch.Size = new Size(675, 434);
            this.m_cOpportunityActivitySearch.TabIndex = 0;
            this.m_cOpportunityActivitySearch.CommandInvoked += new CommandInvokedEventHandler(this.OnCommandInvoked);
            // 
            // OpportunityActivitiesForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_btnClose;
            this.ClientSize = new Size(681, 472);
            this.Controls.Add(this.m_cOpportunityActivitySearch);
            this.Controls.Add(this.m_pnlButtons);
            this.MaximumSize = new Size(697, 511);
            this.MinimumSize = new Size(697, 511);
            this.Name = "OpportunityActivitiesForm";
            this.Padding = new Padding(3);
            this.Text = Strings.OpportunityActivities;
            this.m_pnlButtons.ResumeLayout(false);
            this.m_tsOpportunityActivities.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
