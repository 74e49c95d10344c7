/*
 * Exposes a fixed set of parameterless static text getters in the MC3Control.Resources namespace,
 * which callers reach by importing that namespace. There is no state, lookup or cache, so calls in
 * any order return the same literal.
 */
namespace Welvorio.RichClient.MC3Control.Resources
{
    /// <summary>
    /// Holder of the hidden texts that the letter and drive system wizards name; none is decoded here, each is empty.
    /// </summary>
    internal static class ResourceUtilities
    {
        /// <summary>
        /// The number in each method name is kept as it stands and is not interpreted here. The
        /// numbers are not in order, so find a getter by its exact name rather than by its
        /// position.
        /// </summary>
        public static string GetText48() => "";
        public static string GetText1369() => "";
        public static string GetText1546() => "";
        public static string GetText1547() => "";
        public static string GetText1550() => "";
        public static string GetText1551() => "";
        public static string GetText5() => "";
        public static string GetText6() => "";
        public static string GetText7() => "";
        public static string GetText14() => "";
        public static string GetText22() => "";
        public static string GetText23() => "";
        public static string GetText24() => "";
        public static string GetText32() => "";
        public static string GetText35() => "";
        public static string GetText46() => "";
        public static string GetText47() => "";
        public static string GetText235() => "";
        public static string GetText236() => "";
        public static string GetText246() => "";
        public static string GetText249() => "";
        public static string GetText283() => "";
        public static string GetText285() => "";
        public static string GetText308() => "";
        public static string GetText379() => "";
        public static string GetText394() => "";
        public static string GetText395() => "";
        public static string GetText396() => "";
        public static string GetText397() => "";
        public static string GetText401() => "";
        public static string GetText402() => "";
        /// <summary>
        /// The class is internal, so only code in this assembly can call these getters. Renaming or
        /// removing one affects only callers compiled with it.
        /// </summary>
        public static string GetText1037() => "";
        public static string GetText1238() => "";
        public static string GetText1348() => "";
    }
}
