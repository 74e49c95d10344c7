using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.Dialog.Basic;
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
using Welvorio.Utilities.Constants;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Desktop
{
	public partial class Home : Welvorio.RichClient.MC3Controls.View.Base.AppFormBase
	{
		private void Home_ActiveTabChanging(object sender, TabChangingEventArgs e)
		{
			// Switching to Reports runs three gates in order: sandbox mode, the AdminReportView
			// right, then registration. Any gate that fails sets e.Cancel, so the current tab
			// stays selected.
			if (e.ActiveTabHeader == TabHeaderEnum.Reports)
			{
				try
				{
					// The configuration lookup and the registration check can be slow. The finally
					// block puts the cursor back even if one of them throws.
					Cursor.Current = Cursors.WaitCursor;

					Welvorio.Package.Core.DataObjects.DOConfigGeneral dOConfigGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();

					// The sandbox check comes first, so a sandboxed install shows the sandbox
					// message rather than the missing-rights message.
					if (dOConfigGeneral.SandboxMode == YesNo.Yes)
					{
						ShowMessage(Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_Content_Label_ReportsSandbox, Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_UpdateAlertHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
						// Each refusal returns straight away. Without the return, the registration
						// check below would run and overwrite e.Cancel, which could let the tab
						// change through.
						e.Cancel = true;
						return;
					}

					if (!HasSecurityRight(SecurityRight.AdminReportView))
					{
						ShowMessage(Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_Content_Label, Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_UpdateAlertHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					// The tab opens only when registration reports complete. A false result
					// cancels the switch and shows no message of its own here.
					bool registrationComplete = CheckZenvovoRegistration();
					e.Cancel = !registrationComplete;
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
			else if (e.ActiveTabHeader == TabHeaderEnum.Inventory)
			{
				// The Inventory tab is blocked only in sandbox mode. Unlike Reports, it needs no
				// security right or registration check. This branch also skips the wait cursor and
				// reads the configuration inline.
				if (GetBFEnvironment(CurrentUserContext).SelectConfigGeneral().SandboxMode == YesNo.Yes)
				{
					ShowMessage(Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Admin_AdminAssignments_Frame_Update_Text_Content_Label_AdminAssignments_Tabs_InventorySandbox, Res.MC3Messages.Welvorio_RichClient_MC3Desktop_Admin_AdminAssignments_Frame_Update_Text_UpdateAlertHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}
			}
		}

		private void Inventory_CommandActivated(object sender, CommandEventArgs e)
		{
			InvokeCommand(sender, e);
		}

		private void Marketing_CommandActivated(object sender, CommandEventArgs e)
		{
			InvokeCommand(sender, e);
		}

		/// <summary>
		/// The caption of aew follows the text carried by user context change events.
		/// </summary>
		private void UserContext_Changed(object sender, TextEventArgs e)
		{
			aew.Text = e.TextValue;
		}

		/// <summary>
		/// New object forms are always built for the current user context. The sender is ignored.
		/// </summary>
		private AppFormBase CreateObjectForm(object sender, CommandEventArgs e)
		{
			return CreateForm(CurrentUserContext, e);
		}

		private void db_FeaturedVehicle_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandFeaturedVehicle);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_StoreImport_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandStoreImport);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_StoreSale_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandStoreSale);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_Maintenance_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandMaintenance);
			InvokeCommand(this, newCommandEvent);
		}

		private void ControlExit_Click(object sender, EventArgs e)
		{
			// Application.Exit closes all forms after the current message finishes. The exit label
			// does the same.
			Application.Exit();
		}

		private void tsbHome_Click(object sender, EventArgs e)
		{
			aek.SetActiveTabHeader(TabHeaderEnum.Home);
		}

		private void tsbSale_Click(object sender, EventArgs e)
		{
			aek.SetActiveTabHeader(TabHeaderEnum.Sale);
		}

		private void tsbApplications_Click(object sender, EventArgs e)
		{
			aek.SetActiveTabHeader(TabHeaderEnum.Extensions);
		}

		private void tsbMarketing_Click(object sender, EventArgs e)
		{
			aek.SetActiveTabHeader(TabHeaderEnum.Marketing);
		}

		private void tsbFinanceInsuranceWarranty_Click(object sender, EventArgs e)
		{
			aek.SetActiveTabHeader(TabHeaderEnum.Accounting);
		}

		private void tsbParts_Click(object sender, EventArgs e)
		{
			aek.SetActiveTabHeader(TabHeaderEnum.Parts);
		}

		private void tsbEquipment_Click(object sender, EventArgs e)
		{
			aek.SetActiveTabHeader(TabHeaderEnum.Equipment);
		}

		private void tsbReports_Click(object sender, EventArgs e)
		{
			aek.SetActiveTabHeader(TabHeaderEnum.Reports);
		}

		private void tsbInventory_Click(object sender, EventArgs e)
		{
			aek.SetActiveTabHeader(TabHeaderEnum.Inventory);
		}

		private void tsbAdmin_Click(object sender, EventArgs e)
		{
			aek.SetActiveTabHeader(TabHeaderEnum.Admin);
		}

		private void tsbLead_Click(object sender, EventArgs e)
		{
			// The quick-create buttons all send their command through InvokeCommand with this form
			// as the sender.
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewWorkWithDeal);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbVehicle_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewInventory);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbVisitLog_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewVisitation);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbTask_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewTask);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbCompany_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewCompany);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbContact_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewContact);
			InvokeCommand(this, newCommandEvent);
		}

        private void tsbEvent_Click(object sender, EventArgs e)
        {
            CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewEvent);
            InvokeCommand(this, newCommandEvent);
        }

        private void tsbColorMix_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandColorMixTool);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbPart_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewPart);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbWorkOrder_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewWorkOrder);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbPurchaseOrder_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewPurchaseOrder);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbInvoice_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewInvoice);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbAppointment_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewAppointment);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbNote_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewNote);
			InvokeCommand(this, newCommandEvent);
		}

		/// <summary>
		/// After the wizard, the owner company is reloaded by id and the form rebound. That way
		/// company changes show up even when no ObjectChanged event fired.
		/// </summary>
		private void ptsb_AddDealerGroup_Click(object sender, EventArgs e)
		{
			// Every admin wizard here opens in the Corporate class. ObjectChanged is routed to
			// ChildObjectChanged so the active view rebinds while the dialog is open.
			WizardDealership wizDlr = new WizardDealership(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Corporate);
			wizDlr.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			wizDlr.ShowDialog(this);
			var bf = this.GetBFCompany(this.CurrentUserContext);
			this.CurrentUserContext.OwnerCompany = bf.SelectCompany(this.CurrentUserContext.OwnerCompanyId);
			this.BindFormData(null);
		}

		private void ptsb_AddCountry_Click(object sender, EventArgs e)
		{
			WizardCountry wizCtry = new WizardCountry(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Corporate);
			wizCtry.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			wizCtry.ShowDialog(this);
		}

		private void ptsb_AddExternalLookup_Click(object sender, EventArgs e)
		{
			// This lookup wizard is scoped to the MakeIds collection.
			WizardLookupExternalBasic frmLookupExternalBasic = new WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Corporate, LookupExternalCollection.MakeIds);
			frmLookupExternalBasic.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmLookupExternalBasic.ShowDialog(this);
		}

		/// <summary>
		/// Marketing is disposed before the user wizard runs. The owner contact is reloaded
		/// afterwards, because the wizard may have edited the current user.
		/// </summary>
		private void ptsb_AddUser_Click(object sender, EventArgs e)
		{
			this.DisposeMarketing();

			WizardUser wizUser = new WizardUser(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Corporate);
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

		/// <summary>
		/// The form is rebound after the configuration dialog closes, so changed settings are shown
		/// whether or not an event fired.
		/// </summary>
		private void ptb_Configuration_Click(object sender, EventArgs e)
		{
			ConfigurationForm frmConfiguration = new ConfigurationForm(this.CurrentUserContext);
			frmConfiguration.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmConfiguration.ShowDialog(this);
			this.BindFormData(null);
		}

		private void ptb_AddCurrency_Click(object sender, EventArgs e)
		{
			WizardCurrency wizCurrency = new WizardCurrency(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Corporate);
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
			// The parts inbox opens as a launched form for the current owner contact, not as a
			// modal dialog.
			PartInboxForm frmPartsInbox = new PartInboxForm(this.CurrentUserContext, this.CurrentUserContext.OwnerContact);
			this.LaunchForm(frmPartsInbox, this.CurrentUserContext.OwnerContact);
		}

		private void db_TaskSchedule_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandMalBroadcast);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskTrack_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandOutBroadcast);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskPurge_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandSafeMove);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskReminder_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandTaskReminder);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskArchive_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandTaskArchive);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskRestore_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandTaskRestore);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskHistory_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandTaskHistory);
			InvokeCommand(this, newCommandEvent);
		}

		private void ptb_AddVehicleTemplate_Click(object sender, EventArgs e)
		{
			WizardVehicleTemplate frmWizTemplate = new WizardVehicleTemplate(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Corporate);
			frmWizTemplate.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmWizTemplate.ShowDialog(this);
			this.BindFormData(null);
		}

		private void db_TaskImports_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandSubOut);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskExports_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandSubMal);
			InvokeCommand(this, newCommandEvent);
		}

		private void db_TaskBackup_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandBackup);
			InvokeCommand(this, newCommandEvent);
		}

		private void ptb_ManageExtensions_Click(object sender, EventArgs e)
		{
			ExtensionManagementForm frmExtensionsManagement = new ExtensionManagementForm(this.CurrentUserContext);
			frmExtensionsManagement.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			frmExtensionsManagement.ShowDialog(this);
		}

		private void ptb_AddReport_Click(object sender, EventArgs e)
		{
			WizardReport wizRpt = new WizardReport(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Corporate);
			wizRpt.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
			wizRpt.ShowDialog(this);
			this.BindFormData(null);
		}

		private void ptb_About_Click(object sender, EventArgs e)
		{
			AboutDialog frmAbout = new AboutDialog(this.CurrentUserContext);
			frmAbout.ShowDialog(this);
		}

		private void _pboDealerSuiteWebsite_Click(object sender, EventArgs e)
		{
			// ContactUsUrl is a format string. An empty argument gives the plain site link, and
			// the mobile buttons fill the same slot with a platform-specific value.
			System.Diagnostics.Process.Start(string.Format(Globals.ContactUsUrl, string.Empty));
		}

		private void _pboMobileWebsite_Click(object sender, EventArgs e)
		{
			Process.Start(string.Format(Globals.ContactUsUrl, Resources.DbUrlAndroid));
		}

		private void yt_TutorialsWelvoRio_Click(object sender, EventArgs e)
		{
			Process.Start(Globals.YouTubeContentiZenvovo);
		}

		/// <summary>
		/// Leaving the main form raises the CommandMoveLicense command.
		/// </summary>
		private void MainForm_Leave(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandMoveLicense);
			InvokeCommand(this, newCommandEvent);
		}

		private void _pboIosWebsite_Click(object sender, EventArgs e)
		{
			Process.Start(string.Format(Globals.ContactUsUrl, Resources.DbUrlIos));
		}

		#region Bind, EmptyBind

		protected override void ChildObjectChanged(object sender, DataObjectEventArgs e)
		{
			// Passes only the changed data object on to the private overload. The sender is
			// dropped.
			this.ChildObjectChanged(e.DataObject);
		}

		private void ChildObjectChanged(DOBase dataObject)
		{
			// The rebind is skipped while the host panel has no child controls. The
			// null-conditional also skips it when adr has not been created.
			if (this.ael.Controls.Count > 0)
				this.adr?.Bind(dataObject);
		}

        private void Marketing_ActiveCommand(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            this.InvokeCommand(sender, e);
        }

        #endregion Bind, EmptyBind

		private void UserLabel_MouseEnter(object sender, EventArgs e)
		{
			this.HighlightLabel(afl, true);
		}

		private void UserLabel_MouseLeave(object sender, EventArgs e)
		{
			this.HighlightLabel(afl, false);
		}

		private void UserLabel_Click(object sender, EventArgs e)
		{
			// The marketing view is disposed before the modal profile dialog opens. The user
			// wizard does the same.
			this.DisposeMarketing();

			var bf = this.GetBFCompany(this.CurrentUserContext);
			// The owner contact is read fresh from the company facade rather than taken from the
			// context. This way the dialog edits the stored record.
			DOContact owner = bf.SelectContact(this.CurrentUserContext.OwnerId);
			UserFormHome frmUser = new UserFormHome(this.CurrentUserContext, owner);
			frmUser.ObjectChanged += new DataObjectEventHandler(this.UserFormHome_ObjectChanged);
			frmUser.ShowDialog(this);
			// The contact is reloaded after the dialog closes, so the context holds the stored
			// version even when the dialog was cancelled. It may also hold edits saved without an
			// ObjectChanged event.
			this.CurrentUserContext.OwnerContact = bf.SelectContact(this.CurrentUserContext.OwnerId);
		}

		/// <summary>
		/// Receives the edited contact while the profile dialog is still open and rebinds the form
		/// at once. The cast assumes the dialog only ever raises this event with a DOContact.
		/// </summary>
		private void UserFormHome_ObjectChanged(object sender, DataObjectEventArgs e)
		{
			// The facade returned here is discarded.
			this.GetBFCompany(this.CurrentUserContext);
			DOContact contact = (DOContact)(object)e.DataObject;
			this.CurrentUserContext.OwnerContact = contact;
			this.BindFormData(null);
		}

		private void RestartLabel_MouseEnter(object sender, EventArgs e)
		{
			this.HighlightLabel(afo, true);
		}

		private void RestartLabel_MouseLeave(object sender, EventArgs e)
		{
			this.HighlightLabel(afo, false);
		}

		private void RestartLabel_Click(object sender, EventArgs e)
		{
			// Application.Exit only posts the shutdown. Execution carries on to the next line, so
			// the new instance starts while this one is closing.
			Application.Exit();
			// CodeBase is the entry assembly's location as a file URI. Process.Start hands it to
			// the shell to launch.
			Process.Start(Assembly.GetEntryAssembly().CodeBase);
		}

		private void ExitLabel_MouseEnter(object sender, EventArgs e)
		{
			this.HighlightLabel(afn, true);
		}

		private void ExitLabel_MouseLeave(object sender, EventArgs e)
		{
			this.HighlightLabel(afn, false);
		}

		private void ExitLabel_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Users without the InventoryAdd right get no feedback here, because the click just
		/// returns. The configured default class picks which new-inventory command runs.
		/// </summary>
		private void tsbNewDefaultInventory_Click(object sender, EventArgs e)
		{
			if (!HasSecurityRight(SecurityRight.InventoryAdd))
				return;

			Welvorio.Package.Core.DataObjects.DOConfigGeneral dOConfigGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();

			// The configuration is read on every click, so a change to the default class takes
			// effect without a restart.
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

			// Trailer is the last case. If the default is Corporate or any other class not listed,
			// no command is raised.
			if (dOConfigGeneral.DefaultVehicleClass == Welvorio.Package.Core.DataObjects.VehicleClass.Trailer)
			{
				InvokeCommand(this, new CommandEventArgs(CommandEnum.CommandNewInventoryTrailer));
			}
		}

		private void tsbNewCar_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewInventoryCar);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbNewMotorcycle_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewInventoryMotorcycle);
			InvokeCommand(this, newCommandEvent);
		}

		private void tsbNewMarine_Click(object sender, EventArgs e)
		{
			CommandEventArgs newCommandEvent = new CommandEventArgs(CommandEnum.CommandNewInventoryMarine);
			InvokeCommand(this, newCommandEvent);
		}
    }
}
