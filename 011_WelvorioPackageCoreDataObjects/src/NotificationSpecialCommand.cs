namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The values are bit values, with 0x2 and 0x4 unused, but the enum has no Flags attribute.
    /// </summary>
    public enum NotificationSpecialCommand
    {
        None = 0x0,
        Expand = 0x1,
        Dismiss = 0x8,
        DismissCategory = 0x10,
        Help = 0x20,
        Action = 0x40,
        // Members that the business rules (010) name.
        ActionInvokeAction,
        ActionMarkAsClosed,
        ActionMarkAsRead,
        // Members that Home (015) names.
        Snoozed,
        UnRead
    }
}
