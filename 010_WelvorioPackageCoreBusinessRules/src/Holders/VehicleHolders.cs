namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named texts that the vehicle rules name through ApplicationText.GetText, each under its working value.
    /// </summary>
    internal static class ApplicationText
    {
        internal static string GetText(ApplicationTextEnum text) => string.Empty;
    }

    internal enum ApplicationTextEnum
    {
        CurrencyCodeFormatText,
        CurrencyNoGSTAbbreviated4,
        VehicleCleanVehicleFeeDisplay,
        VehicleCleanVehicleFeeTitle,
        VehicleOnRoadCostsDisplay,
        VehicleOnRoadCostsTitle,
        VehicleSpecialPriceTitle,
    }

    /// <summary>
    /// Holder of the named strings that the vehicle rules name as StringTable, each under its working value.
    /// </summary>
    internal static class StringTable
    {
        internal static string ValidationVehicleTemplateMustContainVehicle => "Validation vehicle template must contain vehicle";
        internal static string VehicleExpenseReferenceLoadingFee => "Vehicle expense reference loading fee";
    }

    /// <summary>
    /// Holder of the named strings that the vehicle rules name as Frwk, each under its working value.
    /// </summary>
    internal static class Frwk
    {
        internal static string ConsignorDisplay => "Consignor display";
        internal static string NameNullCaption => "Name null caption";
        internal static string PrincipalDisplay => "Principal display";
        internal static string VehicleOnBehalfReturnedMessageCaption => "Vehicle on behalf returned message caption: {0}";
        internal static string VehicleOnBehalfStatusConfirmCaption => "Vehicle on behalf status confirm caption: {0}";
    }

    /// <summary>
    /// The suffix that marks a duplicate copy of a file name.
    /// </summary>
    internal static class FileHelper
    {
        internal const string CopySuffix = " - Copy";
    }

    /// <summary>
    /// The retail price display: the price followed by the special price, on-road costs and clean
    /// vehicle fee indicators (arguments 0-2; each is empty when it does not apply).
    /// </summary>
    internal static class ConfigIndicators
    {
        internal const string CONST_DISPLAY_FORMAT = "{3}{0}{1}{2}";
    }
}
