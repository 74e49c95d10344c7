namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>Commands that the caravan interior view raises to its host and receives back in Bind.</summary>
    internal static class VisualEvents
    {
        internal const string VISUAL_EVENT_INTERIOR_COLOR_ADDED = "VISUAL_EVENT_INTERIOR_COLOR_ADDED";
        internal const string VISUAL_EVENT_UPDATE_UI = "VISUAL_EVENT_UPDATE_UI";
    }
}
