using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>Commands that the caravan interior view raises to its host and receives back in Bind; the colour add-new holds the ViewCommands value the vehicle form compares.</summary>
    internal static class VisualEvents
    {
        internal const string VISUAL_EVENT_INTERIOR_COLOR_ADDED = ViewCommands.VehicleIntColor1AddNew;
        internal const string VISUAL_EVENT_UPDATE_UI = "VISUAL_EVENT_UPDATE_UI";
    }
}
