namespace Welvorio.Package.Core.BusinessRules.Helpers.ComputerVision
{
    /// <summary>
    /// Holder of the regular expressions that ComputerVisionHelper names.
    /// </summary>
    public static class RegularExpressionsStrings
    {
        public const string RegexCleanStartOfLine = "";
        public const string RegexDLicenceStripHeadersMotorVehicleLicence2018 = "";
        public const string RegexDateFull = "";
        public const string RegexNZPostCode = "";
        public const string RegexPersonNO = "";
        public const string RegexValidFullAU2 = "";
    }
}
