/*
 * Provides the single edit step of the product family wizard. It hosts the ProductFamily view and
 * manages the current entity's product list. WizardOpened disables Back, relabels Next, passes the
 * product class and subclass to the view, then initializes and binds it. Commands raised by the
 * view go through OnCommandInvoked, ProcessAction and DoProcessAction, which add, edit, copy,
 * activate, deactivate or delete products on the in-memory entity and rebind the view after each
 * change. Next copies the view's values into the current entity and then calls SaveProductFamily
 * with the original and current entities.
 */
using System.ComponentModel;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Desktop.Administration.ProductFamily
{
	/// <summary>
	/// Summary description for WizardStepProductFamilyEdit.
	/// </summary>
	public class WizardStepProductFamilyEdit : AppWizardStepBase<DOProductFamily>
	{
		#region Fields - Private

        /// <summary>
        /// Created and subscribed in InitializeComponent; every later method relies on it.
        /// </summary>
        private MC3Controls.View.Administration.ProductFamily productFamilyView;
		private System.ComponentModel.IContainer components = null;

		#endregion //Fields

		#region Constructors

		public WizardStepProductFamilyEdit()
		{
			InitializeComponent();
		}

		public WizardStepProductFamilyEdit(
            Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, 
            WizardContextProductFamily wizContextProductFamily
            ) 
            : base(userContext, wizContextProductFamily)
		{
			InitializeComponent();
		}
		#endregion //Constructors

		#region Methods

		#region Overridden

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
                {
					components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		public override string StepTitle
		{
			get
            {
                // For example, an EntityTitle of "Ürün" gives "Ürün Bilgileri".
                return string.Format("{0} Bilgileri", WizContext.EntityTitle);

            }
		}

        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // This is the only step, so Back stays disabled and Next gets a finishing caption.
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Tamam");

            // Class and subclass are set before Initialize and Bind so both calls see them.
            productFamilyView.CurrentProductClass = WizContext.CurrentProductClass;
            productFamilyView.CurrentProductSubClass = WizContext.CurrentProductSubClass;
            productFamilyView.Initialize(CurrentUserContext);
            productFamilyView.Bind(WizContext.CurrentEntity);
        }

        // Wizard step invoked this method
        public override int Next()
        {
            BFTrade bfTrade           = GetBFTrade(CurrentUserContext);
            // The view's edits must be written into CurrentEntity before saving, or the save would
            // miss them.
            productFamilyView.Fill(WizContext.CurrentEntity);
            bfTrade.SaveProductFamily(WizContext.OriginalEntity, WizContext.CurrentEntity);
            return 0;
        }

        // Wizard step invoked this method
        public override int Close(CancelEventArgs e)
        {
            // Closing does nothing here, and unsaved list changes are left as they are.
            return 0;
        }

        /// <summary>
        /// Rebinds the view to whatever object is given; WizardProductFamily calls WizStep.Bind
        /// after assigning a new supplier.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            productFamilyView.Bind(doBase);
        }
		#endregion //Overridden

		#region Private

		/// <summary>
		/// Besides building the view, this subscribes its CommandInvoked event, the entry point for
		/// all list commands below.
		/// </summary>
		private void InitializeComponent()
		{
            productFamilyView = new MC3Controls.View.Administration.ProductFamily();
			this.SuspendLayout();
			// 
			// productFamilyView
			// 
            productFamilyView.Dock = System.Windows.Forms.DockStyle.Fill;
            productFamilyView.Location = new System.Drawing.Point(0, 0);
            productFamilyView.Name = "productFamilyView";
            productFamilyView.Size = new System.Drawing.Size(560, 221);
            productFamilyView.TabIndex = 0;
            productFamilyView.CommandInvoked += new CommandInvokedEventHandler(OnCommandInvoked);
			// 
			// WizardStepProductFamilyEdit
			// 
            Controls.Add(productFamilyView);
			Name = "WizardStepProductFamilyEdit";
            Size = new System.Drawing.Size(560, 221);
			this.ResumeLayout(false);
		}
		#endregion //Private
        #region Event Handling

        private void OnCommandInvoked(object sender, CommandEventArgs e)
        {
            ProcessAction(sender, e);
        }

        /// <summary>
        /// Shows the wait cursor while a command runs and restores it in the finally block even on
        /// an exception.
        /// </summary>
        private void ProcessAction(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DoProcessAction(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void DoProcessAction(object sender, CommandEventArgs e)
        {
            // Without a current entity there is no product list, so every command, DataObject_New
            // included, is ignored.
            if (WizContext.CurrentEntity != null)
            {
                BFTrade trade = GetBFTrade(CurrentUserContext);

                if (e.Command == CommandName.Breakdown_New)
                {
                    // The new product takes the wizard's class and subclass. It is added to the
                    // list only if its dialog returns OK.
                    DOProduct newProduct = trade.CreateProduct(WizContext.CurrentProductClass, WizContext.CurrentProductSubClass);
                    AppFormBase dialog = null;
                    // Dialog choice: BreakdownInsurance uses the breakdown dialog. PaymentInsurance
                    // with subclass PaymentProtectionInsurance uses the payment protection dialog,
                    // and any other PaymentInsurance subclass uses the payment insurance dialog. Any
                    // other class leaves dialog null, so nothing is added.
                    if (WizContext.CurrentProductClass == ProductClass.BreakdownInsurance)
                    {
                        dialog = new EditProductFamilyBreakdownInsuranceDialog(CurrentUserContext, newProduct);
                    }
                    else if (WizContext.CurrentProductClass == ProductClass.PaymentInsurance)
                    {
                        if (WizContext.CurrentProductSubClass == ProductSubClass.PaymentProtectionInsurance)
                            dialog = new EditProductFamilyPaymentProtectionInsuranceDialog(CurrentUserContext, newProduct);
                        else
                            dialog = new EditProductFamilyPaymentInsuranceDialog(CurrentUserContext, newProduct);
                    }
                    // When no dialog applies, the result is None and the product is dropped. Modal
                    // forms are not disposed on close, so they are disposed explicitly.
                    DialogResult result = dialog != null ? dialog.ShowDialog(this) : DialogResult.None;
                    if (dialog != null) dialog.Dispose();
                    if (result == DialogResult.OK)
                    {
                        WizContext.CurrentEntity.Products.Add(newProduct);
                        productFamilyView.Bind(WizContext.CurrentEntity);
                        return;
                    }
                }
                else if (e.Command == CommandName.Breakdown_Edit)
                {
                    // The cast gives null if the id is missing or the item is not a DOProduct, and
                    // the command then does nothing.
                    DOProduct product = WizContext.CurrentEntity.Products.Get(e.Id) as DOProduct;
                    if (product != null)
                    {
                        AppFormBase dialog = null;
                        if (WizContext.CurrentProductClass == ProductClass.BreakdownInsurance)
                        {
                            dialog = new EditProductFamilyBreakdownInsuranceDialog(CurrentUserContext, product);
                        }
                        else if (WizContext.CurrentProductClass == ProductClass.PaymentInsurance)
                        {
                            if (WizContext.CurrentProductSubClass == ProductSubClass.PaymentProtectionInsurance)
                                dialog = new EditProductFamilyPaymentProtectionInsuranceDialog(CurrentUserContext, product);
                            else
                                dialog = new EditProductFamilyPaymentInsuranceDialog(CurrentUserContext, product);
                        }
                        // The dialog result is not checked; the view is rebound after the dialog
                        // closes whichever button was used.
                        if (dialog != null)
                        {
                            dialog.ShowDialog(this);
                            dialog.Dispose();
                            productFamilyView.Bind(WizContext.CurrentEntity);
                            return;
                        }
                    }
                }
                else if (e.Command == CommandName.Breakdown_Copy)
                {
                    DOProduct original = WizContext.CurrentEntity.Products.Get(e.Id) as DOProduct;
                    if (original != null)
                    {
                        // The copy, not the original, goes to the dialog, and it joins the list
                        // only on OK. The original stays unchanged.
                        DOProduct copy = trade.CopyProduct(original);
                        AppFormBase dialog = null;
                        if (WizContext.CurrentProductClass == ProductClass.BreakdownInsurance)
                        {
                            dialog = new EditProductFamilyBreakdownInsuranceDialog(CurrentUserContext, copy);
                        }
                        else if (WizContext.CurrentProductClass == ProductClass.PaymentInsurance)
                        {
                            if (WizContext.CurrentProductSubClass == ProductSubClass.PaymentProtectionInsurance)
                                dialog = new EditProductFamilyPaymentProtectionInsuranceDialog(CurrentUserContext, copy);
                            else
                                dialog = new EditProductFamilyPaymentInsuranceDialog(CurrentUserContext, copy);
                        }
                        DialogResult result = dialog != null ? dialog.ShowDialog(this) : DialogResult.None;
                        if (dialog != null) dialog.Dispose();
                        if (result == DialogResult.OK)
                        {
                            WizContext.CurrentEntity.Products.Add(copy);
                            productFamilyView.Bind(WizContext.CurrentEntity);
                            return;
                        }
                    }
                }
                else if (e.Command == CommandName.Breakdown_Activate)
                {
                    DOProduct product = WizContext.CurrentEntity.Products.Get(e.Id) as DOProduct;
                    if (product != null)
                    {
                        string message = string.Format("Seçili tanım aktif hale getirilecektir.  Devam etmek istiyor musunuz?", product.Caption);
                        // The flag changes only after the user answers Yes, and the view is
                        // rebound so the new state shows.
                        if (ShowMessage("Aktif Yap", message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            product.Active = true;
                            productFamilyView.Bind(WizContext.CurrentEntity);
                            return;
                        }
                    }
                }
                else if (e.Command == CommandName.Breakdown_Deactivate)
                {
                    // Mirrors activation: the product stays in the list and only its Active flag
                    // is cleared.
                    DOProduct product = WizContext.CurrentEntity.Products.Get(e.Id) as DOProduct;
                    if (product != null)
                    {
                        string message = string.Format("Seçili tanım pasif hale getirilecektir.  Devam etmek istiyor musunuz?", product.Caption);
                        if (ShowMessage("Pasif Yap", message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            product.Active = false;
                            productFamilyView.Bind(WizContext.CurrentEntity);
                            return;
                        }
                    }
                }
                else if (e.Command == CommandName.Breakdown_Delete)
                {
                    DOProduct product = WizContext.CurrentEntity.Products.Get(e.Id) as DOProduct;
                    if (product != null)
                    {
                        string message = string.Format("Seçili tanım silinecektir.  Emin misiniz?", product.Caption);
                        if (ShowMessage("Onay", message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Removal is by the command's id, the same id used to look the product
                            // up.
                            WizContext.CurrentEntity.Products.Remove(e.Id);
                            productFamilyView.Bind(WizContext.CurrentEntity);
                            return;
                        }
                    }
                }
                else if (e.Command == CommandName.DataObject_New)
                {                   
                    // DataObject_New is passed to the base step's handler rather than handled
                    // here.
                    base.OnCommandInvoked(sender, e);
                }
            }
        }
        #endregion
		#endregion //Methods
	}
}
