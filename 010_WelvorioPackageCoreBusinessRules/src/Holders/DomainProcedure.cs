namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the business rules name as DomainProcedure, each under its working value.
    /// </summary>
    internal static class DomainProcedure
    {
        internal static string AccSaleOrderSearch => "AccSaleOrderSearch";
    }
}
