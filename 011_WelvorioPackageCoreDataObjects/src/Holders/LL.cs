namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOCurrency.cs, DOLookupExternal.cs, DOLookupInternal.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class LL
    {
        internal static string EMPTY => string.Empty;
        internal static string MASK_VEHICLE_SYMBOL => string.Empty;
        internal static string MASK_WHOLESALER_SYMBOL => string.Empty;
        internal static string MERGE_DELIMITER => string.Empty;
        internal static string NO => string.Empty;
        internal static string VEHICLE_SYMBOL => string.Empty;
        internal static string YES => string.Empty;
    }
}
