/*
 * Carries a flat snapshot of one opportunity for JSON transport. Customer, status, dates, last and
 * next activity, last vehicle, sales and origin captions, company and contact details all sit as
 * top-level properties, and only the progress items form a nested list. Instances are filled in
 * one of two ways: the serializer uses the parameterless constructor and then the property
 * setters, or a caller uses the full constructor, which copies each argument into its property and
 * then runs CustomInit. Every property is a reference type or a nullable value type. A field
 * missing from the JSON therefore stays null unless CustomInit gives it a value.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    
    /// <summary>
    /// returns a flat representation of an enquiry
    /// </summary>
    public partial class DTOOpportunityResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOOpportunityResult class.
        /// </summary>
        public DTOOpportunityResult()
        {
            // CustomInit is a partial method, so if no other part of this partial class gives it a
            // body, the call does nothing. If a body exists, it runs here before the serializer or
            // caller sets any property, so any default it sets can be overwritten by incoming
            // JSON.
            CustomInit();
        }
    
        /// <summary>
        /// Initializes a new instance of the DTOOpportunityResult class.
        /// </summary>
        public DTOOpportunityResult(System.Guid? opportunityId = default(System.Guid?), int? opportNo = default(int?), string customerName = default(string), string statusEnum = default(string), string reasonCaption = default(string), System.DateTime? openDate = default(System.DateTime?), System.DateTime? closedDate = default(System.DateTime?), int? progressEnum = default(int?), System.Collections.Generic.IList<DTOOpportunityProgressItem> progressItems = default(System.Collections.Generic.IList<DTOOpportunityProgressItem>), System.DateTime? nextActDate = default(System.DateTime?), string nextActCaption = default(string), string lastActivityType = default(string), System.Guid? lastActivityId = default(System.Guid?), string lastActivityTypeCaption = default(string), System.Guid? lastActivitySalesPersonId = default(System.Guid?), string lastActivitySalesPersonName = default(string), System.DateTime? lastActivityStartDate = default(System.DateTime?), System.DateTime? lastActivityStartDay = default(System.DateTime?), string nextActivityType = default(string), System.Guid? nextActivityId = default(System.Guid?), string nextActivityTypeCaption = default(string), System.Guid? nextActivitySalesPersonId = default(System.Guid?), string nextActivitySalesPersonName = default(string), int? probability = default(int?), double? estValue = default(double?), string lastVehicleId = default(string), string lastVehicleStockNo = default(string), string lastVehicleRegNo = default(string), string lastVehicleManuYear = default(string), string lastVehicleManufacturerCaption = default(string), string lastVehicleManuModelVariantCaption = default(string), string lastVehicleModelCaption = default(string), string lastVehicleVariantCaption = default(string), string lastVehicleFuelTypeCaption = default(string), string lastVehicleTransmissionCaption = default(string), string lastVehicleThumbnailId = default(string), System.DateTime? lastVehicleThumbnailModified = default(System.DateTime?), string lastVehicleThumbnailUrl = default(string), System.Guid? lastVehicleStatusId = default(System.Guid?), string lastVehicleStatusCaption = default(string), string lastVehicleRetailPriceAmount = default(string), string lastVehicleRetailSpecialPriceAmount = default(string), int? lastVehicleOdoReading = default(int?), string salesPersonCaption = default(string), string referralMethodCaption = default(string), System.Guid? opportOriginId = default(System.Guid?), string opportOriginCaption = default(string), string companyId = default(string), string companyCode = default(string), string vehicleThumbnailUrl = default(string), string vehicleImageUrl = default(string), string customerEmail = default(string), string customerPhone = default(string), int? totalOpportunities = default(int?), string lastActivityCaption = default(string))
        {
            // Each argument is assigned straight to its property with no validation, so a null,
            // empty or out-of-range value is kept as given. All 55 parameters default to null, so
            // a call such as new DTOOpportunityResult(opportNo: 42, customerName: "A") sets two
            // properties and leaves the other 53 null. Positional callers depend on this exact
            // order. Many neighbouring parameters are strings, so inserting one anywhere but the
            // end can still compile while shifting values into the wrong properties.
            OpportunityId = opportunityId;
            OpportNo = opportNo;
            CustomerName = customerName;
            StatusEnum = statusEnum;
            ReasonCaption = reasonCaption;
            OpenDate = openDate;
            ClosedDate = closedDate;
            ProgressEnum = progressEnum;
            // The list reference is stored as is, not copied, so later changes the caller makes to
            // that list show up in this object. A null argument stays null rather than becoming an
            // empty list.
            ProgressItems = progressItems;
            NextActDate = nextActDate;
            NextActCaption = nextActCaption;
            LastActivityType = lastActivityType;
            LastActivityId = lastActivityId;
            LastActivityTypeCaption = lastActivityTypeCaption;
            LastActivitySalesPersonId = lastActivitySalesPersonId;
            LastActivitySalesPersonName = lastActivitySalesPersonName;
            LastActivityStartDate = lastActivityStartDate;
            LastActivityStartDay = lastActivityStartDay;
            NextActivityType = nextActivityType;
            NextActivityId = nextActivityId;
            NextActivityTypeCaption = nextActivityTypeCaption;
            NextActivitySalesPersonId = nextActivitySalesPersonId;
            NextActivitySalesPersonName = nextActivitySalesPersonName;
            Probability = probability;
            EstValue = estValue;
            LastVehicleId = lastVehicleId;
            LastVehicleStockNo = lastVehicleStockNo;
            LastVehicleRegNo = lastVehicleRegNo;
            LastVehicleManuYear = lastVehicleManuYear;
            LastVehicleManufacturerCaption = lastVehicleManufacturerCaption;
            LastVehicleManuModelVariantCaption = lastVehicleManuModelVariantCaption;
            LastVehicleModelCaption = lastVehicleModelCaption;
            LastVehicleVariantCaption = lastVehicleVariantCaption;
            LastVehicleFuelTypeCaption = lastVehicleFuelTypeCaption;
            LastVehicleTransmissionCaption = lastVehicleTransmissionCaption;
            LastVehicleThumbnailId = lastVehicleThumbnailId;
            LastVehicleThumbnailModified = lastVehicleThumbnailModified;
            LastVehicleThumbnailUrl = lastVehicleThumbnailUrl;
            LastVehicleStatusId = lastVehicleStatusId;
            LastVehicleStatusCaption = lastVehicleStatusCaption;
            LastVehicleRetailPriceAmount = lastVehicleRetailPriceAmount;
            LastVehicleRetailSpecialPriceAmount = lastVehicleRetailSpecialPriceAmount;
            LastVehicleOdoReading = lastVehicleOdoReading;
            SalesPersonCaption = salesPersonCaption;
            ReferralMethodCaption = referralMethodCaption;
            OpportOriginId = opportOriginId;
            OpportOriginCaption = opportOriginCaption;
            CompanyId = companyId;
            CompanyCode = companyCode;
            VehicleThumbnailUrl = vehicleThumbnailUrl;
            VehicleImageUrl = vehicleImageUrl;
            CustomerEmail = customerEmail;
            CustomerPhone = customerPhone;
            TotalOpportunities = totalOpportunities;
            LastActivityCaption = lastActivityCaption;
            // CustomInit runs after all the assignments, so any body it has sees the constructor's
            // values and can override them. Moving the call earlier would let these assignments
            // overwrite its work.
            CustomInit();
        }
    
        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    
        /// <summary>
        /// Each JsonProperty maps the camel-case JSON name to the Pascal-case property. Renaming a
        /// C# property keeps the JSON shape, but changing a PropertyName string changes the wire
        /// format, and JSON using the old name no longer binds to that property.
        /// </summary>
        [JsonProperty(PropertyName = "opportunityId")]
        public System.Guid? OpportunityId { get; set; }
    
        [JsonProperty(PropertyName = "opportNo")]
        public int? OpportNo { get; set; }
    
        [JsonProperty(PropertyName = "customerName")]
        public string CustomerName { get; set; }
    
        /// <summary>
        /// StatusEnum is a string while ProgressEnum below is an int?, so the status is carried as
        /// text, and code comparing it must match the string form rather than a number.
        /// </summary>
        [JsonProperty(PropertyName = "statusEnum")]
        public string StatusEnum { get; set; }
    
        [JsonProperty(PropertyName = "reasonCaption")]
        public string ReasonCaption { get; set; }
    
        [JsonProperty(PropertyName = "openDate")]
        public System.DateTime? OpenDate { get; set; }
    
        [JsonProperty(PropertyName = "closedDate")]
        public System.DateTime? ClosedDate { get; set; }
    
        /// <summary>
        /// Nothing in the class ties ProgressEnum to the entries in ProgressItems, so the two can
        /// disagree when they are set separately.
        /// </summary>
        [JsonProperty(PropertyName = "progressEnum")]
        public int? ProgressEnum { get; set; }
    
        /// <summary>
        /// The serializer fills this as a list of DTOOpportunityProgressItem. An absent or
        /// JSON-null value leaves it null rather than empty, so callers must check it before
        /// iterating.
        /// </summary>
        [JsonProperty(PropertyName = "progressItems")]
        public System.Collections.Generic.IList<DTOOpportunityProgressItem> ProgressItems { get; set; }
    
        /// <summary>
        /// NextActDate and NextActCaption are separate from the NextActivity fields below, and the
        /// class keeps no link between them, so each holds only its own value.
        /// </summary>
        [JsonProperty(PropertyName = "nextActDate")]
        public System.DateTime? NextActDate { get; set; }
    
        [JsonProperty(PropertyName = "nextActCaption")]
        public string NextActCaption { get; set; }
    
        [JsonProperty(PropertyName = "lastActivityType")]
        public string LastActivityType { get; set; }
    
        [JsonProperty(PropertyName = "lastActivityId")]
        public System.Guid? LastActivityId { get; set; }
    
        [JsonProperty(PropertyName = "lastActivityTypeCaption")]
        public string LastActivityTypeCaption { get; set; }
    
        [JsonProperty(PropertyName = "lastActivitySalesPersonId")]
        public System.Guid? LastActivitySalesPersonId { get; set; }
    
        [JsonProperty(PropertyName = "lastActivitySalesPersonName")]
        public string LastActivitySalesPersonName { get; set; }
    
        /// <summary>
        /// LastActivityStartDate and LastActivityStartDay are both DateTime? with no conversion
        /// between them here. Each is set only from its own JSON field or argument.
        /// </summary>
        [JsonProperty(PropertyName = "lastActivityStartDate")]
        public System.DateTime? LastActivityStartDate { get; set; }
    
        [JsonProperty(PropertyName = "lastActivityStartDay")]
        public System.DateTime? LastActivityStartDay { get; set; }
    
        [JsonProperty(PropertyName = "nextActivityType")]
        public string NextActivityType { get; set; }
    
        [JsonProperty(PropertyName = "nextActivityId")]
        public System.Guid? NextActivityId { get; set; }
    
        [JsonProperty(PropertyName = "nextActivityTypeCaption")]
        public string NextActivityTypeCaption { get; set; }
    
        [JsonProperty(PropertyName = "nextActivitySalesPersonId")]
        public System.Guid? NextActivitySalesPersonId { get; set; }
    
        [JsonProperty(PropertyName = "nextActivitySalesPersonName")]
        public string NextActivitySalesPersonName { get; set; }
    
        [JsonProperty(PropertyName = "probability")]
        public int? Probability { get; set; }
    
        /// <summary>
        /// EstValue is a binary double, so a decimal figure such as 0.1 is stored only
        /// approximately, and summing many estimates can drift in the last digits.
        /// </summary>
        [JsonProperty(PropertyName = "estValue")]
        public double? EstValue { get; set; }
    
        /// <summary>
        /// LastVehicleId is a string, unlike the Guid-typed ids elsewhere in the class. Any text is
        /// accepted for it on read, and comparing it with a Guid value needs a conversion.
        /// </summary>
        [JsonProperty(PropertyName = "lastVehicleId")]
        public string LastVehicleId { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleStockNo")]
        public string LastVehicleStockNo { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleRegNo")]
        public string LastVehicleRegNo { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleManuYear")]
        public string LastVehicleManuYear { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleManufacturerCaption")]
        public string LastVehicleManufacturerCaption { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleManuModelVariantCaption")]
        public string LastVehicleManuModelVariantCaption { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleModelCaption")]
        public string LastVehicleModelCaption { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleVariantCaption")]
        public string LastVehicleVariantCaption { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleFuelTypeCaption")]
        public string LastVehicleFuelTypeCaption { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleTransmissionCaption")]
        public string LastVehicleTransmissionCaption { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleThumbnailId")]
        public string LastVehicleThumbnailId { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleThumbnailModified")]
        public System.DateTime? LastVehicleThumbnailModified { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleThumbnailUrl")]
        public string LastVehicleThumbnailUrl { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleStatusId")]
        public System.Guid? LastVehicleStatusId { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleStatusCaption")]
        public string LastVehicleStatusCaption { get; set; }
    
        /// <summary>
        /// Both retail price amounts are strings, not numbers. They keep whatever text the JSON
        /// holds and must be parsed before any arithmetic, whereas EstValue is numeric.
        /// </summary>
        [JsonProperty(PropertyName = "lastVehicleRetailPriceAmount")]
        public string LastVehicleRetailPriceAmount { get; set; }
    
        [JsonProperty(PropertyName = "lastVehicleRetailSpecialPriceAmount")]
        public string LastVehicleRetailSpecialPriceAmount { get; set; }
    
        /// <summary>
        /// As an int?, the reading is limited to the Int32 range of about 2.1 billion. A larger
        /// JSON number cannot be stored in it.
        /// </summary>
        [JsonProperty(PropertyName = "lastVehicleOdoReading")]
        public int? LastVehicleOdoReading { get; set; }
    
        [JsonProperty(PropertyName = "salesPersonCaption")]
        public string SalesPersonCaption { get; set; }
    
        [JsonProperty(PropertyName = "referralMethodCaption")]
        public string ReferralMethodCaption { get; set; }
    
        /// <summary>
        /// OpportOriginId and OpportOriginCaption are filled independently, so either can be
        /// present without the other.
        /// </summary>
        [JsonProperty(PropertyName = "opportOriginId")]
        public System.Guid? OpportOriginId { get; set; }
    
        [JsonProperty(PropertyName = "opportOriginCaption")]
        public string OpportOriginCaption { get; set; }
    
        /// <summary>
        /// CompanyId is also a string rather than a Guid, and CompanyCode is a separate string, so
        /// the class does not check the two against each other.
        /// </summary>
        [JsonProperty(PropertyName = "companyId")]
        public string CompanyId { get; set; }
    
        [JsonProperty(PropertyName = "companyCode")]
        public string CompanyCode { get; set; }
    
        [JsonProperty(PropertyName = "vehicleThumbnailUrl")]
        public string VehicleThumbnailUrl { get; set; }
    
        [JsonProperty(PropertyName = "vehicleImageUrl")]
        public string VehicleImageUrl { get; set; }
    
        [JsonProperty(PropertyName = "customerEmail")]
        public string CustomerEmail { get; set; }
    
        [JsonProperty(PropertyName = "customerPhone")]
        public string CustomerPhone { get; set; }
    
        /// <summary>
        /// TotalOpportunities is only carried here, not computed; it holds whatever count the
        /// sender supplied, or null.
        /// </summary>
        [JsonProperty(PropertyName = "totalOpportunities")]
        public int? TotalOpportunities { get; set; }
    
        /// <summary>
        /// LastActivityCaption is the last constructor parameter, so positional calls that stop
        /// early leave it null. It has no link to LastActivityTypeCaption.
        /// </summary>
        [JsonProperty(PropertyName = "lastActivityCaption")]
        public string LastActivityCaption { get; set; }
    }
}
