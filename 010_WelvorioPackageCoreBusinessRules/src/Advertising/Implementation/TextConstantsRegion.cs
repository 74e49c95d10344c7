namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Holder of hidden texts of the Facebook advertising manager; each is empty.
    /// </summary>
    internal static class TextConstantsRegion
    {
        public const string DehumanizedString = "";
        public const string FacebookCantGetAccountWideReports = "";
        public const string FacebookFirstSlideNoActionException = "";
    }
}
