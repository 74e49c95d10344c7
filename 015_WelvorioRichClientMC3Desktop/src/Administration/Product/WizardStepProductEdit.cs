/*
 * Edits one product as a wizard step, in the same open, bind, fill and save order as the currency
 * edit step but saving through BFTrade. WizardOpened prepares the Product view and binds the
 * wizard context's CurrentEntity, and Next fills that entity from the view and saves it. Bind lets
 * the hosting wizard push a changed product back into the view, and commands raised by the view
 * are handed to the base step's OnCommandInvoked.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Resources;

namespace Welvorio.RichClient.MC3Desktop.Administration.Product {
    public class WizardStepProductEdit : AppWizardStepBase<DOProduct> {
        private Welvorio.RichClient.MC3Controls.View.Administration.Product mViewProduct;
        private System.ComponentModel.Container components = null;
        /// <summary>required method for Designer support.</summary>
        public WizardStepProductEdit() {
            InitializeComponent();
        }
        public WizardStepProductEdit(ApplicationUserContext userContext, WizardContextProduct wizContextProduct)
            : base(userContext, wizContextProduct) {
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
            this.mViewProduct = new Welvorio.RichClient.MC3Controls.View.Administration.Product();
            this.SuspendLayout();
            // 
            // mViewProduct
            // 
            this.mViewProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mViewProduct.Location = new System.Drawing.Point(0, 0);
            this.mViewProduct.Name = "mViewProduct";
            this.mViewProduct.Size = new System.Drawing.Size(560, 221);
            this.mViewProduct.TabIndex = 0;
            this.mViewProduct.CommandInvoked += new CommandInvokedEventHandler(this.OnCommandInvoked);
            // 
            // WizardStepProductEdit
            // 
            this.Controls.Add(this.mViewProduct);
            this.Name = "WizardStepProductEdit";
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);
        }
        #endregion

        #region OnCommandInvoked
        /// <summary>
        /// Forwarding lets commands raised by mViewProduct reach the base step's handling. Without
        /// the subscription made in InitializeComponent, those commands would stop at this step.
        /// </summary>
        private void OnCommandInvoked(object sender, CommandEventArgs e) {
            base.OnCommandInvoked(sender, e);
        }
        #endregion

        #region StepTitle
        /// <summary>
        /// The title is a string-table format string whose single argument is filled with the
        /// context's EntityTitle.
        /// </summary>
        public override string StepTitle {
            get {
                return string.Format(StringTable.CachedString1754(), this.WizContext.EntityTitle);
            }
        }
        #endregion
        #region WizardOpened
        /// <summary>
        /// Next is relabelled as the finishing button that saves.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton) {
            this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, StringTable.CachedString1712());
      
            this.mViewProduct.Initialize(this.CurrentUserContext);
            this.mViewProduct.Bind(this.WizContext.CurrentEntity);
        }
        #endregion
        #region Next
        /// <summary>
        /// Fill must come before SaveProduct so the entity holds the user's edits when it is saved.
        /// SaveProduct gets null as its first argument, and the step returns 0.
        /// </summary>
        public override int Next() {
            BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
            this.mViewProduct.Fill(this.WizContext.CurrentEntity);
            bfTrade.SaveProduct(null, this.WizContext.CurrentEntity);
            return 0;
        }
        #endregion
        #region Close
        /// <summary>
        /// Close touches neither the view nor the entity and returns 0.
        /// </summary>
        public override int Close(CancelEventArgs e) {
            return 0;
        }
        #endregion
        #region Bind
        /// <summary>
        /// Rebinds mViewProduct to the given object without calling Initialize again. WizardProduct
        /// calls WizStep.Bind after linking a new supplier or category, so when this step is the
        /// current one the view redisplays the product with that change. No Fill runs before the
        /// rebind.
        /// </summary>
        public override void Bind(DOBase doBase) {
            this.mViewProduct.Bind(doBase);
        }
        #endregion
    }
}
