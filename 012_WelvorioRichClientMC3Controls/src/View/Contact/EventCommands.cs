namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Command identifiers that the company overview raises to its form; each carries its own name,
    /// and the company form compares them under its own names.
    /// </summary>
    public static class EventCommands
    {
        public const string AddNewEmployee = "AddNewEmployee";
        public const string AddCampaignTask = "AddCampaignTask";
        public const string RemoveEmployee = "RemoveEmployee";
        public const string CompanyChanged = "CompanyChanged";
        public const string AutocompleteSelected = "AutocompleteSelected";
    }
}
