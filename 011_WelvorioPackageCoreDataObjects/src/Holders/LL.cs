namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOCurrency.cs, DOLookupExternal.cs, DOLookupInternal.cs name, each under its working value.
    /// </summary>
    internal static class LL
    {
        internal static string EMPTY => "";
        internal static string MASK_VEHICLE_SYMBOL => "{V}";
        internal static string MASK_WHOLESALER_SYMBOL => "{W}";
        internal static string MERGE_DELIMITER => "%";
        internal static string NO => "NO";
        internal static string VEHICLE_SYMBOL => "Vehicle";
        internal static string YES => "YES";
    }
}
