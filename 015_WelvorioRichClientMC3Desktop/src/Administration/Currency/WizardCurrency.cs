/*
 * Defines a currency administration wizard as two steps, a list and an edit step, inside a form
 * shell. The shell's full constructor creates a new context from the user context and vehicle
 * class and hands it to the base wizard. The context turns step ids into step objects and names
 * the list as the first step. Each step gets the user context and the same context instance, so
 * the steps can share data through it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Extensions;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.Base;
using Welvorio.RichClient.MC3Controls.Resources;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.Currency
{
    #region WizardContextCurrency
    /// <summary>
    /// WizardContextCurrency
    /// 
    /// Defines data sharing and collaboration features for the multiple 
    /// wizard steps.
    /// </summary>
    public class WizardContextCurrency : AppWizardContextBase<DOCurrency>
    {

        #region Enums
        /// <summary>
        /// StepId values are cast to int, so EntityList is 0 and EntityEdit is 1; reordering the
        /// members changes which step each id builds.
        /// </summary>
        public enum StepId { EntityList, EntityEdit };
        public enum OperationId { Add, Edit };
        #endregion


        #region Constructors
        public WizardContextCurrency(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, vehicleClass)
            { }
        #endregion


        #region Overriden Base Methods
        protected override AppWizardStepBase<DOCurrency> CreateStep(int stepId)
        {
            switch (stepId)
            {
                case (int)StepId.EntityList:
                    // Passing this lets the list step reach the same context that the edit step
                    // will later see.
                    return new WizardStepCurrencyList(CurrentUserContext, this);
                case (int)StepId.EntityEdit:
                    return new WizardStepCurrencyEdit(CurrentUserContext, this);
            }
            // Any id outside StepId falls through to here and yields no step.
            return null;
        }

        protected override int FirstStepId
        {
            get { return (int)StepId.EntityList; }
        }
        #endregion

    }
    #endregion

    #region WizardCurrency
    /// <summary>
    /// WizardCurrency
    /// 
    /// Defines the Shell for the Wizard.
    /// </summary>
    public class WizardCurrency : AppWizardBase<DOCurrency>
    {

        private System.ComponentModel.IContainer components = null;

        #region Constructors
        public WizardCurrency()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each wizard built this way gets its own new context, so steps are not shared between
        /// wizards.
        /// </summary>
        public WizardCurrency(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, new WizardContextCurrency(userContext, vehicleClass))
        {
            InitializeComponent();
        }
        #endregion


        #region InitializeComponent
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it has been assigned and disposal is explicit.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Text = "";
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = "WizardCurrency";

        }
        #endregion

    }
    #endregion
}
