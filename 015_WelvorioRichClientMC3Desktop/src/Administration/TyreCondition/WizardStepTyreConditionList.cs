using Welvorio.RichClient.MC3Controls.Wizard;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using System.Windows.Forms;
using System;

namespace Welvorio.RichClient.MC3Desktop.Administration.TyreCondition
{
    /// <summary>
    /// TyreCondition list wizard step [WizardStepTyreConditionList].
    /// </summary>
    public class WizardStepTyreConditionList : AppWizardStepBase<DOLookupExternal>
    {
        /// <summary>
        /// Handles list requests for the TyreCondition collection of the current vehicle class.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.Wizard.ListAction listAction;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Default constructor for WizardStepTyreConditionList.
        /// </summary>
        public WizardStepTyreConditionList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Alternative constructor. Constructor requires a user context and a source wizard context.
        /// </summary>
        /// <param name="userContext">The application user context.</param>
        /// <param name="wizContextTyreCondition">The source wizard context.</param>
        public WizardStepTyreConditionList(ApplicationUserContext userContext, WizardContextTyreCondition wizContextTyreCondition) : base(userContext, wizContextTyreCondition)
        {
            InitializeComponent();
        }

        #region Cleanup

        /// <summary>
        /// Forces an override of Dispose method to catch control exit and do required cleanup.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Look for cntl exit
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listAction = new Welvorio.RichClient.MC3Controls.Wizard.ListAction();
            this.SuspendLayout();
            // 
            // listAction
            // 
            this.listAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listAction.Location = new System.Drawing.Point(0, 0);
            this.listAction.Name = "listAction";
            this.listAction.Size = new System.Drawing.Size(400, 208);
            this.listAction.TabIndex = 0;
            this.listAction.ClickAdd += new System.EventHandler(this.listAction_ClickAdd);
            this.listAction.ClickDelete += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.listAction_ClickDelete);
            this.listAction.ClickEdit += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.listAction_ClickEdit);
            this.listAction.LoadList += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.listAction_LoadList);
            this.listAction.ClickActivate += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.listAction_ClickActivate);
            this.listAction.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.listAction_CommandInvoked);
            // 
            // WizardStepTyreConditionList
            // 
            this.Controls.Add(this.listAction);
            this.Name = "WizardStepTyreConditionList";
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        #region Base Members

        /// <summary>
        /// This method returns the title to be used when displaying the wizard.
        /// </summary>
        public override string StepTitle
        {
            get { return Welvorio.RichClient.MC3Desktop.MC3DesktopResources.Administration.TyreCondition.WizardStepTyreConditionList.AppWizardStepTitle; }
        }

        /// <summary>
        /// This method is called when the wizard is opening.
        /// It gives the opportunity for a wizard step to do any special processing as needed.
        /// </summary>
        /// <param name="vizWizardButton">The next button to be displayed.</param>
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            // initialize
            listAction.InitializeView(CurrentUserContext, ViewDefinitionSource.ClassCode, Welvorio.RichClient.MC3Desktop.MC3DesktopResources.Administration.TyreCondition.WizardStepTyreConditionList.AppWizardStepTitle, null);

            // refresh view
            RefreshView();

            // set the current selection
            listAction.SelectedObject = WizContext.CurrentEntity;
        }

        /// <summary>
        /// This method is called when the wizard is opened. It gives the opportunity for a wizard step to do any special processing as needed.
        /// </summary>
        /// <param name="vizWizardButton">The next button to be displayed.</param>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            //hide all buttons by default
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, MC3DesktopResources.Common.GLOBAL_CLOSE);
        }

        private void RefreshView()
        {
            BFEnvironment enviroBF = GetBFEnvironment(CurrentUserContext);
            // Loads only TyreCondition entries for the context's vehicle class, through the admin
            // select.
            listAction.RefreshView(enviroBF.SelectLookupExternalCollectionAdmin(WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleTyreCondition));
        }

        private void NewEntity()
        {
            BFEnvironment enviroBF = GetBFEnvironment(CurrentUserContext);
            // The new entry is created for the current vehicle class and collection, then stored
            // as CurrentEntity for the edit step to bind to.
            WizContext.CurrentEntity = enviroBF.CreateLookupExternal(WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleTyreCondition);
            WizContext.CurrentOperationId = (int) WizardContextTyreCondition.OperationId.Add;
            // open edit wizard step
            WizContext.OnNavigateWizardStep((int)WizardContextTyreCondition.StepId.EntityEdit);
        }

        private void EditEntity(DOLookupExternal entity)
        {
            // The edit step changes this same object in place when it fills it from the view.
            WizContext.CurrentEntity = entity;
            // open edit wizard step
            WizContext.CurrentOperationId = (int) WizardContextTyreCondition.OperationId.Edit;
            WizContext.OnNavigateWizardStep((int) WizardContextTyreCondition.StepId.EntityEdit);
        }

        private void DeleteEntity(DOLookupExternal entity)
        {
            // This value is replaced by the message box result before it is checked.
            DialogResult result = DialogResult.No;
            string message = string.Format(MC3DesktopResources.Administration.TyreCondition.WizardStepTyreConditionList.AppMessageDelete, entity.Name);

            result = ShowMessage(MC3DesktopResources.Common.GLOBAL_WARNING_TITLE, message, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            // The entry is deleted only when the answer is Yes.
            if (result == DialogResult.Yes)
            {
                GetBFEnvironment(CurrentUserContext).DeleteLookupExternal(entity);
            }
        }

        private void ActivateEntity(DOLookupExternal entity)
        {
            // Flips the current Active flag, so the same action both activates and deactivates an
            // entry.
            GetBFEnvironment(CurrentUserContext).SetActiveLookupExternal(entity, !entity.Active);
        }

        #endregion Base Members

        #region Local Event Handlers

        private void listAction_ClickAdd(object sender, System.EventArgs e)
        {
            NewEntity();
        }

        private void listAction_ClickEdit(object sender, DataObjectEventArgs e)
        {
            //show selected 
            DOLookupExternal show = e.DataObject as DOLookupExternal;
            // A data object that is missing or of another type is ignored.
            if (show != null)
                EditEntity(show);
        }

        private void listAction_ClickDelete(object sender, DataObjectEventArgs e)
        {
            //delete selected 
            DOLookupExternal show = e.DataObject as DOLookupExternal;
            if (show != null)
                DeleteEntity(show);
        }

        private void listAction_ClickActivate(object sender, DataObjectEventArgs e)
        {
            //activate selected 
            DOLookupExternal show = e.DataObject as DOLookupExternal;
            if (show != null)
                ActivateEntity(show);
        }

        private void listAction_LoadList(object sender, DataObjectEventArgs e)
        {
            RefreshView();
        }

        private void listAction_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Add is recognized by the localized caption and needs no id, so the check returns
            // before the id test.
            if (e.Command.Equals(MC3DesktopResources.Common.GLOBAL_ADD))
            {
                NewEntity();
                return;
            }

            // Edit and delete need an entry id. An empty id skips both.
            if (e.Id != Guid.Empty)
            {
                // The entry is reloaded by id, so the action works on its stored state.
                DOLookupExternal entity = GetBFEnvironment(CurrentUserContext).SelectLookupExternal(e.Id);
                if (e.Command.Equals(MC3DesktopResources.Common.GLOBAL_EDIT))
                    EditEntity(entity);
                if (e.Command.Equals(MC3DesktopResources.Common.GLOBAL_DELETE))
                {
                    DeleteEntity(entity);
                    // The list is refreshed after the delete dialog whether the answer was Yes or
                    // No.
                    RefreshView();
                }
            }
        }

        #endregion Local Event Handlers

    }
}
