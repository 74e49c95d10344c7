using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Control.Resources;

namespace Welvorio.RichClient.MC3Desktop.Administration.DriveSystem
{
    #region WizardStepDriveSystemList Class

    /// <summary>
    /// This wizard step contains a list grid. This grid has the
    /// entities from the database for the given operation.
    /// This panel is the first panel of this wizard.
    /// </summary>
    public class WizardStepDriveSystemList : AppWizardStepBase<DOLookupExternal>
    {

        #region Private Members

        /// <summary>
        /// Remains null unless the designer adds a component; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ListAction viewDriveSystemList;

        #endregion

        #region Class Construction and Destruction

        /// <summary>
        /// Initializes a new instance of WizardStepDriveSystemList.
        /// </summary>
        public WizardStepDriveSystemList()
            : base()
        {

            // Designer-only constructor; without a wizard context, the grid cannot be loaded.
            this.InitializeComponent();

        }// WizardStepDriveSystemList

        /// <summary>
        /// Constructor for the WizardStepDriveSystemList Class invokes AppWizardStepBase.
        /// </summary>
        /// <param name="userContext">ApplicationUserContext from running app.</param>
        /// <param name="wizContextDriveSystem">WizardContextDriveSystem.</param>
        public WizardStepDriveSystemList(ApplicationUserContext userContext, WizardContextDriveSystem wizContextDriveSystem)
            : base(userContext, wizContextDriveSystem)
        {

            // The list control and its event handlers are wired in InitializeComponent, so they
            // exist before WizardOpening.
            this.InitializeComponent();

        }// WizardStepDriveSystemList

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Only a designer-created container is disposed here; the list control goes with
            // Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Base disposal always runs, releasing the hosted list control.
            base.Dispose(disposing);

        }// Dispose

        #endregion

        #region Windows Forms Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            viewDriveSystemList = new ListAction();
            this.SuspendLayout();
            //
            // viewDriveSystemList
            //
            this.viewDriveSystemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewDriveSystemList.Location = new System.Drawing.Point(0, 0);
            this.viewDriveSystemList.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText1238();
            this.viewDriveSystemList.Size = new System.Drawing.Size(400, 208);
            this.viewDriveSystemList.TabIndex = 0;
            this.viewDriveSystemList.ClickDelete += new DataObjectEventHandler(ClickDelete);
            this.viewDriveSystemList.ClickEdit += new DataObjectEventHandler(ClickEdit);
            this.viewDriveSystemList.LoadList += new DataObjectEventHandler(LoadList);
            this.viewDriveSystemList.ClickActivate += new DataObjectEventHandler(ClickActivate);
            this.viewDriveSystemList.ClickAdd += new EventHandler(ClickAdd);
            this.viewDriveSystemList.CommandInvoked += new CommandInvokedEventHandler(viewAdmUserList_CommandInvoked);
            //
            // Controls
            //
            this.Controls.Add(this.viewDriveSystemList);
            //
            // WizardStepDriveSystemList
            //
            this.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText24();
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);

        }// InitializeComponent

        #endregion

        #region User Interface Public Properties

        /// <summary>
        /// Title of the wizard step.
        /// </summary>
        public override string StepTitle
        {
            // Same resource text as the wizard window caption and the standalone dialog caption.
            get { return ResourceUtilities.GetText23(); }
        }

        #endregion

        #region AppWizardStepBase Members

        /// <summary>
        /// Initializes the wizard step before the control is
        /// added to the wizard.
        /// </summary>
        /// <param name="vizWizardButton">AppWizardButton</param>
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {

            //
            // Configure the list gid.
            //
            this.viewDriveSystemList.InitializeView(base.CurrentUserContext, ViewDefinitionSource.ViewDefinition, Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText35(), null);

            //
            // Load the grid.
            //
            this.RefreshGrid();

            //
            // Set the grid properties to the main entity.
            //
            this.viewDriveSystemList.SelectedObject = base.WizContext.CurrentEntity;

        }// WizardOpening

        /// <summary>
        /// Initializes the wizard buttons when the wizard step has been
        /// opeened.
        /// </summary>
        /// <param name="vizWizardButton">AppWizardButton</param>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {

            //
            // Configure wizard caption in the navigation panel.
            //
            base.WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            // Next is hidden because the only way to the edit step is an add or edit action on the
            // list.
            base.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            // Cancel is relabelled because on this step it only closes the wizard.
            base.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, ResourceUtilities.GetText14());

        }// WizardOpened

        #endregion

        #region Data Management Methods

        /// <summary>
        /// Refreshes the grid to the correct picklist.
        /// </summary>
        private void RefreshGrid()
        {

            // Only drive system lookups for the context's vehicle class are listed, through the
            // admin selection call.
            BFEnvironment bfEnvironment = this.GetBFEnvironment(base.CurrentUserContext);
            // The list is reloaded from the database on each call, so changes saved in the edit
            // step show up on return.
            this.viewDriveSystemList.RefreshView(bfEnvironment.SelectLookupExternalCollectionAdmin(base.WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleDriveSystem));

        }// RefreshGrid

        /// <summary>
        /// Opens the edit step for the selected Drive System.
        /// </summary>
        /// <param name="lookupExternal">DOLookupExternal.</param>
        private void ClickEdit(DOLookupExternal lookupExternal)
        {

            // The entity and operation must be set before navigating, because the edit step binds
            // CurrentEntity when it opens.
            base.WizContext.CurrentEntity = lookupExternal;
            base.WizContext.CurrentOperationId = (int)WizardContextDriveSystem.OperationId.Edit;
            base.WizContext.OnNavigateWizardStep((int)WizardContextDriveSystem.StepId.EntityEdit);

        }// ClickEdit

        /// <summary>
        /// Deletes the Drive System record.
        /// </summary>
        /// <param name="lookupExternal">DOLookupExternal.</param>
        private void ClickDelete(DOLookupExternal lookupExternal)
        {

            //
            // Prompt user, are you sure you want to delete ...
            //
            string message = String.Format(ResourceUtilities.GetText1348(), lookupExternal.Name);

            // Deletion happens only on Yes; any other answer leaves the record as it is.
            if ((this.ShowMessage(ResourceUtilities.GetText401(), message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
            {

                //
                // Delete the external lookup.
                //
                this.GetBFEnvironment(base.CurrentUserContext).DeleteLookupExternal(lookupExternal);

            }// if

        }// ClickDelete

        /// <summary>
        /// Activates or sets the status of the lookup
        /// record as Inactive or Active.
        /// </summary>
        /// <param name="lookupExternal">DOLookupExternal.</param>
        private void ClickActivate(DOLookupExternal lookupExternal)
        {

            //
            // Change the lookup external status flag.
            //
            this.GetBFEnvironment(base.CurrentUserContext).SetActiveLookupExternal(lookupExternal, !lookupExternal.Active);

        }// ClickActivate

        #endregion

        #region Event Handler Methods

        /// <summary>
        /// Creates a new Drive System and opens the edit step.
        /// </summary>
        private void ClickAdd(object sender, EventArgs e)
        {

            //
            // Add a new entity but do not save yet
            // because the user must finish editing the entity
            // before the changes can be saved to the database.
            //
            BFEnvironment bfEnvironment = this.GetBFEnvironment(base.CurrentUserContext);
            // The new entity exists only in memory until the edit step's Next saves it; cancelling
            // leaves nothing stored.
            base.WizContext.CurrentEntity = bfEnvironment.CreateLookupExternal(base.WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleDriveSystem);
            // Set before navigating, as in ClickEdit, so the context is complete when the edit
            // step opens.
            base.WizContext.CurrentOperationId = (int)WizardContextDriveSystem.OperationId.Add;

            //
            // Navigates to the edit dialog.
            //
            base.WizContext.OnNavigateWizardStep((int)WizardContextDriveSystem.StepId.EntityEdit);

        }// ClickAdd

        /// <summary>
        /// Grid event adapter: ignores event data that is not a DOLookupExternal, so a null or
        /// foreign object does nothing.
        /// </summary>
        private void ClickEdit(object sender, DataObjectEventArgs e)
        {

            // The as cast gives null for other types instead of throwing.
            DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;

            if (lookupExternal != null)
            {
                this.ClickEdit(lookupExternal);
            }// if

        }// ClickEdit

        /// <summary>
        /// Grid adapter for delete. The grid is not refreshed here, unlike the command path, which
        /// refreshes after deleting.
        /// </summary>
        private void ClickDelete(object sender, DataObjectEventArgs e)
        {

            DOLookupExternal entity = e.DataObject as DOLookupExternal;

            if (entity != null)
            {
                ClickDelete(entity);
            }

        }// ClickDelete

        /// <summary>
        /// Grid adapter for activation. It flips the entity's current Active flag, so a stale
        /// object flips the wrong way.
        /// </summary>
        private void ClickActivate(object sender, DataObjectEventArgs e)
        {

            DOLookupExternal entity = e.DataObject as DOLookupExternal;

            if (entity != null)
            {
                ClickActivate(entity);
            }// if

        }// ClickActivate

        /// <summary>
        /// Reloads from the database and ignores the event's data object.
        /// </summary>
        private void LoadList(object sender, DataObjectEventArgs e)
        {

            this.RefreshGrid();

        }// LoadList

        /// <summary>
        /// Handles the commands invoked from the list.
        /// </summary>
        private void viewAdmUserList_CommandInvoked(object sender, CommandEventArgs e)
        {

            //
            // Determine which wizard code module is the responsible
            // code module invoking the command. Command returns false
            // if not handled by specified wizard panel. Nothing to do
            // if Id is Guid.Empty because an real entity should be in use.
            //
            if (e.Command.Equals(ResourceUtilities.GetText7()))
            {

                // Add needs no selected row, so it is handled before the Guid.Empty check.
                this.ClickAdd(this, new EventArgs());

            }
            else 
            {
                // Guid.Empty means no row was picked, so edit and delete are skipped.
                if (e.Id != Guid.Empty)
                {

                    // The entity is read fresh by id, not taken from the grid row.
                    BFEnvironment bfEnvironment = this.GetBFEnvironment(base.CurrentUserContext);
                    // A record that is no longer found is handed on to edit or delete as whatever
                    // this call returns.
                    DOLookupExternal lookupExternal = bfEnvironment.SelectLookupExternal(e.Id);

                    //
                    // Determine the clicked menu option.
                    //
                    if (e.Command.Equals(ResourceUtilities.GetText5()))
                    {

                        // Edit navigates away, so no refresh is needed here.
                        this.ClickEdit(lookupExternal);

                    }// if
                    else if (e.Command.Equals(ResourceUtilities.GetText6()))
                    {

                        // Refresh runs even when the user answers No, which just reloads the same
                        // rows.
                        this.ClickDelete(lookupExternal);
                        this.RefreshGrid();

                    }// else if

                }// if

            }// if

        }// viewAdmUserList_CommandInvoked

        #endregion

    }// WizardStepDriveSystemList

    #endregion

}
