namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the trade resource strings that the trade rules name as BRTrade_Strings; the
    /// resources are not in the source, so each is empty.
    /// </summary>
    internal static class BRTrade_Strings
    {
        internal static string TradeFinanceCalcExtraName => string.Empty;
    }
}
