/*
 * Lists the fuel saver text lookup entries of the wizard's current vehicle class in a ListAction
 * grid and routes the grid's events and commands to add, edit, delete and activation changes.
 * Adding or editing stores the entity and operation id in the shared WizardContextFuelSaverText
 * and then navigates to the edit step, which saves and comes back here. When the step opens, the
 * view definition is set up before the list is loaded, and the context's current entity is
 * reselected afterwards.
 */
using System;
using System.Collections.Generic;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using static Welvorio.RichClient.MC3Desktop.Administration.FuelSaverText.FuelSaverTextTexts;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Desktop.Administration.FuelSaverText
{
    public class WizardStepFuelSaverTextList : AppWizardStepBase<Welvorio.Package.Core.DataObjects.DOLookupExternal>
    {
        /// <summary>
        /// The grid built in InitializeComponent. Every user action on this step reaches the class
        /// through its events.
        /// </summary>
        private ListAction listAction;

        #region Constructors

        public WizardStepFuelSaverTextList()
            : base()
        {
            InitializeComponent();
        }

        public WizardStepFuelSaverTextList(ApplicationUserContext userContext, WizardContextFuelSaverText wizContextFuelSaverText)
            : base(userContext, wizContextFuelSaverText)
        {
            InitializeComponent();
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.listAction = new ListAction();
            this.SuspendLayout();
            // 
            // listAction
            // 
            this.listAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listAction.Location = new System.Drawing.Point(0, 0);
            this.listAction.Name = "listAction";
            this.listAction.Size = new System.Drawing.Size(400, 208);
            this.listAction.TabIndex = 0;
            this.listAction.ClickDelete += new DataObjectEventHandler(this.listAction_ClickDelete);
            this.listAction.ClickEdit += new DataObjectEventHandler(this.listAction_ClickEdit);
            this.listAction.LoadList += new DataObjectEventHandler(this.listAction_LoadList);
            this.listAction.ClickActivate += new DataObjectEventHandler(this.listAction_ClickActivate);
            this.listAction.ClickAdd += new System.EventHandler(this.buttonNew_Click);
            this.listAction.CommandInvoked += new CommandInvokedEventHandler(this.view_CommandInvoked);
            // 
            // WizardStepFuelSaverTextList
            // 
            this.Controls.Add(this.listAction);
            this.Name = "WizardStepFuelSaverTextList";
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Fetches the admin collection of VehicleFuelSaverText entries for the current vehicle
        /// class and hands it to the grid. Callers are opening, the grid's LoadList event and the
        /// command-driven delete.
        /// </summary>
        private void GetEntityList()
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            listAction.RefreshView(bfEnvironment.SelectLookupExternalCollectionAdmin(WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleFuelSaverText));
        }

        /// <summary>
        /// Creates the entry through the facade, then sets the entity and the Add operation before
        /// navigating, because the edit step binds WizContext.CurrentEntity once it opens.
        /// </summary>
        private void GetEntityNew()
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            WizContext.CurrentEntity = bfEnvironment.CreateLookupExternal(WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleFuelSaverText);
            WizContext.CurrentOperationId = (int)WizardContextFuelSaverText.OperationId.Add;
            WizContext.OnNavigateWizardStep((int)WizardContextFuelSaverText.StepId.EntityEdit); 
        }
        
        /// <summary>
        /// Same sequence as adding, but with an existing entity and the Edit operation id.
        /// </summary>
        private void GetEntityEdit(DOLookupExternal entity)
        {
            WizContext.CurrentEntity = entity;
            WizContext.CurrentOperationId = (int)WizardContextFuelSaverText.OperationId.Edit;
            WizContext.OnNavigateWizardStep((int)WizardContextFuelSaverText.StepId.EntityEdit); 
        }

        /// <summary>
        /// The confirmation shows the entry's name in place of {0}. Only a Yes answer deletes, and
        /// this method never reloads the grid itself.
        /// </summary>
        private void GetEntityDelete(DOLookupExternal entity)
        {
            string deleteText = string.Format(CaptionConfirmDelete, entity.Name);
            if (ShowMessage(CaptionConfirm, deleteText, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                bfEnvironment.DeleteLookupExternal(entity);
            }
        }

        /// <summary>
        /// Flips Active: an active entry (true) becomes false and an inactive one true.
        /// </summary>
        private void GetEntityActive(DOLookupExternal entity)
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            bfEnvironment.SetActiveLookupExternal(entity, !entity.Active);
        }

        #endregion
        #region Private Methods - Events
        private void buttonNew_Click(object sender, EventArgs e)
        {
            GetEntityNew();
        }
        
        /// <summary>
        /// The `as` cast gives null for a null or foreign DataObject, and such clicks are ignored.
        /// The delete and activate handlers do the same.
        /// </summary>
        private void listAction_ClickEdit(object sender, DataObjectEventArgs e)
        {
            DOLookupExternal entity = e.DataObject as DOLookupExternal;
            if (entity != null)
                GetEntityEdit(entity);
        }
       
        private void listAction_ClickDelete(object sender, DataObjectEventArgs e)
        {
            DOLookupExternal entity = e.DataObject as DOLookupExternal;
            if (entity != null)
                GetEntityDelete(entity);
        }

        private void listAction_ClickActivate(object sender, DataObjectEventArgs e)
        {
            DOLookupExternal entity = e.DataObject as DOLookupExternal;
            if (entity != null)
                GetEntityActive(entity);
        }

        /// <summary>
        /// The grid asks for its data here and gets a full reload.
        /// </summary>
        private void listAction_LoadList(object sender, DataObjectEventArgs e)
        {
            this.GetEntityList();
        }
       

        /// <summary>
        /// New is handled first and needs no id. Other commands need a row id, and the entity is
        /// re-read from the facade by that id. A command matching neither edit nor delete fetches
        /// the entity and then does nothing.
        /// </summary>
        private void view_CommandInvoked(object sender, CommandEventArgs e)
        {
            if (e.Command.Equals(CommandNew))
            {
                GetEntityNew();
            }
            else
            {
                // Guid.Empty means no row was attached, so the command is dropped.
                if (e.Id != Guid.Empty)
                {
                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    DOLookupExternal doEntity = bfEnvironment.SelectLookupExternal(e.Id);

                    if (e.Command.Equals(CommandEdit))
                    {
                        GetEntityEdit(doEntity);
                    }

                    if (e.Command.Equals(CommandDelete))
                    {
                        GetEntityDelete(doEntity);
                        // Reloads the grid whether the user confirmed or not.
                        GetEntityList();
                    }
                }
            }
        }
        #endregion


        #region Public Methods

        /// <summary>
        /// "Vehicle.FuelSaverMessage.List" must be set as the view definition before the list is
        /// loaded into the grid.
        /// </summary>
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            this.listAction.InitializeView(CurrentUserContext, ViewDefinitionSource.List, "Vehicle.FuelSaverMessage.List", null);
            
            this.GetEntityList();
            
            // After a save in the edit step, this highlights the entry that was just edited or
            // added.
            this.listAction.SelectedObject = WizContext.CurrentEntity;
        }

        /// <summary>
        /// Hiding Back and Next leaves Cancel, captioned with the close text, as the only button on
        /// this step.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, CaptionButtonClose);
        }

        #endregion

        #region Public Properties

        public override string StepTitle
        {
            get { return "Fuel Saver Text"; }
        }

        #endregion
    }
}
