using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Properties;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.Common.Exceptions;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    public partial class OpportunityActivities : AppViewBase
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="OpportunityActivities"/> class.
        /// </summary>
        public OpportunityActivities()
        {
            InitializeComponent();
        }

        #endregion

        #region Fields

        #endregion

        #region Properties

        /// <summary>
        /// Gets the opportunity.
        /// </summary>
        /// <value>The opportunity.</value>
        private DOOpportunity Opportunity
        {
            get;
            set;
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Methods

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the two context menus, so disposing it also disposes both menus.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region AppViewBase Members

        /// <summary>
        /// Initializes the specified user context.
        /// </summary>
        /// <param name="userContext">The user context.</param>
        public override void Initialize(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            // This binds the table to the opportunity activity result layout. The casts in
            // SelectedActivityResult, GetActivityResult and FindVehicle rely on it.
            _opportunityActivityResultScrollableTable.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.OpportunityActivities, null);
        }

        /// <summary>
        /// Gets the selected activity result.
        /// </summary>
        /// <value>The selected activity result.</value>
        public DOOpportunityActivityResult SelectedActivityResult
        {
            get
            {
                // The cast assumes the table was initialised with the "Opportunity Activity
                // Result" view, which holds DOOpportunityActivityResult rows. Any other object
                // type throws InvalidCastException.
                return (DOOpportunityActivityResult)_opportunityActivityResultScrollableTable.GetHighlightedObject();
            }
        }

        /// <summary>
        /// Gets the activity result.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public DOOpportunityActivityResult GetActivityResult(Guid id)
        {
            // The result of GetObject is cast directly to DOOpportunityActivityResult, so it must
            // return that type or null.
            return (DOOpportunityActivityResult)_opportunityActivityResultScrollableTable.GetObject(id);
        }

        /// <summary>
        /// Binds the specified do base.
        /// </summary>
        /// <param name="doBase">The do base.</param>
        public override void Bind(DOBase doBase)
        {
            DOOpportunity opportunity = doBase as DOOpportunity;
            // Anything that is not a DOOpportunity leaves the current Opportunity and the list as
            // they are. The menu rights below are still applied in every case.
            if (opportunity != null)
            {
                Opportunity = opportunity;

                BFTrade bfTrade = GetBFTrade(CurrentUserContext);
                // Loads the activities of this opportunity into the table, passing Guid.Empty as
                // the second argument.
                _opportunityActivityResultScrollableTable.RefreshView(bfTrade.SearchOpportunityActivities(Opportunity.OpportId, Guid.Empty));

                // The Email radio button is chosen only when neither button is set. A choice the
                // user made survives a rebind, and a fresh view always starts with Email.
                if (!_defaultActionsEmailDefaultRadioButton.Value && !_defaultActionsTextDefaultRadioButton.Value)
                {
                    // Setting Value triggers the ValueChanged handler, which in turn sets the
                    // caption of the perform button.
                    _defaultActionsEmailDefaultRadioButton.Value = true;
                }
            }

            #region _opportunityActivityResultMoreDefaultsContextMenu

            // Each item is enabled according to one security right. Several item types share
            // OpportunityActivityUpdate, while Letter, Web, Manual, Text and Quote each use their
            // own right. Keep this mapping the same as the one for the other menu and the one for
            // the table menu.
            SetMenuItemEnabled(_opportunityActivityResultCreateActionLetterMoreToolStripMenu, SecurityRight.OpportunityActivityLetter);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionWebMoreToolStripMenu, SecurityRight.OpportunityActivityWebLead);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionCallMoreToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionManualMoreToolStripMenu, SecurityRight.OpportunityActivityManual);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionTextMessageMoreToolStripMenu, SecurityRight.OpportunityActivityEmailAction);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionPrintMoreToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionEmailMoreToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionDocumentMoreToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionPlaceholderMoreToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionVehiclesMoreToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionCreditAppMoreToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultPanelMoreToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultLaunchCrmMoreToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionQuoteMoreToolStripMenu, SecurityRight.QuoteCreate);
            SetMenuItemEnabled(_opportunityActivityResultLaunchEfitMoreToolStripMenu, SecurityRight.OpportunityActivityUpdate);

            // ReviewToolStrip is called after the rights are applied, so it sees the final enabled
            // state of every item.
            ReviewToolStrip(_opportunityActivityResultMoreDefaultsContextMenu);

            #endregion

            #region _opportunityActivityResultMoreContextMenu

            SetMenuItemEnabled(_opportunityActivityResultCreateActionLetterToolStripMenu, SecurityRight.OpportunityActivityLetter);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionWebToolStripMenu, SecurityRight.OpportunityActivityWebLead);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionCallToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionManualToolStripMenu, SecurityRight.OpportunityActivityManual);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionTextMessageToolStripMenu, SecurityRight.OpportunityActivityEmailAction);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionPrintToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionEmailToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionDocumentToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionPlaceholderToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionVehiclesToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionCreditAppToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultPanelToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultLaunchCrmToolStripMenu, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(_opportunityActivityResultCreateActionQuoteToolStripMenu, SecurityRight.QuoteCreate);
            SetMenuItemEnabled(_opportunityActivityResultLaunchEfitToolStripMenu, SecurityRight.OpportunityActivityUpdate);

            ReviewToolStrip(_opportunityActivityResultMoreContextMenu);

            #endregion

            // Without the update right, the whole default email/text group is disabled, including
            // its text boxes, radio buttons and the perform button.
            opportunityActivityDefaultsGroupBox.Enabled = HasSecurityRight(SecurityRight.OpportunityActivityUpdate);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the CommandMenuCreated event of the _opportunityActivityResultScrollableTable control.
        /// </summary>
        /// <param name="menu">The created command menu.</param>
        /// <param name="subjectIds">The subject ids.</param>
        /// <param name="controllingId">The controlling id.</param>
        private void opportunityActivityResultScrollableTable_CommandMenuCreated(ContextMenuStrip menu, Guid[] subjectIds, Guid controllingId)
        {
            // The same mapping of commands to rights is applied to the command menu built by the
            // table. That menu is created outside Bind, so the rights have to be applied again
            // each time it is created.
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivitySnailMailCommand, SecurityRight.OpportunityActivityLetter);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityWebCommand, SecurityRight.OpportunityActivityWebLead);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityPhoneCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityOtherCommand, SecurityRight.OpportunityActivityManual);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityTextCommand, SecurityRight.OpportunityActivityEmailAction);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityPrintCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityEmailCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityAccessCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityPlaceholderCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityVehicleCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityCreditAppCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityInsertCrmPanelCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityLaunchCrmCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityLaunchEfitCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultSnailMailCommand, SecurityRight.OpportunityActivityLetter);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultWebCommand, SecurityRight.OpportunityActivityWebLead);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultPhoneCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultOtherCommand, SecurityRight.OpportunityActivityManual);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultTextCommand, SecurityRight.OpportunityActivityEmailAction);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultPrintCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultEmailCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultAccessCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultPlaceholderCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultVehicleCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultCreditAppCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultInsertCrmPanelCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultLaunchCrmCommand, SecurityRight.OpportunityActivityUpdate);
            SetMenuItemEnabled(menu.Items, CommandInvokedEventArgs.OpportunityActivityResultLaunchEfitCommand, SecurityRight.OpportunityActivityUpdate);

            // The menu is reviewed after all items have been enabled or disabled.
            ReviewToolStrip(menu);
        }

        /// <summary>
        /// Handles the Click event of the _opportunityActivityResultPrintButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultPrintButton_Click(object sender, EventArgs e)
        {
            // GetHighlightedId sends the id of the highlighted row with the command. The handler
            // of the command receives whatever this returns when no row is highlighted.
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityPrintSelectedCommand, _opportunityActivityResultScrollableTable.GetHighlightedId());
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the _opportunityActivityResultEmailButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultEmailButton_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityEmailSelectedCommand, _opportunityActivityResultScrollableTable.GetHighlightedId());
            OnCommandInvoked(sender, args);
            
        }

        /// <summary>
        /// Handles the CommandInvoked event of the _opportunityActivityResultScrollableTable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="CommandEventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultScrollableTable_CommandInvoked(object sender, CommandEventArgs args)
        {
            // Commands from the table are passed on unchanged to this view's CommandInvoked
            // listeners.
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionEmailToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Items in the first More menu raise the OpportunityActivityResult... commands. Items
            // in the defaults More menu raise the matching OpportunityActivity... commands.
            // Neither kind sends a row id.
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultEmailCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionCallToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionCallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultPhoneCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionPrintToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultPrintCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionWebToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultWebCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionManualToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultOtherCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionLetterToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionLetterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultSnailMailCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionDocumentToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultAccessCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionQuoteToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionQuoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the two quote items call Fill before raising their command. Fill is passed
            // Opportunity, which is null until a DOOpportunity has been bound.
            Fill(Opportunity);
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultQuoteCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionTextMessageToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionTextMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultTextCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionCreditAppMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionCreditAppMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the defaults-menu credit app item. It raises the command without the Result
            // prefix.
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityCreditAppCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionEmailMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionEmailMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityEmailCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionCallMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionCallMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityPhoneCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionPrintMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionPrintMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityPrintCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionWebMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionWebMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityWebCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionManualMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionManualMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityOtherCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionLetterMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionLetterMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivitySnailMailCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionDocumentMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionDocumentMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityAccessCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionQuoteMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionQuoteMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This calls Fill before raising the command, in the same order as the quote item in
            // the other menu.
            Fill(Opportunity);
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityQuoteCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionTextMessageMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionTextMessageMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityTextCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionVehiclesMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionVehiclesMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityVehicleCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionVehiclesToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionVehiclesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultVehicleCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the _opportunityActivityResultCreateActionCreditAppToolStripMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionCreditAppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultCreditAppCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the _opportunityActivityResultCreateActionPlaceholderToolStripMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionPlaceholderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultPlaceholderCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultCreateActionPlaceholderMoreToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultCreateActionPlaceholderMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityPlaceholderCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultPanelMoreToolStripMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultPanelMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityInsertCrmPanelCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultPanelToolStripMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultInsertCrmPanelCommand);
            OnCommandInvoked(sender, args);
        }

        private void opportunityActivityResultLaunchEfitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultLaunchEfitCommand);
            OnCommandInvoked(sender, args);
        }

        private void opportunityActivityResultLaunchCrmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityResultLaunchCrmCommand);
            OnCommandInvoked(sender, args);
        }

        private void opportunityActivityResultLaunchEfitMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityLaunchEfitCommand);
            OnCommandInvoked(sender, args);
        }

        private void opportunityActivityResultLaunchCrmMoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandInvokedEventArgs.OpportunityActivityLaunchCrmCommand);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Handles the ValueChanged event of the opportunityActivityResultDefaultsEmailDefaultRadioButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultDefaultsEmailDefaultRadioButton_ValueChanged(object sender, EventArgs e)
        {
            // Either radio button changing updates the caption, so both handlers share this
            // refresh.
            RefreshDefaultActionButtonCaption();
        }

        /// <summary>
        /// Handles the ValueChanged event of the opportunityActivityResultDefaultsTextDefaultRadioButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultDefaultsTextDefaultRadioButton_ValueChanged(object sender, EventArgs e)
        {
            RefreshDefaultActionButtonCaption();
        }

        /// <summary>
        /// Handles the Click event of the opportunityActivityResultDefaultsPerformButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void opportunityActivityResultDefaultsPerformButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block resets the cursor, so the wait cursor is undone on every exit.
                // That includes a ValidationException thrown below and any failure in the business
                // calls.
                Cursor.Current = Cursors.WaitCursor;

                BFTrade bfTrade = GetBFTrade(CurrentUserContext);
                // The vehicle is looked up before the branch runs. This means a vehicle lookup can
                // happen even when validation then rejects the input.
                DOVehicle vehicle = FindVehicle();

                // The radio buttons decide what is sent. If neither is set, neither branch runs,
                // but the text boxes are still cleared and the list is still refreshed. Bind
                // normally selects Email first, so this case should not arise after a bind.
                if (_defaultActionsEmailDefaultRadioButton.Value)
                {
                    #region Email

                    string message = string.Empty;

                    // Text that is only whitespace counts as empty. Both Subject and Description
                    // must contain something before anything is saved.
                    if (string.IsNullOrWhiteSpace(_defaultActionSubjectTextBox.Value) ||
                        string.IsNullOrWhiteSpace(_defaultActionDescriptionTextBox.Value))
                    {
                        message += "Email Subject and Description needs to be entered\n";
                    }

                    if (message.Length > 0)
                    {
                        // Throwing here stops the handler before any activity is created, so the
                        // entered text stays in the boxes for the user to correct.
                        throw new ValidationException(message);
                    }

                    // The activity is created as an Email type for the customer and the chosen
                    // vehicle. OpportId, Name and Description are then set from this opportunity
                    // and the text boxes before it is saved.
                    DOOpportunityActivity opportunityActivity = bfTrade.CreateOpportunityActivity(OpportunityActivityType.OutgoingEmail, Opportunity.Customer, vehicle);
                    opportunityActivity.OpportId = Opportunity.OpportId;
                    opportunityActivity.Name = _defaultActionSubjectTextBox.Value;
                    opportunityActivity.Description = _defaultActionDescriptionTextBox.Value;

                    bfTrade.SaveOpportunityActivity(null, opportunityActivity);

                    #endregion
                }
                else if (_defaultActionsTextDefaultRadioButton.Value)
                {
                    #region Text

                    // Every failed check adds its own line to the message. This lets one
                    // ValidationException report missing subject or description and a missing
                    // customer email together.
                    string message = string.Empty;

                    if (string.IsNullOrWhiteSpace(_defaultActionSubjectTextBox.Value) ||
                        string.IsNullOrWhiteSpace(_defaultActionDescriptionTextBox.Value))
                    {
                        message += "Text Subject and Description needs to be entered\n";
                    }

                    // This checks Customer for null before reading PrimaryEmail, and the SendEmail
                    // call below relies on that check.
                    if (Opportunity.Customer == null || string.IsNullOrWhiteSpace(Opportunity.Customer.PrimaryEmail))
                    {
                        message += "Customer Email needs to be present\n";
                    }

                    if (message.Length > 0)
                    {
                        throw new ValidationException(message);
                    }

                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    // The message is sent to the customer's primary email address before the
                    // activity is saved. If saving fails after this point, the message has already
                    // gone out.
                    bfEnvironment.SendEmail(string.Empty, Opportunity.Customer.PrimaryEmail, string.Empty, string.Empty, _defaultActionSubjectTextBox.Value, _defaultActionDescriptionTextBox.Value);

                    // This branch records the activity as an outgoing text (OutgoingSMS), while the Email branch
                    // records it as OutgoingEmail.
                    DOOpportunityActivity opportunityActivity = bfTrade.CreateOpportunityActivity(OpportunityActivityType.OutgoingSMS, Opportunity.Customer, vehicle);
                    opportunityActivity.OpportId = Opportunity.OpportId;
                    opportunityActivity.Name = _defaultActionSubjectTextBox.Value;
                    opportunityActivity.Description = _defaultActionDescriptionTextBox.Value;

                    bfTrade.SaveOpportunityActivity(null, opportunityActivity);

                    #endregion
                }

                // The boxes are cleared only after a branch has finished without throwing. A
                // validation failure or a failed save keeps what the user typed.
                _defaultActionSubjectTextBox.Value = string.Empty;
                _defaultActionDescriptionTextBox.Value = string.Empty;

                // The table is reloaded from the business layer so the newly saved activity
                // appears in the list. Guid.Empty is passed in the same way as in Bind.
                _opportunityActivityResultScrollableTable.RefreshView(bfTrade.SearchOpportunityActivities(Opportunity.OpportId, Guid.Empty));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Refreshes the caption of the default email/text action.
        /// </summary>
        private void RefreshDefaultActionButtonCaption()
        {
            // If neither button is set, the caption keeps its previous text.
            if (_defaultActionsEmailDefaultRadioButton.Value)
            {
                _defaultActionsPerformButton.Caption = "Send Email";
            }
            else if (_defaultActionsTextDefaultRadioButton.Value)
            {
                _defaultActionsPerformButton.Caption = "Send Text";
            }
        }

        /// <summary>
        /// Finds the vehicle.
        /// </summary>
        /// <returns></returns>
        private DOVehicle FindVehicle()
        {
            // Picks the vehicle to attach to a default email or text activity. It sorts the rows
            // shown in the table by the comparer, then takes the first row whose VehicleId is not
            // Guid.Empty. Rows without a vehicle are skipped. If no row has one, or the table is
            // empty, null is returned and the activity is created without a vehicle.
            DOBaseCollection opportunityActivityResults = _opportunityActivityResultScrollableTable.GetObjects();
            // The sort works on the collection returned by GetObjects, so the order chosen here
            // decides which row counts as "first". The true flag passed to the comparer sets that
            // order, so changing it changes which vehicle is picked.
            opportunityActivityResults.Sort(new OpportunityActivityResultDateComparer(true));

            foreach (DOOpportunityActivityResult opportunityActivityResult in opportunityActivityResults)
            {
                if (opportunityActivityResult.VehicleId != Guid.Empty)
                {
                    // The vehicle object is loaded only when the row holds an id but no object
                    // yet. It is then stored on the row, so a later call for the same row skips
                    // the lookup.
                    if (opportunityActivityResult.Vehicle == null)
                    {
                        BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
                        opportunityActivityResult.Vehicle = bfVehicle.SelectVehicle(opportunityActivityResult.VehicleId, false);
                    }

                    // Getting the first vehicle available
                    return opportunityActivityResult.Vehicle;
                }
            }

            return null;
        }

        #endregion
    }
}
