namespace Welvorio.RichClient.MC3Controls.Language
{
    /// <summary>
    /// Holder of the notification screen's hidden texts, whose resource file is not in the
    /// source: every text is empty. The exclude-type protocol and the command are identifiers that
    /// the code compares, so they carry their own names.
    /// </summary>
    internal static class Language
    {
        internal static class PCNotificationParent
        {
            internal const string SubmitPage = "SubmitPage";
        }

        internal enum OperationNotification
        {
            ExcludeTypeAllScreen
        }

        internal static class NotificationForm
        {
            internal static string FRM_CAPTION => string.Empty;
            internal static string LBL_MESSAGE => string.Empty;
            internal static string QUE_EXCLUDE_NOTIFICATIONS => string.Empty;
            internal static string QUE_EXCLUDE_NOTIFICATIONS_TYPE => string.Empty;
            internal const string PROTOCOL_NOTIFICATION_EXCLUDETYPE = "notification-excludetype:";
        }
    }
}
