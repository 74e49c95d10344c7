/*
 * Carries a contact's administrative settings: an active flag, a reference, an account owner, six
 * sales-status flags, correspondence preferences by channel, marketing consent with its date, a
 * comment, and group and role lists. Newtonsoft.Json maps each property to the key in its
 * attribute. Several values appear twice, as an id or enum number and as a resolved object, and
 * the class keeps no link between the two forms. The full constructor assigns all twenty-three
 * optional arguments and then calls CustomInit.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime;

    public partial class DTOContactAdministration
    {
        /// <summary>
        /// Initializes a new instance of the DTOContactAdministration class.
        /// </summary>
        public DTOContactAdministration()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOContactAdministration class.
        /// </summary>
        public DTOContactAdministration(bool? active = default(bool?), string reference = default(string), System.Guid? accountOwnerId = default(System.Guid?), bool? salesStatusProspect = default(bool?), bool? salesStatusVehiclePurchase = default(bool?), bool? salesStatusReconditioning = default(bool?), bool? salesStatusFinance = default(bool?), bool? salesStatusInsurance = default(bool?), bool? salesStatusSaleExtras = default(bool?), int? correspondPreferenceEnum = default(int?), bool? correspondEmail = default(bool?), bool? correspondBulkEmail = default(bool?), bool? correspondPhone = default(bool?), bool? correspondSms = default(bool?), bool? correspondMail = default(bool?), bool? marketingAllowed = default(bool?), System.DateTime? marketingLastDate = default(System.DateTime?), string comment = default(string), System.Collections.Generic.IList<System.Guid?> contactGroupIds = default(System.Collections.Generic.IList<System.Guid?>), DTOContactResult accountOwner = default(DTOContactResult), DTOLookupInternal correspondPreference = default(DTOLookupInternal), System.Collections.Generic.IList<DTOLookupExternal> contactGroups = default(System.Collections.Generic.IList<DTOLookupExternal>), System.Collections.Generic.IList<DTOLookupExternal> userRoles = default(System.Collections.Generic.IList<DTOLookupExternal>))
        {
            Active = active;
            Reference = reference;
            AccountOwnerId = accountOwnerId;
            // The six sales-status flags are independent bool? values. Nothing stops several from
            // being true at once, and null means not supplied.
            SalesStatusProspect = salesStatusProspect;
            SalesStatusVehiclePurchase = salesStatusVehiclePurchase;
            SalesStatusReconditioning = salesStatusReconditioning;
            SalesStatusFinance = salesStatusFinance;
            SalesStatusInsurance = salesStatusInsurance;
            SalesStatusSaleExtras = salesStatusSaleExtras;
            // CorrespondPreferenceEnum and the CorrespondPreference lookup are assigned from
            // separate arguments, so changing one leaves the other as it was.
            CorrespondPreferenceEnum = correspondPreferenceEnum;
            // The channel flags sit beside CorrespondPreferenceEnum with no rule tying them
            // together here, so a preferred channel may still have its own flag false.
            CorrespondEmail = correspondEmail;
            CorrespondBulkEmail = correspondBulkEmail;
            CorrespondPhone = correspondPhone;
            CorrespondSms = correspondSms;
            CorrespondMail = correspondMail;
            MarketingAllowed = marketingAllowed;
            // Newtonsoft.Json fills this DateTime? from a date string in the JSON. A null or
            // missing key leaves it null, even when MarketingAllowed is true.
            MarketingLastDate = marketingLastDate;
            Comment = comment;
            // Lists are stored as the passed references. ContactGroupIds and ContactGroups are not
            // checked to hold the same groups or the same count.
            ContactGroupIds = contactGroupIds;
            // AccountOwner is a nested DTOContactResult, kept apart from AccountOwnerId.
            AccountOwner = accountOwner;
            CorrespondPreference = correspondPreference;
            ContactGroups = contactGroups;
            UserRoles = userRoles;
            // CustomInit runs last, so any implementation can see every assigned value.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Nullable, so an absent key stays distinct from an explicit false.
        /// </summary>
        [JsonProperty(PropertyName = "active")]
        public bool? Active { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        [JsonProperty(PropertyName = "accountOwnerId")]
        public System.Guid? AccountOwnerId { get; set; }

        [JsonProperty(PropertyName = "salesStatusProspect")]
        public bool? SalesStatusProspect { get; set; }

        [JsonProperty(PropertyName = "salesStatusVehiclePurchase")]
        public bool? SalesStatusVehiclePurchase { get; set; }

        [JsonProperty(PropertyName = "salesStatusReconditioning")]
        public bool? SalesStatusReconditioning { get; set; }

        [JsonProperty(PropertyName = "salesStatusFinance")]
        public bool? SalesStatusFinance { get; set; }

        [JsonProperty(PropertyName = "salesStatusInsurance")]
        public bool? SalesStatusInsurance { get; set; }

        [JsonProperty(PropertyName = "salesStatusSaleExtras")]
        public bool? SalesStatusSaleExtras { get; set; }

        /// <summary>
        /// Stored as a raw int, with no check against any enum range.
        /// </summary>
        [JsonProperty(PropertyName = "correspondPreferenceEnum")]
        public int? CorrespondPreferenceEnum { get; set; }

        [JsonProperty(PropertyName = "correspondEmail")]
        public bool? CorrespondEmail { get; set; }

        [JsonProperty(PropertyName = "correspondBulkEmail")]
        public bool? CorrespondBulkEmail { get; set; }

        [JsonProperty(PropertyName = "correspondPhone")]
        public bool? CorrespondPhone { get; set; }

        [JsonProperty(PropertyName = "correspondSms")]
        public bool? CorrespondSms { get; set; }

        [JsonProperty(PropertyName = "correspondMail")]
        public bool? CorrespondMail { get; set; }

        [JsonProperty(PropertyName = "marketingAllowed")]
        public bool? MarketingAllowed { get; set; }

        [JsonProperty(PropertyName = "marketingLastDate")]
        public System.DateTime? MarketingLastDate { get; set; }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        /// <summary>
        /// The element type is Guid?, so a JSON array may contain null entries, and they are kept
        /// as null items.
        /// </summary>
        [JsonProperty(PropertyName = "contactGroupIds")]
        public System.Collections.Generic.IList<System.Guid?> ContactGroupIds { get; set; }

        [JsonProperty(PropertyName = "accountOwner")]
        public DTOContactResult AccountOwner { get; set; }

        [JsonProperty(PropertyName = "correspondPreference")]
        public DTOLookupInternal CorrespondPreference { get; set; }

        [JsonProperty(PropertyName = "contactGroups")]
        public System.Collections.Generic.IList<DTOLookupExternal> ContactGroups { get; set; }

        /// <summary>
        /// Like the other lists, this is null when absent from the JSON and an empty list for an
        /// empty array.
        /// </summary>
        [JsonProperty(PropertyName = "userRoles")]
        public System.Collections.Generic.IList<DTOLookupExternal> UserRoles { get; set; }

    }
}
