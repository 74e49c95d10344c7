namespace ia
{
    /// <summary>
    /// Holder of the strings that Properties/Resources.cs and Cryptography/Hashing.cs hide behind
    /// these calls. The strings are not in the source, so each call gives an empty string.
    /// </summary>
    internal static class iv
    {
        internal static string gu() { return string.Empty; }
        internal static string gV() { return string.Empty; }
        internal static string gv() { return string.Empty; }
        internal static string gW() { return string.Empty; }
        internal static string gw() { return string.Empty; }
        internal static string gX() { return string.Empty; }
        internal static string gx() { return string.Empty; }
        internal static string gY() { return string.Empty; }
        internal static string gy() { return string.Empty; }
        internal static string gZ() { return string.Empty; }
        internal static string gz() { return string.Empty; }
        internal static string HA() { return string.Empty; }
        internal static string Ha() { return string.Empty; }
        internal static string HB() { return string.Empty; }
        internal static string Hb() { return string.Empty; }
        internal static string HC() { return string.Empty; }
        internal static string Hc() { return string.Empty; }
    }
}
