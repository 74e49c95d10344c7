namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    internal static partial class Command
    {
        /// <summary>Command name of a list row refresh, which the vehicle tab (TabVehicles) drops when it carries no id.</summary>
        internal const string UpdateResultItem = "UpdateResultItem";
    }
}
