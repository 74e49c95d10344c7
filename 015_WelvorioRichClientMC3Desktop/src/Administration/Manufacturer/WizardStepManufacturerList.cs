/*
 * Lists the lookup records of collection 2110 for the wizard's current vehicle class in a
 * ListAction control and turns its add, edit, delete, activate and command events into
 * business-facade calls or wizard navigation. Add and edit write CurrentEntity and
 * CurrentOperationId into the shared wizard context before navigating to the EntityEdit step,
 * which binds that entity and, on Next, saves it and returns here. Opening the step configures the
 * view, reloads the list and reselects the context's current entity. Next and Back are hidden
 * while this step is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;

using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Manufacturer
{
	/// <summary>
	/// Summary description for WizardStepManufacturerList.
	/// </summary>
	public class WizardStepManufacturerList : AppWizardStepBase<DOLookupExternal>
	{
		#region Private Members

        /// <summary>
        /// Cast to LookupExternalCollection both for loading the list and for creating new records,
        /// so added records go into the collection being listed.
        /// </summary>
        private const int ManufacturerCollection = 2110;

        private Welvorio.RichClient.MC3Controls.Wizard.ListAction vListAction;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        #endregion

        #region Public Methods

        /// <summary>
        /// Create a new step page.
        /// </summary>
        public WizardStepManufacturerList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Used by WizardContextManufacturer.CreateStep for the EntityList step id.
        /// </summary>
        public WizardStepManufacturerList(ApplicationUserContext userContext, WizardContextManufacturer wizContextManufacturer)
            : base(userContext, wizContextManufacturer)
        {
            this.InitializeComponent();
        }

        #endregion

        #region Protected Items

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vListAction = new Welvorio.RichClient.MC3Controls.Wizard.ListAction();
            this.SuspendLayout();
            // 
            // ListAction
            // 
            this.vListAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vListAction.Location = new System.Drawing.Point(0, 0);
            this.vListAction.Name = abw.ado.Qy();
            this.vListAction.Size = new System.Drawing.Size(400, 208);
            this.vListAction.TabIndex = 0;
            this.vListAction.ClickDelete += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.vListAction_ClickDelete);
            this.vListAction.ClickEdit += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.vListAction_ClickEdit);
            this.vListAction.LoadList += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.vListAction_LoadList);
            this.vListAction.ClickActivate += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.vListAction_ClickActivate);
            this.vListAction.ClickAdd += new System.EventHandler(this.vListAction_ClickAdd);
            this.vListAction.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.vListAction_CommandInvoked);
            this.Controls.Add(this.vListAction);
            this.Name = abw.ado.Rj();
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the step title.
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return abw.ado.Rh();
            }
        }

        #endregion

        #region Wizard Events

        /// <summary>
        /// Called before the page is opening, this lets you alter what gets displayed during the Open.
        /// </summary>
        /// <param name="vizWizardButton">Which button was used to Open the page.</param>        
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            // The view is configured before LoadData fills it, and the selection is set only after
            // the rows are loaded.
            this.vListAction.InitializeView(this.CurrentUserContext, ViewDefinitionSource.ClassCode, abw.ado.RK(), null);
            LoadData();
            // When the edit step returns here, CurrentEntity still holds the record just added or
            // edited, so that record comes back selected.
            this.vListAction.SelectedObject = (DOBase)this.WizContext.CurrentEntity;
        }

        /// <summary>
        /// Called after the page is opened, before it is displayed.
        /// </summary>
        /// <param name="vizWizardButton">Which button was used to Open the page.</param>        
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            //control which buttons are visible on the wz for this step
            this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, abw.ado.fG());
        }

        #endregion

        #region Private Methods

        private void LoadData()
        {
            BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
            // Fetches the whole collection again on each call; called on opening, on the view's
            // LoadList event and after a delete issued as a command.
            this.vListAction.RefreshView(bfEnv.SelectLookupExternalCollectionAdmin(this.WizContext.CurrentVehicleClass, (LookupExternalCollection)ManufacturerCollection));
        }

        #endregion

        #region User Events


        private void OnListActionButtonClicked_Add()
        {
            BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
            // Nothing saves the new record here; the edit step's Next calls SaveLookupExternal
            // after filling it from the view.
            this.WizContext.CurrentEntity = bfEnv.CreateLookupExternal(this.WizContext.CurrentVehicleClass, (LookupExternalCollection)ManufacturerCollection);
            this.WizContext.CurrentOperationId = (int)WizardContextManufacturer.OperationId.Add;
            // CurrentEntity and CurrentOperationId are set before navigating because the edit step
            // binds CurrentEntity when it opens.
            this.WizContext.OnNavigateWizardStep((int)WizardContextManufacturer.StepId.EntityEdit);
        }

        private void OnListActionButtonClicked_Edit(DOLookupExternal dataObject)
        {
            this.WizContext.CurrentEntity = dataObject;
            this.WizContext.CurrentOperationId = (int)WizardContextManufacturer.OperationId.Edit;
            this.WizContext.OnNavigateWizardStep((int)WizardContextManufacturer.StepId.EntityEdit);
        }

        private void OnListActionButtonClicked_Delete(DOLookupExternal dataObject)
        {

            // The record's Name is inserted into the confirmation text with string.Format.
            String sMessage = string.Format(abw.ado.qA(),
                                            dataObject.Name);

            // Only a Yes answer deletes; No leaves the record untouched. The list is not reloaded
            // here; the command path calls LoadData after this returns.
            if (this.ShowMessage(abw.ado.az(),
                            sMessage,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                this.GetBFEnvironment(this.CurrentUserContext).DeleteLookupExternal(dataObject);
            }
        }

        private void OnListActionButtonClicked_Activate(DOLookupExternal dataObject)
        {
            // Toggles the flag by passing the negation of the current value, e.g. a record with
            // Active = true is sent false and becomes inactive.
            this.GetBFEnvironment(this.CurrentUserContext).SetActiveLookupExternal(dataObject, !dataObject.Active);
        }

        private void vListAction_ClickAdd(object sender, EventArgs e)
        {
            this.OnListActionButtonClicked_Add();
        }

        private void vListAction_ClickEdit(object sender, DataObjectEventArgs e)
        {
            // The as-cast yields null for a missing DataObject or one of another type, and such
            // events are ignored; the delete and activate handlers below follow the same pattern.
            DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;
            if (lookupExternal != null)
                this.OnListActionButtonClicked_Edit(lookupExternal);
        }

        private void vListAction_ClickDelete(object sender, DataObjectEventArgs e)
        {
            DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;
            if (lookupExternal != null)
                this.OnListActionButtonClicked_Delete(lookupExternal);
        }

        private void vListAction_ClickActivate(object sender, DataObjectEventArgs e)
        {
            DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;
            if (lookupExternal != null)
                this.OnListActionButtonClicked_Activate(lookupExternal);
        }

        private void vListAction_LoadList(object sender, DataObjectEventArgs e)
        {
            // The event data is not used; any LoadList request reloads the full collection.
            this.LoadData();
        }

        private void vListAction_CommandInvoked(object sender, CommandEventArgs e)
        {
            // The add command is handled first and returns at once, since it needs no record id.
            if (e.Command.Equals(abw.ado.ij()))
            {
                this.OnListActionButtonClicked_Add();
                return;
            }

            // Edit and delete need a record, so they run only with a non-empty id; the record is
            // fetched fresh by id instead of taken from the event.
            if (e.Id != System.Guid.Empty)
            {
                DOLookupExternal lookupExternal = this.GetBFEnvironment(this.CurrentUserContext).SelectLookupExternal(e.Id);

                if (e.Command.Equals(abw.ado.LH()))
                {
                    OnListActionButtonClicked_Edit(lookupExternal);
                }

                // Checked independently of the edit branch; after the delete prompt the list is
                // reloaded whether the user confirmed or not.
                if (e.Command.Equals(abw.ado.qa()))
                {
                    OnListActionButtonClicked_Delete(lookupExternal);
                    this.LoadData();
                }

            }
        }

        #endregion
    }
}
