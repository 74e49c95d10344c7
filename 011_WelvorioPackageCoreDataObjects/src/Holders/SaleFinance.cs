namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOSaleFinance.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class SaleFinance
    {
        internal static string DataCaption => string.Empty;
        internal static string OperatorNameForContact => string.Empty;
    }
}
