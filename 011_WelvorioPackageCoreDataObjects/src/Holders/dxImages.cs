namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOSaleResult.cs name, each under its working value.
    /// </summary>
    internal static class dxImages
    {
        internal static string Apply => "Apply";
        internal static string BlueFlag => "Blue flag";
        internal static string GreenFlag => "Green flag";
        internal static string RedFlag => "Red flag";
        internal static string Reset => "Reset";
        internal static string SupportLoad => "Support load";
        internal static string Warning => "Warning";
        internal static string YellowFlag => "Yellow flag";
    }
}
