using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    // The vehicle-class basics tabs (BoatBasics, CaravanBasics, GoodsVehicleBasics, MachineBasics,
    // MotorcycleBasics, PassengerVehicleBasics) each name their commands, texts and duplicate-check
    // field names through holders of their own. The commands that the vehicle form (015
    // VehicleFormBase) handles take its names (UIMenuItems); the others are their own names. Texts
    // come from resource files that are not in the source, so they hold what their names say.

    /// <summary>Commands of the boat basics tab.</summary>
    internal static class LibCommand
    {
        internal const string VehicleLookup = UIMenuItems.ManufacturerNew;
        internal const string VehicleManufacturerLookup = UIMenuItems.ModelNew;
        internal const string VehicleModelLookup = UIMenuItems.VariantNew;
        internal const string LookupRefreshListOptions = UIMenuItems.BodyStyleNew;
        internal const string LookupConstructDisplayOptions = UIMenuItems.ConstructionTypeNew;
        internal const string VehicleGtsModelConfiguration = "VehicleGtsModelConfiguration";
        // Field names that the duplicate check puts into its message.
        internal const string VehicleEngineNoLeave = "registration number";
        internal const string VehicleVincodeLeave = "engine number";
    }

    /// <summary>Texts of the boat basics tab.</summary>
    internal static class LibText
    {
        internal static string EmailSentSuccessfully => "The e-mail has been sent.";
        internal static string LocalUofAWithMetres => "{0:0.##} ft";
        internal static string MessageSentSuccessfully => "Sent successfully";
        internal static string SuccessCaption => "Success";
    }

    /// <summary>Text library codes that the basics tabs hand to the SMS and email dialogs.</summary>
    internal static class LibTextLibrary
    {
        internal const string VehicleShare = "VehicleShare";
    }

    internal static class TextLibraryCodes
    {
        internal const string FuelSaver = "FuelSaver";
    }

    internal static class HandledSmsCodes
    {
        internal const string SaleVehicleAddToSale = "SaleVehicleAddToSale";
    }

    internal static class HandledEmailCodes
    {
        internal const string SaleVehicleAddToSale = "SaleVehicleAddToSale";
    }

    /// <summary>Commands of the caravan basics tab.</summary>
    internal static class CommandName
    {
        internal const string BindVehicleManufacturerBasics = UIMenuItems.ManufacturerNew;
        internal const string BindVehicleModelBasics = UIMenuItems.ModelNew;
        internal const string BindVehicleVariantBasics = UIMenuItems.VariantNew;
        internal const string LaunchWebsiteVehicleCheck = "LaunchWebsiteVehicleCheck";
    }

    /// <summary>Commands of the goods vehicle basics tab.</summary>
    internal static class HandledCommands
    {
        internal const string NewManufacturer = UIMenuItems.ManufacturerNew;
        internal const string NewModel = UIMenuItems.ModelNew;
        internal const string NewVariant = UIMenuItems.VariantNew;
        internal const string NewBodyStyle = UIMenuItems.BodyStyleNew;
        internal const string CopyRegNoFromOtherVehicle = "CopyRegNoFromOtherVehicle";
        internal const string FuelSaverOnWebContextMenuSendSMSClick = "FuelSaverOnWebContextMenuSendSMSClick";
        internal const string FuelSaverOnWebContextMenuSendEmailClick = "FuelSaverOnWebContextMenuSendEmailClick";
    }

    /// <summary>Commands of the machine basics tab.</summary>
    internal static class SharedMessageList
    {
        internal const string LoadLookups = UIMenuItems.ManufacturerNew;
        internal const string LoadModels = UIMenuItems.ModelNew;
        internal const string LoadVariants = UIMenuItems.VariantNew;
        internal const string LoadBodyStyles = UIMenuItems.BodyStyleNew;
        internal const string OpenRegWebSiteVehicle = "OpenRegWebSiteVehicle";
    }

    // Field names that the duplicate check puts into its message.
    internal static class DetectionType
    {
        internal const string Vin = "VIN";
        internal const string Chassis = "registration number";
    }

    internal static class HandledFields
    {
        internal const string RegistrationNumber = "registration number";
        internal const string VIN = "VIN";
    }

    internal static class MessageType
    {
        internal const string RegNo = "registration number";
        internal const string VIN = "VIN";
    }

    internal static class DuplicateDetectionTypes
    {
        internal const string RegistrationNumber = "registration number";
        internal const string Vin = "VIN";
    }
}

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>
    /// Commands of the vehicle purchase tab (PassengerVehiclePurchase) and the expense detail view
    /// (PassengerVehicleExpenseDetail). Those the vehicle form handles take its names (UIMenuItems);
    /// those the expense detail form handles take its names (VehicleExpenseDetailFormCommands).
    /// </summary>
    internal static class CommandNames
    {
        internal const string RecalculateCosts = UIMenuItems.VehicleExpenseRefresh;
        internal const string RecalculateCosts_Force = UIMenuItems.VehicleExpenseRebuild;
        internal const string LaunchCosts = UIMenuItems.VehiclePurchaseCosts;
        internal const string NewCountry = UIMenuItems.CountryNew;
        internal const string NewDeliveryPort = UIMenuItems.DeliveryPortNew;
        internal const string ShowCustomer = UIMenuItems.OpenCompany;
        internal const string ShowVehicleSale = UIMenuItems.SaleSold;
        internal const string Launch = UIMenuItems.LoadTraderAcquisition;
        internal const string BuyNeverTrade = UIMenuItems.PerformTraderAcquisitionReversalIdentification;
        internal const string CmdAddSupplierGroupCategory = VehicleExpenseDetailFormCommands.AddExpenseCategory;
        internal const string CmdAddSupplier = VehicleExpenseDetailFormCommands.AddCompany;
        internal const string CmdAdd = VehicleExpenseDetailFormCommands.AddPayment;
        internal const string CmdEdit = VehicleExpenseDetailFormCommands.EditPayment;
    }

    /// <summary>Commands that the expense detail form (015 PassengerVehicleExpenseDetailForm) handles.</summary>
    public static class VehicleExpenseDetailFormCommands
    {
        public const string Save = "VehicleExpenseSave";
        public const string AddCompany = "VehicleExpenseAddCompany";
        public const string AddExpenseCategory = "VehicleExpenseAddExpenseCategory";
        public const string AddPayment = "VehicleExpenseAddPayment";
        public const string EditPayment = Welvorio.Utilities.Common.Constants.ViewCommands.VehicleExpensePaymentEdit;
        public const string DeletePayment = Welvorio.Utilities.Common.Constants.ViewCommands.VehicleExpensePaymentDelete;
    }

    /// <summary>Texts of the expense views; the resource file is not in the source, so each holds what its name says.</summary>
    internal static class AccountingConstants
    {
        internal static string InvalidDate => "Invalid date";
    }

    internal static class DatabaseConstants
    {
        /// <summary>Shown for an amount that can't be worked out.</summary>
        internal const string UndefinedValue = "-";
    }
}

namespace Welvorio.RichClient.MC3Controls
{
    // Texts of the vehicle purchase tab; the resource file is not in the source, so each holds what its name says.
    internal static partial class StringResources
    {
        internal static string MeasurementDay => " day";
        internal static string Empty => string.Empty;
        internal static string Plural => "s";
        internal static string TitleWarning => "Warning";
        internal static string NewVehicleImportedAsDamagedQuestion => "Mark this vehicle as new? Choose No if it was imported as damaged.";
        internal static string ValidationWarning => "Validation warning";
        internal static string TradeAcquisition => "Trade acquisition completed";
        internal static string TradeReadyForSale => "Trade acquisition: ready for sale";
        internal static string TradeNoLongerApplies => "Trade acquisition no longer applies";
        internal static string TaxAmount => " (tax {0:N2})";
        internal static string Writeback => "\r\nWriteback: {0} {1:N2}";
        internal static string TradedAgainstSale => "Traded against sale {0}";
        internal static string TypeChangedVehicleImportQuestion => "The new purchase type changes whether the vehicle is imported, and its costs will be recalculated. Continue?";
    }

    /// <summary>
    /// The purchase types (the Member of the vehicle's purchase type lookup) that the local
    /// purchase-cost view compares.
    /// </summary>
    internal static class PurchasePriceType
    {
        internal const int Gift = (int)Welvorio.Package.Core.DataObjects.VehiclePurchaseType.Gift;
    }
}
