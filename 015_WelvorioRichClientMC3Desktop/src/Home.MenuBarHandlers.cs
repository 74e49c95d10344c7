/*
 * Turns the main form's menu choices, toolbar buttons and quick-search input into commands and
 * hands each one to InvokeCommand. InvokeCommand shows the wait cursor, calls InvokeCommandCore,
 * and puts the default cursor back in a finally block. Most handlers just build a CommandEventArgs
 * from a fixed HomeCommandNames or CommandEnum value. A few handlers check HasSecurityRight first,
 * the tab buttons call aek.SetActiveTabHeader without sending a command, and some buttons open
 * links through Process.Start. The quick-search handlers put the field text in CustomField1. The
 * form's accept button is stored by SetCurrentToFormAcceptButton and put back by
 * RestoreFormAcceptButton, so these two must run as a pair.
 */
using System;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// This is the main application view of the system.
    /// This class contains the code for the application menu objects associated
    /// with this view.
    /// </summary>
    public partial class Home : AppFormBase
    {
        // Holds the form's accept button while the quick search field is in use, so that an enter keypress in the field
        // does not operate the form button.
        private IButtonControl FormAcceptButton
        {
            // Uses the formAcceptButton field from elsewhere in the partial class; the getter
            // returns whatever SetCurrentToFormAcceptButton last stored there.
            get { return formAcceptButton; }
            set { formAcceptButton = value; }
        }
        
        // Method to handle the open Import menu choice.
        private void OnOpenImportMenu(object sender, System.EventArgs e)
        {
            // The command name is the only data carried. It goes through InvokeCommand, so the
            // wait cursor is shown for as long as the command runs.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenImportMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Export menu choice.
        private void importMenuExport_Click(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenExportMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Individuals menu choice.
        private void OpenIndividualsMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenIndividualsMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Individuals Detailed menu choice.
        private void individualsDetailed_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenIndividualsDetailedMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Organizations menu choice.
        private void OpenOrganizationsMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenOrganizationsMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Organizations Detailed menu choice.
        private void organizationsDetailed_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenOrganizationsDetailedMenu);
            InvokeCommand(this, eventArgs);
        }

        /// <summary>
        /// Sends HomeCommandNames.OpensocialHandler unchanged, with this form as the sender and no
        /// custom fields set.
        /// </summary>
        private void OpensocialHandler(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpensocialHandler);
            InvokeCommand(this, eventArgs);
        }        

        /// <summary>
        /// Sends HomeCommandNames.OpenpublicorgsHandler through the same wait-cursor path as the
        /// other menu handlers.
        /// </summary>
        private void OpenpublicorgsHandler(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenpublicorgsHandler);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Leadership menu choice.
        private void OpenLeadershipMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenLeadershipMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Events menu choice.
        private void OpenEventsMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenEventsMenu);
            InvokeCommand(this, eventArgs);
        }

        /// <summary>
        /// Sends HomeCommandNames.Open501CHandler; like its neighbours, it sets only the command
        /// name on the event args.
        /// </summary>
        private void Open501CHandler(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.Open501CHandler);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Resources menu choice.
        private void OpenResourcesMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenResourcesMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Reports menu choice.
        private void OpenReportsMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenReportsMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Donations menu choice.
        private void OpenDonationsMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenDonationsMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Select menu choice.
        private void OpenSelectMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenSelectMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Admin menu choice.
        private void OpenAdminMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenAdminMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Config menu choice.
        private void OpenConfigMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenConfigMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Utilities menu choice.
        private void OpenUtilitiesMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenUtilitiesMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Send menu choice.
        private void OpenSendMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenSendMenu);
            InvokeCommand(this, eventArgs);
        }
        
        /// <summary>
        /// Sends HomeCommandNames.OpenPreviewMenu through InvokeCommand, with this form as the
        /// sender.
        /// </summary>
        private void OpenPreviewMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenPreviewMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Login menu choice.
        private void OpenLoginMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenLoginMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Change Password menu choice.
        private void OpenChangePasswordMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenChangePasswordMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Security Admin menu choice.
        private void OpenSecurityMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenSecurityMenu);
            InvokeCommand(this, eventArgs);
        }
        
        /// <summary>
        /// Sends HomeCommandNames.OpenOneSourceTransmitMenu through the same InvokeCommand path as
        /// the other menu handlers.
        /// </summary>
        private void OpenOneSourceTransmitMenu(object sender, EventArgs e)
        {
        	CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenOneSourceTransmitMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Organizations menu choice.
        private void organizations_Click(object sender, EventArgs e)
        {
            // Builds exactly the same command as OpenOrganizationsMenu, so either handler can be
            // attached to a control with the same result.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenOrganizationsMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Organizations Detailed menu choice.
        private void OpenOrganizationsDetailedHandler(object sender, EventArgs e)
        {
            // Matches organizationsDetailed_Click: both send OpenOrganizationsDetailedMenu, so
            // which one a control uses makes no difference.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenOrganizationsDetailedMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Households menu choice.
        private void OpenHouseholdsMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenHouseholdsMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Households Detailed menu choice.
        private void OpenHouseholdsDetailsHandler(object sender, EventArgs e)
        {
            // Sends the same command as OpenHouseholdsDetailedHandler below, even though the
            // method name says Details rather than Detailed.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenHouseholdsDetailedMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Households menu choice.
        private void OpenHouseholdsHandler(object sender, EventArgs e)
        {
            // Same command as OpenHouseholdsMenu; the two are interchangeable as event targets.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenHouseholdsMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Households Detailed menu choice.
        private void OpenHouseholdsDetailedHandler(object sender, EventArgs e)
        {
            // Same command as OpenHouseholdsDetailsHandler above.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenHouseholdsDetailedMenu);
            InvokeCommand(this, eventArgs);
        }
        
        private void newCheckMenu_Click(object sender, EventArgs e)
        {
            // If HasSecurityRight returns false, the method returns before any command is built,
            // so neither InvokeCommand nor the wait cursor runs.
            if (!HasSecurityRight(SecurityRight.CheckingCheck))
                return;
            // Reached only when the CheckingCheck right is held.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.BatchChecking);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Activities menu choice.
        private void OpenActivitiesMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenActivitiesMenu);
            InvokeCommand(this, eventArgs);
        }

        /// <summary>
        /// Works like newCheckMenu_Click, but checks the CheckingPOS right and sends BatchPOS.
        /// </summary>
        private void newPOSMenu_Click(object sender, EventArgs e)
        {
            if (!HasSecurityRight(SecurityRight.CheckingPOS))
                return;
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.BatchPOS);
            InvokeCommand(this, eventArgs);
        }
        
        /// <summary>
        /// Sends the same BatchChecking command as newCheckMenu_Click but calls HasSecurityRight
        /// only in that other handler, not here.
        /// </summary>
        private void batch_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.BatchChecking);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Import Survey menu choice.
        private void OpenImportSurvey(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenImportSurvey);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Kiosk menu choice.
        private void Kiosk_Click(object sender, System.EventArgs e)
        {
            // Sends the same OpenKioskMenu command as OpenKiosk further down.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenKioskMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Preferences choice.
        private void OpenPreferences_Click(object sender, System.EventArgs e)
        {
            // Sends the same OpenPreferences command as OpenPreferencesHandler further down.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenPreferences);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Setup Menu choice.
        private void OpenSetupMenu(object sender, System.EventArgs e)
        {
            // Sends the same OpenSetupMenu command as OpenSetupHandler further down.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenSetupMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Kiosk menu choice.
        private void OpenKiosk(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenKioskMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Preferences choice.
        private void OpenPreferencesHandler(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenPreferences);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Setup Menu choice.
        private void OpenSetupHandler(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenSetupMenu);
            InvokeCommand(this, eventArgs);
        }

        // Sends the command carried by the clicked application menu item.
        private void OnAppMenuItemClick(object sender, System.EventArgs e)
        {
            // The as cast gives null for any sender that is not an AppMenuItem, and in that case
            // nothing is sent. This lets one handler serve every AppMenuItem, each of which
            // carries its own Command.
            AppMenuItem menuItem = sender as AppMenuItem;
            if (menuItem != null)
            {
                // Only the item's Command is copied; nothing else from the menu item reaches the
                // command.
                CommandEventArgs eventArgs = new CommandEventArgs(menuItem.Command);
                InvokeCommand(this, eventArgs);
            }
        }
        
        // Takes the form accept button out of use while the quick search field is in use.
        private void SetCurrentToFormAcceptButton(object sender, System.EventArgs e)
        {
            // The form button is saved before AcceptButton is cleared. If this runs twice without
            // a restore in between, the second call saves the null the first call left behind, and
            // RestoreFormAcceptButton would then leave the form with no accept button.
            FormAcceptButton = this.AcceptButton;
            this.AcceptButton = null;
        }

        // Puts the form accept button back in use.
        private void RestoreFormAcceptButton(object sender, System.EventArgs e)
        {
            // Puts back the stored button without clearing the stored value, so calling this more
            // than once restores the same button each time.
            this.AcceptButton = FormAcceptButton;
        }

        /// <summary>
        /// Sends a QuickSearch command for every call. If this handler is attached to the field's
        /// text-change event, typing "abc" sends three commands carrying "a", "ab" and "abc".
        /// </summary>
        private void OnSearchQuickSearchTextChanged(object sender, EventArgs e)
        {
            // Actually marking the command name with CustomField 1 indicates it is a QuickSearch
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.QuickSearch);
            // The current field text, which may be empty, is the whole search input the command
            // receives.
            eventArgs.CustomField1 = this.searchQuickSearch.Text;
            this.InvokeCommand(this, eventArgs);
        }

        /// <summary>
        /// The button path sends the current text once and then empties the field.
        /// </summary>
        private void OnSearchQuickSearchClick(object sender, EventArgs e)
        {
            // Actually marking the command name with CustomField 1 indicates it is a QuickSearch
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.QuickSearch);
            // The text is read before the field is cleared below; clearing first would send an
            // empty search.
            eventArgs.CustomField1 = this.searchQuickSearch.Text;
            this.InvokeCommand(this, eventArgs);

            // Clear it out once the search has been sent.
            this.searchQuickSearch.Text = String.Empty;
        }
        
        /// <summary>
        /// Only the Enter key starts a search here. Every other key press is left unhandled and
        /// reaches the text box as normal.
        /// </summary>
        private void OnQuickSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            // If we detect an enter keypress
            if (e.KeyChar == '\r')
            {
                // then eat the event so the form accept button doesn't get triggered.
                e.Handled = true;

                // Actually marking the command name with CustomField 1 indicates it is a QuickSearch
                CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.QuickSearch);
                // Builds the same command as OnSearchQuickSearchClick, so pressing Enter and
                // clicking the button send the same command for the same text.
                eventArgs.CustomField1 = this.searchQuickSearch.Text;
                this.InvokeCommand(this, eventArgs);

                // Clear it out once the search has been sent.
                this.searchQuickSearch.Text = String.Empty;
            }
        }

        /// <summary>
        /// Sends a command on for processing while showing the wait cursor.
        /// </summary>
        /// <param name="sender">Object sending the command to the Presenter layer.</param>
        /// <param name="e">Event arguments including the command being sent to the presenter for processing.</param>
        public void InvokeCommand(object sender, CommandEventArgs e)
        {
            // The try/finally puts the cursor back even when InvokeCommandCore throws. The
            // exception is not caught, so it still reaches the handler that called this method.
            try
            {
                // Show the wait cursor while the command runs.
                Cursor.Current = Cursors.WaitCursor;
                // Invoke the command.
                InvokeCommandCore(sender, e);
            }
            finally
            {
                // Sets Cursors.Default, not the cursor that was showing before the call, so a
                // different cursor the caller had set is not brought back.
                Cursor.Current = Cursors.Default;
            }
        }
            // The handlers of this other product's toolbar and menu.
		private void Inventory_CommandActivated(object sender, CommandEventArgs e)
		{
			// Passes on the incoming sender and event args unchanged. The menu handlers instead
			// pass this form and build new args.
			InvokeCommand(sender, e);
		}

		private void Marketing_CommandActivated(object sender, CommandEventArgs e)
		{
			// Also passes on the received sender and args as they are, so any custom fields set by
			// the raising control are kept.
			InvokeCommand(sender, e);
		}

		private void db_FeaturedVehicle_Click(object sender, EventArgs e)
		{
			// Uses a CommandEnum value instead of a HomeCommandNames entry, but goes through the
			// same InvokeCommand wrapper.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandFeaturedVehicle);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_StoreImport_Click(object sender, EventArgs e)
		{
			// Sends CommandStoreImport; like the other CommandEnum handlers, the command name is
			// the only data carried.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandStoreImport);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_StoreSale_Click(object sender, EventArgs e)
		{
			// Sends CommandStoreSale through the wait-cursor wrapper.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandStoreSale);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_Maintenance_Click(object sender, EventArgs e)
		{
			// Sends CommandMaintenance through the wait-cursor wrapper.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandMaintenance);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbHome_Click(object sender, EventArgs e)
		{
			// Only switches the active tab header through aek; no command is sent and the wait
			// cursor is not shown.
			aek.SetActiveTabHeader(TabHeaderEnum.Home);
		}

		private void tsbSale_Click(object sender, EventArgs e)
		{
			// Selects TabHeaderEnum.Sale through aek without sending a command.
			aek.SetActiveTabHeader(TabHeaderEnum.Sale);
		}

		private void tsbApplications_Click(object sender, EventArgs e)
		{
			// The Applications button selects TabHeaderEnum.Extensions, so the button name and the
			// enum value differ.
			aek.SetActiveTabHeader(TabHeaderEnum.Extensions);
		}

		private void tsbMarketing_Click(object sender, EventArgs e)
		{
			// Selects TabHeaderEnum.Marketing through aek.
			aek.SetActiveTabHeader(TabHeaderEnum.Marketing);
		}

		private void tsbFinanceInsuranceWarranty_Click(object sender, EventArgs e)
		{
			// The finance, insurance and warranty button selects TabHeaderEnum.Accounting.
			aek.SetActiveTabHeader(TabHeaderEnum.Accounting);
		}

		private void tsbParts_Click(object sender, EventArgs e)
		{
			// Selects TabHeaderEnum.Parts through aek.
			aek.SetActiveTabHeader(TabHeaderEnum.Parts);
		}

		private void tsbEquipment_Click(object sender, EventArgs e)
		{
			// Selects TabHeaderEnum.Equipment through aek.
			aek.SetActiveTabHeader(TabHeaderEnum.Equipment);
		}

		private void tsbReports_Click(object sender, EventArgs e)
		{
			// Selects TabHeaderEnum.Reports through aek.
			aek.SetActiveTabHeader(TabHeaderEnum.Reports);
		}

		private void tsbInventory_Click(object sender, EventArgs e)
		{
			// Selects TabHeaderEnum.Inventory through aek.
			aek.SetActiveTabHeader(TabHeaderEnum.Inventory);
		}

		private void tsbAdmin_Click(object sender, EventArgs e)
		{
			// Selects TabHeaderEnum.Admin through aek.
			aek.SetActiveTabHeader(TabHeaderEnum.Admin);
		}

		private void tsbLead_Click(object sender, EventArgs e)
		{
			// The Lead button sends CommandNewWorkWithDeal; the enum value decides what runs, not
			// the handler's name.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewWorkWithDeal);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbVehicle_Click(object sender, EventArgs e)
		{
			// Sends the generic CommandNewInventory, unlike tsbNewDefaultInventory_Click, which
			// picks a value specific to a vehicle class.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewInventory);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbVisitLog_Click(object sender, EventArgs e)
		{
			// The visit-log button sends CommandNewVisitation.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewVisitation);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbTask_Click(object sender, EventArgs e)
		{
			// Sends CommandNewTask through InvokeCommand.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewTask);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbCompany_Click(object sender, EventArgs e)
		{
			// Sends CommandNewCompany through InvokeCommand.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewCompany);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbContact_Click(object sender, EventArgs e)
		{
			// Sends CommandNewContact through InvokeCommand.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewContact);
			InvokeCommand(this, newCommandEvent);
		}

        private void tsbEvent_Click(object sender, EventArgs e)
        {
            // Sends CommandNewEvent through InvokeCommand.
            CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewEvent);
            InvokeCommand(this, newCommandEvent);
        }

        private void tsbColorMix_Click(object sender, EventArgs e)
		{
			// Sends CommandColorMixTool through InvokeCommand.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandColorMixTool);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbPart_Click(object sender, EventArgs e)
		{
			// Sends CommandNewPart through InvokeCommand.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewPart);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbWorkOrder_Click(object sender, EventArgs e)
		{
			// Sends CommandNewWorkOrder through InvokeCommand.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewWorkOrder);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbPurchaseOrder_Click(object sender, EventArgs e)
		{
			// Sends CommandNewPurchaseOrder through InvokeCommand.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewPurchaseOrder);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbInvoice_Click(object sender, EventArgs e)
		{
			// Sends CommandNewInvoice through InvokeCommand.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewInvoice);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbAppointment_Click(object sender, EventArgs e)
		{
			// Sends CommandNewAppointment through InvokeCommand.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewAppointment);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbNote_Click(object sender, EventArgs e)
		{
			// Sends CommandNewNote through InvokeCommand.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewNote);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskSchedule_Click(object sender, EventArgs e)
		{
			// The schedule button sends CommandMalBroadcast. Changing the enum value here changes
			// the behaviour, whatever the handler is called.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandMalBroadcast);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskTrack_Click(object sender, EventArgs e)
		{
			// The track button sends CommandOutBroadcast.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandOutBroadcast);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskPurge_Click(object sender, EventArgs e)
		{
			// The purge button sends CommandSafeMove.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandSafeMove);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskReminder_Click(object sender, EventArgs e)
		{
			// Sends CommandTaskReminder; here the handler name and the enum value match.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandTaskReminder);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskArchive_Click(object sender, EventArgs e)
		{
			// Sends CommandTaskArchive.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandTaskArchive);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskRestore_Click(object sender, EventArgs e)
		{
			// Sends CommandTaskRestore.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandTaskRestore);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskHistory_Click(object sender, EventArgs e)
		{
			// Sends CommandTaskHistory.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandTaskHistory);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskImports_Click(object sender, EventArgs e)
		{
			// The imports button sends CommandSubOut.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandSubOut);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskExports_Click(object sender, EventArgs e)
		{
			// The exports button sends CommandSubMal.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandSubMal);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskBackup_Click(object sender, EventArgs e)
		{
			// Sends CommandBackup through the wait-cursor wrapper.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandBackup);
			InvokeCommand(this, newCommandEvent);
		}

		private void _pboDealerSuiteWebsite_Click(object sender, EventArgs e)
		{
			// Fills the {0} slot of Globals.ContactUsUrl with an empty string and asks the
			// operating system shell to open the result. The wait cursor is not shown, and any
			// exception from Process.Start is not caught here.
			System.Diagnostics.Process.Start(string.Format(Globals.ContactUsUrl, string.Empty));
		}

		private void _pboMobileWebsite_Click(object sender, EventArgs e)
		{
			// Same format string as the website button, but Resources.DbUrlAndroid fills the {0}
			// slot. If the format string has no {0}, the argument is ignored.
			Process.Start(string.Format(Globals.ContactUsUrl, Resources.DbUrlAndroid));
		}

		private void yt_TutorialsWelvoRio_Click(object sender, EventArgs e)
		{
			// Opens Globals.YouTubeContentiZenvovo as it is, without string.Format.
			Process.Start(Globals.YouTubeContentiZenvovo);
		}

		private void MainForm_Leave(object sender, EventArgs e)
		{
			// Sends CommandMoveLicense whenever this handler's Leave event fires, through the same
			// wait-cursor wrapper as the button commands.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandMoveLicense);
			InvokeCommand(this, newCommandEvent);
		}

		private void _pboIosWebsite_Click(object sender, EventArgs e)
		{
			// Same pattern as the Android button, with Resources.DbUrlIos filling the {0} slot.
			Process.Start(string.Format(Globals.ContactUsUrl, Resources.DbUrlIos));
		}

        private void Marketing_ActiveCommand(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            // Passes on the received sender and args unchanged, like Marketing_CommandActivated
            // above.
            this.InvokeCommand(sender, e);
        }

		private void tsbNewDefaultInventory_Click(object sender, EventArgs e)
		{
			// Without the InventoryAdd right the method returns before reading configuration, so
			// nothing is loaded or sent.
			if (!HasSecurityRight(SecurityRight.InventoryAdd))
				return;

			// Reads the general configuration again on every click, so a changed default vehicle
			// class takes effect on the next click.
			Welvorio.Package.Core.DataObjects.DOConfigGeneral dOConfigGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();

			// The checks run in order and the first match sends its command and returns. For
			// example, with DefaultVehicleClass Marine, the Car and Motorcycle checks fail and the
			// Marine branch sends CommandNewInventoryMarine. If the class matches none of the
			// seven values, no command is sent.
			if (dOConfigGeneral.DefaultVehicleClass == Welvorio.Package.Core.DataObjects.VehicleClass.Car)
			{
				InvokeCommand(this, new CommandEventArgs(CommandEnum.CommandNewInventoryCar));
				return;
			}

			if (dOConfigGeneral.DefaultVehicleClass == Welvorio.Package.Core.DataObjects.VehicleClass.Motorcycle)
			{
				InvokeCommand(this, new CommandEventArgs(CommandEnum.CommandNewInventoryMotorcycle));
				return;
			}

			if (dOConfigGeneral.DefaultVehicleClass == Welvorio.Package.Core.DataObjects.VehicleClass.Marine)
			{
				InvokeCommand(this, new CommandEventArgs(CommandEnum.CommandNewInventoryMarine));
				return;
			}

			if (dOConfigGeneral.DefaultVehicleClass == Welvorio.Package.Core.DataObjects.VehicleClass.Caravan)
			{
				InvokeCommand(this, new CommandEventArgs(CommandEnum.CommandNewInventoryCaravan));
				return;
			}

			if (dOConfigGeneral.DefaultVehicleClass == Welvorio.Package.Core.DataObjects.VehicleClass.Truck)
			{
				InvokeCommand(this, new CommandEventArgs(CommandEnum.CommandNewInventoryTruck));
				return;
			}

			if (dOConfigGeneral.DefaultVehicleClass == Welvorio.Package.Core.DataObjects.VehicleClass.Equipment)
			{
				InvokeCommand(this, new CommandEventArgs(CommandEnum.CommandNewInventoryEquipment));
				return;
			}

			if (dOConfigGeneral.DefaultVehicleClass == Welvorio.Package.Core.DataObjects.VehicleClass.Trailer)
			{
				// The last branch needs no return because nothing follows it.
				InvokeCommand(this, new CommandEventArgs(CommandEnum.CommandNewInventoryTrailer));
			}
		}

		private void tsbNewCar_Click(object sender, EventArgs e)
		{
			// Sends the car command directly, without the InventoryAdd check that
			// tsbNewDefaultInventory_Click performs.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewInventoryCar);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbNewMotorcycle_Click(object sender, EventArgs e)
		{
			// Sends CommandNewInventoryMotorcycle directly, with no security right check.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewInventoryMotorcycle);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbNewMarine_Click(object sender, EventArgs e)
		{
			// Sends CommandNewInventoryMarine directly, with no security right check.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewInventoryMarine);
			InvokeCommand(this, newCommandEvent);
		}
    }
}
