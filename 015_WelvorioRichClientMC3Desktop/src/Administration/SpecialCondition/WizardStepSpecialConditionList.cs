using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using System.Drawing;

namespace Welvorio.RichClient.MC3Desktop.Administration.SpecialCondition
{
    /// <summary>
    /// Summary description for WizardStepSpecialConditionList.
    /// </summary>
    public class WizardStepSpecialConditionList : AppWizardStepBase<DOLookupExternal>
    {
        #region Constructor, VariableDeclaration, Dazpose

        private ListAction listAction1;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// constructor only for visual studio designer
        /// Dont use this one otherwise!!!!!!!!!!!!!
        /// </summary>
        public WizardStepSpecialConditionList() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// This is the constructor you should use.
        /// </summary>
        /// <param name="userContext"></param>
        /// <param name="wizContextSpecialCondition"></param>
        public WizardStepSpecialConditionList(ApplicationUserContext userContext, WizardContextSpecialCondition wizContextSpecialCondition) :
            base(userContext, wizContextSpecialCondition)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listAction1 = new ListAction();
            this.SuspendLayout();
            // 
            // listAction1
            // 
            this.listAction1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listAction1.Location = new System.Drawing.Point(0, 0);
            this.listAction1.Name = "listAction1";
            this.listAction1.Size = new System.Drawing.Size(400, 208);
            this.listAction1.TabIndex = 0;
            this.listAction1.ClickDelete += this.listAction1_ClickDelete;
            this.listAction1.ClickEdit += this.listAction1_ClickEdit;
            this.listAction1.LoadList += this.listAction1_LoadList;
            this.listAction1.ClickActivate += this.listAction1_ClickActivate;
            this.listAction1.ClickAdd += this.OnClickAdd;
            this.listAction1.CommandInvoked += this.listAction1_CommandInvoked;
            // 
            // WizardStepSpecialConditionList
            // 
            this.Controls.Add(this.listAction1);
            this.Name = "WizardStepSpecialConditionList";
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);
        }

        #endregion Constructor, VariableDeclaration, Dispose

        #region Public Properties

        /// <summary>
        /// Title shown in the wizard header while this step is active.
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return Strings.STEP_TITLE_SPECIAL_CONDITION_LIST;
            }
        }

        #endregion Public Properties

        #region Optional Protected 'Wizard' Methods/Properties

        /// <summary>
        /// Called just before the step is opened
        /// </summary>
        /// <param name="vizWizardButton"></param>
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            // The view must be initialized with its view definition before RefreshList hands it
            // data, so this call comes first.
            listAction1.InitializeView(CurrentUserContext, ViewDefinitionSource.ClassCode, Strings.VIEWGROUP_LOOKUP, null);
            // The list is loaded before the selection is set below, so the selected entity can be
            // found among the loaded rows.
            RefreshList();

            // select the current object
            listAction1.SelectedObject = WizContext.CurrentEntity;
        }

        /// <summary>
        /// Called when the step has been opened
        /// </summary>
        /// <param name="vizWizardButton"></param>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            //hide the first two wizard buttons, set the caption of the third
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            // This is the entry step of the special condition wizard, so Back and Next are hidden.
            // Staff leave through the list actions or the Cancel button.
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, Strings.BUTTON_CAPTION_CANCEL);
        }

        #endregion Optional Protected 'Wizard' Methods/Properties

        #region Protected Methods

        /// <summary>
        /// The the data and refresh the list
        /// </summary>
        private void RefreshList()
        {
            // The entries are always fetched for the vehicle class held in the wizard context, so
            // the list shows only that class's special conditions.
            BFEnvironment biz = GetBFEnvironment(CurrentUserContext);
            listAction1.RefreshView(biz.SelectLookupExternalCollectionAdmin(WizContext.CurrentVehicleClass, LookupExternalCollection.SaleSpecialConditions));
        }

        /// <summary>
        /// Prepare wizContext to create a new entity and move on to the detail page
        /// </summary>
        private void AddNewEntity()
        {
            BFEnvironment biz = GetBFEnvironment(CurrentUserContext);
            // The new entity is created for the current vehicle class and the special condition
            // collection, so it belongs to the same list it was added from.
            WizContext.CurrentEntity = biz.CreateLookupExternal(WizContext.CurrentVehicleClass, LookupExternalCollection.SaleSpecialConditions);
            // Operation id 0 marks an add. EditEntity uses 1, and the detail step reads this value
            // from the shared context.
            WizContext.CurrentOperationId = 0;
            // Step 1 is the detail page. Add and edit both land there, told apart only by
            // CurrentOperationId.
            WizContext.OnNavigateWizardStep(1);
        }

        /// <summary>
        /// Edit existing special condition in the wizard context and move on to the detail page
        /// </summary>
        /// <param name="doreasons"></param>
        private void EditEntity(DOLookupExternal doreasons)
        {
            // The row's object itself is put into the context rather than reloaded, so the detail
            // page edits the instance the list handed over.
            WizContext.CurrentEntity = doreasons;
            WizContext.CurrentOperationId = 1;
            WizContext.OnNavigateWizardStep(1);
        }
        

        private void DeleteEntity(DOLookupExternal doLookupReason)
        {
            // The entry's Name goes into the confirmation text so staff can see which entry they
            // are about to delete.
            string question = string.Format(Strings.QUESTION_DELETE_FORMAT, doLookupReason.Name);
            // Nothing is deleted unless the user answers Yes. Any other answer leaves the entry
            // untouched.
            if (ShowMessage(Strings.CAPTION_PLEASE_CONFIRM, question, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                GetBFEnvironment(CurrentUserContext).DeleteLookupExternal(doLookupReason);
            }
        }

        private void ActivateEntity(DOLookupExternal loookupReason)
        {
            // This toggles the state: an active entry is deactivated and an inactive one is
            // activated, based on the Active flag of the object passed in.
            GetBFEnvironment(CurrentUserContext).SetActiveLookupExternal(loookupReason, !loookupReason.Active);
        }

        #endregion Protected Methods

        #region Event Handlers

        /// <summary>
        /// The list's Add button and the New toolstrip command both end up in AddNewEntity.
        /// </summary>
        private void OnClickAdd(object sender, System.EventArgs e)
        {
            AddNewEntity();
        }

        /// <summary>
        /// Edit the special condition and go on to the details page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listAction1_ClickEdit(object sender, DataObjectEventArgs e)
        {
            // The view raises these events with a general data object. Anything that is not a
            // DOLookupExternal, including null, is ignored.
            DOLookupExternal doLookupReason = e.DataObject as DOLookupExternal;
            if (doLookupReason != null)
            {
                EditEntity(doLookupReason);
            }
        }

        /// <summary>
        /// clicked the delete button in the view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listAction1_ClickDelete(object sender, DataObjectEventArgs e)
        {
            // The delete is only attempted when the row holds a DOLookupExternal.
            DOLookupExternal lookupReasons = e.DataObject as DOLookupExternal;
            if (lookupReasons != null)
            {
                DeleteEntity(lookupReasons);
            }
        }

        /// <summary>
        /// Clicked the activate button in the view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listAction1_ClickActivate(object sender, DataObjectEventArgs e)
        {
            // Activation is only toggled when the row holds a DOLookupExternal.
            DOLookupExternal lookupReasons = e.DataObject as DOLookupExternal;
            if (lookupReasons != null)
            {
                ActivateEntity(lookupReasons);
            }
        }

        /// <summary>
        /// Reload the list when the view asks for it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listAction1_LoadList(object sender, DataObjectEventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// Fires when single button in the little toolstrip is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listAction1_CommandInvoked(object sender, CommandEventArgs e)
        {
            // New needs no selected row, so it is handled before the Id check and returns at once.
            if (e.Command.Equals(Strings.COMMAND_NEW))
            {
                AddNewEntity();
                return;
            }
            // Edit and Delete need an Id. An empty Guid means no row is selected, and such
            // commands are ignored.
            if (e.Id != Guid.Empty)
            {
                BFEnvironment biz = GetBFEnvironment(CurrentUserContext);
                // Here the entity is reloaded by Id, whereas the ClickEdit and ClickDelete
                // handlers use the row's own object.
                DOLookupExternal lookupReasons = biz.SelectLookupExternal(e.Id);

                if (e.Command.Equals(Strings.COMMAND_EDIT))
                {
                    EditEntity(lookupReasons);
                }
                if (e.Command.Equals(Strings.COMMAND_DELETE))
                {
                    DeleteEntity(lookupReasons);
                    // The list is reloaded after this path even when the user answered No in
                    // DeleteEntity.
                    RefreshList();
                }
            }
        }

        #endregion
    }
}
