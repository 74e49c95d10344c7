/*
 * A view control that edits a DODealerzoneUser's email address and password. Bind copies the
 * object's values into two text boxes while IsBinding is set; Fill copies the text box values back
 * onto the object. Objects of any other type are ignored by both methods. DealerzoneUserForm2
 * hosts this control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;
using Spc = System.ComponentModel;

namespace Welvorio.RichClient.MC3Controls.View.Extensions
{
    #region DealerzoneUser Control - covers editing of the account information
    /// <summary>
    /// Summary description for DealerzoneUser.
    /// </summary>
    public class DealerzoneUser2 : AppViewBase
    {
        // Used for Bind and Fill operations
        private GroupBox ToolamLoginsGroupBox;
        /// <summary>
        /// Holds DODealerzoneUser.EmailAddress in Bind and Fill, although its caption reads
        /// "Username".
        /// </summary>
        private AppTextBox tbDealerzoneEmail;
        /// <summary>
        /// Masked with '*'. It holds DODealerzoneUser.Password.
        /// </summary>
        private AppTextBox tbDealerzonePassword;
        private AppTextBox tbFirstName;
        private AppTextBox tbLastName;
        private AppTextBox tbUsername;
        private AppTextBox tbPassword;
        private AppTextBox tbConfirmPassword;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Initializes a new instance of the DealerzoneUser2 class.
        /// </summary>
        public DealerzoneUser2()
        {
            InitializeComponent();
        }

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
            this.ToolamLoginsGroupBox = new System.Windows.Forms.GroupBox();
            this.tbDealerzoneEmail = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.tbDealerzonePassword = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.tbFirstName = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.tbLastName = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.tbUsername = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.tbPassword = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.tbConfirmPassword = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.ToolamLoginsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolamLoginsGroupBox
            // 
            this.ToolamLoginsGroupBox.Controls.Add(this.tbDealerzonePassword);
            this.ToolamLoginsGroupBox.Controls.Add(this.tbDealerzoneEmail);
            this.ToolamLoginsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ToolamLoginsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ToolamLoginsGroupBox.Name = "grpToolamLogins";
            this.ToolamLoginsGroupBox.Size = new System.Drawing.Size(789, 328);
            this.ToolamLoginsGroupBox.TabIndex = 0;
            this.ToolamLoginsGroupBox.TabStop = false;
            this.ToolamLoginsGroupBox.Text = "Primary User";
            // 
            // tbDealerzoneEmail
            // 
            this.tbDealerzoneEmail.Caption = "Username";
            this.tbDealerzoneEmail.Location = new System.Drawing.Point(30, 20);
            this.tbDealerzoneEmail.Name = "tbDealerzoneEmail";
            this.tbDealerzoneEmail.Size = new System.Drawing.Size(340, 24);
            this.tbDealerzoneEmail.TabIndex = 0;
            this.tbDealerzoneEmail.TextBoxHeight = 24;
            this.tbDealerzoneEmail.ValidationStatus = ControlValidationStatus.Highlighted;
            this.tbDealerzoneEmail.WatermarkText = null;
            // 
            // tbDealerzonePassword
            // 
            this.tbDealerzonePassword.Caption = "Password";
            this.tbDealerzonePassword.Location = new System.Drawing.Point(30, 50);
            this.tbDealerzonePassword.Name = "tbDealerzonePassword";
            this.tbDealerzonePassword.PasswordChar = '*';
            this.tbDealerzonePassword.Size = new System.Drawing.Size(340, 24);
            this.tbDealerzonePassword.TabIndex = 1;
            this.tbDealerzonePassword.TextBoxHeight = 24;
            this.tbDealerzonePassword.ValidationStatus = ControlValidationStatus.Highlighted;
            this.tbDealerzonePassword.WatermarkText = null;
            // 
            // tbFirstName
            // 
            this.tbFirstName.Caption = "First Name";
            this.tbFirstName.Location = new System.Drawing.Point(30, 45);
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.Size = new System.Drawing.Size(340, 24);
            this.tbFirstName.TabIndex = 0;
            this.tbFirstName.TextBoxHeight = 24;
            this.tbFirstName.ValidationStatus = ControlValidationStatus.Highlighted;
            this.tbFirstName.WatermarkText = null;
            // 
            // tbLastName
            // 
            this.tbLastName.Caption = "Last Name";
            this.tbLastName.Location = new System.Drawing.Point(404, 45);
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.Size = new System.Drawing.Size(340, 24);
            this.tbLastName.TabIndex = 1;
            this.tbLastName.TextBoxHeight = 24;
            this.tbLastName.ValidationStatus = ControlValidationStatus.Highlighted;
            this.tbLastName.WatermarkText = null;
            // 
            // tbUsername
            // 
            this.tbUsername.Caption = "Username";
            this.tbUsername.Location = new System.Drawing.Point(30, 75);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(340, 24);
            this.tbUsername.TabIndex = 2;
            this.tbUsername.TextBoxHeight = 24;
            this.tbUsername.ValidationStatus = ControlValidationStatus.Highlighted;
            this.tbUsername.WatermarkText = null;
            // 
            // tbPassword
            // 
            this.tbPassword.Caption = "Password";
            this.tbPassword.Location = new System.Drawing.Point(30, 105);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(340, 24);
            this.tbPassword.TabIndex = 3;
            this.tbPassword.TextBoxHeight = 24;
            this.tbPassword.ValidationStatus = ControlValidationStatus.Highlighted;
            this.tbPassword.WatermarkText = null;
            // 
            // tbConfirmPassword
            // 
            this.tbConfirmPassword.Caption = "Confirm Password";
            this.tbConfirmPassword.Location = new System.Drawing.Point(404, 105);
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            this.tbConfirmPassword.PasswordChar = '*';
            this.tbConfirmPassword.Size = new System.Drawing.Size(340, 24);
            this.tbConfirmPassword.TabIndex = 4;
            this.tbConfirmPassword.TextBoxHeight = 24;
            this.tbConfirmPassword.ValidationStatus = ControlValidationStatus.Highlighted;
            this.tbConfirmPassword.WatermarkText = null;
            // 
            // DealershipTi2Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.ToolamLoginsGroupBox);
            this.Name = "DealershipTi2Control";
            this.Size = new System.Drawing.Size(789, 328);
            this.ToolamLoginsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Standard AppViewBase implementation used to populate the control
        ///      fields with properly formatted data
        /// </summary>
        /// <param name="doBase"></param>
        public override void Bind(DOBase doBase)
        {
            // The as-cast makes Bind a no-op for null or for any type other than DODealerzoneUser.
            DODealerzoneUser dealerzoneUser = doBase as DODealerzoneUser;

            if (dealerzoneUser != null)
            {
                try
                {
                    // IsBinding is true only while the two values are assigned. It is cleared on
                    // both the normal path and the catch path, so a failed assignment does not
                    // leave it set.
                    IsBinding = true;

                    tbDealerzoneEmail.Value = dealerzoneUser.EmailAddress;
                    tbDealerzonePassword.Value = dealerzoneUser.Password;

                    IsBinding = false;
                }
                catch
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Standard AppViewBase implementation used to populate the data object
        ///     properties with properly retieved (and formatted) control data
        /// </summary>
        /// <param name="doBase"></param>
        public override void Fill(DOBase doBase)
        {
            // Writes the text values as they are, including empty strings. Rejecting an empty
            // email or password is left to DealerzoneUserForm2.Persist.
            DODealerzoneUser dealerzoneUser = doBase as DODealerzoneUser;

            if (dealerzoneUser != null)
            {
                dealerzoneUser.EmailAddress = tbDealerzoneEmail.Value;
                dealerzoneUser.Password = tbDealerzonePassword.Value;
            }
        }
    }
    #endregion
}
