/*
 * Edits one sale product in a fixed-size modal dialog, with the sale product view placed above a
 * Save & Close and Cancel bar. Binding runs the base binding first and then locks the view when
 * the product's sale is read-only. Commands from the view pass under a wait cursor to a
 * dispatcher. That dispatcher either creates a supplier company or creates a product category,
 * each edited in its own modal dialog. Only when that dialog returns OK is the new item set on the
 * product and the view rebound.
 */
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Desktop.Sale
{
    public class PassengerSaleProduct : AppFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private AppButton btnOK;
        private AppButton btnCancel; 
        private Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProduct vwPassengerSaleProduct;

        #region Constructors

        public PassengerSaleProduct()
        {
            InitializeComponent();
        }

        public PassengerSaleProduct(ApplicationUserContext userContext, Welvorio.Package.Core.DataObjects.DOSaleProduct saleProduct) : base(userContext, saleProduct)
        {
            InitializeComponent();
            InitializeComponentApp();
        }
        #endregion


        #region Updating the data object

        /// <summary>
        /// The body is empty and there is no base call, so this form writes neither data object
        /// itself.
        /// </summary>
        protected override void Persist(GarveRo.Core.DataObjects.DOBase originalDataObject, GarveRo.Core.DataObjects.DOBase currentDataObject)
        {
        }
        #endregion

        #region Binding the data object
        /// <summary>
        /// After the base binding, a sale reported read-only by the trade facade disables the whole
        /// view and calls SetReadOnly. A data object that is not a DOSaleProduct gets only the base
        /// binding.
        /// </summary>
        protected override void BindFormData(GarveRo.Core.DataObjects.DOBase dataObject)
        {
            base.BindFormData(dataObject);
            Welvorio.Package.Core.DataObjects.DOSaleProduct saleProduct = dataObject as Welvorio.Package.Core.DataObjects.DOSaleProduct;
            if (saleProduct != null)
            {
                if (this.GetBFTrade(this.CurrentUserContext).IsSaleReadOnly(saleProduct.Sale))
                {
                    this.vwPassengerSaleProduct.Enabled = false;
                    this.SetReadOnly();
                }
            }
        }
        #endregion

        private void PassengerSale_CommandInvoked(object sender, Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            this.InvokeCommand(sender, e);
        }



        #region Private Methods
        /// <summary>
        /// The finally block resets the cursor to Default even if the command handling throws.
        /// </summary>
        private void InvokeCommand(object sender, Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.InvokePassengerSaleEvent(sender, e);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Only InsertContact and AddLookupExternal are acted on. Any other command, or a current
        /// object that is not a DOSaleProduct, does nothing.
        /// </summary>
        private void InvokePassengerSaleEvent(object sender, Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            Package.Core.DataObjects.DOSaleProduct saleProduct = this.CurrentDataObject as Package.Core.DataObjects.DOSaleProduct;
            if (saleProduct != null)
            {
                if (e.Command == Welvorio.RichClient.MC3Controls.View.Base.Commands.InsertContact)
                {
                    this.InsertContact(saleProduct);
                }
                else if (e.Command == Welvorio.RichClient.MC3Controls.View.Base.Commands.AddLookupExternal)
                {
                    this.InvokeAddLookupExternal(saleProduct);
                }
            }
        }

       
        /// <summary>
        /// The new supplier is flagged as a child contact for sale extras and edited in a modal
        /// CompanyForm. Only on OK are SupplierId and Supplier both set, keeping the id and the
        /// object in step, and the view rebound. On Cancel the product is left unchanged.
        /// </summary>
        private void InsertContact(Package.Core.DataObjects.DOSaleProduct saleProduct)
        {
            Package.Core.DataObjects.DOCompany supplier = this.GetBFCompany(this.CurrentUserContext).CreateCompany(Package.Core.DataObjects.ContactType.Supplier);
            supplier.SalesStatusSaleExtras = true;
            supplier.IsChildContact = true;
            Contact.CompanyForm supplierForm = new Contact.CompanyForm(this.CurrentUserContext, supplier);

            if (supplierForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                saleProduct.SupplierId = supplier.ContactId;
                saleProduct.Supplier = supplier;
                this.vwPassengerSaleProduct.Bind(saleProduct);
            }
        }

        /// <summary>
        /// Creates a sale product category, of the list the view's category box shows, and edits it in the
        /// shared lookup dialog. It is saved only on OK.
        /// </summary>
        private void InvokeAddLookupExternal(Package.Core.DataObjects.DOSaleProduct saleProduct)
        {
            // Create the category
            Package.Core.BusinessFacade.BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
            Package.Core.DataObjects.DOLookupExternal category = bfEnvironment.CreateLookupExternal(Package.Core.DataObjects.VehicleClass.NA, Package.Core.DataObjects.LookupExternalCollection.SalesPartCategory);

            // Use the standard lookup external dialog to display the category fields for editing and adding.
            MC3Controls.Dialog.LookupExternalBasic.EditLookupExternalDialog dlg = new MC3Controls.Dialog.LookupExternalBasic.EditLookupExternalDialog(this.CurrentUserContext, category);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The save comes before LookupExternalId is copied, so the product takes the id as
                // it stands after saving. Setting both the id and the object, then rebinding,
                // makes the view show the new category.
                bfEnvironment.SaveLookupExternal(null, category);
                saleProduct.CategoryId = category.LookupExternalId;
                saleProduct.Category = category;
                this.vwPassengerSaleProduct.Bind(saleProduct);
            }
        }

        #endregion

        #region Windows Form Designer generated code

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

        /// <summary>
        /// panel1 is added after the view, so it docks to the bottom first and the view fills the
        /// rest. The OK and Cancel buttons return those dialog results and serve as the Accept and
        /// Cancel buttons, so Enter and Escape close the dialog the same way. Equal minimum and
        /// maximum sizes of 580 by 480 fix the window size.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new MC3Controls.View.Base.AppButton();
            this.btnCancel = new MC3Controls.View.Base.AppButton();
            this.vwPassengerSaleProduct = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProduct();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 403);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(558, 35);
            this.panel1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Caption = "Save && Close";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(450, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 28);
            this.btnOK.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(350, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 28);
            this.btnCancel.TabIndex = 0;
            // 
            // passengerSale1
            // 
            this.vwPassengerSaleProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vwPassengerSaleProduct.Location = new System.Drawing.Point(3, 3);
            this.vwPassengerSaleProduct.Name = "PassengerSale1";
            this.vwPassengerSaleProduct.Size = new System.Drawing.Size(558, 400);
            this.vwPassengerSaleProduct.TabIndex = 0;
            this.vwPassengerSaleProduct.CommandInvoked += new Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.PassengerSale_CommandInvoked);
            // 
            // PassengerSaleProduct
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(564, 441);
            this.Controls.Add(this.vwPassengerSaleProduct);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(580, 480);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(580, 480);
            this.Name = "PassengerSaleProduct";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sale Product";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
