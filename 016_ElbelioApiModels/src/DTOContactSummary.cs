using System;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// ContactSummary
    /// </summary>
    public class DTOContactSummary
    {
        /// <summary>
        /// Initializes a new instance of the DTOContactSummary class.
        /// </summary>
        public DTOContactSummary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOContactSummary class.
        /// </summary>
        /// <param name="contactId">The ContactID.</param>
        /// <param name="contactClass">Classification of the Contact
        /// (DEALER, PERSONAL, COMPANY).</param>
        /// <param name="contactType">The contact type (LEAD, CUSTOMER,
        /// SUPPLIER, AUCTIONEER).</param>
        /// <param name="name">The Name of the contact(i.e. First + Last or
        /// Company/Dealer Name) .</param>
        /// <param name="firstName">First name of the Contact.</param>
        /// <param name="lastName">Last Name of the contact.</param>
        /// <param name="initials">Initials of the contact.</param>
        /// <param name="mobile">The mobile phone number.</param>
        /// <param name="phone">The phone number.</param>
        /// <param name="otherPhone">Other phone number.</param>
        /// <param name="primaryEmail">Primary email of the contact.</param>
        /// <param name="displayName">Display name including title (not
        /// returned on POST requests).</param>
        /// <param name="opportunityCount">Opportunities count of the
        /// contact.</param>
        /// <param name="active">Active flag of the contact.</param>
        public DTOContactSummary(System.Guid? contactId = default(System.Guid?), string contactClass = default(string), string contactType = default(string), string name = default(string), string firstName = default(string), string lastName = default(string), string initials = default(string), string mobile = default(string), string phone = default(string), string otherPhone = default(string), string primaryEmail = default(string), string displayName = default(string), int? opportunityCount = default(int?), bool? active = default(bool?))
        {
            // Short form of a contact. Its key is ContactId, unlike DTOContactResult, which uses
            // Id for the same role.
            ContactId = contactId;
            ContactClass = contactClass;
            ContactType = contactType;
            Name = name;
            FirstName = firstName;
            LastName = lastName;
            Initials = initials;
            Mobile = mobile;
            Phone = phone;
            OtherPhone = otherPhone;
            PrimaryEmail = primaryEmail;
            // DisplayName has a private setter, so only this constructor or deserialization can
            // set it. It is not returned on POST.
            DisplayName = displayName;
            OpportunityCount = opportunityCount;
            // Active is a nullable bool, so a response that omits the flag gives null rather than
            // false. Callers must not treat null as inactive.
            Active = active;
        }

        /// <summary>
        /// Gets or sets the ContactID
        /// </summary>
        [JsonProperty(PropertyName = "contactId")]
        public System.Guid? ContactId { get; set; }

        /// <summary>
        /// Gets or sets classification of the Contact (DEALER, PERSONAL,
        /// COMPANY)
        /// </summary>
        [JsonProperty(PropertyName = "contactClass")]
        public string ContactClass { get; set; }

        /// <summary>
        /// Gets or sets the contact type (LEAD, CUSTOMER, SUPPLIER,
        /// AUCTIONEER)
        /// </summary>
        [JsonProperty(PropertyName = "contactType")]
        public string ContactType { get; set; }

        /// <summary>
        /// Gets or sets the Name of the contact(i.e. First + Last or
        /// Company/Dealer Name) 
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets first name of the Contact
        /// </summary>
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets last Name of the contact
        /// </summary>
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets initials of the contact
        /// </summary>
        [JsonProperty(PropertyName = "initials")]
        public string Initials { get; set; }

        /// <summary>
        /// Gets or sets the mobile phone number
        /// </summary>
        [JsonProperty(PropertyName = "mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// Gets or sets the phone number
        /// </summary>
        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets other phone number
        /// </summary>
        [JsonProperty(PropertyName = "otherPhone")]
        public string OtherPhone { get; set; }

        /// <summary>
        /// Gets or sets primary email of the contact
        /// </summary>
        [JsonProperty(PropertyName = "primaryEmail")]
        public string PrimaryEmail { get; set; }

        /// <summary>
        /// Gets display name including title (not returned on POST requests)
        /// </summary>
        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; private set; }

        /// <summary>
        /// Gets or sets opportunities count of the contact
        /// </summary>
        [JsonProperty(PropertyName = "opportunityCount")]
        public int? OpportunityCount { get; set; }

        /// <summary>
        /// Gets or sets active flag of the contact
        /// </summary>
        [JsonProperty(PropertyName = "active")]
        public bool? Active { get; set; }
    }
}
