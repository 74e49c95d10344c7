using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Wizard;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.AdvertSpec
{
	/// <summary>
	/// First step of the advert spec wizard: lists specs and routes add, edit, delete and activate
	/// actions from the list view.
	/// </summary>
	public class WizardStepAdvertSpecList : AppWizardStepBase<DOAdvertSpec>
	{
		#region Members

		/// <summary>
		/// The advert spec list action view
		/// </summary>
		ListAction _ViewList = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor(s) / Destructor

		/// <summary>
		/// Instantiate a new instance of the WizardStepAdvertSpecList class.
		/// </summary>
		public WizardStepAdvertSpecList() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Instantiate a new instance of the WizardStepAdvertSpecList class using the
		/// specified user context and this wizard container.
		/// </summary>
		/// <param name="userContext">ApplicationUserContext</param>
		/// <param name="wizContextAdvertSpec">The wizard container.</param>
		public WizardStepAdvertSpecList(ApplicationUserContext userContext, WizardContextAdvertSpec wizContextAdvertSpec)
			: base(userContext, wizContextAdvertSpec)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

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

		#endregion Constructor(s) / Destructor

		#region Overrideable Method(s)

		public override string StepTitle
		{
			get
			{
				return ResourceDesktop._TitleCaptionAdvertSpec;
			}
		}

		/// <summary>
		/// The view must be initialized before the list is loaded, and loaded before SelectedObject
		/// is set, so that a returning entity can be found in the refreshed rows.
		/// </summary>
		public override void WizardOpening(AppWizardButton vizWizardButton) 
		{
			this._ViewList.InitializeView(this.CurrentUserContext, ViewDefinitionSource.List, ResourceForm._ListFormNameAdvertSpec, null);

			// Select the advert specs
			this.SelectAdvertSpecList();

			// Select object
			this._ViewList.SelectedObject = WizContext.CurrentEntity;
		}

		/// <summary>
		/// Only Close is shown; moving forward happens through the list actions, which navigate to
		/// the edit step.
		/// </summary>
		public override void WizardOpened(AppWizardButton vizWizardButton)  
		{
			WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
			WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
			WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, UiCommon.ButtonClose);
		}

		#endregion Overrideable Method(s)

		#region Non-Public Method(s)

		/// <summary>
		/// Select the advert specs and refresh the list view.
		/// </summary>
		private void SelectAdvertSpecList()
		{
			BFInterface bfin = base.GetBFInterface(this.CurrentUserContext);

			// Guid.Empty with true is passed to the select call; what they filter is decided by
			// the business layer.
			this._ViewList.RefreshView(bfin.SelectAdvertSpecs(Guid.Empty, true));
		}

		private void AddAdvertSpec()
		{
			BFInterface bfin = base.GetBFInterface(this.CurrentUserContext);

			// A new entity from the business layer becomes the current entity, so the edit step
			// binds and saves it as an add.
			WizContext.CurrentEntity = bfin.CreateAdvertSpec();
			WizContext.CurrentOperationId = (int) WizardContextAdvertSpec.OperationId.Add;
			WizContext.OnNavigateWizardStep((int) WizardContextAdvertSpec.StepId.EntityEdit);
		}

		/// <summary>
		/// Edit entity
		/// </summary>
		/// <param name="entity">A DOAdvertSpec entity instance</param>
		private void EditAdvertSpec(DOAdvertSpec entity)
		{
			WizContext.CurrentEntity = entity;
			WizContext.CurrentOperationId = (int) WizardContextAdvertSpec.OperationId.Edit;
			WizContext.OnNavigateWizardStep((int) WizardContextAdvertSpec.StepId.EntityEdit);
		}

		/// <summary>
		/// Delete entity
		/// </summary>
		/// <param name="entity">A DOAdvertSpec entity instance</param>
		private void DeleteAdvertSpec(DOAdvertSpec entity)
		{
			// The confirmation names the entity; nothing is deleted unless the user answers Yes.
			string message = String.Format(ResourceDesktop._MessageAdvertSpecDelete, entity.Name);

			if (this.ShowMessage(ResourceDesktop._QuestionDeleteTitle, message, 
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				BFInterface bfin = base.GetBFInterface(this.CurrentUserContext);
				bfin.DeleteAdvertSpec(entity);
			}
		}

		/// <summary>
		/// Activate or De-activate entity
		/// </summary>
		/// <param name="entity">A DOAdvertSpec entity instance</param>
		private void ActiveAdvertSpec(DOAdvertSpec entity)
		{
			// Get reference to the BFIN
			BFInterface bfin = base.GetBFInterface(this.CurrentUserContext);

			// Toggle the activated (true/false) state
			entity.Active = !entity.Active;

			// Persist the changes for this advert spec entity.
			bfin.SaveAdvertSpec(null, entity);
		}

		/// <summary>
		/// Click add action
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event data.</param>
		private void OnClickAdd(object sender, EventArgs e)
		{
			this.AddAdvertSpec();
		}

		/// <summary>
		/// Click edit action
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventArgs"/> instance containing the event data.</param>
		private void OnClickEdit(object sender, DataObjectEventArgs e)
		{
			// Non-advert-spec or null data objects are ignored silently by each click handler.
			DOAdvertSpec entity = e.DataObject as DOAdvertSpec;

			if (entity != null)
			{
				this.EditAdvertSpec(entity);
			}
		}

		/// <summary>
		/// Click delete action
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventArgs"/> instance containing the event data.</param>
		private void OnClickDelete(object sender, DataObjectEventArgs e)
		{
			DOAdvertSpec entity = e.DataObject as DOAdvertSpec;

			if (entity != null)
			{
				this.DeleteAdvertSpec(entity);
			}
		}

		private void OnClickActive(object sender, DataObjectEventArgs e)
		{
			DOAdvertSpec entity = e.DataObject as DOAdvertSpec;

			if (entity != null)
			{
				this.ActiveAdvertSpec(entity);
			}
		}

		/// <summary>
		/// Called when [load list].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventArgs"/> instance containing the event data.</param>
		private void OnLoadList(object sender, DataObjectEventArgs e)
		{
			this.SelectAdvertSpecList();
		}

		/// <summary>
		/// Called when [command invoked].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs"/> instance containing the event data.</param>
		private void OnCommandInvoked(object sender, CommandEventArgs e)
		{
			// Add needs no id, so it is handled before the id check and returns early.
			if (e.Command.Equals(ResourceForm._CommandAddView))
			{
				this.AddAdvertSpec();
				return;
			}

			// Commands with an empty id do nothing. The entity is re-read by id, and Edit and
			// Delete each act on that fresh copy.
			if (e.Id != Guid.Empty)
			{
				// Get reference to the BFIN
				BFInterface bfin = base.GetBFInterface(this.CurrentUserContext);

				DOAdvertSpec entity = bfin.SelectAdvertSpec(e.Id);

				if (e.Command.Equals(ResourceForm._CommandEditView))
				{
					this.EditAdvertSpec(entity);
				}

				if (e.Command.Equals(ResourceForm._CommandDeleteView))
				{
					// Refresh runs even if the user declines the delete.
					this.DeleteAdvertSpec(entity);

					// the list need to be refreshed
					this.SelectAdvertSpecList();
				}
			}
		}

		/// <summary>
		/// Initialize the WizardStepAdvertSpecList class.
		/// </summary>
		private void InitializeComponent()
		{
			this._ViewList = new ListAction();
			this.SuspendLayout();
			// 
			// _viewList
			// 
			this._ViewList.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ViewList.Location = new System.Drawing.Point(0, 0);
			this._ViewList.Name = ResourceDesktop._ViewAdvertSpecListName;
			this._ViewList.Size = new System.Drawing.Size(400, 208);
			this._ViewList.TabIndex = 0;
			this._ViewList.ClickDelete += new DataObjectEventHandler(OnClickDelete);
			this._ViewList.ClickEdit += new DataObjectEventHandler(OnClickEdit);
			this._ViewList.LoadList += new DataObjectEventHandler(OnLoadList);
			this._ViewList.ClickActivate += new DataObjectEventHandler(OnClickActive);
			this._ViewList.ClickAdd += new EventHandler(OnClickAdd);
			this._ViewList.CommandInvoked += new CommandInvokedEventHandler(OnCommandInvoked);
			// 
			// WizardStepAdvertSpecList
			// 
			this.Controls.Add(this._ViewList);
			this.Name = ResourceDesktop._WizardStepAdvertSpecList;
			this.Size = new System.Drawing.Size(400, 208);
			this.ResumeLayout(false);
		}

		#endregion Non-Public Method(s)
	}
}
