namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Formats for currency amounts in the texts the business rules build.
    /// </summary>
    internal static class CurrencyHelper
    {
        /// <summary>
        /// A currency amount with two decimals, for example 1,500.00 with the culture's symbol.
        /// </summary>
        internal static string GetDefaultFormatDecimal() => "C2";
    }
}
