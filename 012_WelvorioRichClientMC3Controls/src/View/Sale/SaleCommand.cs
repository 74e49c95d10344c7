namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Commands that the quote extras view (PassengerQuoteProductExtras) sends to its host. Each
    /// carries its own name, so that they stay distinct.
    /// </summary>
    internal static class SaleCommand
    {
        internal const string NewPassengerProductExtra = "NewPassengerProductExtra";
        internal const string EditPassengerProductExtra = "EditPassengerProductExtra";
    }

    /// <summary>
    /// The administration command that the quote extras view (PassengerQuoteProductExtras) looks for
    /// among its menu items. It carries its own name.
    /// </summary>
    internal static class AdministrationCommand
    {
        internal const string ShowUndefinedObjectEditor = "ShowUndefinedObjectEditor";
    }

    /// <summary>
    /// Holder of the view name of the quote extras view, whose resource is not in the source.
    /// The string holds the plain text its name says.
    /// </summary>
    internal static class SecurityTokens
    {
        internal static string Moodulon => "Moodulon";
    }
}
