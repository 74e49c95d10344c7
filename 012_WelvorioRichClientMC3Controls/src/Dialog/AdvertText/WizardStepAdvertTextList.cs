using System;
using System.ComponentModel;
using System.Windows.Forms;
using Framework = GarveRo.Core.DataObjects;
using CoreBusinessUtil = Welvorio.Utilities.BusinessUtilities;
using Framework_Events = Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.RichClient.MC3Controls.Wizard;
using PackageFacade = Welvorio.Package.Core.BusinessFacade;
using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Dialog.AdvertText
{
    using Package = Welvorio.Package.Core.DataObjects;
    /// <summary>
    /// List step: shows every advert text of the current vehicle class and sends add, edit, delete
    /// and activate actions to the business facade.
    /// </summary>
    public class WizardStepAdvertTextList 
        : AppWizardStepBase<Package.DOLookupExternal>
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ListAction list;

        #region Class Constructor

        #region public WizardStepAdvertTextList()

        /// <summary>
        /// Constructor used solely by the VS designer, not for run-time use.
        /// </summary>
        public WizardStepAdvertTextList()
        {
            // Required for Windows Form Designer support.
            InitializeComponent();
        }

        #endregion

        #region public WizardStepAdvertTextList(

        public WizardStepAdvertTextList(
            CoreBusinessUtil.Session.ApplicationUserContext userContext,
            WizardContextAdvertText wizContextAdvertText)
                : base(userContext, wizContextAdvertText)
        {
            InitializeComponent();
        }

        #endregion

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing)
            {
                if(this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.list = new ListAction();
            this.SuspendLayout();
            // 
            // listAction
            // 
            this.list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.list.Location = new System.Drawing.Point(0, 0);
            this.list.Name = AdvertTextNames.advertTextList;
            this.list.Size = new System.Drawing.Size(400, 208);
            this.list.TabIndex = 0;
            this.list.ClickDelete += new Framework_Events.DataObjectEventHandler(OnClickDisplayDelete);
            this.list.ClickEdit += new Framework_Events.DataObjectEventHandler(OnClickDisplayEdit);
            this.list.LoadList += new Framework_Events.DataObjectEventHandler(OnLoadDisplayList);
            this.list.ClickActivate += new Framework_Events.DataObjectEventHandler(OnClickDisplayActivate);
            this.list.ClickAdd += new EventHandler(OnClickDisplayAdd);
            this.list.CommandInvoked += new Framework_Events.CommandInvokedEventHandler(this.OnCommandInvoked);
            // 
            // WizadvertTextList
            // 
            this.Controls.Add(this.list);
            this.Name = AdvertTextNames.advertTextList;
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);
        }
        #endregion

        #region Public Properties

        #region public string StepTitle

        public override string StepTitle
        {
            get
            {
                return AdvertTextStrings.VehicleTypeAdvertText;
            }
        }
        #endregion

        #endregion

        #region Public Methods

        #region public void WizardOpening()

        /// <summary>
        /// The view definition has to be loaded before RefreshView fills the rows, and the rows
        /// have to exist before the current entity can be selected again after returning from edit.
        /// </summary>
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            this.list.InitializeView(this.CurrentUserContext,
                Package.ViewDefinitionSource.File,
                AdvertTextNames.advertText,
                null);
            this.RefreshView();
            this.list.SelectedObject = this.WizContext.CurrentEntity;
        }

        #endregion

        #region public override void WizardOpened(AppWizardButton vizWizardButton)

        /// <summary>
        /// Called after the wizard has completed the transition from this step
        /// to this step.
        /// </summary>
        /// <param name="vizWizardButton"></param>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Only Cancel, renamed Close, stays visible; navigation happens through the list
            // commands.
            this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);

            this.WizContext.OnWizardButtonSetCaption(
                AppWizardButton.Cancel, AdvertTextStrings.Close);
        }

        #endregion

        #endregion

        #region Private/Internal methods
        #region RefreshView
        /// <summary>
        /// Loads the admin collection, which is expected to hold both active and inactive texts,
        /// for the vehicle class in the context.
        /// </summary>
        private void RefreshView()
        {
            PackageFacade.BFEnvironment bizFacade = this.GetBFEnvironment(this.CurrentUserContext);

            this.list.RefreshView(
                bizFacade.SelectLookupExternalCollectionAdmin(
                this.WizContext.CurrentVehicleClass,
                Package.LookupExternalCollection.AdvertText)
            );
        }

        #endregion

        /// <summary>
        /// The new entity is created through the facade for this vehicle class and is saved only
        /// when the edit step's Next runs.
        /// </summary>
        private void CreateNew()
        {
            PackageFacade.BFEnvironment bizFacade = this.GetBFEnvironment(CurrentUserContext);
            this.WizContext.CurrentEntity =
                bizFacade.CreateLookupExternal(
                this.WizContext.CurrentVehicleClass,
                Package.LookupExternalCollection.AdvertText
                );

            // set context operation
            this.WizContext.CurrentOperationId = (int)WizardContextAdvertText.OperationId.Add;

            // navigate to edit page
            this.WizContext.OnNavigateWizardStep(
                    (int)WizardContextAdvertText.StepId.EntityEdit);
        }

        private void EntityEdit(Package.DOLookupExternal lookupExternal)
        {
            // set current entity
            this.WizContext.CurrentEntity = lookupExternal;

            // set context operation
            this.WizContext.CurrentOperationId = (int)WizardContextAdvertText.OperationId.Edit;

            // navigate to edit page
            this.WizContext.OnNavigateWizardStep(
                (int)WizardContextAdvertText.StepId.EntityEdit);
        }

        /// <summary>
        /// Deletes only after the user answers Yes; this method does not refresh the list.
        /// </summary>
        private void EntityDelete(Package.DOLookupExternal lookupExternal)
        {
            string messageConfirm = string.Format(AdvertTextStrings.MessageDeleteType, lookupExternal.Name);

            if (this.ShowMessage(AdvertTextStrings.ConfirmDeletion, messageConfirm,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                this.GetBFEnvironment(CurrentUserContext).DeleteLookupExternal(lookupExternal);
            }
        }

        /// <summary>
        /// Flips the current Active flag, so one command both activates and deactivates.
        /// </summary>
        private void EntityActiveUpdate(Package.DOLookupExternal lookupExternal)
        {
            this.GetBFEnvironment(CurrentUserContext).SetActiveLookupExternal(
                        lookupExternal, !lookupExternal.Active);
        }
        #endregion

        #region List Commands
        #region OnClickDisplayAdd
        /// <summary>
        /// The method handels the command that fires when the user clicks the add button
        /// </summary>
        private void OnClickDisplayAdd(object sender, EventArgs e)
        {
            this.CreateNew();
        }
        #endregion
        #region OnClickDisplayEdit
        /// <summary>
        /// The method handels the command that fires when the user clicks the Edit button
        /// </summary>
        private void OnClickDisplayEdit(object sender,
            Framework_Events.DataObjectEventArgs arguments)
        {
            // Event arguments that do not hold a DOLookupExternal are ignored quietly.
            Package.DOLookupExternal lookupExternal =
                arguments.DataObject as Package.DOLookupExternal;

            if (lookupExternal != null)
            {
                this.EntityEdit(lookupExternal);
            }
        }
        #endregion
        #region OnClickDisplayDelete
        /// <summary>
        /// The method handels the command that fires when the user clicks the delete button
        /// </summary>
        private void OnClickDisplayDelete(object sender,
            Framework_Events.DataObjectEventArgs arguments)
        {
            Package.DOLookupExternal lookupExternal =
                arguments.DataObject as Package.DOLookupExternal;

            if (lookupExternal != null)
            {
                this.EntityDelete(lookupExternal);
            }
        }
        #endregion
        #region OnClickDisplayActivate
        /// <summary>
        /// The method handels the command that fires when the user clicks the activate button
        /// </summary>
        private void OnClickDisplayActivate(object sender,
            Framework_Events.DataObjectEventArgs arguments)
        {
            Package.DOLookupExternal lookupExternal =
                arguments.DataObject as Package.DOLookupExternal;

            if (lookupExternal != null)
            {
                this.EntityActiveUpdate(lookupExternal);
            }
        }
        #endregion 
        #region OnLoadDisplayList
        /// <summary>
        /// The method handels the command that fires when the user clicks the refresh button
        /// </summary>
        private void OnLoadDisplayList(object sender,
            Framework_Events.DataObjectEventArgs arguments)
        {
            this.RefreshView();
        }
        #endregion
        #endregion
        #region OnCommand Invoked
        /// <summary>
        /// The method handles the command that is handed back from the hosting wizard and Wizard Step
        /// It captures the command that is fired and act accordingly with the actions that it defines.
        /// </summary>
        private void OnCommandInvoked(object sender,
            Framework_Events.CommandEventArgs arguments)
        {
            // create a new entity
            if (arguments.Command.Equals(SpecialCommand.CreateNew))
            {
                this.CreateNew();
                return;
            }

            // set current entity based on command
            if (arguments.Id != System.Guid.Empty )
            {
                // The entity is read again by Id so edit and delete act on the stored record and
                // not on a list row.
                Package.DOLookupExternal lookupExternal = this.GetBFEnvironment(CurrentUserContext).
                    SelectLookupExternal(arguments.Id);

                if (arguments.Command.Equals(SpecialCommand.Edit))
                {   // check for the edit command
                    this.EntityEdit(lookupExternal);
                }

                if (arguments.Command.Equals(SpecialCommand.Delete))
                {   // check for the delete command
                    this.EntityDelete(lookupExternal);
                    // Refreshes even if the user declined the delete; that only reloads the same
                    // rows.
                    this.RefreshView();
                }
            }
        }
        #endregion
    } //WizardStepAdvertTextList class
}
