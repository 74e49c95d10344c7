namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class ControlText
    {
        internal static string AdvertCompanyRequestStatusActive => "Advert company request status active";
        internal static string AdvertCompanyRequestStatusBlocked => "Advert company request status blocked";
        internal static string AdvertCompanyRequestStatusRequest => "Advert company request status request";
        internal static string AdvertDemoInterestNone => "Advert demo interest none";
        internal static string AdvertDemoLocationAll => "Advert demo location all";
    }
}
