namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that the data objects name as Constants.X; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Constants
    {
        internal static string CsvColumnDelimiter => string.Empty;
        internal static string CsvColumnDelimiterReplacement => string.Empty;
        internal static string Generic_Space => string.Empty;
        internal static string Part_BOFEditEntityAddCaption => string.Empty;
        internal static string PartStocktake_BOFEditEntityAddCaption => string.Empty;
        internal static string PartStocktake_BOFEditEntityEditCaption => string.Empty;
        internal static string PartUsages_EntityType_AccPurchaseInvoice => string.Empty;
        internal static string PartUsages_EntityType_AccSaleInvoice => string.Empty;
        internal static string PartUsages_EntityType_PartStocktake => string.Empty;
        internal static string PartUsages_EntityType_SaleProduct => string.Empty;
        internal static string PartUsages_EntityType_VehicleExpense => string.Empty;
        internal static string Parts_General_PartNonDiminishingGreenChecked => string.Empty;
        internal static string Parts_General_PartNonDiminishingGreenUnchecked => string.Empty;


        internal static class CleanVehicleInd
        {
            internal static string NoFeeOrRebate => string.Empty;
            internal static string NotEligible => string.Empty;
            internal static string Range => string.Empty;
            internal static string Rebate => string.Empty;
            internal static string RebateKeyword => string.Empty;
            internal static string RebateSingle => string.Empty;
            internal static string Single => string.Empty;
        }

        internal static class FuelSaverResultConstants
        {
            internal static string AnnCO2Caption => string.Empty;
            internal static string CO2Regime => string.Empty;
            internal static string DoubleSquareBrackets => string.Empty;
            internal static string NA => string.Empty;
            internal static string NCWOFCarbonDiscount => string.Empty;
            internal static string NodeAnnFuelCostText => string.Empty;
            internal static string NodeCO2 => string.Empty;
            internal static string NodeCO2Disclaimer => string.Empty;
            internal static string NodeCO2Max => string.Empty;
            internal static string NodeCO2Stars => string.Empty;
            internal static string NodeCO2StarsText => string.Empty;
            internal static string NodeCO2Text => string.Empty;
            internal static string NodeChassis => string.Empty;
            internal static string NodeCleanVehicleAmount => string.Empty;
            internal static string NodeCleanVehicleAmountMax => string.Empty;
            internal static string NodeCleanVehicleAmountMaxNoNull => string.Empty;
            internal static string NodeCleanVehicleAmountNoNull => string.Empty;
            internal static string NodeCleanVehicleDisclaimerLong => string.Empty;
            internal static string NodeCleanVehicleInd => string.Empty;
            internal static string NodeCleanVehiclePromoBadge => string.Empty;
            internal static string NodeCleanVehicleText => string.Empty;
            internal static string NodeDoors => string.Empty;
            internal static string NodeDrive => string.Empty;
            internal static string NodeDriverSafetyDisclaimerLong => string.Empty;
            internal static string NodeDriverSafetyStars => string.Empty;
            internal static string NodeDriverSafetyTest => string.Empty;
            internal static string NodeElectricConsumption => string.Empty;
            internal static string NodeElectricRange => string.Empty;
            internal static string NodeEnginePower => string.Empty;
            internal static string NodeEngineSize => string.Empty;
            internal static string NodeErrorCode => string.Empty;
            internal static string NodeExplanation => string.Empty;
            internal static string NodeFuelConsumption => string.Empty;
            internal static string NodeFuelEconomyDisclaimer => string.Empty;
            internal static string NodeFuelEconomyText => string.Empty;
            internal static string NodeFuelPromoBadge => string.Empty;
            internal static string NodeFuelSaverResult => string.Empty;
            internal static string NodeFuelStars => string.Empty;
            internal static string NodeFuelStarsText => string.Empty;
            internal static string NodeFuelType => string.Empty;
            internal static string NodeIDmatched => string.Empty;
            internal static string NodeItem => string.Empty;
            internal static string NodeLabelFormat => string.Empty;
            internal static string NodeLabelID => string.Empty;
            internal static string NodeLabelVersion => string.Empty;
            internal static string NodeLastRegUpdate => string.Empty;
            internal static string NodeLikeVehicle => string.Empty;
            internal static string NodeMake => string.Empty;
            internal static string NodeModel => string.Empty;
            internal static string NodeModelCode => string.Empty;
            internal static string NodeMvrColourBase => string.Empty;
            internal static string NodeMvrColourBaseSource => string.Empty;
            internal static string NodeMvrColourSecondary => string.Empty;
            internal static string NodeMvrColourSecondarySource => string.Empty;
            internal static string NodeMvrFirstNZreg => string.Empty;
            internal static string NodeMvrODO => string.Empty;
            internal static string NodeMvrODOXml => string.Empty;
            internal static string NodeMvrOrigCntry => string.Empty;
            internal static string NodeMvrOrigCntrySource => string.Empty;
            internal static string NodeMvrOwners => string.Empty;
            internal static string NodeMvrOwnersSource => string.Empty;
            internal static string NodeMvrPrevCntry => string.Empty;
            internal static string NodeMvrPrevCntrySource => string.Empty;
            internal static string NodeMvrRegExpires => string.Empty;
            internal static string NodeMvrRegExpiresColumn => string.Empty;
            internal static string NodeMvrRegMake => string.Empty;
            internal static string NodeMvrRegMakeSource => string.Empty;
            internal static string NodeMvrRegModel => string.Empty;
            internal static string NodeMvrRegSubModel => string.Empty;
            internal static string NodeMvrRegSubModelSource => string.Empty;
            internal static string NodeMvrRegType => string.Empty;
            internal static string NodeMvrRegTypeSource => string.Empty;
            internal static string NodeMvrTotOwners => string.Empty;
            internal static string NodeMvrTotOwnersXml => string.Empty;
            internal static string NodeMvrWOFExpires => string.Empty;
            internal static string NodeMvrYear => string.Empty;
            internal static string NodePlate => string.Empty;
            internal static string NodePollutantsStars => string.Empty;
            internal static string NodePollutantsStarsAll => string.Empty;
            internal static string NodeRUC => string.Empty;
            internal static string NodeRUCRate => string.Empty;
            internal static string NodeSafetyPromoBadge => string.Empty;
            internal static string NodeSafetyStars => string.Empty;
            internal static string NodeSafetyStarsText => string.Empty;
            internal static string NodeSeats => string.Empty;
            internal static string NodeSubModel => string.Empty;
            internal static string NodeSubmodelSpec => string.Empty;
            internal static string NodeSubmodelSpecSource => string.Empty;
            internal static string NodeTestRegime => string.Empty;
            internal static string NodeTransmission => string.Empty;
            internal static string NodeVIN => string.Empty;
            internal static string NodeVINSource => string.Empty;
            internal static string NodeVariant => string.Empty;
            internal static string NodeVehicleType => string.Empty;
            internal static string NodeWeight => string.Empty;
            internal static string NodeYearlyCO2 => string.Empty;
            internal static string NodeYearlyCost => string.Empty;
            internal static string Nothing => string.Empty;
        }
    }
}
