using System.Text.RegularExpressions;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    /// <summary>
    /// The names of the Facebook feed's blob paths that ListingAgentFacebook uses: overlays go to
    /// "{directory}/{vehicle id}/{attachment id}{extension}" in the public container, and the spec's
    /// vehicle URL holds the stock-number placeholder.
    /// </summary>
    public partial class ListingAgentFacebook
    {
        private const string AzureOverlaysExportDirectoryName = "overlays";
        private const string AzureExportOverlayServefileDirectoryPath = "{0}/{1}";
        private const string AzureExportOverlayFileName = "{0}{1}";
        private const string AzureExportOverlayServefileUrl = "{0}/{1}{2}";
        private const string AzureUrlVehicleStockNo = "{StockNo}";
    }

    /// <summary>
    /// The characters, texts and formats that the Facebook listing agent writes into its feed.
    /// </summary>
    internal static class CurrentBRGlobalVariables
    {
        internal const char CharComma = ',';
        internal const char CharSpace = ' ';
        internal const char CharDoubleQuote = '"';
        internal const char CharCoronalSlash = '/';
        internal const char CharVerticalBar = '|';
        internal const string EmptyText = "";
        internal const string EmptySpace = " ";
        internal const string Ellipsisx3 = "...";
        internal const string HtmlNewLine = "<br/>";
        internal const string Dash = "-";
        internal const string Unspecified = "Unspecified";
        internal const string RWD = "RWD";
        internal const string AWD = "AWD";
        internal const string FWD = "FWD";
        internal const string FrontWheelDrive = "Front Wheel Drive";
        internal const string FourWheelDrive = "Four Wheel Drive";
        internal const string CountryCodeAU = "AU";
        internal const string XmlExtension = ".xml";
        internal const string JpgExtension = ".jpg";
        internal const string CurrencyFormatString = "0.00";
        internal const string CurrencyFormatStringEx = "0";
        // Title markers: each is appended to the title with no separator of its own.
        internal const string CharElectric = "Electric ";
        internal const string CharHybrid = "Hybrid ";
        internal const string CharNewArrival = "New Arrival ";
        internal const string CharAutomatic = "Automatic ";
        // The file description of the overlay images uploaded for the feed.
        internal const string AzureTableFolderExportOverlays = "ExportOverlays";
    }

    /// <summary>
    /// The feed's label and progress texts that the Facebook listing agent names.
    /// </summary>
    internal static class CurrentBRExportFeedFormat
    {
        internal const string ProgressStockNoFormat = "{0} {1} / {2}";
        internal const string UploadOutputToStorage = "Uploading the feed...";
        internal const string AutomotiveAvailabilityDisplayName = "available";
        internal const string CheapestDisplayName = "Cheapest";
        internal const string PriceDroppedDisplayName = "PriceDropped";
        internal const string UrgencyDisplayName = "Urgency";
    }

    /// <summary>
    /// Display names of the odometer units the feed's mileage.unit is written from.
    /// </summary>
    internal static class DFO
    {
        internal static class OdometerUnit
        {
            internal const string KilometerDisplayName = "Kilometer";
            internal const string MilesDisplayName = "Miles";
        }
    }

    internal static class VehicleLookupAttribute
    {
        /// <summary>
        /// The body style's name with its words apart, e.g. StationWagon gives "Station Wagon".
        /// </summary>
        internal static string VehicleBodyStyleTypeEnumToDisplayName(VehicleBodyStyle bodyStyle)
        {
            return Regex.Replace(bodyStyle.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }
    }

    /// <summary>
    /// The listing agents' texts by key, handed on to the program's own localisation (each key's
    /// name in plain words).
    /// </summary>
    internal static class LocalizeManager
    {
        internal static string GetString(ClientResourceKey key) => LanguageUtilities.GetMessage(key);
    }

    internal static class GarageLocalizeManager
    {
        internal static string Load(LocalizationDictionary languageSettings, ResourceGroupKey groupKey, ResourceClassKey classKey, ResourceStringKey stringKey) => LanguageUtilities.GetMessage(groupKey, classKey, stringKey);
    }

    /// <summary>
    /// The user's context: its language is the program's localization dictionary.
    /// </summary>
    internal static class CurrentGarageContext
    {
        internal static LocalizationDictionary LanguageSettings => ApplicationUserContext.LocalizationDictionary;
    }

    internal enum ClientResourceKey
    {
        Warning_0009_Message,
        CommonFieldTextTranslation_Txt_StockNo,
        Global_500010,
        Global_500020,
        Global_500030,
        Global_500050,
        Global_500060,
        Global_500070,
        Global_500080,
        Global_500110,
        Global_500130,
        Global_500150,
        Global_500160
    }

    internal enum ResourceGroupKey
    {
        Global,
        ExportDetails,
        ExportField
    }

    internal enum ResourceClassKey
    {
        Global,
        BodyStyleType,
        DriveSystem,
        FuelType,
        TransmissionType
    }

    internal enum ResourceStringKey
    {
        Txt_Image,
        Txt_500010,
        Txt_Manual,
        Txt_N_4X4,
        Txt_Four_Wheel_Drive,
        Txt_Diesel,
        Txt_Petrol,
        Txt_Electric,
        Txt_Gas,
        Txt_Hydrogen,
        Txt_Hydro,
        Txt_Hybrid,
        Txt_Hatchback,
        Txt_LCV,
        Txt_Coupe,
        Txt_Roadster,
        Txt_4WD_Ute,
        Txt_Ute,
        Txt_Utility,
        Txt_Utility_Truck,
        Txt_Panel_Van
    }
}
