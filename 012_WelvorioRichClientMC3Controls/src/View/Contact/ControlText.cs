namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of hidden texts whose resource file is not in the source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class ControlText
    {
        internal static string AdvertCompanyRequestStatusActive => string.Empty;
        internal static string AdvertCompanyRequestStatusBlocked => string.Empty;
        internal static string AdvertCompanyRequestStatusRequest => string.Empty;
        internal static string AdvertDemoInterestNone => string.Empty;
        internal static string AdvertDemoLocationAll => string.Empty;
    }
}
