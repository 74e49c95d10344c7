using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// Members of the sale security scope lookup that the money outstanding view compares; they
    /// stand for the scope members of the same meaning (SecurityScopeFinance).
    /// </summary>
    internal static class LookupInternal
    {
        internal static class SecTradeScope
        {
            internal enum Id
            {
                AllCompanies = SecurityScopeFinance.AllowAll,
                OnlyOurCompanies = SecurityScopeFinance.AllowMyDealership
            }
        }
    }
}
