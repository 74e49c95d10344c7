namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the trade rules name as WebApplicationConstants, each under its working value.
    /// </summary>
    internal static class WebApplicationConstants
    {
        internal static string CurrencyFormat => "#,##0.00";
    }
}
