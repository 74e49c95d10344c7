namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOSigningRequest.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class EzChangeThis
    {
        internal static string sMsgCustomer => string.Empty;
        internal static string sMsgDriver => string.Empty;
        internal static string sMsgLicense => string.Empty;
        internal static string sMsgManager => string.Empty;
        internal static string sMsgSale => string.Empty;
        internal static string sMsgSelling => string.Empty;
        internal static string sMsgTestDrive => string.Empty;
        internal static string sMsgUnknownTerminal => string.Empty;
    }
}
