/*
 * Holds a vehicle's administrative data as JSON data through Newtonsoft.Json: status, owning
 * company, expiry dates, flags, four priced amounts with tax statuses, group membership and the
 * CleanVehicle fields. Several facts appear twice, once as a raw key or enum number and once as a
 * nested object. These pairs are VehicleStatusId with VehicleStatus, CompanyId with Company,
 * VehicleStatusSupId with VehicleStatusSup, and each price's TaxStatusEnum int with its
 * DTOTaxStatus. The class keeps no link between the two forms, since each is read from its own
 * JSON key and set by its own constructor argument.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json.Converters;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Every value type here is nullable, so a JSON object that omits a key leaves that property
    /// null instead of false, zero or DateTime.MinValue. Code reading AdminFlagsDisableFinance, for
    /// example, has to treat null separately from false.
    /// </summary>
    public class DTOVehicleAdmin
    {
        /// <summary>
        /// Json.NET uses this constructor when deserializing and then sets only the properties
        /// whose keys appear in the JSON.
        /// </summary>
        public DTOVehicleAdmin() { }

        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleId")]
        public Guid? VehicleId { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleClass")]
        public string VehicleClass { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleStatusId")]
        public Guid? VehicleStatusId { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleStatusDesc")]
        public string VehicleStatusDesc { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleStatusSupId")]
        public Guid? VehicleStatusSupId { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="companyId")]
        public Guid? CompanyId { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="regExpiryDate")]
        public DateTime? RegExpiryDate { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="adminFlagsRoadUserChargesOutstanding")]
        public bool? AdminFlagsRoadUserChargesOutstanding { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="adminFlagsRoadUserChargesApply")]
        public bool? AdminFlagsRoadUserChargesApply { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="roadUserEnd")]
        public int? RoadUserEnd { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="cofExpiryDate")]
        public DateTime? CofExpiryDate { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="comment")]
        public string Comment { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="orcPriceAmount")]
        public double? OrcPriceAmount { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="orcPriceTaxStatusEnum")]
        public int? OrcPriceTaxStatusEnum { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="adminFlagsDisableFinance")]
        public bool? AdminFlagsDisableFinance { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="retailPriceAmount")]
        public double? RetailPriceAmount { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="retailPriceTaxStatusEnum")]
        public int? RetailPriceTaxStatusEnum { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="specialPriceAmount")]
        public double? SpecialPriceAmount { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="specialPriceTaxStatusEnum")]
        public int? SpecialPriceTaxStatusEnum { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="wholesalePriceAmount")]
        public double? WholesalePriceAmount { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="wholesalePriceTaxStatusEnum")]
        public int? WholesalePriceTaxStatusEnum { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="adminFlagsIncludeGroups")]
        public bool? AdminFlagsIncludeGroups { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="forceStatusHistorySave")]
        public bool? ForceStatusHistorySave { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleGroupIds")]
        public IList<Guid?> VehicleGroupIds { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="cleanVehicleType")]
        public string CleanVehicleType { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="cleanVehicleText")]
        public string CleanVehicleText { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="cleanVehicleAmount")]
        public double? CleanVehicleAmount { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="cleanVehicleAmountMax")]
        public double? CleanVehicleAmountMax { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="cleanVehicleDisclaimerLong")]
        public string CleanVehicleDisclaimerLong { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="cleanVehicleDisclaimerAlt")]
        public string CleanVehicleDisclaimerAlt { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleStatus")]
        public DTOLookupInternal VehicleStatus { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleStatusSup")]
        public DTOContactResult VehicleStatusSup { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="company")]
        public DTOContactResult Company { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="orcPriceTaxStatus")]
        public DTOTaxStatus OrcPriceTaxStatus { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="retailPriceTaxStatus")]
        public DTOTaxStatus RetailPriceTaxStatus { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="specialPriceTaxStatus")]
        public DTOTaxStatus SpecialPriceTaxStatus { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="wholesalePriceTaxStatus")]
        public DTOTaxStatus WholesalePriceTaxStatus { get; set; }
        /// <summary>
        /// Takes thirty-seven optional arguments in property order, each defaulting to null, so
        /// named arguments are the practical way to call it. For example, new
        /// DTOVehicleAdmin(retailPriceAmount: 1000.0) sets that one amount and leaves the other
        /// thirty-six null, including both tax-status fields for the retail price.
        /// </summary>
        public DTOVehicleAdmin(Guid? vehicleId = default(Guid?), string vehicleClass = default(string), Guid? vehicleStatusId = default(Guid?), string vehicleStatusDesc = default(string), Guid? vehicleStatusSupId = default(Guid?), Guid? companyId = default(Guid?), DateTime? regExpiryDate = default(DateTime?), bool? adminFlagsRoadUserChargesOutstanding = default(bool?), bool? adminFlagsRoadUserChargesApply = default(bool?), int? roadUserEnd = default(int?), DateTime? cofExpiryDate = default(DateTime?), string comment = default(string), double? orcPriceAmount = default(double?), int? orcPriceTaxStatusEnum = default(int?), bool? adminFlagsDisableFinance = default(bool?), double? retailPriceAmount = default(double?), int? retailPriceTaxStatusEnum = default(int?), double? specialPriceAmount = default(double?), int? specialPriceTaxStatusEnum = default(int?), double? wholesalePriceAmount = default(double?), int? wholesalePriceTaxStatusEnum = default(int?), bool? adminFlagsIncludeGroups = default(bool?), bool? forceStatusHistorySave = default(bool?), IList<Guid?> vehicleGroupIds = default(IList<Guid?>), string cleanVehicleType = default(string), string cleanVehicleText = default(string), double? cleanVehicleAmount = default(double?), double? cleanVehicleAmountMax = default(double?), string cleanVehicleDisclaimerLong = default(string), string cleanVehicleDisclaimerAlt = default(string), DTOLookupInternal vehicleStatus = default(DTOLookupInternal), DTOContactResult vehicleStatusSup = default(DTOContactResult), DTOContactResult company = default(DTOContactResult), DTOTaxStatus orcPriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus retailPriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus specialPriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus wholesalePriceTaxStatus = default(DTOTaxStatus))
        {
            VehicleId = vehicleId;
            VehicleClass = vehicleClass;
            // VehicleStatusId is stored apart from VehicleStatusDesc and from the VehicleStatus
            // object assigned further down. Passing an id with no VehicleStatus leaves the object
            // null, and nothing fills in the description from either of them.
            VehicleStatusId = vehicleStatusId;
            VehicleStatusDesc = vehicleStatusDesc;
            // VehicleStatusSupId is a Guid while its nested counterpart VehicleStatusSup is a
            // DTOContactResult; the two come from separate arguments and can disagree.
            VehicleStatusSupId = vehicleStatusSupId;
            // CompanyId and Company follow the same pattern: setting one through the constructor
            // or a setter leaves the other unchanged.
            CompanyId = companyId;
            // Both expiry dates are DateTime? values kept as Json.NET parsed them. This class
            // applies no time-zone conversion, so each value's Kind depends on the serializer
            // settings and on the offset in the JSON text.
            RegExpiryDate = regExpiryDate;
            // The two road-user-charge flags are separate booleans with no rule tying them. For
            // instance, Outstanding true with Apply false can be represented and is not rejected
            // here.
            AdminFlagsRoadUserChargesOutstanding = adminFlagsRoadUserChargesOutstanding;
            AdminFlagsRoadUserChargesApply = adminFlagsRoadUserChargesApply;
            // RoadUserEnd is an int?, so a JSON number outside the Int32 range makes
            // deserialization throw rather than being clipped.
            RoadUserEnd = roadUserEnd;
            CofExpiryDate = cofExpiryDate;
            Comment = comment;
            // The price block starts here. Each of the Orc, Retail, Special and Wholesale prices
            // is a double? amount followed by an int? tax-status number, with a matching
            // DTOTaxStatus object assigned at the end, and none of the three is derived from
            // another. Amounts are doubles, so a value like 19.99 is held as the nearest binary
            // fraction, and a sum of amounts can differ from the decimal total in its last digits.
            OrcPriceAmount = orcPriceAmount;
            OrcPriceTaxStatusEnum = orcPriceTaxStatusEnum;
            AdminFlagsDisableFinance = adminFlagsDisableFinance;
            RetailPriceAmount = retailPriceAmount;
            RetailPriceTaxStatusEnum = retailPriceTaxStatusEnum;
            SpecialPriceAmount = specialPriceAmount;
            SpecialPriceTaxStatusEnum = specialPriceTaxStatusEnum;
            WholesalePriceAmount = wholesalePriceAmount;
            WholesalePriceTaxStatusEnum = wholesalePriceTaxStatusEnum;
            AdminFlagsIncludeGroups = adminFlagsIncludeGroups;
            ForceStatusHistorySave = forceStatusHistorySave;
            // VehicleGroupIds keeps the caller's list, not a copy. Its elements are Guid?, so the
            // list can hold null entries as well as being null itself, and nothing here checks it
            // against AdminFlagsIncludeGroups.
            VehicleGroupIds = vehicleGroupIds;
            CleanVehicleType = cleanVehicleType;
            CleanVehicleText = cleanVehicleText;
            // CleanVehicleAmount and CleanVehicleAmountMax are set independently, and nothing
            // requires the amount to be at most the max; 500 with a max of 300 is stored as given.
            CleanVehicleAmount = cleanVehicleAmount;
            CleanVehicleAmountMax = cleanVehicleAmountMax;
            CleanVehicleDisclaimerLong = cleanVehicleDisclaimerLong;
            CleanVehicleDisclaimerAlt = cleanVehicleDisclaimerAlt;
            // The nested objects are assigned last. VehicleStatus, VehicleStatusSup, Company and
            // the four DTOTaxStatus values are stored by reference, so one instance passed to
            // several of them is shared, such as a single DTOTaxStatus given for all four prices.
            VehicleStatus = vehicleStatus;
            VehicleStatusSup = vehicleStatusSup;
            Company = company;
            // Each DTOTaxStatus object pairs by name with the int? TaxStatusEnum set earlier, for
            // example OrcPriceTaxStatus with OrcPriceTaxStatusEnum. Changing the int after
            // construction does not update this object.
            OrcPriceTaxStatus = orcPriceTaxStatus;
            RetailPriceTaxStatus = retailPriceTaxStatus;
            SpecialPriceTaxStatus = specialPriceTaxStatus;
            WholesalePriceTaxStatus = wholesalePriceTaxStatus;
        }
    }
}
