using Welvorio.RichClient.MC3Controls.Wizard;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using System.Windows.Forms;
using System;

namespace Welvorio.RichClient.MC3Desktop.Administration.WheelComposition
{
    /// <summary>
    /// WheelComposition list wizard step [WizardStepWheelCompositionList].
    /// </summary>
    public class WizardStepWheelCompositionList : AppWizardStepBase<DOLookupExternal>
    {
        /// <summary>
        /// The list control raises add, edit, delete, activate and reload requests. Each one is
        /// handled below against the wheel composition collection of the current vehicle class.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.Wizard.ListAction listAction;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Default constructor for WizardStepWheelCompositionList.
        /// </summary>
        public WizardStepWheelCompositionList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Alternative constructor. Constructor requires a user context and a source wizard context.
        /// </summary>
        /// <param name="userContext">The application user context.</param>
        /// <param name="wizContextWheelComposition">The source wizard context.</param>
        public WizardStepWheelCompositionList(ApplicationUserContext userContext, WizardContextWheelComposition wizContextWheelComposition) : base(userContext, wizContextWheelComposition)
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
            // WizardStepWheelCompositionList
            // 
            this.Controls.Add(this.listAction);
            this.Name = "WizardStepWheelCompositionList";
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
            get { return Welvorio.RichClient.MC3Desktop.MC3DesktopResources.Administration.WheelComposition.WizardStepWheelCompositionList.AppWizardStepTitle; }
        }

        /// <summary>
        /// This method is called when the wizard is opening.
        /// It gives the opportunity for a wizard step to do any special processing as needed.
        /// </summary>
        /// <param name="vizWizardButton">The next button to be displayed.</param>
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            // initialize
            listAction.InitializeView(CurrentUserContext, ViewDefinitionSource.Default, Welvorio.RichClient.MC3Desktop.MC3DesktopResources.Administration.WheelComposition.WizardStepWheelCompositionList.AppWizardStepTitle, null);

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
            // Only the WheelComposition collection of the context's vehicle class is loaded. The
            // admin select is called so the list can include entries that can be switched between
            // active and inactive.
            listAction.RefreshView(enviroBF.SelectLookupExternalCollectionAdmin(WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleWheelComposition));
        }

        private void NewEntity()
        {
            BFEnvironment enviroBF = GetBFEnvironment(CurrentUserContext);
            // The new entry is created already tied to the current vehicle class and the
            // WheelComposition collection. It becomes CurrentEntity before navigation, because the
            // edit step binds to that property.
            WizContext.CurrentEntity = enviroBF.CreateLookupExternal(WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleWheelComposition);
            // The operation id must be set before navigating, so the edit step opens with the
            // right add or edit state.
            WizContext.CurrentOperationId = (int) WizardContextWheelComposition.OperationId.Add;
            // open edit wizard step
            WizContext.OnNavigateWizardStep((int)WizardContextWheelComposition.StepId.EntityEdit);
        }

        private void EditEntity(DOLookupExternal entity)
        {
            // The entry from the list is handed over as it is. The edit step fills this same
            // object, so changes land on it even if the save is never reached.
            WizContext.CurrentEntity = entity;
            // open edit wizard step
            WizContext.CurrentOperationId = (int) WizardContextWheelComposition.OperationId.Edit;
            WizContext.OnNavigateWizardStep((int) WizardContextWheelComposition.StepId.EntityEdit);
        }

        private void DeleteEntity(DOLookupExternal entity)
        {
            // The No default never takes effect, because it is overwritten by the dialog result
            // below.
            DialogResult result = DialogResult.No;
            string message = string.Format(MC3DesktopResources.Administration.WheelComposition.WizardStepWheelCompositionList.AppMessageDelete, entity.Name);

            result = ShowMessage(MC3DesktopResources.Common.GLOBAL_WARNING_TITLE, message, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            // Only an explicit Yes deletes the entry. Closing the message box in any other way
            // keeps it.
            if (result == DialogResult.Yes)
            {
                // This path does not reload the list itself. The command path below calls
                // RefreshView after DeleteEntity, and the ClickDelete path relies on the list
                // control to reload.
                GetBFEnvironment(CurrentUserContext).DeleteLookupExternal(entity);
            }
        }

        private void ActivateEntity(DOLookupExternal entity)
        {
            // Each call flips the entry's current Active flag. Calling it twice returns the entry
            // to its starting state.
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
            // Events whose data object is null or not a DOLookupExternal are ignored.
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
            // Add is matched against the localized caption text. The check returns early because
            // an add command carries no entry id to look up.
            if (e.Command.Equals(MC3DesktopResources.Common.GLOBAL_ADD))
            {
                NewEntity();
                return;
            }

            // An empty id means no row is attached to the command. Edit and delete are then
            // skipped without a message.
            if (e.Id != Guid.Empty)
            {
                // The entry is fetched again by id rather than taken from the list row. Edit and
                // delete therefore work on the stored state, and a missing entry reaches them as
                // whatever the select returns.
                DOLookupExternal entity = GetBFEnvironment(CurrentUserContext).SelectLookupExternal(e.Id);
                if (e.Command.Equals(MC3DesktopResources.Common.GLOBAL_EDIT))
                    EditEntity(entity);
                if (e.Command.Equals(MC3DesktopResources.Common.GLOBAL_DELETE))
                {
                    DeleteEntity(entity);
                    // The list is reloaded even when the delete was declined in the dialog.
                    RefreshView();
                }
            }
        }

        #endregion Local Event Handlers

    }
}
