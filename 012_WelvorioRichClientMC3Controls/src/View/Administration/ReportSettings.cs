/*
 * Shows and edits per-report print settings for a DOReportSpec inside an AppViewBase view. Bind
 * first hides every settings panel, then picks which panels to show from the spec's ReportSpecId
 * or SpecFunc, and loads values only into the panels it shows. Fill later writes back only from
 * panels that are visible when it runs, so it depends on a prior Bind of the same spec, and fields
 * behind hidden panels keep their stored values. The Insert button places wildcard fields from a
 * lookup list into the text box at the caret.
 */
#region using statements

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Constants;
using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class ReportSettings : AppViewBase
    {
        #region fields

        private OpenFileDialog openFileDialogManifest;
        private Panel panelBase;
        private Panel panelMargins;
        private AppDecimalBox decimalBoxMarginRight;
        private AppDecimalBox decimalBoxMarginBottom;
        private AppDecimalBox decimalBoxMarginLeft;
        private AppDecimalBox decimalBoxMarginTop;
        private Panel panelOverlay;
        private Panel panelText;
        private AppTextBox textBoxText;
        private AppCheckBox checkBoxReportShowOverlay1;
        private AppLabel labelOverlayPrompt;
        private AppCheckBox checkBoxReportShowOverlay2;
        private Panel panelDisplayOptions;
        private AppComboBox comboBoxReportSaleAgreementEquityInsuranceDisplayMode;
        private AppComboBox comboBoxReportSaleAgreementPaymentInsuranceDisplayMode;
        private Panel panelCustomReportColors;
        private AppColorDefinitionBox colorDefinitionBoxCustomReportColor1;
        private AppColorDefinitionBox colorDefinitionBoxCustomReportColor2;
        private AppColorDefinitionBox colorDefinitionBoxCustomReportColor3;
        private AppLabel labelOverlaySidePrompt;
        private AppCheckBox checkBoxShowDealershipTelvaRex;
        private Panel panelSigning;
        private AppLabel labelSigningPrompt;
        private AppCheckBox checkBoxSupportsSigningRequests;
        private AppButton buttonInsert;
        private AppLabel labelLabelPricingPrompt;
        private AppCheckBox checkBoxReportPricesIncludeORC;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the spec from the most recent successful Bind. A null or non-DOReportSpec argument
        /// leaves it unchanged.
        /// </summary>
        private DOReportSpec _reportSpec;

        /// <summary>
        /// Backing store for CurrentStepIndex. It is only read or written through that property
        /// here.
        /// </summary>
        private int currentStepIndex;

        #endregion

        #region constructors

        public ReportSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, not from the finalizer
        /// path, and then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        /// <summary>
        /// All six section panels dock to the top, and the one added last to panelBase is placed
        /// highest. The order from the top is therefore margins, overlay, display options, colours,
        /// text, then signing. When Bind hides a panel, the panels below it move up to close the
        /// gap. buttonInsert starts hidden and appears only in the branches of Bind that show it.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialogManifest = new OpenFileDialog();
            this.panelBase = new Panel();
            this.panelSigning = new Panel();
            this.labelSigningPrompt = new AppLabel();
            this.checkBoxSupportsSigningRequests = new AppCheckBox();
            this.panelText = new Panel();
            this.buttonInsert = new AppButton();
            this.textBoxText = new AppTextBox();
            this.panelCustomReportColors = new Panel();
            this.labelLabelPricingPrompt = new AppLabel();
            this.checkBoxReportPricesIncludeORC = new AppCheckBox();
            this.colorDefinitionBoxCustomReportColor3 = new AppColorDefinitionBox();
            this.colorDefinitionBoxCustomReportColor2 = new AppColorDefinitionBox();
            this.colorDefinitionBoxCustomReportColor1 = new AppColorDefinitionBox();
            this.panelDisplayOptions = new Panel();
            this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode = new AppComboBox();
            this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode = new AppComboBox();
            this.panelOverlay = new Panel();
            this.labelOverlayPrompt = new AppLabel();
            this.checkBoxShowDealershipTelvaRex = new AppCheckBox();
            this.checkBoxReportShowOverlay2 = new AppCheckBox();
            this.labelOverlaySidePrompt = new AppLabel();
            this.checkBoxReportShowOverlay1 = new AppCheckBox();
            this.panelMargins = new Panel();
            this.decimalBoxMarginRight = new AppDecimalBox();
            this.decimalBoxMarginLeft = new AppDecimalBox();
            this.decimalBoxMarginBottom = new AppDecimalBox();
            this.decimalBoxMarginTop = new AppDecimalBox();
            this.panelBase.SuspendLayout();
            this.panelSigning.SuspendLayout();
            this.panelText.SuspendLayout();
            this.panelCustomReportColors.SuspendLayout();
            this.panelDisplayOptions.SuspendLayout();
            this.panelOverlay.SuspendLayout();
            this.panelMargins.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialogManifest
            // 
            this.openFileDialogManifest.Filter = "Image Files| *.bmp; *.gif; *.jpg; *.jpeg; *.png; *.tif; *.tiff";
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.panelSigning);
            this.panelBase.Controls.Add(this.panelText);
            this.panelBase.Controls.Add(this.panelCustomReportColors);
            this.panelBase.Controls.Add(this.panelDisplayOptions);
            this.panelBase.Controls.Add(this.panelOverlay);
            this.panelBase.Controls.Add(this.panelMargins);
            this.panelBase.Dock = DockStyle.Fill;
            this.panelBase.Location = new System.Drawing.Point(0, 0);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(662, 929);
            this.panelBase.TabIndex = 0;
            this.panelBase.Text = "panelBase";
            // 
            // panelSigning
            // 
            this.panelSigning.Controls.Add(this.labelSigningPrompt);
            this.panelSigning.Controls.Add(this.checkBoxSupportsSigningRequests);
            this.panelSigning.Dock = DockStyle.Top;
            this.panelSigning.Location = new System.Drawing.Point(0, 369);
            this.panelSigning.Name = "panelSigning";
            this.panelSigning.Size = new System.Drawing.Size(662, 35);
            this.panelSigning.TabIndex = 6;
            // 
            // labelSigningPrompt
            // 
            this.labelSigningPrompt.Caption = "Signing:";
            this.labelSigningPrompt.ImageSize = new System.Drawing.Size(0, 0);
            this.labelSigningPrompt.Location = new System.Drawing.Point(3, 6);
            this.labelSigningPrompt.Name = "labelSigningPrompt";
            this.labelSigningPrompt.Padding = new Padding(0, 3, 0, 0);
            this.labelSigningPrompt.Size = new System.Drawing.Size(90, 22);
            this.labelSigningPrompt.TabIndex = 5;
            this.labelSigningPrompt.TabStop = false;
            // 
            // checkBoxSupportsSigningRequests
            // 
            this.checkBoxSupportsSigningRequests.Caption = "Supports Signing Request";
            this.checkBoxSupportsSigningRequests.Location = new System.Drawing.Point(99, 6);
            this.checkBoxSupportsSigningRequests.Name = "checkBoxSupportsSigningRequests";
            this.checkBoxSupportsSigningRequests.Size = new System.Drawing.Size(280, 19);
            this.checkBoxSupportsSigningRequests.TabIndex = 5;
            // 
            // panelText
            // 
            this.panelText.Controls.Add(this.buttonInsert);
            this.panelText.Controls.Add(this.textBoxText);
            this.panelText.Dock = DockStyle.Top;
            this.panelText.Location = new System.Drawing.Point(0, 285);
            this.panelText.Name = "panelText";
            this.panelText.Size = new System.Drawing.Size(662, 84);
            this.panelText.TabIndex = 5;
            // 
            // buttonInsert
            // 
            this.buttonInsert.Caption = "Insert...";
            this.buttonInsert.Location = new System.Drawing.Point(409, 45);
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.Size = new System.Drawing.Size(72, 36);
            this.buttonInsert.TabIndex = 14;
            this.buttonInsert.Visible = false;
            this.buttonInsert.Click += new EventHandler(this.buttonInsert_Click);
            // 
            // textBoxText
            // 
            this.textBoxText.Caption = "Text:";
            this.textBoxText.CaptionWidth = 100;
            this.textBoxText.Location = new System.Drawing.Point(3, 3);
            this.textBoxText.Multiline = true;
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Size = new System.Drawing.Size(400, 78);
            this.textBoxText.TabIndex = 0;
            this.textBoxText.TextBoxHeight = 76;
            // 
            // panelCustomReportColors
            // 
            this.panelCustomReportColors.Controls.Add(this.labelLabelPricingPrompt);
            this.panelCustomReportColors.Controls.Add(this.checkBoxReportPricesIncludeORC);
            this.panelCustomReportColors.Controls.Add(this.colorDefinitionBoxCustomReportColor3);
            this.panelCustomReportColors.Controls.Add(this.colorDefinitionBoxCustomReportColor2);
            this.panelCustomReportColors.Controls.Add(this.colorDefinitionBoxCustomReportColor1);
            this.panelCustomReportColors.Dock = DockStyle.Top;
            this.panelCustomReportColors.Location = new System.Drawing.Point(0, 173);
            this.panelCustomReportColors.Name = "panelCustomReportColors";
            this.panelCustomReportColors.Size = new System.Drawing.Size(662, 112);
            this.panelCustomReportColors.TabIndex = 4;
            // 
            // labelLabelPricingPrompt
            // 
            this.labelLabelPricingPrompt.Caption = "Label Pricing:";
            this.labelLabelPricingPrompt.ImageSize = new System.Drawing.Size(0, 0);
            this.labelLabelPricingPrompt.Location = new System.Drawing.Point(3, 84);
            this.labelLabelPricingPrompt.Name = "labelLabelPricingPrompt";
            this.labelLabelPricingPrompt.Padding = new Padding(0, 3, 0, 0);
            this.labelLabelPricingPrompt.Size = new System.Drawing.Size(120, 22);
            this.labelLabelPricingPrompt.TabIndex = 3;
            this.labelLabelPricingPrompt.TabStop = false;
            // 
            // checkBoxReportPricesIncludeORC
            // 
            this.checkBoxReportPricesIncludeORC.Caption = "Prices Include ORC";
            this.checkBoxReportPricesIncludeORC.Location = new System.Drawing.Point(143, 86);
            this.checkBoxReportPricesIncludeORC.Name = "checkBoxReportPricesIncludeORC";
            this.checkBoxReportPricesIncludeORC.Size = new System.Drawing.Size(280, 19);
            this.checkBoxReportPricesIncludeORC.TabIndex = 4;
            // 
            // colorDefinitionBoxCustomReportColor3
            // 
            this.colorDefinitionBoxCustomReportColor3.Caption = "Summary BG Color 2:";
            this.colorDefinitionBoxCustomReportColor3.Location = new System.Drawing.Point(3, 58);
            this.colorDefinitionBoxCustomReportColor3.Name = "colorDefinitionBoxCustomReportColor3";
            this.colorDefinitionBoxCustomReportColor3.ShowDescription = true;
            this.colorDefinitionBoxCustomReportColor3.Size = new System.Drawing.Size(420, 22);
            this.colorDefinitionBoxCustomReportColor3.TabIndex = 2;
            // 
            // colorDefinitionBoxCustomReportColor2
            // 
            this.colorDefinitionBoxCustomReportColor2.Caption = "Summary Title 2:";
            this.colorDefinitionBoxCustomReportColor2.Location = new System.Drawing.Point(3, 31);
            this.colorDefinitionBoxCustomReportColor2.Name = "colorDefinitionBoxCustomReportColor2";
            this.colorDefinitionBoxCustomReportColor2.ShowDescription = true;
            this.colorDefinitionBoxCustomReportColor2.Size = new System.Drawing.Size(420, 22);
            this.colorDefinitionBoxCustomReportColor2.TabIndex = 1;
            // 
            // colorDefinitionBoxCustomReportColor1
            // 
            this.colorDefinitionBoxCustomReportColor1.Caption = "Summary BG Color 1:";
            this.colorDefinitionBoxCustomReportColor1.Location = new System.Drawing.Point(3, 3);
            this.colorDefinitionBoxCustomReportColor1.Name = "colorDefinitionBoxCustomReportColor1";
            this.colorDefinitionBoxCustomReportColor1.ShowDescription = true;
            this.colorDefinitionBoxCustomReportColor1.Size = new System.Drawing.Size(420, 22);
            this.colorDefinitionBoxCustomReportColor1.TabIndex = 0;
            // 
            // panelDisplayOptions
            // 
            this.panelDisplayOptions.Controls.Add(this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode);
            this.panelDisplayOptions.Controls.Add(this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode);
            this.panelDisplayOptions.Dock = DockStyle.Top;
            this.panelDisplayOptions.Location = new System.Drawing.Point(0, 111);
            this.panelDisplayOptions.Name = "panelDisplayOptions";
            this.panelDisplayOptions.Size = new System.Drawing.Size(662, 62);
            this.panelDisplayOptions.TabIndex = 2;
            // 
            // comboBoxReportSaleAgreementEquityInsuranceDisplayMode
            // 
            this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode.Caption = "Equity Premium:";
            this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode.CaptionWidth = 100;
            this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode.DropDownWidth = 300;
            this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode.Location = new System.Drawing.Point(3, 31);
            this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode.Name = "comboBoxReportSaleAgreementEquityInsuranceDisplayMode";
            this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode.Size = new System.Drawing.Size(400, 22);
            this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode.TabIndex = 1;
            // 
            // comboBoxReportSaleAgreementPaymentInsuranceDisplayMode
            // 
            this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode.Caption = "Payment Premium:";
            this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode.CaptionWidth = 100;
            this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode.DropDownWidth = 300;
            this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode.Location = new System.Drawing.Point(3, 3);
            this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode.Name = "comboBoxReportSaleAgreementPaymentInsuranceDisplayMode";
            this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode.Size = new System.Drawing.Size(400, 22);
            this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode.TabIndex = 0;
            // 
            // panelOverlay
            // 
            this.panelOverlay.Controls.Add(this.labelOverlayPrompt);
            this.panelOverlay.Controls.Add(this.checkBoxShowDealershipTelvaRex);
            this.panelOverlay.Controls.Add(this.checkBoxReportShowOverlay2);
            this.panelOverlay.Controls.Add(this.labelOverlaySidePrompt);
            this.panelOverlay.Controls.Add(this.checkBoxReportShowOverlay1);
            this.panelOverlay.Dock = DockStyle.Top;
            this.panelOverlay.Location = new System.Drawing.Point(0, 56);
            this.panelOverlay.Name = "panelOverlay";
            this.panelOverlay.Size = new System.Drawing.Size(662, 55);
            this.panelOverlay.TabIndex = 1;
            // 
            // labelOverlayPrompt
            // 
            this.labelOverlayPrompt.Caption = "Overlay:";
            this.labelOverlayPrompt.ImageSize = new System.Drawing.Size(0, 0);
            this.labelOverlayPrompt.Location = new System.Drawing.Point(3, 28);
            this.labelOverlayPrompt.Name = "labelOverlayPrompt";
            this.labelOverlayPrompt.Padding = new Padding(0, 3, 0, 0);
            this.labelOverlayPrompt.Size = new System.Drawing.Size(100, 22);
            this.labelOverlayPrompt.TabIndex = 17;
            this.labelOverlayPrompt.TabStop = false;
            // 
            // checkBoxShowDealershipTelvaRex
            // 
            this.checkBoxShowDealershipTelvaRex.Caption = "Show Dealership TelvaRex";
            this.checkBoxShowDealershipTelvaRex.Location = new System.Drawing.Point(123, 31);
            this.checkBoxShowDealershipTelvaRex.Name = "checkBoxShowDealershipTelvaRex";
            this.checkBoxShowDealershipTelvaRex.Size = new System.Drawing.Size(120, 19);
            this.checkBoxShowDealershipTelvaRex.TabIndex = 18;
            // 
            // checkBoxReportShowOverlay2
            // 
            this.checkBoxReportShowOverlay2.Caption = "Overlay Show Side 2";
            this.checkBoxReportShowOverlay2.Location = new System.Drawing.Point(249, 6);
            this.checkBoxReportShowOverlay2.Name = "checkBoxReportShowOverlay2";
            this.checkBoxReportShowOverlay2.Size = new System.Drawing.Size(120, 19);
            this.checkBoxReportShowOverlay2.TabIndex = 16;
            // 
            // labelOverlaySidePrompt
            // 
            this.labelOverlaySidePrompt.Caption = "Overlay Sides:";
            this.labelOverlaySidePrompt.ImageSize = new System.Drawing.Size(0, 0);
            this.labelOverlaySidePrompt.Location = new System.Drawing.Point(3, 3);
            this.labelOverlaySidePrompt.Name = "labelOverlaySidePrompt";
            this.labelOverlaySidePrompt.Padding = new Padding(0, 3, 0, 0);
            this.labelOverlaySidePrompt.Size = new System.Drawing.Size(100, 22);
            this.labelOverlaySidePrompt.TabIndex = 14;
            this.labelOverlaySidePrompt.TabStop = false;
            // 
            // checkBoxReportShowOverlay1
            // 
            this.checkBoxReportShowOverlay1.Caption = "Overlay Show Side 1";
            this.checkBoxReportShowOverlay1.Location = new System.Drawing.Point(123, 6);
            this.checkBoxReportShowOverlay1.Name = "checkBoxReportShowOverlay1";
            this.checkBoxReportShowOverlay1.Size = new System.Drawing.Size(120, 19);
            this.checkBoxReportShowOverlay1.TabIndex = 15;
            // 
            // panelMargins
            // 
            this.panelMargins.Controls.Add(this.decimalBoxMarginRight);
            this.panelMargins.Controls.Add(this.decimalBoxMarginLeft);
            this.panelMargins.Controls.Add(this.decimalBoxMarginBottom);
            this.panelMargins.Controls.Add(this.decimalBoxMarginTop);
            this.panelMargins.Dock = DockStyle.Top;
            this.panelMargins.Location = new System.Drawing.Point(0, 0);
            this.panelMargins.Name = "panelMargins";
            this.panelMargins.Size = new System.Drawing.Size(662, 56);
            this.panelMargins.TabIndex = 0;
            // 
            // decimalBoxMarginRight
            // 
            this.decimalBoxMarginRight.Caption = "Right Margin:";
            this.decimalBoxMarginRight.CaptionWidth = 120;
            this.decimalBoxMarginRight.Location = new System.Drawing.Point(206, 31);
            this.decimalBoxMarginRight.Name = "decimalBoxMarginRight";
            this.decimalBoxMarginRight.Size = new System.Drawing.Size(197, 22);
            this.decimalBoxMarginRight.TabIndex = 3;
            // 
            // decimalBoxMarginLeft
            // 
            this.decimalBoxMarginLeft.Caption = "Left Margin:";
            this.decimalBoxMarginLeft.CaptionWidth = 120;
            this.decimalBoxMarginLeft.Location = new System.Drawing.Point(3, 31);
            this.decimalBoxMarginLeft.Name = "decimalBoxMarginLeft";
            this.decimalBoxMarginLeft.Size = new System.Drawing.Size(197, 22);
            this.decimalBoxMarginLeft.TabIndex = 2;
            // 
            // decimalBoxMarginBottom
            // 
            this.decimalBoxMarginBottom.Caption = "Bottom Margin:";
            this.decimalBoxMarginBottom.CaptionWidth = 120;
            this.decimalBoxMarginBottom.Location = new System.Drawing.Point(206, 3);
            this.decimalBoxMarginBottom.Name = "decimalBoxMarginBottom";
            this.decimalBoxMarginBottom.Size = new System.Drawing.Size(197, 22);
            this.decimalBoxMarginBottom.TabIndex = 1;
            // 
            // decimalBoxMarginTop
            // 
            this.decimalBoxMarginTop.Caption = "Top Margin:";
            this.decimalBoxMarginTop.CaptionWidth = 120;
            this.decimalBoxMarginTop.Location = new System.Drawing.Point(3, 3);
            this.decimalBoxMarginTop.Name = "decimalBoxMarginTop";
            this.decimalBoxMarginTop.Size = new System.Drawing.Size(197, 22);
            this.decimalBoxMarginTop.TabIndex = 0;
            // 
            // ReportSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panelBase);
            this.Name = "ReportSettings";
            this.Size = new System.Drawing.Size(662, 929);
            this.panelBase.ResumeLayout(false);
            this.panelSigning.ResumeLayout(false);
            this.panelText.ResumeLayout(false);
            this.panelCustomReportColors.ResumeLayout(false);
            this.panelDisplayOptions.ResumeLayout(false);
            this.panelOverlay.ResumeLayout(false);
            this.panelMargins.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        #region properties

        /// <summary>
        /// Private so that only Bind sets it.
        /// </summary>
        private DOReportSpec ReportSpec
        {
            get { return _reportSpec; }
            set { _reportSpec = value; }
        }

        public int CurrentStepIndex
        {
            get { return this.currentStepIndex; }
            set { this.currentStepIndex = value; }
        }

        #endregion

        #region methods
        #region Base Methods

        /// <summary>
        /// Does nothing unless the argument is a DOReportSpec.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOReportSpec reportSpec = doBase as DOReportSpec;

            if (reportSpec != null)
            {
                try
                {
                    // IsBinding stays set while controls are filled in code, and the finally block
                    // clears it even if a getter or lookup throws.
                    this.IsBinding = true;
                    this.ReportSpec = reportSpec;

                    // Resetting everything, including the signing caption, makes each Bind start
                    // from the same state. Without this, panels from a previously bound report
                    // would stay visible and Fill would write their values into the new spec.
                    this.panelMargins.Visible = false;
                    this.panelOverlay.Visible = false;
                    this.panelText.Visible = false;
                    this.buttonInsert.Visible = false;
                    this.panelDisplayOptions.Visible = false;
                    this.panelSigning.Visible = false;
                    this.panelCustomReportColors.Visible = false;
                    this.checkBoxSupportsSigningRequests.Caption = "Supports Signing Request";

                    // This is an if/else chain, so only the first matching test applies. Id-based
                    // tests placed before a SpecFunc test win. For example, a text-only MR13B spec
                    // shows margins only, whatever its SpecFunc is.
                    if (reportSpec.ReportSpecId == ExternalConstants.ReportSpecId_MR13BTextOnly || reportSpec.ReportSpecId == ExternalConstants.ReportSpecId_MR1BTextOnly)
                    {
                        this.panelMargins.Visible = true;
                    }
                    else if (reportSpec.ReportSpecId == ExternalConstants.ReportSpecId_CINTextOnly)
                    {
                        // Reuses the shared text panel with a different caption. Its value still
                        // loads from and saves to ReportPaymentInstructions.
                        this.panelMargins.Visible = true;
                        this.panelText.Visible = true;
                        this.textBoxText.Caption = "CCDA Footer:";
                    }
                    else if (reportSpec.SpecFunc == DecodedValue.Proc_AccessReportingSpecs_Run_Vehicle_BuyersGuide)
                    {
                        this.panelOverlay.Visible = true;
                    }
                    else if (reportSpec.SpecFunc == DecodedValue.Proc_AccessReportingSpecs_Run_Vehicle_MonroneyLabel)
                    {
                        // These two controls are not reset at the start of Bind. Both branches
                        // that show the colour panel set them explicitly, so the previous bind's
                        // state never leaks through.
                        this.labelLabelPricingPrompt.Visible = true;
                        this.checkBoxReportPricesIncludeORC.Visible = true;

                        this.panelCustomReportColors.Visible = true;
                    }
                    else if (reportSpec.ReportSpecId == ExternalConstants.ReportSpecId_FuelAndSafetyLabel)
                    {
                        // The ORC checkbox is hidden here but still loaded and saved whenever the
                        // colour panel is visible. For this label, Fill therefore writes back the
                        // value it loaded, unchanged.
                        this.labelLabelPricingPrompt.Visible = false;
                        this.checkBoxReportPricesIncludeORC.Visible = false;

                        this.panelCustomReportColors.Visible = true;
                    }
                    else if (
                        reportSpec.SpecFunc == DecodedValue.Proc_AccessReportingSpecs_Run_Sale_Invoice
                        || reportSpec.ReportSpecId == ExternalConstants.ReportSpecId_AccSaleInvoice
                        || reportSpec.ReportSpecId == ExternalConstants.ReportSpecId_AccStatement)
                    {
                        // Three specs match this branch. The AccSaleInvoice and AccStatement ids
                        // get the text panel and Insert button only. Signing is added only when
                        // SpecFunc is the sale invoice procedure.
                        this.panelText.Visible = true;
                        this.textBoxText.Caption = "Payment Instructions:";
                        this.buttonInsert.Visible = true;
                        if (reportSpec.SpecFunc == DecodedValue.Proc_AccessReportingSpecs_Run_Sale_Invoice)
                        {
                            this.panelSigning.Visible = true;
                        }
                    }
                    else if (reportSpec.ReportSpecId == ExternalConstants.ReportSpecId_AccSalePaymentReceipt || reportSpec.ReportSpecId == ExternalConstants.ReportSpecId_SalePaymentReceipt)
                    {
                        this.panelSigning.Visible = true;
                        // This caption is reset at the start of every bind, so a later bind of
                        // another report in the same control shows the default caption.
                        this.checkBoxSupportsSigningRequests.Caption = "Use Dealer Signature";
                    }
                    else if (reportSpec.SpecFunc == DecodedValue.Proc_AccessReportingSpecs_Run_Sale_PaymentReceipt)
                    {
                        // This is the only branch that shows the display options panel, so the
                        // lookup call below runs only for specs that reach it.
                        this.panelDisplayOptions.Visible = true;
                        this.panelText.Visible = true;
                        this.textBoxText.Caption = "Payment Instructions:";
                        this.panelSigning.Visible = true;
                        this.buttonInsert.Visible = true;
                    }
                    else if (reportSpec.SpecFunc == DecodedValue.Proc_AccessReportingSpecs_Run_Sale_Sale)
                    {
                        // Shows signing only. Whether the checkbox is editable is decided further
                        // down.
                        this.panelSigning.Visible = true;
                    }
                    else if (reportSpec.SpecFunc == DecodedValue.Proc_AccessReportingSpecs_Run_Wholesale_WholesaleInvoice)
                    {
                        // Unlike the invoice branches above, this branch shows no Insert button.
                        this.panelText.Visible = true;
                        this.textBoxText.Caption = "Payment Instructions:";
                        this.panelSigning.Visible = true;
                    }

                    // Each block below loads a panel only if the chain above made it visible. Fill
                    // checks the same flags, so each panel's load and save stay paired.
                    if (this.panelMargins.Visible)
                    {
                        this.decimalBoxMarginTop.Value = reportSpec.MarginTop;
                        this.decimalBoxMarginBottom.Value = reportSpec.MarginBottom;
                        this.decimalBoxMarginLeft.Value = reportSpec.MarginLeft;
                        this.decimalBoxMarginRight.Value = reportSpec.MarginRight;
                    }

                    if (this.panelOverlay.Visible)
                    {
                        this.checkBoxReportShowOverlay1.Value = reportSpec.ReportShowOverlay1;
                        this.checkBoxReportShowOverlay2.Value = reportSpec.ReportShowOverlay2;
                        this.checkBoxShowDealershipTelvaRex.Value = reportSpec.ShowDealershipTelvaRex;
                    }

                    if (this.panelText.Visible)
                    {
                        this.textBoxText.Value = reportSpec.ReportPaymentInstructions;
                    }

                    if (this.panelDisplayOptions.Visible)
                    {
                        // The same lookup is fetched twice, once per combo box, so each box gets
                        // its own item collection.
                        BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

                        this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode.SetItems(bfEnv.SelectLookupInternalCollection(LookupInternalCollection.SaleAgreementInsuranceDisplayMode, Guid.Empty, false));
                        this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode.SetItems(bfEnv.SelectLookupInternalCollection(LookupInternalCollection.SaleAgreementInsuranceDisplayMode, Guid.Empty, false));

                        // SelectedMember is set after SetItems so the stored enum value, cast to
                        // int, can match an item already in the list.
                        this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode.SelectedMember = (int)reportSpec.ReportSaleAgreementPaymentInsuranceDisplayMode;
                        this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode.SelectedMember = (int)reportSpec.ReportSaleAgreementEquityInsuranceDisplayMode;
                    }

                    if (this.panelSigning.Visible)
                    {
                        // The company facade is fetched for every signing case but is only
                        // consulted in the final else branch.
                        BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                        // The signing checkbox has three meanings. For these receipt ids it maps to
                        // UseDealerSignature. For the fixed list of ids it is forced on and
                        // locked. Otherwise it maps to SupportsSigningRequests and is editable
                        // only for custom specs under an internal support login.
                        if (reportSpec.Id == ExternalConstants.ReportSpecId_SalePaymentReceipt || reportSpec.Id == ExternalConstants.ReportSpecId_AccSalePaymentReceipt)
                        {
                            this.checkBoxSupportsSigningRequests.Value = reportSpec.UseDealerSignature;
                            // This branch tests reportSpec.Id, not the ReportSpecId used in the
                            // chain above. The panel is always editable here.
                            this.panelSigning.Enabled = true;
                        }
                        else if (reportSpec.Id == ExternalConstants.ReportSpecId_VOSA || reportSpec.Id == ExternalConstants.ReportSpecId_CIN_V2 || reportSpec.Id == ExternalConstants.ReportSpecId_OpportunityTestDrive || reportSpec.Id == ExternalConstants.ReportSpecId_WholesaleInvoice)
                        {
                            this.checkBoxSupportsSigningRequests.Value = true;
                            // These specs always report signing support. The disabled panel stops
                            // the user from clearing the checkbox, and Fill then stores true.
                            this.panelSigning.Enabled = false;
                        }
                        else
                        {
                            this.checkBoxSupportsSigningRequests.Value = reportSpec.SupportsSigningRequests;
                            // Example: a custom spec under an ordinary login shows its stored
                            // value but cannot change it. The same spec under an internal support
                            // login can. A non-custom spec is locked for everyone.
                            this.panelSigning.Enabled = reportSpec.IsCustom && bfCompany.IsInternalSupportLogin();
                        }
                    }

                    if (this.panelCustomReportColors.Visible)
                    {
                        // Boxes 1 and 2 carry the two summary background colours and box 3 carries
                        // SummaryTitle2. Fill writes them back using the same mapping.
                        this.colorDefinitionBoxCustomReportColor1.Value = reportSpec.SummaryBackgroundColor1;
                        this.colorDefinitionBoxCustomReportColor2.Value = reportSpec.SummaryBackgroundColor2;

                        this.colorDefinitionBoxCustomReportColor3.Value = reportSpec.SummaryTitle2;

                        this.checkBoxReportPricesIncludeORC.Value = reportSpec.ReportPricesIncludeORC;
                    }
                }
                finally
                {
                    // Runs only when a spec was actually bound, because the whole try block sits
                    // inside the null check.
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Ignores anything that is not a DOReportSpec and never touches fields whose panel is
        /// hidden. This relies on the visibility left by the last Bind.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOReportSpec reportSpec = doBase as DOReportSpec;

            if (reportSpec != null)
            {
                // Each block mirrors the matching load block in Bind, so a setting is saved only
                // when it was shown.
                if (this.panelMargins.Visible)
                {
                    reportSpec.MarginTop = this.decimalBoxMarginTop.Value;
                    reportSpec.MarginBottom = this.decimalBoxMarginBottom.Value;
                    reportSpec.MarginLeft = this.decimalBoxMarginLeft.Value;
                    reportSpec.MarginRight = this.decimalBoxMarginRight.Value;
                }

                if (this.panelOverlay.Visible)
                {
                    reportSpec.ReportShowOverlay1 = this.checkBoxReportShowOverlay1.Value;
                    reportSpec.ReportShowOverlay2 = this.checkBoxReportShowOverlay2.Value;
                    reportSpec.ShowDealershipTelvaRex = this.checkBoxShowDealershipTelvaRex.Value;
                }

                if (this.panelText.Visible)
                {
                    reportSpec.ReportPaymentInstructions = this.textBoxText.Value;
                }

                if (this.panelDisplayOptions.Visible)
                {
                    // The combo's SelectedMember is cast straight back to the enum. This is the
                    // reverse of the int cast used in Bind.
                    reportSpec.ReportSaleAgreementPaymentInsuranceDisplayMode = (SaleAgreementInsuranceDisplayMode)this.comboBoxReportSaleAgreementPaymentInsuranceDisplayMode.SelectedMember;
                    reportSpec.ReportSaleAgreementEquityInsuranceDisplayMode = (SaleAgreementInsuranceDisplayMode)this.comboBoxReportSaleAgreementEquityInsuranceDisplayMode.SelectedMember;
                }

                if (this.panelSigning.Visible)
                {
                    // This mirrors the split in Bind. The receipt ids write UseDealerSignature.
                    // Every other visible case writes SupportsSigningRequests, including the
                    // locked ids, which therefore always store true.
                    if (reportSpec.Id == ExternalConstants.ReportSpecId_SalePaymentReceipt || reportSpec.Id == ExternalConstants.ReportSpecId_AccSalePaymentReceipt)
                    {
                        reportSpec.UseDealerSignature = this.checkBoxSupportsSigningRequests.Value;
                    }
                    else
                    {
                        reportSpec.SupportsSigningRequests = this.checkBoxSupportsSigningRequests.Value;
                    }
                }

                if (this.panelCustomReportColors.Visible)
                {
                    reportSpec.SummaryBackgroundColor1 = this.colorDefinitionBoxCustomReportColor1.Value;
                    reportSpec.SummaryBackgroundColor2 = this.colorDefinitionBoxCustomReportColor2.Value;

                    reportSpec.SummaryTitle2 = this.colorDefinitionBoxCustomReportColor3.Value;

                    reportSpec.ReportPricesIncludeORC = this.checkBoxReportPricesIncludeORC.Value;
                }
            }
        }

        #endregion

        #region Environment Methods

        /// <summary>
        /// Replaces the current selection in the text box with the wildcard fields the user picks,
        /// keeping any text before and after it.
        /// </summary>
        private void buttonInsert_Click(object sender, EventArgs e)
        {
            string newText = this.textBoxText.Value;
            int selectionStart = this.textBoxText.SelectionStart;
            int selectionLength = this.textBoxText.SelectionLength;

            // The dialog lists the Wildcard lookup collection, and each chosen item supplies its
            // own insert text.
            DOBaseCollection lic = GetBFEnvironment(this.CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.Wildcard, Guid.Empty, false);

            // Select-all is turned off, but the loop below still handles several picked items.
            GeneralSearchDialog generalSearchDialog = new GeneralSearchDialog(this.CurrentUserContext, null, "Replacement Fields", lic);
            generalSearchDialog.ShowSelectAll = false;

            // Cancelling, or confirming with nothing selected, leaves the text and caret
            // untouched.
            if (generalSearchDialog.ShowDialog(this) == DialogResult.OK)
            {
                if (generalSearchDialog.SelectedObjects.Count > 0)
                {
                    // Removal happens once, before any insert. A zero-length selection removes
                    // nothing, so the fields are simply inserted at the caret.
                    newText = newText.Remove(selectionStart, selectionLength);

                    foreach (DOLookupInternal lookupInternal in generalSearchDialog.SelectedObjects)
                    {
                        string insertValue = lookupInternal.GetInsertFieldWildcard();
                        newText = newText.Insert(selectionStart, insertValue);
                        // Advancing the insert point keeps the picked items in order. For example,
                        // with selectionStart 4 and selectionLength 2, inserts of length 5 and
                        // then 6 land at 4 and 9, leaving selectionStart at 15.
                        selectionStart += insertValue.Length;
                    }

                    // Skips rewriting the box, and moving focus, when nothing actually changed.
                    if (this.textBoxText.Value != newText)
                    {
                        this.textBoxText.Value = newText;
                        this.textBoxText.Focus();
                        // Leaves the caret just after the last inserted field with nothing
                        // selected, so the next Insert continues from there.
                        this.textBoxText.SelectionStart = selectionStart;
                        this.textBoxText.SelectionLength = 0;
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
