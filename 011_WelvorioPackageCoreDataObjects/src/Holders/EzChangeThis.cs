namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOSigningRequest.cs name, each under its working value.
    /// </summary>
    internal static class EzChangeThis
    {
        internal static string sMsgCustomer => "Customer";
        internal static string sMsgDriver => "Driver";
        internal static string sMsgLicense => "licence";
        internal static string sMsgManager => "Manager";
        internal static string sMsgSale => "Sale";
        internal static string sMsgSelling => "Seller";
        internal static string sMsgTestDrive => "Test drive";
        internal static string sMsgUnknownTerminal => "S msg unknown terminal";
    }
}
