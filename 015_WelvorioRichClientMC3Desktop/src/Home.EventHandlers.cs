/*
 * Event handlers for the Home form that screen tab switches, open the administration wizards and
 * lookup dialogs, and run the banner's user, restart and exit labels. Every dialog gets
 * CurrentUserContext, and most subscribe ChildObjectChanged to their ObjectChanged event, so an
 * edit made inside a dialog is passed to mDataView for rebinding. ShowDialog blocks until the
 * dialog closes. Some handlers then reload the owner company or owner contact into the context by
 * id and call BindFormData(null) so the form shows the stored values. The user label's dialog uses
 * its own ObjectChanged handler, which replaces the owner contact in the context.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.Dialog.Country;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop.Administration.Currency; 
using Welvorio.RichClient.MC3Desktop.Administration.Dealership;
using Welvorio.RichClient.MC3Desktop.Administration.Report;
using Welvorio.RichClient.MC3Desktop.Administration.Options;
using Welvorio.RichClient.MC3Desktop.Administration.User;
using Welvorio.RichClient.MC3Desktop.Administration.VehicleTemplate;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Parts;
using Welvorio.RichClient.MC3Desktop.Administration.Extensions;
using Welvorio.RichClient.MC3Desktop.Administration.About;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Events;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Desktop
{
	public partial class Home : Welvorio.RichClient.MC3Controls.View.Base.AppFormBase
	{
		/// <summary>
		/// Runs before the active tab changes and sets e.Cancel to keep the current tab. Only the
		/// Reports and Vehicles tabs are checked; for any other tab e.Cancel is left as it arrived.
		/// </summary>
		private void Home_ActiveTabChanging(object sender, TabChangingEventArgs e)
		{
			if (e.ActiveTabHeader == TabHeaderEnum.Reports)
			{
				try
				{
					// The wait cursor covers the configuration read and the registration check,
					// and the finally block restores it on every exit path, including the early
					// returns.
					Cursor.Current = Cursors.WaitCursor;

					// Reads the general configuration through the environment business facade on
					// every switch to Reports; its sandbox setting is checked first, before user
					// rights.
					Welvorio.Package.Core.DataObjects.DOConfigGeneral dOConfigGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();

					if (dOConfigGeneral.SandboxMode == SandboxMode.Enabled)
					{
						ShowMessage(Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_Content_Label_ReportsSandbox, Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_UpdateAlertHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
						// Setting Cancel keeps the previous tab, and the return skips the rights
						// and registration checks; the finally block still resets the cursor.
						e.Cancel = true;
						return;
					}

					// Reached only when sandbox mode is not enabled; a user without the Reports
					// right gets an error message and the tab switch is cancelled.
					if (!HasSecurityRight(SecurityRight.Reports))
					{
						ShowMessage(Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_Content_Label, Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_UpdateAlertHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					bool registrationComplete = CheckDealerzoneRegistration();
					// The registration check decides the outcome once both earlier checks pass:
					// for example, sandbox off, the right granted and the check returning false
					// gives e.Cancel = true, so the tab does not change.
					e.Cancel = !registrationComplete;
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
			else if (e.ActiveTabHeader == TabHeaderEnum.Vehicles)
			{
				// The Vehicles tab checks only sandbox mode, with no rights or registration check
				// and no wait cursor.
				if (GetBFEnvironment(CurrentUserContext).SelectConfigGeneral().SandboxMode == SandboxMode.Enabled)
				{
					ShowMessage(Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Admin_AdminAssignments_Frame_Update_Text_Content_Label_AdminAssignments_Tabs_InventorySandbox, Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Admin_AdminAssignments_Frame_Update_Text_UpdateAlertHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// The caption of bannerLabelEngineer follows the text carried by user context change events.
		/// </summary>
		private void UserContext_Changed(object sender, TextEventArgs e)
		{
			bannerLabelEngineer.Text = e.TextValue;
		}

		private AppFormBase CreateObjectForm(object sender, CommandEventArgs e)
		{
			// The sender is ignored; the form is built from the current user context and the
			// command arguments alone.
			return CreateForm(CurrentUserContext, e);
		}

		private void ControlExit_Click(object sender, EventArgs e)
		{
			// Ends the application with no restart, the same as ExitLabel_Click.
			Application.Exit();
		}

		private void ptsb_AddDealerGroup_Click(object sender, EventArgs e)
		{
			// VehicleClass.None is passed to each wizard opened from this file; subscribing before
			// ShowDialog lets edits made inside the modal wizard reach ChildObjectChanged.
			WizardDealership wizDlr = new WizardDealership(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.None);
			wizDlr.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			wizDlr.ShowDialog(this);
			// After the wizard closes, the owner company is selected again by OwnerCompanyId and
			// the form is rebound, so the context holds the stored record whether or not the
			// wizard saved anything.
			var bf = this.GetBFCompany(this.CurrentUserContext);
			this.CurrentUserContext.OwnerCompany = bf.SelectCompany(this.CurrentUserContext.OwnerCompanyId);
			this.BindFormData(null);
		}

		private void ptsb_AddCountry_Click(object sender, EventArgs e)
		{
			WizardCountry wizCtry = new WizardCountry(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.None);
			wizCtry.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			wizCtry.ShowDialog(this);
		}

		private void ptsb_AddExternalLookup_Click(object sender, EventArgs e)
		{
			// The wizard opens on the ClassificationMake collection of external lookups.
			WizardLookupExternalBasic frmLookupExternalBasic = new WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.None, LookupExternalCollection.ClassificationMake);
			frmLookupExternalBasic.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmLookupExternalBasic.ShowDialog(this);
		}

		/// <summary>
		/// The owner contact is reloaded
		/// afterwards, because the wizard may have edited the current user.
		/// </summary>
		private void ptsb_AddUser_Click(object sender, EventArgs e)
		{
			WizardUser wizUser = new WizardUser(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.None);
			wizUser.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			wizUser.ShowDialog(this);
			var bf = this.GetBFCompany(this.CurrentUserContext);
			this.CurrentUserContext.OwnerContact = bf.SelectContact(this.CurrentUserContext.OwnerId);
			this.BindFormData(null);
		}

		private void ptb_ManageContactAssignments_Click(object sender, EventArgs e)
		{
			LookupsContactForm frmLookupsContact = new LookupsContactForm(this.CurrentUserContext);
			frmLookupsContact.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmLookupsContact.ShowDialog(this);
		}

		private void ptb_ManageVehicleAssignments_Click(object sender, EventArgs e)
		{
			LookupsVehicleForm frmLookupsVehicle = new LookupsVehicleForm(this.CurrentUserContext);
			frmLookupsVehicle.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmLookupsVehicle.ShowDialog(this);
		}

		private void ptb_LookupsSale_Click(object sender, EventArgs e)
		{
			LookupsSaleForm frmLookupsSale = new LookupsSaleForm(this.CurrentUserContext);
			frmLookupsSale.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmLookupsSale.ShowDialog(this);
		}

		private void db_LookupsLead_Click(object sender, EventArgs e)
		{
			LookupsOpportunityForm frmLookupsOpportunity = new LookupsOpportunityForm(this.CurrentUserContext);
			frmLookupsOpportunity.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmLookupsOpportunity.ShowDialog(this);
		}

		private void ptb_Configuration_Click(object sender, EventArgs e)
		{
			ConfigurationForm frmConfiguration = new ConfigurationForm(this.CurrentUserContext);
			frmConfiguration.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmConfiguration.ShowDialog(this);
			// Unlike the lookup dialogs, closing the configuration dialog rebinds the form.
			this.BindFormData(null);
		}

		private void ptb_AddCurrency_Click(object sender, EventArgs e)
		{
			WizardCurrency wizCurrency = new WizardCurrency(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.None);
			wizCurrency.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			wizCurrency.ShowDialog(this);
		}

		private void ptb_CurrencyExchangeRates_Click(object sender, EventArgs e)
		{
			CurrencyExchangeRateForm frmLookupCurrencyRates = new CurrencyExchangeRateForm(this.CurrentUserContext);
			frmLookupCurrencyRates.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmLookupCurrencyRates.ShowDialog(this);
		}

		private void ptsb_OpenPartsInbox_Click(object sender, EventArgs e)
		{
			// The parts inbox is opened through LaunchForm rather than ShowDialog, with the owner
			// contact as its data object, and no ObjectChanged subscription.
			PartInboxForm frmPartsInbox = new PartInboxForm(this.CurrentUserContext, this.CurrentUserContext.OwnerContact);
			this.LaunchForm(frmPartsInbox, this.CurrentUserContext.OwnerContact);
		}

		private void ptb_AddVehicleTemplate_Click(object sender, EventArgs e)
		{
			WizardVehicleTemplate frmWizTemplate = new WizardVehicleTemplate(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.None);
			frmWizTemplate.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmWizTemplate.ShowDialog(this);
			// Adding a vehicle template rebinds the form once the wizard closes.
			this.BindFormData(null);
		}

		private void ptb_ManageExtensions_Click(object sender, EventArgs e)
		{
			ExtensionManagementForm frmExtensionsManagement = new ExtensionManagementForm(this.CurrentUserContext);
			frmExtensionsManagement.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmExtensionsManagement.ShowDialog(this);
		}

		private void ptb_AddReport_Click(object sender, EventArgs e)
		{
			WizardReport wizRpt = new WizardReport(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.None);
			wizRpt.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			wizRpt.ShowDialog(this);
			// Adding a report rebinds the form once the wizard closes.
			this.BindFormData(null);
		}

		private void ptb_About_Click(object sender, EventArgs e)
		{
			AboutDialog frmAbout = new AboutDialog(this.CurrentUserContext);
			// The About dialog is modal and subscribes to no change events.
			frmAbout.ShowDialog(this);
		}

		#region Bind, EmptyBind

		protected override void ChildObjectChanged(object sender, DataObjectEventArgs e)
		{
			// Takes the data object from the event arguments and passes it to the private
			// overload, which does the rebinding.
			this.ChildObjectChanged(e.DataObject);
		}

		private void ChildObjectChanged(DOBase dataObject)
		{
			// The rebind is skipped while the host panel has no child controls. The
			// null-conditional also skips it when mDataView has not been created.
			if (this.panelContent.Controls.Count > 0)
				this.mDataView?.Bind(dataObject);
		}

        #endregion Bind, EmptyBind

		private void UserLabel_MouseEnter(object sender, EventArgs e)
		{
			// Each of the three banner labels turns its hover state on when the mouse enters and
			// off when it leaves.
			this.SetLabelHover(bannerLabelEngineer, true);
		}

		private void UserLabel_MouseLeave(object sender, EventArgs e)
		{
			this.SetLabelHover(bannerLabelEngineer, false);
		}

		private void UserLabel_Click(object sender, EventArgs e)
		{
			var bf = this.GetBFCompany(this.CurrentUserContext);
			// The owner contact is read fresh by OwnerId before the dialog opens, instead of
			// reusing the contact already in the context.
			DOContact owner = bf.SelectContact(this.CurrentUserContext.OwnerId);
			UserFormHome frmUser = new UserFormHome(this.CurrentUserContext, owner);
			frmUser.ObjectChanged += new DataObjectEventHandler(this.UserFormHome_ObjectChanged);
			frmUser.ShowDialog(this);
			// The owner contact is selected again after the dialog closes, whether or not it
			// saved; the form is rebound only when the dialog raises ObjectChanged.
			this.CurrentUserContext.OwnerContact = bf.SelectContact(this.CurrentUserContext.OwnerId);
		}

		private void UserFormHome_ObjectChanged(object sender, DataObjectEventArgs e)
		{
			this.GetBFCompany(this.CurrentUserContext);
			// The event must carry a DOContact; the cast throws an InvalidCastException for any
			// other data object.
			DOContact contact = (DOContact)e.DataObject;
			this.CurrentUserContext.OwnerContact = contact;
			// Rebinding after the contact is replaced lets the form pick up the edited contact,
			// which includes the banner.
			this.BindFormData(null);
		}

		private void RestartLabel_MouseEnter(object sender, EventArgs e)
		{
			// Hover handling for the restart label, paired with the leave handler below.
			this.SetLabelHover(afo, true);
		}

		private void RestartLabel_MouseLeave(object sender, EventArgs e)
		{
			this.SetLabelHover(afo, false);
		}

		private void RestartLabel_Click(object sender, EventArgs e)
		{
			// Application.Exit asks the message loops to end and returns, so the next statement
			// still runs and launches a new copy of the entry assembly.
			Application.Exit();
			// The entry assembly's file path. Process.Start hands it to the shell to launch.
			Process.Start(Assembly.GetEntryAssembly().Location);
		}

		private void ExitLabel_MouseEnter(object sender, EventArgs e)
		{
			// Hover handling for the exit label, paired with the leave handler below.
			this.SetLabelHover(afn, true);
		}

		private void ExitLabel_MouseLeave(object sender, EventArgs e)
		{
			this.SetLabelHover(afn, false);
		}

		private void ExitLabel_Click(object sender, EventArgs e)
		{
			// Exits without starting a new copy of the application.
			Application.Exit();
		}

    }
}
