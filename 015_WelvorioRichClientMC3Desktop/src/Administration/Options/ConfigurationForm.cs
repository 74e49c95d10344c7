/*
 * Loads the shared configuration container, lets an administrator edit it on tab pages of
 * configuration controls, and saves it back. The constructor reloads the container through
 * BFEnvironment, takes it as CurrentDataObject and keeps a Copy as OriginalDataObject, the
 * baseline that Persist compares against. Each control's CommandInvoked event, and the Fill Custom
 * Fields button, goes to HandleConfigContainerCommandInvoked, which wraps
 * ConfigContainerCommandInvoked in a wait cursor. That method matches the command string and opens
 * the dialog that edits the matching part of the container. Persist asks about the tax rate and
 * logs out non-MFA users before saving, and a close without OK reloads the container.
 */
using System.Web;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop.Administration.CustomScript;
using Welvorio.Package.Core;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace Welvorio.RichClient.MC3Desktop.Administration.Options
{
	/// <summary>
	/// Form built on AppFormBase; CurrentDataObject and OriginalDataObject come from that base and
	/// must both hold a DOConfigContainer, since Persist casts them without a check.
	/// </summary>
	public class ConfigurationForm : AppFormBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds every tab page added in InitializeComponent; the constructor removes the
		/// Opportunity and Accounting pages from it for the Lite edition.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private Panel appSaveCancelPanel;
		private ConfigGeneral configGeneral;
		/// <summary>
		/// Cancel and Save set the form's DialogResult to Cancel and OK; OnFormClosing reads that
		/// result to decide whether to reload the container.
		/// </summary>
		private AppButton appButtonCancel;
		private AppButton appButtonSave;
		private Panel panelGeneral;
		private AppGroupBox appGroupBoxGeneral;
		private TabPage tabPageVehicle;
		private AppGroupBox appGroupBoxVehicle;
		private ConfigVehicle configVehicle;
		private Panel panelVehicle;
		private TabPage tabPageSale;
		private Panel panelSale;
		private AppGroupBox appGroupBoxSale;
		private ConfigSale configSale;
		private TabPage tabPageEmail;
		private Panel panelEmail;
		private AppGroupBox appGroupBoxEmail;
		private ConfigMail configEmail;
		private TabPage tabPageLegacyGeneral;
		private Panel panelLegacyGeneral;
		private AppGroupBox appGroupBoxLegacyGeneral;
		private TabPage tabPageLegacyVehicle;
		private Panel panelLegacyVehicle;
		private AppGroupBox appGroupBoxLegacyVehicle;
		private TabPage tabPageLegacySale;
		private Panel panelLegacySale;
		private AppGroupBox appGroupBoxLegacySale;
		private TabPage tabPageLegacyEmail;
		private AppGroupBox appGroupBoxLegacyEmail;
		private TabPage tabPageOpportunity;
		private Panel panelOpportunity;
		private ConfigOpportunity configOpportunity;
		private TabPage tabPageAccounting;
		private Panel panelAccounting;
		private AppGroupBox appGroupBoxAccounting;
		private ConfigAccounting configAccounting;
		private ConfigPurchaseOrder configPurchaseOrder;
		private AppGroupBox appGroupBoxAccountingPO;
		private AppGroupBox appGroupBox6;
		private AppGroupBox appGroupBoxSaleProducts;
		private ConfigSaleProducts configSaleProducts;
		private TabPage tabPageCustomField;
		private  Panel panelCustomFields;
		/// <summary>
		/// Shows the opportunity custom fields on the Fields tab; the opportunity custom field
		/// command calls Fill on it before its list dialog and Bind after.
		/// </summary>
		private Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup customFieldGroup;
		private Panel panelFillCustomFieldCommands;
		private AppButton appButtonFill;
		private Panel panel2;
		/// <summary>
		/// Tab whose direct child controls the constructor disables for any login that is not an
		/// internal support login.
		/// </summary>
		private TabPage tabPageEvents;
		private  Panel panelMotoEvents;
		private AppGroupBox appGroupBox1MotoEvents;
		private ConfigEntityEventScripts configEntityEventScripts;
		private AppGroupBox appGroupBoxMisc;
		private ConfigParts configParts;
		private Panel panelContact;
		private ConfigContact configContact;
		private AppGroupBox appGroupBoxSecurity;
		private AppGroupBox appGroupBoxEventScript;
		private ConfigEntityOtherScripts configEntityOtherScripts;
		private ConfigSecurity configSecurity;

		/// <summary>
		/// Builds the controls only; it loads no configuration container and sets neither data
		/// object here, unlike the constructor below that Persist and the command handlers depend
		/// on.
		/// </summary>
		public ConfigurationForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The steps run in this order: reload the container, select it as CurrentDataObject, copy
		/// it into OriginalDataObject, then build the controls, so both objects exist before the
		/// controls are created and the copy holds the values as loaded, before any edit.
		/// </summary>
		public ConfigurationForm(ApplicationUserContext userContext) : base(userContext, null)
		{
			BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

			// The wait cursor covers the reload, the select and the building of all the tabs; it
			// is set back to the default at the end of the constructor.
			Cursor.Current = Cursors.WaitCursor;
			bfEnvironment.ReloadConfigContainer();
			CurrentDataObject = (DOBase)bfEnvironment.SelectConfigContainer(true);
			OriginalDataObject = CurrentDataObject.Copy();

			InitializeComponent();
			InitializeComponentApp();

			// Lite edition: the Opportunity and Accounting pages are taken off the tab strip,
			// although InitializeComponent has already created their controls.
			if (CachedLicense.ElbelioEdition == ElbelioEdition.Lite)
			{
				tabControl.TabPages.Remove(tabPageOpportunity);
				tabControl.TabPages.Remove(tabPageAccounting);
			}

			// For a login that is not an internal support login, each direct child of the events
			// tab is disabled, and WinForms treats the children of a disabled control as disabled
			// too, so everything on that tab, script controls included, is disabled.
			if (GetBFCompany(CurrentUserContext).IsInternalSupportLogin() == false)
			{
				foreach (Control control in tabPageEvents.Controls)
				{
					control.Enabled = false;
				}
			}

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Reads both containers from the OriginalDataObject and CurrentDataObject properties, asks
		/// one question if the base tax rate changed, logs out non-MFA users if that flag was just
		/// turned on, and then hands both objects and the answer to SaveConfigContainer.
		/// </summary>
		protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
		{
			DOConfigContainer origDataObject = (DOConfigContainer)OriginalDataObject;
			DOConfigContainer currDataObject = (DOConfigContainer)CurrentDataObject;

			// Starts as No, so the third SaveConfigContainer argument is false unless the rate
			// changed and the user chose Yes. Example: rate 7.5 changed to 8.0 gives a prompt
			// formatted with 7.5 and 8.0; Yes makes the argument true, while No or an unchanged
			// rate leaves it false.
			DialogResult dialogResult = DialogResult.No;
			if (origDataObject.ConfigGeneral.BaseTaxRate != currDataObject.ConfigGeneral.BaseTaxRate)
			{
				dialogResult = ShowMessage(stringUtilities.GetMessage(StringId.Act3ConfigTax),
					string.Format(stringUtilities.GetMessage(StringId.Act3ConfigTaxPrompt),
					origDataObject.ConfigGeneral.BaseTaxRate, currDataObject.ConfigGeneral.BaseTaxRate),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}

			BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
			
			// Acts only on the off-to-on change of LogoutNonMfaUsers: a flag already set in the
			// original, or cleared in this edit, logs no one out. The logout runs before
			// SaveConfigContainer is called.
			if (!origDataObject.ConfigGeneral.ConfigFlags.HasFlag(ConfigFlags.LogoutNonMfaUsers) && currDataObject.ConfigGeneral.ConfigFlags.HasFlag(ConfigFlags.LogoutNonMfaUsers))
			{
				Cursor.Current = Cursors.WaitCursor;

				GetBFCompany(CurrentUserContext).LogoutNonMfaUsers();

				Cursor.Current = Cursors.Default;
			}

			Cursor.Current = Cursors.WaitCursor;

			// Both the original and the current container are passed, with the tax answer as a
			// bool.
			bfEnvironment.SaveConfigContainer(origDataObject, currDataObject, dialogResult == DialogResult.Yes);
			
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Any close that did not end with DialogResult OK, whether through Cancel or the window's
		/// close box, reloads the container instead of saving the edits made to CurrentDataObject.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
			{
				GetBFEnvironment(CurrentUserContext).ReloadConfigContainer();
			}
		}

		/// <summary>
		/// The caption is built from two messages; the dataObject argument does not change it.
		/// </summary>
		protected override string GetFormCaption(DOBase dataObject)
		{
			return string.Format(stringUtilities.GetMessage(StringId.Act3ConfigCaptionFormat), stringUtilities.GetMessage(StringId.Act3ConfigName));
		}

		/// <summary>
		/// This handler and the seven like it below all forward to the same dispatcher, so only the
		/// command string matters, not which control raised it.
		/// </summary>
		private void configGeneral_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleConfigContainerCommandInvoked(sender, e);
		}

		private void configVehicle_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleConfigContainerCommandInvoked(sender, e);
		}

		private void configSale_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleConfigContainerCommandInvoked(sender, e);
		}

		private void configEmail_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleConfigContainerCommandInvoked(sender, e);
		}

		private void configAccounting_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleConfigContainerCommandInvoked(sender, e);
		}

		private void configOpportunity_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleConfigContainerCommandInvoked(sender, e);
		}
		
		private void configEntityEventScripts_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleConfigContainerCommandInvoked(sender, e);
		}

		private void configEntityOtherScripts_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleConfigContainerCommandInvoked(sender, e);
		}

		private void appButtonFill_Click(object sender, EventArgs e)
		{
			// Builds the opportunity custom field command by hand so the button takes the same
			// path, wait cursor included, as a command raised by a control.
			CommandEventArgs commandEventArgs = new CommandEventArgs(Strings.ConfigTabCommand_CustomFieldOpportunity);
			HandleConfigContainerCommandInvoked(sender, commandEventArgs);
		}

		/// <summary>
		/// The finally block puts the default cursor back even when a dialog or the dispatcher
		/// throws.
		/// </summary>
		private void HandleConfigContainerCommandInvoked(object sender, CommandEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				ConfigContainerCommandInvoked(sender, e);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void ConfigContainerCommandInvoked(object sender, CommandEventArgs e)
		{
			// A CurrentDataObject that is not a DOConfigContainer trips the assert in debug
			// builds; in release builds the whole command is skipped. A command string that
			// matches no branch also does nothing.
			DOConfigContainer doConfig = CurrentDataObject as DOConfigContainer;
			Debug.Assert(doConfig != null);
			if (doConfig != null)
			{
				DOConfigContainer doConfigPersistent;

				if (e.Command == Strings.ConfigGeneralCommand_Email)
				{
					// Fill and the email dialog are given the result of Copy, not
					// CurrentDataObject; a confirmation is shown only when the dialog returns OK.
					doConfigPersistent = (DOConfigContainer)CurrentDataObject.Copy();
					Fill(doConfigPersistent);
					EmailMessageDialog dialog = new EmailMessageDialog(CurrentUserContext, doConfigPersistent);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						ShowMessage(GetFormCaption(CurrentDataObject), stringUtilities.GetMessage(StringId.Act3ConfigMailSent), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_OpportunitySave)
				{
					// Lets the opportunity control ask for a save through the base Save without
					// using the Save button.
					Save();
				}
				else if (e.Command == Strings.ConfigTabCommand_AccountCodes)
				{
					// The account codes dialog receives doConfig itself, and its result is not
					// checked.
					ConfigurationAccountCodesForm dialog = new ConfigurationAccountCodesForm(CurrentUserContext, doConfig);
					dialog.ShowDialog(this);
				}
				else if (e.Command == Strings.ConfigTabCommand_AccountScriptPost)
				{
					// Seeds the text dialog with the current post script; only OK writes TextValue
					// back, so Cancel keeps the old script. This dialog is 600 by 400, the event
					// script dialogs below 800 by 600.
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.AccScriptPostSelectItemsPendingExport);
					dialog.Size = new Size(600, 400);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.AccScriptPostSelectItemsPendingExport = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_CustomFieldContact)
				{
					ConfigurationCustomFieldForm dialog = new ConfigurationCustomFieldForm(CurrentUserContext, doConfig, EntityType.Contact);
					dialog.ShowDialog(this);
				}
				else if (e.Command == Strings.ConfigTabCommand_CustomFieldSale)
				{
					ConfigurationCustomFieldForm dialog = new ConfigurationCustomFieldForm(CurrentUserContext, doConfig, EntityType.Sale);
					dialog.ShowDialog(this);
				}
				else if (e.Command == Strings.ConfigTabCommand_CustomFieldVehicle)
				{
					ConfigurationCustomFieldForm dialog = new ConfigurationCustomFieldForm(CurrentUserContext, doConfig, EntityType.Vehicle);
					dialog.ShowDialog(this);
				}
				else if (e.Command == Strings.ConfigTabCommand_CustomFieldOpportunity)
				{
					// Fill on the group runs before the list dialog and Bind after it, both
					// against CurrentDataObject, which is the same object the dialog receives as
					// doConfig.
					customFieldGroup.Fill(CurrentDataObject);
					ConfigurationCustomFieldListForm dialog = new ConfigurationCustomFieldListForm(CurrentUserContext, doConfig, EntityType.Opportunity);
					dialog.ShowDialog(this);
					customFieldGroup.Bind(CurrentDataObject);
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptContactCreated)
				{
					// Each event script command from here on maps to one EventScriptOn property
					// and follows the same steps: show its current text, and on OK store TextValue
					// in that same property. For example ConfigTabCommand_EventScriptSaleSaving
					// reads and writes EventScriptOnSaleSaving only.
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnContactCreated);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnContactCreated = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptContactSaving)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnContactSaving);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnContactSaving = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptContactSaved)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnContactSaved);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnContactSaved = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptVehicleCreated)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnVehicleCreated);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnVehicleCreated = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptVehicleSaving)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnVehicleSaving);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnVehicleSaving = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptVehicleSaved)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnVehicleSaved);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnVehicleSaved = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptSaleCreated)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnSaleCreated);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnSaleCreated = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptSaleSaving)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnSaleSaving);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnSaleSaving = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptSaleSaved)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnSaleSaved);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnSaleSaved = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptOpportunityCreated)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnOpportunityCreated);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnOpportunityCreated = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptOpportunitySaving)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnOpportunitySaving);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnOpportunitySaving = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptOpportunitySaved)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnOpportunitySaved);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnOpportunitySaved = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptActivityCreated)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnActivityCreated);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnActivityCreated = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptActivitySaving)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnActivitySaving);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnActivitySaving = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptActivitySaved)
				{
					CustomTextDialog dialog = new CustomTextDialog(
						stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnActivitySaved);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnActivitySaved = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_EventScriptSaleVehicleCreated)
				{
					CustomTextDialog dialog = new CustomTextDialog(stringUtilities.GetMessage(StringId.Act3ConfigScriptCaption),
						stringUtilities.GetMessage(StringId.Act3ConfigOneScript), doConfig.EventScriptOnSaleVehicleCreated);
					dialog.Size = new Size(800, 600);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						doConfig.EventScriptOnSaleVehicleCreated = dialog.TextValue;
					}
				}
				else if (e.Command == Strings.ConfigTabCommand_CustomScripts)
				{
					// Opens the custom script wizard with VehicleClass.None; this branch reads and
					// writes nothing on doConfig.
					WizardCustomScript customScriptWizard = new WizardCustomScript(CurrentUserContext, VehicleClass.None);
					customScriptWizard.ShowDialog(this);
				}
			}
		}
		
		/// <summary>
		/// Disposes the designer's components container when disposing is true, then always lets
		/// the base dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.appGroupBoxSecurity = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configSecurity = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigSecurity();
			this.panelContact = new System.Windows.Forms.Panel();
			this.appGroupBoxMisc = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configContact = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigContact();
			this.panelGeneral = new System.Windows.Forms.Panel();
			this.appGroupBoxGeneral = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configGeneral = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigGeneral();
			this.tabPageVehicle = new System.Windows.Forms.TabPage();
			this.panelVehicle = new System.Windows.Forms.Panel();
			this.appGroupBoxVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configVehicle = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigVehicle();
			this.tabPageOpportunity = new System.Windows.Forms.TabPage();
			this.panelOpportunity = new System.Windows.Forms.Panel();
			this.configOpportunity = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigOpportunity();
			this.tabPageSale = new System.Windows.Forms.TabPage();
			this.panelSale = new System.Windows.Forms.Panel();
			this.appGroupBoxSaleProducts = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configSaleProducts = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigSaleProducts();
			this.appGroupBoxSale = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configSale = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigSale();
			this.tabPageAccounting = new System.Windows.Forms.TabPage();
			this.panelAccounting = new System.Windows.Forms.Panel();
			this.appGroupBoxAccountingPO = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configParts = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigParts();
			this.appGroupBox6 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configPurchaseOrder = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigPurchaseOrder();
			this.appGroupBoxAccounting = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configAccounting = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigAccounting();
			this.tabPageEmail = new System.Windows.Forms.TabPage();
			this.panelEmail = new System.Windows.Forms.Panel();
			this.appGroupBoxEmail = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configEmail = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigMail();
			this.tabPageEvents = new System.Windows.Forms.TabPage();
			this.panelMotoEvents = new System.Windows.Forms.Panel();
			this.appGroupBoxEventScript = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configEntityOtherScripts = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigEntityOtherScripts();
			this.appGroupBox1MotoEvents = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.configEntityEventScripts = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigEntityEventScripts();
			this.tabPageCustomField = new System.Windows.Forms.TabPage();
			this.panelCustomFields = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.customFieldGroup = new Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup();
			this.panelFillCustomFieldCommands = new System.Windows.Forms.Panel();
			this.appButtonFill = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.appSaveCancelPanel = new System.Windows.Forms.Panel();
			this.appButtonCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.appButtonSave = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.tabPageLegacyGeneral = new System.Windows.Forms.TabPage();
			this.panelLegacyGeneral = new System.Windows.Forms.Panel();
			this.appGroupBoxLegacyGeneral = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.tabPageLegacyVehicle = new System.Windows.Forms.TabPage();
			this.panelLegacyVehicle = new System.Windows.Forms.Panel();
			this.appGroupBoxLegacyVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.tabPageLegacySale = new System.Windows.Forms.TabPage();
			this.panelLegacySale = new System.Windows.Forms.Panel();
			this.appGroupBoxLegacySale = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.tabPageLegacyEmail = new System.Windows.Forms.TabPage();
			this.appGroupBoxLegacyEmail = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.tabControl.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.appGroupBoxSecurity.SuspendLayout();
			this.panelContact.SuspendLayout();
			this.appGroupBoxMisc.SuspendLayout();
			this.panelGeneral.SuspendLayout();
			this.appGroupBoxGeneral.SuspendLayout();
			this.tabPageVehicle.SuspendLayout();
			this.panelVehicle.SuspendLayout();
			this.appGroupBoxVehicle.SuspendLayout();
			this.tabPageOpportunity.SuspendLayout();
			this.panelOpportunity.SuspendLayout();
			this.tabPageSale.SuspendLayout();
			this.panelSale.SuspendLayout();
			this.appGroupBoxSaleProducts.SuspendLayout();
			this.appGroupBoxSale.SuspendLayout();
			this.tabPageAccounting.SuspendLayout();
			this.panelAccounting.SuspendLayout();
			this.appGroupBoxAccountingPO.SuspendLayout();
			this.appGroupBox6.SuspendLayout();
			this.appGroupBoxAccounting.SuspendLayout();
			this.tabPageEmail.SuspendLayout();
			this.panelEmail.SuspendLayout();
			this.appGroupBoxEmail.SuspendLayout();
			this.tabPageEvents.SuspendLayout();
			this.panelMotoEvents.SuspendLayout();
			this.appGroupBoxEventScript.SuspendLayout();
			this.appGroupBox1MotoEvents.SuspendLayout();
			this.tabPageCustomField.SuspendLayout();
			this.panelCustomFields.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelFillCustomFieldCommands.SuspendLayout();
			this.appSaveCancelPanel.SuspendLayout();
			this.tabPageLegacyGeneral.SuspendLayout();
			this.panelLegacyGeneral.SuspendLayout();
			this.tabPageLegacyVehicle.SuspendLayout();
			this.panelLegacyVehicle.SuspendLayout();
			this.tabPageLegacySale.SuspendLayout();
			this.panelLegacySale.SuspendLayout();
			this.tabPageLegacyEmail.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageGeneral);
			this.tabControl.Controls.Add(this.tabPageVehicle);
			this.tabControl.Controls.Add(this.tabPageOpportunity);
			this.tabControl.Controls.Add(this.tabPageSale);
			this.tabControl.Controls.Add(this.tabPageAccounting);
			this.tabControl.Controls.Add(this.tabPageEmail);
			this.tabControl.Controls.Add(this.tabPageEvents);
			this.tabControl.Controls.Add(this.tabPageCustomField);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(3, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(518, 600);
			this.tabControl.TabIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.appGroupBoxSecurity);
			this.tabPageGeneral.Controls.Add(this.panelContact);
			this.tabPageGeneral.Controls.Add(this.panelGeneral);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 24);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneral.Size = new System.Drawing.Size(510, 572);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// appGroupBoxSecurity
			// 
			this.appGroupBoxSecurity.Controls.Add(this.configSecurity);
			this.appGroupBoxSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxSecurity.Location = new System.Drawing.Point(3, 263);
			this.appGroupBoxSecurity.Name = "appGroupBoxSecurity";
			this.appGroupBoxSecurity.Size = new System.Drawing.Size(504, 306);
			this.appGroupBoxSecurity.TabIndex = 2;
			this.appGroupBoxSecurity.TabStop = false;
			this.appGroupBoxSecurity.Text = "Security";
			// 
			// configSecurity
			// 
			this.configSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configSecurity.Location = new System.Drawing.Point(3, 19);
			this.configSecurity.Name = "configSecurity";
			this.configSecurity.Size = new System.Drawing.Size(498, 284);
			this.configSecurity.TabIndex = 0;
			// 
			// panelContact
			// 
			this.panelContact.Controls.Add(this.appGroupBoxMisc);
			this.panelContact.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContact.Location = new System.Drawing.Point(3, 203);
			this.panelContact.Name = "panelContact";
			this.panelContact.Padding = new System.Windows.Forms.Padding(3);
			this.panelContact.Size = new System.Drawing.Size(504, 60);
			this.panelContact.TabIndex = 1;
			// 
			// appGroupBoxMisc
			// 
			this.appGroupBoxMisc.Controls.Add(this.configContact);
			this.appGroupBoxMisc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxMisc.Location = new System.Drawing.Point(3, 3);
			this.appGroupBoxMisc.Name = "appGroupBoxMisc";
			this.appGroupBoxMisc.Size = new System.Drawing.Size(498, 54);
			this.appGroupBoxMisc.TabIndex = 0;
			this.appGroupBoxMisc.TabStop = false;
			this.appGroupBoxMisc.Text = "Miscellaneous";
			// 
			// configContact
			// 
			this.configContact.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configContact.Location = new System.Drawing.Point(3, 19);
			this.configContact.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.configContact.Name = "configContact";
			this.configContact.Size = new System.Drawing.Size(492, 32);
			this.configContact.TabIndex = 0;
			// 
			// panelGeneral
			// 
			this.panelGeneral.Controls.Add(this.appGroupBoxGeneral);
			this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGeneral.Location = new System.Drawing.Point(3, 3);
			this.panelGeneral.Name = "panelGeneral";
			this.panelGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.panelGeneral.Size = new System.Drawing.Size(504, 200);
			this.panelGeneral.TabIndex = 0;
			// 
			// appGroupBoxGeneral
			// 
			this.appGroupBoxGeneral.Controls.Add(this.configGeneral);
			this.appGroupBoxGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxGeneral.Location = new System.Drawing.Point(3, 3);
			this.appGroupBoxGeneral.Name = "appGroupBoxGeneral";
			this.appGroupBoxGeneral.Size = new System.Drawing.Size(498, 194);
			this.appGroupBoxGeneral.TabIndex = 0;
			this.appGroupBoxGeneral.TabStop = false;
			this.appGroupBoxGeneral.Text = "General";
			// 
			// configGeneral
			// 
			this.configGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configGeneral.Location = new System.Drawing.Point(3, 19);
			this.configGeneral.Name = "configGeneral";
			this.configGeneral.Size = new System.Drawing.Size(492, 172);
			this.configGeneral.TabIndex = 0;
			this.configGeneral.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.configGeneral_CommandInvoked);
			// 
			// tabPageVehicle
			// 
			this.tabPageVehicle.Controls.Add(this.panelVehicle);
			this.tabPageVehicle.Location = new System.Drawing.Point(4, 24);
			this.tabPageVehicle.Name = "tabPageVehicle";
			this.tabPageVehicle.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageVehicle.Size = new System.Drawing.Size(510, 572);
			this.tabPageVehicle.TabIndex = 2;
			this.tabPageVehicle.Text = "Inventory";
			this.tabPageVehicle.UseVisualStyleBackColor = true;
			// 
			// panelVehicle
			// 
			this.panelVehicle.Controls.Add(this.appGroupBoxVehicle);
			this.panelVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelVehicle.Location = new System.Drawing.Point(3, 3);
			this.panelVehicle.Name = "panelVehicle";
			this.panelVehicle.Padding = new System.Windows.Forms.Padding(3);
			this.panelVehicle.Size = new System.Drawing.Size(504, 566);
			this.panelVehicle.TabIndex = 0;
			// 
			// appGroupBoxVehicle
			// 
			this.appGroupBoxVehicle.Controls.Add(this.configVehicle);
			this.appGroupBoxVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxVehicle.Location = new System.Drawing.Point(3, 3);
			this.appGroupBoxVehicle.Name = "appGroupBoxVehicle";
			this.appGroupBoxVehicle.Size = new System.Drawing.Size(498, 560);
			this.appGroupBoxVehicle.TabIndex = 0;
			this.appGroupBoxVehicle.TabStop = false;
			this.appGroupBoxVehicle.Text = "Inventory";
			// 
			// configVehicle
			// 
			this.configVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configVehicle.Location = new System.Drawing.Point(3, 19);
			this.configVehicle.Name = "configVehicle";
			this.configVehicle.Size = new System.Drawing.Size(492, 538);
			this.configVehicle.TabIndex = 0;
			this.configVehicle.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.configVehicle_CommandInvoked);
			// 
			// tabPageOpportunity
			// 
			this.tabPageOpportunity.Controls.Add(this.panelOpportunity);
			this.tabPageOpportunity.Location = new System.Drawing.Point(4, 24);
			this.tabPageOpportunity.Name = "tabPageOpportunity";
			this.tabPageOpportunity.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageOpportunity.Size = new System.Drawing.Size(510, 572);
			this.tabPageOpportunity.TabIndex = 5;
			this.tabPageOpportunity.Text = "Opportunity";
			this.tabPageOpportunity.UseVisualStyleBackColor = true;
			// 
			// panelOpportunity
			// 
			this.panelOpportunity.Controls.Add(this.configOpportunity);
			this.panelOpportunity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOpportunity.Location = new System.Drawing.Point(3, 3);
			this.panelOpportunity.Name = "panelOpportunity";
			this.panelOpportunity.Padding = new System.Windows.Forms.Padding(3);
			this.panelOpportunity.Size = new System.Drawing.Size(504, 566);
			this.panelOpportunity.TabIndex = 0;
			// 
			// configOpportunity
			// 
			this.configOpportunity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configOpportunity.Location = new System.Drawing.Point(3, 3);
			this.configOpportunity.Name = "configOpportunity";
			this.configOpportunity.Size = new System.Drawing.Size(498, 560);
			this.configOpportunity.TabIndex = 0;
			this.configOpportunity.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.configOpportunity_CommandInvoked);
			// 
			// tabPageSale
			// 
			this.tabPageSale.Controls.Add(this.panelSale);
			this.tabPageSale.Location = new System.Drawing.Point(4, 24);
			this.tabPageSale.Name = "tabPageSale";
			this.tabPageSale.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSale.Size = new System.Drawing.Size(510, 572);
			this.tabPageSale.TabIndex = 3;
			this.tabPageSale.Text = "Sale";
			this.tabPageSale.UseVisualStyleBackColor = true;
			// 
			// panelSale
			// 
			this.panelSale.Controls.Add(this.appGroupBoxSaleProducts);
			this.panelSale.Controls.Add(this.appGroupBoxSale);
			this.panelSale.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSale.Location = new System.Drawing.Point(3, 3);
			this.panelSale.Name = "panelSale";
			this.panelSale.Padding = new System.Windows.Forms.Padding(3);
			this.panelSale.Size = new System.Drawing.Size(504, 566);
			this.panelSale.TabIndex = 0;
			// 
			// appGroupBoxSaleProducts
			// 
			this.appGroupBoxSaleProducts.Controls.Add(this.configSaleProducts);
			this.appGroupBoxSaleProducts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxSaleProducts.Location = new System.Drawing.Point(3, 256);
			this.appGroupBoxSaleProducts.Name = "appGroupBoxSaleProducts";
			this.appGroupBoxSaleProducts.Size = new System.Drawing.Size(498, 307);
			this.appGroupBoxSaleProducts.TabIndex = 3;
			this.appGroupBoxSaleProducts.TabStop = false;
			this.appGroupBoxSaleProducts.Text = "Sale Defaults";
			// 
			// configSaleProducts
			// 
			this.configSaleProducts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configSaleProducts.Location = new System.Drawing.Point(3, 19);
			this.configSaleProducts.Name = "configSaleProducts";
			this.configSaleProducts.Size = new System.Drawing.Size(492, 285);
			this.configSaleProducts.TabIndex = 1;
			// 
			// appGroupBoxSale
			// 
			this.appGroupBoxSale.Controls.Add(this.configSale);
			this.appGroupBoxSale.Dock = System.Windows.Forms.DockStyle.Top;
			this.appGroupBoxSale.Location = new System.Drawing.Point(3, 3);
			this.appGroupBoxSale.Name = "appGroupBoxSale";
			this.appGroupBoxSale.Size = new System.Drawing.Size(498, 253);
			this.appGroupBoxSale.TabIndex = 2;
			this.appGroupBoxSale.TabStop = false;
			this.appGroupBoxSale.Text = "Sale";
			// 
			// configSale
			// 
			this.configSale.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configSale.Location = new System.Drawing.Point(3, 19);
			this.configSale.Name = "configSale";
			this.configSale.Size = new System.Drawing.Size(492, 231);
			this.configSale.TabIndex = 1;
			this.configSale.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.configSale_CommandInvoked);
			// 
			// tabPageAccounting
			// 
			this.tabPageAccounting.Controls.Add(this.panelAccounting);
			this.tabPageAccounting.Location = new System.Drawing.Point(4, 24);
			this.tabPageAccounting.Name = "tabPageAccounting";
			this.tabPageAccounting.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAccounting.Size = new System.Drawing.Size(510, 572);
			this.tabPageAccounting.TabIndex = 6;
			this.tabPageAccounting.Text = "Accounting";
			this.tabPageAccounting.UseVisualStyleBackColor = true;
			// 
			// panelAccounting
			// 
			this.panelAccounting.Controls.Add(this.appGroupBoxAccountingPO);
			this.panelAccounting.Controls.Add(this.appGroupBox6);
			this.panelAccounting.Controls.Add(this.appGroupBoxAccounting);
			this.panelAccounting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelAccounting.Location = new System.Drawing.Point(3, 3);
			this.panelAccounting.Name = "panelAccounting";
			this.panelAccounting.Padding = new System.Windows.Forms.Padding(3);
			this.panelAccounting.Size = new System.Drawing.Size(504, 566);
			this.panelAccounting.TabIndex = 1;
			// 
			// appGroupBoxAccountingPO
			// 
			this.appGroupBoxAccountingPO.Controls.Add(this.configParts);
			this.appGroupBoxAccountingPO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxAccountingPO.Location = new System.Drawing.Point(3, 408);
			this.appGroupBoxAccountingPO.Name = "appGroupBoxAccountingPO";
			this.appGroupBoxAccountingPO.Size = new System.Drawing.Size(498, 155);
			this.appGroupBoxAccountingPO.TabIndex = 4;
			this.appGroupBoxAccountingPO.TabStop = false;
			this.appGroupBoxAccountingPO.Text = "Accounting Misc";
			// 
			// configParts
			// 
			this.configParts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configParts.Location = new System.Drawing.Point(3, 19);
			this.configParts.Name = "configParts";
			this.configParts.Size = new System.Drawing.Size(492, 133);
			this.configParts.TabIndex = 3;
			// 
			// appGroupBox6
			// 
			this.appGroupBox6.Controls.Add(this.configPurchaseOrder);
			this.appGroupBox6.Dock = System.Windows.Forms.DockStyle.Top;
			this.appGroupBox6.Location = new System.Drawing.Point(3, 282);
			this.appGroupBox6.Name = "appGroupBox6";
			this.appGroupBox6.Size = new System.Drawing.Size(498, 126);
			this.appGroupBox6.TabIndex = 2;
			this.appGroupBox6.TabStop = false;
			this.appGroupBox6.Text = "Purchase Order";
			// 
			// configPurchaseOrder
			// 
			this.configPurchaseOrder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configPurchaseOrder.Location = new System.Drawing.Point(3, 19);
			this.configPurchaseOrder.Name = "configPurchaseOrder";
			this.configPurchaseOrder.Size = new System.Drawing.Size(492, 104);
			this.configPurchaseOrder.TabIndex = 3;
			// 
			// appGroupBoxAccounting
			// 
			this.appGroupBoxAccounting.Controls.Add(this.configAccounting);
			this.appGroupBoxAccounting.Dock = System.Windows.Forms.DockStyle.Top;
			this.appGroupBoxAccounting.Location = new System.Drawing.Point(3, 3);
			this.appGroupBoxAccounting.Name = "appGroupBoxAccounting";
			this.appGroupBoxAccounting.Size = new System.Drawing.Size(498, 279);
			this.appGroupBoxAccounting.TabIndex = 3;
			this.appGroupBoxAccounting.TabStop = false;
			this.appGroupBoxAccounting.Text = "Accounting";
			// 
			// configAccounting
			// 
			this.configAccounting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configAccounting.Location = new System.Drawing.Point(3, 19);
			this.configAccounting.Name = "configAccounting";
			this.configAccounting.Size = new System.Drawing.Size(492, 257);
			this.configAccounting.TabIndex = 2;
			this.configAccounting.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.configAccounting_CommandInvoked);
			// 
			// tabPageEmail
			// 
			this.tabPageEmail.Controls.Add(this.panelEmail);
			this.tabPageEmail.Location = new System.Drawing.Point(4, 24);
			this.tabPageEmail.Name = "tabPageEmail";
			this.tabPageEmail.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageEmail.Size = new System.Drawing.Size(510, 572);
			this.tabPageEmail.TabIndex = 4;
			this.tabPageEmail.Text = "Email";
			this.tabPageEmail.UseVisualStyleBackColor = true;
			// 
			// panelEmail
			// 
			this.panelEmail.Controls.Add(this.appGroupBoxEmail);
			this.panelEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEmail.Location = new System.Drawing.Point(3, 3);
			this.panelEmail.Name = "panelEmail";
			this.panelEmail.Padding = new System.Windows.Forms.Padding(3);
			this.panelEmail.Size = new System.Drawing.Size(504, 566);
			this.panelEmail.TabIndex = 0;
			// 
			// appGroupBoxEmail
			// 
			this.appGroupBoxEmail.Controls.Add(this.configEmail);
			this.appGroupBoxEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxEmail.Location = new System.Drawing.Point(3, 3);
			this.appGroupBoxEmail.Name = "appGroupBoxEmail";
			this.appGroupBoxEmail.Size = new System.Drawing.Size(498, 560);
			this.appGroupBoxEmail.TabIndex = 2;
			this.appGroupBoxEmail.TabStop = false;
			this.appGroupBoxEmail.Text = "Email";
			// 
			// configEmail
			// 
			this.configEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configEmail.Location = new System.Drawing.Point(3, 19);
			this.configEmail.Name = "configEmail";
			this.configEmail.Size = new System.Drawing.Size(492, 538);
			this.configEmail.TabIndex = 1;
			this.configEmail.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.configEmail_CommandInvoked);
			// 
			// tabPageEvents
			// 
			this.tabPageEvents.Controls.Add(this.panelMotoEvents);
			this.tabPageEvents.Location = new System.Drawing.Point(4, 24);
			this.tabPageEvents.Name = "tabPageEvents";
			this.tabPageEvents.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageEvents.Size = new System.Drawing.Size(510, 572);
			this.tabPageEvents.TabIndex = 8;
			this.tabPageEvents.Text = "MC Events";
			this.tabPageEvents.UseVisualStyleBackColor = true;
			// 
			// panelMotoEvents
			// 
			this.panelMotoEvents.Controls.Add(this.appGroupBoxEventScript);
			this.panelMotoEvents.Controls.Add(this.appGroupBox1MotoEvents);
			this.panelMotoEvents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMotoEvents.Location = new System.Drawing.Point(3, 3);
			this.panelMotoEvents.Name = "panelMotoEvents";
			this.panelMotoEvents.Padding = new System.Windows.Forms.Padding(3);
			this.panelMotoEvents.Size = new System.Drawing.Size(504, 566);
			this.panelMotoEvents.TabIndex = 0;
			// 
			// appGroupBoxEventScript
			// 
			this.appGroupBoxEventScript.Controls.Add(this.configEntityOtherScripts);
			this.appGroupBoxEventScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxEventScript.Location = new System.Drawing.Point(3, 369);
			this.appGroupBoxEventScript.Name = "appGroupBoxEventScript";
			this.appGroupBoxEventScript.Size = new System.Drawing.Size(498, 194);
			this.appGroupBoxEventScript.TabIndex = 1;
			this.appGroupBoxEventScript.TabStop = false;
			this.appGroupBoxEventScript.Text = "Other Script Setup";
			// 
			// configEntityOtherScripts
			// 
			this.configEntityOtherScripts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configEntityOtherScripts.Location = new System.Drawing.Point(3, 19);
			this.configEntityOtherScripts.Name = "configEntityOtherScripts";
			this.configEntityOtherScripts.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.configEntityOtherScripts.Size = new System.Drawing.Size(492, 172);
			this.configEntityOtherScripts.TabIndex = 0;
			this.configEntityOtherScripts.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.configEntityOtherScripts_CommandInvoked);
			// 
			// appGroupBox1MotoEvents
			// 
			this.appGroupBox1MotoEvents.Controls.Add(this.configEntityEventScripts);
			this.appGroupBox1MotoEvents.Dock = System.Windows.Forms.DockStyle.Top;
			this.appGroupBox1MotoEvents.Location = new System.Drawing.Point(3, 3);
			this.appGroupBox1MotoEvents.Name = "appGroupBox1MotoEvents";
			this.appGroupBox1MotoEvents.Size = new System.Drawing.Size(498, 366);
			this.appGroupBox1MotoEvents.TabIndex = 0;
			this.appGroupBox1MotoEvents.TabStop = false;
			this.appGroupBox1MotoEvents.Text = "Elbelio Event Setup";
			// 
			// configEntityEventScripts
			// 
			this.configEntityEventScripts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configEntityEventScripts.Location = new System.Drawing.Point(3, 19);
			this.configEntityEventScripts.Name = "configEntityEventScripts";
			this.configEntityEventScripts.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.configEntityEventScripts.Size = new System.Drawing.Size(492, 344);
			this.configEntityEventScripts.TabIndex = 0;
			this.configEntityEventScripts.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.configEntityEventScripts_CommandInvoked);
			// 
			// tabPageCustomField
			// 
			this.tabPageCustomField.Controls.Add(this.panelCustomFields);
			this.tabPageCustomField.Location = new System.Drawing.Point(4, 24);
			this.tabPageCustomField.Name = "tabPageCustomField";
			this.tabPageCustomField.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCustomField.Size = new System.Drawing.Size(510, 572);
			this.tabPageCustomField.TabIndex = 7;
			this.tabPageCustomField.Text = "Fields";
			this.tabPageCustomField.UseVisualStyleBackColor = true;
			// 
			// panelCustomFields
			// 
			this.panelCustomFields.Controls.Add(this.panel2);
			this.panelCustomFields.Controls.Add(this.panelFillCustomFieldCommands);
			this.panelCustomFields.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCustomFields.Location = new System.Drawing.Point(3, 3);
			this.panelCustomFields.Name = "panelCustomFields";
			this.panelCustomFields.Padding = new System.Windows.Forms.Padding(3);
			this.panelCustomFields.Size = new System.Drawing.Size(504, 566);
			this.panelCustomFields.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.customFieldGroup);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(498, 521);
			this.panel2.TabIndex = 9;
			// 
			// customFieldGroup
			// 
			this.customFieldGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customFieldGroup.Location = new System.Drawing.Point(0, 0);
			this.customFieldGroup.Name = "customFieldGroup";
			this.customFieldGroup.OffsetX = 3;
			this.customFieldGroup.OffsetY = 3;
			this.customFieldGroup.Size = new System.Drawing.Size(498, 521);
			this.customFieldGroup.TabIndex = 7;
			// 
			// panelFillCustomFieldCommands
			// 
			this.panelFillCustomFieldCommands.Controls.Add(this.appButtonFill);
			this.panelFillCustomFieldCommands.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFillCustomFieldCommands.Location = new System.Drawing.Point(3, 524);
			this.panelFillCustomFieldCommands.Name = "panelFillCustomFieldCommands";
			this.panelFillCustomFieldCommands.Size = new System.Drawing.Size(498, 39);
			this.panelFillCustomFieldCommands.TabIndex = 8;
			// 
			// appButtonFill
			// 
			this.appButtonFill.Caption = "Fill Custom Fields";
			this.appButtonFill.Location = new System.Drawing.Point(248, 6);
			this.appButtonFill.Name = "appButtonFill";
			this.appButtonFill.Size = new System.Drawing.Size(180, 26);
			this.appButtonFill.TabIndex = 2;
			this.appButtonFill.Click += new System.EventHandler(this.appButtonFill_Click);
			// 
			// appSaveCancelPanel
			// 
			this.appSaveCancelPanel.Controls.Add(this.appButtonCancel);
			this.appSaveCancelPanel.Controls.Add(this.appButtonSave);
			this.appSaveCancelPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.appSaveCancelPanel.Location = new System.Drawing.Point(3, 603);
			this.appSaveCancelPanel.Name = "appSaveCancelPanel";
			this.appSaveCancelPanel.Size = new System.Drawing.Size(518, 35);
			this.appSaveCancelPanel.TabIndex = 1;
			// 
			// appButtonCancel
			// 
			this.appButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
									| System.Windows.Forms.AnchorStyles.Right)));
			this.appButtonCancel.Caption = "Cancel";
			this.appButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.appButtonCancel.Location = new System.Drawing.Point(411, 3);
			this.appButtonCancel.Name = "appButtonCancel";
			this.appButtonCancel.Size = new System.Drawing.Size(93, 28);
			this.appButtonCancel.TabIndex = 1;
			// 
			// appButtonSave
			// 
			this.appButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
									| System.Windows.Forms.AnchorStyles.Right)));
			this.appButtonSave.Caption = "Save";
			this.appButtonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.appButtonSave.Location = new System.Drawing.Point(311, 3);
			this.appButtonSave.Name = "appButtonSave";
			this.appButtonSave.Size = new System.Drawing.Size(93, 28);
			this.appButtonSave.TabIndex = 0;
			// 
			// tabPageLegacyGeneral
			// 
			this.tabPageLegacyGeneral.Controls.Add(this.panelLegacyGeneral);
			this.tabPageLegacyGeneral.Location = new System.Drawing.Point(4, 23);
			this.tabPageLegacyGeneral.Name = "tabPageLegacyGeneral";
			this.tabPageLegacyGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLegacyGeneral.Size = new System.Drawing.Size(390, 475);
			this.tabPageLegacyGeneral.TabIndex = 0;
			this.tabPageLegacyGeneral.Text = "General";
			this.tabPageLegacyGeneral.UseVisualStyleBackColor = true;
			// 
			// panelLegacyGeneral
			// 
			this.panelLegacyGeneral.Controls.Add(this.appGroupBoxLegacyGeneral);
			this.panelLegacyGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLegacyGeneral.Location = new System.Drawing.Point(3, 3);
			this.panelLegacyGeneral.Name = "panelLegacyGeneral";
			this.panelLegacyGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.panelLegacyGeneral.Size = new System.Drawing.Size(384, 469);
			this.panelLegacyGeneral.TabIndex = 4;
			// 
			// appGroupBoxLegacyGeneral
			// 
			this.appGroupBoxLegacyGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxLegacyGeneral.Location = new System.Drawing.Point(3, 3);
			this.appGroupBoxLegacyGeneral.Name = "appGroupBoxLegacyGeneral";
			this.appGroupBoxLegacyGeneral.Size = new System.Drawing.Size(378, 463);
			this.appGroupBoxLegacyGeneral.TabIndex = 1;
			this.appGroupBoxLegacyGeneral.TabStop = false;
			this.appGroupBoxLegacyGeneral.Text = "Accounting";
			// 
			// tabPageLegacyVehicle
			// 
			this.tabPageLegacyVehicle.Controls.Add(this.panelLegacyVehicle);
			this.tabPageLegacyVehicle.Location = new System.Drawing.Point(4, 23);
			this.tabPageLegacyVehicle.Name = "tabPageLegacyVehicle";
			this.tabPageLegacyVehicle.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLegacyVehicle.Size = new System.Drawing.Size(390, 475);
			this.tabPageLegacyVehicle.TabIndex = 2;
			this.tabPageLegacyVehicle.Text = "Inventory";
			this.tabPageLegacyVehicle.UseVisualStyleBackColor = true;
			// 
			// panelLegacyVehicle
			// 
			this.panelLegacyVehicle.Controls.Add(this.appGroupBoxLegacyVehicle);
			this.panelLegacyVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLegacyVehicle.Location = new System.Drawing.Point(3, 3);
			this.panelLegacyVehicle.Name = "panelLegacyVehicle";
			this.panelLegacyVehicle.Padding = new System.Windows.Forms.Padding(3);
			this.panelLegacyVehicle.Size = new System.Drawing.Size(384, 469);
			this.panelLegacyVehicle.TabIndex = 5;
			// 
			// appGroupBoxLegacyVehicle
			// 
			this.appGroupBoxLegacyVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxLegacyVehicle.Location = new System.Drawing.Point(3, 3);
			this.appGroupBoxLegacyVehicle.Name = "appGroupBoxLegacyVehicle";
			this.appGroupBoxLegacyVehicle.Size = new System.Drawing.Size(378, 463);
			this.appGroupBoxLegacyVehicle.TabIndex = 2;
			this.appGroupBoxLegacyVehicle.TabStop = false;
			this.appGroupBoxLegacyVehicle.Text = "Inventory";
			// 
			// tabPageLegacySale
			// 
			this.tabPageLegacySale.Controls.Add(this.panelLegacySale);
			this.tabPageLegacySale.Location = new System.Drawing.Point(4, 23);
			this.tabPageLegacySale.Name = "tabPageLegacySale";
			this.tabPageLegacySale.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLegacySale.Size = new System.Drawing.Size(390, 475);
			this.tabPageLegacySale.TabIndex = 3;
			this.tabPageLegacySale.Text = "Sale";
			this.tabPageLegacySale.UseVisualStyleBackColor = true;
			// 
			// panelLegacySale
			// 
			this.panelLegacySale.Controls.Add(this.appGroupBoxLegacySale);
			this.panelLegacySale.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLegacySale.Location = new System.Drawing.Point(3, 3);
			this.panelLegacySale.Name = "panelLegacySale";
			this.panelLegacySale.Padding = new System.Windows.Forms.Padding(3);
			this.panelLegacySale.Size = new System.Drawing.Size(384, 469);
			this.panelLegacySale.TabIndex = 6;
			// 
			// appGroupBoxLegacySale
			// 
			this.appGroupBoxLegacySale.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxLegacySale.Location = new System.Drawing.Point(3, 3);
			this.appGroupBoxLegacySale.Name = "appGroupBoxLegacySale";
			this.appGroupBoxLegacySale.Size = new System.Drawing.Size(378, 463);
			this.appGroupBoxLegacySale.TabIndex = 2;
			this.appGroupBoxLegacySale.TabStop = false;
			this.appGroupBoxLegacySale.Text = "Sale";
			// 
			// tabPageLegacyEmail
			// 
			this.tabPageLegacyEmail.Controls.Add(this.appGroupBoxLegacyEmail);
			this.tabPageLegacyEmail.Location = new System.Drawing.Point(4, 23);
			this.tabPageLegacyEmail.Name = "tabPageLegacyEmail";
			this.tabPageLegacyEmail.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLegacyEmail.Size = new System.Drawing.Size(390, 475);
			this.tabPageLegacyEmail.TabIndex = 4;
			this.tabPageLegacyEmail.Text = "Email";
			this.tabPageLegacyEmail.UseVisualStyleBackColor = true;
			// 
			// appGroupBoxLegacyEmail
			// 
			this.appGroupBoxLegacyEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxLegacyEmail.Location = new System.Drawing.Point(3, 3);
			this.appGroupBoxLegacyEmail.Name = "appGroupBoxLegacyEmail";
			this.appGroupBoxLegacyEmail.Size = new System.Drawing.Size(384, 469);
			this.appGroupBoxLegacyEmail.TabIndex = 3;
			this.appGroupBoxLegacyEmail.TabStop = false;
			this.appGroupBoxLegacyEmail.Text = "Email";
			// 
			// ConfigurationForm
			// 
			this.AcceptButton = this.appButtonSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.CancelButton = this.appButtonCancel;
			this.ClientSize = new System.Drawing.Size(524, 641);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.appSaveCancelPanel);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(540, 680);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(540, 680);
			this.Name = "C";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Configuration";
			this.tabControl.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.appGroupBoxSecurity.ResumeLayout(false);
			this.panelContact.ResumeLayout(false);
			this.appGroupBoxMisc.ResumeLayout(false);
			this.panelGeneral.ResumeLayout(false);
			this.appGroupBoxGeneral.ResumeLayout(false);
			this.tabPageVehicle.ResumeLayout(false);
			this.panelVehicle.ResumeLayout(false);
			this.appGroupBoxVehicle.ResumeLayout(false);
			this.tabPageOpportunity.ResumeLayout(false);
			this.panelOpportunity.ResumeLayout(false);
			this.tabPageSale.ResumeLayout(false);
			this.panelSale.ResumeLayout(false);
			this.appGroupBoxSaleProducts.ResumeLayout(false);
			this.appGroupBoxSale.ResumeLayout(false);
			this.tabPageAccounting.ResumeLayout(false);
			this.panelAccounting.ResumeLayout(false);
			this.appGroupBoxAccountingPO.ResumeLayout(false);
			this.appGroupBox6.ResumeLayout(false);
			this.appGroupBoxAccounting.ResumeLayout(false);
			this.tabPageEmail.ResumeLayout(false);
			this.panelEmail.ResumeLayout(false);
			this.appGroupBoxEmail.ResumeLayout(false);
			this.tabPageEvents.ResumeLayout(false);
			this.panelMotoEvents.ResumeLayout(false);
			this.appGroupBoxEventScript.ResumeLayout(false);
			this.appGroupBox1MotoEvents.ResumeLayout(false);
			this.tabPageCustomField.ResumeLayout(false);
			this.panelCustomFields.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelFillCustomFieldCommands.ResumeLayout(false);
			this.appSaveCancelPanel.ResumeLayout(false);
			this.tabPageLegacyGeneral.ResumeLayout(false);
			this.panelLegacyGeneral.ResumeLayout(false);
			this.tabPageLegacyVehicle.ResumeLayout(false);
			this.panelLegacyVehicle.ResumeLayout(false);
			this.tabPageLegacySale.ResumeLayout(false);
			this.panelLegacySale.ResumeLayout(false);
			this.tabPageLegacyEmail.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
