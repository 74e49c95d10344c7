/*
 * A Windows Forms row control that shows the products of one vehicle in a sale, and lets the user
 * edit their amounts. There are four product slots: Premium, Insurance, Extraneous and
 * DiscontinuedPremium. Each slot has a label, two amount boxes and a profit box. Bind stores the
 * DOSaleVehicle, looks up each product on the sale by class and vehicle id, and loads the boxes
 * while IsBinding is set. When the user edits an enabled amount box, its handler does four things
 * in order: Fill writes every slot's purchase fields back to the sale, the trade business object
 * recalculates that product's profit, the profit box is refreshed, and ValueChanged is raised. Two
 * buttons open the Insurance commission dialog and a read-only text of the vehicle's discontinued
 * products.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Resources;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Uses IsBinding, CurrentUserContext, GetBFEnvironment and GetBFTrade, none of which are
    /// declared in this class. Every edit handler checks IsBinding so that values set by code are
    /// not taken as user edits.
    /// </summary>
    public class PassengerSaleAdminVehicleSale : AppViewBase
    {
        private IContainer components = null;
        private AppLabel lblPPPPremLabel;
        private AppLabel lblPAIPremLabel;
        private AppLabel lblPAEPremLabel;
        private System.Windows.Forms.Panel pnlBottomBorder;
        private AppLabel lblVehicle;
        private AppCurrencyTaxBox ctbPPPProfit;
        private AppCurrencyTaxBox ctbPPPPurchase;
        private AppCurrencyTaxBox ctbPPPSell;
        private AppCurrencyTaxBox ctbPAIProfit;
        private AppCurrencyTaxBox ctbPAIPurchase;
        private AppCurrencyTaxBox ctbPAISell;
        private AppCurrencyTaxBox ctbPAEProfit;
        private AppCurrencyTaxBox ctbPAEPurchase;
        private AppCurrencyTaxBox ctbPAESell;
        private System.Windows.Forms.Panel pnlTopLeftBorder;
        private System.Windows.Forms.Panel pnlLeftBorder;
        private System.Windows.Forms.Panel pnlCenterBorder;
        private System.Windows.Forms.Panel pnlRightBorder;
        private AppCurrencyTaxBox textBox1;
        private AppCurrencyTaxBox textBox4;
        private AppCurrencyTaxBox textBox5;
        private AppLabel lblVDWPremLabel;
        private AppButton btnProductCommission;
        private System.Windows.Forms.Panel pnlCommission;
        private AppButton btnDiscontinuedDetails;
        private AppLabel appLabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Backs SaleVehicle and is null until Bind or the setter assigns it. The edit and button
        /// handlers dereference it without a check.
        /// </summary>
        private DOSaleVehicle currentSaleVehicle;

        /// <summary>Raised after an edit of the row's amounts has been recalculated (the sale and quote vehicle lists recalculate the sale).</summary>
        public event EventHandler ValueChanged;

        /// <summary>The row the user last clicked or went into; it stays selected while the vehicle menu's button has the
        /// focus. The vehicle lists remove the selected rows.</summary>
        public bool Selected { get; private set; }

        /// <summary>
        /// Builds the designer layout, gives the two buttons their icons and wires row selection.
        /// The wiring has to come after InitializeComponent so that the child controls exist.
        /// </summary>
        public PassengerSaleAdminVehicleSale()
        {
            this.InitializeComponent();

            this.btnProductCommission.SetImage(ClientImages.IconSettings);
            this.btnDiscontinuedDetails.SetImage(ClientImages.IconQuote);

            // A click on the row, its labels or borders (its boxes are disabled until a product is bound) selects it.
            this.Enter += this.SelectRow;
            // Enter covers focus arriving by keyboard; MouseDown covers clicks on the row's own
            // surface.
            this.MouseDown += this.SelectRow;
            // Only direct children are hooked, so clicks on the button and label nested inside
            // pnlCommission do not select the row.
            foreach (Control control in this.Controls)
                control.MouseDown += this.SelectRow;
        }

        /// <summary>Makes this row the one selected row of its list.</summary>
        private void SelectRow(object sender, EventArgs e)
        {
            // Walks the sibling rows in the parent, setting Selected to true on this row and false
            // on every other row. With three rows, clicking the second one leaves exactly one
            // Selected flag set.
            foreach (Control row in this.Parent.Controls)
                if (row is PassengerSaleAdminVehicleSale vehicleRow)
                    vehicleRow.Selected = vehicleRow == this;
        }

        /// <summary>
        /// The last row in a list hides its bottom separator.
        /// </summary>
        public PassengerSaleAdminVehicleSale(bool isLastItem)
            : this()
        {
            this.pnlBottomBorder.Visible = !isLastItem;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout in four product lines, at y positions 32, 58, 85 and 113. Each line has
        /// a label at x 13, then amount boxes at x 232 and x 382, then a profit box at x 570. The
        /// profit boxes and the x 232 boxes start disabled. BindSaleProduct later enables the
        /// editable box of each line whose product exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPPPPremLabel = new AppLabel();
            this.lblPAIPremLabel = new AppLabel();
            this.lblPAEPremLabel = new AppLabel();
            this.pnlBottomBorder = new System.Windows.Forms.Panel();
            this.lblVehicle = new AppLabel();
            this.ctbPPPProfit = new AppCurrencyTaxBox();
            this.ctbPPPPurchase = new AppCurrencyTaxBox();
            this.ctbPPPSell = new AppCurrencyTaxBox();
            this.ctbPAIProfit = new AppCurrencyTaxBox();
            this.ctbPAIPurchase = new AppCurrencyTaxBox();
            this.ctbPAISell = new AppCurrencyTaxBox();
            this.ctbPAEProfit = new AppCurrencyTaxBox();
            this.ctbPAEPurchase = new AppCurrencyTaxBox();
            this.pnlCommission = new System.Windows.Forms.Panel();
            this.pnlTopLeftBorder = new System.Windows.Forms.Panel();
            this.pnlLeftBorder = new System.Windows.Forms.Panel();
            this.pnlCenterBorder = new System.Windows.Forms.Panel();
            this.pnlRightBorder = new System.Windows.Forms.Panel();
            this.ctbPAESell = new AppCurrencyTaxBox();
            this.textBox4 = new AppCurrencyTaxBox();
            this.textBox5 = new AppCurrencyTaxBox();
            this.lblVDWPremLabel = new AppLabel();
            this.btnProductCommission = new AppButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBox1 = new AppCurrencyTaxBox();
            this.btnDiscontinuedDetails = new AppButton();
            this.appLabel1 = new AppLabel();
            this.pnlCommission.SuspendLayout();
            this.SuspendLayout();
            this.lblPPPPremLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.lblPPPPremLabel.Location = new System.Drawing.Point(13, 32);
            this.lblPPPPremLabel.Name = "lblPPPPremLabel";
            this.lblPPPPremLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblPPPPremLabel.Size = new System.Drawing.Size(185, 22);
            this.lblPPPPremLabel.TabIndex = 3;
            this.lblPPPPremLabel.TabStop = false;
            this.lblPAIPremLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.lblPAIPremLabel.Location = new System.Drawing.Point(13, 85);
            this.lblPAIPremLabel.Name = "lblPAIPremLabel";
            this.lblPAIPremLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblPAIPremLabel.Size = new System.Drawing.Size(185, 22);
            this.lblPAIPremLabel.TabIndex = 8;
            this.lblPAIPremLabel.TabStop = false;
            this.lblPAEPremLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.lblPAEPremLabel.Location = new System.Drawing.Point(13, 113);
            this.lblPAEPremLabel.Name = "lblPAEPremLabel";
            this.lblPAEPremLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblPAEPremLabel.Size = new System.Drawing.Size(185, 22);
            this.lblPAEPremLabel.TabIndex = 13;
            this.lblPAEPremLabel.TabStop = false;
            this.pnlBottomBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBottomBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBottomBorder.ForeColor = System.Drawing.Color.Black;
            this.pnlBottomBorder.Location = new System.Drawing.Point(3, 139);
            this.pnlBottomBorder.Name = "pnlBottomBorder";
            this.pnlBottomBorder.Size = new System.Drawing.Size(772, 1);
            this.pnlBottomBorder.TabIndex = 13;
            this.lblVehicle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVehicle.ImageSize = new System.Drawing.Size(0, 0);
            this.lblVehicle.Location = new System.Drawing.Point(13, 5);
            this.lblVehicle.Name = "lblVehicle";
            this.lblVehicle.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblVehicle.Size = new System.Drawing.Size(560, 22);
            this.lblVehicle.TabIndex = 0;
            this.lblVehicle.TabStop = false;
            this.ctbPPPProfit.Caption = "";
            this.ctbPPPProfit.CaptionWidth = 120;
            this.ctbPPPProfit.Enabled = false;
            this.ctbPPPProfit.Location = new System.Drawing.Point(570, 32);
            this.ctbPPPProfit.LockCurrency = true;
            this.ctbPPPProfit.Name = "ctbPPPProfit";
            this.ctbPPPProfit.ShowCaption = false;
            this.ctbPPPProfit.Size = new System.Drawing.Size(140, 22);
            this.ctbPPPProfit.TabIndex = 6;
            this.ctbPPPProfit.TextBoxHeight = 24;
            this.ctbPPPPurchase.Caption = "";
            this.ctbPPPPurchase.CaptionWidth = 120;
            this.ctbPPPPurchase.Enabled = false;
            this.ctbPPPPurchase.Location = new System.Drawing.Point(232, 32);
            this.ctbPPPPurchase.LockCurrency = true;
            this.ctbPPPPurchase.Name = "ctbPPPPurchase";
            this.ctbPPPPurchase.ShowCaption = false;
            this.ctbPPPPurchase.Size = new System.Drawing.Size(140, 22);
            this.ctbPPPPurchase.TabIndex = 4;
            this.ctbPPPPurchase.TextBoxHeight = 24;
            this.ctbPPPSell.Caption = "";
            this.ctbPPPSell.CaptionWidth = 120;
            this.ctbPPPSell.Location = new System.Drawing.Point(382, 32);
            this.ctbPPPSell.LockCurrency = true;
            this.ctbPPPSell.Name = "ctbPPPSell";
            this.ctbPPPSell.ShowCaption = false;
            this.ctbPPPSell.Size = new System.Drawing.Size(140, 22);
            this.ctbPPPSell.TabIndex = 5;
            this.ctbPPPSell.TextBoxHeight = 24;
            this.ctbPPPSell.ValueChanged += new System.EventHandler(this.CtbPPPSell_ValueChanged);
            this.ctbPAIProfit.Caption = "";
            this.ctbPAIProfit.CaptionWidth = 120;
            this.ctbPAIProfit.Enabled = false;
            this.ctbPAIProfit.Location = new System.Drawing.Point(570, 85);
            this.ctbPAIProfit.LockCurrency = true;
            this.ctbPAIProfit.Name = "ctbPAIProfit";
            this.ctbPAIProfit.ShowCaption = false;
            this.ctbPAIProfit.Size = new System.Drawing.Size(140, 22);
            this.ctbPAIProfit.TabIndex = 11;
            this.ctbPAIProfit.TextBoxHeight = 24;
            this.ctbPAIPurchase.Caption = "";
            this.ctbPAIPurchase.CaptionWidth = 120;
            this.ctbPAIPurchase.Enabled = false;
            this.ctbPAIPurchase.Location = new System.Drawing.Point(232, 85);
            this.ctbPAIPurchase.LockCurrency = true;
            this.ctbPAIPurchase.Name = "ctbPAIPurchase";
            this.ctbPAIPurchase.ShowCaption = false;
            this.ctbPAIPurchase.Size = new System.Drawing.Size(140, 22);
            this.ctbPAIPurchase.TabIndex = 9;
            this.ctbPAIPurchase.TextBoxHeight = 24;
            this.ctbPAISell.Caption = "";
            this.ctbPAISell.CaptionWidth = 120;
            this.ctbPAISell.Location = new System.Drawing.Point(382, 85);
            this.ctbPAISell.LockCurrency = true;
            this.ctbPAISell.Name = "ctbPAISell";
            this.ctbPAISell.ShowCaption = false;
            this.ctbPAISell.Size = new System.Drawing.Size(140, 22);
            this.ctbPAISell.TabIndex = 10;
            this.ctbPAISell.TextBoxHeight = 24;
            this.ctbPAISell.ValueChanged += new System.EventHandler(this.CtbPAISell_ValueChanged);
            this.ctbPAEProfit.Caption = "";
            this.ctbPAEProfit.CaptionWidth = 120;
            this.ctbPAEProfit.Enabled = false;
            this.ctbPAEProfit.Location = new System.Drawing.Point(570, 113);
            this.ctbPAEProfit.LockCurrency = true;
            this.ctbPAEProfit.Name = "ctbPAEProfit";
            this.ctbPAEProfit.ShowCaption = false;
            this.ctbPAEProfit.Size = new System.Drawing.Size(140, 22);
            this.ctbPAEProfit.TabIndex = 16;
            this.ctbPAEProfit.TextBoxHeight = 24;
            this.ctbPAEPurchase.Caption = "";
            this.ctbPAEPurchase.CaptionWidth = 120;
            this.ctbPAEPurchase.Enabled = false;
            this.ctbPAEPurchase.Location = new System.Drawing.Point(232, 113);
            this.ctbPAEPurchase.LockCurrency = true;
            this.ctbPAEPurchase.Name = "ctbPAEPurchase";
            this.ctbPAEPurchase.ShowCaption = false;
            this.ctbPAEPurchase.Size = new System.Drawing.Size(140, 22);
            this.ctbPAEPurchase.TabIndex = 14;
            this.ctbPAEPurchase.TextBoxHeight = 24;
            this.pnlCommission.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCommission.Controls.Add(this.btnDiscontinuedDetails);
            this.pnlCommission.Controls.Add(this.appLabel1);
            this.pnlCommission.Location = new System.Drawing.Point(639, 5);
            this.pnlCommission.Name = "panel1";
            this.pnlCommission.Size = new System.Drawing.Size(136, 28);
            this.pnlCommission.TabIndex = 51;
            this.pnlTopLeftBorder.BackColor = System.Drawing.Color.DimGray;
            this.pnlTopLeftBorder.ForeColor = System.Drawing.Color.Black;
            this.pnlTopLeftBorder.Location = new System.Drawing.Point(6, 15);
            this.pnlTopLeftBorder.Name = "pnlTopLeftBorder";
            this.pnlTopLeftBorder.Size = new System.Drawing.Size(8, 1);
            this.pnlTopLeftBorder.TabIndex = 2;
            this.pnlLeftBorder.BackColor = System.Drawing.Color.DimGray;
            this.pnlLeftBorder.ForeColor = System.Drawing.Color.Black;
            this.pnlLeftBorder.Location = new System.Drawing.Point(6, 43);
            this.pnlLeftBorder.Name = "pnlLeftBorder";
            this.pnlLeftBorder.Size = new System.Drawing.Size(8, 1);
            this.pnlLeftBorder.TabIndex = 2;
            this.pnlCenterBorder.BackColor = System.Drawing.Color.DimGray;
            this.pnlCenterBorder.ForeColor = System.Drawing.Color.Black;
            this.pnlCenterBorder.Location = new System.Drawing.Point(6, 97);
            this.pnlCenterBorder.Name = "pnlCenterBorder";
            this.pnlCenterBorder.Size = new System.Drawing.Size(8, 1);
            this.pnlCenterBorder.TabIndex = 7;
            this.pnlRightBorder.BackColor = System.Drawing.Color.DimGray;
            this.pnlRightBorder.ForeColor = System.Drawing.Color.Black;
            this.pnlRightBorder.Location = new System.Drawing.Point(6, 125);
            this.pnlRightBorder.Name = "pnlRightBorder";
            this.pnlRightBorder.Size = new System.Drawing.Size(8, 1);
            this.pnlRightBorder.TabIndex = 12;
            this.panel2.BackColor = System.Drawing.Color.DimGray;
            this.panel2.ForeColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(6, 15);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 111);
            this.panel2.TabIndex = 1;
            this.ctbPAESell.Caption = "";
            this.ctbPAESell.CaptionWidth = 120;
            this.ctbPAESell.Location = new System.Drawing.Point(382, 113);
            this.ctbPAESell.LockCurrency = true;
            this.ctbPAESell.Name = "ctbPAESell";
            this.ctbPAESell.ShowCaption = false;
            this.ctbPAESell.Size = new System.Drawing.Size(140, 22);
            this.ctbPAESell.TabIndex = 15;
            this.ctbPAESell.TextBoxHeight = 24;
            this.ctbPAESell.ValueChanged += new System.EventHandler(this.CtbPAESell_ValueChanged);
            this.textBox4.Caption = "";
            this.textBox4.CaptionWidth = 120;
            this.textBox4.Enabled = false;
            this.textBox4.Location = new System.Drawing.Point(570, 58);
            this.textBox4.LockCurrency = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ShowCaption = false;
            this.textBox4.Size = new System.Drawing.Size(140, 22);
            this.textBox4.TabIndex = 21;
            this.textBox4.TextBoxHeight = 24;
            this.textBox5.Caption = "";
            this.textBox5.CaptionWidth = 120;
            this.textBox5.Enabled = false;
            this.textBox5.Location = new System.Drawing.Point(232, 58);
            this.textBox5.LockCurrency = true;
            this.textBox5.Name = "textBox5";
            this.textBox5.ShowCaption = false;
            this.textBox5.Size = new System.Drawing.Size(140, 22);
            this.textBox5.TabIndex = 19;
            this.textBox5.TextBoxHeight = 24;
            this.textBox1.Caption = "";
            this.textBox1.CaptionWidth = 120;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(382, 58);
            this.textBox1.LockCurrency = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ShowCaption = false;
            this.textBox1.Size = new System.Drawing.Size(140, 22);
            this.textBox1.TabIndex = 20;
            this.textBox1.TextBoxHeight = 24;
            this.textBox1.ValueChanged += new System.EventHandler(this.TextBox1_ValueChanged);
            this.lblVDWPremLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.lblVDWPremLabel.Location = new System.Drawing.Point(13, 58);
            this.lblVDWPremLabel.Name = "lblVDWPremLabel";
            this.lblVDWPremLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblVDWPremLabel.Size = new System.Drawing.Size(185, 22);
            this.lblVDWPremLabel.TabIndex = 18;
            this.lblVDWPremLabel.TabStop = false;
            this.btnProductCommission.Location = new System.Drawing.Point(204, 85);
            this.btnProductCommission.Name = "btnProductCommission";
            this.btnProductCommission.Size = new System.Drawing.Size(22, 22);
            this.btnProductCommission.TabIndex = 23;
            this.btnProductCommission.Click += new System.EventHandler(this.btnProductCommission_Click);
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(7, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(8, 1);
            this.panel1.TabIndex = 3;
            this.btnDiscontinuedDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDiscontinuedDetails.Location = new System.Drawing.Point(113, 3);
            this.btnDiscontinuedDetails.Name = "btnDiscontinuedDetails";
            this.btnDiscontinuedDetails.Size = new System.Drawing.Size(20, 20);
            this.btnDiscontinuedDetails.TabIndex = 49;
            this.btnDiscontinuedDetails.Click += new System.EventHandler(this.btnDiscontinuedDetails_Click);
            this.appLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.appLabel1.Caption = Strings.DiscontinuedProductsDetailsTitle;
            this.appLabel1.ImageSize = new System.Drawing.Size(0, 0);
            this.appLabel1.Location = new System.Drawing.Point(1, 3);
            this.appLabel1.Name = "appLabel1";
            this.appLabel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.appLabel1.Size = new System.Drawing.Size(106, 19);
            this.appLabel1.TabIndex = 50;
            this.appLabel1.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlCommission);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnProductCommission);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lblVDWPremLabel);
            this.Controls.Add(this.pnlRightBorder);
            this.Controls.Add(this.pnlCenterBorder);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlLeftBorder);
            this.Controls.Add(this.pnlTopLeftBorder);
            this.Controls.Add(this.ctbPAEProfit);
            this.Controls.Add(this.ctbPAEPurchase);
            this.Controls.Add(this.ctbPAESell);
            this.Controls.Add(this.ctbPAIProfit);
            this.Controls.Add(this.ctbPAIPurchase);
            this.Controls.Add(this.ctbPAISell);
            this.Controls.Add(this.ctbPPPProfit);
            this.Controls.Add(this.ctbPPPPurchase);
            this.Controls.Add(this.ctbPPPSell);
            this.Controls.Add(this.pnlBottomBorder);
            this.Controls.Add(this.lblPAEPremLabel);
            this.Controls.Add(this.lblPAIPremLabel);
            this.Controls.Add(this.lblPPPPremLabel);
            this.Controls.Add(this.lblVehicle);
            this.Name = "PassengerSaleAdminVehicleSale";
            this.Size = new System.Drawing.Size(778, 142);
            this.pnlCommission.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Plain accessor over currentSaleVehicle. Bind sets it, and Fill and the handlers read it
        /// instead of their arguments.
        /// </summary>
        public DOSaleVehicle SaleVehicle
        {
            get => this.currentSaleVehicle;
            set => this.currentSaleVehicle = value;
        }

        public override void Bind(DOBase doBase)
        {
            if (doBase is DOSaleVehicle saleVehicle)
            {
                try
                {
                    // Set before anything is loaded so that the ValueChanged handlers ignore the
                    // box values assigned during the bind. The finally block clears it even if a
                    // lookup throws.
                    this.IsBinding = true;
                    this.SaleVehicle = saleVehicle;

                    var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                    var bfTrade = this.GetBFTrade(this.CurrentUserContext);

                    bfEnvironment.SelectConfigGeneral();

                    this.lblVehicle.Caption = SaleVehicle.Vehicle.Caption;
                    // Disabled first. The Insurance slot re-enables it only when an Insurance
                    // product exists for this vehicle, so a row without one keeps the commission
                    // button off.
                    this.btnProductCommission.Enabled = false;

                    // Each call finds its own product. A class with no product shows its none text
                    // instead of amounts.
                    this.BindSaleProduct(this.SaleVehicle, ProductClass.Premium);
                    this.BindSaleProduct(this.SaleVehicle, ProductClass.Insurance);
                    this.BindSaleProduct(this.SaleVehicle, ProductClass.Extraneous);
                    this.BindSaleProduct(this.SaleVehicle, ProductClass.DiscontinuedPremium);

                    // The discontinued details panel is shown only when the business object
                    // returns a non-blank caption. A null, empty or whitespace-only caption hides
                    // it.
                    var discontinuedCaption = bfTrade.GetDiscontinuedSaleProductsCaption(this.SaleVehicle.Sale, this.SaleVehicle.VehicleId);
                    this.pnlCommission.Visible = !string.IsNullOrWhiteSpace(discontinuedCaption);
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Maps a product class to its pair of amount boxes, its label and its none text. Classes
        /// outside the four handled here do nothing.
        /// </summary>
        public void BindSaleProduct(DOSaleVehicle saleVehicle, ProductClass productClass)
        {
            if (productClass == ProductClass.Premium)
            {
                this.BindSaleProduct(saleVehicle, productClass, this.ctbPPPPurchase, this.ctbPPPSell, this.lblPPPPremLabel, Strings.NonPassengerPremiumNone);
            }
            else if (productClass == ProductClass.Insurance)
            {
                this.BindSaleProduct(saleVehicle, productClass, this.ctbPAIPurchase, this.ctbPAISell, this.lblPAIPremLabel, Strings.NonPassengerPAEPremNone);
            }
            else if (productClass == ProductClass.Extraneous)
            {
                this.BindSaleProduct(saleVehicle, productClass, this.ctbPAEPurchase, this.ctbPAESell, this.lblPAEPremLabel, Strings.NonPassengerPAIPremNone);
            }
            else if (productClass == ProductClass.DiscontinuedPremium)
            {
                this.BindSaleProduct(saleVehicle, productClass, this.textBox5, this.textBox1, this.lblVDWPremLabel, Strings.DiscontinuedPremiumNone);
            }
        }

        /// <summary>
        /// The base currency is read on every call. The first box receives the product's sale-side
        /// tax status, rate, amount and tax amount. The second box receives the purchase-side
        /// values and is the one the user can edit.
        /// </summary>
        public void BindSaleProduct(DOSaleVehicle saleVehicle, ProductClass productClass, AppCurrencyTaxBox sellCurrencyTaxBox, AppCurrencyTaxBox buyCurrencyTaxBox, AppLabel label, string noneText)
        {
            var configGeneral = this.GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();
            // The lookup is by class and vehicle id. When it returns null, the label shows
            // noneText, the editable box is disabled and neither box is initialized.
            var saleProduct = saleVehicle.Sale.GetSaleProduct(productClass, saleVehicle.VehicleId);

            if (saleProduct != null)
            {
                if (productClass == ProductClass.DiscontinuedInclusion)
                {
                    label.Caption = noneText;
                    label.TooltipCaption = label.Caption;
                }
                else
                {
                    label.Caption = saleProduct.Caption;
                    label.TooltipCaption = label.Caption;
                }

                // Each box is initialized with the user context before its currency and tax values
                // are set. Both boxes use the configured base currency.
                sellCurrencyTaxBox.Initialize(this.CurrentUserContext);
                sellCurrencyTaxBox.CurrencyId = configGeneral.BaseCurrencyId;
                sellCurrencyTaxBox.TaxStatusEnum = saleProduct.SaleTaxStatusEnum;
                sellCurrencyTaxBox.TaxRate = saleProduct.SaleTaxRate;
                sellCurrencyTaxBox.Value = saleProduct.SaleAmount;
                sellCurrencyTaxBox.TaxAmount = saleProduct.SaleTaxAmount;

                buyCurrencyTaxBox.Initialize(this.CurrentUserContext);
                buyCurrencyTaxBox.CurrencyId = configGeneral.BaseCurrencyId;
                buyCurrencyTaxBox.TaxStatusEnum = saleProduct.PurTaxStatusEnum;
                buyCurrencyTaxBox.TaxRate = saleProduct.PurTaxRate;
                buyCurrencyTaxBox.Value = saleProduct.PurAmount;
                buyCurrencyTaxBox.TaxAmount = saleProduct.PurTaxAmount;

                // Recalculates the product's profit from its current amounts before showing it.
                // Without this step the profit box would show whatever profit was stored on the
                // product.
                this.Calculate(saleProduct);
                this.EvaluateProfit(saleProduct);

                // Each of the four classes this control binds makes the second box editable. Only
                // Insurance also turns on the commission button.
                switch (productClass)
                {
                    case ProductClass.Premium:
                    case ProductClass.Insurance:
                    case ProductClass.Extraneous:
                    case ProductClass.DiscontinuedPremium:
                        buyCurrencyTaxBox.Enabled = true;
                        if (productClass == ProductClass.Insurance)
                        {
                            this.btnProductCommission.Enabled = true;
                        }
                        break;
                    default:
                        buyCurrencyTaxBox.Enabled = false;
                        break;
                }
            }
            else
            {
                label.Caption = noneText;
                buyCurrencyTaxBox.Enabled = false;
            }
        }

        /// <summary>
        /// The argument only has to be a DOSaleVehicle; the values are written into the bound
        /// SaleVehicle. All four slots are written on each call, not just the one the user edited.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            if (doBase is DOSaleVehicle)
            {
                this.FillSaleProduct(this.SaleVehicle, ProductClass.Premium);
                this.FillSaleProduct(this.SaleVehicle, ProductClass.Insurance);
                this.FillSaleProduct(this.SaleVehicle, ProductClass.Extraneous);
                this.FillSaleProduct(this.SaleVehicle, ProductClass.DiscontinuedPremium);
            }
        }

        public void FillSaleProduct(DOSaleVehicle saleVehicle, ProductClass productClass)
        {
            if (productClass == ProductClass.Premium)
            {
                this.FillSaleProduct(saleVehicle, productClass, this.ctbPPPSell, this.ctbPPPProfit);
            }
            else if (productClass == ProductClass.Insurance)
            {
                this.FillSaleProduct(saleVehicle, productClass, this.ctbPAISell, this.ctbPAIProfit);
            }
            else if (productClass == ProductClass.Extraneous)
            {
                this.FillSaleProduct(saleVehicle, productClass, this.ctbPAESell, this.ctbPAEProfit);
            }
            else if (productClass == ProductClass.DiscontinuedPremium)
            {
                this.FillSaleProduct(saleVehicle, productClass, this.textBox1, this.textBox4);
            }
        }

        /// <summary>
        /// Copies the edited box's tax status, rate, amount and tax amount into the product's
        /// purchase fields. A slot without a product is skipped.
        /// </summary>
        public void FillSaleProduct(DOSaleVehicle saleVehicle, ProductClass productClass, AppCurrencyTaxBox buyCurrencyTaxBox, AppCurrencyTaxBox profitCurrencyTaxBox)
        {
            var saleProduct = saleVehicle.Sale.GetSaleProduct(productClass, saleVehicle.VehicleId);

            if (saleProduct != null)
            {
                saleProduct.PurTaxStatusEnum = buyCurrencyTaxBox.TaxStatusEnum;
                saleProduct.PurTaxRate = buyCurrencyTaxBox.TaxRate;
                saleProduct.PurAmount = buyCurrencyTaxBox.Value;
                saleProduct.PurTaxAmount = buyCurrencyTaxBox.TaxAmount;
            }
        }

        /// <summary>
        /// Delegates the profit calculation to the trade business object, which updates the product
        /// in place. EvaluateProfit then reads the result.
        /// </summary>
        private void Calculate(DOSaleProduct saleProduct)
        {
            var bfTrade = this.GetBFTrade(this.CurrentUserContext);
            bfTrade.CalculateSaleProfitProduct(saleProduct);
        }

        /// <summary>
        /// Records whether it turned IsBinding on itself. When called inside Bind or the commission
        /// refresh, the flag stays set for the caller to clear. When called from an edit handler,
        /// the flag is cleared again on return.
        /// </summary>
        private void EvaluateProfit(DOSaleProduct saleProduct)
        {
            var beginBinding = false;

            if (!this.IsBinding)
            {
                this.IsBinding = true;
                beginBinding = true;
            }

            if (saleProduct.ProductClass == ProductClass.Premium)
            {
                this.EvaluateProfit(this.ctbPPPProfit, saleProduct);
            }
            else if (saleProduct.ProductClass == ProductClass.Insurance)
            {
                this.EvaluateProfit(this.ctbPAIProfit, saleProduct);
            }
            else if (saleProduct.ProductClass == ProductClass.Extraneous)
            {
                this.EvaluateProfit(this.ctbPAEProfit, saleProduct);
            }
            else if (saleProduct.ProductClass == ProductClass.DiscontinuedPremium)
            {
                this.EvaluateProfit(this.textBox4, saleProduct);
            }

            if (beginBinding)
            {
                this.IsBinding = false;
            }
        }

        /// <summary>
        /// Loads the product's profit tax status, rate, amount and tax amount into the given profit
        /// box, in the base currency.
        /// </summary>
        private void EvaluateProfit(AppCurrencyTaxBox profitCurrencyTaxBox, DOSaleProduct saleProduct)
        {
            var configGeneral = this.GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();

            profitCurrencyTaxBox.Initialize(this.CurrentUserContext);
            profitCurrencyTaxBox.CurrencyId = configGeneral.BaseCurrencyId;
            profitCurrencyTaxBox.TaxStatusEnum = saleProduct.ProfitTaxStatusEnum;
            profitCurrencyTaxBox.TaxRate = saleProduct.ProfitTaxRate;
            profitCurrencyTaxBox.Value = saleProduct.ProfitAmount;
            profitCurrencyTaxBox.TaxAmount = saleProduct.ProfitTaxAmount;
        }

        /// <summary>
        /// A user edit of the Premium slot. Fill runs before Calculate so that the profit is
        /// computed from the amount just typed. ValueChanged is raised last, after the profit box
        /// shows the new figure.
        /// </summary>
        private void CtbPPPSell_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                var saleProduct = this.SaleVehicle.Sale.GetSaleProduct(ProductClass.Premium, this.SaleVehicle.VehicleId);
                if (saleProduct != null)
                {
                    this.Fill(this.SaleVehicle);
                    this.Calculate(saleProduct);
                    this.EvaluateProfit(saleProduct);
                    this.ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Same sequence as the Premium handler, for the Insurance product.
        /// </summary>
        private void CtbPAISell_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                var saleProduct = this.SaleVehicle.Sale.GetSaleProduct(ProductClass.Insurance, this.SaleVehicle.VehicleId);
                if (saleProduct != null)
                {
                    this.Fill(this.SaleVehicle);
                    this.Calculate(saleProduct);
                    this.EvaluateProfit(saleProduct);
                    this.ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Same sequence as the Premium handler, for the Extraneous product.
        /// </summary>
        private void CtbPAESell_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                var saleProduct = this.SaleVehicle.Sale.GetSaleProduct(ProductClass.Extraneous, this.SaleVehicle.VehicleId);
                if (saleProduct != null)
                {
                    this.Fill(this.SaleVehicle);
                    this.Calculate(saleProduct);
                    this.EvaluateProfit(saleProduct);
                    this.ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Opens the commission dialog for the Insurance product. Nothing changes if there is no
        /// such product or the dialog is not confirmed with OK.
        /// </summary>
        private void btnProductCommission_Click(object sender, EventArgs e)
        {
            var saleProduct = this.SaleVehicle.Sale.GetSaleProduct(ProductClass.Insurance, this.SaleVehicle.VehicleId);
            if (saleProduct != null)
            {
                var form = new PassengerSaleAdminProductCommissionForm(this.CurrentUserContext, saleProduct);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    var bfTrade = this.GetBFTrade(this.CurrentUserContext);
                    // The insurance payment is recalculated over the whole sale before the
                    // product's profit, so the profit uses the updated payment.
                    bfTrade.CalculatePaymentInsurance(this.SaleVehicle.Sale);
                    bfTrade.CalculateSaleProfitProduct(saleProduct);

                    try
                    {
                        // The Insurance slot is re-bound with IsBinding set, so the values pushed
                        // into its boxes do not fire CtbPAISell_ValueChanged and recalculate a
                        // second time.
                        this.IsBinding = true;
                        this.BindSaleProduct(this.SaleVehicle, ProductClass.Insurance);
                    }
                    finally
                    {
                        this.IsBinding = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as the Premium handler, for the DiscontinuedPremium slot's editable box.
        /// </summary>
        private void TextBox1_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                var saleProduct = this.SaleVehicle.Sale.GetSaleProduct(ProductClass.DiscontinuedPremium, this.SaleVehicle.VehicleId);
                if (saleProduct != null)
                {
                    this.Fill(this.SaleVehicle);
                    this.Calculate(saleProduct);
                    this.EvaluateProfit(saleProduct);
                    this.ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Fetches the caption again on each click, so the dialog reflects the sale as it is now
        /// rather than as it was at Bind. The dialog is shown read-only at 800 by 450.
        /// </summary>
        private void btnDiscontinuedDetails_Click(object sender, EventArgs e)
        {
            var bfSale = this.GetBFTrade(this.CurrentUserContext);

            var caption = bfSale.GetDiscontinuedSaleProductsCaption(this.SaleVehicle.Sale, this.SaleVehicle.VehicleId);

            new CustomTextDialog(Strings.DiscontinuedProductsDetailsTitle, Strings.DiscontinuedPremiumDetailsText, caption)
            {
                Height = 450,
                Width = 800,
                IsReadOnly = true,
                HideMaxCharLabel = true
            }.ShowDialog(this);
        }
    }
}
