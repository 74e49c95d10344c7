namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOSaleResult.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class dxImages
    {
        internal static string Apply => string.Empty;
        internal static string BlueFlag => string.Empty;
        internal static string GreenFlag => string.Empty;
        internal static string RedFlag => string.Empty;
        internal static string Reset => string.Empty;
        internal static string SupportLoad => string.Empty;
        internal static string Warning => string.Empty;
        internal static string YellowFlag => string.Empty;
    }
}
