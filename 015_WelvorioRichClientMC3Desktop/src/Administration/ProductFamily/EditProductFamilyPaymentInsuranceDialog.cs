/*
 * Shows a fixed-size modal dialog that hosts a ProductFamilyPaymentInsurance control between a
 * white title strip and a bottom strip holding the OK and Cancel buttons. The second constructor
 * hands the user context and product to AppFormBase, builds the layout and then restyles the
 * title. The dialog closes through the buttons' DialogResult values.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.ProductFamily
{
    /// <summary>
    /// Summary description for EditProductFamilyPaymentInsuranceDialog.
    /// </summary>
    public class EditProductFamilyPaymentInsuranceDialog : AppFormBase
    {
        private System.ComponentModel.IContainer icBase;
        private AppButton btnCancel;
        private AppButton btnOk;
        /// <summary>
        /// Docked to fill pnlContent inside its 10-pixel padding. The 624x421 client area loses 62
        /// pixels at the top (60 toolbar + 2 separator) and 52 at the bottom (50 button panel + 2
        /// separator), which leaves pnlContent 307 high and this control 604x287.
        /// </summary>
        private ProductFamilyPaymentInsurance ctlPaymentInsurance;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlContent;
        private Label lblBottomSeparator;
        private Label lblTopSeparator;
        private Panel pnlWizardToolbar;
        private AppLabel lblTitle;
        /// <summary>
        /// A 50-pixel WhiteSmoke panel docked to the bottom that holds both buttons. It is added to
        /// pnlMain last, so WinForms docks it first and it takes the bottom edge before
        /// lblBottomSeparator does.
        /// </summary>
        private Panel lblMsgHeaderSeparator;

        /// <summary>
        /// Constructor
        /// </summary>
        public EditProductFamilyPaymentInsuranceDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public EditProductFamilyPaymentInsuranceDialog(
                ApplicationUserContext userContext,
                DOProduct product)
                : base(userContext, product)
        {
            // InitializeComponent has to run first because InitializeComponentApp and the title
            // styling below use controls it creates.
            InitializeComponent();
            InitializeComponentApp();
            // For wizards, the title font & color are different
            lblTitle.Font = GetFontWizardTitle();
            lblTitle.ForeColor = AppControlBase.AppForeColorTitle;
        }

        /// <summary>
        /// Clean up, dehydrate, whatever...
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true, while base.Dispose runs in
            // either case.
            if (disposing && icBase != null)
            {
                icBase.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// <para>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </para>
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.ctlPaymentInsurance = new ProductFamilyPaymentInsurance();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblBottomSeparator = new System.Windows.Forms.Label();
            this.lblTopSeparator = new System.Windows.Forms.Label();
            this.pnlWizardToolbar = new System.Windows.Forms.Panel();
            this.lblTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblMsgHeaderSeparator = new System.Windows.Forms.Panel();
            this.pnlMain.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlWizardToolbar.SuspendLayout();
            this.lblMsgHeaderSeparator.SuspendLayout();
            this.SuspendLayout();

            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCancel.Caption = abw.ado.fi();
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(532, 14);
            this.btnCancel.Name = abw.ado.fJ();
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 1;
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnOk.Caption = abw.ado.fj();
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(441, 14);
            this.btnOk.Name = abw.ado.fK();
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 0;
            this.ctlPaymentInsurance.Dock = DockStyle.Fill;
            this.ctlPaymentInsurance.Location = new System.Drawing.Point(10, 10);
            this.ctlPaymentInsurance.Name = abw.ado.Qs();
            this.ctlPaymentInsurance.Size = new System.Drawing.Size(604, 287);
            this.ctlPaymentInsurance.TabIndex = 0;
            this.pnlMain.Controls.Add(this.pnlContent);
            this.pnlMain.Controls.Add(this.lblBottomSeparator);
            this.pnlMain.Controls.Add(this.lblTopSeparator);
            this.pnlMain.Controls.Add(this.pnlWizardToolbar);
            this.pnlMain.Controls.Add(this.lblMsgHeaderSeparator);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = abw.ado.DW();
            this.pnlMain.Size = new System.Drawing.Size(624, 421);
            this.pnlMain.TabIndex = 4;
            this.pnlContent.Controls.Add(this.ctlPaymentInsurance);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 62);
            this.pnlContent.Name = abw.ado.DV();
            this.pnlContent.Padding = new System.Windows.Forms.Padding(10);
            this.pnlContent.Size = new System.Drawing.Size(624, 307);
            this.pnlContent.TabIndex = 0;
            this.lblBottomSeparator.BorderStyle = BorderStyle.Fixed3D;
            this.lblBottomSeparator.Dock = DockStyle.Bottom;
            this.lblBottomSeparator.Location = new System.Drawing.Point(0, 369);
            this.lblBottomSeparator.Name = abw.ado.QT();
            this.lblBottomSeparator.Size = new System.Drawing.Size(624, 2);
            this.lblBottomSeparator.TabIndex = 2;
            this.lblTopSeparator.BorderStyle = BorderStyle.Fixed3D;
            this.lblTopSeparator.Dock = DockStyle.Top;
            this.lblTopSeparator.Location = new System.Drawing.Point(0, 60);
            this.lblTopSeparator.Name = abw.ado.Qt();
            this.lblTopSeparator.Size = new System.Drawing.Size(624, 2);
            this.lblTopSeparator.TabIndex = 5;
            this.pnlWizardToolbar.BackColor = System.Drawing.SystemColors.Window;
            this.pnlWizardToolbar.Controls.Add(this.lblTitle);
            this.pnlWizardToolbar.Dock = DockStyle.Top;
            this.pnlWizardToolbar.Location = new System.Drawing.Point(0, 0);
            this.pnlWizardToolbar.Name = abw.ado.QU();
            this.pnlWizardToolbar.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.pnlWizardToolbar.Size = new System.Drawing.Size(624, 60);
            this.pnlWizardToolbar.TabIndex = 3;
            this.lblTitle.Caption = abw.ado.qO();
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Location = new System.Drawing.Point(20, 10);
            this.lblTitle.Name = abw.ado.mf();
            this.lblTitle.Size = new System.Drawing.Size(584, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TabStop = false;
            this.lblMsgHeaderSeparator.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMsgHeaderSeparator.Controls.Add(this.btnOk);
            this.lblMsgHeaderSeparator.Controls.Add(this.btnCancel);
            this.lblMsgHeaderSeparator.Dock = DockStyle.Bottom;
            this.lblMsgHeaderSeparator.Location = new System.Drawing.Point(0, 371);
            this.lblMsgHeaderSeparator.Name = abw.ado.Hr();
            this.lblMsgHeaderSeparator.Size = new System.Drawing.Size(624, 50);
            this.lblMsgHeaderSeparator.TabIndex = 2;

            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(624, 421);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 460);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 460);
            this.Name = abw.ado.sA();
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.pnlMain.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlWizardToolbar.ResumeLayout(false);
            this.lblMsgHeaderSeparator.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        protected override void Persist(
                DOBase originalDataObject,
                DOBase currentDataObject)
        {
        }

        /// <summary>
        /// Returns the same caption for every data object; dataObject is not read.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return abw.ado.qP();
        }
    }
}
