namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOSigningRequest.cs name, each under its working value.
    /// </summary>
    internal static class EzChangeThis
    {
        internal static string sMsgCustomer => "S msg customer";
        internal static string sMsgDriver => "S msg driver";
        internal static string sMsgLicense => "S msg license";
        internal static string sMsgManager => "S msg manager";
        internal static string sMsgSale => "S msg sale";
        internal static string sMsgSelling => "S msg selling";
        internal static string sMsgTestDrive => "S msg test drive";
        internal static string sMsgUnknownTerminal => "S msg unknown terminal";
    }
}
