namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the texts that ContactExtUser.cs, DODealerzone.cs name by key: the user's caption and commission
    /// summary, the Dealerzone vehicles' engine, odometer and price captions and their formats (placeholders as their
    /// callers fill them), and the comma the device list is joined with; any other key is empty.
    /// </summary>
    internal static class Languages
    {
        internal static class LanguageManager
        {
            internal static string GetText(params object[] args) => (args.Length == 0 ? null : args[0] as string) switch
            {
                "TextSearchContact" => "Search contact",
                "SymbolComma" => ",",
                "TextFromMonthsToMonths" => "{0} to {1} months",
                "TextImmediate" => "Immediate",
                "TextNone" => "None",
                "TextEngineSizeWithUnits" => "{0} {1}",
                "FormatPriceUnit" => "#,##0",
                "TextUnitPriceCurrency" => "${0:#,##0}",
                "SymbolNotAvailable" => "N/A",
                _ => string.Empty,
            };
        }
    }
}
