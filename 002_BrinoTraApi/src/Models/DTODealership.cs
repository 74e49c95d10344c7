/*
 * Holds one dealership's full record as it travels to and from the service as JSON.
 * Newtonsoft.Json binds each JSON member to a property through its JsonProperty name. It builds
 * the object with the public parameterless constructor and then sets only the members present in
 * the payload. Every value-type property is nullable, so a member that is missing stays null
 * rather than becoming 0 or false. Code can also fill an instance in one step through the long
 * optional-parameter constructor. Both constructors end by calling CustomInit, which any other
 * part of this partial class may implement.
 */
namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DTODealership
    {
        /// <summary>
        /// Initializes a new instance of the DTODealership class.
        /// </summary>
        public DTODealership()
        {
            // Newtonsoft.Json uses this constructor when it deserializes. CustomInit therefore
            // runs before any JSON value is applied, so a default set there survives only if the
            // payload leaves that member out.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTODealership class.
        /// </summary>
        public DTODealership(int? dealershipID = default(int?), string dealershipName = default(string), string dealershipTradingDisplayName = default(string), string gstNumber = default(string), string medNumber = default(string), string ltsaNumber = default(string), bool? isDefault = default(bool?), int? regionID = default(int?), string regionCaption = default(string), int? accountID = default(int?), DTOAccountResult account = default(DTOAccountResult), string address1 = default(string), string address2 = default(string), string suburb = default(string), string city = default(string), string postCode = default(string), string emailAddress = default(string), int? countryID = default(int?), DTOCountry country = default(DTOCountry), string importDealershipName = default(string), string phone1 = default(string), string fax = default(string), string website = default(string), string sales1FirstName = default(string), string sales1LastName = default(string), string sales1EmailAddress = default(string), string sales1Mobile1 = default(string), string sales1JobTitle = default(string), string sales2FirstName = default(string), string sales2LastName = default(string), string sales2EmailAddress = default(string), string sales2Mobile1 = default(string), string sales2JobTitle = default(string), string sales3FirstName = default(string), string sales3LastName = default(string), string sales3EmailAddress = default(string), string sales3Mobile1 = default(string), string sales3JobTitle = default(string), string dealershipTradingName = default(string), string latitude = default(string), string longtitude = default(string), string contactPerson = default(string), string facebookWebAddress = default(string), string twitterWebAddress = default(string), string marketingEnrolledCampaignProgramIds = default(string), string googlePlusWebAddress = default(string), string youTubeWebAddress = default(string), string fspNumber = default(string), string nzBusinessNumber = default(string), string businessManagerEmailAddresses = default(string), string pribeliaDealershipCode = default(string), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? updatedDate = default(System.DateTime?), int? updatedBy = default(int?), int? createdBy = default(int?), bool? isActive = default(bool?), bool? isDeleted = default(bool?), bool? isWholesaleDealership = default(bool?), bool? isWholesaleSupplier = default(bool?), bool? isWholesaleImporter = default(bool?))
        {
            // The parameters are assigned in the order they are declared. Callers should pass them
            // by name: with about sixty optional parameters, many of them strings, inserting or
            // reordering one would silently shift any positional call onto the wrong property.
            DealershipID = dealershipID;
            DealershipName = dealershipName;
            DealershipTradingDisplayName = dealershipTradingDisplayName;
            GstNumber = gstNumber;
            MedNumber = medNumber;
            LtsaNumber = ltsaNumber;
            IsDefault = isDefault;
            RegionID = regionID;
            RegionCaption = regionCaption;
            AccountID = accountID;
            // AccountID and the nested Account object are stored separately. Nothing here checks
            // that Account.AccountID, if present, equals AccountID, or fills one from the other.
            Account = account;
            Address1 = address1;
            Address2 = address2;
            Suburb = suburb;
            City = city;
            PostCode = postCode;
            EmailAddress = emailAddress;
            CountryID = countryID;
            // CountryID and Country are likewise independent, so either may be null while the
            // other is set.
            Country = country;
            ImportDealershipName = importDealershipName;
            Phone1 = phone1;
            Fax = fax;
            Website = website;
            // The three sales contacts are flat, numbered groups of five strings rather than a
            // collection. An unused slot is simply left null.
            Sales1FirstName = sales1FirstName;
            Sales1LastName = sales1LastName;
            Sales1EmailAddress = sales1EmailAddress;
            Sales1Mobile1 = sales1Mobile1;
            Sales1JobTitle = sales1JobTitle;
            Sales2FirstName = sales2FirstName;
            Sales2LastName = sales2LastName;
            Sales2EmailAddress = sales2EmailAddress;
            Sales2Mobile1 = sales2Mobile1;
            Sales2JobTitle = sales2JobTitle;
            Sales3FirstName = sales3FirstName;
            Sales3LastName = sales3LastName;
            Sales3EmailAddress = sales3EmailAddress;
            Sales3Mobile1 = sales3Mobile1;
            Sales3JobTitle = sales3JobTitle;
            DealershipTradingName = dealershipTradingName;
            Latitude = latitude;
            Longtitude = longtitude;
            ContactPerson = contactPerson;
            FacebookWebAddress = facebookWebAddress;
            TwitterWebAddress = twitterWebAddress;
            MarketingEnrolledCampaignProgramIds = marketingEnrolledCampaignProgramIds;
            GooglePlusWebAddress = googlePlusWebAddress;
            YouTubeWebAddress = youTubeWebAddress;
            FspNumber = fspNumber;
            NzBusinessNumber = nzBusinessNumber;
            BusinessManagerEmailAddresses = businessManagerEmailAddresses;
            PribeliaDealershipCode = pribeliaDealershipCode;
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            UpdatedBy = updatedBy;
            CreatedBy = createdBy;
            IsActive = isActive;
            IsDeleted = isDeleted;
            IsWholesaleDealership = isWholesaleDealership;
            IsWholesaleSupplier = isWholesaleSupplier;
            IsWholesaleImporter = isWholesaleImporter;
            // CustomInit runs after every assignment above, so an implementation of it sees the
            // caller's values and can override them. If no part of the class implements it, the
            // call does nothing.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The PropertyName string is the exact JSON member name on the wire. Renaming the C#
        /// property is harmless, but changing this string changes which JSON member binds here.
        /// </summary>
        [JsonProperty(PropertyName = "dealershipID")]
        public int? DealershipID { get; set; }

        [JsonProperty(PropertyName = "dealershipName")]
        public string DealershipName { get; set; }

        [JsonProperty(PropertyName = "dealershipTradingDisplayName")]
        public string DealershipTradingDisplayName { get; set; }

        [JsonProperty(PropertyName = "gstNumber")]
        public string GstNumber { get; set; }

        [JsonProperty(PropertyName = "medNumber")]
        public string MedNumber { get; set; }

        [JsonProperty(PropertyName = "ltsaNumber")]
        public string LtsaNumber { get; set; }

        /// <summary>
        /// As with every bool? here, there are three states: true, false, and null for "not sent".
        /// Code reading it needs to choose how to treat null, for example with IsDefault == true or
        /// GetValueOrDefault().
        /// </summary>
        [JsonProperty(PropertyName = "isDefault")]
        public bool? IsDefault { get; set; }

        [JsonProperty(PropertyName = "regionID")]
        public int? RegionID { get; set; }

        [JsonProperty(PropertyName = "regionCaption")]
        public string RegionCaption { get; set; }

        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }

        /// <summary>
        /// Deserialized recursively as a DTOAccountResult. It is null when the payload omits it or
        /// sends null, so check it before reading any of its members.
        /// </summary>
        [JsonProperty(PropertyName = "account")]
        public DTOAccountResult Account { get; set; }

        [JsonProperty(PropertyName = "address1")]
        public string Address1 { get; set; }

        [JsonProperty(PropertyName = "address2")]
        public string Address2 { get; set; }

        [JsonProperty(PropertyName = "suburb")]
        public string Suburb { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "postCode")]
        public string PostCode { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty(PropertyName = "countryID")]
        public int? CountryID { get; set; }

        /// <summary>
        /// Null when the payload has no country object, even if CountryID is set.
        /// </summary>
        [JsonProperty(PropertyName = "country")]
        public DTOCountry Country { get; set; }

        [JsonProperty(PropertyName = "importDealershipName")]
        public string ImportDealershipName { get; set; }

        [JsonProperty(PropertyName = "phone1")]
        public string Phone1 { get; set; }

        [JsonProperty(PropertyName = "fax")]
        public string Fax { get; set; }

        [JsonProperty(PropertyName = "website")]
        public string Website { get; set; }

        /// <summary>
        /// Sales1 through Sales3 map one-to-one to JSON members with the same numbering, so a
        /// fourth contact would need five new properties and constructor parameters.
        /// </summary>
        [JsonProperty(PropertyName = "sales1FirstName")]
        public string Sales1FirstName { get; set; }

        [JsonProperty(PropertyName = "sales1LastName")]
        public string Sales1LastName { get; set; }

        [JsonProperty(PropertyName = "sales1EmailAddress")]
        public string Sales1EmailAddress { get; set; }

        [JsonProperty(PropertyName = "sales1Mobile1")]
        public string Sales1Mobile1 { get; set; }

        [JsonProperty(PropertyName = "sales1JobTitle")]
        public string Sales1JobTitle { get; set; }

        [JsonProperty(PropertyName = "sales2FirstName")]
        public string Sales2FirstName { get; set; }

        [JsonProperty(PropertyName = "sales2LastName")]
        public string Sales2LastName { get; set; }

        [JsonProperty(PropertyName = "sales2EmailAddress")]
        public string Sales2EmailAddress { get; set; }

        [JsonProperty(PropertyName = "sales2Mobile1")]
        public string Sales2Mobile1 { get; set; }

        [JsonProperty(PropertyName = "sales2JobTitle")]
        public string Sales2JobTitle { get; set; }

        [JsonProperty(PropertyName = "sales3FirstName")]
        public string Sales3FirstName { get; set; }

        [JsonProperty(PropertyName = "sales3LastName")]
        public string Sales3LastName { get; set; }

        [JsonProperty(PropertyName = "sales3EmailAddress")]
        public string Sales3EmailAddress { get; set; }

        [JsonProperty(PropertyName = "sales3Mobile1")]
        public string Sales3Mobile1 { get; set; }

        [JsonProperty(PropertyName = "sales3JobTitle")]
        public string Sales3JobTitle { get; set; }

        [JsonProperty(PropertyName = "dealershipTradingName")]
        public string DealershipTradingName { get; set; }

        /// <summary>
        /// Coordinates are kept as text and are never parsed or range-checked here. Turning them
        /// into numbers, and deciding which format or culture to use, is left to the caller.
        /// </summary>
        [JsonProperty(PropertyName = "latitude")]
        public string Latitude { get; set; }

        /// <summary>
        /// The JSON name is spelled "longtitude", and the property keeps that spelling. Correcting
        /// only the attribute string would stop this value binding to what the service sends.
        /// </summary>
        [JsonProperty(PropertyName = "longtitude")]
        public string Longtitude { get; set; }

        [JsonProperty(PropertyName = "contactPerson")]
        public string ContactPerson { get; set; }

        [JsonProperty(PropertyName = "facebookWebAddress")]
        public string FacebookWebAddress { get; set; }

        [JsonProperty(PropertyName = "twitterWebAddress")]
        public string TwitterWebAddress { get; set; }

        /// <summary>
        /// One string, not a list. Whatever delimiter separates the ids is carried through
        /// unchanged and is never split here.
        /// </summary>
        [JsonProperty(PropertyName = "marketingEnrolledCampaignProgramIds")]
        public string MarketingEnrolledCampaignProgramIds { get; set; }

        [JsonProperty(PropertyName = "googlePlusWebAddress")]
        public string GooglePlusWebAddress { get; set; }

        [JsonProperty(PropertyName = "youTubeWebAddress")]
        public string YouTubeWebAddress { get; set; }

        [JsonProperty(PropertyName = "fspNumber")]
        public string FspNumber { get; set; }

        [JsonProperty(PropertyName = "nzBusinessNumber")]
        public string NzBusinessNumber { get; set; }

        /// <summary>
        /// Also a single string, even though it may hold several addresses. Nothing here splits or
        /// validates it.
        /// </summary>
        [JsonProperty(PropertyName = "businessManagerEmailAddresses")]
        public string BusinessManagerEmailAddresses { get; set; }

        [JsonProperty(PropertyName = "pribeliaDealershipCode")]
        public string PribeliaDealershipCode { get; set; }

        /// <summary>
        /// Newtonsoft.Json turns the JSON date text into a DateTime. Its Kind depends on the
        /// serializer settings in use, and the property is null when the member is absent.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "updatedDate")]
        public System.DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// UpdatedBy and CreatedBy are plain integer ids. No user object is attached to them.
        /// </summary>
        [JsonProperty(PropertyName = "updatedBy")]
        public int? UpdatedBy { get; set; }

        [JsonProperty(PropertyName = "createdBy")]
        public int? CreatedBy { get; set; }

        [JsonProperty(PropertyName = "isActive")]
        public bool? IsActive { get; set; }

        /// <summary>
        /// IsActive and IsDeleted are separate flags, and nothing stops both from being true at
        /// once.
        /// </summary>
        [JsonProperty(PropertyName = "isDeleted")]
        public bool? IsDeleted { get; set; }

        /// <summary>
        /// The three wholesale roles are independent flags, so a dealership may have any
        /// combination of them, or none.
        /// </summary>
        [JsonProperty(PropertyName = "isWholesaleDealership")]
        public bool? IsWholesaleDealership { get; set; }

        [JsonProperty(PropertyName = "isWholesaleSupplier")]
        public bool? IsWholesaleSupplier { get; set; }

        [JsonProperty(PropertyName = "isWholesaleImporter")]
        public bool? IsWholesaleImporter { get; set; }

    }
}
