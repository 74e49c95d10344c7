/*
 * Supplies string values through parameterless static methods with short names, each returning
 * string.Empty on every call. Unlike a property holder, these must be invoked with parentheses, so
 * turning one into a property would break its call sites. Nothing is cached or shared between
 * calls, and no call depends on another having run first.
 */
namespace el
{
    /// <summary>
    /// Holder of the hidden strings that the data objects name; none is decoded here, each is empty.
    /// </summary>
    internal static class ez
    {
        internal static string A() => string.Empty;
        internal static string D() => string.Empty;
        /// <summary>
        /// DA and Da, DB and Db, and similar pairs are separate methods only because C# names are
        /// case-sensitive. A rename that ignores case would merge them.
        /// </summary>
        internal static string DA() => string.Empty;
        internal static string DB() => string.Empty;
        internal static string Da() => string.Empty;
        internal static string Db() => string.Empty;
        internal static string Do() => string.Empty;
        internal static string P() => string.Empty;
        internal static string W() => string.Empty;
        internal static string aH() => string.Empty;
        internal static string aP() => string.Empty;
        internal static string aQ() => string.Empty;
        internal static string aR() => string.Empty;
        internal static string aS() => string.Empty;
        internal static string aT() => string.Empty;
        internal static string aU() => string.Empty;
        internal static string aV() => string.Empty;
        internal static string aW() => string.Empty;
        internal static string aX() => string.Empty;
        internal static string ae() => string.Empty;
        internal static string ao() => string.Empty;
        internal static string ap() => string.Empty;
        internal static string aq() => string.Empty;
        internal static string ar() => string.Empty;
        /// <summary>
        /// The @ prefix lets the keyword as serve as a method name, and callers must write ez.@as()
        /// for the same reason.
        /// </summary>
        internal static string @as() => string.Empty;
        internal static string at() => string.Empty;
        internal static string au() => string.Empty;
        internal static string av() => string.Empty;
        internal static string aw() => string.Empty;
        internal static string bG() => string.Empty;
        internal static string bf() => string.Empty;
        internal static string bk() => string.Empty;
        internal static string cV() => string.Empty;
        internal static string cW() => string.Empty;
        internal static string cX() => string.Empty;
        internal static string cY() => string.Empty;
        internal static string cZ() => string.Empty;
        internal static string ck() => string.Empty;
        internal static string cu() => string.Empty;
        internal static string cv() => string.Empty;
        internal static string cw() => string.Empty;
        internal static string cx() => string.Empty;
        internal static string cy() => string.Empty;
        internal static string cz() => string.Empty;
        /// <summary>
        /// The list is in ordinal order, uppercase before lowercase, so the single-letter d follows
        /// the two-letter c group. The order only helps in finding a name.
        /// </summary>
        internal static string d() => string.Empty;
        internal static string dA() => string.Empty;
        internal static string ek() => string.Empty;
        internal static string o() => string.Empty;
    }
}
