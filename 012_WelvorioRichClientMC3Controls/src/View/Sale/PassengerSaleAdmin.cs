/*
 * Shows a sale's finance fees, product amounts, profit-lock flags, money-out posting choices,
 * trade-vehicle rows and a bonus figure, and writes edits back to the same sale. Bind runs the
 * trade facade's profit calculations on a DOSale and then copies sale, buy and profit values into
 * currency-tax boxes, with IsBinding raised so the value-changed handlers stay idle during the
 * load. After that, editing a wired box calls Fill to copy every editable control back into
 * CurrentSale, asks the trade facade to recompute one profit figure, and redraws only that profit
 * box. The finance-term and admin-fee profits each have a toggle button that switches between
 * typing the profit by hand and having it calculated. The handlers work on CurrentSale, so Bind
 * has to run before any edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// IsBinding and CurrentUserContext are used here but not declared, so they are inherited from
    /// AppViewBase. Bind and Fill are overrides that move data between a DOBase and this view.
    /// </summary>
    public class PassengerSaleAdmin : AppViewBase
    {
        /// <summary>
        /// Controls built by the designer. Finance and product rows line up in columns: label, sale
        /// box, buy box, calculate button, profit box, lock check box and posting combo. Only the
        /// buy-side boxes, the sale-side secretary-registration and admin boxes, the admin period
        /// combo and the two product purchase boxes have ValueChanged handlers. No handler is wired
        /// to any profit box, so redrawing a profit box from inside a handler cannot start another
        /// recalculation.
        /// </summary>
        private Panel mainPanel;
        private AppGroupBox gbSaleProfit;
        private AppCurrencyTaxBox buyCostSecRegCtb;
        private AppCurrencyTaxBox buyCostEstCtb;
        private AppLabel lblFinTerm;
        private AppDecimalBox buyFinTermRateDecimalBox;
        private AppCurrencyTaxBox buyAdminFeeCtb;
        private AppDecimalBox lateIntDecimalBox;
        private AppCheckBox feeFinFlatCheckBox;
        private AppGroupBox feesGroupBox;
        private AppComboBox adminPeriodComboBox;
        private AppCurrencyTaxBox costSecRegCtb;
        private AppCurrencyTaxBox finTermProfitCtb;
        private AppCurrencyTaxBox adminFeeCtb;
        private AppLabel lblSaleHeader;
        private AppLabel lblBuyHeader;
        private AppLabel lblLateInterest;
        private AppLabel lblProfitHeader;
        private AppLabel lblLateIntPercent;
        private AppLabel lblBuyRatePercent;
        private AppButton finTermCalculateButton;
        private AppCurrencyTaxBox adminFeeProfitCtb;
        private AppButton adminCalculatePSButton;
        private AppLabel lblSecRegFee;
        private AppLabel lblEstFee;
        private AppLabel lblFinTermRatePercent;
        private AppDecimalBox finTermRateDecimalBox;
        private AppCurrencyTaxBox costEstCtb;
        private AppCurrencyTaxBox costEstProfitCtb;
        private AppCurrencyTaxBox costSecRegProfitCtb;
        private AppGroupBox productGroupBox;
        private AppCurrencyTaxBox productPuProfitCtb;
        private AppCurrencyTaxBox productPuSaleCtb;
        private AppLabel lblProductPu;
        private AppCurrencyTaxBox productAmountPuCtb;
        private AppCurrencyTaxBox productStProfitCtb;
        private AppCurrencyTaxBox productStSaleCtb;
        private AppLabel lblProductSt;
        private AppCurrencyTaxBox productAmountStCtb;
        private AppLabel lblLockedHeader;
        private AppCheckBox lockProfitCheckBoxAdm;
        private AppCheckBox lockProfitCheckBoxPu;
        private AppCheckBox lockProfitCheckBoxTe;
        private AppCheckBox lockProfitCheckBoxCpb;
        private AppCheckBox lockProfitCheckBox;
        private AppCheckBox lockProfitCheckBoxBu;
        private AppLabel lblPostHeader;
        private AppGroupBox comBonusGroupBox;
        private AppGroupBox vehiclesGroupBox;
        private Panel vehicleTradePanel;
        private AppDecimalBox comBonusDecimalBox;
        private AppButton pppButton;
        private AppComboBox salePriceStockCol;
        private AppComboBox salePriceBuyingComboBox;
        private AppComboBox salePriceMayDueComboBox;
        private AppComboBox salePriceEstTradeComboBox;
        private AppComboBox salePriceQuoteComboBox;
        private AppCurrencyTaxBox costReferralCtb;
        private AppLabel lblReferralFee;
        private AppComboBox salePriceStockMove;
        private AppCheckBox lockProfitCheckBoxMd;
        private AppCurrencyTaxBox costReferralProfitCtb;
        private AppCurrencyTaxBox buyCostReferralCtb;

        /// <summary>
        /// Released by Dispose only when it is not null. InitializeComponent never assigns it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The sale from the latest Bind. Fill, the trade calculations and the profit redraws all
        /// act on this object directly, so edits change the bound instance in place.
        /// </summary>
        private DOSale _dOSale;

        public PassengerSaleAdmin()
        {
            // Must run before the next line, because pppButton is created inside
            // InitializeComponent.
            InitializeComponent();
            pppButton.SetImage(ClientImages.IconSettings);
        }

        /// <summary>
        /// Releases the designer container, then lets the base class dispose the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer code

        /// <summary>
        /// Each group box is docked inside mainPanel, and WinForms docks controls from last added
        /// to first added. So comBonusGroupBox takes the bottom 56 pixels first. Then gbSaleProfit
        /// (height 111), feesGroupBox (135) and productGroupBox (84) stack from the top at y 0, 111
        /// and 246. vehiclesGroupBox fills what is left, starting at 330. The column headers at x
        /// 240, 390, 550, 730 and 820 match the sale, buy, button/profit, lock and posting controls
        /// in every group. SuspendLayout and ResumeLayout hold back layout until all properties are
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            buyCostEstCtb = new AppCurrencyTaxBox();
            buyCostSecRegCtb = new AppCurrencyTaxBox();
            mainPanel = new Panel();
            vehiclesGroupBox = new AppGroupBox();
            vehicleTradePanel = new Panel();
            productGroupBox = new AppGroupBox();
            salePriceStockCol = new AppComboBox();
            salePriceBuyingComboBox = new AppComboBox();
            pppButton = new AppButton();
            lockProfitCheckBox = new AppCheckBox();
            lockProfitCheckBoxBu = new AppCheckBox();
            productStProfitCtb = new AppCurrencyTaxBox();
            productStSaleCtb = new AppCurrencyTaxBox();
            lblProductSt = new AppLabel();
            productAmountStCtb = new AppCurrencyTaxBox();
            productPuProfitCtb = new AppCurrencyTaxBox();
            productPuSaleCtb = new AppCurrencyTaxBox();
            lblProductPu = new AppLabel();
            productAmountPuCtb = new AppCurrencyTaxBox();
            feesGroupBox = new AppGroupBox();
            salePriceStockMove = new AppComboBox();
            lockProfitCheckBoxMd = new AppCheckBox();
            costReferralProfitCtb = new AppCurrencyTaxBox();
            costReferralCtb = new AppCurrencyTaxBox();
            lblReferralFee = new AppLabel();
            salePriceMayDueComboBox = new AppComboBox();
            salePriceEstTradeComboBox = new AppComboBox();
            salePriceQuoteComboBox = new AppComboBox();
            lockProfitCheckBoxPu = new AppCheckBox();
            lockProfitCheckBoxTe = new AppCheckBox();
            lockProfitCheckBoxCpb = new AppCheckBox();
            costEstProfitCtb = new AppCurrencyTaxBox();
            costSecRegProfitCtb = new AppCurrencyTaxBox();
            costEstCtb = new AppCurrencyTaxBox();
            lblEstFee = new AppLabel();
            lblSecRegFee = new AppLabel();
            adminCalculatePSButton = new AppButton();
            adminFeeProfitCtb = new AppCurrencyTaxBox();
            buyAdminFeeCtb = new AppCurrencyTaxBox();
            adminFeeCtb = new AppCurrencyTaxBox();
            adminPeriodComboBox = new AppComboBox();
            costSecRegCtb = new AppCurrencyTaxBox();
            gbSaleProfit = new AppGroupBox();
            lblPostHeader = new AppLabel();
            lockProfitCheckBoxAdm = new AppCheckBox();
            lblLockedHeader = new AppLabel();
            lblFinTermRatePercent = new AppLabel();
            finTermRateDecimalBox = new AppDecimalBox();
            finTermCalculateButton = new AppButton();
            lblBuyRatePercent = new AppLabel();
            lblLateIntPercent = new AppLabel();
            lblProfitHeader = new AppLabel();
            feeFinFlatCheckBox = new AppCheckBox();
            lblLateInterest = new AppLabel();
            lateIntDecimalBox = new AppDecimalBox();
            lblBuyHeader = new AppLabel();
            lblSaleHeader = new AppLabel();
            lblFinTerm = new AppLabel();
            buyFinTermRateDecimalBox = new AppDecimalBox();
            finTermProfitCtb = new AppCurrencyTaxBox();
            comBonusGroupBox = new AppGroupBox();
            comBonusDecimalBox = new AppDecimalBox();
            buyCostReferralCtb = new AppCurrencyTaxBox();
            mainPanel.SuspendLayout();
            vehiclesGroupBox.SuspendLayout();
            productGroupBox.SuspendLayout();
            feesGroupBox.SuspendLayout();
            gbSaleProfit.SuspendLayout();
            comBonusGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // buyCostEstCtb
            // 
            buyCostEstCtb.Caption = baa.bij.Bb();
            buyCostEstCtb.CaptionWidth = 120;
            buyCostEstCtb.Location = new Point(390, 28);
            buyCostEstCtb.LockCurrency = true;
            buyCostEstCtb.Name = baa.bij.aek();
            buyCostEstCtb.ShowCaption = false;
            buyCostEstCtb.Size = new Size(140, 22);
            buyCostEstCtb.TabIndex = 2;
            buyCostEstCtb.TextBoxHeight = 24;
            buyCostEstCtb.ValueChanged += new EventHandler(buyCostEstCtb_ValueChanged);
            // 
            // buyCostSecRegCtb
            // 
            buyCostSecRegCtb.Caption = baa.bij.Bb();
            buyCostSecRegCtb.CaptionWidth = 120;
            buyCostSecRegCtb.Location = new Point(390, 56);
            buyCostSecRegCtb.LockCurrency = true;
            buyCostSecRegCtb.Name = baa.bij.aeL();
            buyCostSecRegCtb.ShowCaption = false;
            buyCostSecRegCtb.Size = new Size(140, 22);
            buyCostSecRegCtb.TabIndex = 8;
            buyCostSecRegCtb.TextBoxHeight = 24;
            buyCostSecRegCtb.ValueChanged += new EventHandler(costSecRegCtb_ValueChanged);
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(vehiclesGroupBox);
            mainPanel.Controls.Add(productGroupBox);
            mainPanel.Controls.Add(feesGroupBox);
            mainPanel.Controls.Add(gbSaleProfit);
            mainPanel.Controls.Add(comBonusGroupBox);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = baa.bij.EP();
            mainPanel.Size = new Size(1057, 520);
            mainPanel.TabIndex = 0;
            // 
            // vehiclesGroupBox
            // 
            vehiclesGroupBox.Controls.Add(vehicleTradePanel);
            vehiclesGroupBox.Dock = DockStyle.Fill;
            vehiclesGroupBox.Location = new Point(0, 330);
            vehiclesGroupBox.Name = baa.bij.Ev();
            vehiclesGroupBox.Size = new Size(1057, 134);
            vehiclesGroupBox.TabIndex = 3;
            vehiclesGroupBox.TabStop = false;
            vehiclesGroupBox.Text = baa.bij.ael();
            // 
            // vehicleTradePanel
            // 
            vehicleTradePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            vehicleTradePanel.AutoScroll = true;
            vehicleTradePanel.BackColor = Color.White;
            vehicleTradePanel.BorderStyle = BorderStyle.FixedSingle;
            vehicleTradePanel.Location = new Point(6, 28);
            vehicleTradePanel.Name = baa.bij.acz();
            vehicleTradePanel.Size = new Size(922, 96);
            vehicleTradePanel.TabIndex = 0;
            // 
            // productGroupBox
            // 
            productGroupBox.Controls.Add(salePriceStockCol);
            productGroupBox.Controls.Add(salePriceBuyingComboBox);
            productGroupBox.Controls.Add(pppButton);
            productGroupBox.Controls.Add(lockProfitCheckBox);
            productGroupBox.Controls.Add(lockProfitCheckBoxBu);
            productGroupBox.Controls.Add(productStProfitCtb);
            productGroupBox.Controls.Add(productStSaleCtb);
            productGroupBox.Controls.Add(lblProductSt);
            productGroupBox.Controls.Add(productAmountStCtb);
            productGroupBox.Controls.Add(productPuProfitCtb);
            productGroupBox.Controls.Add(productPuSaleCtb);
            productGroupBox.Controls.Add(lblProductPu);
            productGroupBox.Controls.Add(productAmountPuCtb);
            productGroupBox.Dock = DockStyle.Top;
            productGroupBox.Location = new Point(0, 246);
            productGroupBox.Name = baa.bij.GD();
            productGroupBox.Size = new Size(1057, 84);
            productGroupBox.TabIndex = 2;
            productGroupBox.TabStop = false;
            productGroupBox.Text = baa.bij.aeM();
            // 
            // salePriceStockCol
            // 
            salePriceStockCol.Caption = baa.bij.Bb();
            salePriceStockCol.DropDownWidth = 108;
            salePriceStockCol.Location = new Point(820, 56);
            salePriceStockCol.Name = baa.bij.aem();
            salePriceStockCol.ShowCaption = false;
            salePriceStockCol.Size = new Size(108, 22);
            salePriceStockCol.TabIndex = 12;
            // 
            // salePriceBuyingComboBox
            // 
            salePriceBuyingComboBox.Caption = baa.bij.Bb();
            salePriceBuyingComboBox.DropDownWidth = 108;
            salePriceBuyingComboBox.Location = new Point(820, 28);
            salePriceBuyingComboBox.Name = baa.bij.aeN();
            salePriceBuyingComboBox.ShowCaption = false;
            salePriceBuyingComboBox.Size = new Size(108, 22);
            salePriceBuyingComboBox.TabIndex = 6;
            // 
            // pppButton
            // 
            pppButton.Location = new Point(212, 27);
            pppButton.Name = baa.bij.aDW();
            pppButton.Size = new Size(22, 22);
            pppButton.TabIndex = 1;
            pppButton.Click += new EventHandler(onExternalPppButtonClick_Click);
            // 
            // lockProfitCheckBox
            // 
            lockProfitCheckBox.Caption = baa.bij.aen();
            lockProfitCheckBox.Location = new Point(730, 56);
            lockProfitCheckBox.Name = baa.bij.aeO();
            lockProfitCheckBox.Size = new Size(80, 17);
            lockProfitCheckBox.TabIndex = 11;
            // 
            // lockProfitCheckBoxBu
            // 
            lockProfitCheckBoxBu.Caption = baa.bij.aen();
            lockProfitCheckBoxBu.Location = new Point(730, 28);
            lockProfitCheckBoxBu.Name = baa.bij.aeo();
            lockProfitCheckBoxBu.Size = new Size(80, 17);
            lockProfitCheckBoxBu.TabIndex = 5;
            // 
            // productStProfitCtb
            // 
            productStProfitCtb.Caption = baa.bij.Bb();
            productStProfitCtb.CaptionWidth = 120;
            productStProfitCtb.Enabled = false;
            productStProfitCtb.Location = new Point(578, 56);
            productStProfitCtb.LockCurrency = true;
            productStProfitCtb.Name = baa.bij.aeP();
            productStProfitCtb.ShowCaption = false;
            productStProfitCtb.Size = new Size(140, 22);
            productStProfitCtb.TabIndex = 10;
            productStProfitCtb.TextBoxHeight = 24;
            // 
            // productStSaleCtb
            // 
            productStSaleCtb.Caption = baa.bij.Bb();
            productStSaleCtb.CaptionWidth = 120;
            productStSaleCtb.Enabled = false;
            productStSaleCtb.Location = new Point(240, 56);
            productStSaleCtb.LockCurrency = true;
            productStSaleCtb.Name = baa.bij.aep();
            productStSaleCtb.ShowCaption = false;
            productStSaleCtb.Size = new Size(140, 22);
            productStSaleCtb.TabIndex = 8;
            productStSaleCtb.TextBoxHeight = 24;
            // 
            // lblProductSt
            // 
            lblProductSt.Caption = baa.bij.adF();
            lblProductSt.Location = new Point(20, 56);
            lblProductSt.Name = baa.bij.Ex();
            lblProductSt.Size = new Size(114, 22);
            lblProductSt.TabIndex = 7;
            lblProductSt.TabStop = false;
            // 
            // productAmountStCtb
            // 
            productAmountStCtb.Caption = baa.bij.Bb();
            productAmountStCtb.CaptionWidth = 120;
            productAmountStCtb.Location = new Point(390, 56);
            productAmountStCtb.LockCurrency = true;
            productAmountStCtb.Name = baa.bij.aeQ();
            productAmountStCtb.ShowCaption = false;
            productAmountStCtb.Size = new Size(140, 22);
            productAmountStCtb.TabIndex = 9;
            productAmountStCtb.TextBoxHeight = 24;
            productAmountStCtb.ValueChanged += new EventHandler(productAmountStCtb_ValueChanged);
            // 
            // productPuProfitCtb
            // 
            productPuProfitCtb.Caption = baa.bij.Bb();
            productPuProfitCtb.CaptionWidth = 120;
            productPuProfitCtb.Enabled = false;
            productPuProfitCtb.Location = new Point(578, 28);
            productPuProfitCtb.LockCurrency = true;
            productPuProfitCtb.Name = baa.bij.aeq();
            productPuProfitCtb.ShowCaption = false;
            productPuProfitCtb.Size = new Size(140, 22);
            productPuProfitCtb.TabIndex = 4;
            productPuProfitCtb.TextBoxHeight = 24;
            // 
            // productPuSaleCtb
            // 
            productPuSaleCtb.Caption = baa.bij.Bb();
            productPuSaleCtb.CaptionWidth = 120;
            productPuSaleCtb.Enabled = false;
            productPuSaleCtb.Location = new Point(240, 28);
            productPuSaleCtb.LockCurrency = true;
            productPuSaleCtb.Name = baa.bij.aeR();
            productPuSaleCtb.ShowCaption = false;
            productPuSaleCtb.Size = new Size(140, 22);
            productPuSaleCtb.TabIndex = 2;
            productPuSaleCtb.TextBoxHeight = 24;
            // 
            // lblProductPu
            // 
            lblProductPu.Caption = baa.bij.aDz();
            lblProductPu.Location = new Point(20, 28);
            lblProductPu.Name = baa.bij.Sq();
            lblProductPu.Size = new Size(114, 22);
            lblProductPu.TabIndex = 0;
            lblProductPu.TabStop = false;
            // 
            // productAmountPuCtb
            // 
            productAmountPuCtb.Caption = baa.bij.Bb();
            productAmountPuCtb.CaptionWidth = 120;
            productAmountPuCtb.Location = new Point(390, 28);
            productAmountPuCtb.LockCurrency = true;
            productAmountPuCtb.Name = baa.bij.aer();
            productAmountPuCtb.ShowCaption = false;
            productAmountPuCtb.Size = new Size(140, 22);
            productAmountPuCtb.TabIndex = 3;
            productAmountPuCtb.TextBoxHeight = 24;
            productAmountPuCtb.ValueChanged += new EventHandler(price_ValueChanged);
            // 
            // feesGroupBox
            // 
            feesGroupBox.Controls.Add(buyCostReferralCtb);
            feesGroupBox.Controls.Add(salePriceStockMove);
            feesGroupBox.Controls.Add(lockProfitCheckBoxMd);
            feesGroupBox.Controls.Add(costReferralProfitCtb);
            feesGroupBox.Controls.Add(costReferralCtb);
            feesGroupBox.Controls.Add(lblReferralFee);
            feesGroupBox.Controls.Add(salePriceMayDueComboBox);
            feesGroupBox.Controls.Add(salePriceEstTradeComboBox);
            feesGroupBox.Controls.Add(salePriceQuoteComboBox);
            feesGroupBox.Controls.Add(lockProfitCheckBoxPu);
            feesGroupBox.Controls.Add(lockProfitCheckBoxTe);
            feesGroupBox.Controls.Add(lockProfitCheckBoxCpb);
            feesGroupBox.Controls.Add(costEstProfitCtb);
            feesGroupBox.Controls.Add(costSecRegProfitCtb);
            feesGroupBox.Controls.Add(costEstCtb);
            feesGroupBox.Controls.Add(lblEstFee);
            feesGroupBox.Controls.Add(buyCostEstCtb);
            feesGroupBox.Controls.Add(lblSecRegFee);
            feesGroupBox.Controls.Add(adminCalculatePSButton);
            feesGroupBox.Controls.Add(buyCostSecRegCtb);
            feesGroupBox.Controls.Add(adminFeeProfitCtb);
            feesGroupBox.Controls.Add(buyAdminFeeCtb);
            feesGroupBox.Controls.Add(adminFeeCtb);
            feesGroupBox.Controls.Add(adminPeriodComboBox);
            feesGroupBox.Controls.Add(costSecRegCtb);
            feesGroupBox.Dock = DockStyle.Top;
            feesGroupBox.Location = new Point(0, 111);
            feesGroupBox.Name = baa.bij.Gg();
            feesGroupBox.Size = new Size(1057, 135);
            feesGroupBox.TabIndex = 1;
            feesGroupBox.TabStop = false;
            feesGroupBox.Text = baa.bij.aeS();
            // 
            // salePriceStockMove
            // 
            salePriceStockMove.Caption = baa.bij.Bb();
            salePriceStockMove.DropDownWidth = 108;
            salePriceStockMove.Location = new Point(820, 112);
            salePriceStockMove.Name = baa.bij.aes();
            salePriceStockMove.ShowCaption = false;
            salePriceStockMove.Size = new Size(108, 22);
            salePriceStockMove.TabIndex = 23;
            // 
            // lockProfitCheckBoxMd
            // 
            lockProfitCheckBoxMd.Caption = baa.bij.aen();
            lockProfitCheckBoxMd.Location = new Point(730, 112);
            lockProfitCheckBoxMd.Name = baa.bij.aeT();
            lockProfitCheckBoxMd.Size = new Size(80, 17);
            lockProfitCheckBoxMd.TabIndex = 22;
            // 
            // costReferralProfitCtb
            // 
            costReferralProfitCtb.Caption = baa.bij.Bb();
            costReferralProfitCtb.CaptionWidth = 120;
            costReferralProfitCtb.Enabled = false;
            costReferralProfitCtb.Location = new Point(578, 112);
            costReferralProfitCtb.LockCurrency = true;
            costReferralProfitCtb.Name = baa.bij.aet();
            costReferralProfitCtb.ShowCaption = false;
            costReferralProfitCtb.Size = new Size(140, 22);
            costReferralProfitCtb.TabIndex = 21;
            costReferralProfitCtb.TextBoxHeight = 24;
            // 
            // costReferralCtb
            // 
            costReferralCtb.Caption = baa.bij.Bb();
            costReferralCtb.CaptionWidth = 120;
            costReferralCtb.Enabled = false;
            costReferralCtb.Location = new Point(240, 112);
            costReferralCtb.LockCurrency = true;
            costReferralCtb.Name = baa.bij.aeU();
            costReferralCtb.ShowCaption = false;
            costReferralCtb.Size = new Size(140, 22);
            costReferralCtb.TabIndex = 20;
            costReferralCtb.TextBoxHeight = 24;
            // 
            // lblReferralFee
            // 
            lblReferralFee.Caption = baa.bij.aDk();
            lblReferralFee.Location = new Point(20, 112);
            lblReferralFee.Name = baa.bij.Fe();
            lblReferralFee.Size = new Size(114, 22);
            lblReferralFee.TabIndex = 19;
            lblReferralFee.TabStop = false;
            // 
            // salePriceMayDueComboBox
            // 
            salePriceMayDueComboBox.Caption = baa.bij.Bb();
            salePriceMayDueComboBox.DropDownWidth = 108;
            salePriceMayDueComboBox.Location = new Point(820, 84);
            salePriceMayDueComboBox.Name = baa.bij.aeu();
            salePriceMayDueComboBox.ShowCaption = false;
            salePriceMayDueComboBox.Size = new Size(108, 22);
            salePriceMayDueComboBox.TabIndex = 18;
            // 
            // salePriceEstTradeComboBox
            // 
            salePriceEstTradeComboBox.Caption = baa.bij.Bb();
            salePriceEstTradeComboBox.DropDownWidth = 108;
            salePriceEstTradeComboBox.Location = new Point(820, 56);
            salePriceEstTradeComboBox.Name = baa.bij.aeV();
            salePriceEstTradeComboBox.ShowCaption = false;
            salePriceEstTradeComboBox.Size = new Size(108, 22);
            salePriceEstTradeComboBox.TabIndex = 11;
            // 
            // salePriceQuoteComboBox
            // 
            salePriceQuoteComboBox.Caption = baa.bij.Bb();
            salePriceQuoteComboBox.DropDownWidth = 108;
            salePriceQuoteComboBox.Location = new Point(820, 28);
            salePriceQuoteComboBox.Name = baa.bij.aev();
            salePriceQuoteComboBox.ShowCaption = false;
            salePriceQuoteComboBox.Size = new Size(108, 22);
            salePriceQuoteComboBox.TabIndex = 5;
            // 
            // lockProfitCheckBoxPu
            // 
            lockProfitCheckBoxPu.Caption = baa.bij.aen();
            lockProfitCheckBoxPu.Location = new Point(730, 84);
            lockProfitCheckBoxPu.Name = baa.bij.aeW();
            lockProfitCheckBoxPu.Size = new Size(80, 17);
            lockProfitCheckBoxPu.TabIndex = 17;
            // 
            // lockProfitCheckBoxTe
            // 
            lockProfitCheckBoxTe.Caption = baa.bij.aen();
            lockProfitCheckBoxTe.Location = new Point(730, 56);
            lockProfitCheckBoxTe.Name = baa.bij.aew();
            lockProfitCheckBoxTe.Size = new Size(80, 17);
            lockProfitCheckBoxTe.TabIndex = 10;
            // 
            // lockProfitCheckBoxCpb
            // 
            lockProfitCheckBoxCpb.Caption = baa.bij.aen();
            lockProfitCheckBoxCpb.Location = new Point(730, 28);
            lockProfitCheckBoxCpb.Name = baa.bij.aeX();
            lockProfitCheckBoxCpb.Size = new Size(80, 17);
            lockProfitCheckBoxCpb.TabIndex = 4;
            // 
            // costEstProfitCtb
            // 
            costEstProfitCtb.Caption = baa.bij.Bb();
            costEstProfitCtb.CaptionWidth = 120;
            costEstProfitCtb.Enabled = false;
            costEstProfitCtb.Location = new Point(578, 28);
            costEstProfitCtb.LockCurrency = true;
            costEstProfitCtb.Name = baa.bij.aex();
            costEstProfitCtb.ShowCaption = false;
            costEstProfitCtb.Size = new Size(140, 22);
            costEstProfitCtb.TabIndex = 3;
            costEstProfitCtb.TextBoxHeight = 24;
            // 
            // costSecRegProfitCtb
            // 
            costSecRegProfitCtb.Caption = baa.bij.Bb();
            costSecRegProfitCtb.CaptionWidth = 120;
            costSecRegProfitCtb.Enabled = false;
            costSecRegProfitCtb.Location = new Point(578, 56);
            costSecRegProfitCtb.LockCurrency = true;
            costSecRegProfitCtb.Name = baa.bij.aeY();
            costSecRegProfitCtb.ShowCaption = false;
            costSecRegProfitCtb.Size = new Size(140, 22);
            costSecRegProfitCtb.TabIndex = 9;
            costSecRegProfitCtb.TextBoxHeight = 24;
            // 
            // costEstCtb
            // 
            costEstCtb.Caption = baa.bij.Bb();
            costEstCtb.CaptionWidth = 120;
            costEstCtb.Enabled = false;
            costEstCtb.Location = new Point(240, 28);
            costEstCtb.LockCurrency = true;
            costEstCtb.Name = baa.bij.aey();
            costEstCtb.ShowCaption = false;
            costEstCtb.Size = new Size(140, 22);
            costEstCtb.TabIndex = 1;
            costEstCtb.TextBoxHeight = 24;
            // 
            // lblEstFee
            // 
            lblEstFee.Caption = baa.bij.aDO();
            lblEstFee.Location = new Point(20, 28);
            lblEstFee.Name = baa.bij.Uh();
            lblEstFee.Size = new Size(114, 22);
            lblEstFee.TabIndex = 0;
            lblEstFee.TabStop = false;
            // 
            // lblSecRegFee
            // 
            lblSecRegFee.Caption = baa.bij.aeZ();
            lblSecRegFee.Location = new Point(20, 56);
            lblSecRegFee.Name = baa.bij.pb();
            lblSecRegFee.Size = new Size(114, 22);
            lblSecRegFee.TabIndex = 6;
            lblSecRegFee.TabStop = false;
            // 
            // adminCalculatePSButton
            // 
            adminCalculatePSButton.Location = new Point(550, 83);
            adminCalculatePSButton.Name = baa.bij.aez();
            adminCalculatePSButton.Size = new Size(22, 22);
            adminCalculatePSButton.TabIndex = 15;
            adminCalculatePSButton.Click += new EventHandler(adminCalculatePSButton_Click);
            // 
            // adminFeeProfitCtb
            // 
            adminFeeProfitCtb.Caption = baa.bij.Bb();
            adminFeeProfitCtb.CaptionWidth = 120;
            adminFeeProfitCtb.Location = new Point(578, 84);
            adminFeeProfitCtb.LockCurrency = true;
            adminFeeProfitCtb.Name = baa.bij.aFA();
            adminFeeProfitCtb.ShowCaption = false;
            adminFeeProfitCtb.Size = new Size(140, 22);
            adminFeeProfitCtb.TabIndex = 16;
            adminFeeProfitCtb.TextBoxHeight = 24;
            // 
            // buyAdminFeeCtb
            // 
            buyAdminFeeCtb.Caption = baa.bij.Bb();
            buyAdminFeeCtb.CaptionWidth = 120;
            buyAdminFeeCtb.Location = new Point(390, 84);
            buyAdminFeeCtb.LockCurrency = true;
            buyAdminFeeCtb.Name = baa.bij.aFa();
            buyAdminFeeCtb.ShowCaption = false;
            buyAdminFeeCtb.Size = new Size(140, 22);
            buyAdminFeeCtb.TabIndex = 14;
            buyAdminFeeCtb.TextBoxHeight = 24;
            buyAdminFeeCtb.ValueChanged += new EventHandler(adminCtb_ValueChanged);
            // 
            // adminFeeCtb
            // 
            adminFeeCtb.Caption = baa.bij.Bb();
            adminFeeCtb.CaptionWidth = 120;
            adminFeeCtb.Location = new Point(240, 84);
            adminFeeCtb.LockCurrency = true;
            adminFeeCtb.Name = baa.bij.aFB();
            adminFeeCtb.ShowCaption = false;
            adminFeeCtb.Size = new Size(140, 22);
            adminFeeCtb.TabIndex = 13;
            adminFeeCtb.TextBoxHeight = 24;
            adminFeeCtb.ValueChanged += new EventHandler(adminCtb_ValueChanged);
            // 
            // adminPeriodComboBox
            // 
            adminPeriodComboBox.Caption = baa.bij.aFb();
            adminPeriodComboBox.CaptionWidth = 80;
            adminPeriodComboBox.DropDownWidth = 100;
            adminPeriodComboBox.Location = new Point(20, 84);
            adminPeriodComboBox.Name = baa.bij.aFC();
            adminPeriodComboBox.Size = new Size(180, 22);
            adminPeriodComboBox.TabIndex = 12;
            adminPeriodComboBox.ValueChanged += new EventHandler(adminCtb_ValueChanged);
            // 
            // costSecRegCtb
            // 
            costSecRegCtb.Caption = baa.bij.Bb();
            costSecRegCtb.CaptionWidth = 120;
            costSecRegCtb.Location = new Point(240, 56);
            costSecRegCtb.LockCurrency = true;
            costSecRegCtb.Name = baa.bij.aFc();
            costSecRegCtb.ShowCaption = false;
            costSecRegCtb.Size = new Size(140, 22);
            costSecRegCtb.TabIndex = 7;
            costSecRegCtb.TextBoxHeight = 24;
            costSecRegCtb.ValueChanged += new EventHandler(costSecRegCtb_ValueChanged);
            // 
            // gbSaleProfit
            // 
            gbSaleProfit.Controls.Add(lblPostHeader);
            gbSaleProfit.Controls.Add(lockProfitCheckBoxAdm);
            gbSaleProfit.Controls.Add(lblLockedHeader);
            gbSaleProfit.Controls.Add(lblFinTermRatePercent);
            gbSaleProfit.Controls.Add(finTermRateDecimalBox);
            gbSaleProfit.Controls.Add(finTermCalculateButton);
            gbSaleProfit.Controls.Add(lblBuyRatePercent);
            gbSaleProfit.Controls.Add(lblLateIntPercent);
            gbSaleProfit.Controls.Add(lblProfitHeader);
            gbSaleProfit.Controls.Add(feeFinFlatCheckBox);
            gbSaleProfit.Controls.Add(lblLateInterest);
            gbSaleProfit.Controls.Add(lateIntDecimalBox);
            gbSaleProfit.Controls.Add(lblBuyHeader);
            gbSaleProfit.Controls.Add(lblSaleHeader);
            gbSaleProfit.Controls.Add(lblFinTerm);
            gbSaleProfit.Controls.Add(buyFinTermRateDecimalBox);
            gbSaleProfit.Controls.Add(finTermProfitCtb);
            gbSaleProfit.Dock = DockStyle.Top;
            gbSaleProfit.Location = new Point(0, 0);
            gbSaleProfit.Name = baa.bij.Er();
            gbSaleProfit.Size = new Size(1057, 111);
            gbSaleProfit.TabIndex = 0;
            gbSaleProfit.TabStop = false;
            gbSaleProfit.Text = baa.bij.aFD();
            // 
            // lblPostHeader
            // 
            lblPostHeader.BorderStyle = BorderStyle.FixedSingle;
            lblPostHeader.Caption = baa.bij.aFd();
            lblPostHeader.Location = new Point(820, 0);
            lblPostHeader.Name = baa.bij.aFE();
            lblPostHeader.Size = new Size(108, 22);
            lblPostHeader.TabIndex = 4;
            lblPostHeader.TabStop = false;
            // 
            // lockProfitCheckBoxAdm
            // 
            lockProfitCheckBoxAdm.Caption = baa.bij.aen();
            lockProfitCheckBoxAdm.Location = new Point(730, 28);
            lockProfitCheckBoxAdm.Name = baa.bij.aFe();
            lockProfitCheckBoxAdm.Size = new Size(80, 17);
            lockProfitCheckBoxAdm.TabIndex = 12;
            // 
            // lblLockedHeader
            // 
            lblLockedHeader.BorderStyle = BorderStyle.FixedSingle;
            lblLockedHeader.Caption = baa.bij.aFF();
            lblLockedHeader.Location = new Point(730, 0);
            lblLockedHeader.Name = baa.bij.aFf();
            lblLockedHeader.Size = new Size(80, 22);
            lblLockedHeader.TabIndex = 3;
            lblLockedHeader.TabStop = false;
            // 
            // lblFinTermRatePercent
            // 
            lblFinTermRatePercent.Caption = baa.bij.aDP();
            lblFinTermRatePercent.Location = new Point(364, 28);
            lblFinTermRatePercent.Name = baa.bij.UQ();
            lblFinTermRatePercent.Size = new Size(16, 22);
            lblFinTermRatePercent.TabIndex = 7;
            lblFinTermRatePercent.TabStop = false;
            // 
            // finTermRateDecimalBox
            // 
            finTermRateDecimalBox.BlankValue = 0;
            finTermRateDecimalBox.Caption = baa.bij.Bb();
            finTermRateDecimalBox.CaptionWidth = 120;
            finTermRateDecimalBox.Enabled = false;
            finTermRateDecimalBox.Location = new Point(240, 28);
            finTermRateDecimalBox.Name = baa.bij.aFG();
            finTermRateDecimalBox.ShowCaption = false;
            finTermRateDecimalBox.Size = new Size(124, 22);
            finTermRateDecimalBox.TabIndex = 6;
            finTermRateDecimalBox.TextBoxHeight = 20;
            // 
            // finTermCalculateButton
            // 
            finTermCalculateButton.Location = new Point(550, 27);
            finTermCalculateButton.Name = baa.bij.aFg();
            finTermCalculateButton.Size = new Size(22, 22);
            finTermCalculateButton.TabIndex = 10;
            finTermCalculateButton.Click += new EventHandler(finTermCalculateButton_Click);
            // 
            // lblBuyRatePercent
            // 
            lblBuyRatePercent.Caption = baa.bij.aDP();
            lblBuyRatePercent.Location = new Point(514, 28);
            lblBuyRatePercent.Name = baa.bij.EZ();
            lblBuyRatePercent.Size = new Size(16, 22);
            lblBuyRatePercent.TabIndex = 9;
            lblBuyRatePercent.TabStop = false;
            // 
            // lblLateIntPercent
            // 
            lblLateIntPercent.Caption = baa.bij.aDP();
            lblLateIntPercent.Location = new Point(364, 56);
            lblLateIntPercent.Name = baa.bij.my();
            lblLateIntPercent.Size = new Size(16, 22);
            lblLateIntPercent.TabIndex = 15;
            lblLateIntPercent.TabStop = false;
            // 
            // lblProfitHeader
            // 
            lblProfitHeader.BorderStyle = BorderStyle.FixedSingle;
            lblProfitHeader.Caption = baa.bij.aFH();
            lblProfitHeader.Location = new Point(550, 0);
            lblProfitHeader.Name = baa.bij.aFh();
            lblProfitHeader.Size = new Size(168, 22);
            lblProfitHeader.TabIndex = 2;
            lblProfitHeader.TabStop = false;
            // 
            // feeFinFlatCheckBox
            // 
            feeFinFlatCheckBox.Caption = baa.bij.aFI();
            feeFinFlatCheckBox.Location = new Point(20, 84);
            feeFinFlatCheckBox.Name = baa.bij.aFi();
            feeFinFlatCheckBox.Size = new Size(133, 17);
            feeFinFlatCheckBox.TabIndex = 16;
            // 
            // lblLateInterest
            // 
            lblLateInterest.Caption = baa.bij.aFJ();
            lblLateInterest.Location = new Point(20, 56);
            lblLateInterest.Name = baa.bij.FS();
            lblLateInterest.Size = new Size(114, 22);
            lblLateInterest.TabIndex = 13;
            lblLateInterest.TabStop = false;
            // 
            // lateIntDecimalBox
            // 
            lateIntDecimalBox.BlankValue = 0;
            lateIntDecimalBox.Caption = baa.bij.Bb();
            lateIntDecimalBox.CaptionWidth = 120;
            lateIntDecimalBox.Location = new Point(240, 56);
            lateIntDecimalBox.Name = baa.bij.aFj();
            lateIntDecimalBox.ShowCaption = false;
            lateIntDecimalBox.Size = new Size(124, 22);
            lateIntDecimalBox.TabIndex = 14;
            lateIntDecimalBox.TextBoxHeight = 20;
            // 
            // lblBuyHeader
            // 
            lblBuyHeader.BorderStyle = BorderStyle.FixedSingle;
            lblBuyHeader.Caption = baa.bij.aFK();
            lblBuyHeader.Location = new Point(390, 0);
            lblBuyHeader.Name = baa.bij.aFk();
            lblBuyHeader.Size = new Size(140, 22);
            lblBuyHeader.TabIndex = 1;
            lblBuyHeader.TabStop = false;
            // 
            // lblSaleHeader
            // 
            lblSaleHeader.BorderStyle = BorderStyle.FixedSingle;
            lblSaleHeader.Caption = baa.bij.aFL();
            lblSaleHeader.Location = new Point(240, 0);
            lblSaleHeader.Name = baa.bij.aFl();
            lblSaleHeader.Size = new Size(140, 22);
            lblSaleHeader.TabIndex = 0;
            lblSaleHeader.TabStop = false;
            // 
            // lblFinTerm
            // 
            lblFinTerm.Caption = baa.bij.aFM();
            lblFinTerm.Location = new Point(20, 28);
            lblFinTerm.Name = baa.bij.fa();
            lblFinTerm.Size = new Size(114, 22);
            lblFinTerm.TabIndex = 5;
            lblFinTerm.TabStop = false;
            // 
            // buyFinTermRateDecimalBox
            // 
            buyFinTermRateDecimalBox.BlankValue = 0;
            buyFinTermRateDecimalBox.Caption = baa.bij.Bb();
            buyFinTermRateDecimalBox.CaptionWidth = 120;
            buyFinTermRateDecimalBox.Location = new Point(390, 28);
            buyFinTermRateDecimalBox.Name = baa.bij.aFm();
            buyFinTermRateDecimalBox.ShowCaption = false;
            buyFinTermRateDecimalBox.Size = new Size(124, 22);
            buyFinTermRateDecimalBox.TabIndex = 8;
            buyFinTermRateDecimalBox.TextBoxHeight = 20;
            buyFinTermRateDecimalBox.ValueChanged += new EventHandler(buyFinTermRateDecimalBox_ValueChanged);
            // 
            // finTermProfitCtb
            // 
            finTermProfitCtb.Caption = baa.bij.Bb();
            finTermProfitCtb.CaptionWidth = 120;
            finTermProfitCtb.Location = new Point(578, 28);
            finTermProfitCtb.LockCurrency = true;
            finTermProfitCtb.Name = baa.bij.aFN();
            finTermProfitCtb.ShowCaption = false;
            finTermProfitCtb.Size = new Size(140, 22);
            finTermProfitCtb.TabIndex = 11;
            finTermProfitCtb.TextBoxHeight = 24;
            // 
            // comBonusGroupBox
            // 
            comBonusGroupBox.Controls.Add(comBonusDecimalBox);
            comBonusGroupBox.Dock = DockStyle.Bottom;
            comBonusGroupBox.Location = new Point(0, 464);
            comBonusGroupBox.Name = baa.bij.Rx();
            comBonusGroupBox.Size = new Size(1057, 56);
            comBonusGroupBox.TabIndex = 4;
            comBonusGroupBox.TabStop = false;
            comBonusGroupBox.Text = baa.bij.aFn();
            // 
            // comBonusDecimalBox
            // 
            comBonusDecimalBox.BlankValue = 0;
            comBonusDecimalBox.Caption = baa.bij.aFO();
            comBonusDecimalBox.Location = new Point(20, 28);
            comBonusDecimalBox.Name = baa.bij.aFo();
            comBonusDecimalBox.Size = new Size(360, 22);
            comBonusDecimalBox.TabIndex = 0;
            comBonusDecimalBox.TextBoxHeight = 20;
            // 
            // buyCostReferralCtb
            // 
            buyCostReferralCtb.Caption = baa.bij.Bb();
            buyCostReferralCtb.CaptionWidth = 120;
            buyCostReferralCtb.Location = new Point(390, 112);
            buyCostReferralCtb.LockCurrency = true;
            buyCostReferralCtb.Name = baa.bij.aFP();
            buyCostReferralCtb.ShowCaption = false;
            buyCostReferralCtb.Size = new Size(140, 22);
            buyCostReferralCtb.TabIndex = 24;
            buyCostReferralCtb.TextBoxHeight = 24;
            buyCostReferralCtb.ValueChanged += new EventHandler(buyCostReferralCtb_ValueChanged);
            // 
            // PassengerSaleAdmin
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(mainPanel);
            Name = baa.bij.aFp();
            Size = new Size(1057, 520);
            mainPanel.ResumeLayout(false);
            vehiclesGroupBox.ResumeLayout(false);
            productGroupBox.ResumeLayout(false);
            feesGroupBox.ResumeLayout(false);
            gbSaleProfit.ResumeLayout(false);
            comBonusGroupBox.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Wraps _dOSale. Bind sets it, and every handler reads it.
        /// </summary>
        private DOSale CurrentSale
        {
            get { return _dOSale; }
            set { _dOSale = value; }
        }

        /// <summary>
        /// Runs the base initialization first so that GetFont and the user context are ready. Then
        /// it bolds the five column headers, which the designer leaves at the default font.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            lblSaleHeader.Font = GetFont(FontStyle.Bold, 1);
            lblBuyHeader.Font = GetFont(FontStyle.Bold, 1);
            lblProfitHeader.Font = GetFont(FontStyle.Bold, 1);
            lblLockedHeader.Font = GetFont(FontStyle.Bold, 1);
            lblPostHeader.Font = GetFont(FontStyle.Bold, 1);
        }

        /// <summary>
        /// Loads a sale into the view. Anything that is not a DOSale is ignored and leaves the
        /// current view as it is. The finance block runs only when SaleFinance exists, and each
        /// product block only when that product class is present. All money boxes use the
        /// configured base currency.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            var dOSale = doBase as DOSale;
            if (dOSale == null) return;
            try
            {
                // Setting box values below raises ValueChanged. With this flag on, the handlers
                // return at once instead of running Fill and recalculating on a half-loaded view.
                // The finally block clears it even if loading throws.
                IsBinding = true;
                CurrentSale = dOSale;

                var bfTrade = GetBFTrade(CurrentUserContext);
                var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                // Read once here and reused for every box's base currency in Bind. The Set helpers
                // each read it again on their own.
                var dOConfigurationGeneral = bfEnvironment.SelectConfigGeneral();

                // Only a default. Both branches of the used-product check further down set
                // pppButton.Enabled again.
                SetPppButtonEnabled(true);

                // When SaleFinance is null, every finance box keeps whatever it showed before.
                // Only the product, lock, posting, vehicle and bonus sections are refreshed.
                if (dOSale.SaleFinance != null)
                {
                    // The period list is filled before SelectedGuid is set further down, so the
                    // stored AdminFeePeriodId can be matched to an item.
                    adminPeriodComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(
                                LookupInternalCollection.FinanceAdminFeePeriod, dOSale.SaleFinance.AdminFeePeriodId, false));

                    // The five profit calculations run before any box is filled. Each Profit*
                    // field on SaleFinance is therefore current when the profit boxes copy it.
                    bfTrade.CalculateSaleProfitFinTerm(dOSale);
                    bfTrade.CalculateSaleProfitCostEstFee(dOSale);
                    bfTrade.CalculateSaleProfitCostSecRegFee(dOSale);
                    bfTrade.CalculateSaleProfitAdminFee(dOSale);
                    bfTrade.CalculateSaleProfitCostReferralFee(dOSale);

                    //Sale finance profit fields
                    finTermRateDecimalBox.Value = dOSale.SaleFinance.FinTermRate;
                    // Only the buy rate has a handler. The sale rate box is disabled in the
                    // designer and is never read back by Fill.
                    buyFinTermRateDecimalBox.Value = dOSale.SaleFinance.BuyFinTermRate;

                    // The override flag decides the mode. When it is set, the profit is typed by
                    // hand: the box is editable and the button shows the calculator icon, which
                    // switches back to calculation. Otherwise the box is read-only and the button
                    // offers editing.
                    if (dOSale.SaleFinance.ProfitFinTermOverride)
                    {
                        finTermCalculateButton.SetImage(ClientImages.IconCalculator);
                        finTermProfitCtb.Enabled = true;
                    }
                    else
                    {
                        finTermCalculateButton.SetImage(ClientImages.IconEdit);
                        finTermProfitCtb.Enabled = false;
                    }

                    // Shows the finance-term profit computed above, using the tax status, rate,
                    // amount and tax amount stored on SaleFinance.
                    SetFinanceProfitCtb(dOSale);

                    lateIntDecimalBox.Value = dOSale.SaleFinance.LateInterestRate;
                    // The check box has only two states. Any mode other than Flat shows as
                    // unchecked, and Fill then saves it as Reducing.
                    feeFinFlatCheckBox.Value = dOSale.SaleFinance.FinDealMode == FinanceDealMode.Flat;

                    //CostEstFee
                    costEstCtb.Initialize(CurrentUserContext);
                    // Each box is set up in the same order: Initialize with the user context, base
                    // currency, tax status, tax rate, net value, then tax amount. Every money box
                    // below follows this pattern.
                    costEstCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
                    costEstCtb.TaxStatusEnum = dOSale.SaleFinance.CostEstTaxStatusEnum;
                    costEstCtb.TaxRate = dOSale.SaleFinance.CostEstTaxRate;
                    costEstCtb.Value = dOSale.SaleFinance.CostEstFee;
                    costEstCtb.TaxAmount = dOSale.SaleFinance.CostEstTaxAmount;

                    buyCostEstCtb.Initialize(CurrentUserContext);
                    buyCostEstCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
                    buyCostEstCtb.TaxStatusEnum = dOSale.SaleFinance.BuyCostEstTaxStatusEnum;
                    buyCostEstCtb.TaxRate = dOSale.SaleFinance.BuyCostEstTaxRate;
                    buyCostEstCtb.Value = dOSale.SaleFinance.BuyCostEstFee;
                    buyCostEstCtb.TaxAmount = dOSale.SaleFinance.BuyCostEstTaxAmount;

                    // Shows the estimate-fee profit next to the sale and buy estimate boxes just
                    // loaded.
                    SetFinanceProfitCtbBuy(dOSale);

                    //CostReferralFee
                    costReferralCtb.Initialize(CurrentUserContext);
                    costReferralCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
                    costReferralCtb.TaxStatusEnum = dOSale.SaleFinance.CostReferralTaxStatusEnum;
                    costReferralCtb.TaxRate = dOSale.SaleFinance.CostReferralTaxRate;
                    costReferralCtb.Value = dOSale.SaleFinance.CostReferralFee;
                    costReferralCtb.TaxAmount = dOSale.SaleFinance.CostReferralTaxAmount;

                    buyCostReferralCtb.Initialize(CurrentUserContext);
                    buyCostReferralCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
                    buyCostReferralCtb.TaxStatusEnum = dOSale.SaleFinance.BuyCostReferralTaxStatusEnum;
                    buyCostReferralCtb.TaxRate = dOSale.SaleFinance.BuyCostReferralTaxRate;
                    buyCostReferralCtb.Value = dOSale.SaleFinance.BuyCostReferralFee;
                    buyCostReferralCtb.TaxAmount = dOSale.SaleFinance.BuyCostReferralTaxAmount;

                    // Shows the referral-fee profit. The sale-side referral box is disabled in the
                    // designer, so only the buy side can change this profit.
                    SetCostReferralProfitCtb(dOSale);

                    //CostSecRegFee
                    costSecRegCtb.Initialize(CurrentUserContext);
                    costSecRegCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
                    costSecRegCtb.TaxStatusEnum = dOSale.SaleFinance.CostSecRegTaxStatusEnum;
                    costSecRegCtb.TaxRate = dOSale.SaleFinance.CostSecRegTaxRate;
                    costSecRegCtb.Value = dOSale.SaleFinance.CostSecRegFee;
                    costSecRegCtb.TaxAmount = dOSale.SaleFinance.CostSecRegTaxAmount;

                    //CostSecRegFee Buy
                    buyCostSecRegCtb.Initialize(CurrentUserContext);
                    buyCostSecRegCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
                    buyCostSecRegCtb.TaxStatusEnum = dOSale.SaleFinance.BuyCostSecRegTaxStatusEnum;
                    buyCostSecRegCtb.TaxRate = dOSale.SaleFinance.BuyCostSecRegTaxRate;
                    buyCostSecRegCtb.Value = dOSale.SaleFinance.BuyCostSecRegFee;
                    buyCostSecRegCtb.TaxAmount = dOSale.SaleFinance.BuyCostSecRegTaxAmount;

                    // Shows the secretary-registration profit. Its sale and buy boxes share one
                    // handler.
                    SetFinanceProfitCtbSs(dOSale);

                    // Set after the earlier SetItems call has filled the list with this period.
                    adminPeriodComboBox.SelectedGuid = dOSale.SaleFinance.AdminFeePeriodId;

                    adminFeeCtb.Initialize(CurrentUserContext);
                    adminFeeCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
                    adminFeeCtb.TaxStatusEnum = dOSale.SaleFinance.AdminTaxStatusEnum;
                    adminFeeCtb.TaxRate = dOSale.SaleFinance.AdminTaxRate;
                    adminFeeCtb.Value = dOSale.SaleFinance.AdminFee;
                    adminFeeCtb.TaxAmount = dOSale.SaleFinance.AdminTaxAmount;

                    //Buy
                    buyAdminFeeCtb.Initialize(CurrentUserContext);
                    buyAdminFeeCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
                    buyAdminFeeCtb.TaxStatusEnum = dOSale.SaleFinance.BuyAdminTaxStatusEnum;
                    buyAdminFeeCtb.TaxRate = dOSale.SaleFinance.BuyAdminTaxRate;
                    buyAdminFeeCtb.Value = dOSale.SaleFinance.BuyAdminFee;
                    buyAdminFeeCtb.TaxAmount = dOSale.SaleFinance.BuyAdminTaxAmount;

                    // Same toggle as the finance-term profit. When the override is on,
                    // adminCtb_ValueChanged skips recalculation and keeps the typed profit.
                    if (dOSale.SaleFinance.ProfitAdminFeeOverride)
                    {
                        adminCalculatePSButton.SetImage(ClientImages.IconCalculator);
                        adminFeeProfitCtb.Enabled = true;
                    }
                    else
                    {
                        adminCalculatePSButton.SetImage(ClientImages.IconEdit);
                        adminFeeProfitCtb.Enabled = false;
                    }

                    // Fills the admin profit box after the sale and buy admin boxes, so the three
                    // values shown come from the same calculation.
                    SetFinanceAdminCtb(dOSale);
                }

                // ProductClass.TmUsed feeds the Pu boxes and the PPP button, and TmNew feeds the
                // St boxes. Each present product gets its profit recalculated before display.
                var dOSaleProductPu = dOSale.GetSaleProduct(ProductClass.TmUsed);
                if (dOSaleProductPu != null)
                    bfTrade.CalculateSaleProfitProduct(dOSaleProductPu);

                var dOSaleProductSt = dOSale.GetSaleProduct(ProductClass.TmNew);
                if (dOSaleProductSt != null)
                    bfTrade.CalculateSaleProfitProduct(dOSaleProductSt);

                // The used-product purchase box and the PPP button are never both enabled. With a
                // calculated sale price, the amount comes through the PPP dialog. Without one, it
                // is typed directly. With no used product at all, both are disabled.
                if (dOSaleProductPu != null)
                {
                    SetSaleProductCtb(dOSaleProductPu);

                    if (dOSaleProductPu.Product.HasCalculatedSalePrice)
                    {
                        pppButton.Enabled = true;
                        productAmountPuCtb.Enabled = false;
                    }
                    else
                    {
                        pppButton.Enabled = false;
                        productAmountPuCtb.Enabled = true;
                    }
                }
                else
                {
                    pppButton.Enabled = false;
                    productAmountPuCtb.Enabled = false;
                }

                // The new-product sale box is disabled in the designer. Only the purchase box
                // becomes editable, and only when the product exists.
                if (dOSaleProductSt != null)
                {
                    productStSaleCtb.Initialize(CurrentUserContext);
                    productStSaleCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
                    productStSaleCtb.TaxStatusEnum = dOSaleProductSt.SaleTaxStatusEnum;
                    productStSaleCtb.TaxRate = dOSaleProductSt.SaleTaxRate;
                    productStSaleCtb.Value = dOSaleProductSt.SaleAmount;
                    productStSaleCtb.TaxAmount = dOSaleProductSt.SaleTaxAmount;

                    productAmountStCtb.Initialize(CurrentUserContext);
                    productAmountStCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
                    productAmountStCtb.TaxStatusEnum = dOSaleProductSt.PurTaxStatusEnum;
                    productAmountStCtb.TaxRate = dOSaleProductSt.PurTaxRate;
                    productAmountStCtb.Value = dOSaleProductSt.PurAmount;
                    productAmountStCtb.TaxAmount = dOSaleProductSt.PurTaxAmount;

                    SetSaleProductCtbSt(dOSaleProductSt);

                    // Turned on only here and turned off in the else branch, so a sale without a
                    // TmNew product cannot take a typed purchase amount.
                    productAmountStCtb.Enabled = true;
                }
                else
                {
                    productAmountStCtb.Enabled = false;
                }

                // Each check box maps to one profit-mode flag. Fill writes back exactly the same
                // pairs, so remapping a check box means changing both places. lockProfitCheckBoxBu
                // maps to ProductAmountStLocked, lockProfitCheckBox to ProductAmountStCostLocked,
                // and lockProfitCheckBoxPu, which sits in the fees group, to
                // ProductAmountPuLocked.
                lockProfitCheckBoxAdm.Value = dOSale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.CostInfoFeeLocked);
                lockProfitCheckBoxCpb.Value = dOSale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.ProfitCpbFeeLocked);
                lockProfitCheckBoxTe.Value = dOSale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.FeeFinFeeLocked);
                lockProfitCheckBoxPu.Value = dOSale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.ProductAmountPuLocked);
                lockProfitCheckBoxBu.Value = dOSale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.ProductAmountStLocked);
                lockProfitCheckBox.Value = dOSale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.ProductAmountStCostLocked);
                lockProfitCheckBoxMd.Value = dOSale.GetSaleFinanceProfitMode(SaleFinanceProfitMode.PaymentProtectionSelectedLocked);

                // All six posting combos draw from the same lookup. Four are filtered to members
                // 10 and 30. The buying and stock-cost combos keep the full list, because their
                // mapping below also uses member 20.
                salePriceQuoteComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false).GetItems<DOLookupInternal>(item => item.Member == 10 || item.Member == 30));
                salePriceEstTradeComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false).GetItems<DOLookupInternal>(item => item.Member == 10 || item.Member == 30));
                salePriceMayDueComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false).GetItems<DOLookupInternal>(item => item.Member == 10 || item.Member == 30));
                salePriceBuyingComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false));
                salePriceStockCol.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false));
                salePriceStockMove.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false).GetItems<DOLookupInternal>(item => item.Member == 10 || item.Member == 30));

                salePriceQuoteComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false).GetItems<DOLookupInternal>(item => item.Member == 10 || item.Member == 30));
                salePriceEstTradeComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false).GetItems<DOLookupInternal>(item => item.Member == 10 || item.Member == 30));
                salePriceMayDueComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false).GetItems<DOLookupInternal>(item => item.Member == 10 || item.Member == 30));
                salePriceBuyingComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false));
                salePriceStockCol.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false));
                salePriceStockMove.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PostMoneyOutAccount, Guid.Empty, false).GetItems<DOLookupInternal>(item => item.Member == 10 || item.Member == 30));

                // Two-state mapping: a set money-out flag selects member 30, otherwise member 10.
                // Fill reverses this by testing for member 30.
                if (dOSale.GetSaleMoneyOutMode(SaleMoneyOutMode.ProductAmountStPaid))
                    salePriceQuoteComboBox.SelectedMember = 30;
                else
                    salePriceQuoteComboBox.SelectedMember = 10;

                if (dOSale.GetSaleMoneyOutMode(SaleMoneyOutMode.ProductAmountStCostPaid))
                    salePriceEstTradeComboBox.SelectedMember = 30;
                else
                    salePriceEstTradeComboBox.SelectedMember = 10;

                if (dOSale.GetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceManagePaid))
                    salePriceMayDueComboBox.SelectedMember = 30;
                else
                    salePriceMayDueComboBox.SelectedMember = 10;

                // Three-state mapping checked in order. For example, if SalePriceTradePaid and
                // SalePriceTotalInclusivePaid are both set, 30 wins, and the next Fill writes
                // SalePriceTotalInclusivePaid back as false. With neither set, 10 is selected, and
                // Fill clears both flags.
                if (dOSale.GetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceTradePaid))
                    salePriceBuyingComboBox.SelectedMember = 30;
                else if (dOSale.GetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceTotalInclusivePaid))
                    salePriceBuyingComboBox.SelectedMember = 20;
                else
                    salePriceBuyingComboBox.SelectedMember = 10;

                // Same ordered three-way mapping for the stock-cost combo: SalePriceStockCostPaid
                // gives 30, SalePriceStockPaid gives 20, and anything else gives 10.
                if (dOSale.GetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceStockCostPaid))
                    salePriceStockCol.SelectedMember = 30;
                else if (dOSale.GetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceStockPaid))
                    salePriceStockCol.SelectedMember = 20;
                else
                    salePriceStockCol.SelectedMember = 10;

                if (dOSale.GetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceStockMovePaid))
                    salePriceStockMove.SelectedMember = 30;
                else
                    salePriceStockMove.SelectedMember = 10;

                // Rebuilds every trade-vehicle row from the sale's collection, replacing rows from
                // an earlier Bind.
                SetVehicleSaleCol(dOSale.SaleVehicleSaleCol);

                // The bonus box is written back by Fill but has no handler, so changing it
                // triggers no calculation.
                comBonusDecimalBox.Value = dOSale.ComBonus;
                // For the Autobox provider, a missing ExternalSystemStatus is loaded by its id and
                // stored on the sale, so the object's status property is filled after the first
                // Bind.
                if (CurrentSale.ExternalSystemProviderType == ExtenSpecKey.Autobox)
                {
                    if (dOSale.ExternalSystemStatus == null)
                    {
                        var bf = GetBFEnvironment(CurrentUserContext);
                        dOSale.ExternalSystemStatus = bf.SelectLookupExternal(dOSale.ExternalSystemStatusId);
                    }
                    Convert.ToInt32(_dOSale.ExternalSystemStatus.Code);
                }
            }
            finally
            {
                // Reset in finally so that an exception during loading does not leave the handlers
                // switched off.
                IsBinding = false;
            }
        }

        /// <summary>
        /// Single place that sets the PPP button's enabled state at the start of Bind.
        /// </summary>
        private void SetPppButtonEnabled(bool value)
        {
            pppButton.Enabled = value;
        }

        /// <summary>
        /// Replaces the contents of vehicleTradePanel with one PassengerSaleAdminVehicleSale row
        /// per item. It forwards each row's commands through this view's CommandInvoked.
        /// </summary>
        private void SetVehicleSaleCol(DOBaseCollection saleVehicleSaleCol)
        {
            var bfEnvironment = GetBFEnvironment(CurrentUserContext);
            var dOConfigurationGeneral = bfEnvironment.SelectConfigGeneral();

            // Walks backwards because disposing a child control removes it from its parent's
            // Controls collection, which would shift the indices of a forward loop. Unhooking
            // first stops a disposed row from reaching this view.
            for (int j = vehicleTradePanel.Controls.Count - 1; j >= 0; j--)
            {
                var oldRow = vehicleTradePanel.Controls[j];
                var oldVehicleSale = oldRow as PassengerSaleAdminVehicleSale;
                if (oldVehicleSale != null)
                    oldVehicleSale.CommandInvoked -= PassengerSaleAdminVehicleSale_CommandInvoked;
                oldRow.Dispose();
            }
            // Clears anything left after the dispose loop, so the panel starts empty before new
            // rows are added.
            vehicleTradePanel.Controls.Clear();
            // An empty collection leaves the panel blank. Every element must be a DOSaleVehicle,
            // or the cast throws InvalidCastException.
            for (int i = 0; i < saleVehicleSaleCol.Count; i++)
            {
                var item = (DOSaleVehicle)saleVehicleSaleCol[i];
                // The constructor flag is true only for the final element. For three vehicles, the
                // rows with i = 0 and 1 get false and the row with i = 2 gets true.
                var passengerSaleAdminVehicleSale = new PassengerSaleAdminVehicleSale(i == saleVehicleSaleCol.Count - 1);
                passengerSaleAdminVehicleSale.CurrentUserContext = CurrentUserContext;
                // The row's own IsBinding is raised around its Bind, so the row's handlers do not
                // react while it loads.
                passengerSaleAdminVehicleSale.IsBinding = true;
                passengerSaleAdminVehicleSale.Bind(item);
                passengerSaleAdminVehicleSale.IsBinding = false;

                // Forwards the row's commands up through this view. SetVehicleSaleCol removes this
                // subscription before the row is disposed.
                passengerSaleAdminVehicleSale.CommandInvoked += PassengerSaleAdminVehicleSale_CommandInvoked;

                vehicleTradePanel.Controls.Add(passengerSaleAdminVehicleSale);
                // Docked to the top and moved to the front, so each new row is docked last. Rows
                // therefore stack downward in collection order, first item at the top.
                passengerSaleAdminVehicleSale.Dock = DockStyle.Top;
                passengerSaleAdminVehicleSale.BringToFront();
            }
        }

        /// <summary>
        /// Copies the editable controls back into the sale. Every value handler calls it before a
        /// recalculation, so each calculation sees all current edits, not just the box that
        /// changed. Disabled sale-side boxes, such as the estimate fee, referral fee and the sale
        /// finance-term rate, are not read back.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            var dOSale = doBase as DOSale;
            // Returns quietly for anything that is not a DOSale. The finance part is skipped when
            // SaleFinance is null.
            if (dOSale == null) return;
            if (dOSale.SaleFinance != null)
            {
                var dOConfigurationGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();

                //Sale finance profit fields
                dOSale.SaleFinance.BuyFinTermRate = buyFinTermRateDecimalBox.Value;
                // The profit box's enabled state is saved as the override flag. The toggle buttons
                // depend on this: a box that is enabled for manual entry is stored as an override.
                dOSale.SaleFinance.ProfitFinTermOverride = finTermProfitCtb.Enabled;
                dOSale.SaleFinance.ProfitFinTermTaxStatusEnum = finTermProfitCtb.TaxStatusEnum;
                dOSale.SaleFinance.ProfitFinTermTaxRate = finTermProfitCtb.TaxRate;
                dOSale.SaleFinance.ProfitFinTermAmount = finTermProfitCtb.Value;
                dOSale.SaleFinance.ProfitFinTermTaxAmount = finTermProfitCtb.TaxAmount;
                dOSale.SaleFinance.LateInterestRate = lateIntDecimalBox.Value;
                // Checked saves Flat, unchecked saves Reducing. Only these two modes can come out
                // of this view.
                dOSale.SaleFinance.FinDealMode = feeFinFlatCheckBox.Value ? FinanceDealMode.Flat : FinanceDealMode.Reducing;

                //BuyCostEstFee
                dOSale.SaleFinance.BuyCostEstTaxStatusEnum = buyCostEstCtb.TaxStatusEnum;
                dOSale.SaleFinance.BuyCostEstTaxRate = buyCostEstCtb.TaxRate;
                dOSale.SaleFinance.BuyCostEstFee = buyCostEstCtb.Value;
                dOSale.SaleFinance.BuyCostEstTaxAmount = buyCostEstCtb.TaxAmount;

                //CostReferralFee
                dOSale.SaleFinance.BuyCostReferralTaxStatusEnum = buyCostReferralCtb.TaxStatusEnum;
                dOSale.SaleFinance.BuyCostReferralTaxRate = buyCostReferralCtb.TaxRate;
                dOSale.SaleFinance.BuyCostReferralFee = buyCostReferralCtb.Value;
                dOSale.SaleFinance.BuyCostReferralTaxAmount = buyCostReferralCtb.TaxAmount;

                //CostSecRegFee
                dOSale.SaleFinance.CostSecRegTaxStatusEnum = costSecRegCtb.TaxStatusEnum;
                dOSale.SaleFinance.CostSecRegTaxRate = costSecRegCtb.TaxRate;
                dOSale.SaleFinance.CostSecRegFee = costSecRegCtb.Value;
                dOSale.SaleFinance.CostSecRegTaxAmount = costSecRegCtb.TaxAmount;

                dOSale.SaleFinance.BuyCostSecRegTaxStatusEnum = buyCostSecRegCtb.TaxStatusEnum;
                dOSale.SaleFinance.BuyCostSecRegTaxRate = buyCostSecRegCtb.TaxRate;
                dOSale.SaleFinance.BuyCostSecRegFee = buyCostSecRegCtb.Value;
                dOSale.SaleFinance.BuyCostSecRegTaxAmount = buyCostSecRegCtb.TaxAmount;

                //AdminFee
                dOSale.SaleFinance.AdminFeePeriodId = adminPeriodComboBox.SelectedGuid;
                dOSale.SaleFinance.AdminTaxStatusEnum = adminFeeCtb.TaxStatusEnum;
                dOSale.SaleFinance.AdminTaxRate = adminFeeCtb.TaxRate;
                dOSale.SaleFinance.AdminFee = adminFeeCtb.Value;
                dOSale.SaleFinance.AdminTaxAmount = adminFeeCtb.TaxAmount;

                dOSale.SaleFinance.BuyAdminTaxStatusEnum = buyAdminFeeCtb.TaxStatusEnum;
                dOSale.SaleFinance.BuyAdminTaxRate = buyAdminFeeCtb.TaxRate;
                dOSale.SaleFinance.BuyAdminFee = buyAdminFeeCtb.Value;
                dOSale.SaleFinance.BuyAdminTaxAmount = buyAdminFeeCtb.TaxAmount;

                // Saves the admin override flag from the box's enabled state, plus whatever profit
                // figures the box shows, whether typed or calculated.
                dOSale.SaleFinance.ProfitAdminFeeOverride = adminFeeProfitCtb.Enabled;
                dOSale.SaleFinance.ProfitAdminTaxStatusEnum = adminFeeProfitCtb.TaxStatusEnum;
                dOSale.SaleFinance.ProfitAdminTaxRate = adminFeeProfitCtb.TaxRate;
                dOSale.SaleFinance.ProfitAdminFee = adminFeeProfitCtb.Value;
                dOSale.SaleFinance.ProfitAdminTaxAmount = adminFeeProfitCtb.TaxAmount;
            }

            //Sale product fields
            var dOSaleProductPu = dOSale.GetSaleProduct(ProductClass.TmUsed);
            // The purchase values are written back even when the box is disabled, which happens
            // when the price is calculated through the PPP dialog. The values are the ones loaded
            // by SetSaleProductCtb.
            if (dOSaleProductPu != null)
            {
                dOSaleProductPu.PurTaxStatusEnum = productAmountPuCtb.TaxStatusEnum;
                dOSaleProductPu.PurTaxRate = productAmountPuCtb.TaxRate;
                dOSaleProductPu.PurAmount = productAmountPuCtb.Value;
                dOSaleProductPu.PurTaxAmount = productAmountPuCtb.TaxAmount;
            }

            var dOSaleProductSt = dOSale.GetSaleProduct(ProductClass.TmNew);
            if (dOSaleProductSt != null)
            {
                dOSaleProductSt.PurTaxStatusEnum = productAmountStCtb.TaxStatusEnum;
                dOSaleProductSt.PurTaxRate = productAmountStCtb.TaxRate;
                dOSaleProductSt.PurAmount = productAmountStCtb.Value;
                dOSaleProductSt.PurTaxAmount = productAmountStCtb.TaxAmount;
            }

            // Same check box to flag pairs as in Bind. Each flag is written explicitly as true or
            // false.
            dOSale.SetSaleFinanceProfitMode(SaleFinanceProfitMode.CostInfoFeeLocked, lockProfitCheckBoxAdm.Value);
            dOSale.SetSaleFinanceProfitMode(SaleFinanceProfitMode.ProfitCpbFeeLocked, lockProfitCheckBoxCpb.Value);
            dOSale.SetSaleFinanceProfitMode(SaleFinanceProfitMode.FeeFinFeeLocked, lockProfitCheckBoxTe.Value);
            dOSale.SetSaleFinanceProfitMode(SaleFinanceProfitMode.ProductAmountPuLocked, lockProfitCheckBoxPu.Value);
            dOSale.SetSaleFinanceProfitMode(SaleFinanceProfitMode.ProductAmountStLocked, lockProfitCheckBoxBu.Value);
            dOSale.SetSaleFinanceProfitMode(SaleFinanceProfitMode.ProductAmountStCostLocked, lockProfitCheckBox.Value);
            dOSale.SetSaleFinanceProfitMode(SaleFinanceProfitMode.PaymentProtectionSelectedLocked, lockProfitCheckBoxMd.Value);

            // Each two-state combo sets its flag only when member 30 is selected. Selecting 10
            // clears the flag.
            dOSale.SetSaleMoneyOutMode(SaleMoneyOutMode.ProductAmountStPaid, salePriceQuoteComboBox.SelectedMember == 30);
            dOSale.SetSaleMoneyOutMode(SaleMoneyOutMode.ProductAmountStCostPaid, salePriceEstTradeComboBox.SelectedMember == 30);
            dOSale.SetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceManagePaid, salePriceMayDueComboBox.SelectedMember == 30);
            // The buying combo controls two flags. Member 30 sets SalePriceTradePaid, 20 sets
            // SalePriceTotalInclusivePaid, and 10 clears both, so at most one of them is true
            // afterwards.
            dOSale.SetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceTradePaid, salePriceBuyingComboBox.SelectedMember == 30);
            dOSale.SetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceTotalInclusivePaid, salePriceBuyingComboBox.SelectedMember == 20);
            dOSale.SetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceStockCostPaid, salePriceStockCol.SelectedMember == 30);
            dOSale.SetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceStockPaid, salePriceStockCol.SelectedMember == 20);
            dOSale.SetSaleMoneyOutMode(SaleMoneyOutMode.SalePriceStockMovePaid, salePriceStockMove.SelectedMember == 30);

            // The bonus is copied as shown. A blank box gives the BlankValue 0 set in the
            // designer.
            dOSale.ComBonus = comBonusDecimalBox.Value;
        }

        /// <summary>
        /// Redraws only the finance-term profit box from SaleFinance. Called after Bind or a
        /// recalculation has updated the Profit fields.
        /// </summary>
        private void SetFinanceProfitCtb(DOSale dOSale)
        {
            var dOConfigurationGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
            finTermProfitCtb.Initialize(CurrentUserContext);
            finTermProfitCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
            finTermProfitCtb.TaxStatusEnum = dOSale.SaleFinance.ProfitFinTermTaxStatusEnum;
            finTermProfitCtb.TaxRate = dOSale.SaleFinance.ProfitFinTermTaxRate;
            finTermProfitCtb.Value = dOSale.SaleFinance.ProfitFinTermAmount;
            finTermProfitCtb.TaxAmount = dOSale.SaleFinance.ProfitFinTermTaxAmount;
        }

        /// <summary>
        /// Redraws the estimate-fee profit box from SaleFinance's ProfitCostEst fields.
        /// </summary>
        private void SetFinanceProfitCtbBuy(DOSale dOSale)
        {
            var dOConfigurationGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
            costEstProfitCtb.Initialize(CurrentUserContext);
            costEstProfitCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
            costEstProfitCtb.TaxStatusEnum = dOSale.SaleFinance.ProfitCostEstTaxStatusEnum;
            costEstProfitCtb.TaxRate = dOSale.SaleFinance.ProfitCostEstTaxRate;
            costEstProfitCtb.Value = dOSale.SaleFinance.ProfitCostEstFee;
            costEstProfitCtb.TaxAmount = dOSale.SaleFinance.ProfitCostEstTaxAmount;
        }

        /// <summary>
        /// Redraws the secretary-registration profit box from SaleFinance's ProfitCostSecReg
        /// fields.
        /// </summary>
        private void SetFinanceProfitCtbSs(DOSale dOSale)
        {
            var dOConfigurationGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
            costSecRegProfitCtb.Initialize(CurrentUserContext);
            costSecRegProfitCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
            costSecRegProfitCtb.TaxStatusEnum = dOSale.SaleFinance.ProfitCostSecRegTaxStatusEnum;
            costSecRegProfitCtb.TaxRate = dOSale.SaleFinance.ProfitCostSecRegTaxRate;
            costSecRegProfitCtb.Value = dOSale.SaleFinance.ProfitCostSecRegFee;
            costSecRegProfitCtb.TaxAmount = dOSale.SaleFinance.ProfitCostSecRegTaxAmount;
        }

        /// <summary>
        /// Redraws the admin-fee profit box. It also overwrites a hand-typed admin profit, which is
        /// why callers use it only in calculated mode or during Bind.
        /// </summary>
        private void SetFinanceAdminCtb(DOSale dOSale)
        {
            var dOConfigurationGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
            adminFeeProfitCtb.Initialize(CurrentUserContext);
            adminFeeProfitCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
            adminFeeProfitCtb.TaxStatusEnum = dOSale.SaleFinance.ProfitAdminTaxStatusEnum;
            adminFeeProfitCtb.TaxRate = dOSale.SaleFinance.ProfitAdminTaxRate;
            adminFeeProfitCtb.Value = dOSale.SaleFinance.ProfitAdminFee;
            adminFeeProfitCtb.TaxAmount = dOSale.SaleFinance.ProfitAdminTaxAmount;
        }

        /// <summary>
        /// Loads both used-product boxes and then its profit box. Setting productAmountPuCtb.Value
        /// raises price_ValueChanged, so callers run this with IsBinding set.
        /// </summary>
        private void SetSaleProductCtb(DOSaleProduct dOSaleProduct)
        {
            var dOConfigurationGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
            productPuSaleCtb.Initialize(CurrentUserContext);
            productPuSaleCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
            productPuSaleCtb.TaxStatusEnum = dOSaleProduct.SaleTaxStatusEnum;
            productPuSaleCtb.TaxRate = dOSaleProduct.SaleTaxRate;
            productPuSaleCtb.Value = dOSaleProduct.SaleAmount;
            productPuSaleCtb.TaxAmount = dOSaleProduct.SaleTaxAmount;

            productAmountPuCtb.Initialize(CurrentUserContext);
            productAmountPuCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
            productAmountPuCtb.TaxStatusEnum = dOSaleProduct.PurTaxStatusEnum;
            productAmountPuCtb.TaxRate = dOSaleProduct.PurTaxRate;
            productAmountPuCtb.Value = dOSaleProduct.PurAmount;
            productAmountPuCtb.TaxAmount = dOSaleProduct.PurTaxAmount;
            // Fills the profit box last, after the purchase box, so the three used-product boxes
            // show the same product state.
            SetSaleProductCtbPu(dOSaleProduct);
        }

        /// <summary>
        /// Redraws only the used-product profit box. price_ValueChanged uses this instead of
        /// SetSaleProductCtb so that it does not rewrite the box the user is editing.
        /// </summary>
        private void SetSaleProductCtbPu(DOSaleProduct dOSaleProduct)
        {
            var dOConfigurationGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
            productPuProfitCtb.Initialize(CurrentUserContext);
            productPuProfitCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
            productPuProfitCtb.TaxStatusEnum = dOSaleProduct.ProfitTaxStatusEnum;
            productPuProfitCtb.TaxRate = dOSaleProduct.ProfitTaxRate;
            productPuProfitCtb.Value = dOSaleProduct.ProfitAmount;
            productPuProfitCtb.TaxAmount = dOSaleProduct.ProfitTaxAmount;
        }

        /// <summary>
        /// Redraws the new-product profit box. It writes no input box, so
        /// productAmountStCtb_ValueChanged can call it without starting again.
        /// </summary>
        private void SetSaleProductCtbSt(DOSaleProduct dOSaleProduct)
        {
            var dOConfigurationGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
            productStProfitCtb.Initialize(CurrentUserContext);
            productStProfitCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
            productStProfitCtb.TaxStatusEnum = dOSaleProduct.ProfitTaxStatusEnum;
            productStProfitCtb.TaxRate = dOSaleProduct.ProfitTaxRate;
            productStProfitCtb.Value = dOSaleProduct.ProfitAmount;
            productStProfitCtb.TaxAmount = dOSaleProduct.ProfitTaxAmount;
        }

        /// <summary>
        /// Redraws the referral profit box from SaleFinance's ProfitCostReferralFee fields.
        /// </summary>
        private void SetCostReferralProfitCtb(DOSale dOSale)
        {
            var dOConfigurationGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
            costReferralProfitCtb.Initialize(CurrentUserContext);
            costReferralProfitCtb.CurrencyId = dOConfigurationGeneral.BaseCurrencyId;
            costReferralProfitCtb.TaxStatusEnum = dOSale.SaleFinance.ProfitCostReferralFeeTaxStatusEnum;
            costReferralProfitCtb.TaxRate = dOSale.SaleFinance.ProfitCostReferralFeeTaxRate;
            costReferralProfitCtb.Value = dOSale.SaleFinance.ProfitCostReferralFee;
            costReferralProfitCtb.TaxAmount = dOSale.SaleFinance.ProfitCostReferralFeeTaxAmount;
        }

        /// <summary>
        /// Recalculates the finance-term profit when the buy rate changes. It skips during Bind and
        /// while the profit is typed by hand, so a manual figure is not replaced.
        /// </summary>
        private void buyFinTermRateDecimalBox_ValueChanged(object sender, EventArgs e)
        {
            if (IsBinding)
                return;

            if (finTermProfitCtb.Enabled)
                return;

            // Fill runs first so that the calculation sees the new buy rate. It also saves
            // ProfitFinTermOverride as false, because the box is disabled here.
            Fill(CurrentSale);
            var trade = GetBFTrade(CurrentUserContext);
            trade.CalculateSaleProfitFinTerm(CurrentSale);
            SetFinanceProfitCtb(CurrentSale);
        }

        /// <summary>
        /// Toggles the finance-term profit between manual and calculated modes.
        /// </summary>
        private void finTermCalculateButton_Click(object sender, EventArgs e)
        {
            if (finTermProfitCtb.Enabled)
            {
                finTermCalculateButton.SetImage(ClientImages.IconEdit);
                // Disabling comes before Fill, so Fill saves the override as false before the
                // recalculation runs. In the other direction nothing is recalculated, and the
                // current figure stays as the starting point for editing.
                finTermProfitCtb.Enabled = false;
                Fill(CurrentSale);
                var trade = GetBFTrade(CurrentUserContext);
                trade.CalculateSaleProfitFinTerm(CurrentSale);
                SetFinanceProfitCtb(CurrentSale);
            }
            else
            {
                // Switching to manual only enables the box. The override flag reaches the sale at
                // the next Fill, through the enabled state.
                finTermCalculateButton.SetImage(ClientImages.IconCalculator);
                finTermProfitCtb.Enabled = true;
            }
        }

        /// <summary>
        /// Buy estimate fee changed: copy edits into the sale, recompute only the estimate-fee
        /// profit, and redraw its box.
        /// </summary>
        private void buyCostEstCtb_ValueChanged(object sender, EventArgs e)
        {
            if (IsBinding) return;

            Fill(CurrentSale);
            var bfTrade = GetBFTrade(CurrentUserContext);
            bfTrade.CalculateSaleProfitCostEstFee(CurrentSale);
            SetFinanceProfitCtbBuy(CurrentSale);
        }

        /// <summary>
        /// Same flow for the buy referral fee. The sale-side referral box is disabled, so this is
        /// its only trigger.
        /// </summary>
        private void buyCostReferralCtb_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                Fill(CurrentSale);
                var bfTrade = GetBFTrade(CurrentUserContext);
                bfTrade.CalculateSaleProfitCostReferralFee(CurrentSale);
                SetCostReferralProfitCtb(CurrentSale);
            }
        }

        /// <summary>
        /// Shared by the sale and buy secretary-registration boxes. A change to either runs Fill
        /// and recomputes the same profit.
        /// </summary>
        private void costSecRegCtb_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                Fill(CurrentSale);
                var trade = GetBFTrade(CurrentUserContext);
                trade.CalculateSaleProfitCostSecRegFee(CurrentSale);
                SetFinanceProfitCtbSs(CurrentSale);
            }
        }

        /// <summary>
        /// Shared by the admin period combo and both admin fee boxes. It is silent during Bind and
        /// while the admin profit is being typed by hand.
        /// </summary>
        private void adminCtb_ValueChanged(object sender, EventArgs e)
        {
            if (IsBinding || adminFeeProfitCtb.Enabled)
                return;

            Fill(CurrentSale);
            var bfTrade = GetBFTrade(CurrentUserContext);
            bfTrade.CalculateSaleProfitAdminFee(CurrentSale);
            SetFinanceAdminCtb(CurrentSale);
        }

        /// <summary>
        /// Admin-fee counterpart of the finance-term toggle. The order is the same: disable, then
        /// Fill, recalculate and redraw.
        /// </summary>
        private void adminCalculatePSButton_Click(object sender, EventArgs e)
        {
            if (adminFeeProfitCtb.Enabled)
            {
                adminCalculatePSButton.SetImage(ClientImages.IconEdit);
                adminFeeProfitCtb.Enabled = false;
                Fill(CurrentSale);
                var trade = GetBFTrade(CurrentUserContext);
                trade.CalculateSaleProfitAdminFee(CurrentSale);
                SetFinanceAdminCtb(CurrentSale);
            }
            else
            {
                adminCalculatePSButton.SetImage(ClientImages.IconCalculator);
                adminFeeProfitCtb.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the payment-protection dialog for the used product. Nothing happens when there is
        /// no used product or the dialog does not return OK. Unlike the value handlers, Fill does
        /// not run first.
        /// </summary>
        private void onExternalPppButtonClick_Click(object sender, EventArgs e)
        {
            var saleProPu = CurrentSale.GetSaleProduct(ProductClass.TmUsed);

            if (saleProPu == null)
                return;

            DialogResult dialogResult;
            // The using block disposes the dialog once ShowDialog returns. Only the result is kept
            // for the check below.
            using (var passengerSaleAdminPppForm = new PassengerSaleAdminPaymentProtectionInsuranceForm(CurrentUserContext, saleProPu))
                dialogResult = passengerSaleAdminPppForm.ShowDialog(this);

            if (dialogResult != DialogResult.OK)
                return;

            var trade = GetBFTrade(CurrentUserContext);

            // The insurance calculation runs before the product profit, so the profit includes
            // whatever the dialog and insurance step changed.
            trade.CalculatePaymentInsurance(CurrentSale);

            trade.CalculateSaleProfitProduct(saleProPu);

            // SetSaleProductCtb sets productAmountPuCtb.Value. Without the flag,
            // price_ValueChanged would immediately run Fill and recalculate again.
            try
            {
                IsBinding = true;
                SetSaleProductCtb(saleProPu);
            }
            finally
            {
                IsBinding = false;
            }
        }

        /// <summary>
        /// New-product purchase amount changed: copy edits into the sale, then recompute and redraw
        /// the TmNew profit if that product exists.
        /// </summary>
        private void productAmountStCtb_ValueChanged(object sender, EventArgs e)
        {
            if (IsBinding)
                return;

            Fill(CurrentSale);
            var dOSaleProductSt = CurrentSale.GetSaleProduct(ProductClass.TmNew);
            if (dOSaleProductSt != null)
            {
                var trade = GetBFTrade(CurrentUserContext);
                trade.CalculateSaleProfitProduct(dOSaleProductSt);
                SetSaleProductCtbSt(dOSaleProductSt);
            }
        }

        /// <summary>
        /// Handler for productAmountPuCtb. Same flow as the new-product handler, but for the TmUsed
        /// product, and it redraws only the used profit box.
        /// </summary>
        private void price_ValueChanged(object sender, EventArgs e)
        {
            if (IsBinding)
                return;

            Fill(CurrentSale);
            var dOSaleProductPu = CurrentSale.GetSaleProduct(ProductClass.TmUsed);
            if (dOSaleProductPu != null)
            {
                var trade = GetBFTrade(CurrentUserContext);
                trade.CalculateSaleProfitProduct(dOSaleProductPu);
                SetSaleProductCtbPu(dOSaleProductPu);
            }
        }

        /// <summary>
        /// Passes a vehicle row's command on to this view's listeners, keeping the row as the
        /// sender.
        /// </summary>
        private void PassengerSaleAdminVehicleSale_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }
    }
}
