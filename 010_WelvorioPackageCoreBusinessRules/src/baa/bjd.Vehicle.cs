namespace baa
{
    // The hidden strings that the vehicle rules (BRVehicle) read; each returns an empty string.
    internal partial class bjd
    {
        public static string OO() { return string.Empty; }
        public static string ON() { return string.Empty; }
        public static string OP() { return string.Empty; }
        public static string OQ() { return string.Empty; }
        public static string OR() { return string.Empty; }
        public static string Om() { return string.Empty; }
        public static string On() { return string.Empty; }
        public static string Op() { return string.Empty; }
        public static string Oq() { return string.Empty; }
    }
}
