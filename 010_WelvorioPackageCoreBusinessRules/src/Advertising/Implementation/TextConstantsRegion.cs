namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Holder of named texts of the Facebook advertising manager, each under its working value.
    /// </summary>
    internal static class TextConstantsRegion
    {
        public const string DehumanizedString = "Dehumanized string: {0}, {1}, {2}";
        public const string FacebookCantGetAccountWideReports = "Facebook gives no account-wide reports; the reports are read per advert.";
        public const string FacebookFirstSlideNoActionException = "The first slide of advert {0} (vehicle {1}) has no image.";
    }
}
