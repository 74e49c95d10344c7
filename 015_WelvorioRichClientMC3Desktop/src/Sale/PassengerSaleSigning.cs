/*
 * Hosts a signature request view for one sale in a fixed-size dialog, and turns the view's
 * commands into back-end calls. The view raises commands for a sale product row, which pass
 * through a wait-cursor wrapper to one dispatcher. The dispatcher handles four commands: request
 * by email or remote, resend, revoke, and open the document. Most of them save the sale, ask the
 * user to confirm, call BFTrade and then refresh the view. BindFormData stores the bound sale in
 * _sale and disables the view when the sale is read-only; the event viewer button later reads that
 * sale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;

////////////////////////////////////////////////////////////////////////////////////////////////////
namespace Welvorio.RichClient.MC3Desktop.Sale
{
    /// <summary>
    /// This class contains the electronic form signature request dialog.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public class PassengerSaleSigning : AppFormBase
    {
        #region variable declaration

        // ------------------------------------------------------------------------------------------
        // VARIABLES
        // ------------------------------------------------------------------------------------------

        private DOSale _sale = null;
        /// <summary>
        /// Designer container; it owns contextMenuStrip, which is built with it, so Dispose
        /// releases both.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Hosted view that lists the signature requests and raises CommandInvoked; it is wired to
        /// _view_CommandInvoked in InitializeComponent.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleSigning _view;
        private AppButton _btnCancel;
        private Panel panel2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        /// <summary>
        /// Opens the event viewer for the sale's latest signature request product.
        /// </summary>
        private AppButton _btnView;

        #endregion // variable declaration

        #region constructors

        // ------------------------------------------------------------------------------------------
        // CONSTRUCTORS
        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Default constructor used by designer. Intended to be hidden at runtime.
        /// </summary>
        public PassengerSaleSigning()
        {
            // Designer path: it builds only the controls, with no user context or sale, and does
            // not call InitializeComponentApp.
            InitializeComponent();
        }

        /// <summary>
        /// Normal constructor.
        /// </summary>
        /// <param name="userContext">User context.</param>
        /// <param name="sale">Sale to request signatures for.</param>
        public PassengerSaleSigning(ApplicationUserContext userContext, DOSale sale)
            : base(userContext, sale)
        {            
            // Controls must exist before InitializeComponentApp runs, so this order matters.
            InitializeComponent();
            InitializeComponentApp();
        }

        #endregion // constructors

        #region protected methods

        // ------------------------------------------------------------------------------------------
        // IMPLEMENTATION
        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Return the form caption.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            // Same caption whatever the data object is; it matches the Text set in
            // InitializeComponent.
            return Captions.Com_EfsSignatureRequestForm_Text;
        }

        /// <summary>
        /// Do not perform any persisting.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        /// <summary>
        /// Bind the sale to the view.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            // The base shows the sale in the hosted view (the signature request rows).
            base.BindFormData(dataObject);

            // A data object that is not a DOSale gives null here, so the read-only check below is
            // skipped.
            _sale = dataObject as DOSale;

            // --------------------------------------------------
            // If the sale is read-only, make sure controls are sync.
            // --------------------------------------------------
            if (_sale != null && GetBFTrade(CurrentUserContext).IsSaleReadOnly(_sale))
            {
                // With the view disabled, none of its commands can start a save or a signature
                // request on a locked sale.
                _view.Enabled = false;
                SetReadOnly();
            }
        }

        #endregion // protected methods

        #region private methods

        // ------------------------------------------------------------------------------------------
        // HANDLERS
        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Command invocated handler used to wait cursor dispatcher.
        /// </summary>
        private void _view_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Entry point wired to the view's CommandInvoked event; it only forwards to the
            // wait-cursor wrapper.
            view_CommandInvoked(sender, e);
        }

        /// <summary>
        /// Command invocated handler.
        /// </summary>
        private void view_CommandInvoked(object sender, CommandEventArgs e)
        {
            // A ValidationException from HandleUnallocatedFunds, or any back-end failure, leaves
            // the dispatcher through this try; the finally still restores the cursor before the
            // exception goes on to the caller.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                view_CommandInvokedAction(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Command invocated handler.
        /// </summary>
        private void view_CommandInvokedAction(object sender, CommandEventArgs e)
        {
            // The sale comes from the clicked product row, not from _sale, so each command works
            // on the sale that owns that row.
            DOSaleProduct saleProduct = e.DataObject as DOSaleProduct;
            DOSale sale = saleProduct.Sale;

            // --------------------------------------------------
            // Signature request delivery methods.
            // --------------------------------------------------
            if (e.Command == SaleProductDocumentPrintCommands.Invoice_RequestSignature_Email ||
                e.Command == SaleProductDocumentPrintCommands.Invoice_RequestSignature_Remote)
            {
                // Email and remote requests share one flow: save and rebind, align the sale type,
                // confirm the recipient, then create and send a new signature product.
                BFTrade bfTrade = GetBFTrade(CurrentUserContext);

                // --------------------------------------------------
                // Save the sale and refresh after the save has been made, in case anything
                // changed on back-end that prevents signing from requesting.
                // --------------------------------------------------
                bfTrade.SaveSale(null, sale);
                // Rebinding after the save makes the following type checks and prompts read the
                // sale as it stands after the save.
                Rebind(sale);

                // --------------------------------------------------
                // If sale type is selected and differs from current, reset.
                // --------------------------------------------------
                if (e.Command == SaleProductDocumentPrintCommands.Invoice_RequestSignature_Email &&
                    sale.SaleTypeEnum != SaleType.Person)
                {
                    // Answering No leaves without a request, but the save above has already been
                    // done.
                    if (ShowMessage(Captions.Com_Message_Confimration, Captions.Message_PassengerSignConfirmSaleTypePerson, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                    {
                        return;
                    }

                    // The new type is saved to the back-end before the request is built, and is
                    // also copied onto the signature product further down.
                    sale.SaleTypeEnum = SaleType.Person;
                    bfTrade.SaveSale(null, sale);
                    Rebind(sale);
                }
                // Remote requests need a company sale, in the same way as email requests need a
                // person sale; each branch only fires for its own command.
                if (e.Command == SaleProductDocumentPrintCommands.Invoice_RequestSignature_Remote &&
                    sale.SaleTypeEnum != SaleType.Company)
                {
                    if (ShowMessage(Captions.Com_Message_Confimration, Captions.Message_PassengerSignConfirmSaleTypeCompany, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                    {
                        return;
                    }

                    // The new type is set, saved and rebound before the request is built, in the
                    // same order as the email branch.
                    sale.SaleTypeEnum = SaleType.Company;
                    bfTrade.SaveSale(null, sale);
                    Rebind(sale);
                }

                // --------------------------------------------------
                // One more warning popup to confirm recipient.
                // --------------------------------------------------
                if (ShowMessage(Captions.Com_Message_Confimration,
                    Captions.Message_PassengerSignConfirmRecipientPrefix +
                        sale.PrimaryCustomer.Caption +
                        Captions.Message_PassengerSignConfirmRecipientMiddle +
                        sale.PrimaryCustomer.PrimaryEmail +
                        Captions.Message_PassengerSignConfirmRecipientSuffix,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                {
                    // Last chance to cancel: the prompt shows the primary customer's caption and
                    // primary email between the three caption pieces.
                    return;
                }

                // --------------------------------------------------
                // Create a new signature based on selections.
                // --------------------------------------------------
                saleProduct = bfTrade.CreateSaleProductDocumentSignature(sale);
                // The newly created product gets the sale's current type, which by now is Person
                // for email and Company for remote.
                saleProduct.DocumentSignatureSaleType = sale.SaleTypeEnum;

                // --------------------------------------------------
                // Submit signing request for processing.
                // --------------------------------------------------
                bfTrade.SendSigningRequest(saleProduct);

                // --------------------------------------------------
                // Confirm to user.
                // --------------------------------------------------
                ShowMessage(Captions.Com_Message_Confimration, Captions.Message_SignatureRequestConfirm,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // --------------------------------------------------
                // Refresh signing requests.
                // --------------------------------------------------
                _view.RefreshForm();
            }

            // --------------------------------------------------
            // Resend request.
            // --------------------------------------------------
            else if (e.Command == SaleProductDocumentPrintCommands.Invoice_RequestSignature_Resend)
            {
                // Resend works on the existing product from the row; no new signature product is
                // created.
                BFTrade bfTrade = GetBFTrade(CurrentUserContext);

                // --------------------------------------------------
                // Let the user confirm any unallocated funds.
                // --------------------------------------------------
                HandleUnallocatedFunds(sale);

                // --------------------------------------------------
                // Save the sale on back-end before resending the request.
                // --------------------------------------------------
                bfTrade.SaveSale(null, sale);
                // Reached only when there are no unallocated funds or the user accepted them;
                // otherwise the exception from HandleUnallocatedFunds skips this save.
                Rebind(sale);

                // --------------------------------------------------
                // Confirm resend request.
                // --------------------------------------------------
                if (ShowMessage(Captions.Com_Message_Confimration,
                    Captions.Message_SignatureResendConfirm,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                {
                    // Refreshes the view even on No, because the sale was already saved and
                    // rebound above.
                    _view.RefreshForm();
                    return;
                }

                // --------------------------------------------------
                // Resend signature.
                // --------------------------------------------------
                Cursor.Current = Cursors.WaitCursor;
                // The product from the clicked row is resent.
                bfTrade.ResendSigningRequest(saleProduct);
                _view.RefreshForm();
                // This resets the cursor on success only; the outer finally also restores it if
                // the resend throws.
                Cursor.Current = Cursors.Default;
            }

            // --------------------------------------------------
            // Revoke request.
            // --------------------------------------------------
            else if (e.Command == SaleProductDocumentPrintCommands.Invoice_RequestSignature_Revoke)
            {
                // Asks for a revoke reason, starting from empty text.
                CustomTextDialog customText = new CustomTextDialog(
                    Captions.Message_SignatureRequestRevokeTitle,
                    Captions.Message_SignatureRequestRevokePrompt, string.Empty);
                // With blank values disabled and the limit set to 1024 characters below, the
                // reason passed to RevokeSigningRequest is not blank and stays within that limit.
                customText.DisableBlankValues = true;
                customText.MaxCharCount = 1024;

                // --------------------------------------------------
                // Request and handle revoke request.
                // --------------------------------------------------
                if (customText.ShowDialog(this) == DialogResult.OK)
                {
                    // Cancelling the text dialog skips this block, so nothing is revoked and the
                    // view is not refreshed.
                    BFTrade bfTrade = GetBFTrade(CurrentUserContext);
                    Cursor.Current = Cursors.WaitCursor;
                    // The entered reason is sent together with the product from the clicked row.
                    bfTrade.RevokeSigningRequest(saleProduct, customText.TextValue);
                    ShowMessage(Captions.Com_Message_Confimration, Captions.Message_SignatureRequestRevokeConfirm,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The refresh comes after the confirmation box, so the updated request status
                    // shows once the user closes it.
                    _view.RefreshForm();
                    Cursor.Current = Cursors.Default;
                }
            }

            // --------------------------------------------------
            // View document.
            // --------------------------------------------------
            else if (e.Command == SaleProductDocumentPrintCommands.Invoice_RequestSignature_Open)
            {
                // The browser form is built for the clicked product; this command does no save and
                // asks for no confirmation.
                DocumentBrowserForm documentBrowserForm =
                    new DocumentBrowserForm(CurrentUserContext, saleProduct);
                LaunchForm(documentBrowserForm, saleProduct);
            }
        }

        /// <summary>
        /// Determine if there are unallocated funds.  If so, prompt user if
        /// they should continue.
        /// </summary>
        private void HandleUnallocatedFunds(DOSale sale)
        {
            // Any non-zero unallocated balance, positive or negative, triggers the prompt; exactly
            // zero lets the caller go on silently.
            if (sale.SummaryBalanceUnallocated != decimal.Zero)
            {
                // The general configuration supplies the base currency shown with the amount.
                DOConfigGeneral configGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
                // Example: an unallocated balance of 25.50 goes into the first caption's format
                // slots together with the base currency display string, and the second caption is
                // then appended.
                string unallocatedMessage = string.Format(Captions.Message_PassengerSignUnallocatedFunds1,
                    configGeneral.BaseCurrency.DisplayString, sale.SummaryBalanceUnallocated);
                if (ShowMessage(Captions.Important, unallocatedMessage+Captions.Message_PassengerSignUnallocatedFunds2,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    // Throwing instead of returning stops the resend branch before its save, so
                    // callers need no separate result check.
                    throw new ValidationException(Captions.Message_PassengerSignUnallocatedFunds3);
                }
            }
        }

        /// <summary>
        /// Event Viewer click event.
        /// </summary>
        private void _btnView_Click(object sender, EventArgs e)
        {
            // Uses the sale stored by BindFormData and takes its latest DocumentSignatureRequest
            // product.
            DOSaleProduct saleProduct = _sale.GetLatestSaleProduct(ProductClass.DocumentSignatureRequest);
            // A sale without any signature request product makes the button do nothing.
            if (saleProduct != null)
            {
                SystemEventViewerForm form = new SystemEventViewerForm(CurrentUserContext, saleProduct);
                // The viewer is built for the product but launched with the owner contact as its
                // data object.
                LaunchForm(form, CurrentUserContext.OwnerContact);
            }
        }

        /// <summary>
        /// Dispose the form and sub components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container here; base.Dispose releases the rest of the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // private methods
        #region component designer code

        // ------------------------------------------------------------------------------------------
        // COMPONENT DESIGNER CODE
        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// Initialize controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this._btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this._view = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleSigning();
            this.panel2 = new System.Windows.Forms.Panel();
            this._btnView = new AppButton();
            this.panel1.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._btnView);
            this.panel1.Controls.Add(this._btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 443);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(398, 35);
            this.panel1.TabIndex = 1;
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Caption = Captions.Com_ButtonNameCaption_Close;
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(290, 3);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(92, 28);
            this._btnCancel.TabIndex = 1;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 10);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(57, 6);
            // 
            // _view
            // 
            this._view.Dock = System.Windows.Forms.DockStyle.Fill;
            this._view.Location = new System.Drawing.Point(3, 3);
            this._view.Name = "_view";
            this._view.Size = new System.Drawing.Size(392, 434);
            this._view.TabIndex = 0;
            this._view.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this._view_CommandInvoked);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._view);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(398, 440);
            this.panel2.TabIndex = 2;
            // 
            // _btnView
            // 
            this._btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnView.Caption = Captions.Com_ButtonNameCaption_EventViewer;
            this._btnView.Location = new System.Drawing.Point(14, 3);
            this._btnView.Name = "_btnView";
            this._btnView.Size = new System.Drawing.Size(112, 26);
            this._btnView.TabIndex = 3;
            this._btnView.Click += _btnView_Click;
            // 
            // PassengerSaleSigning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 481);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(420, 520);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 520);
            this.Name = "PassengerSaleSigning";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = Captions.Com_EfsSignatureRequestForm_Text;
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion // Designer generated code.
    }
}
