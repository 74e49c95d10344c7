/*
 * A WinForms view shows and edits the two insurance products on a sale: payment protection
 * insurance and equity insurance. Bind copies a DOSale into the controls, and Fill writes the
 * control values back into the sale's products. The event handlers first Fill the sale. Then they
 * either raise commands through OnCommandInvoked or recalculate payment insurance through BFTrade
 * and rebind its price. The inherited IsBinding flag is the state they share: it is set around
 * every programmatic update so that ValueChanged handlers fired by those updates return early.
 * Every handler works on the sale stored by the latest Bind or Fill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using System.ComponentModel;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.BusinessUtilities;
using GarveRo.Core.Common;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Relies on members inherited from AppViewBase: IsBinding, CurrentUserContext, the GetBF*
    /// facade accessors, OnCommandInvoked and ShowMessage.
    /// </summary>
    public class PassengerQuoteProductInsurance : AppViewBase
    {
        private Panel panel1;
        private AppGroupBox groupBox1;
        /// <summary>
        /// Payment protection price box. Binding disables it when the product has a calculated sale
        /// price, and a typed change raises the encashment update command.
        /// </summary>
        private AppCurrencyTaxBox txtPaymentInsurancePriceX;
        /// <summary>
        /// Shown only when the product definition has HasJointOption. A change can register the
        /// sale product before recalculation.
        /// </summary>
        private AppCheckBox optPaymentInsuranceJointX;
        private AppLabel lblPaymentInsuranceName;
        /// <summary>
        /// Its main click and the Edit... menu item both go to btnPaymentInsuranceEdit_Click. Its
        /// context menu also offers Clear.
        /// </summary>
        private AppSplitButton btnPaymentInsuranceX;
        private ContextMenuStrip cmnuPaymentInsurance;
        private ToolStripMenuItem mnuPaymentInsuranceEditX;
        private ToolStripMenuItem mnuPaymentInsuranceClearX;
        /// <summary>
        /// Filled in BindSalePaymentInsurance from the product's BenefitFrom/BenefitTo/BenefitStep
        /// range. Each item is a DOLookupInternal whose Member is the amount.
        /// </summary>
        private AppComboBox cboPaymentInsuranceBenefitX;
        private AppGroupBox groupBox2;
        private AppCurrencyTaxBox txtEquityInsurancePriceX;
        private AppSplitButton btnEquityInsuranceX;
        private ContextMenuStrip cmnuEquityInsurance;
        private ToolStripMenuItem mnuEquityInsuranceEditX;
        private ToolStripMenuItem mnuEquityInsuranceClearX;
        private AppLabel lblEquityInsuranceName;
        /// <summary>
        /// Enabled only when the payment protection product has a calculated sale price. It opens
        /// the defaults dialog before recalculating.
        /// </summary>
        private AppButton btnSettings;

        private IContainer components = null;
        /// <summary>
        /// The sale last passed to Bind or Fill. All handlers read and write the sale through
        /// mSaleX.
        /// </summary>
        private DOSale mSale;
        #region " SCREEN HANDLING "

        public PassengerQuoteProductInsurance()
        {
            InitializeComponent();

            // The settings icon is set here in code, because InitializeComponent gives btnSettings
            // no image.
            btnSettings.SetImage(ClientImages.IconSettings);
        }

        /// <summary>
        /// components owns both context menus, which were created with it, so disposing it releases
        /// them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// groupBox2 (equity, 84 high) is docked Top and groupBox1 (payment protection) is docked
        /// Fill, so equity sits above and payment protection takes the remaining height. The event
        /// wiring here connects each control to the handlers further down.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.btnSettings = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.txtPaymentInsurancePriceX = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
            this.optPaymentInsuranceJointX = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.lblPaymentInsuranceName = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnPaymentInsuranceX = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.cmnuPaymentInsurance = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPaymentInsuranceEditX = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaymentInsuranceClearX = new System.Windows.Forms.ToolStripMenuItem();
            this.cboPaymentInsuranceBenefitX = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.groupBox2 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.txtEquityInsurancePriceX = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
            this.btnEquityInsuranceX = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.cmnuEquityInsurance = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuEquityInsuranceEditX = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEquityInsuranceClearX = new System.Windows.Forms.ToolStripMenuItem();
            this.lblEquityInsuranceName = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.cmnuPaymentInsurance.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.cmnuEquityInsurance.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(686, 197);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSettings);
            this.groupBox1.Controls.Add(this.txtPaymentInsurancePriceX);
            this.groupBox1.Controls.Add(this.optPaymentInsuranceJointX);
            this.groupBox1.Controls.Add(this.lblPaymentInsuranceName);
            this.groupBox1.Controls.Add(this.btnPaymentInsuranceX);
            this.groupBox1.Controls.Add(this.cboPaymentInsuranceBenefitX);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(686, 113);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Payment Protection Insurance";
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(634, 55);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(22, 22);
            this.btnSettings.TabIndex = 12;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // txtPaymentInsurancePriceX
            // 
            this.txtPaymentInsurancePriceX.Caption = "Insurance Price:";
            this.txtPaymentInsurancePriceX.CaptionWidth = 120;
            this.txtPaymentInsurancePriceX.Location = new System.Drawing.Point(366, 56);
            this.txtPaymentInsurancePriceX.LockCurrency = true;
            this.txtPaymentInsurancePriceX.Name = "txtPaymentInsurancePriceX";
            this.txtPaymentInsurancePriceX.Size = new System.Drawing.Size(262, 22);
            this.txtPaymentInsurancePriceX.TabIndex = 4;
            this.txtPaymentInsurancePriceX.ValueChanged += new System.EventHandler(this.txtPaymentInsurancePrice_ValueChanged);
            // 
            // optPaymentInsuranceJointX
            // 
            this.optPaymentInsuranceJointX.Caption = "Joint Policy";
            this.optPaymentInsuranceJointX.Location = new System.Drawing.Point(250, 58);
            this.optPaymentInsuranceJointX.Name = "optPaymentInsuranceJointX";
            this.optPaymentInsuranceJointX.Size = new System.Drawing.Size(91, 19);
            this.optPaymentInsuranceJointX.TabIndex = 3;
            this.optPaymentInsuranceJointX.ValueChanged += new System.EventHandler(this.optPaymentInsuranceJoint_ValueChanged);
            // 
            // lblPaymentInsuranceName
            // 
            this.lblPaymentInsuranceName.Location = new System.Drawing.Point(118, 28);
            this.lblPaymentInsuranceName.Name = "lblPaymentInsuranceName";
            this.lblPaymentInsuranceName.Size = new System.Drawing.Size(538, 22);
            this.lblPaymentInsuranceName.TabIndex = 1;
            this.lblPaymentInsuranceName.TabStop = false;
            // 
            // btnPaymentInsuranceX
            // 
            this.btnPaymentInsuranceX.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.cnu_ClickedButtonGrey;
            this.btnPaymentInsuranceX.ContextMenuStrip = this.cmnuPaymentInsurance;
            this.btnPaymentInsuranceX.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.cnu_DisableButtonGrey;
            this.btnPaymentInsuranceX.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.cnu_FocusedButtonGrey;
            this.btnPaymentInsuranceX.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.cnu_HoverButtonGrey;
            this.btnPaymentInsuranceX.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPaymentInsuranceX.ImageKey = null;
            this.btnPaymentInsuranceX.Location = new System.Drawing.Point(20, 28);
            this.btnPaymentInsuranceX.Name = "btnPaymentInsuranceX";
            this.btnPaymentInsuranceX.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.cnu_NormalButtonGrey;
            this.btnPaymentInsuranceX.Size = new System.Drawing.Size(92, 22);
            this.btnPaymentInsuranceX.TabIndex = 0;
            this.btnPaymentInsuranceX.Text = "Insurance:";
            this.btnPaymentInsuranceX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPaymentInsuranceX.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnPaymentInsuranceX.UseVisualStyleBackColor = true;
            this.btnPaymentInsuranceX.ButtonClick += new System.EventHandler(this.btnPaymentInsuranceEdit_Click);
            // 
            // cmnuPaymentInsurance
            // 
            this.cmnuPaymentInsurance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPaymentInsuranceEditX,
            this.mnuPaymentInsuranceClearX});
            this.cmnuPaymentInsurance.Name = "cmnuPaymentInsurance";
            this.cmnuPaymentInsurance.Size = new System.Drawing.Size(127, 48);
            // 
            // mnuPaymentInsuranceEditX
            // 
            this.mnuPaymentInsuranceEditX.Name = "mnuPaymentInsuranceEditX";
            this.mnuPaymentInsuranceEditX.Size = new System.Drawing.Size(126, 22);
            this.mnuPaymentInsuranceEditX.Text = "Edit...";
            this.mnuPaymentInsuranceEditX.Click += new System.EventHandler(this.btnPaymentInsuranceEdit_Click);
            // 
            // mnuPaymentInsuranceClearX
            // 
            this.mnuPaymentInsuranceClearX.Name = "mnuPaymentInsuranceClearX";
            this.mnuPaymentInsuranceClearX.Size = new System.Drawing.Size(126, 22);
            this.mnuPaymentInsuranceClearX.Text = "Clear";
            this.mnuPaymentInsuranceClearX.Click += new System.EventHandler(this.mnuPaymentInsuranceClear_Click);
            // 
            // cboPaymentInsuranceBenefitX
            // 
            this.cboPaymentInsuranceBenefitX.Caption = "Benefit Amount:";
            this.cboPaymentInsuranceBenefitX.CaptionWidth = 120;
            this.cboPaymentInsuranceBenefitX.Location = new System.Drawing.Point(20, 56);
            this.cboPaymentInsuranceBenefitX.Name = "cboPaymentInsuranceBenefitX";
            this.cboPaymentInsuranceBenefitX.Size = new System.Drawing.Size(224, 22);
            this.cboPaymentInsuranceBenefitX.TabIndex = 2;
            this.cboPaymentInsuranceBenefitX.ValueChanged += new System.EventHandler(this.cboPaymentInsuranceBenefit_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtEquityInsurancePriceX);
            this.groupBox2.Controls.Add(this.btnEquityInsuranceX);
            this.groupBox2.Controls.Add(this.lblEquityInsuranceName);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(686, 84);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Equity Insurance";
            // 
            // txtEquityInsurancePriceX
            // 
            this.txtEquityInsurancePriceX.Caption = "Insurance Price:";
            this.txtEquityInsurancePriceX.CaptionWidth = 120;
            this.txtEquityInsurancePriceX.Location = new System.Drawing.Point(366, 56);
            this.txtEquityInsurancePriceX.LockCurrency = true;
            this.txtEquityInsurancePriceX.Name = "txtEquityInsurancePriceX";
            this.txtEquityInsurancePriceX.Size = new System.Drawing.Size(290, 22);
            this.txtEquityInsurancePriceX.TabIndex = 2;
            this.txtEquityInsurancePriceX.TextBoxHeight = 24;
            this.txtEquityInsurancePriceX.ValueChanged += new System.EventHandler(this.txtEquityInsurancePrice_ValueChanged);
            // 
            // btnEquityInsuranceX
            // 
            this.btnEquityInsuranceX.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.cnu_ClickedButtonGrey;
            this.btnEquityInsuranceX.ContextMenuStrip = this.cmnuEquityInsurance;
            this.btnEquityInsuranceX.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.cnu_DisableButtonGrey;
            this.btnEquityInsuranceX.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.cnu_FocusedButtonGrey;
            this.btnEquityInsuranceX.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.cnu_HoverButtonGrey;
            this.btnEquityInsuranceX.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEquityInsuranceX.ImageKey = null;
            this.btnEquityInsuranceX.Location = new System.Drawing.Point(20, 28);
            this.btnEquityInsuranceX.Name = "btnEquityInsuranceX";
            this.btnEquityInsuranceX.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.cnu_NormalButtonGrey;
            this.btnEquityInsuranceX.Size = new System.Drawing.Size(92, 22);
            this.btnEquityInsuranceX.TabIndex = 0;
            this.btnEquityInsuranceX.Text = "Insurance:";
            this.btnEquityInsuranceX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEquityInsuranceX.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnEquityInsuranceX.UseVisualStyleBackColor = true;
            this.btnEquityInsuranceX.ButtonClick += new System.EventHandler(this.btnEquityInsuranceEdit_Click);
            // 
            // cmnuEquityInsurance
            // 
            this.cmnuEquityInsurance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEquityInsuranceEditX,
            this.mnuEquityInsuranceClearX});
            this.cmnuEquityInsurance.Name = "cmnuEquityInsurance";
            this.cmnuEquityInsurance.Size = new System.Drawing.Size(127, 48);
            // 
            // mnuEquityInsuranceEditX
            // 
            this.mnuEquityInsuranceEditX.Name = "mnuEquityInsuranceEditX";
            this.mnuEquityInsuranceEditX.Size = new System.Drawing.Size(126, 22);
            this.mnuEquityInsuranceEditX.Text = "Edit...";
            this.mnuEquityInsuranceEditX.Click += new System.EventHandler(this.btnEquityInsuranceEdit_Click);
            // 
            // mnuEquityInsuranceClearX
            // 
            this.mnuEquityInsuranceClearX.Name = "mnuEquityInsuranceClearX";
            this.mnuEquityInsuranceClearX.Size = new System.Drawing.Size(126, 22);
            this.mnuEquityInsuranceClearX.Text = "Clear";
            this.mnuEquityInsuranceClearX.Click += new System.EventHandler(this.mnuEquityInsuranceClear_Click);
            // 
            // lblEquityInsuranceName
            // 
            this.lblEquityInsuranceName.Location = new System.Drawing.Point(118, 28);
            this.lblEquityInsuranceName.Name = "lblEquityInsuranceName";
            this.lblEquityInsuranceName.Size = new System.Drawing.Size(538, 22);
            this.lblEquityInsuranceName.TabIndex = 1;
            this.lblEquityInsuranceName.TabStop = false;
            // 
            // PassengerQuoteProductInsurance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Name = "PassengerQuoteProductInsurance";
            this.Size = new System.Drawing.Size(686, 197);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.cmnuPaymentInsurance.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.cmnuEquityInsurance.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region " BINDINGS "

        /// <summary>
        /// Plain wrapper over mSale with no extra logic.
        /// </summary>
        private DOSale mSaleX
        {
            get { return mSale;}
            set { mSale = value; }
        }

        /// <summary>
        /// Anything that is not a DOSale is ignored. IsBinding stays true for the whole method, so
        /// the ValueChanged events raised by the assignments below do not start recalculation.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            var sale = doBase as DOSale;
            if (sale == null) return;

            try
            {
                IsBinding = true;
                mSaleX = sale;

                // Every control is re-enabled before the Bind* calls, which may then disable
                // individual ones; the DorsaFen lock below runs last so that it overrides
                // them.
                EnableControls(true);

                BindSalePaymentInsurance(sale);
                BindSalePaymentInsurancePrice(sale);
                BindSaleEquityInsurance(sale);
                BindSaleEquityInsurancePrice(sale);

                // For a DorsaFen sale the status lookup is loaded only when it is null and is
                // stored on the sale, so later binds reuse it.
                if (mSaleX.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
                {
                    if (sale.ExternalSystemStatus == null)
                    {
                        BFEnvironment bfStatusSystem = GetBFEnvironment(this.CurrentUserContext);
                        sale.ExternalSystemStatus = bfStatusSystem.SelectLookupExternal(sale.ExternalSystemStatusId);
                    }
                    // The status code is parsed as an integer and cast to
                    // DorsaFenApplicationStatusType; a non-numeric code throws here, and
                    // IsBinding is still reset by the finally block.
                    var fcApplicationStatusType = (DorsaFenApplicationStatusType)Convert.ToInt32(mSaleX.ExternalSystemStatus.Code);
                    // The controls stay editable only when IsFinCentralWithdrawnDeclined returns
                    // true for this status. Any other status locks all seven controls.
                    if (!mSaleX.IsFinCentralWithdrawnDeclined(fcApplicationStatusType))
                    {
                        EnableControls(false);
                    }
                }

            }
            finally
            {
                IsBinding = false;
            }
        }

        /// <summary>
        /// Toggles the seven editable controls. Labels and group boxes are left as they are.
        /// </summary>
        private void EnableControls(bool state)
        {
            btnEquityInsuranceX.Enabled = state;
            btnPaymentInsuranceX.Enabled = state;
            txtEquityInsurancePriceX.Enabled = state;
            txtPaymentInsurancePriceX.Enabled = state;
            optPaymentInsuranceJointX.Enabled = state;
            cboPaymentInsuranceBenefitX.Enabled = state;
            btnSettings.Enabled = state;
        }

        /// <summary>
        /// Needs both the Insurance sale product and its product definition from BFTrade. If either
        /// is null, it falls to the placeholder branch.
        /// </summary>
        public void BindSalePaymentInsurance(DOSale sale)
        {
            BFTrade bfTrade = GetBFTrade(this.CurrentUserContext);
            DOSaleProduct saleProduct = sale.GetSaleProduct(ProductClass.Insurance);
            DOProduct product = null;
            if (saleProduct != null)
                product = bfTrade.SelectProduct(saleProduct.ProductId);

            if (saleProduct != null && product != null)
            {
                lblPaymentInsuranceName.Caption = saleProduct.Caption;

                // A calculated price cannot be typed, so the price box is locked and the settings
                // button opens the defaults dialog. A manual price reverses both.
                if (product.HasCalculatedSalePrice)
                {
                    txtPaymentInsurancePriceX.Enabled = false;
                    btnSettings.Enabled = true;
                }
                else
                {
                    txtPaymentInsurancePriceX.Enabled = true;
                    btnSettings.Enabled = false;
                }

                if (product.HasBenefitOption)
                {
                    var benefits = new DOBaseCollection();
                    // Builds the benefit list. For example, From 1000, To 3000, Step 500 gives
                    // 1000, 1500, 2000, 2500, 3000. From 1000, To 2200, Step 500 stops at 2000,
                    // because the next value passes To.
                    if (product.BenefitStep > 0)
                    {
                        for (int i = product.BenefitFrom; i <= product.BenefitTo; i = i + product.BenefitStep)
                        {
                            var bl = new DOLookupInternal();
                            bl.Member = i;
                            bl.Name = bl.Member.ToString();
                            benefits.Add(bl);
                        }
                    }
                    else
                    {
                        // With a zero or negative step there are only two entries, From and To. If
                        // From equals To, both entries carry the same amount.
                        var bl = new DOLookupInternal();
                        bl.Member = product.BenefitFrom;
                        bl.Name = bl.Member.ToString();
                        benefits.Add(bl);

                        var br = new DOLookupInternal();
                        br.Member = product.BenefitTo;
                        br.Name = br.Member.ToString();
                        benefits.Add(br);
                    }

                    // Items are set before the selection so that SelectedGuid can match one of
                    // them.
                    cboPaymentInsuranceBenefitX.SetItems(benefits);

                    // The cast drops any fractional part. For example, a stored 1500.75 compares
                    // as 1500.
                    var benefitAmount = (int)saleProduct.BenefitAmount;
                    // There is no break, so when two entries share an amount, the last one ends up
                    // selected.
                    foreach (DOLookupInternal benefit in benefits)
                    {
                        if (benefit.Member == benefitAmount)
                        {
                            cboPaymentInsuranceBenefitX.SelectedGuid = benefit.LookupInternalId;
                        }
                    }
                    // A positive stored amount outside the generated list, such as 1750 with step
                    // 500, is appended to the collection passed to SetItems and selected by its
                    // id. A zero amount leaves nothing selected.
                    if (cboPaymentInsuranceBenefitX.SelectedGuid == Guid.Empty && benefitAmount > 0)
                    {
                        var myBenefit = new DOLookupInternal();
                        myBenefit.Member = benefitAmount;
                        myBenefit.Name = myBenefit.Member.ToString();
                        benefits.Add(myBenefit);

                        cboPaymentInsuranceBenefitX.SelectedGuid = myBenefit.LookupInternalId;
                    }


                    cboPaymentInsuranceBenefitX.Enabled = true;
                    cboPaymentInsuranceBenefitX.Visible = true;
                }
                else
                {
                    // Without a benefit option the list is emptied. The combo stays visible but
                    // disabled when a joint option exists, and is hidden otherwise.
                    cboPaymentInsuranceBenefitX.ClearItems();
                    if (product.HasJointOption)
                    {
                        cboPaymentInsuranceBenefitX.Enabled = false;
                        cboPaymentInsuranceBenefitX.Visible = true;
                    }
                    else
                    {
                        cboPaymentInsuranceBenefitX.Enabled = false;
                        cboPaymentInsuranceBenefitX.Visible = false;
                    }
                }

                if (product.HasJointOption)
                {
                    optPaymentInsuranceJointX.Value = saleProduct.IsJoint;
                    optPaymentInsuranceJointX.Visible = true;
                }
                else
                {
                    optPaymentInsuranceJointX.Visible = false;
                }
            }
            else
            {
                // Without a sale product or a definition, a placeholder caption is shown and the
                // benefit and joint values are reset. Both controls are hidden, and price entry
                // and settings are locked, overriding the EnableControls(true) in Bind.
                lblPaymentInsuranceName.Caption = "[missing product definition]";
                cboPaymentInsuranceBenefitX.SelectedIndex = -1;
                optPaymentInsuranceJointX.Value = false;
                
                cboPaymentInsuranceBenefitX.Visible = false;
                optPaymentInsuranceJointX.Visible = false;
                txtPaymentInsurancePriceX.Enabled = false;
                btnSettings.Enabled = false;
            }
        }

        /// <summary>
        /// Initialize runs first on each call. The box then receives currency, tax status, rate,
        /// amount and tax amount from the sale product. ProcessPaymentInsurance also calls this
        /// alone after recalculation.
        /// </summary>
        public void BindSalePaymentInsurancePrice(DOSale sale)
        {
            DOSaleProduct saleProduct = sale.GetSaleProduct(ProductClass.Insurance);
            if (saleProduct != null)
            {
                txtPaymentInsurancePriceX.Initialize(this.CurrentUserContext);
                txtPaymentInsurancePriceX.CurrencyId = saleProduct.SaleCurrencyId;
                txtPaymentInsurancePriceX.TaxStatusEnum = saleProduct.SaleTaxStatusEnum;
                txtPaymentInsurancePriceX.TaxRate = saleProduct.SaleTaxRate;
                txtPaymentInsurancePriceX.Value = saleProduct.SaleAmount;
                txtPaymentInsurancePriceX.TaxAmount = saleProduct.SaleTaxAmount;
            }
            else
            {
                // Without an Insurance product only the base currency and base tax status from the
                // general config are applied. Value, rate and tax amount keep their previous
                // contents.
                DOConfigGeneral configGeneral = GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();

                txtPaymentInsurancePriceX.Initialize(this.CurrentUserContext);
                txtPaymentInsurancePriceX.CurrencyId = configGeneral.BaseCurrencyId;
                txtPaymentInsurancePriceX.TaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
            }
        }

        /// <summary>
        /// Unlike payment protection, no product definition is loaded. Only the caption and the
        /// price box's enabled state depend on whether the sale product exists.
        /// </summary>
        public void BindSaleEquityInsurance(DOSale sale)
        {
            DOSaleProduct saleProduct = sale.GetSaleProduct(ProductClass.EquityInsurance);
            if (saleProduct != null)
            {
                lblEquityInsuranceName.Caption = saleProduct.Caption;
                txtEquityInsurancePriceX.Enabled = true;
            }
            else
            {
                lblEquityInsuranceName.Caption = "[missing product definition]";
                txtEquityInsurancePriceX.Enabled = false;
            }
        }

        /// <summary>
        /// Same steps as BindSalePaymentInsurancePrice, applied to the EquityInsurance product.
        /// </summary>
        public void BindSaleEquityInsurancePrice(DOSale sale)
        {
            DOSaleProduct saleProduct = sale.GetSaleProduct(ProductClass.EquityInsurance);
            if (saleProduct != null)
            {
                txtEquityInsurancePriceX.Initialize(this.CurrentUserContext);
                txtEquityInsurancePriceX.CurrencyId = saleProduct.SaleCurrencyId;
                txtEquityInsurancePriceX.TaxStatusEnum = saleProduct.SaleTaxStatusEnum;
                txtEquityInsurancePriceX.TaxRate = saleProduct.SaleTaxRate;
                txtEquityInsurancePriceX.Value = saleProduct.SaleAmount;
                txtEquityInsurancePriceX.TaxAmount = saleProduct.SaleTaxAmount;
            }
            else
            {
                DOConfigGeneral configGeneral = GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();

                txtEquityInsurancePriceX.Initialize(this.CurrentUserContext);
                txtEquityInsurancePriceX.CurrencyId = configGeneral.BaseCurrencyId;
                txtEquityInsurancePriceX.TaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
            }
        }

        /// <summary>
        /// Also replaces mSaleX, so later handlers act on the sale filled here.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            var sale = doBase as DOSale;
            if (sale == null) return;

            mSaleX = sale;

            this.FillSalePaymentInsurance(sale);
            this.FillSaleEquityInsurance(sale);
        }

        /// <summary>
        /// Writes nothing unless both the sale product and its definition are found.
        /// </summary>
        public void FillSalePaymentInsurance(DOSale sale)
        {
            BFTrade bfTrade = GetBFTrade(this.CurrentUserContext);
            DOSaleProduct saleProduct = sale.GetSaleProduct(ProductClass.Insurance);
            DOProduct product = null;
            if (saleProduct != null)
                product = bfTrade.SelectProduct(saleProduct.ProductId);

            if (saleProduct != null && product != null)
            {
                if (product.HasBenefitOption)
                {
                    // If nothing is selected, or the selection is not a DOLookupInternal,
                    // BenefitAmount keeps its previous value.
                    var bl = cboPaymentInsuranceBenefitX.SelectedValue as DOLookupInternal;
                    if (bl != null)
                    {
                        saleProduct.BenefitAmount = bl.Member;
                    }
                }
                if (product.HasJointOption)
                {
                    saleProduct.IsJoint = optPaymentInsuranceJointX.Value;
                }
                
                // Tax status, rate, amount and tax amount are written back, but the currency is
                // not: the box has LockCurrency set and takes its currency from the sale product
                // during binding.
                saleProduct.SaleTaxStatusEnum = txtPaymentInsurancePriceX.TaxStatusEnum;
                saleProduct.SaleTaxRate = txtPaymentInsurancePriceX.TaxRate;
                saleProduct.SaleAmount = txtPaymentInsurancePriceX.Value;
                saleProduct.SaleTaxAmount = txtPaymentInsurancePriceX.TaxAmount;
            }
        }

        /// <summary>
        /// Copies the equity price fields back only when an EquityInsurance product exists.
        /// </summary>
        public void FillSaleEquityInsurance(DOSale sale)
        {
            DOSaleProduct saleProduct = sale.GetSaleProduct(ProductClass.EquityInsurance);
            if (saleProduct != null)
            {
                saleProduct.SaleTaxStatusEnum = txtEquityInsurancePriceX.TaxStatusEnum;
                saleProduct.SaleTaxRate = txtEquityInsurancePriceX.TaxRate;
                saleProduct.SaleAmount = txtEquityInsurancePriceX.Value;
                saleProduct.SaleTaxAmount = txtEquityInsurancePriceX.TaxAmount;
            }
        }

        #endregion BINDING
        #region " CONTROL PROCESSING "

        /// <summary>
        /// Skipped while binding is in progress. Otherwise it sets IsBinding so that Fill and the
        /// command's listeners cannot re-enter it, and it does nothing when no sale is stored.
        /// </summary>
        private void Process(string commandName)
        {
            if (!this.IsBinding)
            {
                try
                {
                    this.IsBinding = true;
                    if (mSaleX != null)
                    {
                        this.Fill(mSaleX);
                        this.OnCommandInvoked(this, new CommandEventArgs(commandName));
                    }
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Fills the sale, optionally shows the defaults dialog, and recalculates payment insurance
        /// for the whole sale through BFTrade. It then rebinds only the price. On return IsBinding
        /// is false, whatever it was before the call.
        /// </summary>
        private void ProcessPaymentInsurance(bool enterDefaults)
        {
            DOSaleProduct saleProduct = mSaleX.GetSaleProduct(ProductClass.Insurance);
            if (saleProduct != null)
            {
                FillSalePaymentInsurance(mSaleX);

                if (enterDefaults)
                {
                    // The dialog is shown modally with the sale product, and its result is not
                    // checked. The calculation runs however the dialog closes.
                    using (var frm = new PassengerSaleAdminPaymentProtectionInsuranceForm(this.CurrentUserContext, saleProduct))
                    {
                        frm.ShowDialog(this);
                    }
                }
                
                BFTrade bfTrade = GetBFTrade(this.CurrentUserContext);
                bfTrade.CalculatePaymentInsurance(mSaleX);

                try
                {
                    IsBinding = true;
                    // The rebind runs under IsBinding, so the price box's ValueChanged does not
                    // start Process again.
                    BindSalePaymentInsurancePrice(mSaleX);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Runs even while IsBinding is set. It fills the sale, raises PaymentInsuranceEdit for the
        /// host, recalculates, and then raises the encashment update.
        /// </summary>
        private void btnPaymentInsuranceEdit_Click(object sender, EventArgs e)
        {
            try
            {
                IsBinding = true;
                Fill(mSaleX);
                OnCommandInvoked(sender, new CommandEventArgs("PaymentInsuranceEdit"));

                // Sets the flag again after the command, so the following steps run with it true
                // even if a command listener cleared it.
                IsBinding = true;

                ProcessPaymentInsurance(false);

                //to raise Encashment recalculation
                OnCommandInvoked(sender, new CommandEventArgs(SalePriceBinder.CommandUpdateEncashmentAmount));
            }
            finally
            {
                IsBinding = false;
            }
        }

        /// <summary>
        /// No IsBinding guard or flag. It fills the sale and raises the clear command and then the
        /// encashment update.
        /// </summary>
        private void mnuPaymentInsuranceClear_Click(object sender, EventArgs e)
        {
            Fill(mSaleX);
            OnCommandInvoked(sender, new CommandEventArgs("PaymentInsuranceClear"));

            //to raise Encashment recalculation
            OnCommandInvoked(sender, new CommandEventArgs(SalePriceBinder.CommandUpdateEncashmentAmount));
        }

        /// <summary>
        /// A new benefit amount changes the premium, so the sale is filled and payment insurance is
        /// recalculated before the encashment update.
        /// </summary>
        private void cboPaymentInsuranceBenefit_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                try
                {
                    IsBinding = true;
                    Fill(mSaleX);
                    ProcessPaymentInsurance(false);
                    
                    //to raise Encashment recalculation
                    OnCommandInvoked(sender, new CommandEventArgs(SalePriceBinder.CommandUpdateEncashmentAmount));
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// When the product's list SaleAmount is zero, toggling joint first books the sale product
        /// through BFDealerzone with InsContractRef "BI". Recalculation follows either way.
        /// </summary>
        private void optPaymentInsuranceJoint_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                try
                {
                    IsBinding = true;
                    Fill(mSaleX);
                    DOSaleProduct saleProduct = mSaleX.GetSaleProduct(ProductClass.Insurance);
                    if (saleProduct != null && saleProduct.Product != null && saleProduct.Product.SaleAmount == 0)
                    {
                        BFDealerzone bfDealerzone = GetBFDealerzone(this.CurrentUserContext);

                        Cursor currentCursor = Cursor.Current;

                        try
                        {
                            // The wait cursor covers only the registration. The finally block
                            // restores the previous cursor on success and on failure.
                            Cursor.Current = Cursors.WaitCursor;
                            saleProduct.InsContractRef = "BI";
                            bfDealerzone.RegisterSaleProduct(saleProduct, WorkflowAction.Book);
                            this.ShowMessage("Save sale completed successfully.",
                                                "Save",
                                                 MessageBoxButtons.OK,
                                                 MessageBoxIcon.Asterisk);
                            
                        }
                        catch (Exception)
                        {
                            // A failed registration flips the checkbox back and rethrows.
                            // IsBinding is still true, so the flip does not re-enter this handler,
                            // and recalculation is skipped.
                            optPaymentInsuranceJointX.Value = !optPaymentInsuranceJointX.Value;
                            throw;
                        }
                        finally
                        {
                            Cursor.Current = currentCursor;
                        }
                    }
                    
                    ProcessPaymentInsurance(false);

                    //to raise Encashment recalculation
                    OnCommandInvoked(sender, new CommandEventArgs(SalePriceBinder.CommandUpdateEncashmentAmount));
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// A typed payment protection price fills the sale and raises the encashment update through
        /// Process, with no recalculation.
        /// </summary>
        private void txtPaymentInsurancePrice_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                Process(SalePriceBinder.CommandUpdateEncashmentAmount);
            }
        }

        /// <summary>
        /// Does nothing when the sale has no Insurance product. Otherwise the recalculation is run
        /// with the defaults dialog.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            var paymentInsurance = mSaleX.GetSaleProduct(ProductClass.Insurance);
            if (paymentInsurance != null)
            {
                try
                {
                    IsBinding = true;
                    Fill(mSaleX);

                    ProcessPaymentInsurance(true);
                    
                    //to raise Encashment recalculation
                    OnCommandInvoked(sender, new CommandEventArgs(SalePriceBinder.CommandUpdateEncashmentAmount));
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Guarded by IsBinding, unlike the payment protection edit. Only the commands are raised,
        /// and no local recalculation runs.
        /// </summary>
        private void btnEquityInsuranceEdit_Click(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                try
                {
                    IsBinding = true;
                    Fill(mSaleX);
                    OnCommandInvoked(sender, new CommandEventArgs("EquityInsuranceEdit"));
                    
                    //to raise Encashment recalculation
                    OnCommandInvoked(sender, new CommandEventArgs(SalePriceBinder.CommandUpdateEncashmentAmount));
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Like mnuPaymentInsuranceClear_Click: it fills the sale, then raises EquityInsuranceClear
        /// and the encashment update without touching IsBinding.
        /// </summary>
        private void mnuEquityInsuranceClear_Click(object sender, EventArgs e)
        {
            Fill(mSaleX);
            OnCommandInvoked(sender, new CommandEventArgs("EquityInsuranceClear"));

            //to raise Encashment recalculation
            OnCommandInvoked(sender, new CommandEventArgs(SalePriceBinder.CommandUpdateEncashmentAmount));
        }

        /// <summary>
        /// A typed equity price fills the sale and raises the encashment update through Process.
        /// </summary>
        private void txtEquityInsurancePrice_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                Process(SalePriceBinder.CommandUpdateEncashmentAmount);
            }
        }
        #endregion
    }
}
