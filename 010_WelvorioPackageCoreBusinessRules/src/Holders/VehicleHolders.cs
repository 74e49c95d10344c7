namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named texts that the vehicle rules name through ApplicationText.GetText, each under its working
    /// value: the retail price's drill-in titles, its marketing extras, and the marketing price's format (amount,
    /// the no-GST suffix, then the extras).
    /// </summary>
    internal static class ApplicationText
    {
        internal static string GetText(ApplicationTextEnum text) => text switch
        {
            ApplicationTextEnum.CurrencyCodeFormatText => "${0:#,##0}{1}{2}",
            ApplicationTextEnum.CurrencyNoGSTAbbreviated4 => " excl. GST",
            ApplicationTextEnum.VehicleCleanVehicleFeeDisplay => "plus clean vehicle fee",
            ApplicationTextEnum.VehicleCleanVehicleFeeTitle => "Includes the clean vehicle fee",
            ApplicationTextEnum.VehicleOnRoadCostsDisplay => "plus on-road costs",
            ApplicationTextEnum.VehicleOnRoadCostsTitle => "Plus on-road costs",
            ApplicationTextEnum.VehicleSpecialPriceTitle => "Special price",
            _ => string.Empty,
        };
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
        internal static string ValidationVehicleTemplateMustContainVehicle => "The vehicle template must contain a vehicle.";
        internal static string VehicleExpenseReferenceLoadingFee => "Loading fee";
    }

    /// <summary>
    /// Holder of the named strings that the vehicle rules name as Frwk, each under its working value.
    /// </summary>
    internal static class Frwk
    {
        internal static string ConsignorDisplay => "consignor";
        internal static string NameNullCaption => "(None)";
        internal static string PrincipalDisplay => "principal";
        internal static string VehicleOnBehalfReturnedMessageCaption => "The vehicle was returned to its {0} and is now inactive.";
        internal static string VehicleOnBehalfStatusConfirmCaption => "Vehicle {0} returned";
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
