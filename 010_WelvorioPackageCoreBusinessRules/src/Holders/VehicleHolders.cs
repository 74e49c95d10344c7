namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden texts that the vehicle rules name through ApplicationText.GetText; none
    /// is decoded here, each is empty.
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
    /// Holder of the hidden strings that the vehicle rules name as StringTable; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class StringTable
    {
        internal static string ValidationVehicleTemplateMustContainVehicle => string.Empty;
        internal static string VehicleExpenseReferenceLoadingFee => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the vehicle rules name as Frwk; none is decoded here, each
    /// is empty.
    /// </summary>
    internal static class Frwk
    {
        internal static string ConsignorDisplay => string.Empty;
        internal static string NameNullCaption => string.Empty;
        internal static string PrincipalDisplay => string.Empty;
        internal static string VehicleOnBehalfReturnedMessageCaption => string.Empty;
        internal static string VehicleOnBehalfStatusConfirmCaption => string.Empty;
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
