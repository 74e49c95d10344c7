/*
 * Lists the body-style lookup entries for the wizard's current vehicle class and turns list
 * actions into wizard navigation or facade calls. Add and edit put the entity into the shared
 * wizard context with an operation id, 0 for add and 1 for edit, and move to step 1. Delete asks
 * for confirmation first, and activate flips the entry's Active flag. The list loads when the
 * wizard opens, on the list's LoadList event, and after a delete made through a command.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.BodyStyle
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.BusinessFacade;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Welvorio.RichClient.MC3Controls.Wizard;
	using Welvorio.Utilities.BusinessUtilities.Session;
	using Welvorio.Utilities.BusinessUtilities.Events;


	/// <summary>
	/// Summary description for WizardStepBodyStyleList.
	/// </summary>
	public class WizardStepBodyStyleList : AppWizardStepBase<DOLookupExternal>
	{
		#region --------------------------------- Controls ------------------------------------------

		private ListAction listAction;
		private System.ComponentModel.IContainer components;

		#endregion ------------------------------------ Controls ---------------------------------------


		#region ---------------------------------- Constructors ---------------------------------------

		/// <summary>
		/// Builds the controls without passing a user or wizard context to the base constructor.
		/// </summary>
		public WizardStepBodyStyleList()
		{
			InitializeComponent();
		}

		public WizardStepBodyStyleList(ApplicationUserContext userContext, WizardContextBodyStyle wizContextBodyStyle)
			: base(userContext, wizContextBodyStyle)
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.listAction = new ListAction();
			this.SuspendLayout();
			// 
			// listAction
			// 
			this.listAction.Dock = DockStyle.Fill;
			this.listAction.Location = new Point(0, 0);
			this.listAction.Name = abw.ado.Qy();
			this.listAction.Size = new Size(400, 208);
			this.listAction.TabIndex = 0;
			this.listAction.ClickDelete += new DataObjectEventHandler(this.listAction_ClickDelete);
			this.listAction.ClickEdit += new DataObjectEventHandler(this.listAction_ClickEdit);
			this.listAction.LoadList += new DataObjectEventHandler(this.listAction_LoadList);
			this.listAction.ClickActivate += new DataObjectEventHandler(this.listAction_ClickActivate);
			this.listAction.ClickAdd += new EventHandler(this.listAction_ClickAdd);
			this.listAction.CommandInvoked += new CommandInvokedEventHandler(this.listAction_CommandInvoked);
			// 
			// WizardStepBodyStyleList
			// 
			this.Controls.Add(this.listAction);
			this.Name = abw.ado.zx();
			this.Size = new Size(400, 208);
			this.ResumeLayout(false);
		}

		#endregion ----------------------------- Constructors --------------------------------------


		#region --------------------------------- Properties -----------------------------------------

		public override string StepTitle
		{
			get { return abw.ado.zV(); }
		}

		#endregion ------------------------------- Properties -----------------------------------------


		#region -------------------------------- Event Handlers ---------------------------------------

		/// <summary>
		/// The view is initialized before loading so that RefreshView has a view to fill. Then the
		/// entity the wizard context currently holds is selected.
		/// </summary>
		public override void WizardOpening(AppWizardButton vizWizardButton)
		{
			this.listAction.InitializeView(base.CurrentUserContext, ViewDefinitionSource.Machine, abw.ado.zY(), null);
			LoadList();
			this.listAction.SelectedObject = base.WizContext.CurrentEntity;
		}

		public override void WizardOpened(AppWizardButton vizWizardButton)
		{
			// Only Cancel is left to close the wizard from the list step; its caption is replaced
			// below.
			base.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
			base.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, abw.ado.fG());
		}

		#endregion ----------------------------- Event Handlers --------------------------------------


		#region ----------------------------------- Methods -------------------------------------------

		/// <summary>
		/// Fetches from the environment facade on every call, filtered by the context's current
		/// vehicle class and the VehicleBodyStyle collection.
		/// </summary>
		private void LoadList()
		{
			var bfe = base.GetBFEnvironment(base.CurrentUserContext);
			this.listAction.RefreshView(bfe.SelectLookupExternalCollectionAdmin(base.WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleBodyStyle));
		}

		/// <summary>
		/// A new entity created by the facade for the current class becomes CurrentEntity.
		/// Operation id 0 marks it as new, compared with 1 in EditBodyStyle.
		/// </summary>
		private void AddBodyStyle()
		{
			var bfe = base.GetBFEnvironment(base.CurrentUserContext);
			base.WizContext.CurrentEntity = bfe.CreateLookupExternal(base.WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleBodyStyle);
			base.WizContext.CurrentOperationId = 0;
			base.WizContext.OnNavigateWizardStep(1);
		}

		private void EditBodyStyle(DOLookupExternal selectedDOLookupExternal)
		{
			// Stores the list's own object reference, not an entry reloaded from the facade.
			base.WizContext.CurrentEntity = selectedDOLookupExternal;
			base.WizContext.CurrentOperationId = 1;
			base.WizContext.OnNavigateWizardStep(1);
		}

		/// <summary>
		/// Deletes only after a Yes answer. The list is not reloaded here; the command path reloads
		/// it afterwards.
		/// </summary>
		private void DeleteBodyStyle(DOLookupExternal dOLookupExternal)
		{
			var message = string.Format(abw.ado.qA(), dOLookupExternal.Name);
			if (base.ShowMessage(abw.ado.az(), message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				var bfe = base.GetBFEnvironment(base.CurrentUserContext);
				bfe.DeleteLookupExternal(dOLookupExternal);
			}
		}

		/// <summary>
		/// Writes the opposite of the current flag, so an active entry becomes inactive. The list
		/// is not reloaded here.
		/// </summary>
		private void ToggleActive(DOLookupExternal dOLookupExternal)
		{
			var bfe = base.GetBFEnvironment(base.CurrentUserContext);
			bfe.SetActiveLookupExternal(dOLookupExternal, !dOLookupExternal.Active);
		}

		#endregion ------------------------------------- Methods -----------------------------------------


		#region --------------------------------- Action Event Handlers -------------------------------


		private void listAction_ClickAdd(object sender, EventArgs e)
		{
			AddBodyStyle();
		}

		private void listAction_ClickEdit(object sender, DataObjectEventArgs eventArgs)
		{
			// The as-cast skips events whose DataObject is null or not a DOLookupExternal; the
			// delete and activate handlers use the same guard.
			var dOLookupExternal = eventArgs.DataObject as DOLookupExternal;
			if (dOLookupExternal != null)
			{
				EditBodyStyle(dOLookupExternal);
			}
		}

		private void listAction_ClickDelete(object sender, DataObjectEventArgs eventArgs)
		{
			var dOLookupExternal = eventArgs.DataObject as DOLookupExternal;
			if (dOLookupExternal != null)
			{
				DeleteBodyStyle(dOLookupExternal);
			}
		}

		private void listAction_ClickActivate(object sender, DataObjectEventArgs eventArgs)
		{
			var dOLookupExternal = eventArgs.DataObject as DOLookupExternal;
			if (dOLookupExternal != null)
			{
				ToggleActive(dOLookupExternal);
			}
		}

		private void listAction_LoadList(object sender, DataObjectEventArgs eventArgs)
		{
			LoadList();
		}

		/// <summary>
		/// The add command needs no id. Other commands fetch the entry by eventArgs.Id and are
		/// ignored when the id is Guid.Empty.
		/// </summary>
		private void listAction_CommandInvoked(object sender, CommandEventArgs eventArgs)
		{
			if (eventArgs.Command.Equals(abw.ado.ij()))
			{
				AddBodyStyle();
			}
			else if (eventArgs.Id != Guid.Empty)
			{
				var dOLookupExternal = base.GetBFEnvironment(base.CurrentUserContext).SelectLookupExternal(eventArgs.Id);

				// Edit and delete are checked in separate ifs. After the delete branch the list
				// reloads even if the user answered No.
				if (eventArgs.Command.Equals(abw.ado.LH()))
				{
					EditBodyStyle(dOLookupExternal);
				}
				if (eventArgs.Command.Equals(abw.ado.qa()))
				{
					DeleteBodyStyle(dOLookupExternal);
					LoadList();
				}
			}
		}

		#endregion ----------------------------- Action Event Handlers --------------------------------
	}
}
