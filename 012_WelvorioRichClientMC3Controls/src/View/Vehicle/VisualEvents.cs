using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>Commands that the caravan interior view raises to its host and receives back in Bind; the colour add-new takes the vehicle form's name (UIMenuItems).</summary>
    internal static class VisualEvents
    {
        internal const string VISUAL_EVENT_INTERIOR_COLOR_ADDED = UIMenuItems.InteriorColourNew;
        internal const string VISUAL_EVENT_UPDATE_UI = "VISUAL_EVENT_UPDATE_UI";
    }
}
