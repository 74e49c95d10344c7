/*
 * Hosts a DealerzoneRegister editor and a review checkbox for a DODealerzoneAccount handed to the
 * base form. On save, Persist checks four conditions on the account and the checkbox and gathers
 * every failing message into one ValidationException. Only when all pass does it call
 * BFDealerzone.RegisterDealerzoneAccount. On any failure it sets DialogResult to None and
 * rethrows, so the Register button does not close the form.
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
    #region DealerzoneRegisterForm
    /// <summary>
    /// Summary description for DealerzoneRegisterForm.
    /// </summary>
    public class DealerzoneRegisterForm : AppFormBase
    {
        // required designer variable.
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlBottom;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnCancel;
        /// <summary>
        /// The embedded registration editor. Its designer Name is "ucDealershipTi2", not the field
        /// name.
        /// </summary>
        private DealerzoneRegister ucDealerzoneRegister;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnOk;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblWhatIs;
        private System.Windows.Forms.Panel pnlExplanation;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblExplanation;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Its Checked state is read straight from the form in Persist, not from the data object.
        /// Registration cannot proceed while it is unticked.
        /// </summary>
        private System.Windows.Forms.CheckBox cbReview;
        /// <summary>
        /// Initializes a new instance of the DealerzoneRegisterForm class.
        /// </summary>
        public DealerzoneRegisterForm()
        {
            InitializeComponent();
            // Set after InitializeComponent because the designer assigns the text "Reviewed",
            // which this line replaces.
            this.cbReview.Text = GlobalDefinitionUtility.I_HAVE_REVIEWED_EACH_QUESTION_DELAER_ZONE;
        }

        /// <summary>
        /// The account becomes the base form's data object; Persist later receives the current copy
        /// as currentDataObject.
        /// </summary>
        public DealerzoneRegisterForm(ApplicationUserContext userContext, DODealerzoneAccount dzAccount)
            : base(userContext, dzAccount)
        {
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            InitializeComponentApp();

            this.cbReview.Text = GlobalDefinitionUtility.I_HAVE_REVIEWED_EACH_QUESTION_DELAER_ZONE;
        }

        #region AppFormBase Overrides
        /// <summary>
        /// Same constant caption whatever dataObject is passed.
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

                // The as-cast yields null for a null or non-account object. In that case nothing
                // is validated or registered and no error is raised.
                DODealerzoneAccount dealerzoneAccount = currentDataObject as DODealerzoneAccount;

                if (dealerzoneAccount != null)
                {
                    // We only do this is we are actually saving...
                    string errorMessage = string.Empty;

                    // Every check runs rather than stopping at the first, so the user sees all
                    // problems together. For example, an empty password with the box unticked
                    // appends two messages. Empty password and empty confirmation pass the match
                    // check but still fail this length check.
                    if (dealerzoneAccount.PrimaryUser.Password.Length == 0)
                        errorMessage += GlobalDefinitionUtility.YOU_MUST_ENTER_A_PASSWORD_;
                    if (dealerzoneAccount.PrimaryUser.Password != dealerzoneAccount.PrimaryUser.ConfirmPassword)
                        errorMessage += GlobalDefinitionUtility.PASSWORD_DO_NOT_MATCH_;
                    // A RegionId of 0 counts as no region selected.
                    if (dealerzoneAccount.PrimaryDealership.RegionId == 0)
                        errorMessage += GlobalDefinitionUtility.YOU_MUST_SELECT_A_REGION_;
                    if (!cbReview.Checked)
                        errorMessage += GlobalDefinitionUtility.YOU_MUST_REVIEWN_REGISTRATION_TERMS;

                    if (errorMessage.Length > 0)
                        throw new ValidationException(errorMessage);

                    // Reached only when errorMessage stayed empty, so the facade never sees an
                    // account that failed these checks.
                    BFDealerzone bfDealerzone = GetBFDealerzone(CurrentUserContext);

                    bfDealerzone.RegisterDealerzoneAccount(dealerzoneAccount);
                }
            }
            catch
            {
                // Clears the OK result so the form stays open after a validation or registration
                // failure. The exception is then passed on.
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblWhatIs = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.cbReview = new System.Windows.Forms.CheckBox();
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.ucDealerzoneRegister = new Welvorio.RichClient.MC3Controls.View.Extensions.DealerzoneRegister();
            this.pnlExplanation = new System.Windows.Forms.Panel();
            this.lblExplanation = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlBottom.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlExplanation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.flowLayoutPanel1);
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(4, 520);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(907, 35);
            this.pnlBottom.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblWhatIs);
            this.flowLayoutPanel1.Controls.Add(this.cbReview);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 7);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(639, 24);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // lblWhatIs
            // 
            this.lblWhatIs.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblWhatIs.Caption = "Why do you ask?";
            this.lblWhatIs.ImageSize = new System.Drawing.Size(0, 0);
            this.lblWhatIs.LinkTarget = "_blank";
            this.lblWhatIs.Location = new System.Drawing.Point(517, 3);
            this.lblWhatIs.Margin = new System.Windows.Forms.Padding(0, 3, 4, 3);
            this.lblWhatIs.Name = "lblWhatIs";
            this.lblWhatIs.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.lblWhatIs.Size = new System.Drawing.Size(118, 19);
            this.lblWhatIs.TabIndex = 1;
            // 
            // cbReview
            // 
            this.cbReview.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbReview.AutoSize = true;
            this.cbReview.Location = new System.Drawing.Point(284, 3);
            this.cbReview.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cbReview.Name = "cbReview";
            this.cbReview.Size = new System.Drawing.Size(233, 19);
            this.cbReview.TabIndex = 5;
            this.cbReview.Text = "Reviewed";
            this.cbReview.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(799, 3);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 28);
            this.btnCancel.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Caption = "Register";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(652, 4);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(140, 28);
            this.btnOk.TabIndex = 2;
            // 
            // ucDealerzoneRegister
            // 
            this.ucDealerzoneRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDealerzoneRegister.Location = new System.Drawing.Point(4, 38);
            this.ucDealerzoneRegister.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ucDealerzoneRegister.Name = "ucDealershipTi2";
            this.ucDealerzoneRegister.Size = new System.Drawing.Size(907, 482);
            this.ucDealerzoneRegister.TabIndex = 0;
            // 
            // pnlExplanation
            // 
            this.pnlExplanation.Controls.Add(this.lblExplanation);
            this.pnlExplanation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExplanation.Location = new System.Drawing.Point(4, 3);
            this.pnlExplanation.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pnlExplanation.Name = "pnlExplanation";
            this.pnlExplanation.Size = new System.Drawing.Size(907, 35);
            this.pnlExplanation.TabIndex = 2;
            // 
            // lblExplanation
            // 
            this.lblExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExplanation.Caption = "What is DealerZone?";
            this.lblExplanation.ImageSize = new System.Drawing.Size(0, 0);
            this.lblExplanation.Location = new System.Drawing.Point(6, 5);
            this.lblExplanation.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(506, 19);
            this.lblExplanation.TabIndex = 1;
            this.lblExplanation.TabStop = false;
            // 
            // DealerzoneRegisterForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(915, 558);
            this.Controls.Add(this.ucDealerzoneRegister);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlExplanation);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(931, 597);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(931, 597);
            this.Name = "DealerzoneRegisterForm";
            this.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Text = GlobalDefinitionUtility.DEALERZONE_USER;
            this.pnlBottom.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.pnlExplanation.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
