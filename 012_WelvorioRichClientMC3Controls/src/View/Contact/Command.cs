namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Command identifiers of the contact views; each carries its own name, so that they stay distinct.
    /// </summary>
    internal static class Command
    {
        internal const string Add20 = "Add20";
        internal const string AddEmployer = "AddEmployer";
        internal const string AddSpouse = "AddSpouse";
        internal const string EditEmployer = "EditEmployer";
        internal const string EditSpouse = "EditSpouse";
        internal const string FindEmployer = "FindEmployer";
        internal const string FindSpouse = "FindSpouse";
        internal const string ItemCreateCompany = "ItemCreateCompany";
        internal const string RemoveEmployer = "RemoveEmployer";
        internal const string RemoveSpouse = "RemoveSpouse";
    }
}
