using Welvorio.RichClient.MC3Controls.View.Tools;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    // The names that the expense invoice entry form (VehicleExpenseInvoiceForm2) adds to the tool
    // forms' holders. Message texts come from resource files that are not in the source, so they hold what their callers show; the caption is the form's own.

    internal static partial class FormTitles
    {
        public const string EnterVehicleExpenses = "Enter Vehicle Expenses";
    }

    internal static partial class MessageConst
    {
        public static string SavedTitle => "Saved";
        public static string SavedText => "{0} vehicle expenses saved.";
        public static string ConfirmationTitle => "Confirmation";
        public static string ConfirmationNoSaveText => "Close without saving the expenses?";
        public static string SaveConfirmationText => "Save the {0} vehicle expenses?";
    }

    internal static partial class CommandConst
    {
        /// <summary>The vehicle link of an invoice line (with the vehicle's id).</summary>
        public const string SelectVehicle = "VehicleDetailInfoSaleByStockNo";
        /// <summary>A new supplier asked for on an invoice line (with the line's id).</summary>
        public const string SelectCompany = BusinessRuleChange.ActionSalespersonEdit;
    }
}
