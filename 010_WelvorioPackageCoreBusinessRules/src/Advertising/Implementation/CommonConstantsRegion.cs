namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Holder of hidden separator strings of the Facebook advertising manager; each is empty.
    /// </summary>
    internal static class CommonConstantsRegion
    {
        public const string HyphenSeparator = "";
        public const string UnderscoreSeparator = "";
    }
}
