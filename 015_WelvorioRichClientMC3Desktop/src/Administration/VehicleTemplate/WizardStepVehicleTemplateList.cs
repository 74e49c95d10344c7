/*
 * Lists the vehicle templates in a list control, using the AdminVehicleTemplate view definition,
 * and turns the list's events and commands into wizard operations. Add clears OriginalEntity,
 * creates a template and navigates to the edit step. Edit reloads the template, keeps a copy as
 * OriginalEntity and navigates to the same step, so the edit step's save receives a before and
 * after pair through the shared context. Delete asks for confirmation first, and activate flips
 * the Active flag and saves with no original. Commands run under a wait cursor and are resolved by
 * id before they act.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.VehicleTemplate
{
    public class WizardStepVehicleTemplateList : AppWizardStepBase<DOVehicleTemplate>
    {
        #region Fields (2) 

        /// <summary>
        /// The one child control, which fills the step. InitializeComponent wires its events to the
        /// handlers below.
        /// </summary>
        private ListAction m_viewList;
        private IContainer components;
        #endregion Fields 

        #region Constructors (2) 

        public WizardStepVehicleTemplateList()
        {
            InitializeComponent();
        }

        public WizardStepVehicleTemplateList(ApplicationUserContext userContext, WizardContextVehicleTemplate wizContextVehicleTemplate)
            :
            base(userContext, wizContextVehicleTemplate)
        {
            InitializeComponent();
        }

        #endregion Constructors 


        #region Properties (1) 

        public override string StepTitle
        {
            get
            {
                return "Vehicle Templates List";
            }
        }
        #endregion Properties 

        #region Methods (13) 

        // Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Public Methods (1) 

        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            // The view definition is set up before the rows are loaded. The context's current
            // entity is selected last, after RefreshData has filled the view.
            m_viewList.InitializeView(base.CurrentUserContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.AdminVehicleTemplate, null);
            RefreshData();
            m_viewList.SelectedObject = WizContext.CurrentEntity;
        }

        #region CommandInvoked handlers

        /// <summary>
        /// The finally block restores the default cursor even when the command throws.
        /// </summary>
        public void InvokeCommand(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                InvokeCommandInternal(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void InvokeCommandInternal(object sender, CommandEventArgs e)
        {
            // "AddButton" needs no row, so it is handled before the id check and returns at once.
            if (e.Command.Equals("AddButton"))
            {
                AddEntity();
                return;
            }

            // Every other command needs a non-empty id, and the template is read again through the
            // facade by that id.
            if (e.Id != Guid.Empty)
            {
                BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
                DOVehicleTemplate vehicleTemplate = bfVehicle.SelectVehicleTemplate(e.Id);

                // Commands other than "AddDefinition" and "DeleteDefinition" are ignored.
                switch (e.Command)
                {
                    case "AddDefinition":
                        EditEntity(vehicleTemplate);
                        break;
                    case "DeleteDefinition":
                        DeleteEntity(vehicleTemplate);
                        // The list is reloaded after the prompt whether or not the delete was
                        // confirmed.
                        RefreshData();
                        break;
                }
            }
        }
        #endregion


        #endregion Methods 


        #region Private Methods (13) 

        private void InitializeComponent()
        {
            this.m_viewList = new ListAction();
            this.SuspendLayout();
            // 
            // m_viewList
            // 
            this.m_viewList.Dock = DockStyle.Fill;
            this.m_viewList.Location = new Point(0, 0);
            this.m_viewList.Name = "m_viewList";
            this.m_viewList.Size = new Size(400, 208);
            this.m_viewList.TabIndex = 0;
            this.m_viewList.ClickDelete += new DataObjectEventHandler(m_viewDefinitionList_ClickDelete);
            this.m_viewList.ClickEdit += new DataObjectEventHandler(m_viewDefinitionList_ClickEdit);
            this.m_viewList.LoadList += new DataObjectEventHandler(m_viewDefinitionList_ReloadData);
            this.m_viewList.ClickActivate += new DataObjectEventHandler(m_viewDefinitionList_ClickActivate);
            this.m_viewList.ClickAdd += new EventHandler(m_viewDefinitionList_ClickAdd);
            this.m_viewList.CommandInvoked += new CommandInvokedEventHandler(InvokeCommand);

            this.Controls.Add(this.m_viewList);
            this.Name = "WizardStepList";
            this.Size = new Size(400, 208);
            this.ResumeLayout(false);

        }
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Back and Next are both hidden on the list step.
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Exit");
        }

        private void RefreshData()
        {
            BFVehicle bfVehicleTemplate = GetBFVehicle(CurrentUserContext);
            // The view is refreshed with whatever SelectVehicleTemplatesAdmin returns.
            m_viewList.RefreshView(bfVehicleTemplate.SelectVehicleTemplatesAdmin());
        }

        private void AddEntity()
        {
            BFVehicle bfVehicleTemplate = GetBFVehicle(CurrentUserContext);

            // Add clears OriginalEntity, so the edit step saves the new template with no original.
            WizContext.OriginalEntity = null;
            // The new template comes from the facade, and the operation is recorded as Add for the
            // edit step.
            WizContext.CurrentEntity = bfVehicleTemplate.CreateVehicleTemplate();
            WizContext.CurrentOperationId = (int)WizardContextVehicleTemplate.OperationId.Add;

            WizContext.OnNavigateWizardStep((int)WizardContextVehicleTemplate.StepId.EntityEdit);
        }

        private void EditEntity(DOVehicleTemplate entity)
        {
            // The entity passed in, whether a list row or one selected by id, is replaced by a
            // fresh select with true. That result is copied into OriginalEntity before any edit,
            // which gives SaveVehicleTemplate its before state.
            entity = GetBFVehicle(CurrentUserContext).SelectVehicleTemplate(entity.VehicleTemplateId, true);
            WizContext.CurrentEntity = entity;
            WizContext.OriginalEntity = (DOVehicleTemplate)WizContext.CurrentEntity.Copy();
            WizContext.CurrentOperationId = (int)WizardContextVehicleTemplate.OperationId.Edit;
            WizContext.OnNavigateWizardStep((int)WizardContextVehicleTemplate.StepId.EntityEdit);
        }

        private void DeleteEntity(DOVehicleTemplate entity)
        {
            // The user is asked to confirm first, and DeleteVehicleTemplate is called only on Yes.
            string message = string.Format("Are you sure that you want to delete the vehicle template {0}?", entity.Name);
            if (ShowMessage("DELETE？", message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                GetBFVehicle(CurrentUserContext).DeleteVehicleTemplate(entity);
            }
        }

        private void ActivateDeactivateEntity(DOVehicleTemplate entity)
        {
            BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
            // The flag is flipped on the entity in place and saved with null as the original, and
            // the list is not reloaded here.
            entity.Active = !entity.Active;
            bfVehicle.SaveVehicleTemplate(null, entity);
        }

        private void m_viewDefinitionList_ClickAdd(object sender, EventArgs e)
        {
            AddEntity();
        }

        private void m_viewDefinitionList_ClickEdit(object sender, DataObjectEventArgs e)
        {
            // An event whose DataObject is null or not a DOVehicleTemplate is ignored, and the
            // same holds for the delete and activate handlers.
            DOVehicleTemplate entityType = e.DataObject as DOVehicleTemplate;
            if (entityType != null)
                EditEntity(entityType);
        }

        private void m_viewDefinitionList_ClickDelete(object sender, DataObjectEventArgs e)
        {
            DOVehicleTemplate entityType = e.DataObject as DOVehicleTemplate;
            if (entityType != null)
                DeleteEntity(entityType);
        }
        private void m_viewDefinitionList_ClickActivate(object sender, DataObjectEventArgs e)
        {
            DOVehicleTemplate entityType = e.DataObject as DOVehicleTemplate;
            if (entityType != null)
                ActivateDeactivateEntity(entityType);
        }

        /// <summary>
        /// This runs when the list raises LoadList and reloads all templates.
        /// </summary>
        private void m_viewDefinitionList_ReloadData(object sender, DataObjectEventArgs e)
        {
            RefreshData();
        }
        #endregion Private Methods 
    }
}
