/*
 * Hosts a DealerzoneUser2 control with Save and Cancel buttons for a DODealerzoneUser handed to
 * the base form. Persist only validates: it requires a non-empty email address and password and
 * reports both failures together in one ValidationException. It makes no business-facade call, so
 * storing the user is not done here. On a failure it sets DialogResult to None and rethrows, which
 * keeps the form open.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Spc = System.ComponentModel;

namespace Welvorio.RichClient.MC3Controls.View.Extensions
{
    #region DealerzoneUserForm2
    /// <summary>
    /// Summary description for DealerzoneUserForm2.
    /// </summary>
    public class DealerzoneUserForm2 : AppFormBase
    {
        // required designer variable.
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlBottom;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnCancel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnOk;

        /// <summary>
        /// The embedded user editor. Its designer Name is "ucDealershipTi2".
        /// </summary>
        private DealerzoneUser2 ucRetailerztoUser;

        /// <summary>
        /// Initializes a new instance of the DealerzoneUserForm2 class.
        /// </summary>
        public DealerzoneUserForm2()
        {
            // Designer-only path: no user context or data object reaches the base, and
            // InitializeComponentApp is not called.
            InitializeComponent();
        }

        /// <summary>
        /// dzUser becomes the base form's data object; Persist checks the current copy it receives.
        /// </summary>
        public DealerzoneUserForm2(ApplicationUserContext userContext, DODealerzoneUser dzUser) : base(userContext, dzUser)
        {
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            InitializeComponentApp();
        }

        #region AppFormBase Overrides
        /// <summary>
        /// Constant caption, independent of dataObject.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return GlobalDefinitionUtility.DEALERZONE_USER;
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            Cursor oldCursor = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // For a null or non-user object the cast gives null and Persist returns without
                // any check.
                DODealerzoneUser dealerzoneUser = currentDataObject as DODealerzoneUser;

                if (dealerzoneUser != null)
                {
                    // We only do this is we are actually saving...
                    string errorMessage = string.Empty;

                    // Both checks always run. With email and password both empty, the two messages
                    // are concatenated into a single exception text.
                    if (dealerzoneUser.EmailAddress.Length == 0)
                        errorMessage += GlobalDefinitionUtility.YOU_MUST_ENTER_AN_EMAIL_ADDRESS_;
                    if (dealerzoneUser.Password.Length == 0)
                        errorMessage += GlobalDefinitionUtility.YOU_MUST_ENTER_A_PASSWORD_;

                    // An empty errorMessage means both fields are filled, and Persist completes
                    // without throwing.
                    if (errorMessage.Length > 0)
                        throw new ValidationException(errorMessage);
                }
            }
            catch
            {
                // Clears the OK result so a failed validation leaves the form open. The exception
                // then goes to the caller.
                DialogResult = DialogResult.None;
                throw;
            }
            finally
            {
                // Restore the cursor back to what it was
                Cursor.Current = oldCursor;
            }
        }
        #endregion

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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.ucRetailerztoUser = new Welvorio.RichClient.MC3Controls.View.Extensions.DealerzoneUser2();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 105);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(438, 33);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(346, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Caption = "Save";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(260, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.TabIndex = 2;
            // 
            // ucRetailerztoUser
            // 
            this.ucRetailerztoUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRetailerztoUser.Location = new System.Drawing.Point(3, 3);
            this.ucRetailerztoUser.Name = "ucDealershipTi2";
            this.ucRetailerztoUser.Size = new System.Drawing.Size(438, 102);
            this.ucRetailerztoUser.TabIndex = 0;
            // 
            // DealerzoneUserForm2
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 141);
            this.Controls.Add(this.ucRetailerztoUser);
            this.Controls.Add(this.pnlBottom);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(460, 180);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(460, 180);
            this.Name = "DealershipTi2Form";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = GlobalDefinitionUtility.DEALERZONE_USER;
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
