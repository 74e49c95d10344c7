/*
 * Holds a contact's general details: names, dates of birth, phone and email fields, and licence
 * and tax numbers. It also links to a spouse, an employer and a referral method, and holds gender,
 * marital status and salutation both as int codes and as lookup objects. Newtonsoft.Json maps
 * every property to the camelCase key in its attribute. The full constructor takes thirty-seven
 * optional arguments, assigns each to its property and finishes with CustomInit. Pairs of id and
 * object, or of code and lookup, are stored separately with nothing keeping them in step.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime;

    public partial class DTOContactGeneral
    {
        /// <summary>
        /// Initializes a new instance of the DTOContactGeneral class.
        /// </summary>
        public DTOContactGeneral()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOContactGeneral class.
        /// </summary>
        public DTOContactGeneral(string birthDate = default(string), string dob = default(string), string companyNo = default(string), string fax = default(string), string firstName = default(string), int? genderEnum = default(int?), string initials = default(string), string jobTitle = default(string), string legalName = default(string), string legalReference = default(string), string licenceCaption = default(string), string licenceNo = default(string), string licenceVer = default(string), string ltsaNumber = default(string), int? maritalStatusEnum = default(int?), string medTraderNumber = default(string), string middleName = default(string), string mobile = default(string), string name = default(string), string otherPhone = default(string), string phone = default(string), string preferredName = default(string), string primaryEmail = default(string), System.Guid? referralMethodId = default(System.Guid?), int? salutationEnum = default(int?), string secondaryEmail = default(string), System.Guid? spouseId = default(System.Guid?), System.Guid? employerId = default(System.Guid?), string taxNumber = default(string), string website = default(string), string nzbn = default(string), DTOContactResult spouse = default(DTOContactResult), DTOContactResult employer = default(DTOContactResult), DTOLookupExternal referralMethod = default(DTOLookupExternal), DTOLookupInternal gender = default(DTOLookupInternal), DTOLookupInternal maritalStatus = default(DTOLookupInternal), DTOLookupInternal salutation = default(DTOLookupInternal))
        {
            // BirthDate and Dob are both plain strings filled from different arguments and JSON
            // keys. This class neither parses them nor copies one into the other.
            BirthDate = birthDate;
        // Assigning through this. reaches the same Dob property an unqualified name would, since
        // C# is case-sensitive and the parameter is the lower-case dob.
        this.Dob = dob;
            CompanyNo = companyNo;
            Fax = fax;
            FirstName = firstName;
            // GenderEnum, MaritalStatusEnum and SalutationEnum hold raw ints with no range check.
            // Gender, MaritalStatus and Salutation hold lookup objects set from their own
            // arguments, so the two forms can disagree.
            GenderEnum = genderEnum;
            Initials = initials;
            JobTitle = jobTitle;
            LegalName = legalName;
            LegalReference = legalReference;
            LicenceCaption = licenceCaption;
            // Numbers such as LicenceNo, LicenceVer, LtsaNumber and TaxNumber are strings, so
            // leading zeros and letters survive and no format check is made.
            LicenceNo = licenceNo;
            LicenceVer = licenceVer;
            LtsaNumber = ltsaNumber;
            MaritalStatusEnum = maritalStatusEnum;
            MedTraderNumber = medTraderNumber;
            MiddleName = middleName;
            Mobile = mobile;
            Name = name;
            OtherPhone = otherPhone;
            Phone = phone;
            PreferredName = preferredName;
            // PrimaryEmail and SecondaryEmail are separate fields, with no check that either is
            // set or that they differ.
            PrimaryEmail = primaryEmail;
            // ReferralMethodId and ReferralMethod are independent; setting the Guid does not load
            // or clear the object.
            ReferralMethodId = referralMethodId;
            SalutationEnum = salutationEnum;
            SecondaryEmail = secondaryEmail;
            // SpouseId and EmployerId are nullable Guids, so a contact without either keeps null
            // rather than a fixed placeholder value.
            SpouseId = spouseId;
            EmployerId = employerId;
            TaxNumber = taxNumber;
            Website = website;
            Nzbn = nzbn;
            // Spouse and Employer are nested DTOContactResult objects serialized as child JSON
            // objects, and either may be null.
            Spouse = spouse;
            Employer = employer;
            ReferralMethod = referralMethod;
            Gender = gender;
            MaritalStatus = maritalStatus;
            Salutation = salutation;
            // CustomInit is called after all thirty-seven assignments, so it can read or override
            // any of them.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "birthDate")]
        public string BirthDate { get; set; }

        /// <summary>
        /// The JSON key dob maps here and birthDate maps to BirthDate, so a payload may set either
        /// one alone.
        /// </summary>
        [JsonProperty(PropertyName = "dob")]
        public string Dob { get; set; }

        [JsonProperty(PropertyName = "companyNo")]
        public string CompanyNo { get; set; }

        [JsonProperty(PropertyName = "fax")]
        public string Fax { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Null when the key is missing; any integer is accepted.
        /// </summary>
        [JsonProperty(PropertyName = "genderEnum")]
        public int? GenderEnum { get; set; }

        [JsonProperty(PropertyName = "initials")]
        public string Initials { get; set; }

        [JsonProperty(PropertyName = "jobTitle")]
        public string JobTitle { get; set; }

        [JsonProperty(PropertyName = "legalName")]
        public string LegalName { get; set; }

        [JsonProperty(PropertyName = "legalReference")]
        public string LegalReference { get; set; }

        [JsonProperty(PropertyName = "licenceCaption")]
        public string LicenceCaption { get; set; }

        [JsonProperty(PropertyName = "licenceNo")]
        public string LicenceNo { get; set; }

        [JsonProperty(PropertyName = "licenceVer")]
        public string LicenceVer { get; set; }

        [JsonProperty(PropertyName = "ltsaNumber")]
        public string LtsaNumber { get; set; }

        [JsonProperty(PropertyName = "maritalStatusEnum")]
        public int? MaritalStatusEnum { get; set; }

        [JsonProperty(PropertyName = "medTraderNumber")]
        public string MedTraderNumber { get; set; }

        [JsonProperty(PropertyName = "middleName")]
        public string MiddleName { get; set; }

        [JsonProperty(PropertyName = "mobile")]
        public string Mobile { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "otherPhone")]
        public string OtherPhone { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        [JsonProperty(PropertyName = "preferredName")]
        public string PreferredName { get; set; }

        [JsonProperty(PropertyName = "primaryEmail")]
        public string PrimaryEmail { get; set; }

        [JsonProperty(PropertyName = "referralMethodId")]
        public System.Guid? ReferralMethodId { get; set; }

        [JsonProperty(PropertyName = "salutationEnum")]
        public int? SalutationEnum { get; set; }

        [JsonProperty(PropertyName = "secondaryEmail")]
        public string SecondaryEmail { get; set; }

        [JsonProperty(PropertyName = "spouseId")]
        public System.Guid? SpouseId { get; set; }

        [JsonProperty(PropertyName = "employerId")]
        public System.Guid? EmployerId { get; set; }

        [JsonProperty(PropertyName = "taxNumber")]
        public string TaxNumber { get; set; }

        [JsonProperty(PropertyName = "website")]
        public string Website { get; set; }

        /// <summary>
        /// The key is the lower-case nzbn, the same key DTOCompanyAutocompleteDetails uses for its
        /// Nzbn property.
        /// </summary>
        [JsonProperty(PropertyName = "nzbn")]
        public string Nzbn { get; set; }

        [JsonProperty(PropertyName = "spouse")]
        public DTOContactResult Spouse { get; set; }

        [JsonProperty(PropertyName = "employer")]
        public DTOContactResult Employer { get; set; }

        [JsonProperty(PropertyName = "referralMethod")]
        public DTOLookupExternal ReferralMethod { get; set; }

        /// <summary>
        /// Gender is a DTOLookupInternal while ReferralMethod uses DTOLookupExternal; each is read
        /// and written as its own nested JSON object.
        /// </summary>
        [JsonProperty(PropertyName = "gender")]
        public DTOLookupInternal Gender { get; set; }

        [JsonProperty(PropertyName = "maritalStatus")]
        public DTOLookupInternal MaritalStatus { get; set; }

        [JsonProperty(PropertyName = "salutation")]
        public DTOLookupInternal Salutation { get; set; }

    }
}
