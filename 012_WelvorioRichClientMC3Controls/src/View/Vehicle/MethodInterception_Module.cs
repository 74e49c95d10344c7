/*
 * Twenty-three parameterless static methods, each returning string.Empty on every call. The class
 * keeps no state, so call order and threading never change a result.
 */
namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>
    /// Holder of the hidden strings that MachineExterior.cs and MachineInterior.cs name; none is
    /// decoded here, each is empty.
    /// </summary>
    internal static class MethodInterception_Module
    {
        /// <summary>
        /// These methods are internal, so they can be called only from inside this assembly, and
        /// each call returns the same value.
        /// </summary>
        internal static string A() => string.Empty;
        internal static string A1() => string.Empty;
        internal static string A2() => string.Empty;
        internal static string A3() => string.Empty;
        internal static string A4() => string.Empty;
        internal static string A5() => string.Empty;
        internal static string A6() => string.Empty;
        internal static string A7() => string.Empty;
        internal static string A8() => string.Empty;
        internal static string A9() => string.Empty;
        internal static string B() => string.Empty;
        /// <summary>
        /// The O series runs from O1 to O12 with no bare O, whereas the A series starts with a bare
        /// A followed by A1 to A9.
        /// </summary>
        internal static string O1() => string.Empty;
        internal static string O2() => string.Empty;
        internal static string O3() => string.Empty;
        internal static string O4() => string.Empty;
        internal static string O5() => string.Empty;
        internal static string O6() => string.Empty;
        internal static string O7() => string.Empty;
        internal static string O8() => string.Empty;
        internal static string O9() => string.Empty;
        internal static string O10() => string.Empty;
        internal static string O11() => string.Empty;
        internal static string O12() => string.Empty;
    }
}
