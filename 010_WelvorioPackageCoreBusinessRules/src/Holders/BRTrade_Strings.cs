namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the trade resource strings that the trade rules name as BRTrade_Strings, each in plain words with the values its callers format into it.
    /// </summary>
    internal static class BRTrade_Strings
    {
        internal static string TradeFinanceCalcExtraName => "Extras";
    }
}
