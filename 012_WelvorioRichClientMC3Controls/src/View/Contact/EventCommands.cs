using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Command identifiers that the company overview raises to its form (015 CompanyForm, which compares
    /// them under its own names): the ViewCommands of the same commands. The Add button makes a new
    /// employee, or (without the delete right) links an existing one; the referral method's add-new; a
    /// company found by its number, whose addresses the form takes.
    /// </summary>
    public static class EventCommands
    {
        public const string AddNewEmployee = ViewCommands.ContactEmployeeAdd;
        public const string AddCampaignTask = ViewCommands.ContactEmployeeFind;
        public const string RemoveEmployee = ViewCommands.ContactEmployeeRemove;
        public const string CompanyChanged = ViewCommands.ContactReferralMethodAddNew;
        public const string AutocompleteSelected = ViewCommands.ContactRefreshAddresses;
    }
}
