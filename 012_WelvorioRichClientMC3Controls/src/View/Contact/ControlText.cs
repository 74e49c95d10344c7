namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class ControlText
    {
        internal static string AdvertCompanyRequestStatusActive => "Active";
        internal static string AdvertCompanyRequestStatusBlocked => "Blocked";
        internal static string AdvertCompanyRequestStatusRequest => "Requested";
        internal static string AdvertDemoInterestNone => "No interests selected";
        internal static string AdvertDemoLocationAll => "All locations";
    }
}
