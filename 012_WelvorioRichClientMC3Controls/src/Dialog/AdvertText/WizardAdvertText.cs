/*
 * Sets up the advert text wizard for one vehicle class. WizardContextAdvertText holds the step ids
 * and builds each step on demand: the list of advert texts comes first, and the edit step follows
 * once the list step adds or picks an entry. WizardAdvertText is the form that creates this
 * context from the user context and vehicle class and passes both to its base wizard.
 */
using System.ComponentModel;
using Framework = GarveRo.Core.DataObjects;
using CoreBusinessUtil = Welvorio.Utilities.BusinessUtilities;
using Welvorio.RichClient.MC3Controls.Wizard;
using Package = Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.Dialog.AdvertText
{
    public class WizardContextAdvertText 
        : AppWizardContextBase<Package.Core.DataObjects.DOLookupExternal>
    {
        /// <summary>
        /// Step ids are passed around as int through CreateStep and FirstStepId; EntityList is 0
        /// and EntityEdit is 1.
        /// </summary>
        public enum StepId
        {
            EntityList,
            EntityEdit
        }

        /// <summary>
        /// The list step stores one of these in CurrentOperationId to mark whether the edit step
        /// holds a new entry or an existing one.
        /// </summary>
        public enum OperationId
        {
            Add,
            Edit
        }

        public WizardContextAdvertText(
            CoreBusinessUtil.Session.ApplicationUserContext userContext,
            Package.Core.DataObjects.VehicleClass vehicleClass)
                : base(userContext, vehicleClass)
        {
        }

        /// <summary>
        /// Builds a new step instance on each call and hands it this context, so the list and edit
        /// steps share CurrentEntity and the vehicle class.
        /// </summary>
        protected override AppWizardStepBase<Package.Core.DataObjects.DOLookupExternal> CreateStep(int stepId)
        {
            switch (stepId )
            {
                case (int)StepId.EntityList:
                    return new WizardStepAdvertTextList(
                        base.CurrentUserContext, this);
                case (int)StepId.EntityEdit:
                    return new WizardStepAdvertTextEdit(
                        base.CurrentUserContext, this);
                default:
                    // Any other id yields no step.
                    return null;
            }
        }

        /// <summary>
        /// The wizard opens on the list step.
        /// </summary>
        protected override int FirstStepId
        {
            get
            {
                return (int)StepId.EntityList;
            }
        }
    }

    public class WizardAdvertText 
        : AppWizardBase<Package.Core.DataObjects.DOLookupExternal>
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Class Constructor

        #region public WizardAdvertText()

        /// <summary>
        /// Constructor used solely by the VS designer, not for run-time use.
        /// </summary>
        public WizardAdvertText()
        {
            // Required for Windows Form Designer support.
            InitializeComponent();
        }

        #endregion

        #region public WizardAdvertText(

        /// <summary>
        /// Run-time constructor: the context is created here, so each wizard instance gets its own.
        /// </summary>
        public WizardAdvertText(
            CoreBusinessUtil.Session.ApplicationUserContext userContext,
            Package.Core.DataObjects.VehicleClass vehicleClass)
            : base(userContext,
                new WizardContextAdvertText(userContext, vehicleClass))
        {
            InitializeComponent();
        }

        #endregion

        #endregion

        #region Dipose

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
        } //Dispose()

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            //
            // WizardAdvertText
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Text = AdvertTextStrings.VehicleTypeAdvertText;
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = "wizAdvertText";
        } //InitializeComponent()
        #endregion
    }
}
