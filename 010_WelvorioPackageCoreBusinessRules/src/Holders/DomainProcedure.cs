namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the business rules name as DomainProcedure; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class DomainProcedure
    {
        internal static string AccSaleOrderSearch => string.Empty;
    }
}
