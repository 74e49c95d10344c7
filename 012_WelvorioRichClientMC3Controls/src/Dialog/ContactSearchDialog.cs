using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more contacts of the given contact and company types; SelectedCustomerIds holds their ids.
    /// </summary>
    public class ContactSearchDialog : GeneralSearchDialog
    {
        public ContactSearchDialog(ApplicationUserContext userContext)
            : this(userContext, ContactType.Undefined, ContactType.Undefined)
        {
        }

        public ContactSearchDialog(ApplicationUserContext userContext, ContactType contactType, ContactType companyType)
            : base(userContext, null, "Contacts", new BFCompany(userContext).SearchContacts(ContactView.Search, string.Empty, contactType, companyType))
        {
            CanAddContactType = contactType;
        }

        public event CreateFormCommandInvokedEventHandler CreateFormCommandInvoked;

        public bool CanAddContact { get; set; }

        public ContactType CanAddContactType { get; set; }

        public System.Guid[] SelectedCustomerIds
        {
            get { return SelectedIds; }
        }
    }
}
