/*
 * Shows the document signing requests for a bound data object and lets the user send, resend,
 * cancel or view them, or open an audit trail. The embedded signing view raises command events,
 * which pass through a wait-cursor wrapper into a dispatcher that calls the trade business facade
 * and then refreshes the view. The bound object is kept in a field set by the constructor and
 * again on binding, and both binding and the audit-trail button use it to fetch signing requests.
 * The designer layout creates the view and buttons that binding and the handlers work with.
 */
using Framework = GarveRo;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Tools;
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>
    /// Represents a form that allows e-signing information to be viewed.
    /// </summary>
    public class DocumentSigningForm : AppFormBase
    {
        #region Private Members
        /// <summary>
        /// The bound data object, whatever DOBase the form was given; signing requests are looked
        /// up against it in BindFormData and UxSignaturesButtonClick.
        /// </summary>
        private DOBase _contact;
        private IContainer components;
        private Panel _pnlButtons;
        private DocumentSigningView _uxDocumentSigningView;
        private AppButton _uxCancelButton;
        private Panel _uxViewPanel;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripSeparator toolStripSeparatorCommunication;
        /// <summary>
        /// Despite its name, this button is captioned "View Audit Trail" and wired to
        /// UxSignaturesButtonClick; binding enables it only when requests exist.
        /// </summary>
        private AppButton _uxResendButton;
        #endregion

        #region Construction
        /// <summary>
        /// Creates the form for designer support.
        /// </summary>
        public DocumentSigningForm()
        {
            // Only builds the controls; with no user context or data object, no binding or facade
            // call can be made.
            InitializeComponent();
        }

        /// <summary>
        /// This form requires a custom constructor because raising the
        /// CommandInvokedEvent requires a DataObject, which was not provided in the
        /// default constructor. This constructor requires a login context 
        /// and a DataObject.
        /// </summary>
        /// <param name="userContext">The user's application user context.</param>
        /// <param name="dataObject">The DataObject whose signing requests are shown.</param>
        public DocumentSigningForm(ApplicationUserContext userContext, DOBase dataObject)
            : base(userContext, dataObject)
        {
            // Stored before layout so the field holds the passed object from construction onward,
            // not only after BindFormData.
            _contact = dataObject;
            InitializeComponent();
            // Called once the designer layout has created the controls.
            this.InitializeComponentApp();
        }
        #endregion

        #region Instance Method Overrides
        protected override string GetFormCaption(DOBase dataObject)
        {
            // The caption is the same resource string for every data object; the argument is
            // ignored.
            return Properties.Resources.DataObjectDocumentSigning;
        }

        /// <summary>
        /// This method is not required for this operation.
        /// </summary>
        /// <param name="originalDataObject">The original, unmodified DataObject from the database.</param>
        /// <param name="currentDataObject">The current version of the DataObject, with 
        /// modifications.</param>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        /// <summary>
        /// This is how the form loads the default view.
        /// </summary>
        /// <param name="dataObject">The DataObject being bound to the current view.</param>
        protected override void BindFormData(DOBase dataObject)
        {
            _contact = dataObject;
            _uxDocumentSigningView.Bind(_contact);
            // Fetched only to decide the button state; note the flag here is false, while the
            // audit-trail handler passes true.
            DOBaseCollection signingRequests = GetBFTrade(CurrentUserContext).GetSigningRequests(_contact, false);

            // With zero requests returned, the audit-trail button is disabled, so its handler is
            // reached only when this lookup found at least one.
            _uxResendButton.Enabled = signingRequests.Count > 0;
        }
        #endregion

        #region Private Event Handlers
        /// <summary>
        /// This handler is called when user uses a DocumentSigningView CommandButton.
        /// </summary>
        /// <param name="sender">The object that initiated the event.</param>
        /// <param name="eventArgs">The event arguments raised.</param>
        private void UxDocumentSigningViewCommandInvoked(object sender, CommandEventArgs eventArgs)
        {
            // Forwards to the wrapper so every command runs under the wait cursor.
            this.OnUxDocumentSigningViewCommandInvoked(sender, eventArgs);
        }

        /// <summary>
        /// Processes the CommandInvoked event for this form by using sub-methods to
        /// handle individual commands.
        /// </summary>
        /// <param name="sender">The object that initiated the event.</param>
        /// <param name="eventArgs">The event arguments raised.</param>
        private void OnUxDocumentSigningViewCommandInvoked(object sender, CommandEventArgs eventArgs)
        {
            try
            {
                // The finally block restores the default cursor even when processing returns early
                // or throws.
                Cursor.Current = Cursors.WaitCursor;
                this.ProcessCommandInvocation(sender, eventArgs);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// This method processes the commands invoked by the user, allowing the user to 
        /// send, resend, cancel or view a signing request.
        /// </summary>
        /// <param name="sender">The object that initiated the command.</param>
        /// <param name="eventArgs">The event arguments raised.</param>
        private void ProcessCommandInvocation(object sender, CommandEventArgs eventArgs)
        {
            // All command branches below read this request and its type, sale and activity.
            DOSigningRequest signingRequest = eventArgs.DataObject as DOSigningRequest;

            // Create and Update share one path: an active request is resent, an inactive one leads
            // to a new request being created for its sale or activity.
            if (eventArgs.Command == Framework.Presentation.Commands.Create || eventArgs.Command == Framework.Presentation.Commands.Update)
            {
                BFTrade bfTrade = GetBFTrade(this.CurrentUserContext);
                if (signingRequest.Active)
                {
                    // For sale requests the sale is reloaded by id so the request's sale type can
                    // be applied to it.
                    if (signingRequest.SigningRequestType == SigningRequestType.Sale)
                    {
                        DOSale sale = bfTrade.SelectSale(signingRequest.Sale.Id, false);

                        // An Undefined sale type skips this prompt; otherwise declining returns at
                        // once, without the view refresh the resend prompt below does.
                        if (signingRequest.SaleType != SaleType.Undefined)
                        {
                            if (ShowMessage(Properties.Resources.ProductDisplayName, $"Current sale type is {signingRequest.SaleType.ToString()}. Are you wish to change the sale type?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            {
                                return;
                            }

                            sale.SaleTypeEnum = signingRequest.SaleType;
                        }
                    }

                    // Declining the resend refreshes the view before returning.
                    if (ShowMessage(Properties.Resources.ProductDisplayName, Properties.Resources.QuestionResendSigningRequest, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        _uxDocumentSigningView.RefreshForm();
                        return;
                    }

                    // This inner cursor is reset here, and the outer finally resets it again.
                    Cursor.Current = Cursors.WaitCursor;
                    bfTrade.ResendSigningRequest(signingRequest);
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    // The recipient depends on the request type: the sale's primary customer, or
                    // the activity's customer; any other type leaves it null.
                    DOContactBase contact = null;
                    switch (signingRequest.SigningRequestType)
                    {
                        case SigningRequestType.Sale:
                            contact = signingRequest.Sale.PrimaryCustomer;
                            break;
                        case SigningRequestType.Activity:
                            contact = signingRequest.Activity.Customer;
                            break;
                    }

                    // The confirmation names the recipient by caption and primary email, so the
                    // user sees where the request will go.
                    if (ShowMessage(Properties.Resources.ProductDisplayName, $"Are you sure you want to send a document signing request to {contact.Caption} at {contact.PrimaryEmail}?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        return;
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    // The facade is given the sale or activity itself, not the inactive request
                    // object.
                    switch (signingRequest.SigningRequestType)
                    {
                        case SigningRequestType.Sale:
                            bfTrade.CreateSigningRequest(signingRequest.Sale);
                            break;
                        case SigningRequestType.Activity:
                            bfTrade.CreateSigningRequest(signingRequest.Activity);
                            break;
                    }
                    Cursor.Current = Cursors.Default;
                }

                // Resend and create end with the same success message and view refresh.
                ShowMessage(Properties.Resources.ProductDisplayName, Properties.Resources.SigningRequestSent, MessageBoxButtons.OK, MessageBoxIcon.Information);
                _uxDocumentSigningView.RefreshForm();
                return;
            }

            if (eventArgs.Command == Framework.Presentation.Commands.Delete)
            {
                // The request itself fills the placeholder in the cancel question, so its string
                // form is what the user sees.
                if (ShowMessage(Properties.Resources.ProductDisplayName, string.Format(Properties.Resources.QuestionCancelSigningRequest, signingRequest), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // After the yes/no question, a second dialog asks for a cancellation reason,
                    // starting empty.
                    CustomTextDialog textDialog = new CustomTextDialog(Properties.Resources.DialogCancelSigningRequest, Properties.Resources.DialogPromptCancelSigningRequest, string.Empty);
                    // Blank reasons are refused and the text is capped at 1024 characters; closing
                    // the dialog without OK leaves the request untouched.
                    textDialog.DisableBlankValues = true;
                    textDialog.MaxCharCount = 1024;

                    if (textDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        BFTrade bfTrade = GetBFTrade(this.CurrentUserContext);

                        Cursor.Current = Cursors.WaitCursor;
                        // The entered reason is sent with the cancellation.
                        bfTrade.CancelSigningRequest(signingRequest, textDialog.TextValue, false);

                        ShowMessage(Properties.Resources.ProductDisplayName, Properties.Resources.InformationSigningRequestCancelled, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _uxDocumentSigningView.RefreshForm();
                        // The wait cursor is cleared only after the message and refresh have run.
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            else if (eventArgs.Command == Framework.Presentation.Commands.View)
            {
                // View opens the document browser for the request, launched with the request as
                // its data object.
                DocumentBrowserForm form = new DocumentBrowserForm(this.CurrentUserContext, signingRequest);
                this.LaunchForm(form, signingRequest);
            }
        }

        /// <summary>
        /// Shows the SystemEventViewerForm passing the most recent SigningRequest as the DataObject.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UxSignaturesButtonClick(object sender, EventArgs e)
        {
            // Here the flag is true, unlike the lookup in BindFormData; a null or empty result
            // simply does nothing.
            var signingRequests = GetBFTrade(this.CurrentUserContext).GetSigningRequests(_contact, true);

            if (signingRequests != null && signingRequests.Count > 0)
            {
                // The first request in the returned order is taken; which request that is rests on
                // the ordering GetSigningRequests gives.
                DOSigningRequest signingRequest = (DOSigningRequest)signingRequests.First();
                SystemEventViewerForm systemEventViewerForm = new SystemEventViewerForm(this.CurrentUserContext, signingRequest);
                // The viewer receives the signing request in its constructor, but is launched with
                // the user context's owner contact as the data object.
                this.LaunchForm(systemEventViewerForm, this.CurrentUserContext.OwnerContact);
            }
        }
        #endregion

        #region Instance Method Overrides
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, then the base class
            // disposes the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._uxCancelButton = new AppButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparatorCommunication = new System.Windows.Forms.ToolStripSeparator();
            this._uxDocumentSigningView = new MC3Controls.View.Tools.DocumentSigningView();
            this._uxViewPanel = new System.Windows.Forms.Panel();
            this._uxResendButton = new AppButton();
            this._pnlButtons.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this._uxViewPanel.SuspendLayout();
            this.SuspendLayout();
            this._pnlButtons.Controls.Add(this._uxResendButton);
            this._pnlButtons.Controls.Add(this._uxCancelButton);
            this._pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlButtons.Location = new System.Drawing.Point(3, 443);
            this._pnlButtons.Name = "_pnlButtons";
            this._pnlButtons.Size = new System.Drawing.Size(398, 35);
            this._pnlButtons.TabIndex = 1;
            this._uxCancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._uxCancelButton.Caption = "Close";
            this._uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._uxCancelButton.Location = new System.Drawing.Point(290, 3);
            this._uxCancelButton.Name = "_uxCancelButton";
            this._uxCancelButton.Size = new System.Drawing.Size(92, 28);
            this._uxCancelButton.TabIndex = 1;
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparatorCommunication});
            this.contextMenuStrip.Name = "_uxCommunicationContextMenu";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 10);
            this.toolStripSeparatorCommunication.Name = "toolStripSeparatorCommunication";
            this.toolStripSeparatorCommunication.Size = new System.Drawing.Size(57, 6);
            this._uxDocumentSigningView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uxDocumentSigningView.Location = new System.Drawing.Point(3, 3);
            this._uxDocumentSigningView.Name = "_uxDocumentSigningView";
            this._uxDocumentSigningView.Size = new System.Drawing.Size(392, 434);
            this._uxDocumentSigningView.TabIndex = 0;
            this._uxDocumentSigningView.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.UxDocumentSigningViewCommandInvoked);
            this._uxViewPanel.Controls.Add(this._uxDocumentSigningView);
            this._uxViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uxViewPanel.Location = new System.Drawing.Point(3, 3);
            this._uxViewPanel.Name = "_uxViewPanel";
            this._uxViewPanel.Padding = new System.Windows.Forms.Padding(3);
            this._uxViewPanel.Size = new System.Drawing.Size(398, 440);
            this._uxViewPanel.TabIndex = 2;
            this._uxResendButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._uxResendButton.Caption = "View Audit Trail";
            this._uxResendButton.Location = new System.Drawing.Point(14, 3);
            this._uxResendButton.Name = "_uxResendButton";
            this._uxResendButton.Size = new System.Drawing.Size(112, 26);
            this._uxResendButton.TabIndex = 3;
            this._uxResendButton.Click += new System.EventHandler(UxSignaturesButtonClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._uxCancelButton;
            this.ClientSize = new System.Drawing.Size(404, 481);
            this.Controls.Add(this._uxViewPanel);
            this.Controls.Add(this._pnlButtons);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(420, 520);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 520);
            this.Name = "DocumentSigningForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Document Signing";
            this._pnlButtons.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this._uxViewPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
