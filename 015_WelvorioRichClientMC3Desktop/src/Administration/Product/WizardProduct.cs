/*
 * Hosts the product administration wizard and handles commands raised inside it by creating
 * related records in modal dialogs and rebinding the current step. The constructor builds a
 * WizardContextProduct from the user context, vehicle class and product class. The form's
 * CommandInvoked event runs the worker, which sends "New" to adding a preferred supplier and
 * "Edit" to creating a product category. Both paths change the wizard context's CurrentEntity in
 * place and then call WizStep.Bind so the open step shows the change.
 */
using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Desktop.Administration.Product {
    public class WizardProduct : AppWizardBase<DOProduct> {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.Container components = null;

        public WizardProduct() {
            InitializeComponent();
        }
        public WizardProduct(ApplicationUserContext userContext, VehicleClass vehicleClass, ProductClass productClass)
            : base(userContext, new WizardContextProduct(userContext, vehicleClass, productClass)) {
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
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Text = "Wizard";
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = "WizardProduct";
            this.CommandInvoked += new CommandInvokedEventHandler(this.OnCommandInvoked);
        }
        #endregion
        #region OnCommandInvoked
        private void OnCommandInvoked(object sender, CommandEventArgs e) {
            OnCommandInvokedWorker(sender, e);
        }

        /// <summary>
        /// The finally block restores the default cursor even if a dialog or service call throws.
        /// Nothing happens when the context has no current entity, and commands other than exactly
        /// "New" or "Edit" are ignored. UpdateLookupListValue is async void and not awaited, so the
        /// cursor resets as soon as that method reaches its await, before the rebind runs.
        /// </summary>
        private void OnCommandInvokedWorker(object sender, CommandEventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;
                DOProduct eProduct = this.WizContext.CurrentEntity;
                if (eProduct != null) {
                    if (e.Command.Equals("New")) {
                        this.AddSupplier(eProduct);
                    }
                    else if (e.Command.Equals("Edit")) {
                        this.UpdateLookupListValue(eProduct);
                    }
                }
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        /// <summary>
        /// Creates a supplier company marked as a child contact with SalesStatusSaleExtras set,
        /// then lets the user complete it in CompanyForm. Only on DialogResult.OK is the company
        /// linked to the product, by both PrefSupplierId and the PrefSupplier object, and the step
        /// rebound; any other result leaves the product unchanged. The using block disposes the
        /// form whichever button closed it.
        /// </summary>
        private void AddSupplier(DOProduct pDOProduct) {
            DOCompany doCompany = (DOCompany)this.GetBFCompany(this.CurrentUserContext).CreateCompany(ContactType.Supplier);
            doCompany.SalesStatusSaleExtras = true;
            doCompany.IsChildContact = true;
            using (CompanyForm frmSupplier = new CompanyForm(this.CurrentUserContext, doCompany))
            if (frmSupplier.ShowDialog(this) == DialogResult.OK) {
                pDOProduct.PrefSupplierId = doCompany.ContactId;
                pDOProduct.PrefSupplier = doCompany;
                this.WizStep.Bind(pDOProduct);
            }
            else {
                return;
            }
        }

        /// <summary>
        /// Creates a new lookup entry in the DTProductCategory collection for VehicleClass.Trailer
        /// and lets the user fill it in EditLookupExternalDialog. On OK the lookup is saved first,
        /// and only then are its LookupExternalId and the object copied to the product's CategoryId
        /// and Category.
        /// </summary>
        private async void UpdateLookupListValue(DOProduct pDOProduct) {
            BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
            DOLookupExternal doLookup =
                bfEnvironment.CreateLookupExternal(VehicleClass.Trailer,
                                                   LookupExternalCollection.DTProductCategory);
            using (EditLookupExternalDialog dlgEdit = new EditLookupExternalDialog(CurrentUserContext, doLookup))
            if (dlgEdit.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                bfEnvironment.SaveLookupExternal(null, doLookup);
                pDOProduct.CategoryId = doLookup.LookupExternalId;
                pDOProduct.Category = doLookup;

                // Task.Run moves to a pool thread only to call Invoke. Invoke marshals
                // WizStep.Bind back onto the UI thread and blocks until the bind finishes, after
                // which the await resumes on the UI context.
                await System.Threading.Tasks.Task.Run(() => 
                {
                    return Invoke((MethodInvoker)delegate { WizStep.Bind(pDOProduct); });
                });
            }
        }
    }
}
