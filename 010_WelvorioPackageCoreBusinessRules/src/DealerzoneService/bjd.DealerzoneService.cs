/*
 * Static accessors with no arguments and no state, so any number of calls, in any order and from
 * any thread, give identical results. Because the class is partial, other declarations in
 * namespace baa can add members to it.
 */
namespace baa
{
    // The hidden strings that the Dealerzone data contracts (ProductOrder_MBI.cs) read; each returns an empty string.
    internal partial class bjd
    {
        /// <summary>
        /// VP and Vp, like aKH and aKh below, differ only in letter case. C# names are
        /// case-sensitive, so each pair is two distinct members and a caller must match the case
        /// exactly.
        /// </summary>
        public static string VP() { return string.Empty; }
        public static string Vo() { return string.Empty; }
        public static string Vp() { return string.Empty; }
        public static string Vs() { return string.Empty; }
        /// <summary>
        /// These are methods, not const fields, so a result is not a compile-time constant. They
        /// cannot be used in attribute arguments, switch case labels or default parameter values.
        /// </summary>
        public static string aKH() { return string.Empty; }
        public static string aKI() { return string.Empty; }
        public static string aKJ() { return string.Empty; }
        public static string aKK() { return string.Empty; }
        public static string aKL() { return string.Empty; }
        public static string aKM() { return string.Empty; }
        public static string aKN() { return string.Empty; }
        public static string aKO() { return string.Empty; }
        public static string aKP() { return string.Empty; }
        public static string aKQ() { return string.Empty; }
        public static string aKR() { return string.Empty; }
        public static string aKS() { return string.Empty; }
        public static string aKT() { return string.Empty; }
        public static string aKU() { return string.Empty; }
        public static string aKV() { return string.Empty; }
        public static string aKW() { return string.Empty; }
        public static string aKX() { return string.Empty; }
        public static string aKY() { return string.Empty; }
        public static string aKh() { return string.Empty; }
        public static string aKi() { return string.Empty; }
        public static string aKj() { return string.Empty; }
        public static string aKk() { return string.Empty; }
        public static string aKl() { return string.Empty; }
        public static string aKm() { return string.Empty; }
        public static string aKn() { return string.Empty; }
        public static string aKo() { return string.Empty; }
        public static string aKp() { return string.Empty; }
        public static string aKq() { return string.Empty; }
        public static string aKr() { return string.Empty; }
        public static string aKs() { return string.Empty; }
        public static string aKt() { return string.Empty; }
        public static string aKu() { return string.Empty; }
        public static string aKv() { return string.Empty; }
        public static string aKw() { return string.Empty; }
        public static string aKx() { return string.Empty; }
        /// <summary>
        /// aig and aih stand apart from the aK run in name only; their bodies match every other
        /// member here.
        /// </summary>
        public static string aig() { return string.Empty; }
        public static string aih() { return string.Empty; }
    }
}
