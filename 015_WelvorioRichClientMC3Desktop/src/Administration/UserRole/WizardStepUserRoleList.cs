using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Desktop.Administration.UserRole
{
	#region Using

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.BusinessFacade;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.Wizard;
	using Welvorio.Utilities.BusinessUtilities.Session;
	using Welvorio.Utilities.Common.Constants;

	#endregion

	/// <summary>
	/// Summary description for WizardStepUserRoleList.
	/// </summary>
	public class WizardStepUserRoleList : AppWizardStepBase<DOLookupExternal>
	{
		/// <summary>
		/// vizList1 Definition 
		/// </summary>
		private ListAction vizList1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructors, Member Events

		/// <summary>
		/// WizardStepUserRoleList Constructor
		/// </summary>
		public WizardStepUserRoleList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// WizardStepUserRoleList Constructor
		/// </summary>
		/// <param name="userContext">ApplicationUserContext</param>
		/// <param name="wizContextUserRole">WizardContextUserRole</param>
		public WizardStepUserRoleList(ApplicationUserContext userContext, WizardContextUserRole wizContextUserRole)
			: base(userContext, wizContextUserRole)
		{
			InitializeComponent();
		}

		#endregion

		#region Overridden methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// InitializeComponent Method
		/// </summary>
		private void InitializeComponent()
		{
			vizList1 = new ListAction();
			this.SuspendLayout();
			// 
			// vizList1
			// 
			this.vizList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vizList1.Location = new System.Drawing.Point(0, 0);
			this.vizList1.Name = "vizList1";
			this.vizList1.Size = new System.Drawing.Size(400, 208);
			this.vizList1.TabIndex = 0;
			this.vizList1.ClickDelete += new DataObjectEventHandler(vizList_ClickDelete);
			this.vizList1.ClickEdit += new DataObjectEventHandler(vizList_ClickEdit);
			this.vizList1.LoadList += new DataObjectEventHandler(vizList_LoadList);
			this.vizList1.ClickActivate += new DataObjectEventHandler(vizList_ClickActivate);
			this.vizList1.ClickAdd += new EventHandler(vizList_ClickAdd);
			this.vizList1.CommandInvoked += new CommandInvokedEventHandler(vizListCommand_Invoked);
			// 
			// WizardStepUserRoleList
			// 
			this.Controls.Add(this.vizList1);
			this.Name = "WizardStepUserRoleList";
			this.Size = new System.Drawing.Size(400, 208);
			this.ResumeLayout(false);

		}

		#endregion

		#region Properties

		/// <summary>
		/// StepTitle Property
		/// </summary>
		public override string StepTitle
		{
			get
			{
				return DisplayText.Management_UserRoleList_EditCaption;
			}
		}

		#endregion

		#region Overrides, Methods

		/// <summary>
		/// WizardOpening Method
		/// </summary>
		/// <param name="vizWizardButton">AppWizardButton</param>
		public override void WizardOpening(AppWizardButton vizWizardButton)
		{
			// The list is set up for the UserRole lookup collection before binding, so its columns
			// match the rows that BindObject loads.
			vizList1.InitializeView(CurrentUserContext, ViewDefinitionSource.Automatic, LookupExternalCollection.UserRoles.ToString(), null);
			BindObject();
			// Reselects the entity from a previous visit, so returning from the edit step keeps
			// the row the user last worked on.
			vizList1.SelectedObject = WizContext.CurrentEntity;
		}

		/// <summary>
		/// WizardOpened Method
		/// </summary>
		/// <param name="vizWizardButton">AppWizardButton</param>
		public override void WizardOpened(AppWizardButton vizWizardButton)
		{
			// On the list step, work is started from the list itself, so Next and Close are hidden
			// and Cancel is relabelled to act as the close action.
			WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
			WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
			WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, DisplayText.WA_Close);
		}

		#endregion

		#region Private, Methods

		/// <summary>
		/// Bind Object Method
		/// </summary>
		private void BindObject()
		{
			BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

			// Loads the admin view of user roles for the wizard's current vehicle class; it is
			// called again after each change that should show in the list.
			vizList1.RefreshView(bfEnvironment.SelectLookupExternalCollectionAdmin(WizContext.CurrentVehicleClass, LookupExternalCollection.UserRole));
		}

		/// <summary>
		/// OnAdd Method
		/// </summary>
		private void OnAdd()
		{
			BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

			// A new entry is created for the current vehicle class and made the current entity
			// before navigating, because the edit step reads WizContext.CurrentEntity.
			WizContext.CurrentEntity = bfEnvironment.CreateLookupExternal(WizContext.CurrentVehicleClass, LookupExternalCollection.UserRole);
			// The operation id is set before navigation so the edit step can tell an add from an
			// edit.
			WizContext.CurrentOperationId = (int)WizardContextUserRole.OperationId.Add;

			// Edit DataStructure
			WizContext.OnNavigateWizardStep((int)WizardContextUserRole.StepId.EntityEdit);
		}

		/// <summary>
		/// OnEditObject Method
		/// </summary>
		/// <param name="dataObject">DOLookupExternal</param>
		private void OnEditObject(DOLookupExternal dataObject)
		{
			WizContext.CurrentEntity = dataObject;

			// Edit DataStructure
			WizContext.CurrentOperationId = (int)WizardContextUserRole.OperationId.Edit;

			// Edit DataStructure
			WizContext.OnNavigateWizardStep((int)WizardContextUserRole.StepId.EntityEdit);
		}

		/// <summary>
		/// OnDeleteLookupExternal Method
		/// </summary>
		/// <param name="dataObject">DOLookupExternal</param>
		private void OnDeleteLookupExternal(DOLookupExternal dataObject)
		{
			//Verify this DataStructure
			String childDataInfo = String.Format(DisplayText.Management_UserRoleList_DeleteConfirmationText, dataObject.Name);

			// The entry is deleted only when the user answers Yes; any other answer leaves it in
			// place.
			DialogResult result = ShowMessage(DisplayText.Management_UserRoleList_DeleteConfirmationCaption, childDataInfo, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (result == DialogResult.Yes)
			{
				GetBFEnvironment(CurrentUserContext).DeleteLookupExternal(dataObject);
			}
		}

		/// <summary>
		/// OnActivate Method
		/// </summary>
		/// <param name="dataObject">DOLookupExternal</param>
		private void OnActivate(DOLookupExternal dataObject)
		{
			BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

			// Flips the current Active flag, so the same command both activates and deactivates an
			// entry.
			bfEnvironment.SetActiveLookupExternal(dataObject, !dataObject.Active);
		}

		#endregion

		#region Eventhandlers

		/// <summary>
		/// vizList_ClickAdd EventHandler
		/// </summary>
		/// <param name="sender">object that fires the event</param>
		/// <param name="e">arguments</param>
		private void vizList_ClickAdd(object sender, EventArgs e)
		{
			OnAdd();
		}

		/// <summary>
		/// vizList_ClickEdit EventHandler
		/// </summary>
		/// <param name="sender">object that fires the event</param>
		/// <param name="e">arguments</param>
		private void vizList_ClickEdit(object sender, DataObjectEventArgs e)
		{
			// A data object that is not a DOLookupExternal is ignored, and so is a null one.
			DOLookupExternal userRole = e.DataObject as DOLookupExternal;

			if (userRole != null)
			{
				OnEditObject(userRole);
			}
		}

		/// <summary>
		/// vizList_ClickDelete EventHandler
		/// </summary>
		/// <param name="sender">object that fires the event</param>
		/// <param name="e">arguments</param>
		private void vizList_ClickDelete(object sender, DataObjectEventArgs e)
		{
			DOLookupExternal userRole = e.DataObject as DOLookupExternal;

			if (userRole != null)
			{
				OnDeleteLookupExternal(userRole);
			}
		}

		/// <summary>
		/// vizList_ClickActivate EventHandler
		/// </summary>
		/// <param name="sender">object that fires the event</param>
		/// <param name="e">arguments</param>
		private void vizList_ClickActivate(object sender, DataObjectEventArgs e)
		{
			DOLookupExternal userRole = e.DataObject as DOLookupExternal;

			if (userRole != null)
			{
				OnActivate(userRole);
			}
		}

		/// <summary>
		/// vizList_LoadList EventHandler
		/// </summary>
		/// <param name="sender">object that fires the event</param>
		/// <param name="e">arguments</param>
		private void vizList_LoadList(object sender, DataObjectEventArgs e)
		{
			BindObject();
		}

		/// <summary>
		/// vizList_CommandInvoked EventHandler
		/// </summary>
		/// <param name="sender">object that fires the event</param>
		/// <param name="e">arguments</param>
		private void vizListCommand_Invoked(object sender, CommandEventArgs e)
		{
			// Add needs no selected row, so it is handled before the Id check and returns early.
			if (e.Command.Equals(CommandId.Add))
			{
				OnAdd();
				return;
			}

			// Edit and Delete need a selected row; an empty Id means nothing is selected and the
			// command is ignored.
			if (e.Id != Guid.Empty)
			{
				BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
				DOLookupExternal userRole = bfEnvironment.SelectLookupExternal(e.Id);

				if (e.Command.Equals(CommandId.Edit))
				{
					OnEditObject(userRole);
				}
				if (e.Command.Equals(CommandId.Delete))
				{
					OnDeleteLookupExternal(userRole);
					// The list is rebound after the delete prompt whether or not the user
					// confirmed; the click-delete handler does not rebind.
					BindObject();
				}
			}
		}

		#endregion
	}
}
