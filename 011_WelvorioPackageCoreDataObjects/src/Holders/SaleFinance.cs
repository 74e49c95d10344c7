namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOSaleFinance.cs name, each under its working value.
    /// </summary>
    internal static class SaleFinance
    {
        internal static string DataCaption => "Finance application";
        internal static string OperatorNameForContact => ": {0} {1}";
    }
}
