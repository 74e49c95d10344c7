/*
 * Adds parameterless static methods to the partial class ado; each one returns an empty string
 * literal and reads no state, so callers may call any of them in any order and as often as they
 * like.
 */
namespace abw
{
    /// <summary>Hidden texts that the administration dialogs and wizards (A–L) name; each returns an empty string.</summary>
    internal partial class ado
    {
        public static string aAA() => "";
        public static string aAB() => "";
        public static string aAC() => "";
        public static string aAD() => "";
        public static string aAE() => "";
        public static string aAF() => "";
        public static string aAG() => "";
        public static string aAH() => "";
        public static string aAI() => "";
        public static string aAJ() => "";
        /// <summary>
        /// C# names are case-sensitive, so aAa through aAj are separate members from aAA through
        /// aAJ above; a new name that differs from an existing one only by case is still a distinct
        /// member.
        /// </summary>
        public static string aAa() => "";
        public static string aAb() => "";
        public static string aAc() => "";
        public static string aAd() => "";
        public static string aAe() => "";
        public static string aAf() => "";
        public static string aAg() => "";
        public static string aAh() => "";
        public static string aAi() => "";
        public static string aAj() => "";
        public static string fg() => "";
        public static string fj() => "";
        public static string hd() => "";
        public static string zZ() => "";
        public static string zy() => "";
        public static string zz() => "";
    }
}
