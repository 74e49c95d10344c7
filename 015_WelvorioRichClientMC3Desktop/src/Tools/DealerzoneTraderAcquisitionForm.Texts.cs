namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>
    /// Texts of the trader acquisition form. They come from a resource file that is not in the source,
    /// so they are empty, save the two that the form also compares: the command name and the report
    /// name mark of a reversal, which are their own names.
    /// </summary>
    internal static class StringResources
    {
        internal static string APIBusinessError => string.Empty;
        internal static string APIConnectionError => string.Empty;
        internal static string APIConnectionErrorPrompt => string.Empty;
        internal static string ConfirmPerformVehicleCheck => string.Empty;
        internal static string ConfirmTitle => string.Empty;
        internal static string Create => "Create";
        internal static string Reversal => "Reversal";
        internal static string Success => string.Empty;
        internal static string WarningPromptTitle => string.Empty;
    }
}
