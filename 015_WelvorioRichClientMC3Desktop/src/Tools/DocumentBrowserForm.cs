/*
 * Shows the documents stored for one data object in a document list, for a form opened with a user
 * context and that object. GetFormCaption builds the title from the object. BindFormData asks
 * BFAzure for the object's directory reference and its file size and file count limits, sets them
 * on the list, adjusts the list for certain object types, and then refreshes it. Commands raised
 * by the list go through a handler that shows a wait cursor around the inner handler.
 */
namespace Welvorio.RichClient.MC3Desktop.Tools
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.BusinessUtilities.Session;

    public class DocumentBrowserForm : AppFormBase
    {
        #region Form Designer

        private System.ComponentModel.IContainer components;
        private AppDocumentList DocumentList;
        private AppButton CancelButton;

        /// <summary>
        /// Builds the controls only; the application constructor also runs InitializeComponentApp
        /// with a user context and related object.
        /// </summary>
        public DocumentBrowserForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for the form when used in the application
        /// </summary>
        public DocumentBrowserForm(ApplicationUserContext userContext, DOBase relatedObject)
            :base(userContext, relatedObject)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        /// <summary>
        /// A null object or an employee contact gets the plain caption. Any other object has its
        /// Caption inserted into the bound caption format. For example, a DOContactBase whose
        /// ContactType is Employee skips the format and returns the plain caption.
        /// </summary>
        protected override String GetFormCaption(
            DOBase dataObject)
        {
            if (dataObject != null)
            {
                DOContactBase contactBase = dataObject as DOContactBase;
                if (contactBase == null || (contactBase.ContactType != ContactType.Employee))
                {
                    return String.Format(CultureInfo.CurrentCulture, CommonText.DocumentBrowserFormCaptionBindData, dataObject.Caption);
                }
            }
            return CommonText.DocumentBrowserFormCaption;
        }

        protected override void BindFormData(
            DOBase dataObject)
        {
            // The previous cursor is saved so the finally block can restore it even if a BFAzure
            // lookup throws.
            Cursor savedCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                BFAzure azureEnvironment = GetBFAzure(CurrentUserContext);
                DocumentList.DirectoryReference = azureEnvironment.GetDirectoryReference(dataObject);
                DocumentList.MaxFileSize = azureEnvironment.GetMaxFileSize(dataObject);
                DocumentList.MaxFileCount = azureEnvironment.GetMaxFileCount(dataObject);

                // The two type checks are independent. A sale product has file actions disabled
                // and is also filtered by its Id as text, while a signing request only has its
                // file actions disabled.
                if (dataObject is DOSaleProduct)
                {
                    DocumentList.DisableFileActions();
                    DocumentList.ApplyFilter(dataObject.Id.ToString());
                }

                if (dataObject is DOSigningRequest)
                {
                    DocumentList.DisableFileActions();
                }

                // Refreshing comes last so it uses the directory, limits and filter set above.
                DocumentList.RefreshFiles();
            }
            finally
            {
                Cursor.Current = savedCursor;
            }
        }

        private void AppDocumentList_CommandInvoked(object sender, CommandEventArgs e)
        {
            CommandInvokedHandler(sender, e);
        }

        /// <summary>
        /// The finally block sets the default cursor, not the one shown before the command, whether
        /// or not the inner handler throws.
        /// </summary>
        private void CommandInvokedHandler(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                CommandInvokedHandlerInternal(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void CommandInvokedHandlerInternal(object sender, CommandEventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, never from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DocumentList = new AppDocumentList();
            CancelButton = new AppButton();
            SuspendLayout();

            DocumentList.DirectoryReference = null;
            DocumentList.Dock = System.Windows.Forms.DockStyle.Fill;
            DocumentList.Location = new System.Drawing.Point(3, 3);
            DocumentList.MaxFileCount = 0;
            DocumentList.MaxFileSize = 0L;
            DocumentList.Name = CommonText.AppDocumentListName;
            DocumentList.Size = new System.Drawing.Size(778, 455);
            DocumentList.TabIndex = 0;
            DocumentList.CommandInvoked += new CommandInvokedEventHandler(AppDocumentList_CommandInvoked);

            CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            CancelButton.Caption = CommonText.CloseButtonCaption;
            CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CancelButton.Location = new System.Drawing.Point(683, 429);
            CancelButton.Name = CommonText.CloseButtonName;
            CancelButton.Size = new System.Drawing.Size(93, 26);
            CancelButton.TabIndex = 1;

            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = CancelButton;
            ClientSize = new System.Drawing.Size(784, 461);
            Controls.Add(CancelButton);
            Controls.Add(DocumentList);
            MinimumSize = new System.Drawing.Size(800, 500);
            Name = CommonText.DocumentBrowserFormName;
            Padding = new System.Windows.Forms.Padding(3);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = CommonText.DocumentBrowserFormText;
            ResumeLayout(false);

        }
        #endregion
    }
}
