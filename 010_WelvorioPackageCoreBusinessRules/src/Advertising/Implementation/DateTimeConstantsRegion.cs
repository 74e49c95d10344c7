namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Date formats of the Facebook advertising manager.
    /// </summary>
    internal static class DateTimeConstantsRegion
    {
        /// <summary>The Graph API's date form for report time ranges.</summary>
        public const string DateFormatBelgium = "yyyy-MM-dd";
    }
}
