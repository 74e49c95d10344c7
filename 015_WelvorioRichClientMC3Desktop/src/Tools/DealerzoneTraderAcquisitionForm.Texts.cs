namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>
    /// Texts of the trader acquisition form. They come from a resource file that is not in the source,
    /// so they hold what their callers show, save the two that the form also compares: the command name and the report
    /// name mark of a reversal, which are their own names.
    /// </summary>
    internal static class StringResources
    {
        internal static string APIBusinessError => "API business error";
        internal static string APIConnectionError => "API connection error";
        internal static string APIConnectionErrorPrompt => "The vehicle check service could not be reached: {0}\r\n\r\nTry again?";
        internal static string ConfirmPerformVehicleCheck => "Run the vehicle check {0} ({1})?";
        internal static string ConfirmTitle => "Confirm";
        internal static string Create => "Create";
        internal static string Reversal => "Reversal";
        internal static string Success => "Success";
        internal static string WarningPromptTitle => "Warning";
    }
}
