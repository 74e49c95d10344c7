/*
 * Is the first step of the dealership wizard: a list of dealerships from the company business
 * facade, with actions to add, edit, delete and switch activation. Before the step opens, it sets
 * up the list view, loads the rows and reselects the wizard's current entity; once open, it hides
 * Next and Back and relabels Cancel as Close. Add and edit store an entity and an operation in the
 * wizard context and then navigate to the edit step. Delete asks for confirmation first.
 * Activation flips a company's Active flag through the facade, and its button is shown only to
 * internal support logins.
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

namespace Welvorio.RichClient.MC3Desktop.Administration.Dealership
{
    public class WizardStepDealershipList : AppWizardStepBase<DOCompany>
    {
        // ---------------------------------------------------------------------
        private ListAction listActionDealership;
        private System.ComponentModel.Container components = null;

        // ---------------------------------------------------------------------
        public WizardStepDealershipList()
        {
            // This constructor only builds the layout and makes no facade call, so the activate
            // button stays hidden.
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        public WizardStepDealershipList(
            ApplicationUserContext userContext,
            WizardContextDealership wizContextDealership
            )
            : base(userContext, wizContextDealership)
        {
            // InitializeComponent sets ShowActivate to false, so the login check must come after
            // it or the designer setting would overwrite it.
            InitializeComponent();

            //The activate/deactivate button is only shown to internal support logins
            if (this.GetBFCompany(CurrentUserContext).IsInternalSupportLogin())
            {
                this.listActionDealership.ShowActivate = true;
            }
        }

        // ---------------------------------------------------------------------
        protected override void Dispose(
            bool disposing
            )
        {
            // The designer code never assigns components, so the null check prevents a null call.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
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
            this.listActionDealership = new Welvorio.RichClient.MC3Controls.Wizard.ListAction();
            this.SuspendLayout();
            // 
            // listActionDealership
            // 
            this.listActionDealership.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listActionDealership.Location = new System.Drawing.Point(0, 0);
            this.listActionDealership.Name = "listActionDealership";
            this.listActionDealership.Size = new System.Drawing.Size(400, 208);
            this.listActionDealership.TabIndex = 0;
            this.listActionDealership.ShowActivate = false;
            this.listActionDealership.ShowAdd = false;
            this.listActionDealership.ShowDelete = false;
            this.listActionDealership.ClickDelete +=
                new DataObjectEventHandler(listActionDealership_ClickDelete);
            this.listActionDealership.ClickEdit +=
                new DataObjectEventHandler(listActionDealership_ClickEdit);
            this.listActionDealership.LoadList +=
                new DataObjectEventHandler(listActionDealership_LoadList);
	        this.listActionDealership.ClickActivate +=
		        new DataObjectEventHandler(listActionDealership_ClickActivate);
	        this.listActionDealership.ClickAdd += 
                new EventHandler(listActionDealership_ClickAdd);
            this.listActionDealership.CommandInvoked += 
                new CommandInvokedEventHandler(listActionDealership_CommandInvoked);
            // 
            // WizardStepDealershipList
            // 
            this.Controls.Add(this.listActionDealership);
            this.Name = "WizardStepDealershipList";
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);

        }
        #endregion

	    // ---------------------------------------------------------------------
	    public override string StepText
	    {
		    // The step text and the title both use the wizard caption resource.
		    get { return AdministrationResources.WizardCaptionDealership; }
	    }

	    // ---------------------------------------------------------------------
        public override String StepTitle
        {
            get { return AdministrationResources.WizardCaptionDealership; }
        }

        // ---------------------------------------------------------------------
	    public override void WizardOpening(AppWizardButton vizWizardButton)
	    {
		    // The view is set up with the administration view definition and a display member from
		    // resources. The last argument is null.
		    listActionDealership.InitializeView(
			    CurrentUserContext,
			    ViewDefinitionSource.RdoAdministration,
			    AdministrationResources.DisplayMemberName,
			    null
			    );
		    // The rows are loaded before SelectedObject is set, so the entity held in the wizard
		    // context can be selected among them when the wizard returns from the edit step.
		    ShowList();
		    listActionDealership.SelectedObject = WizContext.CurrentEntity;
	    }

        // ---------------------------------------------------------------------
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Next and Back are hidden because this step moves on only through the list actions.
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
			WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
			// Cancel is relabelled Close, since leaving the list ends the wizard.
			WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, UiCommon.ButtonClose);
        }

        // ---------------------------------------------------------------------
        private void ShowList()
        {
            // Query business facade for the list of dealerships
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
            // The list shows exactly what SelectDealershipsAdmin returns and is replaced on each
            // call.
            listActionDealership.RefreshView(bfCompany.SelectDealershipsAdmin());
        }

        // ---------------------------------------------------------------------
        private void AddEntity()
        {
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
            // The facade creates a company of the Dealership contact type. It is not saved here;
            // it only becomes the current entity for the edit steps.
            WizContext.CurrentEntity = bfCompany.CreateCompany(ContactType.Dealership);
	        // The operation is set to Add before navigating, so the edit step shows its add text.
	        WizContext.CurrentOperationId = (Int32) WizardContextDealership.OperationId.Add;
	        WizContext.OnNavigateWizardStep((Int32) WizardContextDealership.StepId.EntityEdit);
        }

        // ---------------------------------------------------------------------
        private void OpenEntity(DOCompany dataObject)
        {
            // The steps edit a fresh instance read from the database, not the cached list row, so
            // a cancelled edit leaves nothing behind for the next Edit or Update.
            WizContext.CurrentEntity = GetBFCompany(CurrentUserContext).SelectCompany(dataObject.Id);
            // The operation is set to Edit before navigating, so the edit step shows its edit
            // text.
            WizContext.CurrentOperationId = (Int32)WizardContextDealership.OperationId.Edit;
            WizContext.OnNavigateWizardStep((Int32)WizardContextDealership.StepId.EntityEdit);
        }

        // ---------------------------------------------------------------------
        private void DeleteEntity(DOCompany dataObject)
        {
            // The dealership's name is placed into the resource's confirmation text by
            // String.Format.
            String title = String.Format(AdministrationResources.MessageConfirmDeleteDealership, dataObject.Name);
            DialogResult rc = ShowMessage(
                Resources.MessageBoxCaptionApplication, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Only Yes deletes. No, or closing the message box, leaves the company unchanged.
            if (rc == DialogResult.Yes)
            {
                BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                bfCompany.DeleteCompany(dataObject);
            }
        }

        // ---------------------------------------------------------------------
        private void ActivateDeactivateDealer(DOCompany dataObject)
        {
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
	        // The flag is inverted: an Active company is set inactive, and an inactive one is set
	        // active.
	        bfCompany.SetActiveCompany(dataObject, !dataObject.Active);
        }

        // ---------------------------------------------------------------------
        private void listActionDealership_ClickAdd(
            object sender,
            EventArgs eventArgs
            )
        {
            AddEntity();
        }

        // ---------------------------------------------------------------------
        private void listActionDealership_ClickEdit(
            object sender,
            DataObjectEventArgs eventArgs
            )
        {
            // The as cast gives null for a missing row or for a row of another type, and then
            // nothing opens.
            DOCompany doCustomer = eventArgs.DataObject as DOCompany;
            if (doCustomer != null) OpenEntity(doCustomer);
        }

        // ---------------------------------------------------------------------
        private void listActionDealership_ClickDelete(
            object sender,
            DataObjectEventArgs eventArgs
            )
        {
            // Only a DOCompany row reaches the confirmation and delete.
            DOCompany doCustomer = eventArgs.DataObject as DOCompany;
            if (doCustomer != null) DeleteEntity(doCustomer);
        }

        // ---------------------------------------------------------------------
        private void listActionDealership_ClickActivate(
	        object sender,
	        DataObjectEventArgs eventArgs)
        {
	        // Only a DOCompany row is passed to the activation switch.
	        DOCompany doCustomer = eventArgs.DataObject as DOCompany;
	        if (doCustomer != null) ActivateDeactivateDealer(doCustomer);
        }

        // ---------------------------------------------------------------------
        private void listActionDealership_LoadList(
            object sender,
            DataObjectEventArgs eventArgs
            )
        {
            // A reload requested by the list control uses the same facade query as the opening of
            // the step.
            ShowList();
        }

        // ---------------------------------------------------------------------
        private void listActionDealership_CommandInvoked(
            object sender,
            CommandEventArgs eventArgs
            )
        {
            // The add command is handled before the row check and returns at once, so it works
            // without a selected company.
            if (eventArgs.Command.Equals(ListCustomer.CommandAdd))
            {
                AddEntity();
                return;
            }

            DOCompany doCustomer = eventArgs.DataObject as DOCompany;
            if (doCustomer != null)
            {
                // The commands are compared with the ListCustomer constants. Edit and delete are
                // tested separately, and any other command does nothing.
                if (eventArgs.Command.Equals(ListCustomer.CommandEdit))
                {
                    OpenEntity(doCustomer);
                }
                if (eventArgs.Command.Equals(ListCustomer.CommandDelete))
                {
                    DeleteEntity(doCustomer);
                    // The list is reloaded after the confirmation whether or not the user answered
                    // Yes, so a deleted company drops out of the view.
                    ShowList();
                }
            }
        }
    }
}
