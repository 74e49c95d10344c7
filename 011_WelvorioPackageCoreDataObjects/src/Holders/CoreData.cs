namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOContactExtDealership.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class CoreData
    {
        internal static class Package
        {
            internal static string AccountingMethodXero(params object[] args) => string.Empty;
            internal static string AdConnectConfigMonthlyBudget(params object[] args) => string.Empty;
            internal static string ArraySeparator(params object[] args) => string.Empty;
            internal static string CommaSpace(params object[] args) => string.Empty;
            internal static string DealerGroup(params object[] args) => string.Empty;
            internal static string Disabled(params object[] args) => string.Empty;
            internal static string NoneCaption(params object[] args) => string.Empty;
            internal static string Space(params object[] args) => string.Empty;
        }
    }
}
