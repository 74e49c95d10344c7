/*
 * Edits one currency as a wizard step. WizardOpened prepares the Currency view with the user
 * context and binds it to the wizard context's CurrentEntity, which the list step sets before it
 * navigates here. Next copies the view's values back into that same entity and saves it through
 * BFEnvironment, so the view must already be bound in WizardOpened when Next runs.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls;
using Resources;

namespace Welvorio.RichClient.MC3Desktop.Administration.Currency {
    public class WizardStepCurrencyEdit : AppWizardStepBase<DOCurrency> {
        private Welvorio.RichClient.MC3Controls.View.Administration.Currency ctlCurrency;
        private System.ComponentModel.Container components = null;

        public WizardStepCurrencyEdit() {
            InitializeComponent();
        }
        /// <summary>
        /// This constructor builds the same layout as the parameterless one and also hands the user
        /// context and the currency wizard context to the base step.
        /// </summary>
        public WizardStepCurrencyEdit(ApplicationUserContext userContext, WizardContextCurrency wizContextCurrency)
            : base(userContext, wizContextCurrency) {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            this.ctlCurrency = new Welvorio.RichClient.MC3Controls.View.Administration.Currency();
            this.SuspendLayout();
            // 
            // ctlCurrency
            // 
            this.ctlCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlCurrency.Location = new System.Drawing.Point(0, 0);
            this.ctlCurrency.Name = "ctlCurrency";
            this.ctlCurrency.Size = new System.Drawing.Size(560, 221);
            this.ctlCurrency.TabIndex = 0;
            // 
            // WizardStepCurrencyEdit
            // 
            this.Controls.Add(this.ctlCurrency);
            this.Name = "WizardStepCurrencyEdit";
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);
        }
        #endregion

        #region StepTitle
        public override string StepTitle {
            get {
                return StringTable.CachedString1762();
            }
        }
        #endregion
        #region WizardOpened
        /// <summary>
        /// Next is relabelled as the finishing button that saves. The control is initialized before
        /// it is bound.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton) {
            this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, StringTable.CachedString1712());
      
            this.ctlCurrency.Initialize(this.CurrentUserContext);
            this.ctlCurrency.Bind(this.WizContext.CurrentEntity);
        }
        #endregion
        #region Next
        /// <summary>
        /// Fill has to run before SaveCurrency so the saved entity holds the values typed into the
        /// view. In the other order, the values bound when the step opened would be persisted
        /// instead. SaveCurrency gets null as its first argument, and the step returns 0.
        /// </summary>
        public override int Next() {
            BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
            this.ctlCurrency.Fill(this.WizContext.CurrentEntity);
            bfEnvironment.SaveCurrency(null, this.WizContext.CurrentEntity);
            return 0;
        }
        #endregion
        #region Close
        /// <summary>
        /// Close touches neither the view nor the entity, leaves e as it is and returns 0.
        /// </summary>
        public override int Close(CancelEventArgs e) {
            return 0;
        }
        #endregion
    }
}
