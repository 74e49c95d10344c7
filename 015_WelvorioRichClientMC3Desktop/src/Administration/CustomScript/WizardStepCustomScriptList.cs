/*
 * Is the first step of the custom script wizard: a sortable list of external lookup records read
 * from the environment business facade, from which one record is opened for editing. Opening the
 * step hides Back and Next, relabels Cancel as Close and loads the list; the list control's
 * LoadList event reloads it the same way. An edit click or the edit command makes the chosen
 * record the wizard's current entity, with the Edit operation, and moves to the edit step. The
 * designer setup hides the add, activate and delete buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.Common;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.CustomScript
{
    public class WizardStepCustomScriptList : AppWizardStepBase<DOLookupExternal>
    {
        // ---------------------------------------------------------------------
        private ListAction listActionLookupExternal;
        private System.ComponentModel.IContainer components = null;

        // ---------------------------------------------------------------------
        public WizardStepCustomScriptList()
        {
            // This constructor only builds the layout and has no user or wizard context.
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        public WizardStepCustomScriptList(
            ApplicationUserContext userContext,
            WizardContextCustomScript wizContextLookupExternal
            )
            : base(userContext, wizContextLookupExternal)
        {
            // The wizard context passed here is the one the wizard form created, so entity and
            // operation changes made on this step are seen by the edit step.
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        protected override void Dispose(
            bool disposing
            )
        {
            // The designer code never assigns components, so the null check prevents a null call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listActionLookupExternal = new Welvorio.RichClient.MC3Controls.Wizard.ListAction();
            this.SuspendLayout();
            // 
            // listActionLookupExternal
            // 
            this.listActionLookupExternal.AllowSorting = true;
            this.listActionLookupExternal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listActionLookupExternal.Location = new System.Drawing.Point(0, 0);
            this.listActionLookupExternal.Name = "listActionLookupExternal";
            this.listActionLookupExternal.Size = new System.Drawing.Size(500, 208);
            this.listActionLookupExternal.TabIndex = 0;
            this.listActionLookupExternal.ShowActivate = false;
            this.listActionLookupExternal.ShowAdd = false;
            this.listActionLookupExternal.ShowDelete = false;
            this.listActionLookupExternal.ClickDelete +=
                new DataObjectEventHandler(listActionLookupExternal_ClickDelete);
            this.listActionLookupExternal.ClickEdit +=
                new DataObjectEventHandler(listActionLookupExternal_ClickEdit);
            this.listActionLookupExternal.LoadList +=
                new DataObjectEventHandler(listActionLookupExternal_LoadList);
            this.listActionLookupExternal.ClickAdd +=
                new System.EventHandler(this.listActionLookupExternal_ClickAdd);
            this.listActionLookupExternal.CommandInvoked +=
                new CommandInvokedEventHandler(this.listActionLookupExternal_CommandInvoked);
            // 
            // WizardStepCustomScriptList
            // 
            this.Controls.Add(this.listActionLookupExternal);
            this.Name = "WizardStepCustomScriptList";
            this.Size = new System.Drawing.Size(500, 208);
            this.ResumeLayout(false);

        }
        #endregion

        // ---------------------------------------------------------------------
        public override string StepText
        {
            // The step text and the title both use the same resource string.
            get { return AdministrationResources.Z65054; }
        }

        // ---------------------------------------------------------------------
        public override String StepTitle
        {
            get { return AdministrationResources.Z65054; }
        }

        // ---------------------------------------------------------------------
        private void OpenEntity(DOLookupExternal dataObject)
        {
            // The entity and operation are stored before navigating, so they are already in place
            // when the edit step opens and binds CurrentEntity.
            WizContext.CurrentEntity = dataObject;
            WizContext.CurrentOperationId = (Int32)WizardContextCustomScript.OperationId.Edit;
            // Navigation goes to StepId.EntityEdit (value 1), which the context turns into the
            // edit step.
            WizContext.OnNavigateWizardStep((Int32)WizardContextCustomScript.StepId.EntityEdit);
        }
                
        // ---------------------------------------------------------------------
        private void DeleteEntity(DOLookupExternal dataObject)
        {
        }

        // ---------------------------------------------------------------------
        private void listActionLookupExternal_ClickAdd(
            object sender,
            EventArgs eventArgs
            )
        {
        }

        // ---------------------------------------------------------------------
        private void listActionLookupExternal_ClickEdit(
            object sender,
            DataObjectEventArgs eventArgs
            )
        {
            // The as cast gives null for a missing row or for a row of another type, and then
            // nothing opens.
            DOLookupExternal lookupExternal = eventArgs.DataObject as DOLookupExternal;
            if (lookupExternal != null) OpenEntity(lookupExternal);
        }

        // ---------------------------------------------------------------------
        private void listActionLookupExternal_ClickDelete(
            object sender,
            DataObjectEventArgs eventArgs
            )
        {
            // As with edit, only a DOLookupExternal row is passed on.
            DOLookupExternal doCustomer = eventArgs.DataObject as DOLookupExternal;
            if (doCustomer != null) DeleteEntity(doCustomer);
        }

        // ---------------------------------------------------------------------
        private void listActionLookupExternal_LoadList(
            object sender,
            DataObjectEventArgs eventArgs
            )
        {
            // A reload requested by the list control uses the same query as the opening of the
            // step.
            ShowList();
        }

        // ---------------------------------------------------------------------
        private void listActionLookupExternal_CommandInvoked(
            object sender,
            CommandEventArgs eventArgs
            )
        {
            // Commands without a DOLookupExternal row are ignored.
            DOLookupExternal doLookupExternal = eventArgs.DataObject as DOLookupExternal;
            if (doLookupExternal != null)
            {
                // Only the edit command from ListCustomScript is handled; any other command does
                // nothing.
                if (eventArgs.Command.Equals(ListCustomScript.CommandEdit))
                {
                    OpenEntity(doLookupExternal);
                }
            }
        }

        // ---------------------------------------------------------------------
        private void ShowList()
        {
            // Query business facade for the list of custom scripts to display
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            // Every record the facade returns is shown, with no filtering on this side.
            DOLookupExternal[] lookupExternals = bfEnvironment.SelectLookupExternals();
            // RefreshView is given the whole new array each time the list is reloaded.
            listActionLookupExternal.RefreshView(lookupExternals);
        }

        // ---------------------------------------------------------------------
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Back and Next are hidden because this step moves on only through the list actions.
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            // Cancel is relabelled Close, since leaving the list ends the wizard rather than
            // dropping an edit.
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, UiCommon.ButtonClose);
            // The list is queried again each time the step opens, including on the return from the
            // edit step after a save.
            ShowList();
        }
    }
}
