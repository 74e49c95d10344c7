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
            // Backs a single saved value: each entry to the quick search field overwrites it, and
            // it is read back only when the field is left.
            get { return formAcceptButton; }
            set { formAcceptButton = value; }
        }
        
        // Method to handle the open Import menu choice.
        private void OnOpenImportMenu(object sender, System.EventArgs e)
        {
            // Every handler here follows the same pattern: it wraps a fixed command name in
            // CommandEventArgs and sends it through InvokeCommand, so the wait cursor is shown
            // while the command runs.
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
        /// Method to handle the OpensocialHandler command choice.
        /// </summary>
        private void OpensocialHandler(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpensocialHandler);
            InvokeCommand(this, eventArgs);
        }        

        /// <summary>
        /// Method to handle the OpenpublicorgsHandler command choice.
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
        /// Method to handle the Open501CHandler command choice.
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
        /// Method to handle the open Preview menu choice.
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
        /// Method to handle the open OneSource Transmit menu choice.
        /// </summary>
        private void OpenOneSourceTransmitMenu(object sender, EventArgs e)
        {
        	CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenOneSourceTransmitMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Organizations menu choice.
        private void organizations_Click(object sender, EventArgs e)
        {
            // Sends the same command as OpenOrganizationsMenu, so two controls can open the same
            // view.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenOrganizationsMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Organizations Detailed menu choice.
        private void OpenOrganizationsDetailedHandler(object sender, EventArgs e)
        {
            // Same command as organizationsDetailed_Click.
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
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenHouseholdsDetailedMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Households menu choice.
        private void OpenHouseholdsHandler(object sender, EventArgs e)
        {
            // Same command as OpenHouseholdsMenu.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenHouseholdsMenu);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Households Detailed menu choice.
        private void OpenHouseholdsDetailedHandler(object sender, EventArgs e)
        {
            // Same command as OpenHouseholdsDetailsHandler.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenHouseholdsDetailedMenu);
            InvokeCommand(this, eventArgs);
        }
        
        private void newCheckMenu_Click(object sender, EventArgs e)
        {
            // Without the CheckingCheck right the click does nothing and shows no message, so the
            // user gets no feedback.
            if (!HasSecurityRight(SecurityRight.CheckingCheck))
                return;
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.BatchChecking);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Activities menu choice.
        private void OpenActivitiesMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenActivitiesMenu);
            InvokeCommand(this, eventArgs);
        }

        private void newPOSMenu_Click(object sender, EventArgs e)
        {
            // Without the CheckingPOS right the click does nothing. POS batches use their own
            // right, separate from the one for check batches.
            if (!HasSecurityRight(SecurityRight.CheckingPOS))
                return;
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.BatchPOS);
            InvokeCommand(this, eventArgs);
        }
        
        private void batch_Click(object sender, EventArgs e)
        {
            // Sends the same BatchChecking command as newCheckMenu_Click but does not check
            // CheckingCheck here, so whatever is wired to this handler reaches check batching
            // without that check in this form.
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
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenKioskMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Preferences choice.
        private void OpenPreferences_Click(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenPreferences);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Setup Menu choice.
        private void OpenSetupMenu(object sender, System.EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenSetupMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Kiosk menu choice.
        private void OpenKiosk(object sender, System.EventArgs e)
        {
            // Same command as Kiosk_Click.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenKioskMenu);
            InvokeCommand(this, eventArgs);
        }
        
        // Method to handle the open Preferences choice.
        private void OpenPreferencesHandler(object sender, System.EventArgs e)
        {
            // Same command as OpenPreferences_Click.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenPreferences);
            InvokeCommand(this, eventArgs);
        }

        // Method to handle the open Setup Menu choice.
        private void OpenSetupHandler(object sender, System.EventArgs e)
        {
            // Same command as OpenSetupMenu.
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.OpenSetupMenu);
            InvokeCommand(this, eventArgs);
        }

        // Sends the command carried by the clicked application menu item.
        private void OnAppMenuItemClick(object sender, System.EventArgs e)
        {
            // Only an AppMenuItem carries its own command. A sender of any other type, or null, is
            // ignored and no command is sent.
            AppMenuItem menuItem = sender as AppMenuItem;
            if (menuItem != null)
            {
                // The command name comes from the menu item itself, so menu items built at run
                // time need no handler of their own here.
                CommandEventArgs eventArgs = new CommandEventArgs(menuItem.Command);
                InvokeCommand(this, eventArgs);
            }
        }
        
        // Takes the form accept button out of use while the quick search field is in use.
        private void SetCurrentToFormAcceptButton(object sender, System.EventArgs e)
        {
            // Saves the form's accept button and clears it, so that Enter typed into the quick
            // search field cannot press the form's default button. If this runs twice without a
            // restore in between, the saved value becomes null and the original button is lost.
            FormAcceptButton = this.AcceptButton;
            this.AcceptButton = null;
        }

        // Puts the form accept button back in use.
        private void RestoreFormAcceptButton(object sender, System.EventArgs e)
        {
            // Puts back whatever was saved on entry. If the field is left without having been
            // entered, this assigns the field's initial value, which may be null, and so clears
            // any accept button the form had.
            this.AcceptButton = FormAcceptButton;
        }

        private void OnSearchQuickSearchTextChanged(object sender, EventArgs e)
        {
            // Actually marking the command name with CustomField 1 indicates it is a QuickSearch
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.QuickSearch);
            // Sends a search on every text change, including the change made when the other
            // handlers clear the field, so an empty QuickSearch command can follow each submitted
            // search.
            eventArgs.CustomField1 = this.searchQuickSearch.Text;
            this.InvokeCommand(this, eventArgs);
        }

        private void OnSearchQuickSearchClick(object sender, EventArgs e)
        {
            // Actually marking the command name with CustomField 1 indicates it is a QuickSearch
            CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.QuickSearch);
            // Captured before the field is cleared. Clearing it afterwards raises the text-changed
            // handler, which sends a second QuickSearch with an empty string.
            eventArgs.CustomField1 = this.searchQuickSearch.Text;
            this.InvokeCommand(this, eventArgs);

            // Clear it out once the search has been sent.
            this.searchQuickSearch.Text = String.Empty;
        }
        
        private void OnQuickSearchKeyPress(object sender, KeyPressEventArgs e)
        {
            // If we detect an enter keypress
            if (e.KeyChar == '\r')
            {
                // then eat the event so the form accept button doesn't get triggered.
                e.Handled = true;

                // Actually marking the command name with CustomField 1 indicates it is a QuickSearch
                CommandEventArgs eventArgs = new CommandEventArgs(HomeCommandNames.QuickSearch);
                // The text is read before the field is cleared below, so the command carries what
                // the user typed rather than an empty string.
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
            // Every menu, toolbar and search handler in this form funnels through here, so this is
            // the single place where the wait cursor is shown and taken down.
            try
            {
                // Show the wait cursor while the command runs.
                Cursor.Current = Cursors.WaitCursor;
                // Invoke the command.
                InvokeCommandCore(sender, e);
            }
            finally
            {
                // Resets to the default cursor rather than to the one shown before the call, so an
                // enclosing wait cursor is also cleared when a nested command returns. The reset
                // sits in finally so a command that throws still leaves the normal cursor on
                // screen.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
