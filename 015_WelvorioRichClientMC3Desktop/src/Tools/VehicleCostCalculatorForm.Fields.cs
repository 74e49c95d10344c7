/*
 * Keeps the vehicle cost calculator's captions, control keys and names, report field names and
 * display formats, and stores and restores the user's entries between openings.
 * SelectUserVariableFields reads the stored dictionary once, and ApplyUserVariableField is then
 * called with it for each control to restore. SaveUserVariableFields rebuilds the dictionary from
 * a fixed set of controls and writes it back under the same category, subcategory and form name. A
 * value survives a reopening only when the same form name is passed to both the save and the
 * select.
 */
using System;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    // The cost calculator's names (form, controls, report fields), its captions, and the user's
    // field values that the form keeps between openings: each control with a Key is stored under
    // that key in one user variable named after the form.
    public partial class VehicleCostCalculatorForm
    {
        private const string Captions_Blank = "";
        private const string Captions_Close = "Close";
        private const string Captions_Costs = "Costs";
        private const string Captions_Currency = "Currency";
        private const string Captions_CurrencySelection = "Currency Selection";
        private const string Captions_DisplayCurrency = "Display Currency";
        private const string Captions_DocumentationCurrency = "Documentation Currency";
        private const string Captions_EmissionsCurrency = "Emissions Currency";
        private const string Captions_ExchangeRate = "Exchange Rate";
        private const string Captions_ExtrasCurrency = "Extras Currency";
        private const string Captions_HomeMarket = "Home Market";
        private const string Captions_HomeMarketCurrency = "Home Market Currency";
        private const string Captions_Range = "Range";
        private const string Captions_RangeBeginning = "Range Beginning";
        private const string Captions_RangeIncrement = "Range Increment";
        private const string Captions_ShowVehicleCostChart = "Show Vehicle Cost Chart";
        private const string Captions_TaxStatus = "Tax Status";
        private const string Captions_TotalCost = "Total Cost";
        private const string Captions_VehicleCostCalculator = "Vehicle Cost Calculator";
        private const string Captions_VehicleCurrency = "Vehicle Currency";
        private const string ControlKey_Currency = "Currency";
        private const string ControlKey_DisplayCurrency = "DisplayCurrency";
        private const string ControlKey_DocumentationCost = "DocumentationCost";
        private const string ControlKey_DocumentationCurrency = "DocumentationCurrency";
        private const string ControlKey_DocumentationTaxStatus = "DocumentationTaxStatus";
        private const string ControlKey_EmissionsCost = "EmissionsCost";
        private const string ControlKey_EmissionsCurrency = "EmissionsCurrency";
        private const string ControlKey_EmissionsTaxStatus = "EmissionsTaxStatus";
        private const string ControlKey_ExchangeRate = "ExchangeRate";
        private const string ControlKey_ExtrasCost = "ExtrasCost";
        private const string ControlKey_ExtrasCurrency = "ExtrasCurrency";
        private const string ControlKey_ExtrasTaxStatus = "ExtrasTaxStatus";
        private const string ControlKey_HomeMarketCost = "HomeMarketCost";
        private const string ControlKey_HomeMarketCurrency = "HomeMarketCurrency";
        private const string ControlKey_HomeMarketTaxStatus = "HomeMarketTaxStatus";
        private const string ControlKey_RangeBeginning = "RangeBeginning";
        private const string ControlKey_RangeIncrement = "RangeIncrement";
        private const string ControlKey_TaxStatus = "TaxStatus";
        private const string ControlKey_VehicleCost = "VehicleCost";
        private const string ControlKey_VehicleCurrency = "VehicleCurrency";
        private const string ControlKey_VehicleTaxStatus = "VehicleTaxStatus";
        private const string ControlName_ButtonClose = "ButtonClose";
        private const string ControlName_ButtonShowVehicleCostChart = "ButtonShowVehicleCostChart";
        private const string ControlName_Currency = "Currency";
        private const string ControlName_DisplayCurrency = "DisplayCurrency";
        private const string ControlName_DocumentationCost = "DocumentationCost";
        private const string ControlName_DocumentationCurrency = "DocumentationCurrency";
        private const string ControlName_DocumentationTaxStatus = "DocumentationTaxStatus";
        private const string ControlName_EmissionsCost = "EmissionsCost";
        private const string ControlName_EmissionsCurrency = "EmissionsCurrency";
        private const string ControlName_EmissionsTaxStatus = "EmissionsTaxStatus";
        private const string ControlName_ExchangeRate = "ExchangeRate";
        private const string ControlName_ExtrasCost = "ExtrasCost";
        private const string ControlName_ExtrasCurrency = "ExtrasCurrency";
        private const string ControlName_ExtrasTaxStatus = "ExtrasTaxStatus";
        private const string ControlName_GroupCosts = "GroupCosts";
        private const string ControlName_GroupCurrency = "GroupCurrency";
        private const string ControlName_GroupHomeMarket = "GroupHomeMarket";
        private const string ControlName_GroupRange = "GroupRange";
        private const string ControlName_HomeMarketCost = "HomeMarketCost";
        private const string ControlName_HomeMarketCurrency = "HomeMarketCurrency";
        private const string ControlName_HomeMarketTaxStatus = "HomeMarketTaxStatus";
        private const string ControlName_LabelDisplayCurrencyCost = "LabelDisplayCurrencyCost";
        private const string ControlName_LabelTotalCost = "LabelTotalCost";
        private const string ControlName_PanelButtons = "PanelButtons";
        private const string ControlName_PanelLeft = "PanelLeft";
        private const string ControlName_PanelRight = "PanelRight";
        private const string ControlName_RangeBeginning = "RangeBeginning";
        private const string ControlName_RangeIncrement = "RangeIncrement";
        private const string ControlName_TaxStatus = "TaxStatus";
        private const string ControlName_VehicleCost = "VehicleCost";
        private const string ControlName_VehicleCurrency = "VehicleCurrency";
        private const string ControlName_VehicleTaxStatus = "VehicleTaxStatus";
        private const string FieldName_ChartData = "ChartData";
        /// <summary>
        /// Takes three arguments and shows the middle one with two decimals and group separators,
        /// so a middle value of 1234.5 prints as "1,234.50" between the first and third arguments
        /// under an English culture.
        /// </summary>
        private const string FieldName_CostFormat = "{0} {1:N2} {2}";
        private const string FieldName_Currency = "Currency";
        /// <summary>
        /// Puts the second argument in brackets with four decimals, so a first argument "GBP" and a
        /// rate of 1.17 give "GBP (1.1700)".
        /// </summary>
        private const string FieldName_CurrencyFormat = "{0} ({1:N4})";
        private const string FieldName_DisplayCurrency = "DisplayCurrency";
        private const string FieldName_DisplayCurrencyFormat = "Costs shown in {0}";
        private const string FieldName_DocumentationCurrencyCost = "DocumentationCurrencyCost";
        private const string FieldName_EmissionsCurrencyCost = "EmissionsCurrencyCost";
        private const string FieldName_ExchangeRate = "ExchangeRate";
        private const string FieldName_ExchangeRateFormat = "Exchange rate to {0}";
        private const string FieldName_ExtrasCurrencyCost = "ExtrasCurrencyCost";
        private const string FieldName_TaxStatus = "TaxStatus";
        /// <summary>
        /// The rate is printed as given with a literal percent sign, so it must already be a
        /// percentage figure: 20 shows as "(20.00%)", while 0.2 would show as "(0.20%)".
        /// </summary>
        private const string FieldName_TaxStatusFormat = "{0} ({1:N2}%)";
        private const string FieldName_VehicleCurrencyCost = "VehicleCurrencyCost";
        private const string FormName_VehicleCostCalculator = "VehicleCostCalculator";
        private const string Ordinal_ReportSpecCost = "Cost";
        private const string Ordinal_ReportSpecRange = "Range";

        /// <summary>No currency is preset: the form falls back to the base currency.</summary>
        private static readonly Guid ControlCurrency_DefaultCurrencyId = Guid.Empty;

        /// <summary>The field values saved for the form, by control key; empty when none were saved.</summary>
        private DODictionary SelectUserVariableFields(string formName)
        {
            // The method returns this new dictionary even when nothing was saved, so callers can
            // look keys up without a null check.
            DODictionary fields = new DODictionary();
            // The lookup uses the user-interface view-state category, keyed by the form name that
            // SaveUserVariableFields writes under.
            DOUserVariable userVariable = GetBFEnvironment(CurrentUserContext).SelectUserVariable(UserVariableCategory.UserInterface, UserVariableSubCategory.ViewState, formName);
            // When there is no variable or it is empty, the dictionary stays empty, and
            // ApplyUserVariableField then returns early for every control, leaving the form's
            // defaults in place.
            if (userVariable != null && !string.IsNullOrEmpty(userVariable.Variable))
            {
                fields.Deserialize(userVariable.Variable, false);
            }
            return fields;
        }

        /// <summary>Sets the control to the value saved under its key, if one was saved.</summary>
        private static void ApplyUserVariableField(DODictionary fields, AppEditibleControlBase control)
        {
            // A control with no key, or whose key has no saved item, keeps its current value, so
            // controls added after a save start with their defaults.
            if (string.IsNullOrEmpty(control.Key) || fields.GetItem(control.Key, null) == null)
            {
                return;
            }
            if (control is AppComboBox comboBox)
            {
                // Guid.Empty is the fallback when the stored item cannot be read as a Guid.
                Guid id = fields.GetGuid(control.Key, Guid.Empty);
                // A saved id that is not among the combo's current items is ignored, so the combo
                // keeps its existing selection instead of being set to an item it does not list.
                if (comboBox.Contains(id))
                {
                    comboBox.SelectedGuid = id;
                }
            }
            else if (control is AppDecimalBox decimalBox)
            {
                // The control's current value is passed as the default, so this call is written to
                // leave the box as it is when no decimal can be read.
                decimalBox.Value = fields.GetDecimal(control.Key, decimalBox.Value);
            }
        }

        /// <summary>Saves the values of the form's keyed controls for the next opening.</summary>
        private void SaveUserVariableFields(string formName)
        {
            DODictionary fields = new DODictionary();
            // Only these 21 controls are written, so a new keyed control must be added to this
            // array as well as being restored, or its value will not survive a reopening.
            foreach (AppEditibleControlBase control in new AppEditibleControlBase[]
            {
                controlEditCurrency, controlEditTaxStatus, controlEditExchangeRate, controlEditDisplayCurrency,
                controlEditVehicleCurrency, controlEditVehicleCost, controlEditVehicleTaxStatus,
                controlEditEmissionsCurrency, controlEditEmissionsCost, controlEditEmissionsTaxStatus,
                controlEditExtrasCurrency, controlEditExtrasCost, controlEditExtrasTaxStatus,
                controlEditDocumentationCurrency, controlEditDocumentationCost, controlEditDocumentationTaxStatus,
                controlEditHomeMarketCurrency, controlEditHomeMarketCost, controlEditHomeMarketTaxStatus,
                controlEditRangeBeginning, controlEditRangeIncrement
            })
            {
                // Controls that are neither combo boxes nor decimal boxes add nothing to the
                // dictionary.
                if (control is AppComboBox comboBox)
                {
                    // Combo boxes are stored by the selected item's Guid, which
                    // ApplyUserVariableField reads back with GetGuid and checks against the
                    // combo's items.
                    fields.SetItem(control.Key, comboBox.SelectedGuid);
                }
                else if (control is AppDecimalBox decimalBox)
                {
                    // Decimal boxes are stored by value, matching the GetDecimal read in
                    // ApplyUserVariableField.
                    fields.SetItem(control.Key, decimalBox.Value);
                }
            }
            // The whole serialized dictionary replaces the stored variable, so a key missing from
            // this save is absent at the next opening, and its control keeps its default.
            GetBFEnvironment(CurrentUserContext).SaveUserVariable(UserVariableCategory.UserInterface, UserVariableSubCategory.ViewState, formName, fields.Serialize());
        }
    }

    /// <summary>The decimal constants the calculator names.</summary>
    internal static class Number
    {
        /// <summary>
        /// The zero and one the calculator uses as named decimal literals.
        /// </summary>
        internal const decimal DecimalZero = 0m;
        internal const decimal DecimalOne = 1m;
    }
}
