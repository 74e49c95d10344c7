/*
 * Runs a product family wizard whose WizardContextProductFamily is built from the user context,
 * vehicle class and product class. InitializeComponent subscribes the wizard's CommandInvoked
 * event, and each command goes through ProcessAction and DoProcessAction. The only command handled
 * is DataObject_New, and only while the context holds a current entity. It creates a supplier
 * company, opens it in CompanyForm, and on OK stores that supplier as the family's preferred
 * supplier and rebinds the wizard step.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Wizard;

using Welvorio.RichClient.MC3Desktop.Contact;

using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Desktop.Administration.ProductFamily
{
    /// <summary>
    /// Summary description for WizardProductFamily.
    /// </summary>
    public class WizardProductFamily : AppWizardBase<DOProductFamily>
    {
        #region Fields - Private

        private System.ComponentModel.IContainer components = null;

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// Builds only the form settings; no wizard context is created here.
        /// </summary>
        public WizardProductFamily()
        {
            InitializeComponent();
        }

        public WizardProductFamily(
            Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext,
            VehicleClass vehicleClass,
            ProductClass productClass
            )
            : base(userContext, new WizardContextProductFamily(userContext, vehicleClass, productClass))
        {
            InitializeComponent();
        }
        #endregion //Constructors

        #region Methods

        #region Overridden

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
        #endregion //Overridden

        #region Private

        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            Text = @"Gereksinim Ürün Paketi Tanımlama";
            ClientSize = new System.Drawing.Size(592, 366);
            Name = "WizardProductFamily";
            CommandInvoked += new CommandInvokedEventHandler(OnCommandInvoked);
        }

        #endregion

        #region Event Handling

        private void OnCommandInvoked(object sender, CommandEventArgs e)
        {
            ProcessAction(sender, e);
        }

        /// <summary>
        /// Shows the wait cursor for the whole command, and the finally block restores it even if
        /// DoProcessAction throws.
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
            DOProductFamily productFamily = WizContext.CurrentEntity;
            // With no current family there is nothing to attach a supplier to, so every command is
            // ignored.
            if (productFamily == null)
            {
                return;
            }
            if (e.Command == CommandName.DataObject_New)
            {
                NewSupplier(productFamily);
            }
        }

        private void NewSupplier(DOProductFamily productFamily)
        {
            // The new company is typed as a supplier and flagged for insurance sales and as a
            // child contact before the user sees it.
            DOCompany supplier = GetBFCompany(CurrentUserContext).CreateCompany(ContactType.Supplier);
            supplier.SalesStatusInsurance = true;
            supplier.IsChildContact = true;
            // The using block disposes the modal form, which closing alone does not do.
            using (CompanyForm dialog = new CompanyForm(CurrentUserContext, supplier))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Both the id and the object are assigned so the family's reference and its
                    // loaded supplier agree. On Cancel neither is touched.
                    productFamily.PrefSupplierId = supplier.ContactId;
                    productFamily.PrefSupplier = supplier;
                    // Rebinding lets the step's view show the new supplier.
                    WizStep.Bind(productFamily);
                }
            }
        }
        #endregion

        #endregion //Methods
    }
}
