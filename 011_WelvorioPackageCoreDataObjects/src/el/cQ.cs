/*
 * Provides a fixed set of read-only static string properties under short names for the data
 * objects to read. Each getter is an expression body with no backing field. The class therefore
 * holds no state, needs no setup or call order, and gives the same result whichever thread reads
 * it.
 */
namespace el
{
    /// <summary>
    /// Holder of the hidden strings that the data objects name; none is decoded here, each is empty.
    /// </summary>
    internal static class cQ
    {
        /// <summary>
        /// Every member has the same shape, a getter returning string.Empty. A new member must be a
        /// property too, because callers read these without parentheses.
        /// </summary>
        internal static string A => string.Empty;
        internal static string BA => string.Empty;
        internal static string BB => string.Empty;
        internal static string BC => string.Empty;
        internal static string BD => string.Empty;
        internal static string BE => string.Empty;
        internal static string BF => string.Empty;
        internal static string BG => string.Empty;
        internal static string BH => string.Empty;
        internal static string BI => string.Empty;
        internal static string BJ => string.Empty;
        internal static string BK => string.Empty;
        internal static string BL => string.Empty;
        internal static string BM => string.Empty;
        internal static string BN => string.Empty;
        internal static string BO => string.Empty;
        /// <summary>
        /// From here the names differ from the BA to BO group only by letter case. C# treats Ba and
        /// BA as two members, so a rename or tool that ignores case would make them collide.
        /// </summary>
        internal static string Ba => string.Empty;
        internal static string Bb => string.Empty;
        internal static string Bc => string.Empty;
        internal static string Bd => string.Empty;
        internal static string Be => string.Empty;
        internal static string Bf => string.Empty;
        internal static string Bg => string.Empty;
        internal static string Bh => string.Empty;
        internal static string Bi => string.Empty;
        internal static string Bj => string.Empty;
        internal static string Bk => string.Empty;
        internal static string Bl => string.Empty;
        internal static string Bm => string.Empty;
        internal static string Bn => string.Empty;
        internal static string Bo => string.Empty;
        /// <summary>
        /// The members are in ordinal order, uppercase before lowercase, which only helps in
        /// finding a name and has no effect on behaviour.
        /// </summary>
        internal static string G => string.Empty;
        internal static string N => string.Empty;
        internal static string O => string.Empty;
        internal static string P => string.Empty;
        internal static string Q => string.Empty;
        internal static string R => string.Empty;
        internal static string S => string.Empty;
        internal static string T => string.Empty;
        internal static string U => string.Empty;
        internal static string W => string.Empty;
    }
}
