/*
 * Hosts a purchase invoice search that fills the whole form. BindFormData loads the search under a
 * wait cursor, and afterwards restores whatever cursor was showing before. When the search asks
 * for a form, it raises CreateFormCommandInvoked, and the handler returns the form built by
 * Home.CreateForm from the command. Only the data constructor turns on the search's cancel option.
 */
namespace Welvorio.RichClient.MC3Desktop.Accounting
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Welvorio.RichClient.MC3Controls.View.Accounting;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.Common;

    public class PurchaseInvoiceInboxForm : AppFormBase
    {

        #region PurchaseInvoiceInboxForm()

        public PurchaseInvoiceInboxForm()
        {
            //
            // Required for Windows Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region PurchaseInvoiceInboxForm(userContext, contact)

        public PurchaseInvoiceInboxForm(ApplicationUserContext userContext, DOContactBase contact) : base(userContext, contact)
        {
            //
            // Required for Windows Forms Class Composition Designer support
            //
            InitializeComponent();
            InitializeComponentApp();

            // Set after InitializeComponent, because the search control does not exist before it.
            this._PurchaseInvoiceSearch.ShowCancel = true;
        }

        #endregion

        #region OnFormClosing(e)

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

        #endregion

        #region GetFormCaption(dataObject)

        protected override string GetFormCaption(DOBase dataObject)
        {
            return MessageResourceManager.GetMessage("PurchaseInvoiceUnpaidInboxForm");
        }

        #endregion

        #region BindFormData(dataObject)

        /// <summary>
        /// Keeps the previous cursor rather than resetting to Default, so a cursor set by a caller
        /// survives the load. The finally block restores it even when PopulateForm throws.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            Cursor currentCursor = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this._PurchaseInvoiceSearch.PopulateForm();
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }

        #endregion

        #region HandlePurchaseInvoiceSearchCommandInvoked(sender, e)

        /// <summary>
        /// Returns the created form to the search control that raised the event, instead of showing
        /// it here.
        /// </summary>
        private AppFormBase HandlePurchaseInvoiceSearchCommandInvoked(object sender, CommandEventArgs e)
        {
            return Home.CreateForm(this.CurrentUserContext, e);
        }

        #endregion

        #region Dispose(disposing)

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

        #endregion

        // Component Designer Generated Code

        #region Private Members

        private IContainer components;

        private PurchaseInvoiceSearch _PurchaseInvoiceSearch;

        #endregion

        #region InitializeComponent()

        /// <summary>
        /// Docks the search across the form and sets an 800 by 560 minimum size.
        /// </summary>
        private void InitializeComponent()
        {
            this._PurchaseInvoiceSearch = new PurchaseInvoiceSearch();

            this.SuspendLayout();
            
            this._PurchaseInvoiceSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PurchaseInvoiceSearch.Location = new System.Drawing.Point(3, 3);
            this._PurchaseInvoiceSearch.Name = "_PurchaseInvoiceSearch";
            this._PurchaseInvoiceSearch.Size = new System.Drawing.Size(778, 516);
            this._PurchaseInvoiceSearch.TabIndex = 0;
            this._PurchaseInvoiceSearch.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(this.HandlePurchaseInvoiceSearchCommandInvoked);
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 522);
            this.Controls.Add(this._PurchaseInvoiceSearch);
            this.MinimumSize = new System.Drawing.Size(800, 560);
            this.Name = "_PurchaseInvoiceInboxForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Purchase Invoice Inbox";
            
            this.ResumeLayout(false);
        }

        #endregion

    }
}
