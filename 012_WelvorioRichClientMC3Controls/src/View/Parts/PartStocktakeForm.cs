/*
 * A modal dialog that hosts a PartStocktakeDetail above a bottom panel with OK and Cancel buttons.
 * Their DialogResult values close the form, and as AcceptButton and CancelButton they answer Enter
 * and Escape. The stocktake object is handed to the AppFormBase constructor together with the user
 * context.
 */
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Parts
{
    public class PartStocktakeForm : AppFormBase
    {
        #region Class Members
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlBottom;
        private AppButton cancelButton;
        private AppButton okButton;
	    private PartStocktakeDetail partStocktakeDetail;
        #endregion Class members

        #region Constructors
        public PartStocktakeForm()
        {
            // Unlike the other constructor, this one passes nothing to the base and skips
            // InitializeComponentApp.
            InitializeComponent();
        }

        public PartStocktakeForm(ApplicationUserContext userContext,
            DOPartStocktake partStocktake)
        : base(userContext, partStocktake)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the designer-built controls, including
            // partStocktakeDetail, already exist.
            InitializeComponentApp();
        }
        #endregion Constructors

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.cancelButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.okButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.partStocktakeDetail = new Welvorio.RichClient.MC3Controls.View.Parts.PartStocktakeDetail();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.cancelButton);
            this.pnlBottom.Controls.Add(this.okButton);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 156);
            this.pnlBottom.Name = "pnlPartDetail";
            this.pnlBottom.Size = new System.Drawing.Size(500, 35);
            this.pnlBottom.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Caption = "Cancel";
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(393, 3);
            this.cancelButton.Name = "btnCancel";
            this.cancelButton.Size = new System.Drawing.Size(93, 28);
            this.cancelButton.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Caption = "Ok";
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(293, 3);
            this.okButton.Name = "btnOk";
            this.okButton.Size = new System.Drawing.Size(93, 28);
            this.okButton.TabIndex = 0;
            // 
            // partStocktakeDetail
            // 
            this.partStocktakeDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partStocktakeDetail.Location = new System.Drawing.Point(3, 3);
            this.partStocktakeDetail.Name = "partStocktakeDetail";
            this.partStocktakeDetail.Size = new System.Drawing.Size(500, 153);
            this.partStocktakeDetail.TabIndex = 0;
            // 
            // PartStocktakeForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(506, 194);
            this.Controls.Add(this.partStocktakeDetail);
            this.Controls.Add(this.pnlBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PartStocktakeForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Part Stocktake";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
