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

        public const string FacebookExceptionMissingPageId = "The Facebook page ID of {0} is not set.";
        public const string FacebookExceptionMissingCatalogId = "The Facebook catalogue of {0} cannot be found: its Facebook page ID is not set.";

        public const string FacebookTextPrice = "Price: ";
        public const string FacebookTextPriceNone = "Price on request";
        public const string FacebookTextNowOnSale = "Now on sale at {0}!";
        public const string FacebookTextJustArrived = "Just arrived at {0}!";
        public const string FacebookTextAvalaibleNow = "Available now at {0}!";
        public const string FacebookTextComingSoon = "Coming soon to {0}!";
        public const string AdvertHeader4 = "{0} {1}: {2}";
    }
}
