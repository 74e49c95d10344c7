namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the trade rules name as WebApplicationConstants; none is
    /// decoded here, each is empty.
    /// </summary>
    internal static class WebApplicationConstants
    {
        internal static string CurrencyFormat => string.Empty;
    }
}
