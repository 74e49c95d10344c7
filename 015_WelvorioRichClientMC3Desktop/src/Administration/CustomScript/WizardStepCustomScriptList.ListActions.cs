/*
 * Lists the custom-script lookup entries of the wizard's current vehicle class in a ListAction
 * grid and turns the grid's events and commands into add, edit, delete and activation changes. Add
 * and edit write the entity and operation id into the shared wizard context, then ask it to
 * navigate to the edit step. Delete asks for confirmation first, and activate flips the entry's
 * Active flag through the business facade. When the step opens, the grid's view definition is set
 * up before the list is loaded, and the context's current entity is then reselected.
 */
using System;
using System.Collections.Generic;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Desktop.Administration.CustomScript
{
    public class WizardStepCustomScriptList : AppWizardStepBase<Welvorio.Package.Core.DataObjects.DOLookupExternal>
    {
        /// <summary>
        /// The grid built in InitializeComponent. Every user action on this step reaches the class
        /// through its events.
        /// </summary>
        private ListAction listAction;

        // The list's texts (plain: no resource file holds them) and the commands its grid raises:
        // a row opened edits the script, a row deleted deletes it.
        private const string CaptionConfirm = "Confirm";
        /// <summary>
        /// A format string whose {0} takes entity.Name in GetEntityDelete. For example, a script
        /// named "Startup" yields "Delete the custom script 'Startup'?".
        /// </summary>
        private const string CaptionConfirmDelete = "Delete the custom script '{0}'?";
        private const string CaptionButtonClose = "Close";
        /// <summary>
        /// view_CommandInvoked checks this before any row id, so New works even when no row is
        /// selected.
        /// </summary>
        private const string CommandNew = "New";
        /// <summary>
        /// Computed at run time by the helper for the LookupExternal target, so it is static
        /// readonly rather than const. Matching in view_CommandInvoked is by string equality.
        /// </summary>
        private static readonly string CommandEdit = ViewCommandHelper.TargetObjectRowSelectCommand(NavigationContainerTargetObject.LookupExternal, NavigationContainerTargetObjectContext.None);
        private static readonly string CommandDelete = ViewCommandHelper.TargetObjectRowDeleteCommand(NavigationContainerTargetObject.LookupExternal, NavigationContainerTargetObjectContext.None);

        #region Constructors

        /// <summary>
        /// Parameterless constructor. Only the other constructor hands a user context and wizard
        /// context to the base.
        /// </summary>
        public WizardStepCustomScriptList()
            : base()
        {
            InitializeComponent();
        }

        public WizardStepCustomScriptList(ApplicationUserContext userContext, WizardContextCustomScript wizContextCustomScript)
            : base(userContext, wizContextCustomScript)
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
            // InitializeComponent never assigns components, so here only base.Dispose has work to
            // do.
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
            // WizardStepCustomScriptList
            // 
            this.Controls.Add(this.listAction);
            this.Name = "WizardStepCustomScriptList";
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Asks the facade for the admin collection of CustomScripts of the current vehicle class
        /// and hands it to the grid. This runs on opening, on the grid's LoadList event and after a
        /// command-driven delete.
        /// </summary>
        private void GetEntityList()
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            listAction.RefreshView(bfEnvironment.SelectLookupExternalCollectionAdmin(WizContext.CurrentVehicleClass, LookupExternalCollection.CustomScripts));
        }

        /// <summary>
        /// Entity and operation id are stored before navigating, because the edit step works on
        /// WizContext.CurrentEntity once it opens.
        /// </summary>
        private void GetEntityNew()
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            WizContext.CurrentEntity = bfEnvironment.CreateLookupExternal(WizContext.CurrentVehicleClass, LookupExternalCollection.CustomScripts);
            WizContext.CurrentOperationId = (int)WizardContextCustomScript.OperationId.Add;
            WizContext.OnNavigateWizardStep((int)WizardContextCustomScript.StepId.EntityEdit);
        }

        /// <summary>
        /// Same path as adding, but with an existing entity and the Edit operation id.
        /// </summary>
        private void GetEntityEdit(DOLookupExternal entity)
        {
            WizContext.CurrentEntity = entity;
            WizContext.CurrentOperationId = (int)WizardContextCustomScript.OperationId.Edit;
            WizContext.OnNavigateWizardStep((int)WizardContextCustomScript.StepId.EntityEdit);
        }

        /// <summary>
        /// Only a Yes answer deletes. This method never reloads the grid itself;
        /// view_CommandInvoked reloads it after calling here.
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
        /// Passes the negated flag, so an active entry (true) is set to false and an inactive one
        /// to true.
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
        /// The `as` cast gives null when DataObject is null or another type, and such clicks are
        /// ignored. The same applies to the delete and activate handlers.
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

        private void listAction_LoadList(object sender, DataObjectEventArgs e)
        {
            this.GetEntityList();
        }


        /// <summary>
        /// New is handled first and needs no id. Other commands need a row id, and the entity is
        /// re-read from the facade by that id rather than taken from the grid. A command matching
        /// neither edit nor delete still fetches the entity but does nothing with it.
        /// </summary>
        private void view_CommandInvoked(object sender, CommandEventArgs e)
        {
            if (e.Command.Equals(CommandNew))
            {
                GetEntityNew();
            }
            else
            {
                // Guid.Empty means the command carries no row, so it is dropped.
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
                        // The list is reloaded whether the user answered Yes or No.
                        GetEntityList();
                    }
                }
            }
        }
        #endregion


        #region Public Methods

        /// <summary>
        /// The view definition "Vehicle.CustomScript.List" must be set before RefreshView fills the
        /// grid. The selection is restored last, so after returning from the edit step the entity
        /// held in the context is highlighted again.
        /// </summary>
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            this.listAction.InitializeView(CurrentUserContext, ViewDefinitionSource.List, "Vehicle.CustomScript.List", null);

            this.GetEntityList();

            this.listAction.SelectedObject = WizContext.CurrentEntity;
        }

        /// <summary>
        /// Back and Next are hidden, which leaves Cancel, renamed to the close caption, as the only
        /// button.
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
            get { return "Custom Scripts"; }
        }

        #endregion
    }
}
