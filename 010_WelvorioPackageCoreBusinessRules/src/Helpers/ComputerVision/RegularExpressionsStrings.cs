/*
 * Keeps regular-expression patterns as public const strings, so they are compile-time constants
 * usable in attribute arguments.
 */
namespace Welvorio.Package.Core.BusinessRules.Helpers.ComputerVision
{
    /// <summary>
    /// Holder of the regular expressions that ComputerVisionHelper names.
    /// </summary>
    public static class RegularExpressionsStrings
    {
        public const string RegexCleanStartOfLine = "";
        public const string RegexDLicenceStripHeadersMotorVehicleLicence2018 = "";
        /// <summary>
        /// Unanchored; the two separators need not match each other.
        /// </summary>
        public const string RegexDateFull = "\\d{1,2}[/.-]\\d{1,2}[/.-]\\d{4}";
        /// <summary>
        /// Unanchored, so in 12345 it matches 1234.
        /// </summary>
        public const string RegexNZPostCode = "\\d{4}";
        public const string RegexPersonNO = "";
        public const string RegexValidFullAU2 = "";
    }
}
