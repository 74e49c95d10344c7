/*
 * Shows the header of a purchase invoice: supplier name and supplier address as read-only labels,
 * and the invoice date and reference as editable fields. Bind copies values from an invoice into
 * the controls, and Fill copies the two editable values back. Bind remembers the invoice it was
 * given and keeps IsBinding set while it assigns control values.
 */
using System.ComponentModel;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// Both Bind and Fill accept a general DOBase and act only when it is a DOAccPurchaseInvoice.
    /// </summary>
    public class PurchaseInvoiceHeader : AppViewBase
    {
        #region Fields
        private System.Windows.Forms.Panel pHeaderPanel;
        private AppGroupBox pHeaderGroupBox;
        private AppLabel pSupplierNameLabel;
        private AppLabel pCustomerLabel;
        private AppLabel pDisplayAddress;
        private AppTextBox pTransactionName;
        private AppDateTimeBox pInvoiceDate;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the invoice from the most recent successful Bind; nothing in this class reads it
        /// back.
        /// </summary>
        private DOAccPurchaseInvoice pInvoice;
        #endregion

        #region Constructors
        public PurchaseInvoiceHeader()
        {
            InitializeComponent();
        }
        #endregion

        #region Base methods
        /// <summary>
        /// The overridden Dispose method which disposes
        /// any unmanaged resources.
        /// </summary>
        /// <param name="disposing">A boolean value that indicated
        /// whether to dispose of the unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            //If disposing equals true, dispose all managed
            // and unmanaged resources.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            //Call the base class implementation.
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.pHeaderPanel = new System.Windows.Forms.Panel();
            this.pHeaderGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.pCustomerLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pSupplierNameLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pDisplayAddress = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pTransactionName = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.pInvoiceDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.pHeaderPanel.SuspendLayout();
            this.pHeaderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pHeaderPanel
            // 
            this.pHeaderPanel.Controls.Add(this.pHeaderGroupBox);
            this.pHeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.pHeaderPanel.Name = "pHeaderPanel";
            this.pHeaderPanel.Size = new System.Drawing.Size(809, 304);
            this.pHeaderPanel.TabIndex = 0;
            // 
            // pHeaderGroupBox
            // 
            this.pHeaderGroupBox.Controls.Add(this.pTransactionName);
            this.pHeaderGroupBox.Controls.Add(this.pInvoiceDate);
            this.pHeaderGroupBox.Controls.Add(this.pDisplayAddress);
            this.pHeaderGroupBox.Controls.Add(this.pCustomerLabel);
            this.pHeaderGroupBox.Controls.Add(this.pSupplierNameLabel);
            this.pHeaderGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pHeaderGroupBox.Location = new System.Drawing.Point(0, 0);
            this.pHeaderGroupBox.Name = "pHeaderGroupBox";
            this.pHeaderGroupBox.Size = new System.Drawing.Size(809, 304);
            this.pHeaderGroupBox.TabIndex = 0;
            this.pHeaderGroupBox.TabStop = false;
            this.pHeaderGroupBox.Text = "Purchase Invoice";
            // 
            // pCustomerLabel
            // 
            this.pCustomerLabel.Caption = "Supplier:";
            this.pCustomerLabel.HelpTopic = null;
            this.pCustomerLabel.Location = new System.Drawing.Point(20, 30);
            this.pCustomerLabel.Name = "pCustomerLabel";
            this.pCustomerLabel.Size = new System.Drawing.Size(134, 24);
            this.pCustomerLabel.TabIndex = 0;
            this.pCustomerLabel.TabStop = false;
            // 
            // pSupplierNameLabel
            // 
            this.pSupplierNameLabel.HelpTopic = null;
            this.pSupplierNameLabel.Location = new System.Drawing.Point(160, 30);
            this.pSupplierNameLabel.Name = "pSupplierNameLabel";
            this.pSupplierNameLabel.Size = new System.Drawing.Size(200, 24);
            this.pSupplierNameLabel.TabIndex = 1;
            this.pSupplierNameLabel.TabStop = false;
            // 
            // pDisplayAddress
            // 
            this.pDisplayAddress.HelpTopic = null;
            this.pDisplayAddress.Location = new System.Drawing.Point(160, 60);
            this.pDisplayAddress.Name = "pDisplayAddress";
            this.pDisplayAddress.Size = new System.Drawing.Size(200, 84);
            this.pDisplayAddress.TabIndex = 10;
            this.pDisplayAddress.TabStop = false;
            // 
            // pTransactionName
            // 
            this.pTransactionName.Caption = "Reference";
            this.pTransactionName.Location = new System.Drawing.Point(440, 60);
            this.pTransactionName.Name = "pTransactionName";
            this.pTransactionName.Size = new System.Drawing.Size(340, 24);
            this.pTransactionName.TabIndex = 12;
            this.pTransactionName.TextBoxHeight = 24;
            // 
            // pInvoiceDate
            // 
            this.pInvoiceDate.Caption = "Invoice date";
            this.pInvoiceDate.CustomFormat = null;
            this.pInvoiceDate.Location = new System.Drawing.Point(440, 30);
            this.pInvoiceDate.Name = "pInvoiceDate";
            this.pInvoiceDate.Size = new System.Drawing.Size(340, 24);
            this.pInvoiceDate.TabIndex = 11;
            // 
            // PurchaseInvoiceHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.pHeaderPanel);
            this.Name = "PurchaseInvoiceHeader";
            this.Size = new System.Drawing.Size(809, 304);
            this.Controls.SetChildIndex(this.pHeaderPanel, 0);
            this.pHeaderPanel.ResumeLayout(false);
            this.pHeaderGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


        #region Properties
        private DOAccPurchaseInvoice Invoice
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return pInvoice;}
            [System.Diagnostics.DebuggerStepThrough]
            set {pInvoice = value;}
        }
        #endregion


        #region Public methods
        /// <summary>
        /// Bind it to the given invoice data object, fill the given textboxes
        /// </summary>
        /// <param name="doBase"></param>
        public override void Bind(DOBase doBase)
        {
            // When the argument is null or another DOBase type, Bind does nothing and the controls
            // keep their previous values.
            DOAccPurchaseInvoice invoice = doBase as DOAccPurchaseInvoice;
            if(invoice != null)
            {
                try
                {
                    // The finally block clears IsBinding even if one of the assignments below
                    // throws, so the flag never stays set after Bind returns.
                    this.IsBinding = true;
                    this.Invoice = invoice;

                    this.GetBFEnvironment(this.CurrentUserContext);
                    this.GetBFCompany(this.CurrentUserContext);

                    // The supplier name is only displayed, and Fill never writes it back.
                    this.pSupplierNameLabel.Caption = invoice.SupplierName;
                    this.pInvoiceDate.Value = invoice.InvoiceDate;
                    this.pTransactionName.Value = invoice.Reference;

                    // The address is only set when a supplier is attached; without a supplier
                    // the label is cleared.
                    if (invoice.Supplier != null)
                        this.pDisplayAddress.Caption = invoice.Supplier.PhysicalAddressMultiline;
                    else
                        this.pDisplayAddress.Caption = string.Empty;
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Writes back only the invoice date and reference, because the supplier name and address
        /// are read-only labels. Any argument that is not a DOAccPurchaseInvoice is ignored.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOAccPurchaseInvoice invoice = doBase as DOAccPurchaseInvoice;
            if(invoice != null)
            {
                invoice.InvoiceDate = this.pInvoiceDate.Value;
                invoice.Reference = this.pTransactionName.Value;
            }
        }
        #endregion
    }
}
