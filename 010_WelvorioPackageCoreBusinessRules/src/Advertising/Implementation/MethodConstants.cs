namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Texts and Graph API names of the Facebook advertising manager. The response names are the
    /// Graph API's; the texts are plain words.
    /// </summary>
    internal static class MethodConstants
    {
        public const string FacebookResponseData = "data";
        public const string FacebookResponseId = "id";
        public const string FacebookRequestGetPages = "Facebook request get pages: {0}";

        public const string FacebookExceptionMissingPageId = "Facebook exception missing page id: {0}";
        public const string FacebookExceptionMissingCatalogId = "Facebook exception missing catalog id: {0}";

        public const string FacebookTextPrice = "Facebook text price: ";
        public const string FacebookTextPriceNone = "Facebook text price none";
        public const string FacebookTextNowOnSale = "Facebook text now on sale: {0}";
        public const string FacebookTextJustArrived = "Facebook text just arrived: {0}";
        public const string FacebookTextAvalaibleNow = "Facebook text avalaible now: {0}";
        public const string FacebookTextComingSoon = "Facebook text coming soon: {0}";
        public const string AdvertHeader4 = "Advert header 4: {0}, {1}, {2}";
    }
}
