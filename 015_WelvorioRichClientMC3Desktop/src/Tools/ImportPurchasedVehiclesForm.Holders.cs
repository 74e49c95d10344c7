using System.Drawing;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    // The names that the purchased vehicles import form (ImportPurchasedVehiclesForm.cs)
    // reads from holders of its own. Texts come from resource files that are not in the source, so they hold what their callers show; commands are those its list view raises, or its own names.

    public partial class ImportPurchasedVehiclesForm
    {
        /// <summary>The prefix of the vehicle template menu items' commands (the template id follows).</summary>
        private const string VehicleTemplateCommand = ExternalConstants.VehicleTemplateCommand_Prefix;
    }

    /// <summary>Commands of the purchased vehicles import form.</summary>
    internal static class ApplicationCommand
    {
        /// <summary>The list view's selection changed or its list was (re)loaded.</summary>
        internal const string TradeInVehiclesReady = ReportingCommand.Close;
        /// <summary>The list view made the vehicles of the chosen holds (the completion command it is given).</summary>
        internal const string CreateNewVehicles = "CreateNewVehicles";
    }

    /// <summary>Texts of the purchased vehicles import form.</summary>
    internal static class ApplicationText
    {
        internal static string ConfirmCaption => "Confirm";
        internal static string ConfirmImportAllVehicles => "Import all {0} vehicles?";
        internal static string NotifyCaption => "Notify";
        internal static string UserCancelOperation => "The operation was cancelled.";
        internal static string VehicleMatchNoneForChassisNo => "No vehicle has the chassis number {0}.";
        internal static string VehicleMatchMultipleForChassisNo => "{0} vehicles have this chassis number: {1}";
        internal static string AddVehicleToMarket => "Vehicle added to market";
        internal static string AddVehicleToMarketT => "Import {0} added to the market as stock number {1}";
    }
}

namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>The purchased vehicles import form's images; the images are not in the source.</summary>
    internal static partial class Resources
    {
        internal static Image BtnBlue => null;
        internal static Image BtnBlueDis => null;
        internal static Image BtnBlueHov => null;
        internal static Image cr_autocobola => null;
        internal static Image cr_autotrader => null;
        internal static Image cr_backroom => null;
        internal static Image cr_carguru => null;
        internal static Image cr_carscom => null;
        internal static Image cr_genixonvt => null;
        internal static Image xt_autocobola7X => null;
    }
}
