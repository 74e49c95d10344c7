namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Holder of named texts of the Facebook advertising manager, each under its working value.
    /// </summary>
    internal static class TextConstantsRegion
    {
        public const string DehumanizedString = "Dehumanized string: {0}, {1}, {2}";
        public const string FacebookCantGetAccountWideReports = "Facebook cant get account wide reports";
        public const string FacebookFirstSlideNoActionException = "Facebook first slide no action exception: {0}, {1}";
    }
}
