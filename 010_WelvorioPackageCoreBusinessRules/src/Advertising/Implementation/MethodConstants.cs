namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Texts and Graph API names of the Facebook advertising manager. The response names are the
    /// Graph API's; the hidden texts are empty.
    /// </summary>
    internal static class MethodConstants
    {
        public const string FacebookResponseData = "data";
        public const string FacebookResponseId = "id";
        public const string FacebookRequestGetPages = "";

        public const string FacebookExceptionMissingPageId = "";
        public const string FacebookExceptionMissingCatalogId = "";

        public const string FacebookTextPrice = "";
        public const string FacebookTextPriceNone = "";
        public const string FacebookTextNowOnSale = "";
        public const string FacebookTextJustArrived = "";
        public const string FacebookTextAvalaibleNow = "";
        public const string FacebookTextComingSoon = "";
        public const string AdvertHeader4 = "";
    }
}
