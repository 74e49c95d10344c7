/*
 * Implements a vehicle cost calculator that totals several priced items in one display currency
 * and charts total cost across a range of home-market prices. BindFormData fills the combo boxes
 * with defaults, then overlays the values saved for this user under
 * FormName_VehicleCostCalculator; OnFormClosing writes them back under that same key. Every cost
 * control's ValueChanged goes to OnControlEditChanged, which recalculates the total label. The
 * main currency combo instead goes to OnCurrencyEditExchangeRateValuesChanged, which rebuilds all
 * six currency lists first. The chart button turns the same per-line conversion into a 36 x 4 grid
 * of price and cost pairs and sends it to a report.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using System;
using System.Data;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    public partial class VehicleCostCalculatorForm : AppFormBase
    {
        #region constructors
        /// <summary>
        /// Builds only the designer controls; unlike the other constructor, it passes no user
        /// context or contact to the base and does not call InitializeComponentApp.
        /// </summary>
        public VehicleCostCalculatorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor: controls must exist through InitializeComponent before the base's
        /// InitializeComponentApp runs.
        /// </summary>
        public VehicleCostCalculatorForm(ApplicationUserContext userContext, DOContactBase contact) : base(userContext, contact)
        {
            InitializeComponent();
            base.InitializeComponentApp();
        }
        #endregion constructors

        #region overrides
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Stores the current field values before the base closing logic runs, so that the next
            // BindFormData can restore them through SelectUserVariableFields.
            SaveUserVariableFields(FormName_VehicleCostCalculator);
            base.OnFormClosing(e);
        }

        /// <summary>
        /// The caption is fixed; the data object is ignored.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return Captions_VehicleCostCalculator;
        }

        /// <summary> 
        /// Populates the form's lists with default data and applies the user's saved field values.
        /// </summary>
        /// <param name="dataObject">The data object to use as the basis for binding the data.</param>
        protected override void BindFormData(DOBase dataObject)
        {
            base.BindFormData(dataObject);

            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            DOConfigGeneral configGeneral = bfEnvironment.SelectConfigGeneral();
            // The preselected main currency comes from ControlCurrency_DefaultCurrencyId and falls
            // back to the configured base currency when that lookup returns null or a currency
            // that is not applicable.
            DOCurrency currency = bfEnvironment.SelectCurrency(ControlCurrency_DefaultCurrencyId);
            if (currency == null || !currency.IsApplicable)
            {
                currency = configGeneral.BaseCurrency;
            }
            // Inclusive is the default for the vehicle, emissions and home market lines set
            // further down.
            DOTaxStatus taxStatus = bfEnvironment.SelectTaxStatus(TaxStatusEnum.Inclusive);
            DODictionary userVariableFields = SelectUserVariableFields(FormName_VehicleCostCalculator);

            // The main tax status combo offers only Exclusive and Exempt, while every per-line tax
            // combo also offers Inclusive.
            DOBaseCollection boolTaxStatuses = new DOBaseCollection
            {
                bfEnvironment.SelectTaxStatus(TaxStatusEnum.Exclusive),
                bfEnvironment.SelectTaxStatus(TaxStatusEnum.Exempt)
            };

            DOBaseCollection allTaxStatuses = new DOBaseCollection
            {
                bfEnvironment.SelectTaxStatus(TaxStatusEnum.Exclusive),
                bfEnvironment.SelectTaxStatus(TaxStatusEnum.Exempt),
                bfEnvironment.SelectTaxStatus(TaxStatusEnum.Inclusive)
            };


            controlEditCurrency.SetItems(bfEnvironment.SelectCurrencies(Guid.Empty, false));
            controlEditCurrency.SelectedGuid = currency.CurrencyId;
            controlEditExchangeRate.Value = currency.ExchangeRate;
            controlEditTaxStatus.SetItems(boolTaxStatuses);
            controlEditTaxStatus.SelectedGuid = configGeneral.BaseTaxStatusId;
            // The order matters from here. The saved main currency must be applied before
            // UpdateControlDependentValues so that the six currency lists are built for it. The
            // saved exchange rate and display currency are applied only afterwards, because that
            // method overwrites the exchange rate and replaces the display currency's items.
            ApplyUserVariableField(userVariableFields, controlEditCurrency);
            UpdateControlDependentValues();
            ApplyUserVariableField(userVariableFields, controlEditTaxStatus);
            ApplyUserVariableField(userVariableFields, controlEditExchangeRate);
            ApplyUserVariableField(userVariableFields, controlEditDisplayCurrency);

            // Vehicle, emissions and home market default to the main currency. Extras and
            // documentation keep whatever position UpdateControlDependentValues gave them.
            controlEditVehicleCurrency.SelectedGuid = controlEditCurrency.SelectedGuid;
            controlEditEmissionsCurrency.SelectedGuid = controlEditCurrency.SelectedGuid;
            controlEditHomeMarketCurrency.SelectedGuid = controlEditCurrency.SelectedGuid;

            controlEditVehicleTaxStatus.SetItems(allTaxStatuses);
            controlEditEmissionsTaxStatus.SetItems(allTaxStatuses);
            controlEditExtrasTaxStatus.SetItems(allTaxStatuses);
            controlEditDocumentationTaxStatus.SetItems(allTaxStatuses);
            controlEditHomeMarketTaxStatus.SetItems(allTaxStatuses);

            controlEditVehicleTaxStatus.SelectedGuid = taxStatus.TaxStatusId;
            controlEditEmissionsTaxStatus.SelectedGuid = taxStatus.TaxStatusId;
            // Extras and documentation default to the configured base tax status; the other lines
            // default to Inclusive.
            controlEditExtrasTaxStatus.SelectedGuid = configGeneral.BaseTaxStatusId;
            controlEditDocumentationTaxStatus.SelectedGuid = configGeneral.BaseTaxStatusId;
            controlEditHomeMarketTaxStatus.SelectedGuid = taxStatus.TaxStatusId;

            // Saved per-line values override the defaults set just above, one currency, cost and
            // tax status triple per line.
            ApplyUserVariableField(userVariableFields, controlEditVehicleCurrency);
            ApplyUserVariableField(userVariableFields, controlEditVehicleCost);
            ApplyUserVariableField(userVariableFields, controlEditVehicleTaxStatus);

            ApplyUserVariableField(userVariableFields, controlEditEmissionsCurrency);
            ApplyUserVariableField(userVariableFields, controlEditEmissionsCost);
            ApplyUserVariableField(userVariableFields, controlEditEmissionsTaxStatus);

            ApplyUserVariableField(userVariableFields, controlEditExtrasCurrency);
            ApplyUserVariableField(userVariableFields, controlEditExtrasCost);
            ApplyUserVariableField(userVariableFields, controlEditExtrasTaxStatus);

            ApplyUserVariableField(userVariableFields, controlEditDocumentationCurrency);
            ApplyUserVariableField(userVariableFields, controlEditDocumentationCost);
            ApplyUserVariableField(userVariableFields, controlEditDocumentationTaxStatus);

            ApplyUserVariableField(userVariableFields, controlEditHomeMarketCurrency);
            ApplyUserVariableField(userVariableFields, controlEditHomeMarketCost);
            ApplyUserVariableField(userVariableFields, controlEditHomeMarketTaxStatus);

            // The default chart range starts at 20000 and steps by 20000, unless the user has
            // saved other values.
            controlEditRangeBeginning.Value = Number.DecimalOne * 20000;
            controlEditRangeIncrement.Value = Number.DecimalOne * 20000;
            ApplyUserVariableField(userVariableFields, controlEditRangeBeginning);
            ApplyUserVariableField(userVariableFields, controlEditRangeIncrement);

            // Shows the initial total after all defaults and saved values are in place.
            UpdateOtherCostExtrasCalc();

            // The chart button stays usable only if the user holds the right for the vehicle cost
            // chart report spec.
            controlButtonShowVehicleCostChart.Enabled = HasSecurityRight(ExternalConstants.ReportSpecId_VehicleCostChart);
        }

        /// <summary>
        /// Wired only to the main currency combo. It raises IsBinding while it rebuilds the
        /// currency lists, so the ValueChanged events those list changes fire into
        /// OnControlEditChanged are skipped. The total is then recalculated exactly once, and the
        /// finally block clears the flag even if a step throws.
        /// </summary>
        private void OnCurrencyEditExchangeRateValuesChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                try
                {
                    this.IsBinding = true;
                    UpdateControlDependentValues();
                    UpdateOtherCostExtrasCalc();
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        private void OnControlEditChanged(object sender, EventArgs e)
        {
            // Skipped while IsBinding is set, so changes made during a rebuild do not trigger
            // partial recalculations.
            if (!this.IsBinding)
            {
                try
                {
                    UpdateOtherCostExtrasCalc();
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Collects the header texts and chart data for the vehicle cost chart report. It then
        /// launches that report with them.
        /// </summary>
        private void EventHandlerControlButtonShowVehicleCostCalcClickHandler(object sender, EventArgs e)
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            DOConfigGeneral configGeneral = bfEnvironment.SelectConfigGeneral();
            DODictionary fieldValues = new DODictionary();

            DOCurrency itemCurrency = (DOCurrency)controlEditCurrency.SelectedValue;
            decimal itemExchangeRate = controlEditExchangeRate.Value;
            DOTaxStatus itemTaxStatus = (DOTaxStatus)controlEditTaxStatus.SelectedValue;

            DOCurrency itemDisplayCurrency = (DOCurrency)controlEditDisplayCurrency.SelectedValue;

            // The header strings are built from the format constants, using the main currency with
            // its rate, the main tax status with the configured base tax rate, and the display
            // currency.
            fieldValues.SetItem(FieldName_Currency, string.Format(FieldName_CurrencyFormat, itemCurrency.DisplayString, controlEditExchangeRate.Value));
            fieldValues.SetItem(FieldName_TaxStatus, string.Format(FieldName_TaxStatusFormat, itemTaxStatus.Caption, configGeneral.BaseTaxRate));
            fieldValues.SetItem(FieldName_ExchangeRate, string.Format(FieldName_ExchangeRateFormat, itemCurrency.DisplayString));
            fieldValues.SetItem(FieldName_DisplayCurrency, string.Format(FieldName_DisplayCurrencyFormat, itemDisplayCurrency.DisplayString));

            DOCurrency vehicleCurrency = (DOCurrency)controlEditVehicleCurrency.SelectedValue;
            DOTaxStatus vehicleTaxStatus = (DOTaxStatus)controlEditVehicleTaxStatus.SelectedValue;
            DOCurrency emissionsCurrency = (DOCurrency)controlEditEmissionsCurrency.SelectedValue;
            DOTaxStatus emissionsTaxStatus = (DOTaxStatus)controlEditEmissionsTaxStatus.SelectedValue;
            DOCurrency documentationCurrency = (DOCurrency)controlEditDocumentationCurrency.SelectedValue;
            DOTaxStatus documentationTaxStatus = (DOTaxStatus)controlEditDocumentationTaxStatus.SelectedValue;
            DOCurrency extrasCurrency = (DOCurrency)controlEditExtrasCurrency.SelectedValue;
            DOTaxStatus extrasTaxStatus = (DOTaxStatus)controlEditExtrasTaxStatus.SelectedValue;

            // Each cost line is passed to the report as formatted text of currency, entered amount
            // and tax status reference, not as a converted value.
            fieldValues.SetItem(FieldName_VehicleCurrencyCost, string.Format(FieldName_CostFormat, vehicleCurrency.DisplayString, controlEditVehicleCost.Value, vehicleTaxStatus.Reference));
            fieldValues.SetItem(FieldName_EmissionsCurrencyCost, string.Format(FieldName_CostFormat, emissionsCurrency.DisplayString, controlEditEmissionsCost.Value, emissionsTaxStatus.Reference));
            fieldValues.SetItem(FieldName_ExtrasCurrencyCost, string.Format(FieldName_CostFormat, extrasCurrency.DisplayString, controlEditExtrasCost.Value, extrasTaxStatus.Reference));
            fieldValues.SetItem(FieldName_DocumentationCurrencyCost, string.Format(FieldName_CostFormat, documentationCurrency.DisplayString, controlEditDocumentationCost.Value, documentationTaxStatus.Reference));

            DOCurrency homeMarketCurrency = (DOCurrency)controlEditHomeMarketCurrency.SelectedValue;
            DOTaxStatus homeMarketTaxStatus = (DOTaxStatus)controlEditHomeMarketTaxStatus.SelectedValue;
            // The home market line is left out here because each chart cell replaces it with a
            // price from the range.
            decimal extrasCost = CalculateExtrasOtherCost(false);
            ulong columns = 4;
            ulong rows = 36;
            DataTable dataTable = new DataTable();

            // Each of the four column groups holds a range and cost pair, so the table has eight
            // decimal columns in order Range1, Cost1, Range2, Cost2 and so on.
            for (int x = 0; x < (int)columns; ++x)
            {
                dataTable.Columns.Add(Ordinal_ReportSpecRange + (x + 1).ToString(), typeof(decimal));
                dataTable.Columns.Add(Ordinal_ReportSpecCost + (x + 1).ToString(), typeof(decimal));
            }

            for (int y = 0; y < (int)rows; ++y)
            {
                DataRow dataRow = dataTable.NewRow();

                for (int x = 0; x < (int)columns; ++x)
                {
                    // Positions run down each column group before moving across, so 144
                    // consecutive prices are charted. For example, with a beginning of 20000 and
                    // an increment of 20000, x = 1 and y = 0 give position 36 and range 20000 +
                    // 20000 * 36 = 740000.
                    int chartPosition = (x * (int)rows) + y;
                    decimal range = (controlEditRangeBeginning.Value) + (controlEditRangeIncrement.Value * chartPosition);
                    decimal chartCost;
                    decimal chartTax;

                    // Each range value is treated as a home market price in the home market
                    // currency and tax status. It is converted to the display currency and main
                    // tax status, and the fixed extra costs are added on top.
                    CalculateLocalisedCost(homeMarketCurrency, range, homeMarketTaxStatus.TaxStatusEnum, itemDisplayCurrency, itemTaxStatus.TaxStatusEnum, itemExchangeRate, out chartCost, out chartTax);
                    decimal cost = extrasCost + chartCost;

                    dataRow[x * 2] = range;
                    dataRow[x * 2 + 1] = cost;
                }
                dataTable.Rows.Add(dataRow);
            }

            fieldValues.SetItem(FieldName_ChartData, dataTable);

            DOReportSpec reportSpec = bfEnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_VehicleCostChart);

            CommandReportLaunch(reportSpec, fieldValues);
        }

        /// <summary>
        /// Rebuilds the six currency combos so that each offers the base currency at index 0. A
        /// non-base main currency is added at index 1. The exchange rate box is also reset to match
        /// the main currency.
        /// </summary>
        void UpdateControlDependentValues()
        {
            //Get the config to pull the configured values.
            DOConfigGeneral configGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
            //Get preselected positions of comboboxes. We'll use these values to preselect a currency where possible.
            int previousCurrency1Position = controlEditVehicleCurrency.SelectedIndex;
            // The indexes are captured before SetItems replaces the lists, so that each combo can
            // try to keep its base or foreign choice.
            int previousCurrency2Position = controlEditEmissionsCurrency.SelectedIndex;
            int previousCurrency3Position = controlEditExtrasCurrency.SelectedIndex;
            int previousCurrency4Position = controlEditDocumentationCurrency.SelectedIndex;
            int previousCurrency5Position = controlEditDisplayCurrency.SelectedIndex;
            int previousCurrency6Position = controlEditHomeMarketCurrency.SelectedIndex;

            DOBaseCollection dataObjects = new DOBaseCollection { configGeneral.BaseCurrency };

            // For a foreign main currency, the rate box takes that currency's stored rate and
            // becomes editable. For the base currency, the rate is fixed at 1 and the box is
            // disabled.
            if (controlEditCurrency.SelectedGuid != configGeneral.BaseCurrencyId)
            {
                DOCurrency currency = (DOCurrency)controlEditCurrency.SelectedValue;
                dataObjects.Add(controlEditCurrency.SelectedValue);
                controlEditExchangeRate.Value = currency.ExchangeRate;
                controlEditExchangeRate.Enabled = true;
            }
            else
            {
                controlEditExchangeRate.Value = Number.DecimalOne;
                controlEditExchangeRate.Enabled = false;
            }

            // All six combos receive the same collection instance.
            controlEditVehicleCurrency.SetItems(dataObjects);
            controlEditEmissionsCurrency.SetItems(dataObjects);
            controlEditExtrasCurrency.SetItems(dataObjects);
            controlEditDocumentationCurrency.SetItems(dataObjects);
            controlEditDisplayCurrency.SetItems(dataObjects);
            controlEditHomeMarketCurrency.SetItems(dataObjects);

            //Re-positions the comboboxes/dropdowns after updating the data source
            SetComboPosition(controlEditVehicleCurrency, previousCurrency1Position, 0);
            // A combo that was on index 1 stays on the foreign entry if one is still listed;
            // otherwise it falls back to 0. For example, switching the main currency back to base
            // leaves one item, so index 1 becomes 0. Switching from one foreign currency to
            // another keeps index 1, which now holds the new currency.
            SetComboPosition(controlEditEmissionsCurrency, previousCurrency2Position, 0);
            SetComboPosition(controlEditExtrasCurrency, previousCurrency3Position, 0);
            SetComboPosition(controlEditDocumentationCurrency, previousCurrency4Position, 0);
            SetComboPosition(controlEditDisplayCurrency, previousCurrency5Position, 0);
            SetComboPosition(controlEditHomeMarketCurrency, previousCurrency6Position, 0);
        }

        /// <summary>
        /// Applies the preferred index when it is non-negative and within the item count; otherwise
        /// it applies the default index. A -1 (no previous selection) therefore gets the default.
        /// </summary>
        private void SetComboPosition(AppComboBox comboBox, int preferredSelectedIndex, int defaultIndex)
        {
            if (preferredSelectedIndex >= 0 && comboBox.CountItems() > preferredSelectedIndex)
            {
                comboBox.SelectedIndex = preferredSelectedIndex;
            }
            else
            {
                comboBox.SelectedIndex = defaultIndex;
            }
        }

        /// <summary>
        /// Updates the total label with all five lines, including home market, converted to the
        /// display currency and formatted for the main tax status.
        /// </summary>
        private void UpdateOtherCostExtrasCalc()
        {
            decimal totalCost = CalculateExtrasOtherCost(true);
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

            labelDisplayCurrencyCost.Caption = bfEnvironment.GetCurrencyTaxDisplay((DOCurrency)controlEditDisplayCurrency.SelectedValue, ((DOTaxStatus)controlEditTaxStatus.SelectedValue).TaxStatusEnum, totalCost);
        }

        /// <summary>
        /// Sums the vehicle, emissions, extras and documentation lines after converting each to the
        /// display currency and main tax status with the form's single exchange rate. The home
        /// market line is added only when includeOtherCost is true.
        /// </summary>
        private decimal CalculateExtrasOtherCost(bool includeOtherCost)
        {
            decimal totalCost = Number.DecimalZero;

            totalCost += CalculateLocalisedCost(controlEditVehicleCurrency, controlEditVehicleCost.Value, controlEditVehicleTaxStatus, controlEditDisplayCurrency, controlEditTaxStatus, controlEditExchangeRate.Value);
            totalCost += CalculateLocalisedCost(controlEditEmissionsCurrency, controlEditEmissionsCost.Value, controlEditEmissionsTaxStatus, controlEditDisplayCurrency, controlEditTaxStatus, controlEditExchangeRate.Value);
            totalCost += CalculateLocalisedCost(controlEditExtrasCurrency, controlEditExtrasCost.Value, controlEditExtrasTaxStatus, controlEditDisplayCurrency, controlEditTaxStatus, controlEditExchangeRate.Value);
            totalCost += CalculateLocalisedCost(controlEditDocumentationCurrency, controlEditDocumentationCost.Value, controlEditDocumentationTaxStatus, controlEditDisplayCurrency, controlEditTaxStatus, controlEditExchangeRate.Value);

            if (includeOtherCost)
            {
                totalCost += CalculateLocalisedCost(controlEditHomeMarketCurrency, controlEditHomeMarketCost.Value, controlEditHomeMarketTaxStatus, controlEditDisplayCurrency, controlEditTaxStatus, controlEditExchangeRate.Value);
            }

            return totalCost;
        }

        /// <summary>
        /// Reads the selected currency and tax status objects from the combos and returns only the
        /// converted cost; the tax part is discarded.
        /// </summary>
        private decimal CalculateLocalisedCost(AppComboBox sourceCurrency, decimal sourceCost, AppComboBox sourceTaxStatus, AppComboBox targetCurrency, AppComboBox targetTaxStatus, decimal exchangeRate)
        {
            decimal localisedCost;
            decimal localisedTax;

            CalculateLocalisedCost((DOCurrency)sourceCurrency.SelectedValue, sourceCost, ((DOTaxStatus)sourceTaxStatus.SelectedValue).TaxStatusEnum, (DOCurrency)targetCurrency.SelectedValue, ((DOTaxStatus)targetTaxStatus.SelectedValue).TaxStatusEnum, exchangeRate, out localisedCost, out localisedTax);

            return localisedCost;
        }

        private void CalculateLocalisedCost(DOCurrency sourceCurrency, decimal cost, TaxStatusEnum sourceTaxStatus, DOCurrency targetCurrency, TaxStatusEnum targetTaxStatus, decimal exchangeRate, out decimal localisedCost, out decimal localisedTax)
        {
            // A zero cost short-circuits to zero cost and zero tax without loading configuration
            // or calling the conversion.
            if (cost != Number.DecimalZero)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                DOConfigGeneral configGeneral = bfEnvironment.SelectConfigGeneral();

                // An Inclusive source is handled exactly as Exclusive, both for the tax computed
                // here and for the status passed to the conversion.
                if (sourceTaxStatus == TaxStatusEnum.Inclusive)
                {
                    sourceTaxStatus = TaxStatusEnum.Exclusive;
                }

                // Tax is computed on the source amount at the configured base tax rate before any
                // currency conversion.
                decimal tax = bfEnvironment.CalculateTax(sourceTaxStatus, cost, configGeneral.BaseTaxRate, Number.DecimalZero);

                // Any non-base currency is given the form's exchange rate on the object returned
                // by Copy, so the combo's own item is not assigned here. The base currency keeps
                // its stored rate. One rate is enough because the lists hold at most one non-base
                // currency.
                if (sourceCurrency.CurrencyId != configGeneral.BaseCurrencyId)
                {
                    sourceCurrency = (DOCurrency)sourceCurrency.Copy();
                    sourceCurrency.ExchangeRate = exchangeRate;
                }

                if (targetCurrency.CurrencyId != configGeneral.BaseCurrencyId)
                {
                    targetCurrency = (DOCurrency)targetCurrency.Copy();
                    targetCurrency.ExchangeRate = exchangeRate;
                }

                bfEnvironment.CalculateCurrencyTax(sourceCurrency, sourceTaxStatus, cost, tax, targetCurrency, targetTaxStatus, out localisedCost, out localisedTax);
            }
            else
            {
                localisedCost = Number.DecimalZero;
                localisedTax = Number.DecimalZero;
            }
        }
        #endregion overrides
    }
}
