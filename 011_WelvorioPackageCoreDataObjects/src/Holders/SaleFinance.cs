namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOSaleFinance.cs name, each under its working value.
    /// </summary>
    internal static class SaleFinance
    {
        internal static string DataCaption => "Data caption";
        internal static string OperatorNameForContact => "Operator name for contact: {0}, {1}";
    }
}
