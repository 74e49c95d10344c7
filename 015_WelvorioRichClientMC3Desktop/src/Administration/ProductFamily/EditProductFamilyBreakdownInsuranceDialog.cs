/*
 * Hosts the ProductFamilyBreakdownInsurance view in a fixed-size 640x400 modal dialog for one
 * DOProduct, which the two-argument constructor hands to the base form. The layout has a title
 * header, two thin divider labels, the view filling the middle and a bottom button panel. Because
 * OK and Cancel carry DialogResult values, they close the dialog and give the caller its result,
 * and WizardStepProductFamilyEdit reads that result.
 */
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Desktop.Administration.ProductFamily
{
    public class EditProductFamilyBreakdownInsuranceDialog : AppFormBase
    {
        /// <summary>
        /// Frees the designer container when disposing explicitly, then lets the base form release
        /// the rest.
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
            cmdCancel = new AppButton();
            cmdOk = new AppButton();
            productFamilyBreakdownInsurance = new MC3Controls.View.Administration.ProductFamilyBreakdownInsurance();
            mainPanel = new System.Windows.Forms.Panel();
            subPanelMain = new System.Windows.Forms.Panel();
            pnlBottomTop = new System.Windows.Forms.Label();
            pnlTopTop = new System.Windows.Forms.Label();
            headerPanel = new System.Windows.Forms.Panel();
            lblTitle = new AppLabel();
            buttonPanel = new System.Windows.Forms.Panel();
            mainPanel.SuspendLayout();
            subPanelMain.SuspendLayout();
            headerPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdCancel.Caption = abw.ado.fi();
            cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cmdCancel.Location = new System.Drawing.Point(532, 14);
            cmdCancel.Name = abw.ado.fJ();
            cmdCancel.Size = new System.Drawing.Size(80, 24);
            cmdCancel.TabIndex = 1;
            // 
            // cmdOk
            // 
            cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdOk.Caption = abw.ado.fj();
            cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            cmdOk.Location = new System.Drawing.Point(441, 14);
            cmdOk.Name = abw.ado.fK();
            cmdOk.Size = new System.Drawing.Size(80, 24);
            cmdOk.TabIndex = 0;
            // 
            // productFamilyBreakdownInsurance
            // 
            productFamilyBreakdownInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            productFamilyBreakdownInsurance.Location = new System.Drawing.Point(10, 10);
            productFamilyBreakdownInsurance.Name = abw.ado.Qs();
            productFamilyBreakdownInsurance.Size = new System.Drawing.Size(604, 227);
            productFamilyBreakdownInsurance.TabIndex = 0;
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(subPanelMain);
            mainPanel.Controls.Add(pnlBottomTop);
            mainPanel.Controls.Add(pnlTopTop);
            mainPanel.Controls.Add(headerPanel);
            mainPanel.Controls.Add(buttonPanel);
            mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = abw.ado.DW();
            mainPanel.Size = new System.Drawing.Size(624, 361);
            mainPanel.TabIndex = 4;
            // 
            // subPanelMain
            // 
            subPanelMain.Controls.Add(productFamilyBreakdownInsurance);
            subPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            subPanelMain.Location = new System.Drawing.Point(0, 62);
            subPanelMain.Name = abw.ado.DV();
            subPanelMain.Padding = new System.Windows.Forms.Padding(10);
            subPanelMain.Size = new System.Drawing.Size(624, 247);
            subPanelMain.TabIndex = 0;
            // 
            // pnlBottomTop
            // 
            pnlBottomTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pnlBottomTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlBottomTop.Location = new System.Drawing.Point(0, 309);
            pnlBottomTop.Name = abw.ado.QT();
            pnlBottomTop.Size = new System.Drawing.Size(624, 2);
            pnlBottomTop.TabIndex = 2;
            // 
            // pnlTopTop
            // 
            pnlTopTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pnlTopTop.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTopTop.Location = new System.Drawing.Point(0, 60);
            pnlTopTop.Name = abw.ado.Qt();
            pnlTopTop.Size = new System.Drawing.Size(624, 2);
            pnlTopTop.TabIndex = 5;
            // 
            // headerPanel
            // 
            headerPanel.BackColor = System.Drawing.SystemColors.Window;
            headerPanel.Controls.Add(lblTitle);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            headerPanel.Location = new System.Drawing.Point(0, 0);
            headerPanel.Name = abw.ado.QU();
            headerPanel.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            headerPanel.Size = new System.Drawing.Size(624, 60);
            headerPanel.TabIndex = 3;
            // 
            // lblTitle
            // 
            lblTitle.Caption = abw.ado.qO();
            lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTitle.Location = new System.Drawing.Point(20, 10);
            lblTitle.Name = abw.ado.mf();
            lblTitle.Size = new System.Drawing.Size(584, 40);
            lblTitle.TabIndex = 0;
            lblTitle.TabStop = false;
            // 
            // buttonPanel
            // 
            buttonPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            buttonPanel.Controls.Add(cmdOk);
            buttonPanel.Controls.Add(cmdCancel);
            buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            buttonPanel.Location = new System.Drawing.Point(0, 311);
            buttonPanel.Name = abw.ado.Hr();
            buttonPanel.Size = new System.Drawing.Size(624, 50);
            buttonPanel.TabIndex = 2;
            // 
            // EditProductFamilyBreakdownInsuranceDialog
            // 
            AcceptButton = cmdOk;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            CancelButton = cmdCancel;
            ClientSize = new System.Drawing.Size(624, 361);
            Controls.Add(mainPanel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(640, 400);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(640, 400);
            Name = abw.ado.sa();
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            mainPanel.ResumeLayout(false);
            subPanelMain.ResumeLayout(false);
            headerPanel.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        private AppButton cmdCancel;
        /// <summary>
        /// AcceptButton points here, so Enter closes the dialog with OK; cmdCancel is the
        /// CancelButton, so Escape gives Cancel.
        /// </summary>
        private AppButton cmdOk;

        #region Methods

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the EditProductFamilyBreakdownInsuranceDialog
        /// </summary>
        public EditProductFamilyBreakdownInsuranceDialog()
        {
            // Only builds the controls; no user context or product reaches the base form.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the EditProductFamilyBreakdownInsuranceDialog
        /// </summary>
        public EditProductFamilyBreakdownInsuranceDialog(Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, 
            Welvorio.Package.Core.DataObjects.DOProduct product) 
            : base(userContext, product)
        {
            // The controls must exist before InitializeComponentApp and the title styling below
            // can touch them.
            InitializeComponent();
            InitializeComponentApp();
            lblTitle.Font = GetFontWizardTitle();
            lblTitle.ForeColor = AppControlBase.AppForeColorTitle;
        }

        #endregion

        #region Private

        private MC3Controls.View.Administration.ProductFamilyBreakdownInsurance productFamilyBreakdownInsurance;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel subPanelMain;
        private System.Windows.Forms.Label pnlBottomTop;
        private System.Windows.Forms.Label pnlTopTop;
        private System.Windows.Forms.Panel headerPanel;
        private AppLabel lblTitle;
        private System.Windows.Forms.Panel buttonPanel;
        #endregion

        #region Protected

        protected override void Persist(GarveRo.Core.DataObjects.DOBase originalDataObject, GarveRo.Core.DataObjects.DOBase currentDataObject)
        {
        }

        /// <summary>
        /// Returns the same fixed caption whatever data object is passed.
        /// </summary>
        protected override string GetFormCaption(GarveRo.Core.DataObjects.DOBase dataObject)
        {
            return "Gereksinim Ürün Paketi Tanımlama";
        }
        #endregion

        #endregion
    }
}
