using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>
    /// Commands of the reminder dialog: its buttons raise them and its ExecuteCommand compares them.
    /// Where 014's ViewCommands has the task command, the value is that one's.
    /// </summary>
    internal static class GlobalCommands
    {
        internal const string EditContactButtonClick = "ReminderEditContact";
        internal const string EditVehicleButtonClick = "ReminderEditVehicle";
        internal const string EditSaleButtonClick = "ReminderEditSale";
        internal const string Dismiss = ViewCommands.TaskDismissAll;
        internal const string ExitButtonClick = ViewCommands.TaskDismiss;
        internal const string Properties = ViewCommands.TaskEdit;
        internal const string Snooze = ViewCommands.TaskSnooze;
        internal const string Open = "ReminderOpenTask";
    }

    /// <summary>The reminder dialog's complete commands: complete at once, or through the task's work window.</summary>
    internal static class TaskResultCommands
    {
        internal const string Complete = ViewCommands.TaskComplete;
        internal const string CompleteWindow = "TaskCompleteWindow";
    }
}
