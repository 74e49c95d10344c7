/*
 * Adds to the partial class bjd a set of parameterless static string methods; they hold no state,
 * so they may be called in any order and from any thread.
 */
namespace baa
{
    // The hidden strings that the Dealerbase listing agent and its API client read; each returns an empty string.
    internal partial class bjd
    {
        public static string BGZ() { return string.Empty; }
        public static string Bga() { return string.Empty; }
        /// <summary>
        /// E here and e further down are two separate members, because C# names are case-sensitive;
        /// any renaming or lookup that ignores case would merge them.
        /// </summary>
        public static string E() { return string.Empty; }
        public static string F() { return string.Empty; }
        /// <summary>
        /// Ou sits beside the O-names declared in the vehicle part of bjd (OO, Om and others); the
        /// compiler rejects a name declared twice across the parts of a partial class, so any new
        /// name must be checked against every part.
        /// </summary>
        public static string Ou() { return string.Empty; }
        public static string SG() { return string.Empty; }
        /// <summary>
        /// aIH and aIh differ only in the case of the last letter and are distinct methods.
        /// </summary>
        public static string aIH() { return string.Empty; }
        public static string aIh() { return string.Empty; }
        public static string aLd() { return string.Empty; }
        public static string aLe() { return string.Empty; }
        public static string aLf() { return string.Empty; }
        public static string aPL() { return string.Empty; }
        public static string aPt() { return string.Empty; }
        public static string aT() { return string.Empty; }
        public static string aWY() { return string.Empty; }
        /// <summary>
        /// aZF pairs with azF, and aZf with azf, by letter case alone; changing one of them leaves
        /// the other in place, so edits must name the exact spelling.
        /// </summary>
        public static string aZF() { return string.Empty; }
        public static string aZG() { return string.Empty; }
        public static string aZI() { return string.Empty; }
        public static string aZK() { return string.Empty; }
        public static string aZR() { return string.Empty; }
        public static string aZU() { return string.Empty; }
        public static string aZV() { return string.Empty; }
        public static string aZW() { return string.Empty; }
        public static string aZX() { return string.Empty; }
        public static string aZY() { return string.Empty; }
        public static string aZZ() { return string.Empty; }
        public static string aZf() { return string.Empty; }
        public static string aZg() { return string.Empty; }
        public static string aZh() { return string.Empty; }
        public static string aZi() { return string.Empty; }
        public static string aZo() { return string.Empty; }
        public static string aZu() { return string.Empty; }
        public static string aZv() { return string.Empty; }
        public static string aZw() { return string.Empty; }
        public static string aZx() { return string.Empty; }
        public static string aZy() { return string.Empty; }
        /// <summary>
        /// aZz and aZZ differ only by case, as do the other case pairs in this class.
        /// </summary>
        public static string aZz() { return string.Empty; }
        public static string azA() { return string.Empty; }
        public static string azB() { return string.Empty; }
        public static string azC() { return string.Empty; }
        public static string azD() { return string.Empty; }
        public static string azE() { return string.Empty; }
        public static string azF() { return string.Empty; }
        public static string aza() { return string.Empty; }
        public static string azb() { return string.Empty; }
        public static string azc() { return string.Empty; }
        public static string azd() { return string.Empty; }
        public static string aze() { return string.Empty; }
        public static string azf() { return string.Empty; }
        public static string bv() { return string.Empty; }
        public static string e() { return string.Empty; }
    }
}
