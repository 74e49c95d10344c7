namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>Commands that the boat interior view raises to its host and receives back in Bind.</summary>
    internal static class DictionaryConstants
    {
        internal const string CmdPostCreate = "CmdPostCreate";
        internal const string CmdUpdate = "CmdUpdate";
    }
}
