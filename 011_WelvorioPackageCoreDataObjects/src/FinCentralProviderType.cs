namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Financier a finance application goes to through the finance central (BRDealbuilder.GetDefaultFinanceProvider).
    /// </summary>
    public enum FinCentralProviderType
    {
        Unity = 0,
        Marac,
        Route,
        Dealerbuilt
    }
}
