namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the number format that DOProduct.cs shows a product's excess and claim limit amounts in.
    /// </summary>
    internal static class LanguageUtils
    {
        internal static string CurrencyFormat(params object[] args) => "#,##0.00";
    }
}
