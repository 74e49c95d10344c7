/*
 * A fixed-size modal dialog that shows a SaleSpecialCondition view under a title band, with OK and
 * Cancel in a footer. Both buttons close the dialog only through the DialogResult set on them. The
 * data object from the constructor goes to the base. The Persist hook has an empty body, and the
 * caption hook returns the fixed text "Advanced".
 */
#region Using Directives

using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Welvorio.RichClient.MC3Desktop.Administration.SpecialCondition
{
    public class EditSpecialConditionDialog : AppFormBase
	{
		private IContainer components;

        private AppButton btnCancel;
        private AppButton btnOk;
        private SaleSpecialCondition saleSpecialCondition;
        private Panel mainClient;
        private Panel clientHeader;
        private System.Windows.Forms.Label separatorBottom;
        private System.Windows.Forms.Label separatorMiddle;
        private System.Windows.Forms.Panel panelTop;
        private AppLabel lblTitle;
        private Panel panel1;

        public EditSpecialConditionDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title font and colour are set after InitializeComponent so that they replace the
        /// designer's default label style.
        /// </summary>
        public EditSpecialConditionDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
            : base(userContext, lookupExternal)
        {
            InitializeComponent();
            InitializeComponentApp();

            this.lblTitle.Font = base.GetFontWizardTitle();
            this.lblTitle.ForeColor = AppControlBase.AppForeColorTitle;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

        /// <summary>
        /// Inside mainClient, docking starts with the last control added. clientHeader takes the
        /// bottom 50 (y=311), panelTop the top 60, separatorMiddle y=60 and separatorBottom y=309.
        /// panel1 fills the rest: 309-62 = 247 high. Enter triggers btnOk and Esc triggers
        /// btnCancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.saleSpecialCondition = new Welvorio.RichClient.MC3Controls.View.Administration.SaleSpecialCondition();
            this.mainClient = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.separatorBottom = new System.Windows.Forms.Label();
            this.separatorMiddle = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.clientHeader = new System.Windows.Forms.Panel();
            this.mainClient.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.clientHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Caption = "&Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(532, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Caption = "&OK";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(441, 14);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 0;
            // 
            // saleSpecialCondition
            // 
            this.saleSpecialCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saleSpecialCondition.Location = new System.Drawing.Point(10, 10);
            this.saleSpecialCondition.Name = "saleSpecialCondition";
            this.saleSpecialCondition.Size = new System.Drawing.Size(604, 227);
            this.saleSpecialCondition.TabIndex = 0;
            // 
            // mainClient
            // 
            this.mainClient.Controls.Add(this.panel1);
            this.mainClient.Controls.Add(this.separatorBottom);
            this.mainClient.Controls.Add(this.separatorMiddle);
            this.mainClient.Controls.Add(this.panelTop);
            this.mainClient.Controls.Add(this.clientHeader);
            this.mainClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainClient.Location = new System.Drawing.Point(0, 0);
            this.mainClient.Name = "mainClient";
            this.mainClient.Size = new System.Drawing.Size(624, 361);
            this.mainClient.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.saleSpecialCondition);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 62);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(624, 247);
            this.panel1.TabIndex = 0;
            // 
            // separatorBottom
            // 
            this.separatorBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.separatorBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.separatorBottom.Location = new System.Drawing.Point(0, 309);
            this.separatorBottom.Name = "separatorBottom";
            this.separatorBottom.Size = new System.Drawing.Size(624, 2);
            this.separatorBottom.TabIndex = 2;
            // 
            // separatorMiddle
            // 
            this.separatorMiddle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.separatorMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.separatorMiddle.Location = new System.Drawing.Point(0, 60);
            this.separatorMiddle.Name = "separatorMiddle";
            this.separatorMiddle.Size = new System.Drawing.Size(624, 2);
            this.separatorMiddle.TabIndex = 5;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.Window;
            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.panelTop.Size = new System.Drawing.Size(624, 60);
            this.panelTop.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.Caption = "Special Conditions";
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Location = new System.Drawing.Point(20, 10);
            this.lblTitle.Name = "appLabel1";
            this.lblTitle.Size = new System.Drawing.Size(584, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TabStop = false;
            // 
            // clientHeader
            // 
            this.clientHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.clientHeader.Controls.Add(this.btnOk);
            this.clientHeader.Controls.Add(this.btnCancel);
            this.clientHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.clientHeader.Location = new System.Drawing.Point(0, 311);
            this.clientHeader.Name = "clientHeader";
            this.clientHeader.Size = new System.Drawing.Size(624, 50);
            this.clientHeader.TabIndex = 2;
            // 
            // EditSpecialConditionDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.mainClient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "EditSpecialConditionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.mainClient.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.clientHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The empty body means nothing in this class writes the original or current object
        /// anywhere.
        /// </summary>
        protected override void Persist(GarveRo.Core.DataObjects.DOBase originalDataObject, GarveRo.Core.DataObjects.DOBase currentDataObject)
        {
        }

        /// <summary>
        /// Ignores dataObject and returns the same caption for every object.
        /// </summary>
        protected override string GetFormCaption(GarveRo.Core.DataObjects.DOBase dataObject)
        {
           return "Advanced";
        }
    }
}
