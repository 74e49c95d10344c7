/*
 * Wizard that administers the lookup-external records of one collection within one vehicle class.
 * WizardLookupExternalBasic is the form; it creates a WizardContextLookupExternalBasic that holds
 * the collection and maps step ids to the list and edit steps. On the list step, a ListAction
 * control raises add, edit, delete, activate and command events. The handlers either call
 * BFEnvironment directly, or place an entity in the context's CurrentEntity, set
 * CurrentOperationId and navigate to the edit step. The edit step binds CurrentEntity into a
 * LookupExternalBasic view when it opens. On Next it fills the view's values back into the entity,
 * saves it and returns to the list. Close returns to the list without saving.
 */
using System.ComponentModel;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Events;
using System;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic
{
    /// <summary>
    /// Context shared by both steps; the stored collection decides which records the list loads,
    /// which kind new records get, and which titles are shown.
    /// </summary>
    public class WizardContextLookupExternalBasic : Wizard.AppWizardContextBase<DOLookupExternal>
    {
        /// <summary>
        /// Used as int step ids: EntityList is 0 and is the first step, EntityEdit is 1.
        /// </summary>
        public enum StepId
        {
            EntityList,
            EntityEdit
        }

        /// <summary>
        /// Written into CurrentOperationId by the list step before it navigates to the edit step.
        /// </summary>
        public enum OperationId
        {
            Add,
            Edit
        }

        /// <summary>
        /// The collection is stored once through the private setter and stays fixed for the life of
        /// the context.
        /// </summary>
        public WizardContextLookupExternalBasic(ApplicationUserContext userContext, VehicleClass vehicleClass, LookupExternalCollection lookupExternalBasicCollection) :
            base(userContext, vehicleClass)
        {
            LookupExternalBasicCollection = lookupExternalBasicCollection;
        }

        private LookupExternalCollection lookupExternalBasicCollection;

        public LookupExternalCollection LookupExternalBasicCollection
        {
            get { return lookupExternalBasicCollection; }
            private set { lookupExternalBasicCollection = value; }
        }

        /// <summary>
        /// Static, so the edit dialog can get a title from a data object without a context. Each
        /// listed collection maps to its own resource string.
        /// </summary>
        public static string GetEntityTitle(LookupExternalCollection collection)
        {
            switch (collection)
            {
                case LookupExternalCollection.AutoCity:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicAutoCityLanguageStringValue;

                case LookupExternalCollection.Cmac:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicCmacLanguageStringValue;

                case LookupExternalCollection.Chard:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicChardLanguageStringValue;

                case LookupExternalCollection.ProLogic:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicProLogicLanguageStringValue;

                case LookupExternalCollection.SiegelGale:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicSiegelGaleLanguageStringValue;

                case LookupExternalCollection.OhioDoT:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicOhioDoTLanguageStringValue;

                case LookupExternalCollection.Ewing:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicEwingLanguageStringValue;

                case LookupExternalCollection.Actron:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicActronLanguageStringValue;

                case LookupExternalCollection.AsianWhiteBookNhtsa:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicAsianWhiteBookNhtsaLanguageStringValue;

                case LookupExternalCollection.UdRecycle:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicUdRecycleLanguageStringValue;

                case LookupExternalCollection.Rdk:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicRdkLanguageStringValue;

                case LookupExternalCollection.Anr:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicAnrLanguageStringValue;

                case LookupExternalCollection.OmgBookEurope:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicOmgBookEuropeLanguageStringValue;

                case LookupExternalCollection.Xenon:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicXenonLanguageStringValue;

                case LookupExternalCollection.Tsi:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicTsiLanguageStringValue;

                case LookupExternalCollection.Q2:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicQ2LanguageStringValue;

                case LookupExternalCollection.Itu:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicItuLanguageStringValue;

                case LookupExternalCollection.GongAnInstance:
                    return Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicGongAnInstanceLanguageStringValue;

                // An unlisted collection gives an empty string, so every caption formatted from it
                // gets an empty title part.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Title for the collection this context was built with.
        /// </summary>
        public override string EntityTitle
        {
            get
            {
                return GetEntityTitle(LookupExternalBasicCollection);
            }
        }

        /// <summary>
        /// Builds a new step bound to this context; ids other than 0 or 1 give null.
        /// </summary>
        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
        {
            switch (stepId)
            {
                case (int)StepId.EntityList:
                    return new WizardStepLookupExternalBasicList(CurrentUserContext, this);

                case (int)StepId.EntityEdit:
                    return new WizardStepLookupExternalBasicEdit(CurrentUserContext, this);
            }

            return null;
        }

        protected override int FirstStepId
        {
            get { return (int)StepId.EntityList; }
        }
    }

    /// <summary>
    /// Wizard form; its only state is the context passed to the base class.
    /// </summary>
    public class WizardLookupExternalBasic : AppWizardBase<DOLookupExternal>
    #region Windows Code
    {
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Builds only the layout, without a context.
        /// </summary>
        public WizardLookupExternalBasic()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The context is built inside the base-constructor argument, so WizContext already exists
        /// when the window text is set.
        /// </summary>
        public WizardLookupExternalBasic(ApplicationUserContext userContext, VehicleClass vehicleClass, LookupExternalCollection lookupExternalBasicCollection)
            : base(userContext, new WizardContextLookupExternalBasic(userContext, vehicleClass, lookupExternalBasicCollection))
        {
            // Text is set before InitializeComponent, and InitializeComponent does not touch Text,
            // so this caption remains.
            Text = string.Format(Resources.GlobalResources.VehicleEquipmentEeSoftwareLongLanguageStringValue, WizContext.EntityTitle);
            InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose; the base class is
            // called in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternaleBasicCurrentAZLanguageStringValue;
        }
        #endregion
    }

    /// <summary>
    /// Edit step: shows CurrentEntity in a LookupExternalBasic view and saves it on Next, for both
    /// add and edit operations.
    /// </summary>
    public class WizardStepLookupExternalBasicEdit : AppWizardStepBase<DOLookupExternal>
    #region Windows Code
    {
        private View.Administration.LookupExternalBasic entityData;

        private System.ComponentModel.IContainer components = null;


        public WizardStepLookupExternalBasicEdit()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The context parameter is the concrete type, so the context this step works with carries
        /// a collection.
        /// </summary>
        public WizardStepLookupExternalBasicEdit(
            ApplicationUserContext userContext,
            WizardContextLookupExternalBasic wizContextLookupExternalBasic)
            : base(userContext, wizContextLookupExternalBasic)
        {
            InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.entityData = new Welvorio.RichClient.MC3Controls.View.Administration.LookupExternalBasic();
            this.SuspendLayout();
            // 
            // entityData
            // 
            this.entityData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entityData.Location = new System.Drawing.Point(0, 0);
            this.entityData.Name = "lookupExternalBasicEdit";
            this.entityData.Size = new System.Drawing.Size(560, 221);
            this.entityData.TabIndex = 0;
            // 
            // CPTLookupExternalWizardStepEdit
            // 
            this.Controls.Add(this.entityData);
            this.Name = Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternaleBasicCurrentAZLanguageStringValue;
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Formats the collection title into the edit-step heading.
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return string.Format(Resources.GlobalResources.VehicleDataElementDefaultProjectValueLanguageStringValue, WizContext.EntityTitle);
            }
        }

        /// <summary>
        /// Back is disabled and Next is labelled Create for both operations. Initialize must come
        /// before Bind so the view has its user context when it loads the entity.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, Resources.GlobalResources.WizardButtonCreateLanguageStringValue);
            entityData.Initialize(CurrentUserContext);
            // Binds the entity chosen by the list step: a newly created object for Add, or the
            // selected object for Edit.
            entityData.Bind(WizContext.CurrentEntity);
        }

        /// <summary>
        /// Fill copies the view's values into CurrentEntity before the save; without it, the
        /// unedited object would be saved. Returns id 0, so the wizard goes back to the list.
        /// </summary>
        public override int Next()
        {
            BFEnvironment BFEnvironment = GetBFEnvironment(CurrentUserContext);
            entityData.Fill(WizContext.CurrentEntity);
            BFEnvironment.SaveLookupExternal(null, WizContext.CurrentEntity);
            return (int)WizardContextLookupExternalBasic.StepId.EntityList;
        }

        /// <summary>
        /// Leaves the list without Fill or save, so values typed in the view are not copied into
        /// CurrentEntity.
        /// </summary>
        public override int Close(CancelEventArgs e)
        {
            return (int)WizardContextLookupExternalBasic.StepId.EntityList;
        }

    }

    /// <summary>
    /// List step: shows the collection's records and turns ListAction events into BFEnvironment
    /// calls or navigation to the edit step.
    /// </summary>
    public class WizardStepLookupExternalBasicList : AppWizardStepBase<DOLookupExternal>
    #region Windows Code
    {

        /// <summary>
        /// List control; all its event handlers are attached in InitializeComponent.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.Wizard.ListAction entityListEdit;

        private System.ComponentModel.IContainer components = null;


        public WizardStepLookupExternalBasicList()
        {
            InitializeComponent();
        }


        public WizardStepLookupExternalBasicList(
            ApplicationUserContext userContext,
            WizardContextLookupExternalBasic wizContextLookupExternalBasic)
            : base(userContext, wizContextLookupExternalBasic)
        {
            InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.entityListEdit = new Welvorio.RichClient.MC3Controls.Wizard.ListAction();
            this.SuspendLayout();
            // 
            // entityListEdit
            // 
            this.entityListEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entityListEdit.Location = new System.Drawing.Point(0, 0);
            this.entityListEdit.Name = "lookupExternalBasicEditList";
            this.entityListEdit.Size = new System.Drawing.Size(400, 208);
            this.entityListEdit.TabIndex = 0;
            this.entityListEdit.ClickDelete += new DataObjectEventHandler(entityListEdit_ClickDelete);
            this.entityListEdit.ClickEdit += new DataObjectEventHandler(entityListEdit_ClickEdit);
            this.entityListEdit.LoadList += new DataObjectEventHandler(entityListEdit_LoadList);
            this.entityListEdit.ClickActivate += new DataObjectEventHandler(entityListEdit_ClickActivate);
            this.entityListEdit.ClickAdd += entityListEdit_ClickAdd;
            this.entityListEdit.CommandInvoked += entityListEdit_CommandInvoked;
            // 
            // CPTLookupExternalWizardStepList
            // 
            this.Controls.Add(this.entityListEdit);
            this.Name = Resources.GlobalResources.VehicleEquipmengEntityNameLookupExternalBasicLanguageStringValue;
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Uses the same format string as the wizard window text.
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return string.Format(Resources.GlobalResources.VehicleEquipmentEeSoftwareLongLanguageStringValue, WizContext.EntityTitle);
            }
        }

        /// <summary>
        /// The list is reloaded before CurrentEntity is selected, so the record last added or
        /// edited can be found and highlighted.
        /// </summary>
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            entityListEdit.InitializeView(CurrentUserContext, ViewDefinitionSource.ApplicationView, Resources.GlobalResources.VehicleDataElementSoftwareLongLanguageStringValue, null);

            RefreshView();

            entityListEdit.SelectedObject = WizContext.CurrentEntity;
        }

        /// <summary>
        /// Back and Next are hidden, and Cancel is labelled Close, so leaving the wizard is the
        /// only button action on this step.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, Resources.GlobalResources.WizardButtonCloseLanguageStringValue);
        }

        /// <summary>
        /// Reloads the list with the records for the current vehicle class and the context's
        /// collection.
        /// </summary>
        private void RefreshView()
        {
            var BFEnvironment = GetBFEnvironment(CurrentUserContext);
            // The as-cast gives null for any other context type; the constructor accepts only
            // WizardContextLookupExternalBasic.
            var context = (WizContext as WizardContextLookupExternalBasic);

            entityListEdit.RefreshView(BFEnvironment.SelectLookupExternalCollectionAdmin(WizContext.CurrentVehicleClass, context.LookupExternalBasicCollection));
        }

        /// <summary>
        /// Creates a new record in memory for the current vehicle class and collection; it is saved
        /// only by the edit step's Next.
        /// </summary>
        private void AddItem()
        {
            var BFEnvironment = GetBFEnvironment(CurrentUserContext);
            var context = (WizContext as WizardContextLookupExternalBasic);
            
            // Replaces CurrentEntity, so the edit step binds the new object rather than the one
            // previously selected.
            WizContext.CurrentEntity = BFEnvironment.CreateLookupExternal(WizContext.CurrentVehicleClass, context.LookupExternalBasicCollection);
           
            WizContext.CurrentOperationId = (int)WizardContextLookupExternalBasic.OperationId.Add;
            WizContext.OnNavigateWizardStep((int)WizardContextLookupExternalBasic.StepId.EntityEdit);
        }

        /// <summary>
        /// The existing object becomes CurrentEntity, and the edit step fills the user's changes
        /// into that same instance.
        /// </summary>
        private void EditItem(DOLookupExternal vehicleType)
        {
            WizContext.CurrentEntity = vehicleType;
            WizContext.CurrentOperationId = (int)WizardContextLookupExternalBasic.OperationId.Edit;
            WizContext.OnNavigateWizardStep((int)WizardContextLookupExternalBasic.StepId.EntityEdit);
        }

        /// <summary>
        /// Asks for Yes/No confirmation with the record's Name in the message, and deletes only on
        /// Yes. This method does not reload the list itself.
        /// </summary>
        private void DeleteItem(DOLookupExternal vehicleType)
        {
            string message = string.Format(Resources.GlobalResources.VehicleRegistrationEntityNameCPTChargeLanguageStringValue, vehicleType.Name);
            if (ShowMessage(Resources.GlobalResources.ButtonDeleteLanguageStringValue, message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                GetBFEnvironment(CurrentUserContext).DeleteLookupExternal(vehicleType);
            }
        }

        /// <summary>
        /// Toggles the Active flag by passing the negation of its current value: true becomes
        /// false, false becomes true.
        /// </summary>
        private void ActivateItem(DOLookupExternal vehicleType)
        {
            GetBFEnvironment(CurrentUserContext).SetActiveLookupExternal(vehicleType, !vehicleType.Active);
        }

        #region Event Handling

        /// <summary>
        /// Add needs no selected object.
        /// </summary>
        void entityListEdit_ClickAdd(object sender, EventArgs e)
        {
            AddItem();
        }

        void entityListEdit_ClickEdit(object sender, DataObjectEventArgs e)
        {
            // Null or non-DOLookupExternal objects are ignored; the same check is used in the
            // delete and activate handlers.
            if (e.DataObject is DOLookupExternal vehicleType)
            {
                EditItem(vehicleType);
            }
        }

        void entityListEdit_ClickDelete(object sender, DataObjectEventArgs e)
        {
            if (e.DataObject is DOLookupExternal vehicleType)
            {
                DeleteItem(vehicleType);
            }
        }

        void entityListEdit_ClickActivate(object sender, Utilities.BusinessUtilities.Events.DataObjectEventArgs e)
        {
            if (e.DataObject is DOLookupExternal vehicleType)
            {
                ActivateItem(vehicleType);
            }
        }

        /// <summary>
        /// The control asks for a reload, for example after an action that changes the records.
        /// </summary>
        void entityListEdit_LoadList(object sender, Utilities.BusinessUtilities.Events.DataObjectEventArgs e)
        {
            RefreshView();
        }

        private void entityListEdit_CommandInvoked(object sender, Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            // Commands are recognised by comparing their text with localized resource strings; the
            // Add command needs no record id.
            if (e.Command.Equals(Resources.GlobalResources.ButtonAddLanguageStringValue))
            {
                AddItem();
            }
            else
            {
                // Commands with an empty id are ignored. Otherwise the record is fetched again by
                // id instead of using a list row.
                if (e.Id != Guid.Empty)
                {
                    var lookupExternal = GetBFEnvironment(CurrentUserContext).SelectLookupExternal(e.Id);

                    // The edit and delete checks are separate ifs; a command that matches neither
                    // does nothing.
                    if (e.Command.Equals(Resources.GlobalResources.ButtonEditLanguageStringValue))
                    {
                        EditItem(lookupExternal);
                    }
                    // The command equal to this resource string triggers the delete path.
                    if (e.Command.Equals(Resources.GlobalResources.SystemEntityNameSoftwareInstanceLanguageStringValue))
                    {
                        DeleteItem(lookupExternal);
                        // The list is reloaded after the prompt, whether the user answered Yes or
                        // No.
                        RefreshView();
                    }
                }
            }
        }

        #endregion
    }
}
