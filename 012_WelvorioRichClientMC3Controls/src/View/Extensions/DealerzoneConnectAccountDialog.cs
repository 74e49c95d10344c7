/*
 * Collects a DealerZone API key as text and, on save, parses it as a Guid and stores it in the
 * extension spec selected by ExtenSpecKey.DealerzoneEmailSearchSender. Persist, an AppFormBase
 * override, does the work. It loads the spec through BFInterface, replaces only its account key
 * and saves it back. On any failure it sets DialogResult to None and rethrows, which in WinForms
 * keeps a modal form open. The form is fixed size: minimum and maximum are both 480x200.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Spc = System.ComponentModel;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;

namespace Welvorio.RichClient.MC3Controls.View.Extensions
{
    #region DealerzoneConnectAccountDialog Form
    public class DealerzoneConnectAccountDialog : AppFormBase
    {
        /// <summary>
        /// Read-only view of the base class's CurrentUserContext, the same context Persist passes
        /// to GetBFInterface.
        /// </summary>
        public ApplicationUserContext DialogUserContext
        {
            get { return CurrentUserContext; }
        }

        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnOk;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnCancel;
        private System.Windows.Forms.Panel pnlContent;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox tbAPIKey;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblAPIKey;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblSignIn;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblExplain2;

        private System.ComponentModel.Container components = null;

        #region Constructors
        /// <summary>
        /// Runs only the designer setup. No user context reaches the base, and
        /// InitializeComponentApp is not called.
        /// </summary>
        public DealerzoneConnectAccountDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes a null data object to the base because the key is read from the text box, not
        /// from a bound object. InitializeComponentApp runs after InitializeComponent, once the
        /// controls exist.
        /// </summary>
        public DealerzoneConnectAccountDialog(ApplicationUserContext userContext)
            : base(userContext, null)
        {
            InitializeComponent();
            InitializeComponentApp();
        }
        #endregion

        #region Dispose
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblExplain2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblSignIn = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblAPIKey = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.tbAPIKey = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Caption = "&Save";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(296, 133);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 27);
            this.btnOk.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(382, 133);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 5;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lblExplain2);
            this.pnlContent.Controls.Add(this.lblAPIKey);
            this.pnlContent.Controls.Add(this.lblSignIn);
            this.pnlContent.Controls.Add(this.tbAPIKey);
            this.pnlContent.Controls.Add(this.btnCancel);
            this.pnlContent.Controls.Add(this.btnOk);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(474, 172);
            this.pnlContent.TabIndex = 0;
            // 
            // lblExplain2
            // 
            this.lblExplain2.Caption = @"ADP reports your DealerZone API Key has been moved to Settings. To request a new API key or verify your API key, contact DealerZone or use DealerZone Reports in the ""View Reports"" section and enter your username and password";
            this.lblExplain2.Location = new System.Drawing.Point(12, 90);
            this.lblExplain2.Name = "lblExplain2";
            this.lblExplain2.Size = new System.Drawing.Size(450, 34);
            this.lblExplain2.TabIndex = 3;
            this.lblExplain2.TabStop = false;
            // 
            // lblSignIn
            // 
            this.lblSignIn.Caption = "Enter your DealerZone API Key to upload your vehicle lists.";
            this.lblSignIn.Location = new System.Drawing.Point(12, 12);
            this.lblSignIn.Name = "lblExplanation";
            this.lblSignIn.Size = new System.Drawing.Size(450, 18);
            this.lblSignIn.TabIndex = 0;
            this.lblSignIn.TabStop = false;
            // 
            // lblAPIKey
            // 
            this.lblAPIKey.Caption = "API Key:";
            this.lblAPIKey.HelpTopic = "Dealerzone_API_Key";
            this.lblAPIKey.Image = Welvorio.RichClient.MC3Controls.View.Base.AppImage.Help;
            this.lblAPIKey.Location = new System.Drawing.Point(12, 36);
            this.lblAPIKey.Name = "lblAPIKey";
            this.lblAPIKey.Size = new System.Drawing.Size(450, 18);
            this.lblAPIKey.TabIndex = 1;
            // 
            // tbAPIKey
            // 
            this.tbAPIKey.Caption = "";
            this.tbAPIKey.Location = new System.Drawing.Point(12, 60);
            this.tbAPIKey.Name = "tbAPIKey";
            this.tbAPIKey.Size = new System.Drawing.Size(370, 24);
            this.tbAPIKey.TabIndex = 2;
            this.tbAPIKey.TextBoxHeight = 88;
            // 
            // DealerzoneConnectAccountDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(474, 172);
            this.Controls.Add(this.pnlContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(480, 200);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 200);
            this.Name = "DealerzoneConnectAccountDialog";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect to DealerZone";
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Reads and writes tbAPIKey.Value directly, with no trimming or checks. Persist is where
        /// the text must parse as a Guid.
        /// </summary>
        public string DealerzoneAPIKey
        {
            get { return tbAPIKey.Value; }
            set { tbAPIKey.Value = value; }
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            Cursor oldCursor = System.Windows.Forms.Cursor.Current;

            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                Guid apiKey = Guid.Empty;
                try
                {
                    // new Guid(string) accepts the standard Guid text formats. Input such as "abc"
                    // throws FormatException and null throws ArgumentNullException; the bare catch
                    // turns either into a ValidationException with the required-key message.
                    apiKey = new Guid(DealerzoneAPIKey);
                }
                catch
                {
                    throw new ValidationException(GlobalDefinitionUtility.DEALERZONE_API_KEY_REQUIRED);
                }
                // The spec is read first and only VehListParamAccountKey is changed, so the save
                // writes back the loaded spec with just the key replaced.
                BFInterface bf = GetBFInterface(CurrentUserContext);
                ExtenSpecKey key = ExtenSpecKey.DealerzoneEmailSearchSender;
                DOExtenSpec spec = bf.SelectExtensionSpec(key);
                spec.VehListParamAccountKey = apiKey;
                bf.SaveExtensionSpec(null, spec );
            }
            catch
            {
                // Any failure, including the validation above, clears DialogResult so the OK click
                // does not close the dialog. The exception is then rethrown to the caller.
                DialogResult = DialogResult.None;
                throw;
            }
            finally
            {
                // Restore the cursor back to what it was
                System.Windows.Forms.Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// This empty override does not call base.OnFormClosing. Whatever AppFormBase does there is
        /// skipped, and the FormClosing event that Form.OnFormClosing raises is not raised for this
        /// dialog.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) { }

        /// <summary>
        /// Ignores dataObject, which is null for this dialog, and returns the designer Text
        /// "Connect to DealerZone".
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return this.Text;
        }
    }
    #endregion
}
