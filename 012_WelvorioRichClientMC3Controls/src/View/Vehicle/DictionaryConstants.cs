using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>Commands that the boat interior view raises to its host and receives back in Bind; the colour add-new takes the vehicle form's name (UIMenuItems).</summary>
    internal static class DictionaryConstants
    {
        internal const string CmdPostCreate = UIMenuItems.InteriorColourNew;
        internal const string CmdUpdate = "CmdUpdate";
    }
}
