namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>
    /// Texts of the trader acquisition form. They come from a resource file that is not in the source,
    /// so they hold what their names say, save the two that the form also compares: the command name and the report
    /// name mark of a reversal, which are their own names.
    /// </summary>
    internal static class StringResources
    {
        internal static string APIBusinessError => "API business error";
        internal static string APIConnectionError => "API connection error";
        internal static string APIConnectionErrorPrompt => "API connection error prompt {0}";
        internal static string ConfirmPerformVehicleCheck => "Confirm perform vehicle check {0} {1}";
        internal static string ConfirmTitle => "Confirm";
        internal static string Create => "Create";
        internal static string Reversal => "Reversal";
        internal static string Success => "Success";
        internal static string WarningPromptTitle => "Warning prompt";
    }
}
