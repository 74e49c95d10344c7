namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Graph API paths and result field names that the Facebook advertising manager uses. Paths
    /// are relative to the versioned Graph base url; the url formats take their values in the
    /// order the callers pass them.
    /// </summary>
    internal static class FacebookConstants
    {
        /// <summary>{0} ad account id (digits), {1} fields, {2} filter parameters.</summary>
        public const string URL_ACCOUNT_CAMPAIGNS = "act_{0}/campaigns?fields={1}{2}";
        /// <summary>{0} campaign id, {1} fields.</summary>
        public const string URL_CAMPAIGN_BY_ID = "{0}?fields={1}";
        /// <summary>{0} comma separated effective statuses.</summary>
        public const string URL_FILTERING_SETTINGS = "&effective_status={0}";

        /// <summary>{0} campaign id, {1} date from, {2} date to.</summary>
        public const string CriteriaRequestUrl = "{0}/insights?fields=campaign_id,spend,clicks,impressions&time_range={{\"since\":\"{1}\",\"until\":\"{2}\"}}";
        public const string CriteriaBatchRequestUrl = CriteriaRequestUrl;

        public const string GraphFacebookResultsDataName = "data";
        public const string GraphFacebookResultsErrorName = "error";
        public const string GraphFacebookResultAccountSpend = "spend";
        public const string GraphFacebookResultsClicks = "clicks";
        public const string GraphFacebookResultImpressionsName = "impressions";
        public const string GraphFacebookResultCampaignIdName = "campaign_id";
        public const string GraphFacebookResultCriteriaDateFromName = "date_start";
        public const string GraphFacebookResultCriteriaDateToName = "date_stop";

        public const string DefaultAdSetName = "Default ad set name";
        /// <summary>Slide links already carry the tracking tags of BuildVehicleUrl.</summary>
        public const string ApplyUtm = "Apply utm";
        public static readonly string[] TEST_CAMPAIGN_NAMES = new string[0];
    }
}
