/*
 * Lets the user estimate the profit on a vehicle from its import, overseas and domestic purchase
 * costs and an expected amount, all in the base currency. When the form is bound, it sets up the
 * currency and tax boxes from the general configuration. If the bound object is a vehicle, it also
 * fills the boxes from that vehicle's calculated summary, and then it computes profit once. After
 * that, each change in an input box or in the display tax-status combo builds a temporary vehicle
 * carrying expense entries taken from the boxes. It then has BFVehicle calculate that vehicle's
 * summary and writes costs, profit amounts and margin into labels. The IsBinding flag, shared by
 * binding and the change handler, stops recalculation while values are being filled in.
 */
namespace Welvorio.RichClient.MC3Desktop.Tools
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;

  using Welvorio.RichClient.MC3Controls.View.Base;
  using Welvorio.Package.Core.BusinessFacade;
  using Welvorio.Package.Core.DataObjects;
  using GarveRo.Core.DataObjects;
  using Welvorio.Utilities.BusinessUtilities.Session;

  // ReSharper disable ArrangeThisQualifier
  public class VehicleProfitCalculatorForm : AppFormBase
  {
    #region Constructors and Destructors

    /// <summary>
    /// Builds only the controls: no user context or data object is passed to the base form.
    /// </summary>
    public VehicleProfitCalculatorForm()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Passes the context and contact to the base form; InitializeComponentApp runs after
    /// InitializeComponent has created the controls.
    /// </summary>
    public VehicleProfitCalculatorForm(ApplicationUserContext userContext, DOContactBase contact)
      : base(userContext, contact)
    {
      this.InitializeComponent();
      this.InitializeComponentApp();
    }

    /// <summary>
    /// Same as the contact overload, but the base form receives a vehicle, which BindFormData uses
    /// to prefill the cost boxes.
    /// </summary>
    public VehicleProfitCalculatorForm(ApplicationUserContext userContext, DOVehicle vehicle)
      : base(userContext, vehicle)
    {
      this.InitializeComponent();
      this.InitializeComponentApp();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Because base is not called, neither the base class closing logic nor FormClosing subscribers
    /// run when this form closes.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
    }

    /// <summary>
    /// Ignores the data object, so the caption is the same for a contact or a vehicle.
    /// </summary>
    protected override string GetFormCaption(DOBase dataObject)
    {
      return VehicleProfitCalculatorForm_lit.Vehicle_profit_calculator;
    }

    /// <summary>
    /// Sets up all four currency boxes and the display combo, prefills them from a bound vehicle,
    /// then recalculates once; IsBinding keeps the per-box ValueChanged events from recalculating
    /// on every assignment.
    /// </summary>
    protected override void BindFormData(DOBase dataObject)
    {
      try
      {
        this.IsBinding = true;

        BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
        BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
        // Every box uses the base currency, base tax status and base tax rate from this
        // configuration.
        DOConfigGeneral configGeneral = bfEnvironment.SelectConfigGeneral();

        this.TextBoxVehiclePrice.Initialize(this.CurrentUserContext);
        this.TextBoxVehiclePrice.CurrencyId = configGeneral.BaseCurrencyId;
        this.TextBoxVehiclePrice.TaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
        this.TextBoxVehiclePrice.TaxRate = configGeneral.BaseTaxRate;

        this.TextBoxOverseasPurchaseCost.Initialize(this.CurrentUserContext);
        this.TextBoxOverseasPurchaseCost.CurrencyId = configGeneral.BaseCurrencyId;
        this.TextBoxOverseasPurchaseCost.TaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
        this.TextBoxOverseasPurchaseCost.TaxRate = configGeneral.BaseTaxRate;

        this.TextBoxDomesticPurchaseCost.Initialize(this.CurrentUserContext);
        this.TextBoxDomesticPurchaseCost.CurrencyId = configGeneral.BaseCurrencyId;
        this.TextBoxDomesticPurchaseCost.TaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
        this.TextBoxDomesticPurchaseCost.TaxRate = configGeneral.BaseTaxRate;

        this.TextBoxExpense.Initialize(this.CurrentUserContext);
        this.TextBoxExpense.CurrencyId = configGeneral.BaseCurrencyId;
        this.TextBoxExpense.TaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
        this.TextBoxExpense.TaxRate = configGeneral.BaseTaxRate;

        // Offers tax statuses built from the base status id together with Inclusive and
        // NonTaxable, with the base status selected at first.
        this.ComboBoxTaxStatusDisplay.SetItems(
          bfEnvironment.SelectTaxStatusCollection(
            configGeneral.BaseTaxStatusId,
            TaxStatusEnum.Inclusive,
            TaxStatusEnum.NonTaxable));
        this.ComboBoxTaxStatusDisplay.SelectedGuid = configGeneral.BaseTaxStatusId;

        // A contact, or any other object, leaves the boxes empty, and CalculateProfit still runs
        // on those empty values.
        DOVehicle vehicle = dataObject as DOVehicle;
        if (vehicle != null)
        {
          DOCurrency displayCurrency = configGeneral.BaseCurrency;
          TaxStatusEnum displayTaxStatusEnum = ((DOTaxStatus)this.ComboBoxTaxStatusDisplay.SelectedValue).TaxStatusEnum;
          if (displayTaxStatusEnum == TaxStatusEnum.None)
          {
            displayTaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
          }

          // Fills the vehicle's Summary fields for the chosen display currency and tax status; the
          // boxes below read them, so this call must come first.
          bfVehicle.CalculateSummary(vehicle, displayCurrency, displayTaxStatusEnum);

          this.TextBoxVehiclePrice.Value = vehicle.SummaryPurchaseCostsImportAmount;
          this.TextBoxVehiclePrice.TaxAmount = vehicle.SummaryPurchaseCostsImportTaxAmount;

          this.TextBoxOverseasPurchaseCost.Value = vehicle.SummaryPurchaseCostsLocalAmount;
          this.TextBoxOverseasPurchaseCost.TaxAmount = vehicle.SummaryPurchaseCostsLocalTaxAmount;

          this.TextBoxDomesticPurchaseCost.Value = vehicle.SummaryStandardExpenseAmount;
          this.TextBoxDomesticPurchaseCost.TaxAmount = vehicle.SummaryStandardExpenseTaxAmount;

          this.TextBoxExpense.Value = vehicle.RetailPriceAmount;
          this.TextBoxExpense.TaxAmount = vehicle.RetailPriceTaxAmount;
          // Takes the retail price's own tax status; CalculateProfit copies it back into
          // RetailPriceTaxStatusEnum of the temporary vehicle.
          this.TextBoxExpense.TaxStatusEnum = vehicle.RetailPriceTaxStatusEnum;
        }

        this.CalculateProfit();
      }
      finally
      {
        // Cleared in finally, so later edits still recalculate even if binding throws.
        this.IsBinding = false;
      }
    }

    /// <summary>
    /// Wired to the ValueChanged event of every input box and of the display combo.
    /// </summary>
    private void _ValueChanged(object sender, EventArgs e)
    {
      if (!this.IsBinding)
      {
        this.CalculateProfit();
      }
    }

    /// <summary>
    /// Works on a new DOVehicle built from the box values, not on the bound object, so the bound
    /// vehicle's summary is never changed here.
    /// </summary>
    private void CalculateProfit()
    {
      BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
      BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);

      DOConfigGeneral configGeneral = bfEnvironment.SelectConfigGeneral();

      DOVehicle vehicle = new DOVehicle { RetailPriceTaxStatusEnum = this.TextBoxExpense.TaxStatusEnum, RetailPriceAmount = this.TextBoxExpense.Value, RetailPriceTaxAmount = this.TextBoxExpense.TaxAmount };

      // The bound vehicle is consulted only for its clean vehicle fee flags and amounts.
      DOVehicle currentVehicle = this.CurrentDataObject as DOVehicle;

      // add cvf as a vehicle expense to get it to summary calculation
      if (currentVehicle != null && currentVehicle.AdminFlagsIsCleanVehicleFeeInclusive && currentVehicle.HasCleanVehicleFee)
      {
        DOVehicleExp vehicleExpCleanVehicleFee = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
        vehicle.VehicleExpenses.Add(vehicleExpCleanVehicleFee);
        vehicleExpCleanVehicleFee.ExpenseCurrencyId = configGeneral.BaseCurrencyId;
        vehicleExpCleanVehicleFee.ExpenseTaxStatusEnum = TaxStatusEnum.Inclusive;
        vehicleExpCleanVehicleFee.BaseAmount = currentVehicle.CleanVehicleFeeApplicable;
        // The fee is treated as tax-inclusive and its tax is derived from the base tax rate.
        vehicleExpCleanVehicleFee.BaseTaxAmount = bfEnvironment.CalculateTax(vehicleExpCleanVehicleFee.ExpenseTaxStatusEnum, vehicleExpCleanVehicleFee.BaseAmount, configGeneral.BaseTaxRate, decimal.Zero);
      }

      // Each expense is created, added to the vehicle, then given its currency, status and amounts
      // from the matching box.
      DOVehicleExp vehicleExpImport = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.ImportVehicleCost);
      vehicle.VehicleExpenses.Add(vehicleExpImport);
      vehicleExpImport.ExpenseCurrencyId = this.TextBoxVehiclePrice.CurrencyId;
      vehicleExpImport.ExpenseTaxStatusEnum = this.TextBoxVehiclePrice.TaxStatusEnum;
      vehicleExpImport.BaseAmount = this.TextBoxVehiclePrice.Value;
      vehicleExpImport.BaseTaxAmount = this.TextBoxVehiclePrice.TaxAmount;

      DOVehicleExp vehicleExpOverseasCost = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.ImportOther);
      vehicle.VehicleExpenses.Add(vehicleExpOverseasCost);
      vehicleExpOverseasCost.ExpenseCurrencyId = this.TextBoxOverseasPurchaseCost.CurrencyId;
      vehicleExpOverseasCost.ExpenseTaxStatusEnum = this.TextBoxOverseasPurchaseCost.TaxStatusEnum;
      vehicleExpOverseasCost.BaseAmount = this.TextBoxOverseasPurchaseCost.Value;
      vehicleExpOverseasCost.BaseTaxAmount = this.TextBoxOverseasPurchaseCost.TaxAmount;

      DOVehicleExp vehicleExpDomesticCost = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
      vehicle.VehicleExpenses.Add(vehicleExpDomesticCost);
      vehicleExpDomesticCost.ExpenseCurrencyId = this.TextBoxDomesticPurchaseCost.CurrencyId;
      vehicleExpDomesticCost.ExpenseTaxStatusEnum = this.TextBoxDomesticPurchaseCost.TaxStatusEnum;
      vehicleExpDomesticCost.BaseAmount = this.TextBoxDomesticPurchaseCost.Value;
      vehicleExpDomesticCost.BaseTaxAmount = this.TextBoxDomesticPurchaseCost.TaxAmount;

      DOCurrency displayCurrency = configGeneral.BaseCurrency;
      // A selection whose status is None falls back to the base tax status, the same rule
      // BindFormData uses.
      TaxStatusEnum displayTaxStatusEnum = ((DOTaxStatus)this.ComboBoxTaxStatusDisplay.SelectedValue).TaxStatusEnum;
      if (displayTaxStatusEnum == TaxStatusEnum.None)
      {
        displayTaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
      }

      // calculate summary and display values
      bfVehicle.CalculateSummary(vehicle, displayCurrency, displayTaxStatusEnum);
      // The caption is assigned afresh on each run, so the fee line below is added once per
      // recalculation and does not pile up.
      this.LabelCostsPriceDisplay.Caption = bfEnvironment.GetCurrencyTaxDisplay(
        displayCurrency,
        displayTaxStatusEnum,
        vehicle.SummaryTotalCostsAmount);

      // This checks the flags on the vehicle the form was opened for, so the caption only gains
      // the fee line when those flags are set on it.
      if (currentVehicle != null && currentVehicle.AdminFlagsIsCleanVehicleFeeInclusive && currentVehicle.HasCleanVehicleFee)
      {
        this.LabelCostsPriceDisplay.Caption += Environment.NewLine + VehicleProfitCalculatorForm_lit.CVF + currentVehicle.CleanVehicleApplicableAmountCaption + VehicleProfitCalculatorForm_lit.InStock;
        this.LabelCostsPriceDisplay.TooltipCaption = this.LabelCostsPriceDisplay.Caption;
      }

      // Net price minus net total costs, shown as a plain amount; e.g. a net price of 10000 and
      // net costs of 8000 show 2000.
      decimal summaryGrossProfitAmount = vehicle.SummaryNetPriceAmount - vehicle.SummaryNetTotalCostsAmount;
      this.LabelProf.Caption =
        bfEnvironment.GetCurrencyTaxDisplay(
          configGeneral.BaseCurrency,
          TaxStatusEnum.NonTaxable,
          summaryGrossProfitAmount,
          CurrencyTaxDisplayOptions.AmountOnly);

      // With the same figures, (10000 - 8000) / 10000 = 0.2, formatted with the P2 resource
      // string; a net price of zero or less gives 0 and avoids dividing by zero.
      decimal summaryProfitMarginPercentageNet = vehicle.SummaryNetPriceAmount > decimal.Zero
        ? (vehicle.SummaryNetPriceAmount - vehicle.SummaryNetTotalCostsAmount) / vehicle.SummaryNetPriceAmount
          : decimal.Zero;
      this.LabelProfitMarginPercentage.Caption = summaryProfitMarginPercentageNet.ToString(VehicleProfitCalculatorForm_lit.P2);

      // Gross price minus gross total costs, shown as a tax-inclusive amount.
      decimal summaryGrossProfitAmountWithTax = vehicle.SummaryGrossPriceAmount - vehicle.SummaryGrossTotalCostsAmount;
      this.LabelProfitNetWithoutTaxPercentage.Caption =
        bfEnvironment.GetCurrencyTaxDisplay(
          configGeneral.BaseCurrency,
          TaxStatusEnum.Inclusive,
          summaryGrossProfitAmountWithTax,
          CurrencyTaxDisplayOptions.AmountOnly);

      // Difference between the tax part of the gross price and the tax part of the gross costs.
      decimal summaryGrossProfitWithTax = vehicle.SummaryGrossPriceTaxAmount - vehicle.SummaryGrossTotalCostsTaxAmount;
      this.LabelProfitGross.Caption =
        bfEnvironment.GetCurrencyTaxDisplay(
          configGeneral.BaseCurrency,
          TaxStatusEnum.Inclusive,
          summaryGrossProfitWithTax,
          CurrencyTaxDisplayOptions.AmountOnly);
    }
    #endregion

    /// <summary>
    /// Disposes the designer container before the base form releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a cost group above a profit group, with a Close button docked at the bottom. The
    /// four currency boxes and the combo all raise _ValueChanged. Equal minimum and maximum sizes
    /// keep the window at a fixed size.
    /// </summary>
    private void InitializeComponent()
    {
      this.PanelButtons = new System.Windows.Forms.Panel();
      this.ButtonClose = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.GroupBoxProfit = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.ComboBoxTaxStatusDisplay = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.LabelProfitGross = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.LabelProfitGrossWithoutTax = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.LabelProfitNetWithoutTaxPercentage = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.LabelProfitNetWithoutTax = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.LabelProfitMarginPercentage = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.TextBoxExpense = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
      this.LabelExpense = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.LabelTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.LabelProf = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.GroupBoxCost = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.LabelCostsPriceDisplay = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.TextBoxDomesticPurchaseCost = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
      this.TextBoxOverseasPurchaseCost = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
      this.LabelDomesticPurchaseCost = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.TextBoxVehiclePrice = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
      this.PanelButtons.SuspendLayout();
      this.panel1.SuspendLayout();
      this.GroupBoxProfit.SuspendLayout();
      this.GroupBoxCost.SuspendLayout();
      this.SuspendLayout();
      // 
      // PanelButtons
      // 
      this.PanelButtons.Controls.Add(this.ButtonClose);
      this.PanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.PanelButtons.Location = new System.Drawing.Point(3, 413);
      this.PanelButtons.Name = "PanelButtons";
      this.PanelButtons.Size = new System.Drawing.Size(489, 35);
      this.PanelButtons.TabIndex = 1;
      // 
      // ButtonClose
      // 
      this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ButtonClose.Caption = VehicleProfitCalculatorForm_lit.Close;
      this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ButtonClose.Location = new System.Drawing.Point(381, 3);
      this.ButtonClose.Name = "ButtonClose";
      this.ButtonClose.Size = new System.Drawing.Size(93, 28);
      this.ButtonClose.TabIndex = 0;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.GroupBoxProfit);
      this.panel1.Controls.Add(this.GroupBoxCost);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(3, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(489, 410);
      this.panel1.TabIndex = 0;
      // 
      // GroupBoxProfit
      // 
      this.GroupBoxProfit.Controls.Add(this.ComboBoxTaxStatusDisplay);
      this.GroupBoxProfit.Controls.Add(this.LabelProfitGross);
      this.GroupBoxProfit.Controls.Add(this.LabelProfitGrossWithoutTax);
      this.GroupBoxProfit.Controls.Add(this.LabelProfitNetWithoutTaxPercentage);
      this.GroupBoxProfit.Controls.Add(this.LabelProfitNetWithoutTax);
      this.GroupBoxProfit.Controls.Add(this.LabelProfitMarginPercentage);
      this.GroupBoxProfit.Controls.Add(this.TextBoxExpense);
      this.GroupBoxProfit.Controls.Add(this.LabelExpense);
      this.GroupBoxProfit.Controls.Add(this.LabelTaxStatus);
      this.GroupBoxProfit.Controls.Add(this.LabelProf);
      this.GroupBoxProfit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GroupBoxProfit.Location = new System.Drawing.Point(0, 163);
      this.GroupBoxProfit.Name = "GroupBoxProfit";
      this.GroupBoxProfit.Size = new System.Drawing.Size(489, 247);
      this.GroupBoxProfit.TabIndex = 1;
      this.GroupBoxProfit.TabStop = false;
      this.GroupBoxProfit.Text = VehicleProfitCalculatorForm_lit.Profit;
      // 
      // ComboBoxTaxStatusDisplay
      // 
      this.ComboBoxTaxStatusDisplay.Caption = VehicleProfitCalculatorForm_lit.Tax_status_for_display;
      this.ComboBoxTaxStatusDisplay.CaptionWidth = 190;
      this.ComboBoxTaxStatusDisplay.DropDownWidth = 253;
      this.ComboBoxTaxStatusDisplay.Location = new System.Drawing.Point(23, 193);
      this.ComboBoxTaxStatusDisplay.Name = "ComboBoxTaxStatusDisplay";
      this.ComboBoxTaxStatusDisplay.Size = new System.Drawing.Size(443, 26);
      this.ComboBoxTaxStatusDisplay.TabIndex = 10;
      this.ComboBoxTaxStatusDisplay.ValueChanged += new System.EventHandler(this._ValueChanged);
      // 
      // LabelProfitGross
      // 
      this.LabelProfitGross.ImageSize = new System.Drawing.Size(0, 0);
      this.LabelProfitGross.Location = new System.Drawing.Point(213, 96);
      this.LabelProfitGross.Name = "LabelProfitGross";
      this.LabelProfitGross.Size = new System.Drawing.Size(253, 26);
      this.LabelProfitGross.TabIndex = 9;
      this.LabelProfitGross.TabStop = false;
      // 
      // LabelProfitGrossWithoutTax
      // 
      this.LabelProfitGrossWithoutTax.Caption = VehicleProfitCalculatorForm_lit.Gross_without_tax_;
      this.LabelProfitGrossWithoutTax.ImageSize = new System.Drawing.Size(0, 0);
      this.LabelProfitGrossWithoutTax.Location = new System.Drawing.Point(23, 96);
      this.LabelProfitGrossWithoutTax.Name = "LabelProfitGrossWithoutTax";
      this.LabelProfitGrossWithoutTax.Size = new System.Drawing.Size(163, 26);
      this.LabelProfitGrossWithoutTax.TabIndex = 8;
      this.LabelProfitGrossWithoutTax.TabStop = false;
      // 
      // LabelProfitNetWithoutTaxPercentage
      // 
      this.LabelProfitNetWithoutTaxPercentage.ImageSize = new System.Drawing.Size(0, 0);
      this.LabelProfitNetWithoutTaxPercentage.Location = new System.Drawing.Point(213, 64);
      this.LabelProfitNetWithoutTaxPercentage.Name = "LabelProfitNetWithoutTaxPercentage";
      this.LabelProfitNetWithoutTaxPercentage.Size = new System.Drawing.Size(253, 26);
      this.LabelProfitNetWithoutTaxPercentage.TabIndex = 7;
      this.LabelProfitNetWithoutTaxPercentage.TabStop = false;
      // 
      // LabelProfitNetWithoutTax
      // 
      this.LabelProfitNetWithoutTax.Caption = VehicleProfitCalculatorForm_lit.Net_without_tax__;
      this.LabelProfitNetWithoutTax.ImageSize = new System.Drawing.Size(0, 0);
      this.LabelProfitNetWithoutTax.Location = new System.Drawing.Point(23, 64);
      this.LabelProfitNetWithoutTax.Name = "LabelProfitNetWithoutTax";
      this.LabelProfitNetWithoutTax.Size = new System.Drawing.Size(163, 26);
      this.LabelProfitNetWithoutTax.TabIndex = 6;
      this.LabelProfitNetWithoutTax.TabStop = false;
      // 
      // LabelProfitMarginPercentage
      // 
      this.LabelProfitMarginPercentage.ImageSize = new System.Drawing.Size(0, 0);
      this.LabelProfitMarginPercentage.Location = new System.Drawing.Point(214, 161);
      this.LabelProfitMarginPercentage.Name = "LabelProfitMarginPercentage";
      this.LabelProfitMarginPercentage.Size = new System.Drawing.Size(253, 26);
      this.LabelProfitMarginPercentage.TabIndex = 5;
      this.LabelProfitMarginPercentage.TabStop = false;
      // 
      // TextBoxExpense
      // 
      this.TextBoxExpense.Caption = VehicleProfitCalculatorForm_lit.Expected_expense_amount_;
      this.TextBoxExpense.CaptionWidth = 190;
      this.TextBoxExpense.Location = new System.Drawing.Point(23, 32);
      this.TextBoxExpense.LockCurrency = true;
      this.TextBoxExpense.Name = "TextBoxExpense";
      this.TextBoxExpense.Size = new System.Drawing.Size(443, 26);
      this.TextBoxExpense.TabIndex = 1;
      this.TextBoxExpense.TextBoxHeight = 26;
      this.TextBoxExpense.ValueChanged += new System.EventHandler(this._ValueChanged);
      // 
      // LabelExpense
      // 
      this.LabelExpense.Caption = VehicleProfitCalculatorForm_lit.Gross_profit_;
      this.LabelExpense.ImageSize = new System.Drawing.Size(0, 0);
      this.LabelExpense.Location = new System.Drawing.Point(23, 129);
      this.LabelExpense.Name = "LabelExpense";
      this.LabelExpense.Size = new System.Drawing.Size(163, 26);
      this.LabelExpense.TabIndex = 2;
      this.LabelExpense.TabStop = false;
      // 
      // LabelTaxStatus
      // 
      this.LabelTaxStatus.Caption = VehicleProfitCalculatorForm_lit.Net_profit_;
      this.LabelTaxStatus.ImageSize = new System.Drawing.Size(0, 0);
      this.LabelTaxStatus.Location = new System.Drawing.Point(23, 161);
      this.LabelTaxStatus.Name = "LabelTaxStatus";
      this.LabelTaxStatus.Size = new System.Drawing.Size(163, 26);
      this.LabelTaxStatus.TabIndex = 4;
      this.LabelTaxStatus.TabStop = false;
      // 
      // LabelProf
      // 
      this.LabelProf.ImageSize = new System.Drawing.Size(0, 0);
      this.LabelProf.Location = new System.Drawing.Point(213, 129);
      this.LabelProf.Name = "LabelProf";
      this.LabelProf.Size = new System.Drawing.Size(253, 26);
      this.LabelProf.TabIndex = 3;
      this.LabelProf.TabStop = false;
      // 
      // GroupBoxCost
      // 
      this.GroupBoxCost.Controls.Add(this.LabelCostsPriceDisplay);
      this.GroupBoxCost.Controls.Add(this.TextBoxDomesticPurchaseCost);
      this.GroupBoxCost.Controls.Add(this.TextBoxOverseasPurchaseCost);
      this.GroupBoxCost.Controls.Add(this.LabelDomesticPurchaseCost);
      this.GroupBoxCost.Controls.Add(this.TextBoxVehiclePrice);
      this.GroupBoxCost.Dock = System.Windows.Forms.DockStyle.Top;
      this.GroupBoxCost.Location = new System.Drawing.Point(0, 0);
      this.GroupBoxCost.Name = "GroupBoxCost";
      this.GroupBoxCost.Size = new System.Drawing.Size(489, 163);
      this.GroupBoxCost.TabIndex = 0;
      this.GroupBoxCost.TabStop = false;
      this.GroupBoxCost.Text = VehicleProfitCalculatorForm_lit.Cost;
      // 
      // LabelCostsDisplay
      // 
      this.LabelCostsPriceDisplay.ImageSize = new System.Drawing.Size(0, 0);
      this.LabelCostsPriceDisplay.Location = new System.Drawing.Point(213, 128);
      this.LabelCostsPriceDisplay.Name = "LabelCostsDisplay";
      this.LabelCostsPriceDisplay.Size = new System.Drawing.Size(253, 28);
      this.LabelCostsPriceDisplay.TabIndex = 4;
      this.LabelCostsPriceDisplay.TabStop = false;
      // 
      // TextBoxDomesticPurchaseCost
      // 
      this.TextBoxDomesticPurchaseCost.Caption = VehicleProfitCalculatorForm_lit.Cost_of_Purchase__Domestic_;
      this.TextBoxDomesticPurchaseCost.CaptionWidth = 190;
      this.TextBoxDomesticPurchaseCost.Location = new System.Drawing.Point(23, 96);
      this.TextBoxDomesticPurchaseCost.LockCurrency = true;
      this.TextBoxDomesticPurchaseCost.Name = "TextBoxDomesticPurchaseCost";
      this.TextBoxDomesticPurchaseCost.Size = new System.Drawing.Size(443, 26);
      this.TextBoxDomesticPurchaseCost.TabIndex = 2;
      this.TextBoxDomesticPurchaseCost.TextBoxHeight = 26;
      this.TextBoxDomesticPurchaseCost.ValueChanged += new System.EventHandler(this._ValueChanged);
      // 
      // TextBoxOverseasPurchaseCost
      // 
      this.TextBoxOverseasPurchaseCost.Caption = VehicleProfitCalculatorForm_lit.Cost_of_Purchase__Overseas_;
      this.TextBoxOverseasPurchaseCost.CaptionWidth = 190;
      this.TextBoxOverseasPurchaseCost.Location = new System.Drawing.Point(23, 64);
      this.TextBoxOverseasPurchaseCost.LockCurrency = true;
      this.TextBoxOverseasPurchaseCost.Name = "TextBoxOverseasPurchaseCost";
      this.TextBoxOverseasPurchaseCost.Size = new System.Drawing.Size(443, 26);
      this.TextBoxOverseasPurchaseCost.TabIndex = 1;
      this.TextBoxOverseasPurchaseCost.TextBoxHeight = 26;
      this.TextBoxOverseasPurchaseCost.ValueChanged += new System.EventHandler(this._ValueChanged);
      // 
      // LabelDomesticPurchaseCost
      // 
      this.LabelDomesticPurchaseCost.Caption = VehicleProfitCalculatorForm_lit.Costs_amount_;
      this.LabelDomesticPurchaseCost.ImageSize = new System.Drawing.Size(0, 0);
      this.LabelDomesticPurchaseCost.Location = new System.Drawing.Point(23, 128);
      this.LabelDomesticPurchaseCost.Name = "LabelDomesticPurchaseCost";
      this.LabelDomesticPurchaseCost.Size = new System.Drawing.Size(163, 28);
      this.LabelDomesticPurchaseCost.TabIndex = 3;
      this.LabelDomesticPurchaseCost.TabStop = false;
      // 
      // TextBoxVehiclePrice
      // 
      this.TextBoxVehiclePrice.Caption = VehicleProfitCalculatorForm_lit.Cost_of_Purchase__Import_;
      this.TextBoxVehiclePrice.CaptionWidth = 190;
      this.TextBoxVehiclePrice.Location = new System.Drawing.Point(23, 32);
      this.TextBoxVehiclePrice.LockCurrency = true;
      this.TextBoxVehiclePrice.Name = "TextBoxVehiclePrice";
      this.TextBoxVehiclePrice.Size = new System.Drawing.Size(443, 26);
      this.TextBoxVehiclePrice.TabIndex = 0;
      this.TextBoxVehiclePrice.TextBoxHeight = 26;
      this.TextBoxVehiclePrice.ValueChanged += new System.EventHandler(this._ValueChanged);
      // 
      // VehicleProfitCalculatorForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.ButtonClose;
      this.ClientSize = new System.Drawing.Size(495, 451);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.PanelButtons);
      this.MaximumSize = new System.Drawing.Size(511, 490);
      this.MinimumSize = new System.Drawing.Size(511, 490);
      this.Name = "VehicleProfitCalculatorForm";
      this.Padding = new System.Windows.Forms.Padding(3);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = VehicleProfitCalculatorForm_lit.Vehicle_profit_calculator;
      this.PanelButtons.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.GroupBoxProfit.ResumeLayout(false);
      this.GroupBoxCost.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Holds designer-created components; stays null unless some are added, which Dispose checks.
    /// </summary>
    private IContainer components = null;

    private System.Windows.Forms.Panel PanelButtons;

    private Welvorio.RichClient.MC3Controls.View.Base.AppButton ButtonClose;

    private System.Windows.Forms.Panel panel1;

    private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox GroupBoxProfit;

    /// <summary>
    /// Its selected DOTaxStatus sets the tax status in which costs and the summary are shown.
    /// </summary>
    private AppComboBox ComboBoxTaxStatusDisplay;

    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel LabelProfitGrossWithoutTax;

    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel LabelProfitNetWithoutTaxPercentage;

    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel LabelProfitNetWithoutTax;

    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel LabelProfitMarginPercentage;

    private Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox TextBoxExpense;

    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel LabelExpense;

    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel LabelTaxStatus;

    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel LabelProf;

    private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox GroupBoxCost;

    /// <summary>
    /// Shows the total costs, plus a clean vehicle fee line when the bound vehicle's flags call for
    /// it.
    /// </summary>
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel LabelCostsPriceDisplay;

    private Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox TextBoxDomesticPurchaseCost;

    private Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox TextBoxOverseasPurchaseCost;

    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel LabelDomesticPurchaseCost;

    private Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox TextBoxVehiclePrice;

    /// <summary>
    /// Shows the tax-amount difference computed at the end of CalculateProfit.
    /// </summary>
    AppLabel LabelProfitGross;
  }

  // ReSharper restore ArrangeThisQualifier
}
