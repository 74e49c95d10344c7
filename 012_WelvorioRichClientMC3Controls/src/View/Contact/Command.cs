using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Command identifiers of the contact views: the spouse and employer commands, the referral
    /// method's add-new (Add20) and the company found by its number (ItemCreateCompany, whose addresses
    /// the form takes) hold 014's ViewCommands values, which the contact form compares; the others
    /// carry their own names.
    /// </summary>
    internal static class Command
    {
        internal const string Add20 = ViewCommands.ContactReferralMethodAddNew;
        internal const string AddEmployer = ViewCommands.ContactEmployerAdd;
        internal const string AddSpouse = ViewCommands.ContactSpouseAdd;
        internal const string EditEmployer = ViewCommands.ContactEmployerEdit;
        internal const string EditSpouse = ViewCommands.ContactSpouseEdit;
        internal const string FindEmployer = ViewCommands.ContactEmployerFind;
        internal const string FindSpouse = ViewCommands.ContactSpouseFind;
        internal const string ItemCreateCompany = ViewCommands.ContactRefreshAddresses;
        internal const string RemoveEmployer = ViewCommands.ContactEmployerRemove;
        internal const string RemoveSpouse = ViewCommands.ContactSpouseRemove;
    }
}
