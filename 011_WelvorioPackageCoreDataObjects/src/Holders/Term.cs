namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOSaleFinance.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Term
    {
        internal static string LicenseVersion => string.Empty;
        internal static string OperatorLicenseVersionSeparator => string.Empty;
    }
}
