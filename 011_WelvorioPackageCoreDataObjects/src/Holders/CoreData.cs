namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOContactExtDealership.cs names: the captions in plain words
    /// (the monthly budget with the budget its caller formats in) and the separators its callers
    /// join with (ArraySeparator the comma its reader splits on).
    /// </summary>
    internal static class CoreData
    {
        internal static class Package
        {
            internal static string AccountingMethodXero(params object[] args) => "Xero";
            internal static string AdConnectConfigMonthlyBudget(params object[] args) => "Monthly budget: {0}";
            internal static string ArraySeparator(params object[] args) => ",";
            internal static string CommaSpace(params object[] args) => ", ";
            internal static string DealerGroup(params object[] args) => "Dealer group";
            internal static string Disabled(params object[] args) => "Disabled";
            internal static string NoneCaption(params object[] args) => "None";
            internal static string Space(params object[] args) => " ";
        }
    }
}
