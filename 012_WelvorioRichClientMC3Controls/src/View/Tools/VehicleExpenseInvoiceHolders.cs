namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    // The supplier expense invoice views (VehicleExpenseInvoiceItem2, VehicleExpenseInvoiceItems2) name
    // their commands, messages and texts through holders of their own. Texts come from resource files
    // that are not in the source, so they hold what their names say; commands are their own names.

    /// <summary>Commands that the expense invoice line raises to its form.</summary>
    public static class BusinessRuleChange
    {
        /// <summary>A new supplier is asked for on a line (its id goes with the command).</summary>
        public const string ActionSalespersonEdit = "ActionSalespersonEdit";
    }

    /// <summary>Texts of the expense invoice line.</summary>
    internal static class AppResources
    {
        internal static string WarningVehicleReadOnlyTitle => "Vehicle read only";
        internal static string WarningVehicleReadOnly => "This vehicle is read only; no expense can be added to it.";
        internal static string WarningVehicleNotFoundTitle => "Vehicle not found";
        internal static string WarningVehicleNotFound => "No vehicle was found with this stock number.";
        internal static string VehicleSoldonX => "Sold on {0:d}";
    }

    /// <summary>Message names of the expense invoice lines.</summary>
    internal static class MsgCustom
    {
        internal const string WarningCaption = "WarningCaption";
        internal const string VehicleExpenseDuplicateWarning = "VehicleExpenseDuplicateWarning";
        internal const string Warning_VehicleExp_For_AU_Vehicle = "Warning_VehicleExp_For_AU_Vehicle";
        internal const string Warning_VehicleExp_For_NZ_Vehicle = "Warning_VehicleExp_For_NZ_Vehicle";
        internal const string Warning_VehicleExp_For_NZ_Duty_Vehicle = "Warning_VehicleExp_For_NZ_Duty_Vehicle";
    }

    /// <summary>Looks up the text of a message name; the message texts are not in the source.</summary>
    internal static class MessageHelper
    {
        internal static string CreateMessageDescriptor(string messageName) => GetMessage(messageName);

        internal static string GetMessage(string messageName) => Library.Infrastructure.TextOf(messageName);
    }

    /// <summary>Formats of the expense invoice lines.</summary>
    internal static class VehicleExpenseInvoiceFormats
    {
        internal static string Text_LocalCurrencyFormat => "Tax in local currency: {0:N2}";
    }
}
