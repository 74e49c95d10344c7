namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOSaleFinance.cs name, each under its working value.
    /// </summary>
    internal static class Term
    {
        internal static string LicenseVersion => "version ";
        internal static string OperatorLicenseVersionSeparator => ", ";
    }
}
