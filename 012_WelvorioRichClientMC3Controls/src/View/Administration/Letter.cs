/*
 * Edits a letter stored as a DOReportSpec. Bind keeps the spec and shows its name, description and
 * file size, while Fill writes back only the name and description. The letter body is edited in a
 * LetterDesignerForm opened from the design button. That form's returned rich text goes straight
 * into the kept spec's Comment, outside Fill.
 */
using System;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class Letter : AppViewBase
    {
        private AppTextBox txtLetterName;

        private AppTextBox txtDesc;

        private AppButton btnDesignLetter;
        private AppLabel lblFileSizeHeader;
        private AppLabel lblFileSize;
        private System.ComponentModel.IContainer components;

        public Letter()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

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
            this.txtLetterName = new AppTextBox();
            this.txtDesc = new AppTextBox();
            this.btnDesignLetter = new AppButton();
            this.lblFileSizeHeader = new AppLabel();
            this.lblFileSize = new AppLabel();
            this.SuspendLayout();
            // 
            // txtLetterName
            // 
            this.txtLetterName.Caption = "Name";
            this.txtLetterName.Location = new System.Drawing.Point(3, 3);
            this.txtLetterName.Name = "txtName";
            this.txtLetterName.Size = new System.Drawing.Size(420, 26);
            this.txtLetterName.TabIndex = 0;
            this.txtLetterName.TextBoxHeight = 24;
            // 
            // txtDesc
            // 
            this.txtDesc.Caption = "Description";
            this.txtDesc.Location = new System.Drawing.Point(3, 36);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(420, 155);
            this.txtDesc.TabIndex = 1;
            this.txtDesc.TextBoxHeight = 155;
            // 
            // btnDesignLetter
            // 
            this.btnDesignLetter.Caption = "Design Letter";
            this.btnDesignLetter.Location = new System.Drawing.Point(283, 197);
            this.btnDesignLetter.Name = "btnDesignLetter";
            this.btnDesignLetter.Size = new System.Drawing.Size(140, 26);
            this.btnDesignLetter.TabIndex = 8;
            this.btnDesignLetter.Click += new EventHandler(this.btnDesignLetter_Click);
            // 
            // lblFileSizeHeader
            // 
            this.lblFileSizeHeader.Caption = "Compressed File Size";
            this.lblFileSizeHeader.Location = new System.Drawing.Point(3, 197);
            this.lblFileSizeHeader.Name = "lbl156";
            this.lblFileSizeHeader.Size = new System.Drawing.Size(134, 26);
            this.lblFileSizeHeader.TabIndex = 11;
            this.lblFileSizeHeader.TabStop = false;
            // 
            // lblFileSize
            // 
            this.lblFileSize.Location = new System.Drawing.Point(143, 197);
            this.lblFileSize.Name = "lblCurPrice";
            this.lblFileSize.Size = new System.Drawing.Size(134, 26);
            this.lblFileSize.TabIndex = 12;
            this.lblFileSize.TabStop = false;
            // 
            // Letter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.lblFileSize);
            this.Controls.Add(this.lblFileSizeHeader);
            this.Controls.Add(this.btnDesignLetter);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.txtLetterName);
            this.Name = "Letter";
            this.Size = new System.Drawing.Size(560, 313);
            this.Controls.SetChildIndex(this.txtLetterName, 0);
            this.Controls.SetChildIndex(this.txtDesc, 0);
            this.Controls.SetChildIndex(this.btnDesignLetter, 0);
            this.Controls.SetChildIndex(this.lblFileSizeHeader, 0);
            this.Controls.SetChildIndex(this.lblFileSize, 0);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Set by Bind and used by the design button, so the button needs an earlier Bind with a
        /// DOReportSpec.
        /// </summary>
        private DOReportSpec CurReportSpec { get; set; }

        /// <summary>
        /// Binds data into the typed control.
        /// </summary>
        /// <param name="doBase">The DOBase.</param>
        public override void Bind(DOBase doBase)
        {
            DOReportSpec reportSpec = doBase as DOReportSpec;
            if (reportSpec != null)
            {
                CurReportSpec = reportSpec;

                txtLetterName.Value = reportSpec.Name;
                txtDesc.Value = reportSpec.Description;
                // File size is shown read-only, and Fill never writes it back.
                lblFileSize.Caption = reportSpec.FileSize;
            }
        }

        /// <summary>
        /// Fills the DOBase with data from the control.
        /// </summary>
        /// <param name="doBase">The DOBase.</param>
        public override void Fill(DOBase doBase)
        {
            DOReportSpec reportSpec = doBase as DOReportSpec;
            if (reportSpec != null)
            {
                reportSpec.Name = txtLetterName.Value;
                reportSpec.Description = txtDesc.Value;
            }
        }

        private void btnDesignLetter_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current Comment, and the using block disposes it once it
            // closes.
            using (LetterDesignerForm frm = new LetterDesignerForm(CurrentUserContext, CurReportSpec.Comment, true))
            {
                // Only OK replaces the Comment; cancelling leaves both the spec and the size label
                // as they were.
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    CurReportSpec.Comment = frm.Rtf;
                    // FileSize is read again after Comment changes, so the label matches the new
                    // content.
                    lblFileSize.Caption = CurReportSpec.FileSize;
                }
            }
        }
    }
}
