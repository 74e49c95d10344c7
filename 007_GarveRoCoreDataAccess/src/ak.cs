namespace ai
{
    /// <summary>
    /// Holder of the hidden strings of GarveRo.Core.DataAccess. None is decoded: each returns an
    /// empty string.
    /// </summary>
    internal static class ak
    {
        public static string I() { return string.Empty; }
        public static string aH() { return string.Empty; }
        public static string ah() { return string.Empty; }
    }
}
