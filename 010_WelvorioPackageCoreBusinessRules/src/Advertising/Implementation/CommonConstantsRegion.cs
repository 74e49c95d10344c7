namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Holder of named separator strings of the Facebook advertising manager, each under its working value.
    /// </summary>
    internal static class CommonConstantsRegion
    {
        public const string HyphenSeparator = "-";
        public const string UnderscoreSeparator = "_";
    }
}
