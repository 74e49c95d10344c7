using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    // The vehicle-class basics tabs (BoatBasics, CaravanBasics, GoodsVehicleBasics, MachineBasics,
    // MotorcycleBasics, PassengerVehicleBasics) each name their commands, texts and duplicate-check
    // field names through holders of their own. The commands that the vehicle form (015
    // VehicleFormBase) handles take its names (UIMenuItems); the others are their own names. Texts
    // come from resource files that are not in the source, so they are empty.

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
        internal static string EmailSentSuccessfully => string.Empty;
        internal static string LocalUofAWithMetres => string.Empty;
        internal static string MessageSentSuccessfully => string.Empty;
        internal static string SuccessCaption => string.Empty;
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
