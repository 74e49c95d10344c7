using System.Drawing;
using Welvorio.RichClient.MC3Controls.View.Tools;

namespace Welvorio.RichClient.MC3Desktop.Tools.Resources
{
    // Holders of the recon expense invoice form's (VehicleExpenseInvoiceForm) texts, images and
    // commands. The resource files are not in the source: texts hold what their callers show and images are null; the
    // commands are those its views raise.

    /// <summary>Texts and images of the recon expense invoice form.</summary>
    internal sealed class VehicleExpenseInvoice : VehicleExpenseInvoiceCaption
    {
        private VehicleExpenseInvoice() { }

        internal static string VehicleExpenseInvoiceSaved => "Invoice saved";
        internal static string ResetPrompt => "Clear the invoice and start again?";
        internal static string SaveInvoiceWithVehiclesPrompt => "Save the invoice with its {0} vehicle expenses?";
        internal static string Reset_options => "Reset";
        internal static string Save_and_add_more_options => "Save and add more";
        internal static string Add_multiple => "Add multiple vehicles";
        internal static Image save_darkgreen_up => null;
        internal static Image save_darkgreen_down => null;
        internal static Image save_darkgreen_hover => null;
        internal static Image save_grayed => null;
    }

    /// <summary>The form's caption (a member may not take the name of its own class, so it stands here).</summary>
    internal class VehicleExpenseInvoiceCaption
    {
        internal static string VehicleExpenseInvoice => "Vehicle expense invoice";
    }

    /// <summary>Texts of the vehicle expenses.</summary>
    internal static class VehicleExpense
    {
        internal static string VehicleExpenseSavedCount => "{0} vehicle expenses saved.";
    }

    /// <summary>Texts the application's forms share.</summary>
    internal static class Application
    {
        internal static string Confirm => "Confirm";
        internal static string Cancel => "Cancel";
        internal static string Requisition_SaveAndClose => "Save and close";
    }

    /// <summary>Commands that the recon expense invoice's views raise.</summary>
    internal static class Commands
    {
        internal const string CreateNewVehicle = VehicleExpenseInvoiceCommands.OpenVehicle;
        internal const string CreateNewSupplier = VehicleExpenseInvoiceCommands.CreateNewSupplier;
        internal const string UserSelectedCurrencyFromSupplier = VehicleExpenseInvoiceCommands.UserSelectedCurrencyFromSupplier;
    }
}

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>Names of the recon expense invoice form's controls.</summary>
    internal static class GlobalConstants
    {
        internal static class ControlNames
        {
            internal const string AppPanel = "AppPanel";
            internal const string CancelButton = "CancelButton";
        }
    }
}
