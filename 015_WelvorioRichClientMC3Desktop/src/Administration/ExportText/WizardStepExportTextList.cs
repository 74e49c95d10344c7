/*
 * Provides the starting step of the export text wizard. It lists the vehicle class's export text
 * lookup entries in a ListAction view and turns the view's add, edit, delete, activate and reload
 * events into business-facade calls. Add and edit both store an entry in the shared wizard
 * context, set the operation id and navigate to the edit step, which reads CurrentEntity. Delete
 * asks for confirmation first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GarveRo.Core.BusinessFacade;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.ExportText
{
	public class WizardStepExportTextList : AppWizardStepBase<DOLookupExternal>
	{
		/// <summary>
		/// List view whose click, load and command events are wired to the handlers below.
		/// </summary>
		private Welvorio.RichClient.MC3Controls.Wizard.ListAction _actionTextList;
		private System.ComponentModel.IContainer components;

		public WizardStepExportTextList()
			: base()
		{
			this.InitializeComponent();
		}

		public WizardStepExportTextList(ApplicationUserContext userContext, WizardContextExportText wizContextExportText)
			: base(userContext, wizContextExportText)
		{
			this.InitializeComponent();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this._actionTextList = new Welvorio.RichClient.MC3Controls.Wizard.ListAction();
			this.SuspendLayout();
			// 
			// _actionTextList
			// 
			this._actionTextList.Dock = System.Windows.Forms.DockStyle.Fill;
			this._actionTextList.Location = new System.Drawing.Point(0, 0);
			this._actionTextList.Name = "_actionTextList";
			this._actionTextList.Size = new System.Drawing.Size(400, 208);
			this._actionTextList.TabIndex = 0;
			this._actionTextList.ClickDelete += new DataObjectEventHandler(this._actionTextList_ClickDelete);
			this._actionTextList.ClickEdit += new DataObjectEventHandler(this._actionTextList_ClickEdit);
			this._actionTextList.LoadList += new DataObjectEventHandler(this._actionTextList_LoadList);
			this._actionTextList.ClickActivate += new DataObjectEventHandler(this._actionTextList_ClickActivate);
			this._actionTextList.ClickAdd += new EventHandler(this._actionTextList_ClickAdd);
			this._actionTextList.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this._actionTextList_CommandInvoked);
			// 
			// WizardStepExportTextList
			// 
			this.Controls.Add(this._actionTextList);
			this.Name = "WizardStepExportTextList";
			this.Size = new System.Drawing.Size(400, 208);
			this.ResumeLayout(false);
		}
		#endregion

		public override string StepTitle
		{
			get
			{
				return "Export Text";
			}
		}

		/// <summary>
		/// Runs before the step opens. The view is set up from the client definition "Export Text
		/// List" and filled first; only then is the context's current entity set as the selection,
		/// so the entry last added or edited is offered again.
		/// </summary>
		public override void WizardOpening(Welvorio.RichClient.MC3Controls.Wizard.AppWizardButton vizWizardButton)
		{
			_actionTextList.InitializeView(this.CurrentUserContext, ViewDefinitionSource.Client, "Export Text List", null);
			this.ReloadList();

			_actionTextList.SelectedObject = this.WizContext.CurrentEntity;
		}

		/// <summary>
		/// Hides Back and Next and relabels Cancel as Close, so the only wizard button left leaves
		/// the wizard.
		/// </summary>
		public override void WizardOpened(Welvorio.RichClient.MC3Controls.Wizard.AppWizardButton vizWizardButton)
		{
			this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
			this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
			this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, ApplicationUserContext.LocalizationDictionary.CaptionClose);
		}

		#region Private Methods

		/// <summary>
		/// Fetches the admin collection of VehicleExportText entries for the context's vehicle
		/// class and replaces the view's contents with it.
		/// </summary>
		private void ReloadList()
		{
			BFEnvironment env = this.GetBFEnvironment(this.CurrentUserContext);
			// lookup is 2130
			_actionTextList.RefreshView(env.SelectLookupExternalCollectionAdmin(this.WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleExportText));
		}

		/// <summary>
		/// Creates a new entry for the current vehicle class. It is not saved here; it is saved
		/// only when the edit step's Next runs.
		/// </summary>
		private void _actionTextList_ClickAdd(object sender, System.EventArgs e)
		{
			BFEnvironment env = this.GetBFEnvironment(this.CurrentUserContext);
			this.WizContext.CurrentEntity = env.CreateLookupExternal(this.WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleExportText);

			this.WizContext.CurrentOperationId = (int)WizardContextExportText.OperationId.Add;
			this.WizContext.OnNavigateWizardStep((int)WizardContextExportText.StepId.EntityEdit);
		}

		/// <summary>
		/// Shared by the Edit click and the Edit command, because the edit step binds whatever
		/// object is placed in CurrentEntity.
		/// </summary>
		private void EditObject(DOLookupExternal dataObject)
		{
			this.WizContext.CurrentEntity = dataObject;

			this.WizContext.CurrentOperationId = (int)WizardContextExportText.OperationId.Edit;
			this.WizContext.OnNavigateWizardStep((int)WizardContextExportText.StepId.EntityEdit);
		}

		private void _actionTextList_ClickEdit(object sender, DataObjectEventArgs e)
		{
			// The cast uses "as", so an event carrying no object, or an object that is not a
			// DOLookupExternal, is ignored.
			DOLookupExternal dataObject = e.DataObject as DOLookupExternal;
			if (dataObject != null)
			{
				this.EditObject(dataObject);
			}
		}

		/// <summary>
		/// The confirmation text is the localized DeleteCaption formatted with the entry's Name,
		/// and only a Yes answer deletes.
		/// </summary>
		private void ExecuteDelete(DOLookupExternal dataObject)
		{
			string message = String.Format(ApplicationUserContext.LocalizationDictionary.DeleteCaption, dataObject.Name);
			if (this.ShowMessage(ApplicationUserContext.LocalizationDictionary.CaptionConfirmDelete, message, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				this.GetBFEnvironment(this.CurrentUserContext).DeleteLookupExternal(dataObject);
			}
		}

		private void _actionTextList_ClickDelete(object sender, DataObjectEventArgs e)
		{
			DOLookupExternal dataObject = e.DataObject as DOLookupExternal;
			if (dataObject != null)
			{
				this.ExecuteDelete(dataObject);
			}
		}

		/// <summary>
		/// Toggles the flag: an active entry is set inactive and an inactive one active.
		/// </summary>
		private void ExecuteActivate(DOLookupExternal dataObject)
		{
			GetBFEnvironment(CurrentUserContext).SetActiveLookupExternal(dataObject, !dataObject.Active);
		}

		private void _actionTextList_ClickActivate(object sender, DataObjectEventArgs e)
		{
			DOLookupExternal dataObject = e.DataObject as DOLookupExternal;
			if (dataObject != null)
			{
				ExecuteActivate(dataObject);
			}
		}

		private void _actionTextList_LoadList(object sender, DataObjectEventArgs e)
		{
			this.ReloadList();
		}

		/// <summary>
		/// Matches commands by their localized caption text. Add needs no id. Edit and Delete apply
		/// only when the command carries a non-empty id, and that entry is fetched anew before use.
		/// Any other command falls through and does nothing.
		/// </summary>
		private void _actionTextList_CommandInvoked(object sender, CommandEventArgs e)
		{
			if (e.Command.Equals(ApplicationUserContext.LocalizationDictionary.CaptionAdd))
			{
				this._actionTextList_ClickAdd(sender, new EventArgs());
				return;
			}

			if (e.Id != Guid.Empty)
			{
				DOLookupExternal dataObject = this.GetBFEnvironment(this.CurrentUserContext).SelectLookupExternal(e.Id);

				if (e.Command.Equals(ApplicationUserContext.LocalizationDictionary.CaptionEdit))
				{
					this.EditObject(dataObject);
					return;
				}

				// This path reloads the list right after ExecuteDelete, whether or not the user
				// confirmed.
				if (e.Command.Equals(ApplicationUserContext.LocalizationDictionary.CaptionDeleteQuestion))
				{
					this.ExecuteDelete(dataObject);
					this.ReloadList();
					return;
				}
			}
		}

		#endregion
	}
}
