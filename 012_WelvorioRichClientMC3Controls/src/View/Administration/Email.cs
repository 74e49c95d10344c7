/*
 * Edits a report spec used as an email. Bind copies its name, description and file size into the
 * controls and keeps the object. Fill writes the name and description back. The Email
 * Specifications button opens a designer dialog seeded with the kept object's subject and comment;
 * on OK it writes the new subject and body straight into that kept object and refreshes the size
 * label. Bind must therefore run with a DOReportSpec before the button is used.
 */
#region

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Administration
{

    public class Email : AppViewBase
    {
        private AppTextBox txtName;
        private AppTextBox txtDescription;
        private AppButton btnDesignEmail;
        private AppLabel lblSize;
        private AppLabel lblPrompt;
        
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Spec handed to the last successful Bind; the designer button reads and updates this
        /// object.
        /// </summary>
        private DOReportSpec doEmailSpec;

        /// <summary>
        /// Constructor
        /// </summary>
        public Email()
        {
            this.InitializeComponent();
        } //end Administration.Email
        #region Cleanup inquired
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates if disposing is to occur.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null ) 
                {
                    components.Dispose();
                }
            } //if
            base.Dispose( disposing );
        } //end Administration.Email.Dispose
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtName = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.txtDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.btnDesignEmail = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lblPrompt = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblSize = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Caption = "Name";
            this.txtName.Location = new System.Drawing.Point(3, 3);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(420, 26);
            this.txtName.TabIndex = 0;
            this.txtName.TextBoxHeight = 24;
            // 
            // txtDescription
            // 
            this.txtDescription.Caption = "Description";
            this.txtDescription.Location = new System.Drawing.Point(3, 36);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(420, 155);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextBoxHeight = 155;
            // 
            // btnDesignEmail
            // 
            this.btnDesignEmail.Caption = "Email Specifications";
            this.btnDesignEmail.Location = new System.Drawing.Point(283, 197);
            this.btnDesignEmail.Name = "btnDesignEmail";
            this.btnDesignEmail.Size = new System.Drawing.Size(140, 26);
            this.btnDesignEmail.TabIndex = 8;
            this.btnDesignEmail.Click += new System.EventHandler(this.btnDesignEmail_Click);
            // 
            // lblPrompt
            // 
            this.lblPrompt.Caption = "File Size:";
            this.lblPrompt.HelpTopic = null;
            this.lblPrompt.Location = new System.Drawing.Point(3, 197);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(134, 26);
            this.lblPrompt.TabIndex = 11;
            this.lblPrompt.TabStop = false;
            // 
            // lblSize
            // 
            this.lblSize.HelpTopic = null;
            this.lblSize.Location = new System.Drawing.Point(143, 197);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(134, 26);
            this.lblSize.TabIndex = 12;
            this.lblSize.TabStop = false;
            // 
            // Email
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.btnDesignEmail);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtName);
            this.Name = "Email";
            this.Size = new System.Drawing.Size(560, 313);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.btnDesignEmail, 0);
            this.Controls.SetChildIndex(this.lblPrompt, 0);
            this.Controls.SetChildIndex(this.lblSize, 0);
            this.ResumeLayout(false);

        } //end InitializeComponent
        #endregion

        private DOReportSpec DOReportSpec
        {
            get { return this.doEmailSpec; }
            set { this.doEmailSpec = value; }
        }

        public override void Bind(DOBase doBase)
        {
            var doEmail = doBase as DOReportSpec;
            // Any argument that is not a DOReportSpec is ignored, so the controls and the kept
            // spec stay as they were.
            if (doEmail != null)
            {
                DOReportSpec = doEmail;
                txtName.Value = doEmail.Name;
                txtDescription.Value = doEmail.Description;
                lblSize.Caption = doEmail.FileSize;   
            } //end if
        } //end Bind

        public override void Fill(DOBase doBase)
        {
            var doEmail = doBase as DOReportSpec;
            if (doEmail != null)
            {
                // Only Name and Description are copied here; Subject and Comment reach the bound
                // spec through the designer dialog, not through the object Fill receives.
                doEmail.Name = txtName.Value;
                doEmail.Description = txtDescription.Value;
            } //end if
        } //end Fill

        private void btnDesignEmail_Click(object sender, System.EventArgs e)
        {
            using (EmailDesignerForm formEmailDesigner = new EmailDesignerForm(this.CurrentUserContext, DOReportSpec.Subject, DOReportSpec.Comment, true))
            {
                // Cancelling leaves subject, comment and size untouched, and the using block
                // disposes the dialog either way.
                if (formEmailDesigner.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    DOReportSpec.Subject = formEmailDesigner.EmailSubject;
                    DOReportSpec.Comment = formEmailDesigner.EmailBody;
                    lblSize.Caption = DOReportSpec.FileSize;
                }
            }
        } //end btnDesignEmail_Click
    } //end Administration.Email
} //end namespace
