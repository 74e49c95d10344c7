using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.BusinessUtilities.Events;
using System;

namespace Welvorio.RichClient.MC3Desktop.Administration.SeatMaterial
{
    public class WizardStepSeatMaterialList : AppWizardStepBase<DOLookupExternal>
    {
        /// <summary>
        /// Hosted list control. Its events are wired to the handlers below in InitializeComponent.
        /// </summary>
        private ListAction listAction;
        private IContainer components;

        public WizardStepSeatMaterialList()
        {
            InitializeComponent();
        }

        public WizardStepSeatMaterialList(ApplicationUserContext userContext, WizardContextSeatMaterial wizContextSeatMaterial)
            : base(userContext, wizContextSeatMaterial)
        {
            InitializeComponent();
        }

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

        #region "  Component Designer generated code  "
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listAction = new Welvorio.RichClient.MC3Controls.Wizard.ListAction();
            this.SuspendLayout();
            // 
            // listAction
            // 
            this.listAction.Dock = DockStyle.Fill;
            this.listAction.Location = new System.Drawing.Point(0, 0);
            this.listAction.Name = "listAction";
            this.listAction.Size = new System.Drawing.Size(400, 208);
            this.listAction.TabIndex = 0;
            this.listAction.ClickAdd += new System.EventHandler(this.HandleClickAdd);
            this.listAction.ClickEdit += new DataObjectEventHandler(this.HandleClickEdit);
            this.listAction.ClickDelete += new DataObjectEventHandler(this.HandleClickDelete);
            this.listAction.LoadList += new DataObjectEventHandler(this.HandleLoadList);
            this.listAction.ClickActivate += new DataObjectEventHandler(this.HandleClickActivate);
            this.listAction.CommandInvoked += new CommandInvokedEventHandler(this.HandleCommandInvoked);
            // 
            // WizardStepSeatMaterialList
            // 
            this.Controls.Add(this.listAction);
            this.Name = "WizardStepSeatMaterialList";
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);
        }
        #endregion

        #region " Implementation "

        public override string StepTitle
        {
            get
            {
                return "Manage Seat Material";
            }
        }

        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            // The control must be initialized before LoadList fills it through RefreshView.
            this.listAction.InitializeView(this.CurrentUserContext, ViewDefinitionSource.ClassCode, GlobalTexts.QuitApplication(), null);
            this.LoadList();
            // This is set after loading, so the entity the context last worked on is selected
            // among the freshly loaded items.
            this.listAction.SelectedObject = this.WizContext.CurrentEntity;
        }

        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Back and Next are hidden, so this page is left only through its own list actions or
            // the Cancel button.
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, GlobalTexts.Close());
        }

        private void LoadList()
        {
            var env = this.GetBFEnvironment(this.CurrentUserContext);

            // Admin selection scoped to the context's current vehicle class and to the seat
            // material collection only.
            var seatMaterials = env.SelectLookupExternalCollectionAdmin(this.WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleSeatMaterial);

            this.listAction.RefreshView(seatMaterials);
        }

        private void Create()
        {
            var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
            // A new entry is created for the same vehicle class and collection that the list
            // shows. Saving it is left to the edit step.
            var entExt = bfEnv.CreateLookupExternal
                (this.WizContext.CurrentVehicleClass, LookupExternalCollection.VehicleSeatMaterial);

            this.WizContext.CurrentEntity = entExt;
            // An operation id of 0 marks a new entity, while Edit uses 1 for an existing one.
            this.WizContext.CurrentOperationId = 0;
            // Step index 1 is where Create and Edit both continue.
            this.WizContext.OnNavigateWizardStep(1);
        }

        private void Edit(DOLookupExternal lookupExternal)
        {
            this.WizContext.CurrentEntity = lookupExternal;
            this.WizContext.CurrentOperationId = 1;
            this.WizContext.OnNavigateWizardStep(1);
        }

        private void Delete(DOLookupExternal lookupExternal)
        {
            // The entry's Name is inserted into the confirmation text.
            var message = String.Format(GlobalTextsAdmin.DeleteConfirmMessage(), lookupExternal.Name);

            var dialogResult = this.ShowMessage(
                GlobalTextsAdmin.WarningMessageTitle(), message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            // The entry is deleted only on Yes. No answers leave it untouched.
            if (dialogResult == DialogResult.Yes)
            {
                this.GetBFEnvironment(this.CurrentUserContext).DeleteLookupExternal(lookupExternal);
            }
        }

        private void Activate(DOLookupExternal entity)
        {
            var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
            // The negated current flag is passed, so an active entry becomes inactive and an
            // inactive one becomes active.
            bfEnv.SetActiveLookupExternal(entity, (!entity.Active));
        }

        private void HandleClickAdd(object sender, EventArgs e)
        {
            this.Create();
        }

        private void HandleClickEdit(object sender, DataObjectEventArgs e)
        {
            // If the event's object is not a DOLookupExternal, the as cast gives null and the
            // click is ignored, and the same holds for the delete and activate handlers.
            var lookupData = e.DataObject as DOLookupExternal;
            if (lookupData != null)
            {
                this.Edit(lookupData);
            }
        }

        private void HandleClickDelete(object sender, DataObjectEventArgs e)
        {
            var lookupData = e.DataObject as DOLookupExternal;
            if (lookupData != null)
            {
                this.Delete(lookupData);
            }
        }

        private void HandleClickActivate(object sender, DataObjectEventArgs e)
        {
            var lookupData = e.DataObject as DOLookupExternal;
            if (lookupData != null)
            {
                this.Activate(lookupData);
            }
        }

        private void HandleLoadList(object sender, DataObjectEventArgs e)
        {
            this.LoadList();
        }

        private void HandleCommandInvoked(object sender, CommandEventArgs e)
        {
            // The upload toolbar command starts a new entry, and the early return skips the
            // id-based lookup below.
            if (e.Command.Equals(GlobalTextsAdmin.ToolbarUploadCommand()))
            {
                this.Create();
                return;
            }

            // An empty id means no entry is targeted, so Edit and Delete commands without an id do
            // nothing.
            if (e.Id != Guid.Empty)
            {
                // The entry is fetched again by id rather than taken from the list.
                var lookupExternal = this.GetBFEnvironment(this.CurrentUserContext).SelectLookupExternal(e.Id);
                if (e.Command.Equals(GlobalTextsAdmin.Edit()))
                {
                    this.Edit(lookupExternal);
                }
                if (e.Command.Equals(GlobalTextsAdmin.Delete()))
                {
                    this.Delete(lookupExternal);
                    // The list is reloaded after the confirmation whether or not the user chose to
                    // delete.
                    this.LoadList();
                }
            }
        }

        #endregion
    }
}
