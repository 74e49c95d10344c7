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
        // The business rules' (010) names of the commands above, which they test bit by bit: a read notification
        // is expanded, a closed one dismissed (Home dismisses on Ignore and Abort), an actioned one's action run.
        ActionInvokeAction = Action,
        ActionMarkAsClosed = Dismiss,
        ActionMarkAsRead = Expand,
        // Members that Home (015) names, on bits of their own.
        Snoozed = 0x80,
        UnRead = 0x100
    }
}
