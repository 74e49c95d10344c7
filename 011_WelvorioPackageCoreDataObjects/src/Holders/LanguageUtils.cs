namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOProduct.V.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class LanguageUtils
    {
        internal static string CurrencyFormat(params object[] args) => string.Empty;
    }
}
