using System;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Contact record as sent to and returned by the service. Every field is nullable, so a value
    /// left unset is sent or read as null rather than a default such as zero or false.
    /// </summary>
    public class DTOContactResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOContactResult class.
        /// </summary>
        public DTOContactResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOContactResult class.
        /// </summary>
        /// <param name="contactClass">The contact class (DEALER,
        /// COMPANY or PERSONAL).</param>
        /// <param name="contactType">Optional Argument.
        /// The contact type (LEAD,CUSTOMER,SUPPLIER or AUCTIONEER).</param>
        /// <param name="name">The name of the contact (First + Last or the
        /// Company/Dealer name).</param>
        /// <param name="firstName">The first name of the contact.</param>
        /// <param name="lastName">The last name of the contact.</param>
        /// <param name="legalName">The legal name of the company or
        /// dealer.</param>
        /// <param name="mobile">The mobile phone number.</param>
        /// <param name="primaryEmail">The primary email address.</param>
        /// <param name="salesStatus">The sales status of the contact.</param>
        /// <param name="opportunityCount">The number of opportunities
        /// attached to this contact.</param>
        /// <param name="phone">The phone number.</param>
        /// <param name="website">The website of the dealer or company (if
        /// this is a company or dealer).</param>
        /// <param name="displayName">The display name which includes the
        /// title of the contact person (not returned on POST
        /// requests).</param>
        /// <param name="contactTypeCaption">The translated contact type (not
        /// returned on POST requests).</param>
        /// <param name="id">The ID (this must match the id in the URL for
        /// PUT requests).</param>
        public DTOContactResult(string contactClass = default(string), string contactType = default(string), string name = default(string), string firstName = default(string), string lastName = default(string), string legalName = default(string), string mobile = default(string), string primaryEmail = default(string), string salesStatus = default(string), int? opportunityCount = default(int?), string phone = default(string), string website = default(string), string displayName = default(string), string contactTypeCaption = default(string), System.Guid? id = default(System.Guid?))
        {
            // Each argument is copied straight onto its property with no check, so an out-of-range
            // class or type string is left for the service to reject.
            ContactClass = contactClass;
            ContactType = contactType;
            Name = name;
            FirstName = firstName;
            LastName = lastName;
            LegalName = legalName;
            Mobile = mobile;
            PrimaryEmail = primaryEmail;
            SalesStatus = salesStatus;
            // Null here means the count was not supplied, which is not the same as a contact with
            // zero opportunities.
            OpportunityCount = opportunityCount;
            Phone = phone;
            Website = website;
            // DisplayName and ContactTypeCaption have private setters, so this constructor and
            // JSON deserialization are the only ways to fill them. Callers cannot change them
            // afterwards, and they stay null after a POST.
            DisplayName = displayName;
            ContactTypeCaption = contactTypeCaption;
            // Id is nullable so that a new contact can be posted without one. For a PUT it must
            // equal the id in the URL.
            Id = id;
        }

        /// <summary>
        /// Gets or sets the contact class (DEALER,  COMPANY or PERSONAL).
        /// </summary>
        [JsonProperty(PropertyName = "contactClass")]
        public string ContactClass { get; set; }

        /// <summary>
        /// Gets or sets optional Argument.  The contact type
        /// (LEAD,CUSTOMER,SUPPLIER or AUCTIONEER).
        /// </summary>
        [JsonProperty(PropertyName = "contactType")]
        public string ContactType { get; set; }

        /// <summary>
        /// Gets or sets the name of the contact (First + Last or the
        /// Company/Dealer name).
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the first name of the contact.
        /// </summary>
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name of the contact.
        /// </summary>
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the legal name of the company or dealer.
        /// </summary>
        [JsonProperty(PropertyName = "legalName")]
        public string LegalName { get; set; }

        /// <summary>
        /// Gets or sets the mobile phone number.
        /// </summary>
        [JsonProperty(PropertyName = "mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// Gets or sets the primary email address.
        /// </summary>
        [JsonProperty(PropertyName = "primaryEmail")]
        public string PrimaryEmail { get; set; }

        /// <summary>
        /// Gets or sets the sales status of the contact.
        /// </summary>
        [JsonProperty(PropertyName = "salesStatus")]
        public string SalesStatus { get; set; }

        /// <summary>
        /// Gets or sets the number of opportunities attached to this
        /// contact.
        /// </summary>
        [JsonProperty(PropertyName = "opportunityCount")]
        public int? OpportunityCount { get; set; }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets the website of the dealer or company (if this is a
        /// company or dealer).
        /// </summary>
        [JsonProperty(PropertyName = "website")]
        public string Website { get; set; }

        /// <summary>
        /// Gets the display name which includes the title of the contact
        /// person (not returned on POST requests).
        /// </summary>
        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; private set; }

        /// <summary>
        /// Gets the translated contact type (not returned on POST requests).
        /// </summary>
        [JsonProperty(PropertyName = "contactTypeCaption")]
        public string ContactTypeCaption { get; private set; }

        /// <summary>
        /// Gets or sets the ID (this must match the id in the URL for PUT
        /// requests).
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }
    }
}
