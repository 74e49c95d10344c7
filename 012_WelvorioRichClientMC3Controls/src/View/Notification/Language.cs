namespace Welvorio.RichClient.MC3Controls.Language
{
    /// <summary>
    /// Holder of the notification screen's texts, whose resource file is not in the
    /// source: every text holds what its name says. The exclude-type protocol and the command are identifiers that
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
            internal static string FRM_CAPTION => "Notifications";
            internal static string LBL_MESSAGE => "{0} ({1})";
            internal static string QUE_EXCLUDE_NOTIFICATIONS => "Exclude notifications";
            internal static string QUE_EXCLUDE_NOTIFICATIONS_TYPE => "Exclude notifications of type {0}?";
            internal const string PROTOCOL_NOTIFICATION_EXCLUDETYPE = "notification-excludetype:";
        }
    }
}
