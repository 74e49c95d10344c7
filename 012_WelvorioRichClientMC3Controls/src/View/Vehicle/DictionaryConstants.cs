using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>Commands that the boat interior view raises to its host and receives back in Bind; the colour add-new holds the ViewCommands value the vehicle form compares.</summary>
    internal static class DictionaryConstants
    {
        internal const string CmdPostCreate = ViewCommands.VehicleIntColor1AddNew;
        internal const string CmdUpdate = "CmdUpdate";
    }
}
