/*
 * Lists the products of the wizard context's current product class and subclass in a ListAction
 * control and turns list actions into business calls or navigation to wizard step 1. Add, edit and
 * copy all set the shared context's CurrentEntity and CurrentOperationId before navigating: 0 for
 * a newly created product, and 1 for an existing or copied one. Delete asks for confirmation first
 * and activate toggles the active flag. The LoadList event and WizardOpening reload the rows from
 * BFTrade.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls;
using Resources;

namespace Welvorio.RichClient.MC3Desktop.Administration.Product {
    public class WizardStepProductList : AppWizardStepBase<Welvorio.Package.Core.DataObjects.DOProduct> {
        private Welvorio.RichClient.MC3Controls.Wizard.ListAction ctlListProduct;
        private System.ComponentModel.Container components = null;

        public WizardStepProductList() {
            InitializeComponent();
        }
        public WizardStepProductList(ApplicationUserContext userContext, WizardContextProduct wizContextProduct)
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
            this.ctlListProduct = new Welvorio.RichClient.MC3Controls.Wizard.ListAction();
            this.SuspendLayout();
            //
            // ctlListProduct
            // 
            this.ctlListProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlListProduct.Location = new System.Drawing.Point(0, 0);
            this.ctlListProduct.Name = "ctlListProduct";
            this.ctlListProduct.Size = new System.Drawing.Size(400, 208);
            this.ctlListProduct.TabIndex = 0;
            this.ctlListProduct.ClickDelete += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.OnClickDelete);
            this.ctlListProduct.ClickEdit += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.OnClickEdit);
            this.ctlListProduct.LoadList += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.OnLoadList);
            this.ctlListProduct.ClickActivate += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.OnClickActivate);
            this.ctlListProduct.ClickAdd += new EventHandler(OnClickAdd);
            this.ctlListProduct.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnCommandInvoked);
            // 
            // WizardContextProductList
            // 
            this.Controls.Add(this.ctlListProduct);
            this.Name = "WizardContextProductList";
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);
        }
        #endregion

        #region StepTitle
        public override string StepTitle {
            get {
                return string.Format(StringTable.CachedString1756(), this.WizContext.EntityTitle);
            }
        }
        #endregion
        #region WizardOpening
        /// <summary>
        /// Initialization comes before RefreshList so the view has the AdminProduct definition
        /// before rows arrive. The selection is restored last, once the rows are loaded.
        /// </summary>
        public override void WizardOpening(AppWizardButton vizWizardButton) {
            this.ctlListProduct.InitializeView(this.CurrentUserContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.AdminProduct, null);
            this.RefreshList();
            this.ctlListProduct.SelectedObject = this.WizContext.CurrentEntity;
        }
        #endregion
        #region WizardOpened
        /// <summary>
        /// This step has no Next button. The edit step is reached only through
        /// OnNavigateWizardStep(1).
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton) {
            this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, StringTable.fG());
        }
        #endregion
        #region RefreshList
        /// <summary>
        /// Rows come straight from SelectProductsAdmin, filtered by the context's
        /// CurrentProductClass and CurrentProductSubClass. Unlike the currency list, no entry is
        /// removed here.
        /// </summary>
        private void RefreshList() {
            BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
            this.ctlListProduct.RefreshView(bfTrade.SelectProductsAdmin(this.WizContext.CurrentProductClass, this.WizContext.CurrentProductSubClass));
        }
        #endregion
        #region ClickAdd
        /// <summary>
        /// The new product is created for the current class and subclass, but nothing is saved
        /// here. CurrentOperationId 0 marks it apart from the edit paths, which use 1.
        /// </summary>
        private void OnClickAdd() {
            BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
            this.WizContext.CurrentEntity = bfTrade.CreateProduct(this.WizContext.CurrentProductClass, this.WizContext.CurrentProductSubClass);
            this.WizContext.CurrentOperationId = 0;
            this.WizContext.OnNavigateWizardStep(1);
        }

        private void OnClickAdd(object sender, EventArgs e) {
            this.OnClickAdd();
        }
        #endregion
        #region ClickEdit
        /// <summary>
        /// Used by the list's edit click and by both the edit and copy commands. CurrentEntity must
        /// be set before OnNavigateWizardStep so the target step binds this product.
        /// </summary>
        private void OnClickEdit(DOProduct doProduct) {
            this.WizContext.CurrentEntity = doProduct;
            this.WizContext.CurrentOperationId = 1;
            this.WizContext.OnNavigateWizardStep(1);
        }

        /// <summary>
        /// Events whose DataObject is null or not a DOProduct are ignored.
        /// </summary>
        private void OnClickEdit(object sender, DataObjectEventArgs e) {
            DOProduct doProduct = e.DataObject as DOProduct;
            if (doProduct != null) {
                this.OnClickEdit(doProduct);
            }
        }
        #endregion
        #region ClickDelete
        /// <summary>
        /// The confirmation text is the string-table format filled with the product's Caption. Any
        /// answer other than Yes returns before DeleteProduct. This method does not reload the
        /// list; the command path calls RefreshList after it.
        /// </summary>
        private void OnClickDelete(DOProduct doProduct) {
            string sMessage = string.Format(StringTable.CachedString1716(), doProduct.Caption);
            if (this.ShowMessage(StringTable.az(), sMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) {
                return;
            }
            else {
                this.GetBFTrade(this.CurrentUserContext).DeleteProduct(doProduct);
            }
        }

        private void OnClickDelete(object sender, DataObjectEventArgs e) {
            DOProduct doProduct = e.DataObject as DOProduct;
            if (doProduct != null) {
                this.OnClickDelete(doProduct);
            }
        }

        /// <summary>
        /// Passes the negated Active flag: an active product gets false and is deactivated, and an
        /// inactive one gets true.
        /// </summary>
        private void OnClickActivate(DOProduct doProduct) {
            this.GetBFTrade(this.CurrentUserContext).SetActiveProduct(doProduct, !doProduct.Active);
        }

        private void OnClickActivate(object sender, DataObjectEventArgs e) {
            DOProduct doProduct = e.DataObject as DOProduct;
            if (doProduct != null) {
                this.OnClickActivate(doProduct);
            }
        }
        #endregion
        #region OnLoadList
        private void OnLoadList(object sender, DataObjectEventArgs e) {
            this.RefreshList();
        }
        #endregion
        #region OnCommandInvoked
        /// <summary>
        /// The ij() command starts a new product and needs no Id. For other commands, a non-empty
        /// Id loads the product first. The gQ() command opens the result of CopyProduct with
        /// operation id 1, the same as an existing product, and the CachedString1158() command
        /// edits the loaded product. The CachedString1717() check is a separate if, not part of the
        /// else chain, and RefreshList runs after OnClickDelete even when the user declines, so the
        /// unchanged rows are reloaded.
        /// </summary>
        private void OnCommandInvoked(object sender, CommandEventArgs e) {
            if (e.Command.Equals(StringTable.ij())) {
                this.OnClickAdd();
            }
            else if (e.Id != Guid.Empty) {
                BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
                DOProduct doProduct = bfTrade.SelectProduct(e.Id);
                if (e.Command.Equals(StringTable.gQ())) {
                    DOProduct doProductCopy = bfTrade.CopyProduct(doProduct);
                    this.OnClickEdit(doProductCopy);
                }
                else if (e.Command.Equals(StringTable.CachedString1158())) {
                    this.OnClickEdit(doProduct);
                }
                if (e.Command.Equals(StringTable.CachedString1717())) {
                    this.OnClickDelete(doProduct);
                    this.RefreshList();
                }
            }
        }
        #endregion
    }
}
