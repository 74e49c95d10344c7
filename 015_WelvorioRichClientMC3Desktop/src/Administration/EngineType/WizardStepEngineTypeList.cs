/*
 * Wizard step that lists the engine-type lookup entries of the context's current vehicle class and
 * acts on them. Opening the step sets up the ListAction view, loads rows through BFEnvironment and
 * reselects the context's CurrentEntity. Add and edit store an entity and an operation id in the
 * shared wizard context, then navigate to the edit step that reads them. Delete asks for
 * confirmation first, and activate flips an entry's Active flag. Actions arrive both as dedicated
 * ListAction events and as text commands handled in Action_CommandInvoked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.EngineType
{
	public class WizardStepEngineTypeList :
		
		AppWizardStepBase<DOLookupExternal>
	{
		#region Fields

        private ListAction listAction;
        private IContainer components;


		#endregion

		#region Constructors


        /// This constructor must only by used by the VisualStudio Designer 
		public WizardStepEngineTypeList()
		{
			InitializeComponent();
		}

        public WizardStepEngineTypeList(ApplicationUserContext userContext, WizardContextEngineType wizContextEngineType) :
            base(userContext, wizContextEngineType)
		{
			InitializeComponent();
		}

		#endregion

		#region Public/protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


		#endregion

		#region Private methods

        /// <summary>
        /// Each ListAction event is wired to a handler here. ClickAdd is a plain EventHandler, the
        /// click and load events carry the affected data object, and CommandInvoked carries a
        /// command text and an id.
        /// </summary>
        private void InitializeComponent()
        {
            this.listAction = new ListAction();
            this.SuspendLayout();
            // 
            // listAction
            // 
            this.listAction.Dock = DockStyle.Fill;
            this.listAction.Location = new Point(0, 0);
            this.listAction.Name = base.GetUiText( 1037);
            this.listAction.Size = new Size(400, 208);
            this.listAction.TabIndex = 0;
            this.listAction.ClickDelete += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.OnClickDelete);
            this.listAction.ClickEdit += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.OnClickEdit);
            this.listAction.LoadList += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.OnLoadList);
            this.listAction.ClickActivate += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.OnClickActivate);
            this.listAction.ClickAdd += new System.EventHandler(this.OnClickAdd);
            this.listAction.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.Action_CommandInvoked);
            // 
            // WizardStepEngineTypeList
            // 
            this.Controls.Add(this.listAction);
            this.Name = base.GetUiText( 1038);
            this.Size = new Size(400, 208);
            this.ResumeLayout(false);
        }

        #endregion

		#region Public/protected properties

		public override string StepTitle
		{
			get
			{
				return GetCaption(4136); 
            }
        }

        #endregion

		#region Wizard methods

        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            // The view must be defined before LoadList fills it. CurrentEntity still holds
            // whatever AddOBject or EditObject last stored in the shared context, so on a return
            // from the edit step that entry is selected again.
            this.listAction.InitializeView(this.CurrentUserContext, ViewDefinitionSource.Default, "EngineType",null);
            LoadList();
            this.listAction.SelectedObject = this.WizContext.CurrentEntity;
        }

        /// <summary>
        /// The list step offers no Back or Next, so Cancel is the only way out of the wizard from
        /// here.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, GetCaption(88700));  
        }

		#endregion

        #region Event handlers

        private void LoadList()
        {
            // Rows are fetched only for the context's CurrentVehicleClass and the
            // VehicleEngineType collection, and the result is handed to RefreshView.
            BFEnvironment bfe = this.GetBFEnvironment(this.CurrentUserContext);
            
            this.listAction.RefreshView(
                bfe.SelectLookupExternalCollectionAdmin(this.WizContext.CurrentVehicleClass,LookupExternalCollection.VehicleEngineType));
        }

        private void AddOBject()
        {
            BFEnvironment bfe = this.GetBFEnvironment(this.CurrentUserContext);
            // The facade creates the new entity for the current vehicle class and collection. The
            // entity and the Add operation id must be in the context before navigating, because
            // the edit step binds CurrentEntity when it opens.
            this.WizContext.CurrentEntity = bfe.CreateLookupExternal(this.WizContext.CurrentVehicleClass,LookupExternalCollection.VehicleEngineType);
            this.WizContext.CurrentOperationId = (int)WizardContextEngineType.OperationId.Add;
            this.WizContext.OnNavigateWizardStep((int)WizardContextEngineType.StepId.EntityEdit);
        }

        private void EditObject(DOLookupExternal entity)
        {
            // Follows the same order as AddOBject, but with the chosen existing entity and the
            // Edit operation id.
            this.WizContext.CurrentEntity = entity;
            this.WizContext.CurrentOperationId = (int)WizardContextEngineType.OperationId.Edit;
            this.WizContext.OnNavigateWizardStep((int)WizardContextEngineType.StepId.EntityEdit);
        }

        private void OnDeleteObject(DOLookupExternal entity)
        {
            // The entry's Name is substituted into the localized confirmation template, and only a
            // Yes answer deletes. The list is not reloaded here; Action_CommandInvoked calls
            // LoadList after this method returns.
            String message = string.Format(GetCaption(77005), entity.Name);
            if (this.ShowMessage(GetCaption(1195), message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                this.GetBFEnvironment(this.CurrentUserContext).DeleteLookupExternal(entity);
            }
        }

        private void OnActivateObject(DOLookupExternal entity)
        {
            // Passes the negation of the current flag, so an active entry becomes inactive and an
            // inactive one becomes active again.
            this.GetBFEnvironment(this.CurrentUserContext).SetActiveLookupExternal(entity, !entity.Active);
        }

        private void OnClickAdd(object sender, EventArgs e)
        {
            this.AddOBject();
        }

        private void OnClickEdit(object sender, Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventArgs e)
        {
            // The as-cast yields null for a missing or non-DOLookupExternal data object, and the
            // click is then ignored; the delete and activate handlers follow the same rule.
            DOLookupExternal lookup = e.DataObject as DOLookupExternal;
            if (lookup != null)
            {
                this.EditObject(lookup);
            }
        }

        private void OnClickDelete(object sender, Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventArgs e)
        {
            DOLookupExternal lookup = e.DataObject as DOLookupExternal;
            if (lookup != null)
            {
                OnDeleteObject(lookup);
            }
        }

        private void OnClickActivate(object sender, Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventArgs e)
        {
            DOLookupExternal lookup = e.DataObject as DOLookupExternal;
            if (lookup != null)
            {
                OnActivateObject(lookup);
            }
        }

        private void OnLoadList(object sender, Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventArgs e)
        {
            this.LoadList();
        }

        private void Action_CommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            // Commands are matched by their localized caption text. Add needs no row, so it is
            // checked first and returns at once. The other commands need a non-empty Id, which the
            // facade resolves to an entity.
            if (e.Command.Equals(this.GetCaption(4929)))
            {
                this.AddOBject();
                return;
            }
            if (e.Id != Guid.Empty)
            {
                DOLookupExternal lookup = this.GetBFEnvironment(this.CurrentUserContext).SelectLookupExternal(e.Id);
                if (e.Command.Equals(this.GetCaption(378)))
                {
                    this.EditObject(lookup);
                }
                // After a delete command the list is reloaded whether or not the user confirmed.
                if (e.Command.Equals(this.GetCaption(1051)))
                {
                    OnDeleteObject(lookup);
                    this.LoadList();
                }
            }
        }

		#endregion

	}
}
