/*
 * Each accessor returns mjg's cached string at its own slot, or, when that slot is null, the
 * result of mjh for that slot and two fixed numbers.
 */
#pragma warning disable
namespace baa
{
    internal partial class bij
    {
        public static string Bsq() { return mjg[7365] ?? mjh(7365, 180100, 9); }
        public static string BsR() { return mjg[7366] ?? mjh(7366, 180109, 2); }
        public static string Bsr() { return mjg[7367] ?? mjh(7367, 180111, 36); }
        public static string BsS() { return mjg[7368] ?? mjh(7368, 180147, 9); }
        public static string Bss() { return mjg[7369] ?? mjh(7369, 180156, 36); }
    }
}
