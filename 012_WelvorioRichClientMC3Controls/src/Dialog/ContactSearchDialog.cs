using System;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more contacts of the given contact and company types in the contact search view
    /// (ContactSearch, searched by a typed text); SelectedCustomerIds holds their ids on OK.
    /// </summary>
    public class ContactSearchDialog : TextSearchDialog
    {
        private readonly ContactSearch searchView;

        public ContactSearchDialog(ApplicationUserContext userContext)
            : this(userContext, ContactType.Undefined, ContactType.Undefined)
        {
        }

        public ContactSearchDialog(ApplicationUserContext userContext, ContactType contactType, ContactType companyType)
            : this(userContext, new ContactSearch { ContactType = contactType, CompanyType = companyType })
        {
            CanAddContactType = contactType;
        }

        private ContactSearchDialog(ApplicationUserContext userContext, ContactSearch searchView)
            : base(userContext, null, "Contacts", searchView, () => null, null)
        {
            this.searchView = searchView;
            SelectedCustomerIds = new Guid[0];
        }

        public bool CanAddContact { get; set; }

        public ContactType CanAddContactType { get; set; }

        public Guid[] SelectedCustomerIds { get; private set; }

        /// <summary>Takes the highlighted contacts' ids.</summary>
        protected override void FillFormData(DOBase dataObject)
        {
            base.FillFormData(dataObject);
            SelectedCustomerIds = this.searchView.SelectedContactIds;
        }
    }
}
