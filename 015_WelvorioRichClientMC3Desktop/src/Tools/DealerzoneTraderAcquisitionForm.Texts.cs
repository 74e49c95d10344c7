namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>
    /// Texts of the trader acquisition form. They come from a resource file that is not in the source,
    /// so they hold what their callers show, save those that the form also compares: the command name and the report
    /// name mark of a reversal, which are their own names, and the two lodgement refusals, which are the rules' texts
    /// (no user registered for MR13C: offer the sign-up page; registration pending: show the notice).
    /// </summary>
    internal static class StringResources
    {
        internal static string APIBusinessError => Welvorio.Package.Core.DataObjects.Strings.ExceptionMr13cPendingRegistration;
        internal static string APIConnectionError => Welvorio.Package.Core.DataObjects.Strings.ExceptionMr13cNoUserRegistered;
        internal static string APIConnectionErrorPrompt => "{0}\r\n\r\nOpen the Dealerzone sign-up page?";
        internal static string ConfirmPerformVehicleCheck => "Run the vehicle check {0} ({1})?";
        internal static string ConfirmTitle => "Confirm";
        internal static string Create => "Create";
        internal static string Reversal => "Reversal";
        internal static string Success => "Success";
        internal static string WarningPromptTitle => "Warning";
    }
}
