using System;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.InteriorTrim {

    /// <summary>
    /// Wizard step for managing a list of interiorTrim.
    /// </summary>
    public class WizardStepInteriorTrimList : AppWizardStepBase<DOLookupExternal> {

        #region Fields (2)

        /// <summary>
        /// Grid control whose events drive add, edit, delete, activate and reload for the interior
        /// trim entries.
        /// </summary>
        private ListAction listAction;
        private System.ComponentModel.IContainer components;

        #endregion Fields

        #region Constructors (2)

        /// <summary>
        /// Constructs an instance. Do not use.
        /// </summary>
        public WizardStepInteriorTrimList() {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor used by the wizard framework.
        /// </summary>
        /// <param name="userContext">Context for the current signed on user.</param>
        /// <param name="wizContextInteriorTrim">Context for the wizard calling this step.</param>
        public WizardStepInteriorTrimList(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, WizardContextInteriorTrim wizContextInteriorTrim)
            : base(userContext, wizContextInteriorTrim) {
            InitializeComponent();
        }

        #endregion Constructors

        #region Overrides (7)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            listAction = new ListAction();
            SuspendLayout();
            listAction.Dock = System.Windows.Forms.DockStyle.Fill;
            listAction.Location = new System.Drawing.Point(0, 0);
            listAction.Name = "listActionInteriorTrim";
            listAction.Size = new System.Drawing.Size(400, 208);
            listAction.TabIndex = 0;
            listAction.ClickDelete += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(listActionInteriorTrim_ClickDelete);
            listAction.ClickEdit += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.ListActionInteriorTrim_ClickEdit);
            listAction.LoadList += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(ListActionInteriorTrim_LoadList);
            listAction.ClickActivate += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(listActionInteriorTrim_ClickActivate);
            listAction.ClickAdd += new System.EventHandler(this.listActionInteriorTrim_ClickAdd);
            listAction.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(listAction_CommandInvoked);
            Controls.Add(this.listAction);
            Name = "WizardStepInteriorTrimList";
            Size = new System.Drawing.Size(400, 208);
            ResumeLayout(false);
        }

        /// <summary>
        /// Gets the title of the wizard step.
        /// </summary>
        public override string StepTitle {
            get { return "Interior Trim"; }
        }

        /// <summary>
        /// Called when the wizard window is about to be opened.
        /// </summary>
        /// <param name="vizWizardButton">Specifies which button was used to go to this step.</param>
        public override void WizardOpening(AppWizardButton vizWizardButton) {
            // The view definition must be set up before RefreshView fills it with rows.
            listAction.InitializeView(CurrentUserContext, ViewDefinitionSource.WizardStepList, "InteriorTrimList", null);

            // Loads the rows before selection is restored, so the entity from the edit step can be
            // found and reselected.
            RefreshView();

            // Reselects the entity last added or edited, keeping the user's place after returning
            // from the edit step.
            listAction.SelectedObject = WizContext.CurrentEntity;
        }

        /// <summary>
        /// Called after the wizard window is opened.
        /// </summary>
        /// <param name="vizWizardButton">Specifies which button was used to go to this step.</param>
        public override void WizardOpened(AppWizardButton vizWizardButton) {
            // Only Cancel, captioned Close, is left because this step saves nothing itself; each
            // action saves through its own call.
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, "Close");
        }

        private void RefreshView() {
            BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

            // Reloads only the interior trim entries for the wizard's vehicle class.
            listAction.RefreshView(bfEnv.SelectLookupExternalCollectionAdmin(WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleInteriorTrim));
        }

        private void Add() {
            BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

            // A new entry is created for the current vehicle class and held in the context so the
            // edit step can bind it.
            WizContext.CurrentEntity = bfEnv.CreateLookupExternal(WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleInteriorTrim);

            // entity has been created store it in state variable so can be retrieved on the subseqent wizard step
            WizContext.CurrentOperationId = (int)WizardContextInteriorTrim.OperationId.Add;

            // navigate to the step for editing
            WizContext.OnNavigateWizardStep((int)WizardContextInteriorTrim.StepId.EntityEdit);
        }

        /// <summary>
        /// Hands the selected entry to the edit step through the shared context.
        /// </summary>
        private void Edit(DOLookupExternal lookupExternal) {

            WizContext.CurrentEntity = lookupExternal;

            WizContext.CurrentOperationId = (int)WizardContextInteriorTrim.OperationId.Edit;

            // navigate to the step for editing
            WizContext.OnNavigateWizardStep((int)WizardContextInteriorTrim.StepId.EntityEdit);
        }

        /// <summary>
        /// Deletes only after the user answers Yes; any other answer leaves the entry in place.
        /// </summary>
        private void Delete(DOLookupExternal lookupExternal) {
            string msg = String.Format("Are you sure you want to delete the interiorTrim '{0}'?", lookupExternal.Name);

            if (ShowMessage(Strings.DeletePromptCaption, msg, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes) {
                BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

                bfEnv.DeleteLookupExternal(lookupExternal);
            }
        }


        /// <summary>
        /// Toggles the entry, so an active entry is deactivated and an inactive one activated.
        /// </summary>
        private void activateInteriorTrim(DOLookupExternal lookupExternal) {
            BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);
            bfEnv.SetActiveLookupExternal(lookupExternal, !lookupExternal.Active);
        }

        
        private void listActionInteriorTrim_ClickAdd(object sender, EventArgs args) {
            Add();
        }

        private void ListActionInteriorTrim_ClickEdit(object sender, Utilities.BusinessUtilities.Events.DataObjectEventArgs args) {

            // The cast yields null for any other object type, and null is ignored.
            DOLookupExternal lookup = args.DataObject as DOLookupExternal;

            if (lookup != null)
                Edit(lookup);
        }

        private void listActionInteriorTrim_ClickDelete(object sender, Utilities.BusinessUtilities.Events.DataObjectEventArgs args) {

            DOLookupExternal lookup = args.DataObject as DOLookupExternal;

            if (lookup != null)
                Delete(lookup);
        }

        private void listActionInteriorTrim_ClickActivate(object sender, Utilities.BusinessUtilities.Events.DataObjectEventArgs args) {

            DOLookupExternal lookup = args.DataObject as DOLookupExternal;

            if (lookup != null)
                activateInteriorTrim(lookup);
        }

        private void ListActionInteriorTrim_LoadList(object sender, Utilities.BusinessUtilities.Events.DataObjectEventArgs args) {
            RefreshView();
        }

        /// <summary>
        /// Handles commands from the view definition; Add needs no selection, while Edit and Delete
        /// need a non-empty ID.
        /// </summary>
        private void listAction_CommandInvoked(object sender, Utilities.BusinessUtilities.Events.CommandEventArgs args) {

            // if user selected add...then drop into the add step.
            if (args.Command.Equals(AppViewStrings.Xml_ViewAction_Add)) {
                Add();
                return;
            }

            // we are executing a view definition command...we should have an object selected at this point.
            // load the selected object based upon the object id contained in the event args...
            if (args.Id != Guid.Empty) {
                // Edit and Delete both act on the entry loaded here by ID rather than on the
                // grid's own object.
                DOLookupExternal lookup = GetBFEnvironment(CurrentUserContext).SelectLookupExternal(args.Id);

                if (args.Command.Equals(AppViewStrings.Xml_ViewAction_Edit))
                    Edit(lookup);

                if (args.Command.Equals(AppViewStrings.Xml_ViewAction_Delete)) {
                    Delete(lookup);
                    // The list is reloaded after a delete through this path, even when the user
                    // answered No.
                    RefreshView();
                }
            }
        }


        #endregion Overrides
    }
}
